/*
 * Holds the data for a vehicle entry record and its child rows so the UI can bind to it.
 * EntradaVehiculo stores company, branch, folio, date, odometer reading, a linked
 * SalidaVehiculoDTO, fuel amounts and three child lists. It derives the total fuel and the
 * distance-per-fuel figure from those values. DetalleEntradaVehiculo, EntradaVehiculoGasto and
 * EntradaVehiculoCargaAdicional are rows that point back to their parent EntradaVehiculo. The
 * Lista types are ObservableCollection subclasses that hold those rows. Most setters store the
 * value and then pass the property's own name to RaisePropertyChange, so renaming a property means
 * updating that string as well.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Entry record whose editable properties all notify through the PropertyChange base, while the
    /// computed properties further down only read other values.
    /// </summary>
    public class EntradaVehiculo : PropertyChange
    {
        #region Propiedades
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private long _folio;
        private DateTime _fecha;
        private int _kilometraje;
        private SalidaVehiculoDTO _salidaVehiculo;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// The three child lists start as null because the constructor never creates them, so
        /// whoever builds an entry must assign Detalle, Gastos and Cargas before adding rows.
        /// </summary>
        private ListaDetalleEntradaVehiculo _detalle;
        private ListaEntradaVehiculoGasto _gastos;
        private ListaEntradaVehiculoCargaAdicional _cargas;
        private decimal _combustibleRuta;
        private decimal _combustible;
        /// <summary>
        /// At construction _id still has its default of 0, so the check always passes here and
        /// Empresa and Sucursal start as fresh empty DTOs. SalidaVehiculo and InformacionGenerica
        /// start out null.
        /// </summary>
        public EntradaVehiculo()
        {
            if (this.Id == 0)
            {
                this.Empresa = new EmpresaDTO();
                this.Sucursal = new SucursalDTO();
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

        public long Folio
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

        public int Kilometraje
        {
            get
            {
                return _kilometraje;
            }
            set
            {
                _kilometraje = value;
                RaisePropertyChange("Kilometraje");
            }
        }

        /// <summary>
        /// The linked exit record whose Kilometraje is the starting odometer reading for
        /// Rendimiento; while it is null, Rendimiento stays 0.
        /// </summary>
        public SalidaVehiculoDTO SalidaVehiculo
        {
            get
            {
                return _salidaVehiculo;
            }
            set
            {
                _salidaVehiculo = value;
                RaisePropertyChange("SalidaVehiculo");
            }
        }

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

        public ListaDetalleEntradaVehiculo Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        public ListaEntradaVehiculoGasto Gastos
        {
            get
            {
                return _gastos;
            }
            set
            {
                _gastos = value;
                RaisePropertyChange("Gastos");
            }
        }

        public ListaEntradaVehiculoCargaAdicional Cargas
        {
            get
            {
                return _cargas;
            }
            set
            {
                _cargas = value;
                RaisePropertyChange("Cargas");
            }
        }

        public decimal CombustibleRuta
        {
            get
            {
                return _combustibleRuta;
            }
            set
            {
                _combustibleRuta = value;
                RaisePropertyChange("CombustibleRuta");
            }
        }

        public decimal Combustible
        {
            get
            {
                return _combustible;
            }
            set
            {
                _combustible = value;
                RaisePropertyChange("Combustible");
            }
        }
        #endregion

        #region propiedades personalizadas
        /// <summary>
        /// Total fuel is the route fuel plus the other fuel, for example 40 + 15.5 = 55.5. The
        /// empty setter discards any assignment, so the value always comes from the two fields.
        /// </summary>
        public decimal CombustibleUsuado
        {
            get
            {
                return this.CombustibleRuta + this.Combustible;
            }
            set { }
        }
        public string CombustibleUsuadoRender
        {
            get
            {
                // "#,##0.00" gives grouped thousands and exactly two decimals, so 1234.5 becomes
                // "1,234.50" and 0 becomes "0.00". The separators come from the current culture.
                return this.CombustibleUsuado.ToString("#,##0.00");
            }
            set { }
        }
        /// <summary>
        /// Divides the distance driven since the exit reading by the total fuel. For example, an
        /// entry at 12,500 and an exit at 12,000 with 40 units of fuel give 500 / 40 = 12.5.
        /// </summary>
        public decimal Rendimiento
        {
            get
            {
                decimal rendimiento = 0;
                // Both conditions must hold before dividing: the exit record must exist and the
                // fuel total must be above zero. This keeps the division away from a null
                // reference and from dividing by zero, and it also returns 0 when fuel is
                // negative.
                if (this.SalidaVehiculo != null && CombustibleUsuado > 0)
                {
                    rendimiento = (this.Kilometraje - this.SalidaVehiculo.Kilometraje) / CombustibleUsuado;
                }
                return rendimiento;
            }
            set { }
        }
        public string RendimientoRender
        {
            get
            {
                return this.Rendimiento.ToString("#,##0.00");
            }
            set { }
        }
        #endregion
    }

    /// <summary>
    /// Line item inside an entry: it wraps a VentaBusqueda, carries a state and free-text
    /// observations, and keeps a reference to its parent EntradaVehiculo.
    /// </summary>
    public class DetalleEntradaVehiculo : PropertyChange
    {
        #region Propiedades
        private long _id;
        private VentaBusqueda _ventaDetalle;
        private EstadoDetalleEntradaVehiculo _estado;
        private string _observaciones;
        private EntradaVehiculo _entradaVehiculo;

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

        public VentaBusqueda VentaDetalle
        {
            get { return _ventaDetalle; }
            set
            {
                _ventaDetalle = value;
                RaisePropertyChange("VentaDetalle");
            }
        }

        /// <summary>
        /// Read-only name for the receiving party, with no notification of its own. VentaDetalle
        /// must be assigned before this is read, because the getter dereferences it without a
        /// check.
        /// </summary>
        public string NombreReceptor
        {
            get
            {
                // The client's name takes priority. Only when Cliente is null does the name come
                // from SucursalTraspaso, which the getter then dereferences without a check.
                if (VentaDetalle.Cliente != null)
                    return VentaDetalle.Cliente.Nombre;
                else
                    return VentaDetalle.SucursalTraspaso.Nombre;
            }

        }
        public EstadoDetalleEntradaVehiculo Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        public EntradaVehiculo EntradaVehiculo
        {
            get
            {
                return _entradaVehiculo;
            }
            set
            {
                _entradaVehiculo = value;
                RaisePropertyChange("EntradaVehiculo");
            }
        }
        #endregion
    }

    /// <summary>
    /// Plain state value with Id, Clave and Nombre. It has no base class and raises no change
    /// notifications, so the UI does not see edits made to an existing instance.
    /// </summary>
    public class EstadoDetalleEntradaVehiculo
    {
        #region Propiedades
        private int _id;
        private int _clave;
        private string _nombre;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }
    /// <summary>
    /// These subclasses exist only to give named types to ObservableCollection, which raises
    /// collection-changed events on add, remove and replace.
    /// </summary>
    public class ListaEntradaVehiculo : ObservableCollection<EntradaVehiculo>
    {
    }

    public class ListaDetalleEntradaVehiculo : ObservableCollection<DetalleEntradaVehiculo>
    {
    }

    /// <summary>
    /// Expense row: IdEntradaVehiculo holds the parent EntradaVehiculo object itself and
    /// IdConceptoGastoEntradaVehiculo holds the concept object, not numeric keys.
    /// </summary>
    public class EntradaVehiculoGasto : PropertyChange
    {
        public EntradaVehiculoGasto()
        {
        }
        #region Propiedades
        private long _id;
        private EntradaVehiculo _idEntradaVehiculo;
        private ConceptoGastoEntradaVehiculo _idConceptoGastoEntradaVehiculo;
        private decimal _importe;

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

        public EntradaVehiculo IdEntradaVehiculo
        {
            get
            {
                return _idEntradaVehiculo;
            }
            set
            {
                _idEntradaVehiculo = value;
                RaisePropertyChange("IdEntradaVehiculo");
            }
        }

        public ConceptoGastoEntradaVehiculo IdConceptoGastoEntradaVehiculo
        {
            get
            {
                return _idConceptoGastoEntradaVehiculo;
            }
            set
            {
                _idConceptoGastoEntradaVehiculo = value;
                RaisePropertyChange("IdConceptoGastoEntradaVehiculo");
            }
        }

        public decimal Importe
        {
            get
            {
                return _importe;
            }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }
        public string ImporteRender
        {
            // "#,##0.00####" always shows at least two decimals and at most six, so 12 gives
            // "12.00" and 1500.1234567 rounds to "1,500.123457". Its setter ignores assignments.
            get { return this.Importe.ToString("#,##0.00####"); }
            set { }
        }
        /// <summary>
        /// Returns the concept's Nombre, or an empty string while no concept is set, so a binding
        /// shows a blank instead of failing on null.
        /// </summary>
        public string ConceptoGastoEntradaVehiculoNombre
        {
            get
            {
                string respuesta = "";
                if(IdConceptoGastoEntradaVehiculo != null)
                {
                    respuesta = IdConceptoGastoEntradaVehiculo.Nombre;
                }
                return respuesta;
            }
            set{}
        }
        #endregion
    }

    public class ListaEntradaVehiculoGasto : ObservableCollection<EntradaVehiculoGasto >
    {
    }

    /// <summary>
    /// Additional-load row with the same shape as the expense row but without an amount. It links
    /// the parent entry and a ConceptoCargaAdicionalEntradaVehiculo object.
    /// </summary>
    public class EntradaVehiculoCargaAdicional : PropertyChange
    {
        public EntradaVehiculoCargaAdicional()
        {
        }
        #region Propiedades
        private long _id;
        private EntradaVehiculo _idEntradaVehiculo;
        private ConceptoCargaAdicionalEntradaVehiculo _idConceptoCargaAdicionalEntradaVehiculo;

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

        public EntradaVehiculo IdEntradaVehiculo
        {
            get
            {
                return _idEntradaVehiculo;
            }
            set
            {
                _idEntradaVehiculo = value;
                RaisePropertyChange("IdEntradaVehiculo");
            }
        }

        public ConceptoCargaAdicionalEntradaVehiculo IdConceptoCargaAdicionalEntradaVehiculo
        {
            get
            {
                return _idConceptoCargaAdicionalEntradaVehiculo;
            }
            set
            {
                _idConceptoCargaAdicionalEntradaVehiculo = value;
                RaisePropertyChange("IdConceptoCargaAdicionalEntradaVehiculo");
            }
        }
        /// <summary>
        /// Same rule as the expense concept name: it gives an empty string while the concept is
        /// null and otherwise the concept's Nombre, and it ignores assignments.
        /// </summary>
        public string ConceptoCargaAdicionalEntradaVehiculoNombre
        {
            get
            {
                string respuesta = "";
                if (IdConceptoCargaAdicionalEntradaVehiculo != null)
                {
                    respuesta = IdConceptoCargaAdicionalEntradaVehiculo.Nombre;
                }
                return respuesta;
            }
            set { }
        }
        #endregion
    }

    public class ListaEntradaVehiculoCargaAdicional : ObservableCollection<EntradaVehiculoCargaAdicional>
    {
    }
}
