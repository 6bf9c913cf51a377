/*
 * A bindable header for a physical-inventory audit movement: company, branch, inventory account,
 * date and time, folio, year and month, entry and exit concepts, currency and exchange rate,
 * cancel and apply dates, flags and a list of detail lines. The constructor fills the company,
 * branch, account, both concepts and the detail list with new empty objects, and sets the date to
 * the current time. Most setters store the value and call RaisePropertyChange; the user and the
 * three *Clave numbers are stored with no notification. MovimientosInventarioFisicoAuditoriaDTO
 * carries only an Id, and ListaMovimientosInventarioFisicoAuditoria keeps headers in an
 * ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;

    public class MovimientosInventarioFisicoAuditoria : PropertyChange
    {
        /// <summary>
        /// Every backing field is null on a new object, so each check passes and each default goes
        /// through its setter, raising one notification per property. Moneda and UsuarioElimina are
        /// not filled and stay null.
        /// </summary>
        public MovimientosInventarioFisicoAuditoria()
        {
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }

            if(this.CuentaInventario == null)
            {
                this.CuentaInventario = new CuentaInventarioDTO();
            }

            if (ConceptoESEntradas == null)
            {
                ConceptoESEntradas = new ConceptoEntradaSalida();
            }

            if (ConceptoESSalidas == null)
            {
                ConceptoESSalidas = new ConceptoEntradaSalida();
            }                     

            if (this.MovimientosInventarioFisicoDetalle == null)
            {
                this.MovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalleAuditoria();
            }
                               
            // A new DateTime is DateTime.MinValue; the test compares its short-date text, so Fecha
            // becomes DateTime.Now only when the current culture prints that value as
            // "01/01/0001". Hora is not given a default.
            if (this.Fecha.ToShortDateString() == "01/01/0001")
                this.Fecha = DateTime.Now;
        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        private CuentaInventarioDTO _cuentaInventario;
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }
        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }
        /// <summary>
        /// Hora is a separate DateTime from Fecha; nothing here keeps their date parts in step.
        /// </summary>
        private DateTime _hora;
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; RaisePropertyChange("Hora"); }
        }
        private int _folio;
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        /// <summary>
        /// Anio and Mes are stored apart from Fecha and are not derived from it.
        /// </summary>
        private int _anio;
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; RaisePropertyChange("Anio"); }
        }
        private int _mes;
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; RaisePropertyChange("Mes"); }
        }        
        /// <summary>
        /// FechaCancelado, FechaAplicado and HoraAplicado are nullable, so null means no date has
        /// been set.
        /// </summary>
        private DateTime? _fechaCancelado;
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; RaisePropertyChange("FechaCancelado"); }
        }
        private ListaMovimientosInventarioFisicoDetalleAuditoria _movimientosInventarioFisicoDetalle;
        public ListaMovimientosInventarioFisicoDetalleAuditoria MovimientosInventarioFisicoDetalle
        {
            get { return _movimientosInventarioFisicoDetalle; }
            set { _movimientosInventarioFisicoDetalle = value; RaisePropertyChange("ListaMovimientosInventarioFisicoDetalleAuditoria"); }
        }
        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }
        /// <summary>
        /// Aplicado and FechaAplicado/HoraAplicado are set separately; setting Aplicado does not
        /// fill in the dates.
        /// </summary>
        private bool _aplicado;
        public bool Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; RaisePropertyChange("Aplicado"); }
        }
        private ConceptoEntradaSalida _conceptoESEntradas;
        public ConceptoEntradaSalida ConceptoESEntradas
        {
            get { return _conceptoESEntradas; }
            set { _conceptoESEntradas = value; RaisePropertyChange("ConceptoESEntradas"); }
        }
        private ConceptoEntradaSalida _conceptoESSalidas;
        public ConceptoEntradaSalida ConceptoESSalidas
        {
            get { return _conceptoESSalidas; }
            set { _conceptoESSalidas = value; RaisePropertyChange("ConceptoESSalidas"); }
        }
        private DateTime? _fechaAplicado;
        public DateTime? FechaAplicado
        {
            get { return _fechaAplicado; }
            set { _fechaAplicado = value; RaisePropertyChange("FechaAplicado"); }
        }
        private DateTime? _horaAplicado;
        public DateTime? HoraAplicado
        {
            get { return _horaAplicado; }
            set { _horaAplicado = value; RaisePropertyChange("HoraAplicado"); }
        }
        /// <summary>
        /// EsParaAplicacionGlobal, SeHizoCaptura and EsAutomaticoGlobal are plain notifying flags,
        /// with no rule tying them to Aplicado.
        /// </summary>
        private bool _esParaAplicacionGlobal;
        public bool EsParaAplicacionGlobal
        {
            get { return _esParaAplicacionGlobal; }
            set { _esParaAplicacionGlobal = value; RaisePropertyChange("EsParaAplicacionGlobal"); }
        }
        private bool _seHizoCaptura;
        public bool SeHizoCaptura
        {
            get { return _seHizoCaptura; }
            set { _seHizoCaptura = value; RaisePropertyChange("SeHizoCaptura"); }
        }

        private bool _esAutomaticoGlobal;
        public bool EsAutomaticoGlobal
        {
            get { return _esAutomaticoGlobal; }
            set { _esAutomaticoGlobal = value; RaisePropertyChange("EsAutomaticoGlobal"); }
        }

        /// <summary>
        /// DataMember marks this for System.Runtime.Serialization; the setter raises no
        /// notification of its own.
        /// </summary>
        private UsuarioDTO _usuarioElimina;
        [System.Runtime.Serialization.DataMember]
        public UsuarioDTO UsuarioElimina
        {
            get { return _usuarioElimina; }
            set { _usuarioElimina = value; }
        }

        /// <summary>
        /// The three *Clave numbers are kept apart from Empresa, Sucursal and CuentaInventario;
        /// assigning one does not update the other, and none of these setters notify.
        /// </summary>
        private int _empresaClave;
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }


        private int _sucursalClave;
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        private int _cuentaInventarioClave;
        public int CuentaInventarioClave
        {
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }
        private Moneda _moneda;
        [System.Runtime.Serialization.DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        /// <summary>
        /// Stored as given, with no check for zero or negative rates, and not tied to Moneda.
        /// </summary>
        private decimal _tipodeCambio;
        [System.Runtime.Serialization.DataMember]
        public decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; RaisePropertyChange("TipodeCambio"); }
        }

    }      
    /// <summary>
    /// A minimal notifying type that carries only the movement Id.
    /// </summary>
    public class MovimientosInventarioFisicoAuditoriaDTO : PropertyChange
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
    }

    public class ListaMovimientosInventarioFisicoAuditoria : ObservableCollection<MovimientosInventarioFisicoAuditoria>
    {

    }


   
}
