/*
 * Defines the serializable user record, which holds the user's identity, names, password fields,
 * price and cost authorization flags, a policy permission and links to branch and company objects,
 * plus a small holder pairing an entity id with a special value and number. Both classes store
 * each value in a private field behind a plain get/set property. The only derived value is
 * ClaveNombre, built from Clave and Nombre each time it is read.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class UsuarioDTO
    {
        private int _id;
        /// <summary>
        /// Sets only the id; the empty constructor below leaves it at 0.
        /// </summary>
        public UsuarioDTO(int id)
        {
            _id = id;
        }

        public UsuarioDTO()
        {
        }
        private int _clave;
        private string _nombre;
        private string _nombreCorto;
        private string _contrasena;
        private string _contrasenaAut;
        private SucursalDTO _sucursal;
        private EmpresaDTO _empresa;
        private DateTime? _fechaContrasena;
        private string _codigoContable;
        private bool _puedeAutorizarPrecios;
        private bool _puedeAutorizarCostos;
        /// <summary>
        /// Starts as an empty string, so RutaImagen1 returns empty rather than null until something
        /// assigns it.
        /// </summary>
        private string _rutaImagen1 = string.Empty;

        /// <summary>
        /// Rebuilt on every read by padding Clave to seven digits and appending Nombre, so Clave 42
        /// with Nombre "Ana" gives "0000042 Ana". The setter does nothing, so a value assigned to
        /// this property, including one arriving in serialized data, is discarded.
        /// </summary>
        [DataMember]
        public string ClaveNombre { get { return string.Format(
            "{0} {1}"
            , Clave.ToString("000000#")
            , Nombre); } set { } }

        [DataMember]
        public bool PuedeAutorizarPrecios
        {
            get { return _puedeAutorizarPrecios; }
            set { _puedeAutorizarPrecios = value; }
        }

        [DataMember]
        public bool PuedeAutorizarCostos
        {
            get { return _puedeAutorizarCostos; }
            set { _puedeAutorizarCostos = value; }
        }


        [DataMember]
        public string RutaImagen1
        {
            get { return _rutaImagen1; }
            set { _rutaImagen1 = value; }
        }

        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The Description texts pair a caption with a number after the bar, in the form the code
        /// gives them.
        /// </summary>
        [Description("Clave|5")]
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        [Description("Nombre|19")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }
        [DataMember]
        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }
        [DataMember]
        public string ContrasenaAut
        {
            get { return _contrasenaAut; }
            set { _contrasenaAut = value; }
        }
        [DataMember]
        public DateTime? FechaContrasena
        {
            get { return _fechaContrasena; }
            set { _fechaContrasena = value; }
        }
        /// <summary>
        /// Sucursal and Empresa have no [DataMember], so the data contract serializer leaves them
        /// out and they are not restored on deserialization.
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private TipoPoliza _permisoPoliza;
        [DataMember]
        public TipoPoliza PermisoPoliza
        {
            get { return _permisoPoliza; }
            set { _permisoPoliza = value; }
        }
    }
    public class EspecialGenerico
    {
        private int _idG;
        private EspecialValor _especialValor;
        private int _numEspecial;

        /// <summary>
        /// Backed by the field _idG, so the constructor's idG argument is what this property
        /// returns.
        /// </summary>
        [DataMember]
        public int IdEntidad
        {
            get { return _idG; }
            set { _idG = value; }
        }

        [DataMember]
        public EspecialValor EspecialValor
        {
            get { return _especialValor; }
            set { _especialValor = value; }
        }

        [DataMember]
        public int NumEspecial
        {
            get { return _numEspecial; }
            set { _numEspecial = value; }
        }

        public EspecialGenerico()
        {
        }

        /// <summary>
        /// Copies the three arguments straight into the fields with no checks, so a null especial
        /// value is kept as given.
        /// </summary>
        public EspecialGenerico(int idG, EspecialValor idEspecialvalor, int numespecial )
        {
            _idG = idG;
            _especialValor = idEspecialvalor;
            _numEspecial = numespecial;
        }
    }
}
