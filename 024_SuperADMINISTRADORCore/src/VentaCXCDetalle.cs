/*
 * Holds one sale document row: client, document type, its own Serie and Folio plus the AfectaSerie
 * and AfectaFolio of another document, amounts, currency and exchange rate, seller and worker
 * users, and cancellation notes. It is marked as a DataContract, but only seven members carry
 * DataMember: Id, Estado, Cliente, FechaEmision, Vendedor, Trabajador and FormulaTotalIVaRetenido.
 * Every other property, the totals, Serie and Folio included, is skipped by the serializer and
 * arrives at its default of 0, null or false. The class only stores values and computes nothing.
 */
using System;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class VentaCXCDetalle
    {
        private long _id;
        private bool _estado;
        private ClienteDTO _cliente;
        private long _idEgresoAnticipo;
        private TipoComprobanteVentaDTO _tipoComprobanteVenta;
        private string _afectaSerie;
        private long _afectaFolio;
        private ConsignadoDTO _consignadoA;
        private Nullable<System.DateTime> _fechaEmision;
        private decimal _total;
        private decimal _totalSubtotal;
        private decimal _totalIvaTrasladado;
        private string _serie;
        private long _folio;
        private CuentaVentaDTO _cuentaVenta;
        private int _tipoFormaPago;
        private bool _esAnticipo;
        private decimal _tipoCambio;
        private UsuarioDTO _vendedor;
        private UsuarioDTO _trabajador;
        private Moneda _moneda;
        private string _observacionesCancelacion;
        private decimal _formulaTotalIVaRetenido;

        [DataMember()]
        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [DataMember()]
        public bool Estado
        {
            get
            {
                return this._estado;
            }
            set
            {
                this._estado = value;
            }
        }

        [DataMember()]
        public ClienteDTO Cliente
        {
            get
            {
                return this._cliente;
            }
            set
            {
                this._cliente = value;
            }
        }

        /// <summary>
        /// Stored as set; nothing checks it against EsAnticipo.
        /// </summary>
        public long IdEgresoAnticipo
        {
            get
            {
                return this._idEgresoAnticipo;
            }
            set
            {
                this._idEgresoAnticipo = value;
            }
        }

        public TipoComprobanteVentaDTO TipoComprobanteVenta
        {
            get
            {
                return this._tipoComprobanteVenta;
            }
            set
            {
                this._tipoComprobanteVenta = value;
            }
        }

        /// <summary>
        /// AfectaSerie and AfectaFolio form a second series and folio pair beside Serie and Folio;
        /// nothing here fills one pair from the other.
        /// </summary>
        public string AfectaSerie
        {
            get
            {
                return this._afectaSerie;
            }
            set
            {
                this._afectaSerie = value;
            }
        }

        public long AfectaFolio
        {
            get
            {
                return this._afectaFolio;
            }
            set
            {
                this._afectaFolio = value;
            }
        }

        public ConsignadoDTO ConsignadoA
        {
            get
            {
                return this._consignadoA;
            }
            set
            {
                this._consignadoA = value;
            }
        }

        /// <summary>
        /// Nullable, so an unset date stays null, and as a DataMember that null crosses the
        /// serializer as null rather than DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> FechaEmision
        {
            get
            {
                return this._fechaEmision;
            }
            set
            {
                this._fechaEmision = value;
            }
        }

        /// <summary>
        /// Total, TotalSubtotal and TotalIvaTrasladado are three independent values; no property
        /// here derives one from the others.
        /// </summary>
        public decimal Total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }

        public decimal TotalSubtotal
        {
            get
            {
                return this._totalSubtotal;
            }
            set
            {
                this._totalSubtotal = value;
            }
        }

        public decimal TotalIvaTrasladado
        {
            get
            {
                return this._totalIvaTrasladado;
            }
            set
            {
                this._totalIvaTrasladado = value;
            }
        }

        public string Serie
        {
            get
            {
                return this._serie;
            }
            set
            {
                this._serie = value;
            }
        }

        public long Folio
        {
            get
            {
                return this._folio;
            }
            set
            {
                this._folio = value;
            }
        }

        public CuentaVentaDTO CuentaVenta
        {
            get
            {
                return this._cuentaVenta;
            }
            set
            {
                this._cuentaVenta = value;
            }
        }

        /// <summary>
        /// Plain int with no range check; any value is kept.
        /// </summary>
        public int TipoFormaPago
        {
            get
            {
                return this._tipoFormaPago;
            }
            set
            {
                this._tipoFormaPago = value;
            }
        }

        public bool EsAnticipo
        {
            get
            {
                return this._esAnticipo;
            }
            set
            {
                this._esAnticipo = value;
            }
        }

        /// <summary>
        /// Defaults to 0 when never set, and no amount in this class is multiplied or divided by
        /// it.
        /// </summary>
        public decimal TipoCambio
        {
            get
            {
                return this._tipoCambio;
            }
            set
            {
                this._tipoCambio = value;
            }
        }

        /// <summary>
        /// Vendedor and Trabajador are separate UsuarioDTO references, both DataMembers; the class
        /// does not require either to be set or the two to differ.
        /// </summary>
        [DataMember()]
        public UsuarioDTO Vendedor
        {
            get
            {
                return this._vendedor;
            }
            set
            {
                this._vendedor = value;
            }
        }

        [DataMember()]
        public UsuarioDTO Trabajador
        {
            get
            {
                return this._trabajador;
            }
            set
            {
                this._trabajador = value;
            }
        }

        /// <summary>
        /// Not a DataMember, so a serialized copy loses the currency even though it keeps
        /// FormulaTotalIVaRetenido.
        /// </summary>
        public Moneda Moneda
        {
            get
            {
                return this._moneda;
            }
            set
            {
                this._moneda = value;
            }
        }

        /// <summary>
        /// Free text, not a DataMember, and not tied to Estado or any date in this class.
        /// </summary>
        public string ObservacionesCancelacion
        {
            get
            {
                return this._observacionesCancelacion;
            }
            set
            {
                this._observacionesCancelacion = value;
            }
        }

        /// <summary>
        /// Unlike Total, TotalSubtotal and TotalIvaTrasladado, this amount is a DataMember; it is a
        /// stored decimal, and nothing here evaluates it.
        /// </summary>
        [DataMember()]
        public decimal FormulaTotalIVaRetenido
        {
            get
            {
                return this._formulaTotalIVaRetenido;
            }
            set
            {
                this._formulaTotalIVaRetenido = value;
            }
        }
    }
}
