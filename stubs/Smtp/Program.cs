// Stand-in for the outgoing mail server (SMTP) of the mail settings: answers the SMTP dialogue that
// System.Net.Mail.SmtpClient holds (EHLO/HELO, AUTH LOGIN/PLAIN, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT) and keeps
// each message in the folder of its settings as <date>_<n>.eml, with the envelope's sender and recipients on top.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpServer
{
    public static class Program
    {
        private static int contador;

        public static void Main(string[] args)
        {
            int puerto = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Puerto"]);
            string buzon = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Buzon"] ?? "Buzon");
            Directory.CreateDirectory(buzon);
            TcpListener escucha = new TcpListener(IPAddress.Loopback, puerto);
            escucha.Start();
            Console.WriteLine("SMTP stand-in on 127.0.0.1:" + puerto + ", messages in " + buzon);
            while (true)
            {
                TcpClient cliente = escucha.AcceptTcpClient();
                new Thread(() => Atender(cliente, buzon)) { IsBackground = true }.Start();
            }
        }

        private static void Atender(TcpClient cliente, string buzon)
        {
            using (cliente)
            using (NetworkStream flujo = cliente.GetStream())
            using (StreamReader lector = new StreamReader(flujo, new UTF8Encoding(false)))
            using (StreamWriter escritor = new StreamWriter(flujo, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                string remitente = null;
                List<string> destinatarios = new List<string>();
                escritor.WriteLine("220 localhost SMTP stand-in");
                string linea;
                while ((linea = lector.ReadLine()) != null)
                {
                    string comando = linea.Length >= 4 ? linea.Substring(0, 4).ToUpperInvariant() : linea.ToUpperInvariant();
                    if (comando == "EHLO")
                    {
                        escritor.WriteLine("250-localhost");
                        escritor.WriteLine("250-AUTH LOGIN PLAIN");
                        escritor.WriteLine("250 8BITMIME");
                    }
                    else if (comando == "HELO" || comando == "NOOP")
                    {
                        escritor.WriteLine("250 OK");
                    }
                    else if (comando == "AUTH")
                    {
                        // Any credentials are taken: the stand-in keeps mail, it guards nothing.
                        string[] partes = linea.Split(' ');
                        // The client's answers are read and dropped without decoding, so even an
                        // exchange the client cancels gets 235, where a real server replies 501.
                        if (partes.Length > 1 && partes[1].ToUpperInvariant() == "LOGIN")
                        {
                            if (partes.Length < 3)
                            {
                                escritor.WriteLine("334 VXNlcm5hbWU6");
                                lector.ReadLine();
                            }
                            escritor.WriteLine("334 UGFzc3dvcmQ6");
                            lector.ReadLine();
                        }
                        else if (partes.Length == 2)
                        {
                            escritor.WriteLine("334 ");
                            lector.ReadLine();
                        }
                        escritor.WriteLine("235 Authentication successful");
                    }
                    else if (comando == "MAIL")
                    {
                        remitente = Direccion(linea);
                        destinatarios.Clear();
                        escritor.WriteLine("250 OK");
                    }
                    else if (comando == "RCPT")
                    {
                        // RCPT is taken even before any MAIL and the address is not checked; a
                        // real SMTP server answers 503 to RCPT with no MAIL first.
                        destinatarios.Add(Direccion(linea));
                        escritor.WriteLine("250 OK");
                    }
                    else if (comando == "DATA")
                    {
                        if (remitente == null || destinatarios.Count == 0)
                        {
                            escritor.WriteLine("503 Bad sequence of commands");
                            continue;
                        }
                        escritor.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder mensaje = new StringBuilder();
                        mensaje.Append("X-Envelope-From: ").Append(remitente).Append("\r\n");
                        mensaje.Append("X-Envelope-To: ").Append(string.Join(", ", destinatarios)).Append("\r\n");
                        // If the connection drops before the lone dot, what arrived is still saved
                        // below; a real server keeps no message whose data did not end with the
                        // dot.
                        while ((linea = lector.ReadLine()) != null && linea != ".")
                        {
                            mensaje.Append(linea.StartsWith("..") ? linea.Substring(1) : linea).Append("\r\n");
                        }
                        string archivo = Path.Combine(buzon, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Interlocked.Increment(ref contador) + ".eml");
                        // Nothing is relayed or delivered: the message only lands in this file,
                        // unlike a real server, which passes it on toward the recipients.
                        File.WriteAllText(archivo, mensaje.ToString());
                        remitente = null;
                        destinatarios.Clear();
                        escritor.WriteLine("250 OK queued as " + Path.GetFileName(archivo));
                    }
                    else if (comando == "RSET")
                    {
                        remitente = null;
                        destinatarios.Clear();
                        escritor.WriteLine("250 OK");
                    }
                    else if (comando == "QUIT")
                    {
                        escritor.WriteLine("221 Bye");
                        return;
                    }
                    else
                    {
                        escritor.WriteLine("502 Command not implemented");
                    }
                }
            }
        }

        private static string Direccion(string linea)
        {
            int inicio = linea.IndexOf('<');
            int fin = linea.IndexOf('>');
            return inicio >= 0 && fin > inicio ? linea.Substring(inicio + 1, fin - inicio - 1) : linea.Substring(linea.IndexOf(':') + 1).Trim();
        }
    }
}
