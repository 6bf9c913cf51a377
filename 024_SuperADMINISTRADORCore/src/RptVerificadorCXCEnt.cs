/*
 * Carries one flattened report row. The row joins a sale's header (company, branch, document type,
 * series, folio, date and time, customer, currency, exchange rate), one detail line (article,
 * quantities in two units, base price, discounts, totals), the people and parties linked to it,
 * and each tax as an amount with its rate. Every property is a plain get/set over its own field,
 * marked DataMember, and nothing is computed. Totals, taxes and rates therefore arrive already
 * worked out from whoever fills the row. Keep the property names as spelled, since a DataMember
 * without a Name is serialized under the property name.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// No constructor is declared, so the default one leaves numbers at 0, strings null,
    /// VentaEstado false, the non-nullable dates at DateTime.MinValue and the nullable dates null.
    /// </summary>
    public class RptVerificadorCXCEnt
    {
        /// <summary>
        /// The detail id, the sale id and the folio are long while the other keys are int, so
        /// values past int.MaxValue (2,147,483,647) still fit in these three.
        /// </summary>
        private long _idDetalle;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// These fields are exposed as DocumentoClave and DocumentoNombre, not under a
        /// TipoComprobante name, so search by the property names when tracing where they are
        /// filled.
        /// </summary>
        private int _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        /// <summary>
        /// The series is a string and the folio a long; both are stored exactly as given, with no
        /// trimming, padding or format check.
        /// </summary>
        private string _ventaSerie;
        private long _ventaFolio;
        private bool _ventaEstado;
        /// <summary>
        /// The sale's date and time live in two separate DateTime fields; nothing here merges them,
        /// so each may carry its own date part.
        /// </summary>
        private DateTime _ventaFecha;
        private DateTime _ventaHora;
        /// <summary>
        /// Customer key and name are two separate fields. Setting the key never looks up or
        /// replaces the name, and the same holds for every Clave/Nombre pair in this class.
        /// </summary>
        private int _ventaClienteClave;
        private string _ventaClienteNombre;
        private int _ventaMonedaClave;
        private string _ventaMonedaNombre;
        private decimal _ventaTipoCambio;
        /// <summary>
        /// The payment type is held as a decimal, not an int or an enum, so any code comparing it
        /// must use decimal values.
        /// </summary>
        private decimal _ventaTipoPago;
        /// <summary>
        /// The line total and subtotal are set independently; no code here derives one from the
        /// other, or either from quantity times price.
        /// </summary>
        private decimal _ventadetalleTotal;
        private decimal _ventadetalleSubtotal;
        /// <summary>
        /// Unit 1 has an int key (VentadetalleUnidad1) and a name, while unit 2 is only a string
        /// (UnidadMedida2), so the two units are not stored alike.
        /// </summary>
        private string _venDetUnidadMedida1Nombre;
        /// <summary>
        /// The consignee key and name are kept apart from the customer pair, so a row may name a
        /// consignee that differs from VentaClienteClave.
        /// </summary>
        private int _consignadoAClave;
        private string _consignadoANombre;
        /// <summary>
        /// The comment and the line description are free text passed through untouched, so any
        /// length or line breaks from the source remain.
        /// </summary>
        private string _ventaTextoComentario;
        private string _ventaDetalleDescripcion;
        private DateTime? _fechaCancelacion;
        /// <summary>
        /// The article key is a string, unlike most keys here, so leading zeros and letters are
        /// kept as given.
        /// </summary>
        private string _articuloClave;
        private string _articuloNombre;
        /// <summary>
        /// Quantity 1 is a decimal but quantity 2 (_ventaDetalleCantidad2) is a string, so sums or
        /// comparisons on quantity 2 need parsing first.
        /// </summary>
        private decimal _ventaDetalleCantidad1;
        private int _ventadetalleUnidad1;
        private decimal _ventaDetallePrecioBase;
        /// <summary>
        /// Discounts are kept per unit of measure and separately from DescuentoGlobal; nothing here
        /// combines them into the line total.
        /// </summary>
        private decimal _detalleDescuentoUnidadMedida1;
        private int _cuentaInvenClave;
        private string _cuentaInvenNombre;
        private string _ventaDetalleCantidad2;
        private decimal _ventaDetalleDescuentoUnidadMedida2;
        private long _idVenta;
        /// <summary>
        /// Seller and worker are separate pairs; either may be filled while the other stays at 0
        /// and null.
        /// </summary>
        private int _ventaVendedorClave;
        private string _ventaVendedorNombre;
        private int _ventaTrabajadorClave;
        private string _ventaTrabajadorNombre;
        /// <summary>
        /// _idEmpresa and _empresaClave are two distinct integers; neither is filled from the
        /// other.
        /// </summary>
        private int _idEmpresa;
        private decimal _descuentoGlobal;
        /// <summary>
        /// Holds a single string; the class neither parses nor splits it.
        /// </summary>
        private string _cotPedRem;
        private string _ordenCompraCliente;
        /// <summary>
        /// Nullable, so a row may have an order number with no order date.
        /// </summary>
        private DateTime? _ordenCompraFecha;
        /// <summary>
        /// Entrega, CuentaPredial and PagoA are plain strings with no format rules applied here.
        /// </summary>
        private string _entrega;
        private string _cuentaPredial;
        private string _unidadMedida2;
        /// <summary>
        /// _series is separate from _ventaSerie; setting Series leaves VentaSerie unchanged.
        /// </summary>
        private string _series;
        /// <summary>
        /// The IEPS subtotal is stored apart from VentadetalleSubtotal and IEPSTrasladado; no
        /// relation among them is enforced.
        /// </summary>
        private decimal _subTotalIeps;
        private string _pagoA;
        private int _usuarioElaboraClave;
        private string _usuarioElaboraNombre;
        /// <summary>
        /// A second article name kept beside _articuloNombre; neither is built from the other.
        /// </summary>
        private string _articuloNombreSub;
        private int _ventaProveedorClave;
        private string _ventaProveedorNombre;
        /// <summary>
        /// Two free name/value slots held as strings; the class attaches no meaning to either pair.
        /// </summary>
        private string _otro1Nombre;
        private string _otro1Valor;
        private string _otro2Nombre;
        private string _otro2Valor;
        /// <summary>
        /// A second exchange rate beside _ventaTipoCambio. The two are independent fields, exposed
        /// as TipoCambio and VentaTipoCambio, and nothing here keeps them synchronised.
        /// </summary>
        private decimal _tipoCambio;
        private int _grupoClave;
        private string _grupoNombre;
        private int _grupoTipoClave;
        private string _grupoTipoNombre;
        /// <summary>
        /// Each tax is stored as an amount field plus a matching Tasa field, and nothing multiplies
        /// a base by a rate. With a subtotal of 100 and a rate set, the amount therefore stays 0
        /// until the caller assigns it.
        /// </summary>
        private decimal _iVATrasladadoExento;
        private decimal _iVATrasladadoExentoTasa;
        private decimal _iVATasa0;
        private decimal _iVATasa0Tasa;
        private decimal _iVATrasladado;
        private decimal _iVATrasladadoTasa;
        private decimal _iEPSTrasladado;
        private decimal _iEPSTrasladadoTasa;
        /// <summary>
        /// The local tax follows the same pattern: its amount and rate are set separately and never
        /// checked against each other.
        /// </summary>
        private decimal _impuestoLocal;
        private decimal _impuestoLocalTasa;
        /// <summary>
        /// The withheld ISR and IVA amounts sit beside the transferred ones and are stored with
        /// whatever sign the caller gives, so totals built from them depend on that sign.
        /// </summary>
        private decimal _iSRRetenido;
        private decimal _iSRRetenidoTasa;
        private decimal _iVARetenido;
        private decimal _iVARetenidoTasa;
        /// <summary>
        /// The getters and setters below store and return values unchanged, with no null, range or
        /// sign checks.
        /// </summary>
        [DataMember]
        public long IdDetalle
        {
            get
            {
                return _idDetalle;
           }
            set
            {
                _idDetalle = value;
            }
        }
        [DataMember]
        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave = value;
            }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                _empresaNombre = value;
            }
        }
        [DataMember]
        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave = value;
            }
        }
        [DataMember]
        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre = value;
            }
        }
        [DataMember]
        public int DocumentoClave
        {
            get
            {
                return _tipoComprobanteClave;
            }
            set
            {
                _tipoComprobanteClave = value;
            }
        }
        [DataMember]
        public string DocumentoNombre
        {
            get
            {
                return _tipoComprobanteNombre;
            }
            set
            {
                _tipoComprobanteNombre = value;
            }
        }
        [DataMember]
        public string VentaSerie
        {
            get
            {
                return _ventaSerie;
            }
            set
            {
                _ventaSerie = value;
            }
        }
        /// <summary>
        /// Because the folio is a long, a value such as 3,000,000,000, beyond int range,
        /// round-trips without overflow.
        /// </summary>
        [DataMember]
        public long VentaFolio
        {
            get
            {
                return _ventaFolio;
            }
            set
            {
                _ventaFolio = value;
            }
        }
        /// <summary>
        /// VentaEstado and FechaCancelacion are independent; setting one never changes the other.
        /// </summary>
        [DataMember]
        public bool VentaEstado
        {
            get
            {
                return _ventaEstado;
            }
            set
            {
                _ventaEstado = value;
            }
        }
        [DataMember]
        public DateTime VentaFecha
        {
            get
            {
                return _ventaFecha;
            }
            set
            {
                _ventaFecha = value;
            }
        }
        /// <summary>
        /// Read this together with VentaFecha when a full timestamp is needed; on its own it
        /// returns whatever date part the caller stored.
        /// </summary>
        [DataMember]
        public DateTime VentaHora
        {
            get
            {
                return _ventaHora;
            }
            set
            {
                _ventaHora = value;
            }
        }
        [DataMember]
        public int VentaClienteClave
        {
            get
            {
                return _ventaClienteClave;
            }
            set
            {
                _ventaClienteClave = value;
            }
        }
        [DataMember]
        public string VentaClienteNombre
        {
            get
            {
                return _ventaClienteNombre;
            }
            set
            {
                _ventaClienteNombre = value;
            }
        }
        [DataMember]
        public int VentaMonedaClave
        {
            get
            {
                return _ventaMonedaClave;
            }
            set
            {
                _ventaMonedaClave = value;
            }
        }
        [DataMember]
        public string VentaMonedaNombre
        {
            get
            {
                return _ventaMonedaNombre;
            }
            set
            {
                _ventaMonedaNombre = value;
            }
        }
        /// <summary>
        /// Returns _ventaTipoCambio, not _tipoCambio; see TipoCambio for the other rate.
        /// </summary>
        [DataMember]
        public decimal VentaTipoCambio
        {
            get
            {
                return _ventaTipoCambio;
            }
            set
            {
                _ventaTipoCambio = value;
            }
        }
        [DataMember]
        public decimal VentaTipoPago
        {
            get
            {
                return _ventaTipoPago;
            }
            set
            {
                _ventaTipoPago = value;
            }
        }
        /// <summary>
        /// The casing here is VentadetalleTotal, with a lower-case d, while other members use
        /// VentaDetalle; DataMember serializes under this exact spelling.
        /// </summary>
        [DataMember]
        public decimal VentadetalleTotal
        {
            get
            {
                return _ventadetalleTotal;
            }
            set
            {
                _ventadetalleTotal = value;
            }
        }
        [DataMember]
        public decimal VentadetalleSubtotal
        {
            get
            {
                return _ventadetalleSubtotal;
            }
            set
            {
                _ventadetalleSubtotal = value;
            }
        }
        [DataMember]
        public string VenDetUnidadMedida1Nombre
        {
            get
            {
                return _venDetUnidadMedida1Nombre;
            }
            set
            {
                _venDetUnidadMedida1Nombre = value;
            }
        }
        [DataMember]
        public int ConsignadoAClave
        {
            get
            {
                return _consignadoAClave;
            }
            set
            {
                _consignadoAClave = value;
            }
        }
        [DataMember]
        public string ConsignadoANombre
        {
            get
            {
                return _consignadoANombre;
            }
            set
            {
                _consignadoANombre = value;
            }
        }
        [DataMember]
        public string VentaTextoComentario
        {
            get
            {
                return _ventaTextoComentario;
            }
            set
            {
                _ventaTextoComentario = value;
            }
        }
        [DataMember]
        public string VentaDetalleDescripcion
        {
            get
            {
                return _ventaDetalleDescripcion;
            }
            set
            {
                _ventaDetalleDescripcion = value;
            }
        }
        /// <summary>
        /// Returns null when never set, so callers must check HasValue before reading .Value, which
        /// otherwise throws InvalidOperationException.
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelacion
        {
            get
            {
                return _fechaCancelacion;
            }
            set
            {
                _fechaCancelacion = value;
            }
        }
        /// <summary>
        /// A string key, so comparisons are by text: "010" and "10" do not match.
        /// </summary>
        [DataMember]
        public string ArticuloClave
        {
            get
            {
                return _articuloClave;
            }
            set
            {
                _articuloClave = value;
            }
        }
        [DataMember]
        public string ArticuloNombre
        {
            get
            {
                return _articuloNombre;
            }
            set
            {
                _articuloNombre = value;
            }
        }
        [DataMember]
        public decimal VentaDetalleCantidad1
        {
            get
            {
                return _ventaDetalleCantidad1;
            }
            set
            {
                _ventaDetalleCantidad1 = value;
            }
        }
        [DataMember]
        public int VentadetalleUnidad1
        {
            get
            {
                return _ventadetalleUnidad1;
            }
            set
            {
                _ventadetalleUnidad1 = value;
            }
        }
        /// <summary>
        /// The base price is stored without applying DetalleDescuentoUnidadMedida1 or
        /// DescuentoGlobal; any discount must be applied by the reader.
        /// </summary>
        [DataMember]
        public decimal VentaDetallePrecioBase
        {
            get
            {
                return _ventaDetallePrecioBase;
            }
            set
            {
                _ventaDetallePrecioBase = value;
            }
        }
        [DataMember]
        public decimal DetalleDescuentoUnidadMedida1
        {
            get
            {
                return _detalleDescuentoUnidadMedida1;
            }
            set
            {
                _detalleDescuentoUnidadMedida1 = value;
            }
        }
        [DataMember]
        public int CuentaInvenClave
        {
            get
            {
                return _cuentaInvenClave;
            }
            set
            {
                _cuentaInvenClave = value;
            }
        }
        [DataMember]
        public string CuentaInvenNombre
        {
            get
            {
                return _cuentaInvenNombre;
            }
            set
            {
                _cuentaInvenNombre = value;
            }
        }
        /// <summary>
        /// Typed as a string, unlike VentaDetalleCantidad1, so an empty or non-numeric value passes
        /// through unchanged.
        /// </summary>
        [DataMember]
        public string VentaDetalleCantidad2
        {
            get
            {
                return _ventaDetalleCantidad2;
            }
            set
            {
                _ventaDetalleCantidad2 = value;
            }
        }
        [DataMember]
        public decimal VentaDetalleDescuentoUnidadMedida2
        {
            get
            {
                return _ventaDetalleDescuentoUnidadMedida2;
            }
            set
            {
                _ventaDetalleDescuentoUnidadMedida2 = value;
            }
        }
        /// <summary>
        /// IdVenta and IdDetalle are separate long values; nothing here ties a detail id to its
        /// sale id.
        /// </summary>
        [DataMember]
        public long IdVenta
        {
            get
            {
                return _idVenta;
            }
            set
            {
                _idVenta = value;
            }
        }
        [DataMember]
        public int VentaVendedorClave
        {
            get
            {
                return _ventaVendedorClave;
            }
            set
            {
                _ventaVendedorClave = value;
            }
        }
        [DataMember]
        public string VentaVendedorNombre
        {
            get
            {
                return _ventaVendedorNombre;
            }
            set
            {
                _ventaVendedorNombre = value;
            }
        }
        [DataMember]
        public int VentaTrabajadorClave
        {
            get
            {
                return _ventaTrabajadorClave;
            }
            set
            {
                _ventaTrabajadorClave = value;
            }
        }
        [DataMember]
        public string VentaTrabajadorNombre
        {
            get
            {
                return _ventaTrabajadorNombre;
            }
            set
            {
                _ventaTrabajadorNombre = value;
            }
        }
        /// <summary>
        /// IdEmpresa and EmpresaClave are both int but come from different fields and are never
        /// synchronised.
        /// </summary>
        [DataMember]
        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }
            set
            {
                _idEmpresa = value;
            }
        }
        /// <summary>
        /// Stored apart from the per-unit discounts DetalleDescuentoUnidadMedida1 and
        /// VentaDetalleDescuentoUnidadMedida2.
        /// </summary>
        [DataMember]
        public decimal DescuentoGlobal
        {
            get
            {
                return _descuentoGlobal;
            }
            set
            {
                _descuentoGlobal = value;
            }
        }
        [DataMember]
        public string CotPedRem
        {
            get
            {
                return _cotPedRem;
            }
            set
            {
                _cotPedRem = value;
            }
        }
        [DataMember]
        public string OrdenCompraCliente
        {
            get
            {
                return _ordenCompraCliente;
            }
            set
            {
                _ordenCompraCliente = value;
            }
        }
        /// <summary>
        /// Same null handling as FechaCancelacion: check HasValue before use.
        /// </summary>
        [DataMember]
        public DateTime? OrdenCompraFecha
        {
            get
            {
                return _ordenCompraFecha;
            }
            set
            {
                _ordenCompraFecha = value;
            }
        }
        [DataMember]
        public string Entrega
        {
            get
            {
                return _entrega;
            }
            set
            {
                _entrega = value;
            }
        }
        [DataMember]
        public string CuentaPredial
        {
            get
            {
                return _cuentaPredial;
            }
            set
            {
                _cuentaPredial = value;
            }
        }
        [DataMember]
        public string UnidadMedida2
        {
            get
            {
                return _unidadMedida2;
            }
            set
            {
                _unidadMedida2 = value;
            }
        }
        [DataMember]
        public string Series
        {
            get
            {
                return _series;
            }
            set
            {
                _series = value;
            }
        }
        /// <summary>
        /// The decimal is returned as stored, with no rounding applied.
        /// </summary>
        [DataMember]
        public decimal SubTotalIeps
        {
            get
            {
                return _subTotalIeps;
            }
            set
            {
                _subTotalIeps = value;
            }
        }
        [DataMember]
        public string PagoA
        {
            get
            {
                return _pagoA;
            }
            set
            {
                _pagoA = value;
            }
        }
        [DataMember]
        public int UsuarioElaboraClave
        {
            get
            {
                return _usuarioElaboraClave;
            }
            set
            {
                _usuarioElaboraClave = value;
            }
        }
        [DataMember]
        public string UsuarioElaboraNombre
        {
            get
            {
                return _usuarioElaboraNombre;
            }
            set
            {
                _usuarioElaboraNombre = value;
            }
        }
        /// <summary>
        /// ArticuloNombreSub returns only its own field; reading it never falls back to
        /// ArticuloNombre when it is empty.
        /// </summary>
        [DataMember]
        public string ArticuloNombreSub
        {
            get
            {
                return _articuloNombreSub;
            }
            set
            {
                _articuloNombreSub = value;
            }
        }
        /// <summary>
        /// The group pair and the group-type pair are independent, so a GrupoClave may be set with
        /// no GrupoTipoClave.
        /// </summary>
        [DataMember]
        public int GrupoClave
        {
            get
            {
                return _grupoClave;
            }
            set
            {
                _grupoClave = value;
            }
        }
        [DataMember]
        public string GrupoNombre
        {
            get
            {
                return _grupoNombre;
            }
            set
            {
                _grupoNombre = value;
            }
        }
        [DataMember]
        public int GrupoTipoClave
        {
            get
            {
                return _grupoTipoClave;
            }
            set
            {
                _grupoTipoClave = value;
            }
        }
        [DataMember]
        public string GrupoTipoNombre
        {
            get
            {
                return _grupoTipoNombre;
            }
            set
            {
                _grupoTipoNombre = value;
            }
        }
        /// <summary>
        /// These tax properties expose the amount/rate pairs declared above; when adding a new tax,
        /// keep its amount property next to its Tasa property.
        /// </summary>
        [DataMember]
        public decimal IVATrasladadoExento
        {
            get
            {
                return _iVATrasladadoExento;
            }
            set
            {
                _iVATrasladadoExento = value;
            }
        }
        [DataMember]
        public decimal IVATrasladadoExentoTasa
        {
            get
            {
                return _iVATrasladadoExentoTasa;
            }
            set
            {
                _iVATrasladadoExentoTasa = value;
            }
        }
        [DataMember]
        public decimal IVATasa0
        {
            get
            {
                return _iVATasa0;
            }
            set
            {
                _iVATasa0 = value;
            }
        }
        /// <summary>
        /// A rate field exists even for the zero-rate and exempt cases, so every tax keeps the same
        /// amount-plus-rate shape.
        /// </summary>
        [DataMember]
        public decimal IVATasa0Tasa
        {
            get
            {
                return _iVATasa0Tasa;
            }
            set
            {
                _iVATasa0Tasa = value;
            }
        }
        [DataMember]
        public decimal IVATrasladado
        {
            get
            {
                return _iVATrasladado;
            }
            set
            {
                _iVATrasladado = value;
            }
        }
        [DataMember]
        public decimal IVATrasladadoTasa
        {
            get
            {
                return _iVATrasladadoTasa;
            }
            set
            {
                _iVATrasladadoTasa = value;
            }
        }
        [DataMember]
        public decimal IEPSTrasladado
        {
            get
            {
                return _iEPSTrasladado;
            }
            set
            {
                _iEPSTrasladado = value;
            }
        }
        [DataMember]
        public decimal IEPSTrasladadoTasa
        {
            get
            {
                return _iEPSTrasladadoTasa;
            }
            set
            {
                _iEPSTrasladadoTasa = value;
            }
        }
        [DataMember]
        public decimal ImpuestoLocal
        {
            get
            {
                return _impuestoLocal;
            }
            set
            {
                _impuestoLocal = value;
            }
        }
        [DataMember]
        public decimal ImpuestoLocalTasa
        {
            get
            {
                return _impuestoLocalTasa;
            }
            set
            {
                _impuestoLocalTasa = value;
            }
        }
        [DataMember]
        public decimal ISRRetenido
        {
            get
            {
                return _iSRRetenido;
            }
            set
            {
                _iSRRetenido = value;
            }
        }
        [DataMember]
        public decimal ISRRetenidoTasa
        {
            get
            {
                return _iSRRetenidoTasa;
            }
            set
            {
                _iSRRetenidoTasa = value;
            }
        }
        [DataMember]
        public decimal IVARetenido
        {
            get
            {
                return _iVARetenido;
            }
            set
            {
                _iVARetenido = value;
            }
        }
        [DataMember]
        public decimal IVARetenidoTasa
        {
            get
            {
                return _iVARetenidoTasa;
            }
            set
            {
                _iVARetenidoTasa = value;
            }
        }
        /// <summary>
        /// The supplier key and name of the sale are set independently, like the other Clave/Nombre
        /// pairs.
        /// </summary>
        [DataMember]
        public int VentaProveedorClave
        {
            get
            {
                return _ventaProveedorClave;
            }
            set
            {
                _ventaProveedorClave = value;
            }
        }
        [DataMember]
        public string VentaProveedorNombre
        {
            get
            {
                return _ventaProveedorNombre;
            }
            set
            {
                _ventaProveedorNombre = value;
            }
        }
        /// <summary>
        /// Both are free strings; nothing requires Otro1Valor to be set when Otro1Nombre is.
        /// </summary>
        [DataMember]
        public string Otro1Nombre
        {
            get
            {
                return _otro1Nombre;
            }
            set
            {
                _otro1Nombre = value;
            }
        }
        [DataMember]
        public string Otro1Valor
        {
            get
            {
                return _otro1Valor;
            }
            set
            {
                _otro1Valor = value;
            }
        }
        [DataMember]
        public string Otro2Nombre
        {
            get
            {
                return _otro2Nombre;
            }
            set
            {
                _otro2Nombre = value;
            }
        }
        [DataMember]
        public string Otro2Valor
        {
            get
            {
                return _otro2Valor;
            }
            set
            {
                _otro2Valor = value;
            }
        }
        /// <summary>
        /// Not linked in code to VentaTipoCambio; changing one leaves the other as it was.
        /// </summary>
        [DataMember]
        public decimal TipoCambio
        {
            get
            {
                return _tipoCambio;
            }
            set
            {
                _tipoCambio = value;
            }
        }
    }
}
