using System.Collections.Generic;

namespace VelleLio.CFDI.Core
{
    /// <summary>
    /// Input for querying related UUIDs and for answering pending requests. It carries the CSD both
    /// as bytes and as file paths.
    /// </summary>
    public class CFDIConsultarRelacion
    {
        private string _usuario;
        private string _password;
        /// <summary>
        /// The summary says "to cancel", but this type is used by IPAC for relation lookups and for
        /// accept/reject calls.
        /// </summary>
        private List<string> _uuids;
        /// <summary>
        /// Null until assigned. Check for null before use, as with DerKeyCSD.
        /// </summary>
        private byte[] _derCertCSD;
        private byte[] _derKeyCSD;
        private string _contrasenaCSD;
        /// <summary>
        /// For accept/reject calls this RFC belongs to the party answering requests.
        /// </summary>
        private string _rfcEmisor;

        public CFDIConsultarRelacion() { }

        /// <summary>
        /// This class does not make the paths and the byte arrays agree. Which one is read depends
        /// on the implementation.
        /// </summary>
        public string RutaCer { set; get; }

        public string RutaKey { set; get; }

        /// <summary>
        /// Nombre del usuario del PAC
        /// </summary>
        public string Usuario
        {
            set { _usuario = value; }
            get { return _usuario; }
        }

        /// <summary>
        /// Contraseña del usuario del PAC
        /// </summary>
        public string Password
        {
            set { _password = value; }
            get { return _password; }
        }

        /// <summary>
        /// Lista de UUIDs a cancelar
        /// </summary>
        public List<string> Uuids
        {
            set { _uuids = value; }
            get { return _uuids; }
        }

        /// <summary>
        /// Bytes del archivo .Cer
        /// </summary>
        public byte[] DerCertCSD
        {
            set { _derCertCSD = value; }
            get { return _derCertCSD; }
        }

        /// <summary>
        /// Bytes del archivo .Key
        /// </summary>
        public byte[] DerKeyCSD
        {
            set { _derKeyCSD = value; }
            get { return _derKeyCSD; }
        }

        /// <summary>
        /// Contraseña para desbloqueo de archivo .Key
        /// </summary>
        public string ContrasenaCSD
        {
            set { _contrasenaCSD = value; }
            get { return _contrasenaCSD; }
        }

        /// <summary>
        /// RFC del contribuyente emisor de los CFDIs
        /// </summary>
        public string RfcEmisor
        {
            set { _rfcEmisor = value; }
            get { return _rfcEmisor; }
        }
    }
}
