/*
 * Models a points-card movement: the card, company, branch, date, folio, sale id, total points, a
 * CargoAbono flag, the processing user, notes and a list of detail lines. ListaMovimientoTarjeta
 * holds many such movements in an ObservableCollection. The constructor fills the reference
 * members with new empty objects and stamps the date, so a fresh instance can be read without null
 * checks on those members. Every property except MovimientosDetalle calls RaisePropertyChange with
 * its own name after storing the value.
 */
using System;
using System.Collections.ObjectModel;

using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoTarjeta : PropertyChange
    {
        

        #region Declaraciones
        private Int32 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TarjetaDePuntos _tarjeta;
        private DateTime _fecha;
        /// <summary>
        /// Null means the movement has no cancellation date; the constructor leaves it null.
        /// </summary>
        private DateTime? _fechaCancelado;
        private int _folio;
        /// <summary>
        /// Backing field for IdVenta, a 64-bit value, unlike the 32-bit Id and Folio.
        /// </summary>
        private long idVenta;
        private Int32 _cantidadTotalPuntos;
        /// <summary>
        /// Stored as a single bool; nothing in this class ties its value to the sign or size of
        /// CantidadTotalPuntos.
        /// </summary>
        private Boolean _cargoAbono;
        private UsuarioDTO _usuarioProceso;
        private String _observaciones;
        private ListaMovimientosTarjetaDetalle _movimientosDetalle;
        #endregion

        #region Propiedades

        /// <summary>
        /// Creating the objects through the property setters means RaisePropertyChange runs for
        /// Empresa, Sucursal, Tarjeta and Fecha while the object is being built. UsuarioProceso and
        /// Observaciones are left null.
        /// </summary>
        public MovimientoTarjeta() 
        {
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (Tarjeta == null) Tarjeta = new TarjetaDePuntos();
            if (MovimientosDetalle == null) MovimientosDetalle =new ListaMovimientosTarjetaDetalle();
            
            // A new instance's Fecha is DateTime.MinValue, the DateTime default, so this check
            // holds here and the date becomes the local current time at construction.
            if (Fecha == DateTime.MinValue) Fecha = System.DateTime.Now;
         }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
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
                this._empresa = value;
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
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public TarjetaDePuntos Tarjeta
        {
            get
            {
                return _tarjeta;
            }
            set
            {
                this._tarjeta = value;
                RaisePropertyChange("Tarjeta");
            }
        }

        /// <summary>
        /// Fecha carries the time of day as well, since the constructor assigns DateTime.Now rather
        /// than DateTime.Today.
        /// </summary>
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                this._fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public DateTime? FechaCancelado
        {
            get
            {
                return _fechaCancelado;
            }
            set
            {
                this._fechaCancelado = value;
                RaisePropertyChange("FechaCancelado");
            }
        }

        /// <summary>
        /// Propiedad Folio
        /// </summary>
        public Int32 Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                this._folio = value;
                RaisePropertyChange("Folio");
            }
        }

        /// <summary>
        /// Propiedad IdVenta
        /// </summary>
        public Int64 IdVenta
        {
            get
            {
                return this.idVenta;
            }
            set
            {
                this.idVenta = value;
                RaisePropertyChange("IdVenta");
            }
        }

       


        /// <summary>
        /// Propiedad CantidadTotalPuntos
        /// </summary>
        public Int32 CantidadTotalPuntos
        {
            get
            {
                return this._cantidadTotalPuntos;
            }
            set
            {
                this._cantidadTotalPuntos = value;
                RaisePropertyChange("CantidadTotalPuntos");
            }
        }

        /// <summary>
        /// Propiedad CargoAbono
        /// </summary>
        public Boolean CargoAbono
        {
            get
            {
                return this._cargoAbono;
            }
            set
            {
                this._cargoAbono = value;
                RaisePropertyChange("CargoAbono");
            }
        }

        /// <summary>
        /// Propiedad UsuarioProceso
        /// </summary>
        public UsuarioDTO UsuarioProceso
        {
            get
            {
                return this._usuarioProceso;
            }
            set
            {
                this._usuarioProceso = value;
                RaisePropertyChange("UsuarioProceso");
            }
        }


        /// <summary>
        /// Propiedad Observaciones
        /// </summary>
        public String Observaciones
        {
            get
            {
                return this._observaciones;
            }
            set
            {
                this._observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        /// <summary>
        /// Assigning a new list stores it without calling RaisePropertyChange, unlike the other
        /// setters in this class, so no change notification is sent from here when the list is
        /// replaced.
        /// </summary>
        public ListaMovimientosTarjetaDetalle MovimientosDetalle
        {
            get { return _movimientosDetalle; }
            set { _movimientosDetalle = value; }
        }
        #endregion

    }

    /// <summary>
    /// Collection of movements; ObservableCollection raises CollectionChanged on add and remove.
    /// </summary>
    public class ListaMovimientoTarjeta : ObservableCollection<MovimientoTarjeta>
    {

        public ListaMovimientoTarjeta()
            : base()
        { }

    }
}
