/*
 * Holds one ChequeraTesoreria record as a data contract, where every public property is a bare
 * get/set over a private field and is marked for DataContractSerializer. No member validates,
 * converts or derives anything, so whatever a caller assigns is exactly what gets serialized and
 * read back. Related records are held as EmpresaDTO, SucursalDTO, TipoPago, Banco, TipoPoliza,
 * CuentaTesoreriaNivel and InformacionGenerica references, while codes and accounts stay as ints
 * and strings. Two nullable folio ranges, each paired by name with its own bool, sit beside a
 * separate UltimoFolio counter.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Only members with DataMemberAttribute are serialized, and none sets Name or Order, so
    /// elements use the property names in alphabetical order (Abreviacion, Activo, Activo2,
    /// ArchivoLayout, Banco, ...); renaming a property changes both its element name and its
    /// position. Members absent from incoming data keep their defaults: 0 for ints and longs, false
    /// for bools, and null for strings, object references and the nullable folios.
    /// </summary>
    [DataContractAttribute]
    public class ChequeraTesoreria
    {
        private int _id;
        /// <summary>
        /// These object references start as null, and nothing here creates them, so a reader must
        /// check for null before reaching through them.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPago _tipoPago;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Tipo, ArchivoLayout, Moneda and NoCliente are plain ints, and the class defines no set
        /// of allowed values for any of them.
        /// </summary>
        private int _tipo;
        private string _abreviacion;
        private string _cuentaContable;
        private string _cuentaBanco;
        private Banco _banco;
        /// <summary>
        /// Nullable, so an unset bound (null) stays distinct from a bound of 0.
        /// </summary>
        private long? _folioDesde;
        private long? _folioHasta;
        private bool _activo;
        private long? _folioDesde2;
        private long? _folioHasta2;
        private bool _activo2;
        /// <summary>
        /// UltimoFolio is a non-nullable long that starts at 0, and nothing here advances it or
        /// checks it against either folio range.
        /// </summary>
        private long _ultimoFolio;
        private string _formatoImpresion;
        private TipoPoliza _tipoPoliza;
        private CuentaTesoreriaNivel _cuentaTesoreriaNivel;
        private InformacionGenerica _informacionGenerica;
        private string _formatoImpresion2;
        private int _archivoLayout;
        private string _sucursalBanco;
        /// <summary>
        /// Held as an int here, whereas DispersiondeVentasPorDestino holds its Moneda as a Moneda
        /// object.
        /// </summary>
        private int _moneda;
        private int _noCliente;
        /// <summary>
        /// CuentaBanco, SucursalBanco and Clabe are strings, so any format or length rule must be
        /// applied by whoever fills them.
        /// </summary>
        private string _clabe;


        [DataMemberAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMemberAttribute]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMemberAttribute]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMemberAttribute]
        public TipoPago TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; }
        }

        [DataMemberAttribute]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMemberAttribute]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMemberAttribute]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMemberAttribute]
        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }

        [DataMemberAttribute]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        [DataMemberAttribute]
        public string CuentaBanco
        {
            get { return _cuentaBanco; }
            set { _cuentaBanco = value; }
        }

        [DataMemberAttribute]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }
        /// <summary>
        /// Only the four folio properties are virtual, so a derived type can override these but not
        /// the other members.
        /// </summary>
        [DataMemberAttribute]
        public virtual long? FolioDesde
        {
            get { return _folioDesde; }
            set { _folioDesde = value; }
        }

        [DataMemberAttribute]
        public virtual long? FolioHasta
        {
            get { return _folioHasta; }
            set { _folioHasta = value; }
        }

        /// <summary>
        /// Activo is stored on its own, and setting it to false leaves FolioDesde and FolioHasta
        /// unchanged.
        /// </summary>
        [DataMemberAttribute]
        public bool Activo
        {
            get { return _activo; }
            set { _activo = value; }
        }

        [DataMemberAttribute]
        public virtual long? FolioDesde2
        {
            get { return _folioDesde2; }
            set { _folioDesde2 = value; }
        }

        [DataMemberAttribute]
        public virtual long? FolioHasta2
        {
            get { return _folioHasta2; } 
            set { _folioHasta2 = value; }
        }

        /// <summary>
        /// Activo2 is likewise independent of FolioDesde2 and FolioHasta2.
        /// </summary>
        [DataMemberAttribute]
        public bool Activo2
        {
            get { return _activo2; }
            set { _activo2 = value; }
        }

        [DataMemberAttribute]
        public long UltimoFolio
        {
            get { return _ultimoFolio; }
            set { _ultimoFolio = value; }
        }

        [DataMemberAttribute]
        public string FormatoImpresion
        {
            get { return _formatoImpresion; }
            set { _formatoImpresion = value; }
        }

        [DataMemberAttribute]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        [DataMemberAttribute]
        public CuentaTesoreriaNivel CuentaTesoreriaNivel
        {
            get { return _cuentaTesoreriaNivel; }
            set { _cuentaTesoreriaNivel = value; }
        }
        [DataMemberAttribute]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        [DataMemberAttribute]
        public string FormatoImpresion2
        {
            get { return _formatoImpresion2; }
            set { _formatoImpresion2 = value; }
        }

        [DataMemberAttribute]
        public int ArchivoLayout
        {
            get { return _archivoLayout; }
            set { _archivoLayout = value; }
        }

        [DataMemberAttribute]
        public string SucursalBanco
        {
            get { return _sucursalBanco; }
            set { _sucursalBanco = value; }
        }

        [DataMemberAttribute]
        public int Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMemberAttribute]
        public int NoCliente
        {
            get { return _noCliente; }
            set { _noCliente = value; }
        }

        [DataMemberAttribute]
        public string Clabe
        {
            get { return _clabe; }
            set { _clabe = value; }
        }
        

	}
}
