/*
 * Plain transfer form of an inventory movement: fields with getters and setters only, with no base
 * class and no RaisePropertyChange calls. It keeps Id, Clave, company and branch, the policy type,
 * the detail lines, Fecha and FechaCancelado, Observaciones and the three currency and rate pairs.
 * The policy type and detail lines use DTO types where MovimientoInventario uses its bindable
 * ones. With no constructor, every reference starts null, Fecha at DateTime.MinValue and the
 * numbers at zero.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoInventarioDTO
    {
        private int _id;
        public int Id
        {
            set { this._id = value; }
            get { return this._id; }
        }

        private int _clave;
        public int Clave
        {
            set { this._clave = value; }
            get { return this._clave; }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            set { this._empresa = value; }
            get { return this._empresa; }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            set { this._sucursal = value; }
            get { return this._sucursal; }
        }

        /// <summary>
        /// Uses TipoPolizaDTO, while MovimientoInventario holds a TipoPoliza, so moving between the
        /// two needs a conversion.
        /// </summary>
        private TipoPolizaDTO _tipoPoliza;
        public TipoPolizaDTO TipoPoliza
        {
            set { this._tipoPoliza = value; }
            get { return this._tipoPoliza; }
        }

        /// <summary>
        /// A plain IList of detail DTOs that is never created here; a caller must assign a list
        /// before adding lines.
        /// </summary>
        private System.Collections.Generic.IList<MovimientoInventarioDetalleDTO> _movimientosDetalle;
        public System.Collections.Generic.IList<MovimientoInventarioDetalleDTO> MovimientosDetalle
        {
            set { this._movimientosDetalle = value; }
            get { return this._movimientosDetalle; }
        }

        private System.DateTime _fecha;
        public System.DateTime Fecha
        {
            set { this._fecha = value; }
            get { return this._fecha; }
        }

        /// <summary>
        /// Nullable, so a movement without a cancellation can carry null, while Fecha cannot be
        /// null and reads as DateTime.MinValue when unset.
        /// </summary>
        private System.DateTime? _fechaCancelado;
        public System.DateTime? FechaCancelado
        {
            set { this._fechaCancelado = value; }
            get { return this._fechaCancelado; }
        }

        private string _observaciones;
        [System.Runtime.Serialization.DataMember]
        public string Observaciones
        {
            set { this._observaciones = value; }
            get { return this._observaciones; }
        }

        /// <summary>
        /// Moneda is the same type MovimientoInventario uses, so these currency values can be
        /// assigned across between the two without conversion.
        /// </summary>
        private Moneda _monedaDocumentoOrigen;
        [System.Runtime.Serialization.DataMember]
        public Moneda MonedaDocumentoOrigen
        {
            set { this._monedaDocumentoOrigen = value; }
            get { return this._monedaDocumentoOrigen; }
        }

        private decimal _tipodeCambioDocumentoOrigen;
        [System.Runtime.Serialization.DataMember]
        public decimal TipodeCambioDocumentoOrigen
        {
            set { this._tipodeCambioDocumentoOrigen = value; }
            get { return this._tipodeCambioDocumentoOrigen; }
        }

        private Moneda _monedaCapturaManual;
        [System.Runtime.Serialization.DataMember]
        public Moneda MonedaCapturaManual
        {
            set { this._monedaCapturaManual = value; }
            get { return this._monedaCapturaManual; }
        }

        private decimal _tipodeCambioCapturaManual;
        [System.Runtime.Serialization.DataMember]
        public decimal TipodeCambioCapturaManual
        {
            set { this._tipodeCambioCapturaManual = value; }
            get { return this._tipodeCambioCapturaManual; }
        }

        /// <summary>
        /// The plain Moneda and TipodeCambio pair has no DataMember mark, unlike the two pairs
        /// above it.
        /// </summary>
        private Moneda _moneda;
        public Moneda Moneda
        {
            set { this._moneda = value; }
            get { return _moneda; }
        }

        private decimal _tipodeCambio;
        public decimal TipodeCambio
        {
            set { this._tipodeCambio = value; }
            get { return _tipodeCambio; }
        }
    }
}
