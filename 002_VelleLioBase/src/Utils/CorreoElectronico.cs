/*
 * Sends one high-priority HTML email over SMTP in a single synchronous call. An empty sender
 * address and an empty SMTP user name fill in for each other. Office 365 and hotmail.com hosts
 * force TLS 1.2, and Office 365 also gets a domain-qualified credential. Recipients, copies and
 * attachments are added, the message is sent, and then the attachments are disposed.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace VelleLio.Base.Utils
{
    public class CorreoElectronico
    {
        public static void Enviar(string correoelectronico, string servidorSMTP, int puertoSMTP, bool SSL, string usuarioSMTP, string passwordSMTP, string[] para, string asunto, string mensaje, IList<Attachment> adjuntos = null, string strNombreRemitente = "", string[] copia = null, bool copiaOculta = false)
        {
            if (string.IsNullOrEmpty(correoelectronico))
            {
                correoelectronico = usuarioSMTP;
            }

            if (string.IsNullOrEmpty(usuarioSMTP))
            {
                usuarioSMTP = correoelectronico;
            }

            // SecurityProtocol is static, so this sets TLS 1.2 for the whole process, and it stays
            // set after the call.
            if (servidorSMTP.ToLower() == "smtp.office365.com" || servidorSMTP.ToLower() == "hotmail.com")
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            }

            SmtpClient client = new SmtpClient(servidorSMTP, puertoSMTP);
            System.Net.NetworkCredential cred = new System.Net.NetworkCredential(usuarioSMTP, passwordSMTP);

            if (servidorSMTP == "smtp.office365.com")
            {
                client.UseDefaultCredentials = false;
                cred = new System.Net.NetworkCredential(usuarioSMTP, passwordSMTP, usuarioSMTP.Split('@')[1]);
            }

            client.Credentials = cred;
            client.EnableSsl = SSL;
            MailMessage mail = new MailMessage();

            // para must not be null. Empty entries are skipped and the others are trimmed.
            foreach (string p in para)
            {
                if (!String.IsNullOrEmpty(p))
                {
                    mail.To.Add(p.Trim());
                }
            }

            mail.From = new MailAddress(correoelectronico, strNombreRemitente);

            if (copia != null)
            {
                foreach (string p in copia)
                {
                    if (!String.IsNullOrEmpty(p))
                    {
                        // copiaOculta applies to every copy address at once, sending all of them
                        // to Bcc or all of them to CC.
                        if (copiaOculta)
                        {
                            mail.Bcc.Add(p.Trim()); // Email copia oculta
                        }
                        else
                        {
                            mail.CC.Add(p.Trim()); // Email copia
                        }
                    }
                }
            }
            mail.Subject = asunto; // Asunto
            mail.IsBodyHtml = true; //Formato HTML
            mail.Priority = MailPriority.High; // Prioridad
            mail.Body = mensaje; // Cuerpo del mail

            if (adjuntos != null)
            {
                foreach (Attachment adjunto in adjuntos)
                {
                    mail.Attachments.Add(adjunto);
                }
            }

            client.Send(mail);
            // This disposes each of the caller's attachments after sending. It is skipped if Send
            // throws.
            mail.Attachments.Dispose();
        }
    }
}
