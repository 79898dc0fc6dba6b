using System;

namespace LORVAVEX.MINETRA.Satelites.Facturak.Business
{
    /// <summary>
    /// QR codes of the invoices that the reports print. Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_QRCodeBAL
    {
        /// <summary>Builds the invoice's QR code and stores it under the key.</summary>
        public void BuildAndInsertQRCode(int Key, int ID, double Total, double TipoDeCambio, string VersionCFDI, string SelloCFD, string RFCReceptor, string UUID, int Tipo)
        {
            throw new NotImplementedException();
        }

        /// <summary>Deletes the QR code stored under the key.</summary>
        public void DeleteQRCode(int Key, int ID)
        {
            throw new NotImplementedException();
        }
    }
}
