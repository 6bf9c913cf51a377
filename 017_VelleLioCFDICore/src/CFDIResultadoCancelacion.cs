/*
 * Holds the outcome of one cancellation as plain get/set properties: status, UUID, message, UUID
 * status, an asynchronous cancellation id and a seconds count. It has no data-contract attributes
 * or logic, and IPAC.Cancelar returns it.
 */
namespace VelleLio.CFDI.Core
{
    public class CFDIResultadoCancelacion
    {
        /// <summary>
        /// Status and SegundosTardoCancelar default to 0 and the strings to null until the caller
        /// fills them.
        /// </summary>
        private int _status;
        private string _uuid;
        private string _mensaje;
        private string _statusUUID;
        private string _idCancelacionAsincrona;
        private int _segundosTardoCancelar;

        public CFDIResultadoCancelacion() { }

        public int SegundosTardoCancelar
        {
            set { _segundosTardoCancelar = value; }
            get { return _segundosTardoCancelar; }
        }

        public int Status
        {
            set { _status = value; }
            get { return _status; }
        }

        public string Uuid
        {
            set { _uuid = value; }
            get { return _uuid; }
        }

        public string Mensaje
        {
            set { _mensaje = value; }
            get { return _mensaje; }
        }

        public string StatusUUID
        {
            set { _statusUUID = value; }
            get { return _statusUUID; }
        }

        public string IdCancelacionAsincrona
        {
            set { _idCancelacionAsincrona = value; }
            get { return _idCancelacionAsincrona; }
        }

    }
}
