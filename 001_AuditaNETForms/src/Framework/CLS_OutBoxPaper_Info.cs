using System;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Paper
{
    /// <summary>
    /// One reminder sent to a supplier about a payment document (table outbox_paper).
    /// </summary>
    public class CLS_OutBoxPaper_Info
    {
        public string Remitente { get; set; }
        public string Destinatario { get; set; }
        public string DestinatarioCC { get; set; }
        public string Asunto { get; set; }
        public string ContenidoMensaje { get; set; }
        public DateTime FechaEnvio { get; set; }
        public bool EstatusEnvio { get; set; }
        public string RFCProveedorPaper { get; set; }
        public string ProveedorPaper { get; set; }
        public string DoctoPago39 { get; set; }
    }
}
