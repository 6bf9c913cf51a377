/*
 * Describes a bank transfer between treasury accounts as a serializable data contract deriving
 * from EntidadBase. It pairs origin and destination company, branch, account, bank, currency and
 * ledger code with an amount, date, exchange rate, income and expense concepts and a linked
 * journal entry. Every member declared here is a plain stored value with no validation and no
 * derived field. ListaTransferenciaBancaria gives an observable collection of these records.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {

    [DataContractAttribute]
    public class TransferenciaBancaria : EntidadBase {

        private int _id;
        /// <summary>
        /// Origin and destination are held as separate company and branch references. Nothing here
        /// requires them to differ, so a transfer within one branch can be represented.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private EmpresaDTO _empresaDestino;
        private SucursalDTO _sucursalDestino;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Each account appears twice: as a CuentaTesoreriaNivel object and as the flattened
        /// strings below. Setting one does not update the other, so a caller that changes a side
        /// must set both forms.
        /// </summary>
        private CuentaTesoreriaNivel _ctOrigen;
        private CuentaTesoreriaNivel _ctDestino;
        private string cuentaOrigen;
        private string cuentaDestino;
        /// <summary>
        /// Bank and currency are plain strings per side, separate from the Moneda object. A
        /// transfer whose sides use different currencies carries both names with no conversion done
        /// here.
        /// </summary>
        private string _bancoOrigen;
        private string _monedaOrigen;
        private string _bancoDestino;
        private string _monedaDestino;
        private string _codigoContableOrigen;
        private string _codigoContableDestino;
        /// <summary>
        /// This is a single amount for the whole transfer. The class does not apply TipoCambio to
        /// it, so any converted figure must be computed by the caller.
        /// </summary>
        private decimal _importe;
        /// <summary>
        /// Holds DateTime.MinValue when never set, and that value is serialized as is.
        /// </summary>
        private System.DateTime _fecha;
        private InformacionGenerica _informacionGenerica;
        private string _observacion;
        private Moneda _moneda;
        private decimal _tipoCambio;
        /// <summary>
        /// Income and expense concepts are stored separately, and either may be left null, since
        /// this class requires neither.
        /// </summary>
        private ConceptoIngresoEgresoTesoreria _conceptoIngreso;
        private ConceptoIngresoEgresoTesoreria _conceptoEgreso;
        /// <summary>
        /// The linked journal entry is null until a caller assigns one, and it is serialized along
        /// with the transfer when set.
        /// </summary>
        private CapturaPoliza _poliza;

        [DataMemberAttribute()]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        [DataMemberAttribute()]
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMemberAttribute()]
        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMemberAttribute()]
        public EmpresaDTO EmpresaDestino {
            get { return _empresaDestino; }
            set { _empresaDestino = value; }
        }

        [DataMemberAttribute()]
        public SucursalDTO SucursalDestino {
            get { return _sucursalDestino; }
            set { _sucursalDestino = value; }
        }

        [DataMemberAttribute()]
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMemberAttribute()]
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMemberAttribute()]
        public CuentaTesoreriaNivel CtOrigen {
            get { return _ctOrigen; }
            set { _ctOrigen = value; }
        }

        [DataMemberAttribute()]
        public CuentaTesoreriaNivel CtDestino {
            get { return _ctDestino; }
            set { _ctDestino = value; }
        }

        [DataMemberAttribute()]
        public string CuentaOrigen {
            get { return this.cuentaOrigen; }
            set { this.cuentaOrigen = value; }
        }

        [DataMemberAttribute()]
        public string CuentaDestino {
            get { return this.cuentaDestino; }
            set { this.cuentaDestino = value; }
        }

        [DataMemberAttribute()]
        public string BancoOrigen {
            get { return this._bancoOrigen; }
            set { this._bancoOrigen = value; }
        }

        [DataMemberAttribute()]
        public string MonedaOrigen {
            get { return this._monedaOrigen; }
            set { this._monedaOrigen = value; }
        }

        [DataMemberAttribute()]
        public string BancoDestino {
            get { return this._bancoDestino; }
            set { this._bancoDestino = value; }
        }

        [DataMemberAttribute()]
        public string MonedaDestino {
            get { return this._monedaDestino; }
            set { this._monedaDestino = value; }
        }

        [DataMemberAttribute()]
        public string CodigoContableOrigen {
            get { return this._codigoContableOrigen; }
            set { this._codigoContableOrigen = value; }
        }

        [DataMemberAttribute()]
        public string CodigoContableDestino {
            get { return this._codigoContableDestino; }
            set { this._codigoContableDestino = value; }
        }

        [DataMemberAttribute()]
        public decimal Importe {
            get { return this._importe; }
            set { this._importe = value; }
        }

        [DataMemberAttribute()]
        public System.DateTime Fecha {
            get { return this._fecha; }
            set { this._fecha = value; }
        }

        [DataMemberAttribute()]
        public InformacionGenerica InformacionGenerica {
            get { return this._informacionGenerica; }
            set { this._informacionGenerica = value; }
        }

        [DataMemberAttribute()]
        public string Observacion {
            get { return this._observacion; }
            set { this._observacion = value; }
        }

        [DataMemberAttribute()]
        public Moneda Moneda {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMemberAttribute()]
        public decimal TipoCambio {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMemberAttribute()]
        public ConceptoIngresoEgresoTesoreria ConceptoIngreso {
            get { return _conceptoIngreso; }
            set { _conceptoIngreso = value; }
        }

        [DataMemberAttribute()]
        public ConceptoIngresoEgresoTesoreria ConceptoEgreso {
            get { return _conceptoEgreso; }
            set { _conceptoEgreso = value; }
        }

        [DataMemberAttribute()]
        public CapturaPoliza Poliza {
            get { return _poliza; }
            set { _poliza = value; }
        }
    }

    /// <summary>
    /// Raises change events when transfers are added, removed or replaced. The setters declared in
    /// TransferenciaBancaria raise no notification, so changing a field inside one raises nothing
    /// from them.
    /// </summary>
    public class ListaTransferenciaBancaria : ObservableCollection<TransferenciaBancaria> {
    }
}
