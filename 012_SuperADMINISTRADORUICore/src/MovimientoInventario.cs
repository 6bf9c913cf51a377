/*
 * Represents an inventory movement as a bindable object holding company, branch and
 * SucursalContable references, a TipoPoliza, Clave, Anio and Mes, date and time, a cancellation
 * date, an amount, Observaciones, UsuarioElimina, three currency and rate pairs and a list of
 * detail lines. Most setters store the value and call RaisePropertyChange with the property name.
 * FechaOriginal, UsuarioElimina and Observaciones only store their value. The constructor fills
 * company, branch, policy type and the detail list with empty objects and stamps a default date
 * with the current time. Equality and hashing rest on Id alone.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoInventario : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return this._id; }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return this._empresa; }
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Unlike Sucursal, the constructor does not fill SucursalContable, so it is null until
        /// set.
        /// </summary>
        private SucursalDTO _sucursalContable;
        public SucursalDTO SucursalContable
        {
            get { return this._sucursalContable; }
            set
            {
                this._sucursalContable = value;
                RaisePropertyChange("SucursalContable");
            }
        }

        private TipoPoliza _tipoPoliza;
        public TipoPoliza TipoPoliza
        {
            get { return this._tipoPoliza; }
            set
            {
                this._tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        private int _clave;
        public int Clave
        {
            get { return this._clave; }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Anio and Mes are plain ints with no range kept here; nothing ties them to Fecha, so a
        /// caller that changes one must update the others.
        /// </summary>
        private int _anio;
        public int Anio
        {
            get { return this._anio; }
            set
            {
                this._anio = value;
                RaisePropertyChange("Anio");
            }
        }

        private int _mes;
        public int Mes
        {
            get { return this._mes; }
            set
            {
                this._mes = value;
                RaisePropertyChange("Mes");
            }
        }

        /// <summary>
        /// The constructor creates an empty detail list, so callers can add lines without a null
        /// check; replacing the whole list calls RaisePropertyChange, while adding lines to it does
        /// not go through this setter.
        /// </summary>
        private ListaMovimientoInventarioDetalle _movimientosDetalle;
        public ListaMovimientoInventarioDetalle MovimientosDetalle
        {
            get { return this._movimientosDetalle; }
            set
            {
                this._movimientosDetalle = value;
                RaisePropertyChange("MovimientosDetalle");
            }
        }

        private System.DateTime _fecha;
        public System.DateTime Fecha
        {
            get { return this._fecha; }
            set
            {
                this._fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        /// <summary>
        /// Hora is a full DateTime stored apart from Fecha; this class does not combine or compare
        /// the two.
        /// </summary>
        private System.DateTime _hora;
        public System.DateTime Hora
        {
            get { return this._hora; }
            set
            {
                this._hora = value;
                RaisePropertyChange("Hora");
            }
        }

        /// <summary>
        /// Nullable, and its setter makes no RaisePropertyChange call; it holds its value only when
        /// a caller assigns one.
        /// </summary>
        private System.DateTime? _fechaOriginal;
        public System.DateTime? FechaOriginal
        {
            get { return this._fechaOriginal; }
            set
            {
                this._fechaOriginal = value;
            }
        }
        /// <summary>
        /// Null means no cancellation date; HoraCancelado below derives its text from this value.
        /// </summary>
        private System.DateTime? _fechaCancelado;
        public System.DateTime? FechaCancelado
        {
            get
            {
                return this._fechaCancelado;
            }
            set
            {
                this._fechaCancelado = value;
                RaisePropertyChange("FechaCancelado");
            }
        }
        private string _horaCancelado;
        public string HoraCancelado
        {
            // The getter rebuilds the text from FechaCancelado on every read, so a value given to
            // the setter is replaced at the next read.
            get
            {
                // Reset first so that a null FechaCancelado yields an empty string rather than a
                // time kept from an earlier read.
                this._horaCancelado = string.Empty;
                if (this._fechaCancelado != null)
                {
                    // ToShortTimeString follows the current culture, so a cancellation at 14:30
                    // may read "14:30" or "2:30 PM".
                    this._horaCancelado = _fechaCancelado.Value.ToShortTimeString();
                }

                return this._horaCancelado;
            }
            set
            {
                this._horaCancelado = value;
                RaisePropertyChange("HoraCancelado");
            }
        }
        /// <summary>
        /// Importe is a decimal that starts at zero; nothing here sums it from the detail lines.
        /// </summary>
        private decimal _importe;
        public decimal Importe
        {
            get { return this._importe; }
            set
            {
                this._importe = value;
                RaisePropertyChange("Importe");
            }
        }

        /// <summary>
        /// Marked DataMember and stored without a RaisePropertyChange call, like Observaciones
        /// below.
        /// </summary>
        private UsuarioDTO _usuarioElimina;
        [System.Runtime.Serialization.DataMember]
        public UsuarioDTO UsuarioElimina
        {
            set { this._usuarioElimina = value; }
            get { return this._usuarioElimina; }
        }

        private string _observaciones;
        public string Observaciones
        {
            set { this._observaciones = value; }
            get { return this._observaciones; }
        }

        #region Propiedades Monetarias
        /// <summary>
        /// Three currency and rate pairs sit side by side: the DocumentoOrigen pair, the
        /// CapturaManual pair and the plain Moneda and TipodeCambio pair. Nothing here converts
        /// Importe with any of them or keeps the pairs in step, and each rate starts at zero until
        /// set.
        /// </summary>
        private Moneda _monedaDocumentoOrigen;
        [System.Runtime.Serialization.DataMember]
        public Moneda MonedaDocumentoOrigen
        {
            set
            {
                _monedaDocumentoOrigen = value;
                RaisePropertyChange("MonedaDocumentoOrigen");
            }
            get { return _monedaDocumentoOrigen; }
        }

        private decimal _tipodeCambioDocumentoOrigen;
        [System.Runtime.Serialization.DataMember]
        public decimal TipodeCambioDocumentoOrigen
        {
            set
            {
                _tipodeCambioDocumentoOrigen = value;
                RaisePropertyChange("TipodeCambioDocumentoOrigen");
            }
            get { return _tipodeCambioDocumentoOrigen; }
        }

        private Moneda _monedaCapturaManual;
        [System.Runtime.Serialization.DataMember]
        public Moneda MonedaCapturaManual
        {
            set
            {
                _monedaCapturaManual = value;
                RaisePropertyChange("MonedaCapturaManual");
            }
            get { return _monedaCapturaManual; }
        }

        private decimal _tipodeCambioCapturaManual;
        [System.Runtime.Serialization.DataMember]
        public decimal TipodeCambioCapturaManual
        {
            set
            {
                _tipodeCambioCapturaManual = value;
                RaisePropertyChange("TipodeCambioCapturaManual");
            }
            get { return _tipodeCambioCapturaManual; }
        }

        private Moneda _moneda;
        public Moneda Moneda
        {
            set
            {
                this._moneda = value;
                RaisePropertyChange("Moneda");
            }
            get { return _moneda; }
        }

        private decimal _tipodeCambio;
        public decimal TipodeCambio
        {
            set
            {
                this._tipodeCambio = value;
                RaisePropertyChange("TipodeCambio");
            }
            get { return _tipodeCambio; }
        }
        #endregion

        /// <summary>
        /// On a new object every reference is null, so each check succeeds and the company, branch,
        /// policy type and detail list all start as empty objects that bindings can read into.
        /// </summary>
        public MovimientoInventario()
        {
            if (Empresa == null)
            {
                Empresa = new EmpresaDTO();
            }

            if (Sucursal == null)
            {
                Sucursal = new SucursalDTO();
            }

            if (TipoPoliza == null)
            {
                TipoPoliza = new TipoPoliza();
            }

            if (MovimientosDetalle == null)
            {
                MovimientosDetalle = new ListaMovimientoInventarioDetalle();
            }

            // A new instance's Fecha is DateTime.MinValue, and the comparison uses the current
            // culture's short date text; where that text is "01/01/0001", as with a dd/MM/yyyy or
            // MM/dd/yyyy pattern, Fecha becomes the local current date and time.
            if (Fecha.ToShortDateString() == "01/01/0001")
            {
                Fecha = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Two movements are equal when they are the same object or share an Id; two instances that
        /// both still have Id 0 also compare equal, and a non-MovimientoInventario or null gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            MovimientoInventario that = obj as MovimientoInventario;

            if (that == null)
            {
                return false;
            }

            return (this.Id == that.Id);
        }

        /// <summary>
        /// Matches Equals by hashing only Id; changing Id while the object sits in a hash-based
        /// collection leaves it in the bucket for its old Id.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Typed overload with the same result as Equals(object): same reference or equal Id gives
        /// true, null gives false.
        /// </summary>
        public bool Equals(MovimientoInventario other)
        {
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (object.ReferenceEquals(other, null))
            {
                return false;
            }

            if (other.Id == this.Id)
            {
                return true;
            }

            return false;
        }
    }

    public class ListaMovimientoInventario : System.Collections.ObjectModel.ObservableCollection<MovimientoInventario>
    {
        public ListaMovimientoInventario()
        {
        }
    }
}
