/*
 * Holds one bank interest record as bindable data: company and branch, identifiers, invoice text,
 * date, provider, currency and exchange rate, subtotal and tax amounts, and references to a
 * treasury account level and an income or expense concept. Every property stores its value and
 * then calls RaisePropertyChange with its own name, so a bound view learns which value moved. No
 * amount is computed here. Subtotal, Iva, Total, the retention fields and the subtotal breakdown
 * are each stored as given, so the code that fills them must keep them consistent. The constructor
 * only guarantees Empresa and Sucursal.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class InteresBancario : PropertyChange
    {
        #region Propiedades

        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        private int _clave;
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Invoice reference kept as free text, null until assigned.
        /// </summary>
        private string _factura;
        public string Factura
        {
            get
            {
                return _factura;
            }
            set
            {
                _factura = value;
                RaisePropertyChange("Factura");
            }
        }

        /// <summary>
        /// An int key for the rate type. Nothing in this class relates it to the tax fields.
        /// </summary>
        private int _idTipoTasa;
        public int IdTipoTasa
        {
            get
            {
                return _idTipoTasa;
            }
            set
            {
                _idTipoTasa = value;
                RaisePropertyChange("IdTipoTasa");
            }
        }

        /// <summary>
        /// Holds a CuentaTesoreriaNivel and notifies under the name "CT", so bindings must use that
        /// exact name.
        /// </summary>
        private CuentaTesoreriaNivel _ct;
        public CuentaTesoreriaNivel CT
        {
            get
            {
                return _ct;
            }
            set
            {
                _ct = value;
                RaisePropertyChange("CT");
            }
        }

        /// <summary>
        /// A DateTime that is never assigned keeps its default, DateTime.MinValue. An unfilled
        /// record therefore carries that date rather than no date at all.
        /// </summary>
        private DateTime _fecha;
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        private ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        /// <summary>
        /// Subtotal, Iva and Total are independent fields. Setting Subtotal and Iva does not update
        /// Total, which holds exactly what the caller last assigned.
        /// </summary>
        private decimal _subtotal;
        public decimal Subtotal
        {
            get
            {
                return _subtotal;
            }
            set
            {
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }

        private decimal _iva;
        public decimal Iva
        {
            get
            {
                return _iva;
            }
            set
            {
                _iva = value;
                RaisePropertyChange("Iva");
            }
        }

        private decimal _total;
        public decimal Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
                RaisePropertyChange("Total");
            }
        }

        private Moneda _moneda;
        public Moneda Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        /// <summary>
        /// Starts at 0. Nothing in this class multiplies the amounts by it, so they stay in
        /// whatever currency the caller used.
        /// </summary>
        private decimal _tipoCambio;
        public decimal TipoCambio
        {
            get
            {
                return _tipoCambio;
            }
            set
            {
                _tipoCambio = value;
                RaisePropertyChange("TipoCambio");
            }
        }

        /// <summary>
        /// This field and the following retention and subtotal-breakdown fields are plain stored
        /// decimals that start at 0. None is derived from another.
        /// </summary>
        private decimal _ivaGrabado;
        public decimal IvaGrabado
        {
            get
            {
                return _ivaGrabado;
            }
            set
            {
                _ivaGrabado = value;
                RaisePropertyChange("IvaGrabado");
            }
        }

        private decimal _ivaRetenido;
        public decimal IvaRetenido
        {
            get
            {
                return _ivaRetenido;
            }
            set
            {
                _ivaRetenido = value;
                RaisePropertyChange("IvaRetenido");
            }
        }

        private decimal _isrRetenido;
        public decimal IsrRetenido
        {
            get
            {
                return _isrRetenido;
            }
            set
            {
                _isrRetenido = value;
                RaisePropertyChange("IsrRetenido");
            }
        }

        private decimal _subtotalTasa0;
        public decimal SubtotalTasa0
        {
            get
            {
                return _subtotalTasa0;
            }
            set
            {
                _subtotalTasa0 = value;
                RaisePropertyChange("SubtotalTasa0");
            }
        }

        private decimal _subtotalExento;
        public decimal SubtotalExento
        {
            get
            {
                return _subtotalExento;
            }
            set
            {
                _subtotalExento = value;
                RaisePropertyChange("SubtotalExento");
            }
        }

        private decimal _subtotalGrabado;
        public decimal SubtotalGrabado
        {
            get
            {
                return _subtotalGrabado;
            }
            set
            {
                _subtotalGrabado = value;
                RaisePropertyChange("SubtotalGrabado");
            }
        }

        /// <summary>
        /// Not created by the constructor, so it is null until assigned, unlike Empresa and
        /// Sucursal.
        /// </summary>
        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return _informacionGenerica;
            }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        private string _observacion;
        public string Observacion
        {
            get
            {
                return _observacion;
            }
            set
            {
                _observacion = value;
                RaisePropertyChange("Observacion");
            }
        }

        #region IdCFD
        /// <summary>
        /// A long key, wider than the int Id, that is 0 when no value has been assigned.
        /// </summary>
        private long _idCFD;
        public long IdCFD
        {
            get
            {
                return _idCFD;
            }
            set
            {
                _idCFD = value;
                RaisePropertyChange("IdCFD");
            }
        }
        #endregion

        #region Concepto
        /// <summary>
        /// Starts as null because the constructor does not create one, so readers must check it
        /// before use.
        /// </summary>
        private ConceptoIngresoEgresoTesoreria _concepto;
        public ConceptoIngresoEgresoTesoreria Concepto
        {
            get
            {
                return _concepto;
            }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        #endregion

        #endregion
        #region Constructores
        /// <summary>
        /// After construction, Empresa and Sucursal are new empty objects. CT, Proveedor, Moneda,
        /// InformacionGenerica and Concepto stay null, and so do the string fields. The explicit
        /// base() call is the same constructor C# would run by default.
        /// </summary>
        public InteresBancario()
            : base()
        {
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
        }
        #endregion
    }
}
