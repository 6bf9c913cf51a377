/*
 * Installs the certificate files kept beside the executable into the local machine's Trusted
 * Publisher store, skipping any listed file that does not exist.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace InstallCertificate
{
    class Program
    {
        static void Main(string[] args)
        {

            List<string> l = new List<string>();
            l.Add(RutaCertificado("FD_ws_https.cer"));
            
            foreach(string p in l)
            {
                if(File.Exists(p))
                {
                    X509Certificate2 data = new X509Certificate2(p);
                    X509Store ks = new X509Store(StoreName.TrustedPublisher, StoreLocation.LocalMachine);

                    // Writing to a LocalMachine store usually needs administrator rights, or Open
                    // throws.
                    ks.Open(OpenFlags.ReadWrite);
                    ks.Add(data);
                    ks.Close();                   
                }
            }
        }
        private static String RutaCertificado(String certificado)
        {            
           // BaseDirectory normally ends with a separator, so plain concatenation gives a full
           // path.
           return String.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory.ToString(), certificado);
        }
    }
}
