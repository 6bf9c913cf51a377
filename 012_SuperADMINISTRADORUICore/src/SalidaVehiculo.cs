/*
 * Describes a vehicle departure: the vehicle, a driver and up to three helpers, odometer reading,
 * folio, optional date and time, state, whether it is an out-of-town trip along with its
 * destination detail, budget, fuel, generic information and a list of lines. SalidaVehiculo and
 * DetalleSalidaVehiculo pass property names to the inherited RaisePropertyChange on most of their
 * setters. SalidaVehiculoDTO carries the trip fields as plain values without notification and adds
 * a formatted budget string. Each detail line points to a sale search result and back to its
 * departure, and it takes the receiver's name from that sale.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SalidaVehiculo : PropertyChange
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set 
            { 
                _id = value;

                RaisePropertyChange("Id");
            }
        }
        
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set 
            { 
                _empresa = value;

                RaisePropertyChange("Empresa");
            }
        }
        
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set 
            { 
                _sucursal = value;

                RaisePropertyChange("Sucursal");
            }
        }
        
        /// <summary>
        /// Clave is the only SalidaVehiculo property whose setter raises no change, so a view bound
        /// to it is not told of updates.
        /// </summary>
        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        
        private Vehiculo _vehiculo;
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set 
            { 
                _vehiculo = value;

                RaisePropertyChange("Vehiculo");
            }
        }

        private Chofer _chofer;
        public Chofer Chofer
        {
            get { return _chofer; }
            set 
            { 
                _chofer = value;

                RaisePropertyChange("Chofer");
            }
        }

        /// <summary>
        /// Ayudante, SegundoAyudante and TercerAyudante reuse the Chofer type; nothing here
        /// requires them to be set or to differ from Chofer.
        /// </summary>
        private Chofer _ayudante;
        public Chofer Ayudante
        {
            get { return _ayudante; }
            set 
            { 
                _ayudante = value;

                RaisePropertyChange("Ayudante");
            }
        }
        
        private Chofer _segundoAyudante;
        public Chofer SegundoAyudante
        {
            get { return _segundoAyudante; }
            set 
            { 
                _segundoAyudante = value;

                RaisePropertyChange("SegundoAyudante");
            }
        }
        
        private Chofer _tercerAyudante;
        public Chofer TercerAyudante
        {
            get { return _tercerAyudante; }
            set 
            { 
                _tercerAyudante = value;

                RaisePropertyChange("TercerAyudante");
            }
        }
        
        private int _kilometraje;
        public int Kilometraje
        {
            get { return _kilometraje; }
            set 
            { 
                _kilometraje = value;

                RaisePropertyChange("Kilometraje");
            }
        }
        
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set 
            { 
                _folio = value;

                RaisePropertyChange("Folio");
            }
        }
        
        /// <summary>
        /// Nullable, so a departure can exist with no date and time; null is distinct from
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechayHora;
        public DateTime? FechayHora
        {
            get { return _fechayHora; }
            set 
            { 
                _fechayHora = value;

                RaisePropertyChange("FechayHora");
            }
        }

        private int _estado;
        public int Estado
        {
            get { return _estado; }
            set 
            {
                _estado = value;

                RaisePropertyChange("Estado");
            }
        }
        
        private bool _salidaForanea;
        public bool SalidaForanea
        {
            get { return _salidaForanea; }
            set 
            {
                _salidaForanea = value;

                RaisePropertyChange("SalidaForanea");
            }
        }

        /// <summary>
        /// Despite the Id prefix it holds a DestinoForaneoDetalle object, not a number, and nothing
        /// here ties it to SalidaForanea being true.
        /// </summary>
        private DestinoForaneoDetalle _idDestinoForaneoDetalle;
        public DestinoForaneoDetalle IdDestinoForaneoDetalle
        {
            get { return _idDestinoForaneoDetalle; }
            set
            {
                _idDestinoForaneoDetalle = value;

                RaisePropertyChange("IdDestinoForaneoDetalle");
            }
        }

        private decimal _presupuestoImporte;
        public decimal PresupuestoImporte
        {
            get { return _presupuestoImporte; }
            set 
            {
                _presupuestoImporte = value;

                RaisePropertyChange("PresupuestoImporte");
            }
        }
        
        private decimal _combustible;
        public decimal Combustible
        {
            get { return _combustible; }
            set 
            { 
                _combustible = value;

                RaisePropertyChange("Combustible");
            }
        }

        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;

                RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// Starts null because the constructor does not create it.
        /// </summary>
        private ListaDetalleSalidaVehiculo _detalle;
        public ListaDetalleSalidaVehiculo Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }

        /// <summary>
        /// Id still holds its default of 0 when this runs, so every new instance gets fresh Empresa
        /// and Sucursal objects. Vehiculo, the crew, IdDestinoForaneoDetalle, InformacionGenerica
        /// and Detalle stay null.
        /// </summary>
        public SalidaVehiculo():base()
        {
            if (this.Id == 0)
            {
                this.Empresa = new EmpresaDTO();
                this.Sucursal = new SucursalDTO();
            }            
        }
    }

    /// <summary>
    /// Represents one line of a departure, linking a sale search result and the parent
    /// SalidaVehiculo with a total, a state and an entry folio.
    /// </summary>
    public class DetalleSalidaVehiculo : PropertyChange
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set 
            {
                _id = value;

                RaisePropertyChange("Id");
            }
        }

        private VentaBusqueda _ventaDetalle;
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
        /// Reads through VentaDetalle, so VentaDetalle must be set before this is read. If the sale
        /// has a Cliente, that Nombre is returned; otherwise the name comes from SucursalTraspaso,
        /// which must then be non-null. Setting VentaDetalle raises only "VentaDetalle", not this
        /// property's name.
        /// </summary>
        public string NombreReceptor
        {
            get {
                if (this.VentaDetalle.Cliente != null)
                {
                    return this.VentaDetalle.Cliente.Nombre;
                }
                else
                {
                    return this.VentaDetalle.SucursalTraspaso.Nombre;
                }
            }
        }

        /// <summary>
        /// The TotalComprobante, Estado and FolioEntrada setters raise no change, unlike the
        /// setters of Id, VentaDetalle and SalidaVehiculo.
        /// </summary>
        private decimal _totalComprobante;
        public decimal TotalComprobante
        {
            get { return _totalComprobante; }
            set 
            {
                _totalComprobante = value;
            }
        }

        private int _estado;
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        
        private long _folioEntrada;
        public long FolioEntrada
        {
            get { return _folioEntrada; }
            set { _folioEntrada = value; }
        }

        /// <summary>
        /// Back-reference to the parent departure. Nothing here adds this line to that departure's
        /// Detalle, so the two sides are set separately.
        /// </summary>
        private SalidaVehiculo _SalidaVehiculo;
        public SalidaVehiculo SalidaVehiculo
        {
            get { return _SalidaVehiculo; }
            set { 
                _SalidaVehiculo = value;

                RaisePropertyChange("SalidaVehiculo");
            }
        }

        public string TotalComprobanteRender
        { 
           get
           {
               // Uses two decimals with group separators: 1500 gives "1,500.00".
               return this.TotalComprobante.ToString("#,##0.00");
           }
        }

        public string EliminarRender
        {
            get
            {
                // A constant relative image path, the same for every line.
                return "Content/Imagenes/Popup/salir.png";
            }
        }
    }

    /// <summary>
    /// A plain copy of the trip fields with no change notification; it has no Empresa, Sucursal,
    /// Clave, InformacionGenerica or Detalle.
    /// </summary>
    public class SalidaVehiculoDTO
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set 
            { 
                _id = value;
            }
        }
        
        private Vehiculo _vehiculo;
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set 
            { 
                _vehiculo = value;
            }
        }

        private Chofer _chofer;
        public Chofer Chofer
        {
            get { return _chofer; }
            set 
            { 
                _chofer = value;
            }
        }

        private Chofer _ayudante;
        public Chofer Ayudante
        {
            get { return _ayudante; }
            set 
            { 
                _ayudante = value;
            }
        }
        
        private Chofer _segundoAyudante;
        public Chofer SegundoAyudante
        {
            get { return _segundoAyudante; }
            set 
            { 
                _segundoAyudante = value;
            }
        }
        
        private Chofer _tercerAyudante;
        public Chofer TercerAyudante
        {
            get { return _tercerAyudante; }
            set 
            { 
                _tercerAyudante = value;
            }
        }
        
        private int _kilometraje;
        public int Kilometraje
        {
            get { return _kilometraje; }
            set 
            { 
                _kilometraje = value;
            }
        }
        
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set 
            { 
                _folio = value;
            }
        }
        
        private DateTime? _fechayHora;
        public DateTime? FechayHora
        {
            get { return _fechayHora; }
            set 
            { 
                _fechayHora = value;
            }
        }

        private int _estado;
        public int Estado
        {
            get { return _estado; }
            set 
            { 
                _estado = value;
            }
        }
        
        private bool _salidaForanea;
        public bool SalidaForanea
        {
            get { return _salidaForanea; }
            set 
            { 
                _salidaForanea = value;
            }
        }

        private DestinoForaneoDetalle _idDestinoForaneoDetalle;
        public DestinoForaneoDetalle IdDestinoForaneoDetalle
        {
            get { return _idDestinoForaneoDetalle; }
            set 
            { 
                _idDestinoForaneoDetalle = value;
            }
        }

        private decimal _presupuestoImporte;
        public decimal PresupuestoImporte
        {
            get { return _presupuestoImporte; }
            set 
            { 
                _presupuestoImporte = value;
            }
        }

        public string PresupuestoImporteRender 
        {
            get
            {
                // A budget of zero or below renders as an empty string.
                if (this.PresupuestoImporte > 0)
                {
                    // Shows at least two integer digits and two to six decimals, rounded beyond
                    // six: 5 gives "05.00", 1234.5 gives "1,234.50" and 3.1234567 gives
                    // "03.123457".
                    return this.PresupuestoImporte.ToString("#,##00.00####");
                }
                else
                {
                    return "";
                }
            }

            // Writes are accepted and ignored; the text always comes from PresupuestoImporte.
            set{}
        }
        
        private decimal _combustible;
        public decimal Combustible
        {
            get { return _combustible; }
            set 
            { 
                _combustible = value;
            }
        }
    }

    /// <summary>
    /// Observable list of departures: adding or removing an item raises CollectionChanged.
    /// </summary>
    public class ListaSalidaVehiculo : System.Collections.ObjectModel.ObservableCollection<SalidaVehiculo>
    {
        public ListaSalidaVehiculo() : base() { }
    }

    /// <summary>
    /// Observable list of departure lines; item property edits are not reported through it.
    /// </summary>
    public class ListaDetalleSalidaVehiculo : System.Collections.ObjectModel.ObservableCollection<DetalleSalidaVehiculo>
    {
        public ListaDetalleSalidaVehiculo() : base() { }
    }
}
