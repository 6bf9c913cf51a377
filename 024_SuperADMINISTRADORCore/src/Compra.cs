/*
 * Holds one purchase document as a serializable data object: header values, parties, links to
 * source, copied and affected documents, accounting references, vehicle and shipping fields, and
 * the line list Detalle with its related lists. Most members are plain properties over private
 * fields. The exceptions are the totals such as Total, TotalSubtotal, TotalDescuento, the tax
 * totals and SubTotalQueGravaIvaCompra, which recompute from Detalle on every read, so what their
 * setters receive does not change what they return. Most of these totals have a ...SinFormula
 * sibling that only returns what was last assigned. The lists start null, and every computed total
 * is 0 until Detalle is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Because the class carries [DataContract], only members marked [DataMember] go through
    /// DataContractSerializer; FechaVencimiento, Otro1Valor, Otro2Valor, CancelarCeros, Procesar,
    /// ArticulosCostoCero, NoGuardarTipoCambio, ConvertirAPesosCXP, CodigoContableEmpresa,
    /// GeneraCarteraCargoExtra, FormulaFormaPago and FormulaMetodoPago are left out and come back
    /// at their type default after a serialize and deserialize round trip.
    /// </summary>
    [DataContract]
    public class Compra
    {
        #region Clases
        private EmpresaDTO _empresa;

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        /// <summary>
        /// Three independent branch references: nothing in this class copies Sucursal into
        /// SucursalCopia or links either one to SucursalDestino, so each must be set on its own.
        /// </summary>
        private SucursalDTO _sucursal;
        private SucursalDTO _sucursalCopia;
        private SucursalDTO _sucursalDestino;

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public SucursalDTO SucursalCopia
        {
            get { return _sucursalCopia; }
            set { _sucursalCopia = value; }
        }

        [DataMember]
        public SucursalDTO SucursalDestino
        {
            get { return _sucursalDestino; }
            set { _sucursalDestino = value; }
        }
        /// <summary>
        /// Backing fields for properties declared far below, mostly in the Columnas region; a field
        /// and its property can be many lines apart, so search by field name before renaming
        /// either.
        /// </summary>
        private long _id;
        private string _serie;
        private int _idSerie;
        private long _folio;
        private bool _estado;
        /// <summary>
        /// Exposed only through the property EstatusCompras, whose plural name differs from this
        /// field's.
        /// </summary>
        private EstatusCompra _estatusCompra;
        private DateTime? _fechaEmision;
        private DateTime? _fechaEmisionProveedor;
        private String _observacionesCancelacion;
        private bool _esPreventivo;
        private bool _esCorrectivo;
        private bool _actualizarMatenimiento;
        private bool _esVistaPrevia;
        private DateTime? _horaEmision;
        private ProveedorDTO _proveedor;
        private ConsignadoA _consignadoA;
        private Moneda _moneda;
        /// <summary>
        /// Defaults to 0. None of the computed totals read it; they add line amounts exactly as the
        /// lines hold them.
        /// </summary>
        private decimal _tipoCambio;
        private IList<CompraPago> _pagos;
        private IList<AnticiposConSaldoCXP> _anticiposConSaldoCXP;
        /// <summary>
        /// The String.Empty start value applies only to instances built with new;
        /// DataContractSerializer creates instances without running field initializers, so a
        /// deserialized object holds whatever value was serialized, null included.
        /// </summary>
        private string _idsComprobantesCopiados = String.Empty;
        private int _tipoPago;
        private string _docuFuenteSerie;
        private long _docuFuenteFolio;
        /// <summary>
        /// A public field that is also reachable through the DocumentoCabecera property. Both read
        /// and write the same storage, so a write through either one is seen by the other, and only
        /// the property is serialized.
        /// </summary>
        public CompraDTO _documentoCabecera;
        /// <summary>
        /// Holds Compra objects of this same type. A Compra reachable from its own list, directly
        /// or through nested lists, forms a cycle, which DataContractSerializer rejects unless
        /// object references are preserved.
        /// </summary>
        private IList<Compra> _documentosFuenteActualizandoSaldos;
        private string _serieDocuFuenteActualizandoSaldo;
        /// <summary>
        /// Declared int, unlike the long DocuFuenteFolio and Folio, so a folio above int.MaxValue
        /// cannot be stored here.
        /// </summary>
        private int _folioDocuFuenteActualizandoSaldo;
        private decimal _descuentoGlobalProrrateado;
        private string _documentoAfectaCxpSerie;
        private long? _documentoAfectaCxpFolio;
        private bool _textoPagare;
        private bool _textoObservaciones;
        private bool _imprimirComentarioGlobal;
        private decimal _costoCompra;
        private decimal _totalCantidadOriginal;

        private TipoEntregaProveedor _tipoEntrega;
        private ConductoEntrega _conductoEntrega;
        private String _textoComentario;
        private String _textoVeredicto;
        private String _cantidadFacturada;
        private String _cantidadRecibida;
        private String _cantidadReclamada;
        private DateTime? _fechaEntrega;
        private UsuarioDTO _usuarioEntrega;
        private DateTime? _usuarioEntregaFecha;
        private DateTime? _usuarioEntregaHora;
        private UsuarioDTO _usuarioRecibe;
        private string _nombreUsuarioRecibeMercancia;
        private DateTime? _usuarioRecibeFecha;
        private DateTime? _usuarioRecibeHora;
        private UsuarioDTO _usuarioElabora;
        private DateTime? _usuarioElaboraFecha;
        private DateTime? _usuarioElaboraHora;
        private UsuarioDTO _usuarioAutoriza;
        private DateTime? _usuarioAutorizaFecha;
        private DateTime? _usuarioAutorizaHora;

        /// <summary>
        /// Not a DataMember and a non-nullable DateTime, so it is DateTime.MinValue on a new or
        /// deserialized instance until code sets it.
        /// </summary>
        public DateTime FechaVencimiento { get; set; }
        /// <summary>
        /// The single source for every computed total in this class; the totals read it afresh on
        /// each access and cache nothing.
        /// </summary>
        private IList<CompraDetalle> _detalle;

        /// <summary>
        /// Null is allowed, and every computed total then returns 0. Replacing or editing the list
        /// changes the totals on their next read, with no recalculation call needed.
        /// </summary>
        [DataMember]
        public IList<CompraDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        private TipoComprobanteCompra _tipoComprobanteCompra;
        private IList<CompraOtro> _otros;

        [DataMember]
        public IList<CompraOtro> Otros
        {
            get { return _otros; }
            set { _otros = value; }
        }
        private IList<CompraCartaPorte> _etiquetasCartaPorte;

        [DataMember]
        public IList<CompraCartaPorte> EtiquetasCartaPorte
        {
            get { return _etiquetasCartaPorte; }
            set { _etiquetasCartaPorte = value; }
        }
        private DateTime? _fechaCancelacion;
        private DateTime? _horaCancelacion;

        /// <summary>
        /// Adds DescuentoUnidadMedidaTotal over all lines with no rounding; lines of 2.50 and 1.125
        /// give 3.625. Returns 0 when Detalle is null.
        /// </summary>
        [DataMember]
        public decimal TotalDescuento
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    returnValue = Detalle.Sum(f => f.DescuentoUnidadMedidaTotal);
                }
                return returnValue;
            }
            // The assignment only overwrites the setter's own parameter, so the property keeps
            // returning the live sum and a deserialized value has no effect.
            set { value = 0; }
        }
        private decimal _total;
        private decimal _totalProrra;
        private decimal _totalSubtotalProrra;

        /// <summary>
        /// Adds TotalProrra only from lines whose Articulo.EsProrrateable is false. For lines of
        /// 100 (false), 40 (true) and 10.005 (false) the result is 110.005, left unrounded.
        /// </summary>
        [DataMember]
        public decimal TotalProrra
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    foreach (CompraDetalle item in Detalle)
                    {
                        // Once Detalle is set, each line needs a non-null Articulo or this read
                        // throws NullReferenceException; TotalSubtotalProrra and
                        // TotalIvaTrasladadoProrra have the same precondition.
                        if (!item.Articulo.EsProrrateable)
                        {
                            returnValue = returnValue + item.TotalProrra;
                        }
                    }
                }
                return returnValue;
            }
            // Writes _totalProrra, which the getter does not read, so the assigned value is kept
            // but never returned.
            set { _totalProrra = value; }
        }

        /// <summary>
        /// Returns only the value last assigned. Nothing here keeps it equal to TotalProrra, so
        /// code that needs both to match must copy one into the other.
        /// </summary>
        [DataMember]
        public decimal TotalProrraSinFormula
        {
            get { return _totalProrraSinFormula; }
            set { _totalProrraSinFormula = value; }
        }

        /// <summary>
        /// Adds each line's Total and rounds the sum, not each line, to two decimals: lines of
        /// 10.004 and 5.003 give 15.007, returned as 15.01.
        /// </summary>
        [DataMember]
        public decimal Total
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    returnValue = Detalle.Sum(f => f.Total);
                }
                // The ToString and Parse pair is the rounding step. Both use the current culture,
                // so the separators written are the ones read back.
                return decimal.Parse(returnValue.ToString("0.00"));
            }
            // Stores into _total, which no getter in this class reads.
            set { _total = value; }
        }

        [DataMember]
        public decimal TotalSinFormula
        {
            // A stored figure with no calculation; it can differ from Total at any time.
            get { return _totalSinFormula; }
            set { _totalSinFormula = value; }
        }
        private String _otro1Nombre;

        /// <summary>
        /// Serialized, while the paired Otro1Valor is not, so after a round trip the name comes
        /// back but the value is null.
        /// </summary>
        [DataMember]
        public String Otro1Nombre
        {
            get { return _otro1Nombre; }
            set { _otro1Nombre = value; }
        }
        private String _otro1Valor;
        /// <summary>
        /// No DataMember, so this value is lost on serialization.
        /// </summary>
        public String Otro1Valor
        {
            get { return _otro1Valor; }
            set { _otro1Valor = value; }
        }
        private String _otro2Nombre;

        [DataMember]
        public String Otro2Nombre
        {
            get { return _otro2Nombre; }
            set { _otro2Nombre = value; }
        }
        private String _otro2Valor;
        /// <summary>
        /// No DataMember, so, like Otro1Valor, it is lost on serialization even though Otro2Nombre
        /// survives.
        /// </summary>
        public String Otro2Valor
        {
            get { return _otro2Valor; }
            set { _otro2Valor = value; }
        }
        /// <summary>
        /// Shared by the setters of TotalSubtotal, TotalSubtotalDespuesDescuentos and
        /// TotalSubtotalCompra; none of their getters read it.
        /// </summary>
        private decimal _totalSubtotal;

        /// <summary>
        /// Adds SubtotalProrra only from lines whose Articulo.EsProrrateable is false, then rounds
        /// the sum to two decimals: 50.333 and 20.001 give 70.334, returned as 70.33.
        /// </summary>
        [DataMember]
        public decimal TotalSubtotalProrra
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    foreach (CompraDetalle item in Detalle)
                    {
                        if (!item.Articulo.EsProrrateable)
                        {
                            returnValue = returnValue + item.SubtotalProrra;
                        }
                    }
                }
                return decimal.Parse(returnValue.ToString("0.00"));
            }
            // Shares _totalSubtotalProrra with the setter of TotalSubtotalProrraDespuesDescuentos.
            set { _totalSubtotalProrra = value; }
        }

        [DataMember]
        public decimal TotalSubtotalProrraSinFormula
        {
            // A plain stored value, independent of the computed TotalSubtotalProrra.
            get { return _totalSubtotalProrraSinFormula; }
            set { _totalSubtotalProrraSinFormula = value; }
        }

        /// <summary>
        /// Unlike TotalSubtotalProrra, this adds SubtotalProrra from every line, whatever
        /// EsProrrateable says. It rounds that sum and then subtracts ImporteDescuentoGen: 100.004
        /// + 50 = 150.004, rounded to 150.00, minus 10 gives 140.00. With no lines it returns
        /// -ImporteDescuentoGen.
        /// </summary>
        [DataMember]
        public decimal TotalSubtotalProrraDespuesDescuentos
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    returnValue = Detalle.Sum(f => f.SubtotalProrra);
                }
                // Subtraction happens after rounding, so ImporteDescuentoGen is taken off exactly,
                // without being rounded itself.
                return decimal.Parse(returnValue.ToString("0.00")) - ImporteDescuentoGen;
            }
            set { _totalSubtotalProrra = value; }
        }
        private String _comentariosVisita;

        [DataMember]
        public String ComentariosVisita
        {
            get { return _comentariosVisita; }
            set { _comentariosVisita = value; }
        }

        /// <summary>
        /// Adds each line's Subtotal and rounds the sum to two decimals; 0 when Detalle is null.
        /// </summary>
        [DataMember]
        public decimal TotalSubtotal
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    returnValue = Detalle.Sum(f => f.Subtotal);
                }
                return decimal.Parse(returnValue.ToString("0.00"));
            }
            set { _totalSubtotal = value; }
        }

        [DataMember]
        public decimal TotalSubtotalSinFormula
        {
            // A plain stored value, independent of the computed TotalSubtotal.
            get { return _totalSubtotalSinFormula; }
            set { _totalSubtotalSinFormula = value; }
        }

        /// <summary>
        /// Same sum as TotalSubtotal, minus DescuentoGlobalProrrateado rather than the
        /// ImporteDescuentoGen used by the prorra variant: 200.00 with a 15.50 discount gives
        /// 184.50. The result goes below zero when the discount exceeds the sum.
        /// </summary>
        [DataMember]
        public decimal TotalSubtotalDespuesDescuentos
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    returnValue = Detalle.Sum(f => f.Subtotal);
                }
                return decimal.Parse(returnValue.ToString("0.00")) - DescuentoGlobalProrrateado;
            }
            set { _totalSubtotal = value; }
        }

        /// <summary>
        /// Builds the subtotal from Cantidad1 times Costo on each line, ignoring the lines' own
        /// Subtotal, so line discounts do not apply. Lines of 3 × 12.50 and 2 × 4.333 give 37.50 +
        /// 8.666 = 46.166, returned as 46.17.
        /// </summary>
        [DataMember]
        public decimal TotalSubtotalCompra
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    for (int i = 0; i < Detalle.Count; i++)
                    {
                        // Line products stay unrounded; only the final sum is rounded.
                        returnValue += Detalle[i].Cantidad1 * Detalle[i].Costo;
                    }
                }
                return decimal.Parse(returnValue.ToString("0.00"));
            }
            set { _totalSubtotal = value; }
        }
        private String _rutaReporte;

        [DataMember]
        public String RutaReporte
        {
            get { return _rutaReporte; }
            set { _rutaReporte = value; }
        }
        private String _nombreReporte;

        [DataMember]
        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        private decimal _totalIvaTrasladado;

        /// <summary>
        /// Adds the Importe of every tax entry whose Tipo is "G", skipping lines whose Impuestos is
        /// null, then rounds to two decimals: 16.004 + 8.0 returns 24.00.
        /// </summary>
        [DataMember]
        public decimal TotalIvaTrasladado
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    // Partida order does not change a decimal sum within decimal precision; it
                    // only sets the order lines are visited.
                    foreach (CompraDetalle detalle in Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            // string.Equals here is ordinal and case-sensitive, so "g" does not
                            // match, and an entry with a null Tipo throws NullReferenceException.
                            returnValue += detalle.Impuestos.Where(f => f.Tipo.Equals("G")).Sum(f => f.Importe);
                        }
                    }
                }
                // The format adds group separators, such as "1,234.57" for 1234.567; decimal.Parse
                // with its default number style accepts them, so the round trip still yields
                // 1234.57.
                return decimal.Parse(returnValue.ToString("#,##0.00"));
            }
            set { _totalIvaTrasladado = value; }
        }

        [DataMember]
        public decimal TotalIvaTrasladadoSinFormula
        {
            // A plain stored value, independent of TotalIvaTrasladado.
            get { return _totalIvaTrasladadoSinFormula; }
            set { _totalIvaTrasladadoSinFormula = value; }
        }
        private decimal _totalIvaTrasladadoProrra;

        /// <summary>
        /// Adds IvaProrra only from lines whose Articulo.EsProrrateable is false and rounds to two
        /// decimals; it does not read the Impuestos lists at all.
        /// </summary>
        [DataMember]
        public decimal TotalIvaTrasladadoProrra
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    foreach (CompraDetalle detalle in Detalle.OrderBy(f => f.Partida))
                    {
                        if (!detalle.Articulo.EsProrrateable)
                        {
                            returnValue = returnValue + detalle.IvaProrra;
                        }
                    }
                }
                return decimal.Parse(returnValue.ToString("#,##0.00"));
            }
            set { _totalIvaTrasladadoProrra = value; }
        }

        [DataMember]
        public decimal TotalIvaTrasladadoProrraSinFormula
        {
            // A plain stored value, independent of TotalIvaTrasladadoProrra.
            get { return _totalIvaTrasladadoProrraSinFormula; }
            set { _totalIvaTrasladadoProrraSinFormula = value; }
        }
        private decimal _totalIepsTrasladado;

        /// <summary>
        /// Adds Tasa times the line's Cantidad1 for each tax entry whose Tipo is "IT", not the
        /// entry's Importe. A rate of 0.35 on a line with Cantidad1 of 12 adds 4.20. The sum is not
        /// rounded.
        /// </summary>
        [DataMember]
        public decimal TotalIepsTrasladado
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    foreach (CompraDetalle detalle in Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            // Index-based loop over Impuestos; lines whose Impuestos is null are
                            // skipped, but an entry with a null Tipo throws
                            // NullReferenceException.
                            for (int i = 0; detalle.Impuestos.Count() > i; i++)
                            {
                                if (detalle.Impuestos[i].Tipo.Equals("IT"))
                                {
                                    returnValue += detalle.Impuestos[i].Tasa * detalle.Cantidad1;
                                }
                            }
                        }
                    }
                }
                return returnValue;
            }
            set { _totalIepsTrasladado = value; }
        }

        [DataMember]
        public decimal TotalIepsTrasladadoSinFormula
        {
            // A plain stored value, independent of TotalIepsTrasladado.
            get { return _totalIepsTrasladadoSinFormula; }
            set { _totalIepsTrasladadoSinFormula = value; }
        }
        private decimal _totalIsrRetenido;

        /// <summary>
        /// Adds the Importe of tax entries whose Tipo is exactly "ISR", unrounded; 0 when Detalle
        /// is null or no entry matches.
        /// </summary>
        [DataMember]
        public decimal TotalIsrRetenido
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    foreach (CompraDetalle detalle in Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            returnValue += detalle.Impuestos.Where(f => f.Tipo.Equals("ISR")).Sum(f => f.Importe);
                        }
                    }
                }
                return returnValue;
            }
            set { _totalIsrRetenido = value; }
        }

        [DataMember]
        public decimal TotalIsrRetenidoSinFormula
        {
            // A plain stored value, independent of TotalIsrRetenido and of
            // FormulaTotalISRRetenido.
            get { return _totalIsrRetenidoSinFormula; }
            set { _totalIsrRetenidoSinFormula = value; }
        }
        private decimal _totalIvaRetenido;

        /// <summary>
        /// Adds the Importe of tax entries whose Tipo is exactly "IVA", unrounded. Entries typed
        /// "G" are counted only by TotalIvaTrasladado, so one entry never lands in both totals.
        /// </summary>
        [DataMember]
        public decimal TotalIvaRetenido
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    foreach (CompraDetalle detalle in Detalle.OrderBy(f => f.Partida))
                    {
                        if (detalle.Impuestos != null)
                        {
                            returnValue += detalle.Impuestos.Where(f => f.Tipo.Equals("IVA")).Sum(f => f.Importe);
                        }
                    }
                }
                return returnValue;
            }
            set { _totalIvaRetenido = value; }
        }

        [DataMember]
        public decimal TotalIvaRetenidoSinFormula
        {
            // A plain stored value, independent of TotalIvaRetenido and of
            // FormulaTotalIVaRetenido.
            get { return _totalIvaRetenidoSinFormula; }
            set { _totalIvaRetenidoSinFormula = value; }
        }
        /// <summary>
        /// Backing fields for the ...SinFormula properties above; each is only assigned and
        /// returned, never derived from Detalle.
        /// </summary>
        private decimal _totalSinFormula;
        private decimal _totalProrraSinFormula;
        private decimal _totalSubtotalSinFormula;
        private decimal _totalSubtotalProrraSinFormula;
        private decimal _totalIvaTrasladadoSinFormula;
        private decimal _totalIvaTrasladadoProrraSinFormula;
        private decimal _totalIepsTrasladadoSinFormula;
        private decimal _totalIsrRetenidoSinFormula;
        private decimal _totalIvaRetenidoSinFormula;
        private bool _impreso;

        [DataMember]
        public bool Impreso
        {
            get { return _impreso; }
            set { _impreso = value; }
        }
        private string _ordenCompraProveedor;

        [DataMember]
        public string OrdenCompraProveedor
        {
            get { return _ordenCompraProveedor; }
            set { _ordenCompraProveedor = value; }
        }
        private DateTime? _ordenCompraFecha;

        [DataMember]
        public DateTime? OrdenCompraFecha
        {
            get { return _ordenCompraFecha; }
            set { _ordenCompraFecha = value; }
        }
        private CuentaInventario _cuentaInventario;
        private UsuarioDTO _comprador;
        private UsuarioDTO _trabajador;
        private bool _cancelarCeros;

        /// <summary>
        /// No DataMember, so this flag does not survive serialization.
        /// </summary>
        public bool CancelarCeros
        {
            get { return _cancelarCeros; }
            set { _cancelarCeros = value; }
        }
        private int _pagoA;

        /// <summary>
        /// Stored as a plain int; no member of this class interprets its values.
        /// </summary>
        [DataMember]
        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; }
        }

        /// <summary>
        /// DocuFuenteSerie and DocuFuenteFolio are kept independently; nothing checks that they
        /// name an existing document.
        /// </summary>
        [DataMember]
        public string DocuFuenteSerie
        {
            get { return _docuFuenteSerie; }
            set { _docuFuenteSerie = value; }
        }

        [DataMember]
        public long DocuFuenteFolio
        {
            get { return _docuFuenteFolio; }
            set { _docuFuenteFolio = value; }
        }

        /// <summary>
        /// Same storage as the public field _documentoCabecera.
        /// </summary>
        [DataMember]
        public CompraDTO DocumentoCabecera
        {
            get { return _documentoCabecera; }
            set { _documentoCabecera = value; }
        }

        /// <summary>
        /// Null until assigned; each entry is a full Compra, and those entries' own totals
        /// recompute from their own Detalle.
        /// </summary>
        [DataMember]
        public IList<Compra> DocumentosFuenteActualizandoSaldos
        {
            get { return _documentosFuenteActualizandoSaldos; }
            set { _documentosFuenteActualizandoSaldos = value; }
        }

        [DataMember]
        public string SerieDocuFuenteActualizandoSaldo
        {
            get { return _serieDocuFuenteActualizandoSaldo; }
            set { _serieDocuFuenteActualizandoSaldo = value; }
        }

        /// <summary>
        /// Returns the int field, so any folio assigned here must fit in an int.
        /// </summary>
        [DataMember]
        public int FolioDocuFuenteActualizandoSaldo
        {
            get { return _folioDocuFuenteActualizandoSaldo; }
            set { _folioDocuFuenteActualizandoSaldo = value; }
        }
        private TipoComprobanteCompraDTO _docuFuenteTipo;

        [DataMember]
        public TipoComprobanteCompraDTO DocuFuenteTipo
        {
            get { return _docuFuenteTipo; }
            set { _docuFuenteTipo = value; }
        }

        /// <summary>
        /// An object reference, independent of the bool CuentaInventarioTC further down.
        /// </summary>
        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public UsuarioDTO Comprador
        {
            get { return _comprador; }
            set { _comprador = value; }
        }

        [DataMember]
        public UsuarioDTO Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }
        /// <summary>
        /// Plain stored amounts; none of the computed totals in this class add them in.
        /// </summary>
        private decimal _montoDecimalesSumar;
        private decimal _montoDecimalesIEPSSumar;
        private decimal _montoDecimalesILTSumar;
        private decimal _montoDecimalesISRSumar;
        private decimal _montoDecimalesIVARSumar;
        [DataMember]
        public decimal MontoDecimalesSumar
        {
            get { return _montoDecimalesSumar; }
            set { _montoDecimalesSumar = value; }
        }
        [DataMember]
        public decimal MontoDecimalesIEPSSumar
        {
            get { return _montoDecimalesIEPSSumar; }
            set { _montoDecimalesIEPSSumar = value; }
        }
        [DataMember]
        public decimal MontoDecimalesILTSumar
        {
            get { return _montoDecimalesILTSumar; }
            set { _montoDecimalesILTSumar = value; }
        }
        [DataMember]
        public decimal MontoDecimalesISRSumar
        {
            get { return _montoDecimalesISRSumar; }
            set { _montoDecimalesISRSumar = value; }
        }
        [DataMember]
        public decimal MontoDecimalesIVARSumar
        {
            get { return _montoDecimalesIVARSumar; }
            set { _montoDecimalesIVARSumar = value; }
        }
        #endregion

        #region Columnas
        /// <summary>
        /// Columnas region: each property returns and assigns its backing field directly, with no
        /// checks or derived values.
        /// </summary>
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// A plain bool; no member of this class reads it or ties it to FechaCancelacion,
        /// EstatusCompras or EstadoProcesado.
        /// </summary>
        [DataMember]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Date and time are kept in separate nullable DateTime values (FechaEmision and
        /// HoraEmision); nothing combines them here.
        /// </summary>
        [DataMember]
        public DateTime? FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public DateTime? FechaEmisionProveedor
        {
            get { return _fechaEmisionProveedor; }
            set { _fechaEmisionProveedor = value; }
        }

        [DataMember]
        public String ObservacionesCancelacion
        {
            get { return _observacionesCancelacion; }
            set { _observacionesCancelacion = value; }
        }

        /// <summary>
        /// EsCorrectivo and EsPreventivo are separate flags; nothing stops both from being true at
        /// once.
        /// </summary>
        [DataMember]
        public bool EsCorrectivo
        {
            get { return _esCorrectivo; }
            set { _esCorrectivo = value; }
        }

        [DataMember]
        public bool EsVistaPrevia
        {
            get { return _esVistaPrevia; }
            set { _esVistaPrevia = value; }
        }

        [DataMember]
        public bool ActualizarMatenimiento
        {
            get { return _actualizarMatenimiento; }
            set { _actualizarMatenimiento = value; }
        }

        [DataMember]
        public bool EsPreventivo
        {
            get { return _esPreventivo; }
            set { _esPreventivo = value; }
        }

        [DataMember]
        public DateTime? HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public ConsignadoA ConsignadoA
        {
            get { return _consignadoA; }
            set { _consignadoA = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        private bool _ivaIncluido;

        [DataMember]
        public bool IvaIncluido
        {
            get { return _ivaIncluido; }
            set { _ivaIncluido = value; }
        }

        /// <summary>
        /// Stored as given, 0 by default; no property here divides or multiplies by it.
        /// </summary>
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        /// <summary>
        /// Null until assigned; no total in this class reads payments.
        /// </summary>
        [DataMember]
        public IList<CompraPago> Pagos
        {
            get { return _pagos; }
            set { _pagos = value; }
        }

        [DataMember]
        public IList<AnticiposConSaldoCXP> AnticiposConSaldoCXP
        {
            get { return _anticiposConSaldoCXP; }
            set { _anticiposConSaldoCXP = value; }
        }

        /// <summary>
        /// Read by TotalSubtotalDespuesDescuentos, so changing it changes that total on the next
        /// read.
        /// </summary>
        [DataMember]
        public decimal DescuentoGlobalProrrateado
        {
            get { return _descuentoGlobalProrrateado; }
            set { _descuentoGlobalProrrateado = value; }
        }

        [DataMember]
        public int TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; }
        }

        [DataMember]
        public string DocumentoAfectaCxpSerie
        {
            get { return _documentoAfectaCxpSerie; }
            set { _documentoAfectaCxpSerie = value; }
        }

        /// <summary>
        /// Nullable, unlike AfectaFolio, which defaults to 0, so a missing folio here can be told
        /// apart from folio 0.
        /// </summary>
        [DataMember]
        public long? DocumentoAfectaCxpFolio
        {
            get { return _documentoAfectaCxpFolio; }
            set { _documentoAfectaCxpFolio = value; }
        }

        [DataMember]
        public bool TextoPagare
        {
            get { return _textoPagare; }
            set { _textoPagare = value; }
        }

        [DataMember]
        public bool TextoObservaciones
        {
            get { return _textoObservaciones; }
            set { _textoObservaciones = value; }
        }

        [DataMember]
        public bool ImprimirComentarioGlobal
        {
            get { return _imprimirComentarioGlobal; }
            set { _imprimirComentarioGlobal = value; }
        }

        [DataMember]
        public String TextoComentario
        {
            get { return _textoComentario; }
            set { _textoComentario = value; }
        }

        [DataMember]
        public String TextoVeredicto
        {
            get { return _textoVeredicto; }
            set { _textoVeredicto = value; }
        }

        /// <summary>
        /// Quantities here are strings, independent of the decimal Cantidad1 on the lines, and
        /// nothing parses them.
        /// </summary>
        [DataMember]
        public String CantidadFacturada
        {
            get { return _cantidadFacturada; }
            set { _cantidadFacturada = value; }
        }

        [DataMember]
        public String CantidadRecibida
        {
            get { return _cantidadRecibida; }
            set { _cantidadRecibida = value; }
        }

        [DataMember]
        public String CantidadReclamada
        {
            get { return _cantidadReclamada; }
            set { _cantidadReclamada = value; }
        }

        [DataMember]
        public decimal CostoCompra
        {
            get { return _costoCompra; }
            set { _costoCompra = value; }
        }

        [DataMember]
        public decimal TotalCantidadOriginal
        {
            get { return _totalCantidadOriginal; }
            set { _totalCantidadOriginal = value; }
        }

        /// <summary>
        /// A string that is String.Empty on a new instance; no member here parses or splits it.
        /// </summary>
        [DataMember]
        public string IdsComprobantesCopiados
        {
            get { return this._idsComprobantesCopiados; }
            set { this._idsComprobantesCopiados = value; }
        }
        private string _compraOriginal;

        [DataMember]
        public string CompraOriginal
        {
            get { return _compraOriginal; }
            set { _compraOriginal = value; }
        }

        [DataMember]
        public TipoEntregaProveedor TipoEntrega
        {
            get { return _tipoEntrega; }
            set { _tipoEntrega = value; }
        }

        [DataMember]
        public ConductoEntrega ConductoEntrega
        {
            get { return _conductoEntrega; }
            set { _conductoEntrega = value; }
        }

        [DataMember]
        public DateTime? FechaEntrega
        {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioEntrega
        {
            get { return _usuarioEntrega; }
            set { _usuarioEntrega = value; }
        }

        /// <summary>
        /// Each user role (Entrega, Recibe, Elabora, Actualizo, Autoriza) has its own user, date
        /// and time members, set separately.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioEntregaFecha
        {
            get { return _usuarioEntregaFecha; }
            set { _usuarioEntregaFecha = value; }
        }

        [DataMember]
        public DateTime? UsuarioEntregaHora
        {
            get { return _usuarioEntregaHora; }
            set { _usuarioEntregaHora = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioRecibe
        {
            get { return _usuarioRecibe; }
            set { _usuarioRecibe = value; }
        }

        /// <summary>
        /// A plain name string kept apart from UsuarioRecibe; the two are not kept in sync.
        /// </summary>
        [DataMember]
        public string NombreUsuarioRecibeMercancia
        {
            get { return _nombreUsuarioRecibeMercancia; }
            set { _nombreUsuarioRecibeMercancia = value; }
        }

        [DataMember]
        public DateTime? UsuarioRecibeFecha
        {
            get { return _usuarioRecibeFecha; }
            set { _usuarioRecibeFecha = value; }
        }

        [DataMember]
        public DateTime? UsuarioRecibeHora
        {
            get { return _usuarioRecibeHora; }
            set { _usuarioRecibeHora = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        private UsuarioDTO _usuarioActualizo;

        [DataMember]
        public UsuarioDTO UsuarioActualizo
        {
            get { return _usuarioActualizo; }
            set { _usuarioActualizo = value; }
        }
        private DateTime? _usuarioActualizoFecha;

        [DataMember]
        public DateTime? UsuarioActualizoFecha
        {
            get { return _usuarioActualizoFecha; }
            set { _usuarioActualizoFecha = value; }
        }
        private DateTime? _usuarioActualizoHora;

        [DataMember]
        public DateTime? UsuarioActualizoHora
        {
            get { return _usuarioActualizoHora; }
            set { _usuarioActualizoHora = value; }
        }

        [DataMember]
        public DateTime? UsuarioElaboraFecha
        {
            get { return _usuarioElaboraFecha; }
            set { _usuarioElaboraFecha = value; }
        }

        [DataMember]
        public DateTime? UsuarioElaboraHora
        {
            get { return _usuarioElaboraHora; }
            set { _usuarioElaboraHora = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioAutoriza
        {
            get { return _usuarioAutoriza; }
            set { _usuarioAutoriza = value; }
        }

        [DataMember]
        public DateTime? UsuarioAutorizaFecha
        {
            get { return _usuarioAutorizaFecha; }
            set { _usuarioAutorizaFecha = value; }
        }

        [DataMember]
        public DateTime? UsuarioAutorizaHora
        {
            get { return _usuarioAutorizaHora; }
            set { _usuarioAutorizaHora = value; }
        }

        /// <summary>
        /// Uses the TipoComprobanteCompra type, while DocuFuenteTipo and TipoComprobanteCompraCopia
        /// use TipoComprobanteCompraDTO.
        /// </summary>
        [DataMember]
        public TipoComprobanteCompra TipoComprobanteCompra
        {
            get { return _tipoComprobanteCompra; }
            set { _tipoComprobanteCompra = value; }
        }

        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        [DataMember]
        public DateTime? HoraCancelacion
        {
            get { return _horaCancelacion; }
            set { _horaCancelacion = value; }
        }
        private bool _estadoProcesado;

        [DataMember]
        public bool EstadoProcesado
        {
            get { return _estadoProcesado; }
            set { _estadoProcesado = value; }
        }
        private bool procesar;

        /// <summary>
        /// No DataMember, so this flag resets to false on a deserialized instance.
        /// </summary>
        public bool Procesar
        {
            get { return procesar; }
            set { procesar = value; }
        }
        private decimal _formulaTotalIVaRetenido;

        /// <summary>
        /// A stored amount that does not follow TotalIvaRetenido; the two can differ.
        /// </summary>
        [DataMember]
        public decimal FormulaTotalIVaRetenido
        {
            get { return _formulaTotalIVaRetenido; }
            set { _formulaTotalIVaRetenido = value; }
        }
        private decimal _formulaTotalISRRetenido;

        [DataMember]
        public decimal FormulaTotalISRRetenido
        {
            get { return _formulaTotalISRRetenido; }
            set { _formulaTotalISRRetenido = value; }
        }
        private decimal _totalSubTotalQueGravaIva;

        /// <summary>
        /// A stored value that is separate from the computed SubTotalQueGravaIvaCompra.
        /// </summary>
        [DataMember]
        public decimal TotalSubTotalQueGravaIva
        {
            get { return _totalSubTotalQueGravaIva; }
            set { _totalSubTotalQueGravaIva = value; }
        }
        private decimal _subTotalQueGravaIvaCompra;

        /// <summary>
        /// Adds SubTotalQueGravaIva over all lines with no rounding and no EsProrrateable filter,
        /// so a line with a null Articulo does not throw here.
        /// </summary>
        [DataMember]
        public decimal SubTotalQueGravaIvaCompra
        {
            get
            {
                decimal returnValue = 0;
                if (Detalle != null)
                {
                    foreach (CompraDetalle detalle in Detalle.OrderBy(f => f.Partida))
                    {
                        returnValue += detalle.SubTotalQueGravaIva;
                    }
                }
                return returnValue;
            }
            // Writes _subTotalQueGravaIvaCompra, which the getter does not read.
            set { _subTotalQueGravaIvaCompra = value; }
        }
        private decimal _subTotalQueGravaIvaCompraSinFormula;

        [DataMember]
        public decimal SubTotalQueGravaIvaCompraSinFormula
        {
            get { return _subTotalQueGravaIvaCompraSinFormula; }
            set { _subTotalQueGravaIvaCompraSinFormula = value; }
        }
        private decimal _totalImporteDescuento;

        /// <summary>
        /// A stored amount, separate from the computed TotalDescuento.
        /// </summary>
        [DataMember]
        public decimal TotalImporteDescuento
        {
            get { return _totalImporteDescuento; }
            set { _totalImporteDescuento = value; }
        }
        private bool _variasFacturasporCompra;

        [DataMember]
        public bool VariasFacturasporCompra
        {
            get { return _variasFacturasporCompra; }
            set { _variasFacturasporCompra = value; }
        }
        private bool _variosProveedoresporCompra;

        [DataMember]
        public bool VariosProveedoresporCompra
        {
            get { return _variosProveedoresporCompra; }
            set { _variosProveedoresporCompra = value; }
        }
        private bool _noAfectaListaPrecio;

        [DataMember]
        public bool NoAfectaListaPrecio
        {
            get { return _noAfectaListaPrecio; }
            set { _noAfectaListaPrecio = value; }
        }
        /// <summary>
        /// CuentaCompra and CuentaCXPAfecta are independent references; nothing here checks one
        /// against the other.
        /// </summary>
        private CuentaCompra _cuentaCompra;

        [DataMember]
        public CuentaCompra CuentaCompra
        {
            get { return _cuentaCompra; }
            set { _cuentaCompra = value; }
        }
        private CuentaDeCuentaPorPagar _cuentaCXPAfecta;

        [DataMember]
        public CuentaDeCuentaPorPagar CuentaCXPAfecta
        {
            get { return _cuentaCXPAfecta; }
            set { _cuentaCXPAfecta = value; }
        }
        private TipoComprobanteCompra _tipoComprobanteAfecta;

        [DataMember]
        public TipoComprobanteCompra TipoComprobanteAfecta
        {
            get { return _tipoComprobanteAfecta; }
            set { _tipoComprobanteAfecta = value; }
        }
        private ConceptoCargoAbonoCuentaPorPagar _concepto;

        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        private decimal _porcDescProntoPago;

        /// <summary>
        /// Stored as given; nothing here derives FechaProntoPago or any total from it.
        /// </summary>
        [DataMember]
        public decimal PorcDescProntoPago
        {
            get { return _porcDescProntoPago; }
            set { _porcDescProntoPago = value; }
        }
        private int _listaPrecioAfecta;

        [DataMember]
        public int ListaPrecioAfecta
        {
            get { return _listaPrecioAfecta; }
            set { _listaPrecioAfecta = value; }
        }
        private Proyecto _proyecto;

        [DataMember]
        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }
        private FaseProyecto _faseProyecto;

        [DataMember]
        public FaseProyecto FaseProyecto
        {
            get { return _faseProyecto; }
            set { _faseProyecto = value; }
        }
        private OrigenDestino _origenDestino;

        [DataMember]
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }
        private bool _articulosCostoCero;

        /// <summary>
        /// No DataMember, so this flag resets to false on a deserialized instance.
        /// </summary>
        public bool ArticulosCostoCero
        {
            get { return _articulosCostoCero; }
            set { _articulosCostoCero = value; }
        }
        private bool _estaCopiado;

        [DataMember]
        public bool EstaCopiado
        {
            get { return _estaCopiado; }
            set { _estaCopiado = value; }
        }
        private IList<CompraAfecta> _compraAfecta;

        /// <summary>
        /// The property has the same name as its element type; inside this class, member access
        /// resolves to the property.
        /// </summary>
        [DataMember]
        public IList<CompraAfecta> CompraAfecta
        {
            get { return _compraAfecta; }
            set { _compraAfecta = value; }
        }
        private long _idOrdenCompra;

        [DataMember]
        public long IdOrdenCompra
        {
            get { return _idOrdenCompra; }
            set { _idOrdenCompra = value; }
        }
        #endregion

        #region Manuales_aprobar

        /// <summary>
        /// Backing fields for the flags and amounts in this region and the next;
        /// ConvertirAPesosCXP, NoGuardarTipoCambio, GeneraCarteraCargoExtra and
        /// CodigoContableEmpresa are not serialized.
        /// </summary>
        private bool _convertirAPesosCXP;
        private bool _noGuardarTipoCambio;
        private bool _generaCarteraCargoExtra;
        private bool _descuentoGlobalPorImporte;
        private decimal _importeDescuentoGen;
        private String _codigoContableEmpresa;

        /// <summary>
        /// Leaves every field at its default, so all lists are null; deserialization does not call
        /// it.
        /// </summary>
        public Compra()
        {
        }

        /// <summary>
        /// No DataMember, so this flag resets to false on a deserialized instance.
        /// </summary>
        public bool NoGuardarTipoCambio
        {
            get { return _noGuardarTipoCambio; }
            set { _noGuardarTipoCambio = value; }
        }
        #endregion

        #region Variables

        public bool ConvertirAPesosCXP
        {
            get { return _convertirAPesosCXP; }
            set { _convertirAPesosCXP = value; }
        }

                /// <summary>
                /// No DataMember, so this string is null on a deserialized instance.
                /// </summary>
                public string CodigoContableEmpresa
        {
            get { return _codigoContableEmpresa; }
            set { _codigoContableEmpresa = value; }
        }

        /// <summary>
        /// Subtracted by TotalSubtotalProrraDespuesDescuentos, and by no other total here.
        /// </summary>
        [DataMember]
        public decimal ImporteDescuentoGen
        {
            get { return _importeDescuentoGen; }
            set { _importeDescuentoGen = value; }
        }

        /// <summary>
        /// Stored only; no total in this class branches on it, and ImporteDescuentoGen and
        /// DescuentoGlobalProrrateado apply whatever its value.
        /// </summary>
        [DataMember]
        public bool DescuentoGlobalPorImporte
        {
            get { return _descuentoGlobalPorImporte; }
            set { _descuentoGlobalPorImporte = value; }
        }

        /// <summary>
        /// No DataMember, so this flag resets to false on a deserialized instance.
        /// </summary>
        public bool GeneraCarteraCargoExtra
        {
            get { return _generaCarteraCargoExtra; }
            set { _generaCarteraCargoExtra = value; }
        }
        #endregion

        #region UUIDs

        /// <summary>
        /// Plain strings; nothing here splits or validates them.
        /// </summary>
        private string _uUIDs;
        private string _uUIDsNota;

        [DataMember]
        public string UUIDs
        {
            get { return _uUIDs; }
            set { _uUIDs = value; }
        }

        [DataMember]
        public string UUIDsNota
        {
            get { return _uUIDsNota; }
            set { _uUIDsNota = value; }
        }
        private decimal _descuentoUnidadMedida1;

        /// <summary>
        /// A header value, independent of the per-line DescuentoUnidadMedidaTotal that
        /// TotalDescuento adds up.
        /// </summary>
        [DataMember]
        public decimal DescuentoUnidadMedida1
        {
            get { return _descuentoUnidadMedida1; }
            set { _descuentoUnidadMedida1 = value; }
        }
        #endregion

        #region Facturas Proveedor
        private string _facturasProveedor;

        /// <summary>
        /// A single string, separate from FacturaProveedor in the estimations region.
        /// </summary>
        [DataMember]
        public string FacturasProveedor
        {
            get { return _facturasProveedor; }
            set { _facturasProveedor = value; }
        }
        #endregion

        #region Contabilidad
        private int? _idCapturaPoliza;

        /// <summary>
        /// Ids and the Poliza objects are stored separately; setting Poliza does not update
        /// idCapturaPoliza, nor the reverse.
        /// </summary>
        [DataMember]
        public int? idCapturaPoliza
        {
            get { return _idCapturaPoliza; }
            set { _idCapturaPoliza = value; }
        }

        [DataMember]
        public CapturaPoliza Poliza { get; set; }

        [DataMember]
        public CapturaPoliza Poliza2 { get; set; }

        private int? _idCapturaPoliza2;

        [DataMember]
        public int? idCapturaPoliza2
        {
            get { return _idCapturaPoliza2; }
            set { _idCapturaPoliza2 = value; }
        }

        private int? _idCapturaPolizaCancelada;

        /// <summary>
        /// Cancellation ids are nullable like the main ones and are not cleared or set when the
        /// others change.
        /// </summary>
        [DataMember]
        public int? idCapturaPolizaCancelada
        {
            get { return _idCapturaPolizaCancelada; }
            set { _idCapturaPolizaCancelada = value; }
        }

        private int? _idCapturaPoliza2Cancelada;

        [DataMember]
        public int? idCapturaPoliza2Cancelada
        {
            get { return _idCapturaPoliza2Cancelada; }
            set { _idCapturaPoliza2Cancelada = value; }
        }

        private string _referencia;

        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        private string _cuentaContable;

        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        private int _idCuentaContable;

        /// <summary>
        /// IdCuentaContable and the string CuentaContable are kept separately, as are IdCentroCosto
        /// and CentroCosto.
        /// </summary>
        [DataMember]
        public int IdCuentaContable
        {
            get { return _idCuentaContable; }
            set { _idCuentaContable = value; }
        }

        private string _centroCosto;

        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }

        private int _idCentroCosto;

        [DataMember]
        public int IdCentroCosto
        {
            get { return _idCentroCosto; }
            set { _idCentroCosto = value; }
        }
        #endregion

        #region Politica
        private bool _tieneXML;

        [DataMember]
        public bool TieneXML
        {
            get { return _tieneXML; }
            set { _tieneXML = value; }
        }
        #endregion

        #region Variables Reportes

        private bool _cuentaInventarioTC;

        /// <summary>
        /// A bool unrelated to the CuentaInventario reference; neither is derived from the other.
        /// </summary>
        [DataMember]
        public bool CuentaInventarioTC
        {
            get { return _cuentaInventarioTC; }
            set { _cuentaInventarioTC = value; }
        }
        #endregion

        #region Variables Adicionales
        private TipoCompraVehiculos _tipoMovimientoVehiculo;

        /// <summary>
        /// Vehicle region: plain stored values with no checks between them.
        /// </summary>
        [DataMember]
        public TipoCompraVehiculos TipoMovimientoVehiculo
        {
            get { return _tipoMovimientoVehiculo; }
            set { _tipoMovimientoVehiculo = value; }
        }
        private Vehiculo _vehiculo;

        [DataMember]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }
        private Chofer _chofer;

        [DataMember]
        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }
        private decimal _horometroAnteriorVehiculo;

        [DataMember]
        public decimal HorometroAnteriorVehiculo
        {
            get { return _horometroAnteriorVehiculo; }
            set { _horometroAnteriorVehiculo = value; }
        }
        private decimal _horometroActualVehiculo;

        /// <summary>
        /// Nothing requires HorometroActualVehiculo to be at least HorometroAnteriorVehiculo;
        /// MarcadorAnterior and MarcadorActual are not checked either.
        /// </summary>
        [DataMember]
        public decimal HorometroActualVehiculo
        {
            get { return _horometroActualVehiculo; }
            set { _horometroActualVehiculo = value; }
        }
        private decimal _marcadorVehiculo;

        [DataMember]
        public decimal MarcadorVehiculo
        {
            get { return _marcadorVehiculo; }
            set { _marcadorVehiculo = value; }
        }
        private decimal _marcadorAnterior;

        [DataMember]
        public decimal MarcadorAnterior
        {
            get { return _marcadorAnterior; }
            set { _marcadorAnterior = value; }
        }
        private decimal _marcadorActual;

        [DataMember]
        public decimal MarcadorActual
        {
            get { return _marcadorActual; }
            set { _marcadorActual = value; }
        }
        private bool _esGasolina;

        [DataMember]
        public bool EsGasolina
        {
            get { return _esGasolina; }
            set { _esGasolina = value; }
        }
        private string _comentarioMarcadoSurtido;

        [DataMember]
        public string ComentarioMarcadoSurtido
        {
            get { return _comentarioMarcadoSurtido; }
            set { _comentarioMarcadoSurtido = value; }
        }
        private string _contactosOrdenCompra;

        [DataMember]
        public string ContactosOrdenCompra
        {
            get { return _contactosOrdenCompra; }
            set { _contactosOrdenCompra = value; }
        }
        private string _cuentaBancoProveedor;

        [DataMember]
        public string CuentaBancoProveedor
        {
            get { return _cuentaBancoProveedor; }
            set { _cuentaBancoProveedor = value; }
        }

        [DataMember]
        public bool EnviadaEnPlataforma
        {
            // Backed by _enviadaEnPlataforma, which is declared a few lines below.
            get { return _enviadaEnPlataforma; }
            set { _enviadaEnPlataforma = value; }
        }
        private bool _esParaEnvioPlataforma;

        [DataMember]
        public bool EsParaEnvioPlataforma
        {
            get { return _esParaEnvioPlataforma; }
            set { _esParaEnvioPlataforma = value; }
        }
        private bool _enviadaEnPlataforma;
        private int _mes;

        /// <summary>
        /// Mes and Anio are plain ints with no range check and are not derived from FechaEmision.
        /// </summary>
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        private int _anio;

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        private bool _noImprimirCodigoProveedor;

        [DataMember]
        public bool NoImprimirCodigoProveedor
        {
            get { return _noImprimirCodigoProveedor; }
            set { _noImprimirCodigoProveedor = value; }
        }
        private ServicioVehiculo _servicioVehiculo;

        [DataMember]
        public ServicioVehiculo ServicioVehiculo
        {
            get { return _servicioVehiculo; }
            set { _servicioVehiculo = value; }
        }
        private string _idsComprasDetalles;

        [DataMember]
        public string IdsComprasDetalles
        {
            get { return _idsComprasDetalles; }
            set { _idsComprasDetalles = value; }
        }
        private decimal _totalComprobante;

        /// <summary>
        /// A stored amount, separate from the computed Total.
        /// </summary>
        [DataMember]
        public decimal TotalComprobante
        {
            get { return _totalComprobante; }
            set { _totalComprobante = value; }
        }
        private bool _autorizado;

        [DataMember]
        public bool Autorizado
        {
            get { return _autorizado; }
            set { _autorizado = value; }
        }
        private DateTime? _fechaSalidaVehiculo;

        [DataMember]
        public DateTime? FechaSalidaVehiculo
        {
            get { return _fechaSalidaVehiculo; }
            set { _fechaSalidaVehiculo = value; }
        }
        private DateTime? _fechaEstimadaEntregaVehiculo;

        [DataMember]
        public DateTime? FechaEstimadaEntregaVehiculo
        {
            get { return _fechaEstimadaEntregaVehiculo; }
            set { _fechaEstimadaEntregaVehiculo = value; }
        }
        #endregion

        #region Politica Nueva
        private int _metodoPagoSAT;

        /// <summary>
        /// An int, separate from the typed FormaPagoSAT and from FormulaMetodoPago; nothing maps
        /// one onto the other.
        /// </summary>
        [DataMember]
        public int MetodoPagoSAT
        {
            get { return _metodoPagoSAT; }
            set { _metodoPagoSAT = value; }
        }
        private c_UsoCFDI _usoCFDI;

        [DataMember]
        public c_UsoCFDI UsoCFDI
        {
            get { return _usoCFDI; }
            set { _usoCFDI = value; }
        }
        private c_FormaPago _formaPagoSAT;

        [DataMember]
        public c_FormaPago FormaPagoSAT
        {
            get { return _formaPagoSAT; }
            set { _formaPagoSAT = value; }
        }
        #endregion
        #region Variables Envio Plataforma
        private DateTime? _fechaLimiteEnvioPlataforma;

        /// <summary>
        /// Shipping region: strings and flags stored as given, with no validation or links between
        /// them.
        /// </summary>
        [DataMember]
        public DateTime? FechaLimiteEnvioPlataforma
        {
            get { return _fechaLimiteEnvioPlataforma; }
            set { _fechaLimiteEnvioPlataforma = value; }
        }
        private string _condicionCompraEnvio;

        [DataMember]
        public string CondicionCompraEnvio
        {
            get { return _condicionCompraEnvio; }
            set { _condicionCompraEnvio = value; }
        }
        private string _origenProductoEnvio;

        [DataMember]
        public string OrigenProductoEnvio
        {
            get { return _origenProductoEnvio; }
            set { _origenProductoEnvio = value; }
        }
        private string _calidadProductoEnvio;

        [DataMember]
        public string CalidadProductoEnvio
        {
            get { return _calidadProductoEnvio; }
            set { _calidadProductoEnvio = value; }
        }
        private string _eTDEnvio;

        [DataMember]
        public string ETDEnvio
        {
            get { return _eTDEnvio; }
            set { _eTDEnvio = value; }
        }
        private string _origenEnvio;

        [DataMember]
        public string OrigenEnvio
        {
            get { return _origenEnvio; }
            set { _origenEnvio = value; }
        }
        private string _eTAMexicoEnvio;

        [DataMember]
        public string ETAMexicoEnvio
        {
            get { return _eTAMexicoEnvio; }
            set { _eTAMexicoEnvio = value; }
        }
        private string _puertoDestinoEnvio;

        [DataMember]
        public string PuertoDestinoEnvio
        {
            get { return _puertoDestinoEnvio; }
            set { _puertoDestinoEnvio = value; }
        }
        private string _condicionPagoEnvio;

        [DataMember]
        public string CondicionPagoEnvio
        {
            get { return _condicionPagoEnvio; }
            set { _condicionPagoEnvio = value; }
        }
        private string _observacionesImpEnvio;

        [DataMember]
        public string ObservacionesImpEnvio
        {
            get { return _observacionesImpEnvio; }
            set { _observacionesImpEnvio = value; }
        }
        private string _detallePaqueteEnvio;

        [DataMember]
        public string DetallePaqueteEnvio
        {
            get { return _detallePaqueteEnvio; }
            set { _detallePaqueteEnvio = value; }
        }
        private string _tarimasEnvio;

        [DataMember]
        public string TarimasEnvio
        {
            get { return _tarimasEnvio; }
            set { _tarimasEnvio = value; }
        }
        private string _fabricanteEnvio;

        [DataMember]
        public string FabricanteEnvio
        {
            get { return _fabricanteEnvio; }
            set { _fabricanteEnvio = value; }
        }
        private bool _facturaEnvio;

        /// <summary>
        /// Each of these flags is independent; none sets or clears another.
        /// </summary>
        [DataMember]
        public bool FacturaEnvio
        {
            get { return _facturaEnvio; }
            set { _facturaEnvio = value; }
        }
        private bool _bajoEspecifAprobEnvio;

        [DataMember]
        public bool BajoEspecifAprobEnvio
        {
            get { return _bajoEspecifAprobEnvio; }
            set { _bajoEspecifAprobEnvio = value; }
        }
        private bool _mSDSFabricanteEnvio;

        [DataMember]
        public bool MSDSFabricanteEnvio
        {
            get { return _mSDSFabricanteEnvio; }
            set { _mSDSFabricanteEnvio = value; }
        }
        private bool _listaEmpaqueEnvio;

        [DataMember]
        public bool ListaEmpaqueEnvio
        {
            get { return _listaEmpaqueEnvio; }
            set { _listaEmpaqueEnvio = value; }
        }
        private bool _numeroRastreoEnvio;

        [DataMember]
        public bool NumeroRastreoEnvio
        {
            get { return _numeroRastreoEnvio; }
            set { _numeroRastreoEnvio = value; }
        }
        private bool _seguroCdMexicoEnvio;

        [DataMember]
        public bool SeguroCdMexicoEnvio
        {
            get { return _seguroCdMexicoEnvio; }
            set { _seguroCdMexicoEnvio = value; }
        }
        private bool _kosherEnvio;

        [DataMember]
        public bool KosherEnvio
        {
            get { return _kosherEnvio; }
            set { _kosherEnvio = value; }
        }
        private bool _certificadoOrigenEnvio;

        [DataMember]
        public bool CertificadoOrigenEnvio
        {
            get { return _certificadoOrigenEnvio; }
            set { _certificadoOrigenEnvio = value; }
        }
        private bool _certificadoFumigacionTarima;

        [DataMember]
        public bool CertificadoFumigacionTarima
        {
            get { return _certificadoFumigacionTarima; }
            set { _certificadoFumigacionTarima = value; }
        }
        private bool _otrosEnvio;

        [DataMember]
        public bool OtrosEnvio
        {
            get { return _otrosEnvio; }
            set { _otrosEnvio = value; }
        }
        private string _descripcionOtrosEnvio;

        /// <summary>
        /// Kept whether or not OtrosEnvio is true.
        /// </summary>
        [DataMember]
        public string DescripcionOtrosEnvio
        {
            get { return _descripcionOtrosEnvio; }
            set { _descripcionOtrosEnvio = value; }
        }
        #endregion
        #region Variables Nuevas para las compras
        #region CFD
        #region Campos Adicionales
        private decimal _porcAlternativaPrecioVenta;

        /// <summary>
        /// Stored as given; nothing here applies it to a price.
        /// </summary>
        [DataMember]
        public decimal PorcAlternativaPrecioVenta
        {
            get { return _porcAlternativaPrecioVenta; }
            set { _porcAlternativaPrecioVenta = value; }
        }
        private bool _fechaEntregaMovCXP;

        /// <summary>
        /// A bool, whatever its name suggests.
        /// </summary>
        [DataMember]
        public bool FechaEntregaMovCXP
        {
            get { return _fechaEntregaMovCXP; }
            set { _fechaEntregaMovCXP = value; }
        }
        private string _afectaSerie;

        [DataMember]
        public string AfectaSerie
        {
            get { return _afectaSerie; }
            set { _afectaSerie = value; }
        }
        private long _afectaFolio;

        /// <summary>
        /// Defaults to 0, unlike the nullable DocumentoAfectaCxpFolio, so 0 cannot be told apart
        /// from unset.
        /// </summary>
        [DataMember]
        public long AfectaFolio
        {
            get { return _afectaFolio; }
            set { _afectaFolio = value; }
        }
        private int _numDiasProntoPago;

        [DataMember]
        public int NumDiasProntoPago
        {
            get { return _numDiasProntoPago; }
            set { _numDiasProntoPago = value; }
        }
        private DateTime? _fechaProntoPago;

        /// <summary>
        /// Not computed from FechaEmision or NumDiasProntoPago; it must be set on its own.
        /// </summary>
        [DataMember]
        public DateTime? FechaProntoPago
        {
            get { return _fechaProntoPago; }
            set { _fechaProntoPago = value; }
        }

        /// <summary>
        /// Backed by _idSerie, declared at the top of the class; independent of the Serie string.
        /// </summary>
        [DataMember]
        public int IdSerie
        {
            get { return _idSerie; }
            set { _idSerie = value; }
        }
        private string _serieFoliosCopiados;

        [DataMember]
        public string SerieFoliosCopiados
        {
            get { return _serieFoliosCopiados; }
            set { _serieFoliosCopiados = value; }
        }
        private bool procesoInventario;

        /// <summary>
        /// Backed by the field procesoInventario, whose name lacks the underscore prefix.
        /// </summary>
        [DataMember]
        public bool ProcesoInventario
        {
            get { return procesoInventario; }
            set { procesoInventario = value; }
        }
        private decimal _totalCantidadKilos;

        /// <summary>
        /// A stored quantity; nothing here adds it up from the lines.
        /// </summary>
        [DataMember]
        public decimal TotalCantidadKilos
        {
            get { return _totalCantidadKilos; }
            set { _totalCantidadKilos = value; }
        }
        private string _comentarioTablero;

        [DataMember]
        public string ComentarioTablero
        {
            get { return _comentarioTablero; }
            set { _comentarioTablero = value; }
        }
        private AgenciaAduanera _agenciaAduanera;

        [DataMember]
        public AgenciaAduanera AgenciaAduanera
        {
            get { return _agenciaAduanera; }
            set { _agenciaAduanera = value; }
        }
        #endregion

        #region Variables para Reportes
        private Paqueteria _paqueteria;

        [DataMember]
        public Paqueteria Paqueteria
        {
            get { return _paqueteria; }
            set { _paqueteria = value; }
        }
        private Departamento _departamento;

        [DataMember]
        public Departamento Departamento
        {
            get { return _departamento; }
            set { _departamento = value; }
        }
        private string _numPedimento;

        [DataMember]
        public string NumPedimento
        {
            get { return _numPedimento; }
            set { _numPedimento = value; }
        }
        private DateTime? _fechaImportacion;

        [DataMember]
        public DateTime? FechaImportacion
        {
            get { return _fechaImportacion; }
            set { _fechaImportacion = value; }
        }
        private string _entregaEnAgenciaAduanal;

        [DataMember]
        public string EntregaEnAgenciaAduanal
        {
            get { return _entregaEnAgenciaAduanal; }
            set { _entregaEnAgenciaAduanal = value; }
        }
        private string _agenciaAduanal;

        [DataMember]
        public string AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set { _agenciaAduanal = value; }
        }
        private string _aduana;

        [DataMember]
        public string Aduana
        {
            get { return _aduana; }
            set { _aduana = value; }
        }
        private decimal _porcPrecioVenta;
        
        [DataMember]
        public decimal PorcPrecioVenta
        {
            get { return _porcPrecioVenta; }
            set { _porcPrecioVenta = value; }
        }
        private decimal _porcientoIVA;
        
        /// <summary>
        /// Stored as given; the tax totals above read line tax entries, not this value.
        /// </summary>
        [DataMember]
        public decimal PorcientoIVA
        {
            get { return _porcientoIVA; }
            set { _porcientoIVA = value; }
        }
        private string _numeroGuia;
        
        [DataMember]
        public string NumeroGuia
        {
            get { return _numeroGuia; }
            set { _numeroGuia = value; }
        }
        private bool _noImprimirPrecios;
        
        /// <summary>
        /// A flag with no effect on any total here.
        /// </summary>
        [DataMember]
        public bool NoImprimirPrecios
        {
            get { return _noImprimirPrecios; }
            set { _noImprimirPrecios = value; }
        }
        private InformacionMedicaCompra _informacionMedica;

        [DataMember]
        public InformacionMedicaCompra InformacionMedica
        {
            get { return _informacionMedica; }
            set { _informacionMedica = value; }
        }
        #endregion

        #region Variables para Estimaciones
        private string _facturaProveedor;

        [DataMember]
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
        private string _numeroNotaCredito;

        [DataMember]
        public string NumeroNotaCredito
        {
            get { return _numeroNotaCredito; }
            set { _numeroNotaCredito = value; }
        }
        #endregion

        #region Manejo de Pagos
        private int _numPagAntRel;

        /// <summary>
        /// A stored count; nothing here counts Pagos or AnticiposConSaldoCXP to fill it.
        /// </summary>
        [DataMember]
        public int NumPagAntRel
        {
            get { return _numPagAntRel; }
            set { _numPagAntRel = value; }
        }
        #endregion

        #region Campos para Reformas CFD
        [DataMember]
        public EstatusCompra EstatusCompras
        {
            get { return _estatusCompra; }
            set { _estatusCompra = value; }
        }
        #endregion
        #endregion
        #region Cargos Extras
        private IList<CargoExtraCompra> _cargosExtras;

        /// <summary>
        /// Null until assigned; no computed total in this class includes these charges.
        /// </summary>
        [DataMember]
        public IList<CargoExtraCompra> CargosExtras
        {
            get { return _cargosExtras; }
            set { _cargosExtras = value; }
        }
        private IList<CargoFletePorPieza> _cargoFletePorPieza;

        /// <summary>
        /// Null until assigned, and kept apart from CargosExtras.
        /// </summary>
        [DataMember]
        public IList<CargoFletePorPieza> CargoFletePorPieza
        {
            get { return _cargoFletePorPieza; }
            set { _cargoFletePorPieza = value; }
        }
        #endregion
        #region Copia
        private TipoComprobanteCompraDTO _tipoComprobanteCompraCopia;

        /// <summary>
        /// The copy type, serie and folio are stored separately from DocuFuenteTipo,
        /// DocuFuenteSerie and DocuFuenteFolio, and nothing syncs them.
        /// </summary>
        [DataMember]
        public TipoComprobanteCompraDTO TipoComprobanteCompraCopia
        {
            get { return _tipoComprobanteCompraCopia; }
            set { _tipoComprobanteCompraCopia = value; }
        }
        private string _serieDocumentoCopia;

        [DataMember]
        public string SerieDocumentoCopia
        {
            get { return _serieDocumentoCopia; }
            set { _serieDocumentoCopia = value; }
        }
        private long _folioDocumentoCopia;

        [DataMember]
        public long FolioDocumentoCopia
        {
            get { return _folioDocumentoCopia; }
            set { _folioDocumentoCopia = value; }
        }
        #endregion
        #endregion

        #region Formulas
        private FormaPago _formulaFormaPago;
        /// <summary>
        /// No DataMember, so FormulaFormaPago and FormulaMetodoPago are null after deserialization.
        /// </summary>
        public FormaPago FormulaFormaPago
        {
            get { return _formulaFormaPago; }
            set { _formulaFormaPago = value; }
        }
        private MetodoPago _formulaMetodoPago;
        public MetodoPago FormulaMetodoPago
        {
            get { return _formulaMetodoPago; }
            set { _formulaMetodoPago = value; }
        }
        #endregion
    }
}
