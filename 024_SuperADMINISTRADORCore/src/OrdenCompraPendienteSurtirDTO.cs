/*
 * Holds one row of purchase order detail data as flat keys, names, dates, quantities and amounts,
 * plus an observable list type for binding many rows. Every property is a plain get/set over its
 * own field, so nothing is computed, validated or kept consistent here. Whoever fills a row must
 * supply each key with its matching name, and the amounts already worked out. Unset members keep
 * their defaults: zero for numbers, false for the flag, DateTime.MinValue for dates and null for
 * strings.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The row type declares no change notification, so editing a property of a row already in a
    /// bound list does not refresh a view by itself. Only adding, removing or replacing rows is
    /// announced, through the list type below.
    /// </summary>
    public class OrdenCompraPendienteSurtir
    {
        /// <summary>
        /// Kept as an Int32 key beside the name in the next field. The two are set independently
        /// and no lookup ties them together.
        /// </summary>
        private Int32 _empresaClave;

        private string _empresaNombre;

        private Int32 _sucursalClave;

        private string _sucursalNombre;

        private Int32 _tipoComprobanteClave;

        private string _tipoComprobanteNombre;

        private string _serie;

        /// <summary>
        /// Folio is numeric while Serie is text. The combined strings in SerieFolioOrigen and
        /// SerieFolioCopia are stored separately and are not built from these two.
        /// </summary>
        private Int32 _folio;

        private DateTime _fechaEmision;

        /// <summary>
        /// A second full DateTime apart from the emission date. Nothing here merges the two or
        /// strips the date part, so a reader must pick which components to use.
        /// </summary>
        private DateTime _horaEmision;

        private string _articuloClave;

        private string _articuloNombre;

        /// <summary>
        /// A plain flag, held apart from the numeric and text status fields further down. Setting
        /// one never updates the others.
        /// </summary>
        private bool _estado;

        private Int32 _proveedorClave;

        private string _proveedorNombre;

        private Decimal _cantidad;

        private string _unidadMedida;

        /// <summary>
        /// Nothing checks this against the ordered quantity. A pending amount of zero, a negative
        /// one or one above Cantidad is stored as given.
        /// </summary>
        private Decimal _cantidadPendiente;

        /// <summary>
        /// Stored only, and no member multiplies price by quantity. With Cantidad 4 and Precio 25,
        /// SubTotal still reads whatever the caller set, not 100.
        /// </summary>
        private Decimal _precio;

        /// <summary>
        /// These two identifiers are long, unlike the Int32 keys, so they hold values past
        /// Int32.MaxValue.
        /// </summary>
        private long _idCompra;

        private long _idDetalle;

        private decimal _subTotal;

        private Decimal _iva;

        /// <summary>
        /// Total is not derived from SubTotal and Iva. With SubTotal 100 and Iva 16 it stays 0
        /// until a caller assigns 116 or any other value.
        /// </summary>
        private Decimal _total;

        private string _estatusNombre;

        /// <summary>
        /// Text rather than a flag, so any string, including null or empty, is accepted. Its
        /// meaning is left to the code that reads it.
        /// </summary>
        private string _aplicadaEnEC;

        private Int32 _estadoCompraClave;

        private string _estadoCompraNombre;

        /// <summary>
        /// Free text with no length limit or trimming applied.
        /// </summary>
        private string _comentarioTablero;

        private string _serieFolioOrigen;

        private string _serieFolioCopia;

        private string _referencia;

        /// <summary>
        /// Declared last but exposed first; field and property order here has no effect on
        /// behavior.
        /// </summary>
        private Int32 _ctaComClave;

        private string _ctaComNombre;

        public Int32 CtaComClave
        {
            get
            {
                return this._ctaComClave;
            }

            set
            {
                this._ctaComClave = value;
            }
        }

        public string CtaComNombre
        {
            get
            {
                return this._ctaComNombre;
            }

            set
            {
                this._ctaComNombre = value;
            }
        }

        public string SerieFolioOrigen
        {
            get
            {
                return this._serieFolioOrigen;
            }

            set
            {
                this._serieFolioOrigen = value;
            }
        }

        public string Referencia
        {
            get
            {
                return this._referencia;
            }

            set
            {
                this._referencia = value;
            }
        }

        public string SerieFolioCopia
        {
            get
            {
                return this._serieFolioCopia;
            }

            set
            {
                this._serieFolioCopia = value;
            }
        }

        public Int32 EmpresaClave
        {
            get
            {
                return this._empresaClave;
            }

            set
            {
                this._empresaClave = value;
            }
        }

        public string EmpresaNombre
        {
            get
            {
                return this._empresaNombre;
            }

            set
            {
                this._empresaNombre = value;
            }
        }

        public Int32 SucursalClave
        {
            get
            {
                return this._sucursalClave;
            }

            set
            {
                this._sucursalClave = value;
            }
        }

        public string SucursalNombre
        {
            get
            {
                return this._sucursalNombre;
            }

            set
            {
                this._sucursalNombre = value;
            }
        }

        public Int32 TipoComprobanteClave
        {
            get
            {
                return this._tipoComprobanteClave;
            }

            set
            {
                this._tipoComprobanteClave = value;
            }
        }

        public string TipoComprobanteNombre
        {
            get
            {
                return this._tipoComprobanteNombre;
            }

            set
            {
                this._tipoComprobanteNombre = value;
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

        public Int32 Folio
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

        public DateTime FechaEmision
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

        public DateTime HoraEmision
        {
            get
            {
                return this._horaEmision;
            }

            set
            {
                this._horaEmision = value;
            }
        }

        public string ArticuloClave
        {
            get
            {
                return this._articuloClave;
            }

            set
            {
                this._articuloClave = value;
            }
        }

        public string ArticuloNombre
        {
            get
            {
                return this._articuloNombre;
            }

            set
            {
                this._articuloNombre = value;
            }
        }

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

        public Int32 ProveedorClave
        {
            get
            {
                return this._proveedorClave;
            }

            set
            {
                this._proveedorClave = value;
            }
        }

        public string ProveedorNombre
        {
            get
            {
                return this._proveedorNombre;
            }

            set
            {
                this._proveedorNombre = value;
            }
        }

        /// <summary>
        /// Decimal keeps fractional quantities such as 2.5 exactly. The unit they are counted in is
        /// only the free text in UnidadMedida.
        /// </summary>
        public Decimal Cantidad
        {
            get
            {
                return this._cantidad;
            }

            set
            {
                this._cantidad = value;
            }
        }

        public string UnidadMedida
        {
            get
            {
                return this._unidadMedida;
            }

            set
            {
                this._unidadMedida = value;
            }
        }

        public Decimal CantidadPendiente
        {
            get
            {
                return this._cantidadPendiente;
            }

            set
            {
                this._cantidadPendiente = value;
            }
        }

        public Decimal Precio
        {
            get
            {
                return this._precio;
            }

            set
            {
                this._precio = value;
            }
        }

        public long IdCompra
        {
            get
            {
                return this._idCompra;
            }

            set
            {
                this._idCompra = value;
            }
        }

        public long IdDetalle
        {
            get
            {
                return this._idDetalle;
            }

            set
            {
                this._idDetalle = value;
            }
        }

        public decimal SubTotal
        {
            get
            {
                return this._subTotal;
            }

            set
            {
                this._subTotal = value;
            }
        }

        public Decimal Iva
        {
            get
            {
                return this._iva;
            }

            set
            {
                this._iva = value;
            }
        }

        public Decimal Total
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

        public string EstatusNombre
        {
            get
            {
                return this._estatusNombre;
            }

            set
            {
                this._estatusNombre = value;
            }
        }

        public string AplicadaEnEC
        {
            get
            {
                return this._aplicadaEnEC;
            }

            set
            {
                this._aplicadaEnEC = value;
            }
        }

        public Int32 EstadoCompraClave
        {
            get
            {
                return this._estadoCompraClave;
            }

            set
            {
                this._estadoCompraClave = value;
            }
        }

        public string EstadoCompraNombre
        {
            get
            {
                return this._estadoCompraNombre;
            }

            set
            {
                this._estadoCompraNombre = value;
            }
        }

        public string ComentarioTablero
        {
            get
            {
                return this._comentarioTablero;
            }

            set
            {
                this._comentarioTablero = value;
            }
        }
    }

    /// <summary>
    /// Inherits ObservableCollection, so adding, removing, moving or clearing rows raises
    /// CollectionChanged for bound views. It adds no members of its own and accepts null and
    /// duplicate entries like its base.
    /// </summary>
    public class ListaOrdenCompraPendienteSurtir: ObservableCollection<OrdenCompraPendienteSurtir>
    {
    }
}
