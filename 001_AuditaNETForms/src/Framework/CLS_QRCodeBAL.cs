using System.Globalization;
using LORVAVEX.PROCNASA.BusinessLayer;
using QRCoder;

namespace LORVAVEX.MINETRA.Satelites.Facturak.Business
{
    /// <summary>
    /// QR codes of the invoices that the reports print (table qrcode): a PNG of the invoice's
    /// verification text at the SAT, stored under the report's key and the invoice's id.
    /// </summary>
    public class CLS_QRCodeBAL
    {
        /// <summary>Builds the invoice's QR code from the values given and stores it under the key.</summary>
        public void BuildAndInsertQRCode(int Key, int ID, double Total, double TipoDeCambio, string VersionCFDI, string SelloCFD, string RFCReceptor, string UUID, int Tipo)
        {
            // The SAT's verification text: folio fiscal, receiver, total and the seal's last 8 characters.
            string Sello = SelloCFD ?? "";
            string Texto = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=" + UUID + "&rr=" + RFCReceptor
                + "&tt=" + Total.ToString("0.000000", CultureInfo.InvariantCulture) + "&fe=" + Sello.Substring(Sello.Length > 8 ? Sello.Length - 8 : 0);

            byte[] Imagen;
            using (QRCodeGenerator Generador = new QRCodeGenerator())
            using (QRCodeData Datos = Generador.CreateQrCode(Texto, QRCodeGenerator.ECCLevel.Q))
            {
                Imagen = new PngByteQRCode(Datos).GetGraphic(5);
            }

            CLS_DataAccess.ExecuteNonQuery("INSERT INTO qrcode (Clave, IdDocumento, Texto, Imagen) VALUES ($1, $2, $3, $4) " +
                "ON CONFLICT (Clave, IdDocumento) DO UPDATE SET Texto = EXCLUDED.Texto, Imagen = EXCLUDED.Imagen", Key, ID, Texto, Imagen);
        }

        /// <summary>Deletes the QR code stored under the key.</summary>
        public void DeleteQRCode(int Key, int ID)
        {
            CLS_DataAccess.ExecuteNonQuery("DELETE FROM qrcode WHERE Clave = $1 AND IdDocumento = $2", Key, ID);
        }
    }
}
