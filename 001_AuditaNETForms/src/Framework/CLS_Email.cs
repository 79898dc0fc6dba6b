/*
 * Builds a MailMessage from the caller's addresses, text and file paths and sends it at once
 * through an SmtpClient made for that call. Nothing is kept between calls. The shorter overload
 * passes a null Cc list to the full one, which does all the work. The message and the client are
 * both disposed when sending ends, which also releases the attachments' open files.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace LORVAVEX.PROCNASA.BusinessLayer
{
    /// <summary>
    /// Sends e-mail through an SMTP account with System.Net.Mail.
    /// </summary>
    public static class CLS_Email
    {
        /// <summary>Sends one message to the To list, with the files of Adjuntos attached (null: none).</summary>
        public static void SendEmailMessage(string SmtpServer, int SmtpPort, string SmtpLogin, string SmtpPass, string Remitente, string NombreRemitente,
                                            List<string> Para, string Asunto, string Cuerpo, bool AltaPrioridad, bool EsHtml, List<string> Adjuntos, bool SmtpSSL)
        {
            SendEmailMessage(SmtpServer, SmtpPort, SmtpLogin, SmtpPass, Remitente, NombreRemitente, Para, Asunto, Cuerpo, AltaPrioridad, EsHtml, Adjuntos, SmtpSSL, null);
        }

        /// <summary>Sends one message to the To list with copies to the Cc list (null: none).</summary>
        public static void SendEmailMessage(string SmtpServer, int SmtpPort, string SmtpLogin, string SmtpPass, string Remitente, string NombreRemitente,
                                            List<string> Para, string Asunto, string Cuerpo, bool AltaPrioridad, bool EsHtml, List<string> Adjuntos, bool SmtpSSL, List<string> Cc)
        {
            using (MailMessage Mensaje = new MailMessage())
            {
                Mensaje.From = new MailAddress(Remitente, NombreRemitente);
                foreach (string Direccion in Para)
                {
                    Mensaje.To.Add(Direccion);
                }
                if (Cc != null)
                {
                    foreach (string Direccion in Cc)
                    {
                        Mensaje.CC.Add(Direccion);
                    }
                }
                Mensaje.Subject = Asunto;
                // UTF-8 encoding lets the subject and body carry non-ASCII characters such as
                // accents.
                Mensaje.SubjectEncoding = Encoding.UTF8;
                Mensaje.Body = Cuerpo;
                Mensaje.BodyEncoding = Encoding.UTF8;
                Mensaje.IsBodyHtml = EsHtml;
                Mensaje.Priority = AltaPrioridad ? MailPriority.High : MailPriority.Normal;
                if (Adjuntos != null)
                {
                    foreach (string Ruta in Adjuntos)
                    {
                        // Each Attachment opens its file when it is created, so a missing path
                        // throws before anything is sent.
                        Mensaje.Attachments.Add(new Attachment(Ruta));
                    }
                }

                using (SmtpClient Cliente = new SmtpClient(SmtpServer, SmtpPort))
                {
                    Cliente.EnableSsl = SmtpSSL;
                    // When the login is empty, no credentials are set and the server is reached
                    // without authentication.
                    if (!string.IsNullOrEmpty(SmtpLogin))
                        Cliente.Credentials = new NetworkCredential(SmtpLogin, SmtpPass);
                    Cliente.Send(Mensaje);
                }
            }
        }
    }
}
