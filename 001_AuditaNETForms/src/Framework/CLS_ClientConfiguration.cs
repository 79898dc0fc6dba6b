/*
 * Reads the single client settings row (id 1 of config_cliente) through CLS_DataAccess and copies
 * its SMTP columns into a CLS_EstuderConfigurationInfo, or returns null when that row is missing.
 */
using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer
{
    /// <summary>
    /// Reads the client's settings (table config_cliente, record 1).
    /// </summary>
    public class CLS_ClientConfiguration
    {
        /// <summary>Returns the settings record, or null when there is none.</summary>
        public CLS_EstuderConfigurationInfo GetConfig()
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT SmtpServer, SmtpPort, SmtpLogin, SmtpPass, SmtpSSL FROM config_cliente WHERE Id = $1", 1);
            // An empty table means record 1 does not exist, so callers must check for null before
            // reading any SMTP value.
            if (Tabla.Rows.Count == 0)
                return null;

            DataRow dr = Tabla.Rows[0];
            // SmtpPort and SmtpSSL are cast directly, so a NULL in either column raises an
            // InvalidCastException. The string columns use as and come back null.
            return new CLS_EstuderConfigurationInfo
            {
                Id = 1,
                SmtpServer = dr["SmtpServer"] as string,
                SmtpPort = (int)dr["SmtpPort"],
                SmtpLogin = dr["SmtpLogin"] as string,
                SmtpPass = dr["SmtpPass"] as string,
                SmtpSSL = (bool)dr["SmtpSSL"]
            };
        }
    }
}
