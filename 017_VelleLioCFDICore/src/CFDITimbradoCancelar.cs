using System;
using System.Collections.Generic;

namespace VelleLio.CFDI.Core
{
    /// <summary>
    /// Input for a cancellation call: account credentials, CSD certificate and key, and the UUIDs
    /// to cancel.
    /// </summary>
    public class CFDITimbradoCancelar
    {
        private string _usuario;
        private string _password;
        /// <summary>
        /// Null until assigned. An empty list means there is nothing to cancel. Duplicates are not
        /// removed here.
        /// </summary>
        private List<string> _uuids;
        /// <summary>
        /// DER-encoded certificate bytes. This class keeps a reference to the array it is given, so
        /// later changes to that array are visible here.
        /// </summary>
        private byte[] _derCertCSD;
        private byte[] _derKeyCSD;
        /// <summary>
        /// Needed to open DerKeyCSD. Without it, the key bytes cannot be used to sign.
        /// </summary>
        private string _contrasenaCSD;
        private string _rfcEmisor;
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than "no date". Assign it
        /// explicitly.
        /// </summary>
        private DateTime _fechaCancelacion;
        /// <summary>
        /// Defaults to null here, while CFDITimbrado defaults it to an empty string.
        /// </summary>
        private string _tokenInfinito;
        private string _motivoCancelacion;
        /// <summary>
        /// Used only together with the replacement reason described on MotivoCancelacion. Otherwise
        /// leave it null.
        /// </summary>
        private string _folioSustitucion;
        private bool _esDemoCfdi;
        /// <summary>
        /// When true, the result's IdCancelacionAsincrona is what identifies the pending request.
        /// </summary>
        private bool _esAsincrono;
        /// <summary>
        /// All flags default to false, so an unset instance targets a real, synchronous,
        /// non-retention cancellation.
        /// </summary>
        private bool _esRetencion;

        public CFDITimbradoCancelar() { }

        /// <summary>
        /// Contiene el token para ambientes de pruebas si se esta usando InfinitoPAC
        /// </summary>
        public string TokenInfinito
        {
            set { _tokenInfinito = value; }
            get { return _tokenInfinito; }
        }

        /// <summary>
        /// Detalla el motivo por el que se cancela un CFDI. Aplica sólo a partir del 1° de enero de 2017, según regla 2.7.1.41. (CFDI 3.3)
        /// </summary>
        public string MotivoCancelacion
        {
            set { _motivoCancelacion = value; }
            get { return _motivoCancelacion; }
        }

        /// <summary>
        /// Si el motivo de cancelación es FolioSustitucion, se debe llenar este valor con el UUID de los sustitutos. Aplica sólo a partir del 1° de enero de 2017, según regla 2.7.1.41.
        /// </summary>
        public string FolioSustitucion
        {
            set { _folioSustitucion = value; }
            get { return _folioSustitucion; }
        }

        /// <summary>
        /// Propiedad que indica si el cfdi es demo
        /// </summary>
        public bool EsDemoCfdi
        {
            set { _esDemoCfdi = value; }
            get { return _esDemoCfdi; }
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

        public DateTime FechaCancelacion
        {
            set { _fechaCancelacion = value; }
            get { return _fechaCancelacion; }
        }

        /// <summary>
        /// Se indica si se realizará una cancelación asincrona o no. Para mas información consultar la IMPLEMENTACIÓN DE CANCELACIONES PARA MÉXICO.pdf en la documentación del PAC.
        /// </summary>
        public bool EsAsincrono
        {
            set { _esAsincrono = value; }
            get { return _esAsincrono; }
        }

        public bool EsRetencion
        {
            set { _esRetencion = value; }
            get { return _esRetencion; }
        }
    }
}
