/*
 * Holds one treasury account node as a serializable data contract: the related company, branch,
 * account type, currency and bank are carried as whole objects, and Padre points to another
 * instance of the same class, so nodes can form a tree. Every property marked DataMember is
 * handled by DataContractSerializer. EmpresaClave has no such attribute; it is computed on each
 * read from Empresa and is not serialized. The fields are plain backing stores with no validation,
 * and nothing here links the nine level numbers to one another or to Padre.
 */
namespace SuperADMINISTRADOR.Core {
    using System.Runtime.Serialization;

    /// <summary>
    /// Clase de cuentas de tesoreria
    /// </summary>
    [DataContract]
    public class CuentaTesoreriaNivel : Nivel {
        #region propiedades
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Parent node of the same type; the setter accepts any instance, including null.
        /// </summary>
        private CuentaTesoreriaNivel _padre;
        private TipoCuentaTesoreria _tipoCuenta;
        private Moneda _moneda;
        private Banco _banco;
        private string _codigoContable;
        private string _codigoContable2;
        private string _codigoContableIva;
        /// <summary>
        /// Stored exactly as given; nothing in this class counts children, so the value can differ
        /// from the number of nodes that actually name this one as Padre.
        /// </summary>
        private int _numeroHijos;
        private int _proveedorDIOT;
        /// <summary>
        /// Held as decimal, so values with fractional digits are stored exactly in base ten and
        /// avoid floating-point rounding.
        /// </summary>
        private decimal _iVAComisiones;
        /// <summary>
        /// Nine independent level numbers, each 0 until set; no code here derives them from the
        /// hierarchy.
        /// </summary>
        private int _cuentaNivel1, _cuentaNivel2, _cuentaNivel3, _cuentaNivel4, _cuentaNivel5, _cuentaNivel6, _cuentaNivel7, _cuentaNivel8, _cuentaNivel9;

        /// <summary>
        /// constructor
        /// </summary>
        public CuentaTesoreriaNivel() {
        }

        /// <summary>
        /// sobrecarga
        /// </summary>
        /// <param name="id"></param>
        public CuentaTesoreriaNivel(int id) {
            // Id lives in the base class Nivel; this overload only presets it, and every other
            // field keeps its default (null references, 0 for numbers).
            this.Id = id;
        }

        /// <summary>
        /// empresa
        /// </summary>
        [DataMember]
        public EmpresaDTO Empresa {
            get { return this._empresa; }
            set { this._empresa = value; }
        }

        /// <summary>
        /// sucursal
        /// </summary>
        [DataMember]
        public SucursalDTO Sucursal {
            get { return this._sucursal; }
            set { this._sucursal = value; }
        }

        /// <summary>
        /// padre
        /// </summary>
        [DataMember]
        public CuentaTesoreriaNivel Padre {
            get { return this._padre; }
            set { this._padre = value; }
        }

        /// <summary>
        /// tipo
        /// </summary>
        [DataMember]
        public TipoCuentaTesoreria TipoCuenta {
            get { return this._tipoCuenta; }
            set { this._tipoCuenta = value; }
        }

        /// <summary>
        /// moneda
        /// </summary>
        [DataMember]
        public Moneda Moneda {
            get { return this._moneda; }
            set { this._moneda = value; }
        }

        /// <summary>
        /// banco
        /// </summary>
        [DataMember]
        public Banco Banco {
            get { return this._banco; }
            set { this._banco = value; }
        }

        /// <summary>
        /// codigo contable
        /// </summary>
        [DataMember]
        public string CodigoContable {
            get { return this._codigoContable; }
            set { this._codigoContable = value; }
        }


        /// <summary>
        /// A second accounting code, serialized like the first and stored with no link to
        /// CodigoContable.
        /// </summary>
        [DataMember]
        public string CodigoContable2 {
            get { return this._codigoContable2; }
            set { this._codigoContable2 = value; }
        }

        /// <summary>
        /// codigo contable Iva
        /// </summary>
        [DataMember]
        public string CodigoContableIva {
            get { return this._codigoContableIva; }
            set { this._codigoContableIva = value; }
        }


        /// <summary>
        /// Número de hijos
        /// </summary>
        [DataMember]
        public int NumeroHijos {
            get { return this._numeroHijos; }
            set { this._numeroHijos = value; }
        }


        /// <summary>
        /// proveedor DIOT
        /// </summary>
        [DataMember]
        public int ProveedorDIOT {
            get { return this._proveedorDIOT; }
            set { this._proveedorDIOT = value; }
        }

        /// <summary>
        /// iva comisiones
        /// </summary>
        [DataMember]
        public decimal IVAComisiones {
            get { return this._iVAComisiones; }
            set { this._iVAComisiones = value; }
        }

        /// <summary>
        /// Clave de la Empresa
        /// </summary>
        public string EmpresaClave {
            // Formats Clave with the custom numeric pattern "000", which pads to at least three
            // digits: a Clave of 7 gives "007", 42 gives "042", and 1234 stays "1234". Empresa
            // must be set first, because this getter throws NullReferenceException when it is
            // null. It has no DataMember, so it is recomputed on every read and left out of
            // serialized data.
            get { return this.Empresa.Clave.ToString("000"); }
        }

        /// <summary>
        /// el nivel uno es la clave de la empresa
        /// </summary>
        [DataMember]
        public int CuentaNivel1 {
            get { return this._cuentaNivel1; }
            set { this._cuentaNivel1 = value; }
        }


        /// <summary>
        /// Levels two to nine follow the same pattern: a plain int, serialized, with no range
        /// check.
        /// </summary>
        [DataMember]
        public int CuentaNivel2 {
            get { return this._cuentaNivel2; }
            set { this._cuentaNivel2 = value; }
        }


        [DataMember]
        public int CuentaNivel3 {
            get { return this._cuentaNivel3; }
            set { this._cuentaNivel3 = value; }
        }


        [DataMember]
        public int CuentaNivel4 {
            get { return this._cuentaNivel4; }
            set { this._cuentaNivel4 = value; }
        }


        [DataMember]
        public int CuentaNivel5 {
            get { return this._cuentaNivel5; }
            set { this._cuentaNivel5 = value; }
        }

        [DataMember]
        public int CuentaNivel6 {
            get { return this._cuentaNivel6; }
            set { this._cuentaNivel6 = value; }
        }


        [DataMember]
        public int CuentaNivel7 {
            get { return this._cuentaNivel7; }
            set { this._cuentaNivel7 = value; }
        }

        [DataMember]
        public int CuentaNivel8 {
            get { return this._cuentaNivel8; }
            set { this._cuentaNivel8 = value; }
        }

        [DataMember]
        public int CuentaNivel9 {
            get { return this._cuentaNivel9; }
            set { this._cuentaNivel9 = value; }
        }
        #endregion
    }
}
