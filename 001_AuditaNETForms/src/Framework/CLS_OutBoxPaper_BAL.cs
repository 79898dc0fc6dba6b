/*
 * Writes one row into outbox_paper for each reminder already sent, through CLS_DataAccess. Nothing
 * is read back.
 */
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Paper;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Paper
{
    /// <summary>
    /// Keeps the reminders sent to the suppliers (table outbox_paper).
    /// </summary>
    public class CLS_OutBoxPaper_BAL
    {
        /// <summary>Adds the sent reminder.</summary>
        public void Insert(CLS_OutBoxPaper_Info Info)
        {
            // Values are bound in the order of the column list as $1 to $10, and a null string
            // goes as DBNull. Any column change must keep both lists aligned.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO outbox_paper (Remitente, Destinatario, DestinatarioCC, Asunto, ContenidoMensaje, FechaEnvio, EstatusEnvio, " +
                "RFCProveedorPaper, ProveedorPaper, DoctoPago39) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10)",
                Info.Remitente, Info.Destinatario, Info.DestinatarioCC, Info.Asunto, Info.ContenidoMensaje, Info.FechaEnvio, Info.EstatusEnvio,
                Info.RFCProveedorPaper, Info.ProveedorPaper, Info.DoctoPago39);
        }
    }
}
