/*
 * Carries one TransferenciaBancaria with an origin and a destination side. Each side has an
 * EmpresaDTO and a SucursalDTO, a CuentaTesoreriaNivel, and bank, currency, account and
 * accounting-code strings. It also holds Importe, Fecha, a Moneda, TipoCambio, Observacion, and
 * two ConceptoIngresoEgresoTesoreria values. Every setter stores its value and raises a change
 * notification named after the property. The constructor fills the four company and branch
 * references with new DTOs, so those four are non-null after construction.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TransferenciaBancaria : PropertyChange
    {
        private int _id;
        /// <summary>
        /// Empresa and Sucursal carry no Origen suffix but pair with EmpresaDestino and
        /// SucursalDestino on the other side.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private EmpresaDTO _empresaDestino;
        private SucursalDTO _sucursalDestino;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// The constructor does not create CtOrigen or CtDestino, so both stay null until assigned.
        /// </summary>
        private CuentaTesoreriaNivel _ctOrigen;
        private CuentaTesoreriaNivel _ctDestino;
        /// <summary>
        /// These bank and currency strings are stored apart from CtOrigen and CtDestino, and no
        /// setter copies values between them, so the caller keeps them consistent.
        /// </summary>
        private string _bancoOrigen;
        private string _monedaOrigen;
        private string _bancoDestino;
        private string _monedaDestino;
        /// <summary>
        /// These two fields lack the leading underscore used elsewhere, but CuentaOrigen and
        /// CuentaDestino expose them like the rest.
        /// </summary>
        private string cuentaOrigen;
        private string cuentaDestino;
        private string _codigoContableOrigen;
        private string _codigoContableDestino;
        /// <summary>
        /// Importe and TipoCambio are plain decimals with no checks, so zero or negative values are
        /// stored as given.
        /// </summary>
        private decimal _importe;
        /// <summary>
        /// Fecha is a non-nullable DateTime, so a transfer whose date was never set reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        /// <summary>
        /// Unlike DescuentoListaPrecio, this class does not create InformacionGenerica, so it
        /// starts null.
        /// </summary>
        private InformacionGenerica _informacionGenerica;
        private string _observacion;
        /// <summary>
        /// Moneda is an object, while MonedaOrigen and MonedaDestino are plain strings. Setting one
        /// does not change the others.
        /// </summary>
        private Moneda _moneda;
        private decimal _tipoCambio;
        /// <summary>
        /// Both concepts share one type and start null, because the constructor creates neither.
        /// </summary>
        private ConceptoIngresoEgresoTesoreria _conceptoIngreso;
        private ConceptoIngresoEgresoTesoreria _conceptoEgreso;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public EmpresaDTO EmpresaDestino
        {
            get { return _empresaDestino; }
            set
            {
                _empresaDestino = value;
                RaisePropertyChange("EmpresaDestino");
            }
        }

        public SucursalDTO SucursalDestino
        {
            get { return _sucursalDestino; }
            set
            {
                _sucursalDestino = value;
                RaisePropertyChange("SucursalDestino");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public CuentaTesoreriaNivel CtOrigen
        {
            get { return _ctOrigen; }
            set
            {
                _ctOrigen = value;
                RaisePropertyChange("CtOrigen");
            }
        }

        public CuentaTesoreriaNivel CtDestino
        {
            get { return _ctDestino; }
            set
            {
                _ctDestino = value;
                RaisePropertyChange("CtDestino");
            }
        }

        public string BancoOrigen
        {
            get { return _bancoOrigen; }
            set
            {
                _bancoOrigen = value;
                RaisePropertyChange("BancoOrigen");
            }
        }

        public string MonedaOrigen
        {
            get { return _monedaOrigen; }
            set
            {
                _monedaOrigen = value;
                RaisePropertyChange("MonedaOrigen");
            }
        }

        public string BancoDestino
        {
            get { return _bancoDestino; }
            set
            {
                _bancoDestino = value;
                RaisePropertyChange("BancoDestino");
            }
        }

        public string MonedaDestino
        {
            get { return _monedaDestino; }
            set
            {
                _monedaDestino = value;
                RaisePropertyChange("MonedaDestino");
            }
        }

        public string CuentaOrigen
        {
            get { return cuentaOrigen; }
            set
            {
                cuentaOrigen = value;
                RaisePropertyChange("CuentaOrigen");
            }
        }

        public string CuentaDestino
        {
            get { return cuentaDestino; }
            set
            {
                cuentaDestino = value;
                RaisePropertyChange("CuentaDestino");
            }
        }

        public string CodigoContableOrigen
        {
            get { return _codigoContableOrigen; }
            set
            {
                _codigoContableOrigen = value;
                RaisePropertyChange("CodigoContableOrigen");
            }
        }

        public string CodigoContableDestino
        {
            get { return _codigoContableDestino; }
            set
            {
                _codigoContableDestino = value;
                RaisePropertyChange("CodigoContableDestino");
            }
        }

        /// <summary>
        /// Like every setter here, this notifies even when the value is unchanged, because no
        /// comparison is made.
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public string Observacion
        {
            get { return _observacion; }
            set
            {
                _observacion = value;
                RaisePropertyChange("Observacion");
            }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set
            {
                _tipoCambio = value;
                RaisePropertyChange("TipoCambio");
            }
        }

        public ConceptoIngresoEgresoTesoreria ConceptoIngreso
        {
            get { return _conceptoIngreso; }
            set
            {
                _conceptoIngreso = value;
                RaisePropertyChange("ConceptoIngreso");
            }
        }

        public ConceptoIngresoEgresoTesoreria ConceptoEgreso
        {
            get { return _conceptoEgreso; }
            set
            {
                _conceptoEgreso = value;
                RaisePropertyChange("ConceptoEgreso");
            }
        }

        /// <summary>
        /// Each null check succeeds on a fresh instance, so all four DTOs are created. Each
        /// assignment goes through its setter, so four notifications fire during construction.
        /// </summary>
        public TransferenciaBancaria()
        {
            // Sucursal is filled before Empresa, and the destination pair after them. The order
            // only affects the sequence of notifications.
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
            if (SucursalDestino == null)
            {
                SucursalDestino = new SucursalDTO();
            }
            if (EmpresaDestino == null)
            {
                EmpresaDestino = new EmpresaDTO();
            }
        }
    }
}
