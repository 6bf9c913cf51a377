/*
 * Bundles the input for IPAC.Timbrar: account user and password, the CFDI bytes, a token, and
 * flags for zip, preview, demo and retention. Each property just stores its value.
 */
namespace VelleLio.CFDI.Core
{
    public class CFDITimbrado
    {
        private string _usuario;
        private string _password;
        /// <summary>
        /// Holds the caller's array by reference, so changes to that array after assignment show
        /// here.
        /// </summary>
        private byte[] _cfdi;
        /// <summary>
        /// All four flags default to false.
        /// </summary>
        private bool _zip;
        private bool _esVistaPrevia;
        private bool _esDemoCfdi;
        private bool _esRetencion;
        /// <summary>
        /// Starts as an empty string while the other strings start null, so TokenInfinito reads
        /// non-null by default.
        /// </summary>
        private string _tokenInfinito = "";

        public CFDITimbrado() { }

        /// <summary>
        /// Propiedad que indica si el cfdi es demo
        /// </summary>
        public bool EsDemoCfdi
        {
            set { _esDemoCfdi = value; }
            get { return _esDemoCfdi; }
        }

        public string TokenInfinito
        {
            set { _tokenInfinito = value; }
            get { return _tokenInfinito; }
        }

        public bool EsVistaPrevia
        {
            set { _esVistaPrevia = value; }
            get { return _esVistaPrevia; }
        }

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
        /// Bytes del cfdi a timbrar
        /// </summary>
        public byte[] Cfdi
        {
            set { _cfdi = value; }
            get { return _cfdi; }
        }

        /// <summary>
        /// Stored next to Cfdi; nothing here checks that the bytes match this flag.
        /// </summary>
        public bool Zip
        {
            set { _zip = value; }
            get { return _zip; }
        }

        public bool EsRetencion
        {
            set { _esRetencion = value; }
            get { return _esRetencion; }
        }
    }
}
