/*
 * Holds one record keyed by a long Id with company and branch keys, voucher type and key,
 * supplier, series and folio, status, totals, currency and exchange rate, all as plain properties.
 * Dates come as strings. The total appears three times: decimal Total and strings TotalS and
 * TotalG. None of these is parsed, formatted or derived from another, so each must be filled by
 * the caller. ListaDiarioCompraMovil gathers records in an observable list.
 */
namespace SuperADMINISTRADOR.Core {
    public class DiarioCompraMovil {
        #region Campos
			/// <summary>
			/// Id and Folio are long while the other keys are int, so values past int.MaxValue
			/// (2147483647) fit only in these two.
			/// </summary>
			private long _id;
			private int _empresaClave;
			private int _sucursalClave;
			private string _tipoComprobante;
			private int _comprobanteClave;
			private int _proveedorClave;
			private string _proveedorNombre;
			/// <summary>
			/// Fecha and FechaCancelacion are strings, so no date format or validity is enforced;
			/// each stays null until set.
			/// </summary>
			private string _fecha;
			private string _serie;
			private long _folio;
			/// <summary>
			/// SerieFolio is stored apart from Serie and Folio; setting Serie to "A" and Folio to
			/// 12 leaves SerieFolio null until the caller builds and assigns it.
			/// </summary>
			private string _serieFolio;
            private string _facturaProveedor;
			private bool _estado;
			private decimal _total;
			private string _totalS;
			private string _totalG;
			private string _fechaCancelacion;
			private int _monedaClave;
			/// <summary>
			/// _tipoCambioClave is decimal and independent of _tipoCambio; both default to 0, so a
			/// caller that multiplies by TipoCambio without setting it gets 0.
			/// </summary>
			private decimal _tipoCambioClave;
            private decimal _tipoCambio;
        #endregion
        #region Propiedades
        public decimal TipoCambio {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        public string SerieFolio {
            get {
                return _serieFolio;
            }
            set {
                _serieFolio = value;
            }
        }
        public long Id {
            get { return _id; }
            set { _id = value; }
        }
        public int EmpresaClave {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        public int SucursalClave {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        public string TipoComprobante {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        public int ProveedorClave {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }
        public string ProveedorNombre {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }
        public string FacturaProveedor {
            get {
                return _facturaProveedor;
            }
            set {
                _facturaProveedor = value;
            }
        }
        public string Fecha {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public string Serie {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio {
            get { return _folio; }
            set { _folio = value; }
        }
        public bool Estado {
            get { return _estado; }
            set { _estado = value; }
        }
        public decimal Total {
            get { return _total; }
            set { _total = value; }
        }
        public string TotalS {
            get { return _totalS; }
            set { _totalS = value; }
        }
        public string TotalG {
            get { return _totalG; }
            set { _totalG = value; }
        }
        public string FechaCancelacion {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        public int ComprobanteClave {
            get { return _comprobanteClave; }
            set { _comprobanteClave = value; }
        }
        public int MonedaClave {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }
        public decimal TipoCambioClave {
            get { return _tipoCambioClave; }
            set { _tipoCambioClave = value; }
        }
        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public DiarioCompraMovil() { }
        #endregion
    } // !class (DiarioCompraMovil)
} // !namespace (SuperADMINISTRADOR.Core)
