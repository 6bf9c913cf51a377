/*
 * Defines two serializable inventory account types: a full account record and a smaller one that
 * repeats only its identity, display and ledger account fields. Both are plain property bags:
 * every public property is a [DataMember] over a private field, with no validation or logic. The
 * serializer reads and writes members through these properties.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CuentaInventario
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private bool _restarExistencias;
        /// <summary>
        /// Holds a plain integer rather than an enum like the other type fields, so any int can be
        /// stored and serialized.
        /// </summary>
        private int _tipoOrigenDestino;
        private TipoCuentaInventario _tipoCuentaInventario;
        private TipoCostoVenta _tipoCostoVenta;
        private InformacionGenerica _informacionGenerica;
        private string _cuentaContableAjustes;
        private string _cuentaContable;
        private UsuarioDTO _usuarioResponsable;
        
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public bool RestarExistencias
        {
            get { return _restarExistencias; }
            set { _restarExistencias = value; }
        }

        [DataMember]
        public TipoCuentaInventario TipoCuentaInventario
        {
            get { return _tipoCuentaInventario; }
            set { _tipoCuentaInventario = value; }
        }

        [DataMember]
        public TipoCostoVenta TipoCostoVenta
        {
            get { return _tipoCostoVenta; }
            set { _tipoCostoVenta = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [DataMember]
        public string CuentaContableAjustes
        {
            get { return _cuentaContableAjustes; }
            set { _cuentaContableAjustes = value; }
        }

        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        [DataMember]
        public int TipoOrigenDestino
        {
            get { return _tipoOrigenDestino; }
            set { _tipoOrigenDestino = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioResponsable
        {
            get { return _usuarioResponsable; }
            set { _usuarioResponsable = value; }
        }

        /// <summary>
        /// Parameterless constructor leaves every reference member null, so callers must set
        /// Nombre, the type fields and UsuarioResponsable before relying on them.
        /// </summary>
        public CuentaInventario() { }

        /// <summary>
        /// Sets only Id, leaving Clave at 0 and the other members unset.
        /// </summary>
        public CuentaInventario(int id)
        {
            Id = id;
        }
        
    }
    
    /// <summary>
    /// Carries five of the full account's members: Id, Clave, Nombre, UsuarioResponsable and
    /// CuentaContable. RestarExistencias, the type fields and the adjustment account are not in it,
    /// so copying from a full account loses them.
    /// </summary>
    [DataContract]
    public class CuentaInventarioDTO
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private UsuarioDTO _usuarioResponsable;
        private string _cuentaContable;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioResponsable
        {
            get { return _usuarioResponsable; }
            set { _usuarioResponsable = value; }
        }
        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }
    }
}
