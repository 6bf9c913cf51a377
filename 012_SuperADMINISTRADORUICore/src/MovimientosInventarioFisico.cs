/*
 * Models a physical inventory movement header as a bindable object: company, branch, inventory
 * account, dates, folio, period, entry and exit concepts, detail lines and application flags. The
 * constructor fills Empresa, Sucursal, CuentaInventario, both concept properties and the detail
 * list with fresh empty instances, and defaults Fecha to the current moment. As a result, code
 * that reads Empresa's members or adds to the detail list right after construction does not meet
 * null. Most setters raise a change notification under the property's name, but UsuarioElimina and
 * the three Clave integers do not.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientosInventarioFisico : VelleLio.Silverlight.Base.PropertyChange
    {
        #region Atributos

        private long _id;

        private EmpresaDTO _empresa;

        private SucursalDTO _sucursal;

        private CuentaInventarioDTO _cuentaInventario;

        private DateTime _fecha;

        private DateTime _hora;

        private int _folio;

        private int _anio;

        private int _mes;

        private DateTime? _fechaCancelado;

        private ListaMovimientosInventarioFisicoDetalle _movimientosInventarioFisicoDetalle;

        private string _observaciones;

        private bool _aplicado;

        private ConceptoEntradaSalida _conceptoESEntradas;

        private ConceptoEntradaSalida _conceptoESSalidas;

        private DateTime? _fechaAplicado;

        private DateTime? _horaAplicado;

        private bool _esParaAplicacionGlobal;

        private bool _esAutomaticoGlobal;

        private UsuarioDTO _usuarioElimina;

        private int _empresaClave;

        private int _sucursalClave;

        private int _cuentaInventarioClave;

        private Moneda _moneda;

        private decimal _tipodeCambio;

        /// <summary>
        /// UsuarioElimina is marked DataMember but its setter raises no change notification, so a
        /// binding on it will not refresh when it is reassigned. The constructor also leaves it
        /// null.
        /// </summary>
        [DataMember()]
        public UsuarioDTO UsuarioElimina { get { return _usuarioElimina; } set { _usuarioElimina = value; } }

        /// <summary>
        /// EmpresaClave, SucursalClave and CuentaInventarioClave are plain integers kept apart from
        /// the Empresa, Sucursal and CuentaInventario objects. Assigning one never updates the
        /// other, and these three raise no change notification.
        /// </summary>
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        public int CuentaInventarioClave { get { return _cuentaInventarioClave; } set { _cuentaInventarioClave = value; } }

        /// <summary>
        /// The constructor does not touch Moneda or TipodeCambio, so Moneda starts null and
        /// TipodeCambio starts at zero. No rate is derived from the currency here.
        /// </summary>
        [DataMember()]
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; RaisePropertyChange("Moneda"); } }

        [DataMember()]
        public decimal TipodeCambio { get { return _tipodeCambio; } set { _tipodeCambio = value; RaisePropertyChange("TipodeCambio"); } }

        #endregion

        #region Propiedades

        /// <summary>
        /// Each default is created through its public setter, so RaisePropertyChange fires for it
        /// while the object is still being built. The checks read private fields that nothing has
        /// set in a new instance, so each default is always created.
        /// </summary>
        public MovimientosInventarioFisico()
        {
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }

            if (this.CuentaInventario == null)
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

            // The detail list starts empty rather than null, so callers can add lines or enumerate
            // it immediately.
            if (this.MovimientosInventarioFisicoDetalle == null)
            {
                this.MovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalle();
            }

            // A DateTime field starts at its default, midnight on 1 January of year 1. That
            // default is detected by formatting Fecha with the current culture's short date
            // pattern and comparing the text. Where the pattern yields 01/01/0001, Fecha is
            // replaced with DateTime.Now, which includes the time of day. Hora gets no such
            // default and stays at year 1.
            if (Fecha.ToShortDateString() == "01/01/0001")
            {
                Fecha = DateTime.Now;
            }
        }

        public long Id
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

        public CuentaInventarioDTO CuentaInventario
        {
            get
            {
                return _cuentaInventario;
            }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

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

        public DateTime Hora
        {
            get
            {
                return _hora;
            }
            set
            {
                _hora = value;
                RaisePropertyChange("Hora");
            }
        }

        public int Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        public int Anio
        {
            get
            {
                return _anio;
            }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        public int Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }

        /// <summary>
        /// Null here means no cancellation date has been recorded. The non-nullable Fecha and Hora,
        /// by contrast, always hold some value.
        /// </summary>
        public DateTime? FechaCancelado
        {
            get
            {
                return _fechaCancelado;
            }
            set
            {
                _fechaCancelado = value;
                RaisePropertyChange("FechaCancelado");
            }
        }

        public ListaMovimientosInventarioFisicoDetalle MovimientosInventarioFisicoDetalle
        {
            get
            {
                return _movimientosInventarioFisicoDetalle;
            }
            set
            {
                _movimientosInventarioFisicoDetalle = value;
                RaisePropertyChange("MovimientosInventarioFisicoDetalle");
            }
        }

        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        /// <summary>
        /// Aplicado, FechaAplicado and HoraAplicado are set independently. Nothing here fills the
        /// dates when Aplicado becomes true or clears them when it becomes false.
        /// </summary>
        public bool Aplicado
        {
            get
            {
                return _aplicado;
            }
            set
            {
                _aplicado = value;
                RaisePropertyChange("Aplicado");
            }
        }

        public ConceptoEntradaSalida ConceptoESEntradas
        {
            get
            {
                return _conceptoESEntradas;
            }
            set
            {
                _conceptoESEntradas = value;
                RaisePropertyChange("ConceptoESEntradas");
            }
        }

        public ConceptoEntradaSalida ConceptoESSalidas
        {
            get
            {
                return _conceptoESSalidas;
            }
            set
            {
                _conceptoESSalidas = value;
                RaisePropertyChange("ConceptoESSalidas");
            }
        }

        public DateTime? FechaAplicado
        {
            get
            {
                return _fechaAplicado;
            }
            set
            {
                _fechaAplicado = value;
                RaisePropertyChange("FechaAplicado");
            }
        }

        public DateTime? HoraAplicado
        {
            get
            {
                return _horaAplicado;
            }
            set
            {
                _horaAplicado = value;
                RaisePropertyChange("HoraAplicado");
            }
        }

        /// <summary>
        /// EsParaAplicacionGlobal and EsAutomaticoGlobal are independent flags with no rule between
        /// them in this class, and both default to false.
        /// </summary>
        public bool EsParaAplicacionGlobal
        {
            get
            {
                return _esParaAplicacionGlobal;
            }
            set
            {
                _esParaAplicacionGlobal = value;
                RaisePropertyChange("EsParaAplicacionGlobal");
            }
        }

        public bool EsAutomaticoGlobal
        {
            get
            {
                return _esAutomaticoGlobal;
            }
            set
            {
                _esAutomaticoGlobal = value;
                RaisePropertyChange("EsAutomaticoGlobal");
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries only Id, with the same notifying setter. It neither derives from nor converts to
    /// MovimientosInventarioFisico here.
    /// </summary>
    public class MovimientosInventarioFisicoDTO: VelleLio.Silverlight.Base.PropertyChange
    {
        #region Atributos

        private long _id;

        #endregion

        #region Propiedades

        public long Id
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

        #endregion
    }

    /// <summary>
    /// As an ObservableCollection it announces movements being added and removed; changes inside a
    /// movement are reported by that movement's own notifications.
    /// </summary>
    public class ListaMovimientosInventarioFisico : ObservableCollection<MovimientosInventarioFisico>
    {

    }

}
