/*
 * Holds a serializable record for a Contrasena: its Id, Clave and Nombre, a ContrasenaTipo, a
 * Token, the user who uses it, an amount to authorize, a state and generic extra data. It also
 * carries a client and a supplier it may be linked to. Every property is a DataMember with a plain
 * pass-through to its field, so the whole object, including nested DTOs, is written when
 * serialized. No logic here links the flags to the objects they describe.
 */
using System;
using System.Runtime.Serialization;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Contrasena
    {
        #region variables
        private long _id;
        private long _clave;
        private String _nombre;
        private ContrasenaTipo _contrasenaTipo;
        private String _token;
        private UsuarioDTO _usuarioUtilizaContrasena;
        /// <summary>
        /// EsCliente and EsProveedor are independent flags. Nothing stops both from being true or
        /// both false, and nothing requires Cliente or Proveedor to be set to match them.
        /// </summary>
        private Boolean _esCliente;
        /// <summary>
        /// A decimal amount with no range check; it defaults to 0 on a new instance.
        /// </summary>
        private decimal _importeAutorizar;
        private Boolean _esProveedor;
        private ClienteDTO _cliente;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// Holds the enum value 0 until it is assigned.
        /// </summary>
        private enumContrasenaEstado _estado;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Stored as its own string beside Token and Nombre; no property here compares these values
        /// or derives one from another.
        /// </summary>
        private String _contrasenaActual;
        #endregion variables

        #region get/set
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public long Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public ContrasenaTipo ContrasenaTipo
        {
            get { return _contrasenaTipo; }
            set { _contrasenaTipo = value; }
        }
        [DataMember]
        public String Token
        {
            get { return _token; }
            set { _token = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioUtilizaContrasena
        {
            get { return _usuarioUtilizaContrasena; }
            set { _usuarioUtilizaContrasena = value; }
        }
        [DataMember]
        public Boolean EsCliente
        {
            get { return _esCliente; }
            set { _esCliente = value; }
        }
        [DataMember]
        public decimal ImporteAutorizar
        {
            get { return _importeAutorizar; }
            set { _importeAutorizar = value; }
        }
        [DataMember]
        public Boolean EsProveedor
        {
            get { return _esProveedor; }
            set { _esProveedor = value; }
        }
        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        [DataMember]
        public enumContrasenaEstado Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        [DataMember]
        public string ContrasenaActual
        {
            get { return _contrasenaActual; }
            set { _contrasenaActual = value; }
        }
        #endregion get/set
    }
}
