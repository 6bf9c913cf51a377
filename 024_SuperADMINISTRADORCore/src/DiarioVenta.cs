/*
 * Holds sales-document report data in plain mutable objects. DiarioVenta carries one document's
 * identity, amounts, taxes, classification, people and the counters and totals a report fills in.
 * DiarioVentaAcumulado carries one summary row labelled by NombreCuenta. Apart from RenderPagoA,
 * which turns the PagoA code into a label, every property only reads or writes its own backing
 * field, so all arithmetic and checks belong to whoever fills these objects. The two
 * ObservableCollection subclasses give typed lists of each class, and only DiarioVentaAcumulado is
 * marked for data-contract serialization.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// There is no constructor, so every field starts at its default: 0 for numbers, false for the
    /// bools, and null for strings and nullable dates. The class does not implement
    /// INotifyPropertyChanged, so a view bound to an instance does not refresh when a property is
    /// set after display; only the containing ListaDiarioVenta reports items being added or
    /// removed.
    /// </summary>
    public class DiarioVenta
    {
        /// <summary>
        /// _id and _idVenta are separate long values, and nothing in this class keeps them equal or
        /// links one to the other; the same holds for _empresaClave and _idEmpresa.
        /// </summary>
        private long _id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _clienteClave;
        private string _clienteNombre;
        /// <summary>
        /// Nullable, so a missing date reads as null rather than DateTime.MinValue; reading
        /// Fecha.Value when it is null throws InvalidOperationException, so readers should check
        /// HasValue first.
        /// </summary>
        private DateTime? _fecha;
        private string _serie;
        /// <summary>
        /// Serie and Folio are stored separately, as a string and a long; nothing here formats or
        /// validates the pair.
        /// </summary>
        private long _folio;
        /// <summary>
        /// A plain bool with no link to _fechaCancelacion in this class, so a row can carry a
        /// cancellation date with Estado either true or false.
        /// </summary>
        private bool _estado;
        private string _docuAfecSerie;
        /// <summary>
        /// Nullable, unlike _folio, so a row with no affected document can leave the folio null
        /// while _docuAfecSerie stays a separate string. It is exposed through the lowercase
        /// property documentoAfectaFolio.
        /// </summary>
        private long? _documentoAfectaFolio;
        /// <summary>
        /// Not recomputed from the subtotal and taxes. For example, with SubTotal 100 and IVA 16
        /// set and Total never assigned, Total still reads 0.
        /// </summary>
        private decimal _total;
        private DateTime? _fechaCancelacion;
        /// <summary>
        /// Held apart from _fecha as a full nullable DateTime; no code here merges the date of one
        /// with the time of the other.
        /// </summary>
        private DateTime? _horaEmision;
        private int _documentoClave;
        private int _monedaClave;
        /// <summary>
        /// The amounts in this class are never converted with the exchange rate. A Total of 50 with
        /// TipoCambio 20 still reads 50, so any conversion to another currency is the caller's job.
        /// </summary>
        private decimal _tipoCambioClave;
        private decimal _tipoCambio;
        private decimal _subTotal;
        private decimal _iva;
        /// <summary>
        /// The per-document tax amounts (IEPS, local tax, ISR and IVA withheld) are independent
        /// values, and none of them is added to or subtracted from Total here.
        /// </summary>
        private decimal _iEPSTrasladado;
        private decimal _impuestoLocal;
        private decimal _iSRRetenido;
        private decimal _iVARetenido;
        private long _idVenta;
        private int _idEmpresa;
        /// <summary>
        /// _tipoIeps is free text, and _subTotalIeps and _subTotalQueGravaIva are stored bases
        /// rather than values derived from _subTotal.
        /// </summary>
        private string _tipoIeps;
        private decimal _subTotalIeps;
        private decimal _subTotalQueGravaIva;
        private string _documentoNombre;
        /// <summary>
        /// The seven Tot fields mirror the seven per-document amounts (subtotal, IEPS, IVA, local
        /// tax, ISR withheld, IVA withheld, total). Nothing here sums documents into them, so they
        /// hold whatever the report assigns.
        /// </summary>
        private decimal _subTotalTot;
        private decimal _iEPSTrasladadoTot;
        private decimal _iVATot;
        private decimal _impuestoLocalTot;
        private decimal _iSRRetenidoTot;
        private decimal _iVARetenidoTot;
        private decimal _totalTot;
        /// <summary>
        /// Rates are stored exactly as given, with no check of scale (for example 16 versus 0.16).
        /// _numImpuestos is not counted from how many of these rates are non-zero.
        /// </summary>
        private decimal _iVAPorc;
        private decimal _iEPSTrasladadoPorc;
        private decimal _impuestoLocalPorc;
        private decimal _iSRRetenidoPorc;
        private decimal _iVARetenidoPorc;
        private int _numImpuestos;
        /// <summary>
        /// _cuentaVentaNoVentaTipo is an int code with no mapping in this class, unlike PagoA,
        /// which has RenderPagoA.
        /// </summary>
        private int _cuentaVentaNoVentaTipo;
        private string _cuentaVentaNoVentaAbrev;
        private string _cuentaVentaAbreviacion;
        /// <summary>
        /// Each Origen field sits beside a current value, and _esCambioCuentaVenta and
        /// _cuentaVentaClaveOrigen further down complete the set. No code here sets the flag when
        /// the two differ, so the flag, the origin values and the current values must be filled
        /// together.
        /// </summary>
        private string _cuentaVentaAbreviacionOrigen;
        /// <summary>
        /// The detail-level subtotal, IVA and total are kept apart from the header amounts, and
        /// nothing compares or reconciles the two.
        /// </summary>
        private decimal _subtotalDetalle;
        private decimal _ivaDetalleG;
        private decimal _totalDetalle;
        /// <summary>
        /// Counters are plain ints that nothing in this class increments. Each of the seven has a
        /// matching Acu field in the group below, paired by name, for example _contContado and
        /// _contContadoAcu.
        /// </summary>
        private int _contContado;
        private int _contCredito;
        private int _contTransito;
        private int _contActF0;
        private string _cuentaVentaNombre;
        private string _cuentaVentaNombreOrigen;
        private string _cuentaNoVentaNombre;
        /// <summary>
        /// Stored as a single string, so any list of missing folios is kept in whatever text form
        /// the caller builds.
        /// </summary>
        private string _folioFaltantes;
        private int _contActF;
        private int _contOtroI;
        private int _contIntClien;
        //Acumulados en el reporte
        private int _contContadoAcu;
        private int _contCreditoAcu;
        private int _contTransitoAcu;
        private int _contActF0Acu;
        private int _contActFAcu;
        private int _contOtroIAcu;
        private int _contIntClienAcu;
        private decimal _cantidad1;
        /// <summary>
        /// An int code read by RenderPagoA, where only 1 and 2 have labels.
        /// </summary>
        private int _pagoA;
        private int _claveVendedor;
        private string _nombreVendedor;
        private int _claveTrabajador;
        private string _nombreTrabajador;
        private int _claveUsuarioElabora;
        private string _NombreUsuarioElabora;
        /// <summary>
        /// Anticipo and AnticipoFacturado each form a subtotal, IVA and total set, stored
        /// separately from the main document amounts.
        /// </summary>
        private decimal _subTotalAnticipo;
        private decimal _ivaAnticipo;
        private decimal _totalAnticipo;
        private decimal _subTotalAnticipoFacturado;
        private decimal _ivaAnticipoFacturado;
        private decimal _totalAnticipoFacturado;
        private bool _esCambioCuentaVenta;
        private int _cuentaVentaClaveOrigen;
        private int _claveGrupoFamilia;
        private string _nombreGrupoFamilia;
        private int _claveGrupoTipoFamilia;
        private string _nombreGrupoTipoFamilia;
        /// <summary>
        /// The discount and the client, document, family-group and family-type totals are all
        /// assigned from outside; none is derived from another field.
        /// </summary>
        private decimal _descuento;
        private decimal _totalCliente;
        private decimal _totalComprobante;
        private decimal _totalGrupoTipoFamilia;
        private decimal _totalGrupoFamilia;
        private int _cuentaVentaEmisionClave;
        private string _cuentaVentaEmisionNombre;
        /// <summary>
        /// A second serie and folio pair with the same string and long shapes as _serie and _folio,
        /// kept independently of them.
        /// </summary>
        private string _serieCopia;
        private long _folioCopia;
        private decimal _utilidadVenta;
        /// <summary>
        /// Not computed from _utilidadVenta and _total. For example, UtilidadVenta 25 and Total 100
        /// leave PorcentajeUtilidadVenta at 0 unless it is set.
        /// </summary>
        private decimal _porcentajeUtilidadVenta;
        private decimal _totalCantidadKilos;
        private string _remisionOC;
        private decimal _totalRep;
        private int _totalRegistros;
        /// <summary>
        /// Kept as a string rather than a Guid, so any text is accepted and no format check or
        /// parsing happens here.
        /// </summary>
        private string _uuid;
        private string _plazoCliente;
        /// <summary>
        /// Amounts come in sets of three (subtotal, IVA, total), one set for each suffix: none,
        /// Cred, Trans, Act0, TransAct, OtroIng and IntClien. That gives seven sets, matching the
        /// seven counters above.
        /// </summary>
        private decimal _totSubtotal;
        private decimal _totIva;
        private decimal _totTotal;
        private decimal _totSubtotalCred;
        private decimal _totIvaCred;
        private decimal _totTotalCred;
        private decimal _totSubtotalTrans;
        private decimal _totIvaTrans;
        private decimal _totTotalTrans;
        private decimal _totSubtotalAct0;
        private decimal _totIvaAct0;
        private decimal _totTotalAct0;
        /// <summary>
        /// The properties that expose these three fields are named TotSubtotalAct, TotIvaAct and
        /// TotTotalAct, without the Trans in the field names.
        /// </summary>
        private decimal _totSubtotalTransAct;
        private decimal _totIvaTransaAct;
        private decimal _totTotalTransAct;
        private decimal _totSubtotalOtroIng;
        private decimal _totIvaOtroIng;
        private decimal _totTotalOtroIng;
        private decimal _totSubtotalIntClien;
        private decimal _totIvaIntClien;
        private decimal _totTotalIntClien;
        /// <summary>
        /// Each Acum field mirrors one field of the non-Acum sets above with the same prefix and
        /// suffix. Nothing here adds one into the other, so both must be filled by the report.
        /// </summary>
        private decimal _totSubtotalAcum;
        private decimal _totIvaAcum;
        private decimal _totTotalAcum;
        private decimal _totSubtotalCredAcum;
        private decimal _totIvaCredAcum;
        private decimal _totTotalCredAcum;
        private decimal _totSubtotalTransAcum;
        private decimal _totIvaTransAcum;
        private decimal _totTotalTransAcum;
        private decimal _totSubtotalAct0Acum;
        private decimal _totIvaAct0Acum;
        private decimal _totTotalAct0Acum;
        private decimal _totSubtotalTransActAcum;
        private decimal _totIvaTransaActAcum;
        private decimal _totTotalTransActAcum;
        private decimal _totSubtotalOtroIngAcum;
        private decimal _totIvaOtroIngAcum;
        private decimal _totTotalOtroIngAcum;
        private decimal _totSubtotalIntClienAcum;
        private decimal _totIvaIntClienAcum;
        private decimal _totTotalIntClienAcum;
        /// <summary>
        /// Client department key and name, stored as given with no lookup.
        /// </summary>
        private int _deptoClienteClave;
        private string _deptoClienteNombre;

        public string Uuid { get { return _uuid; } set { _uuid = value; } }
        public int TotalRegistros { get { return _totalRegistros; } set { _totalRegistros = value; } }
        public decimal TotalRep { get { return _totalRep; } set { _totalRep = value; } }
        public string RemisionOC { get { return _remisionOC; } set { _remisionOC = value; } }
        public decimal TotalCantidadKilos { get { return _totalCantidadKilos; } set { _totalCantidadKilos = value; } }
        public decimal PorcentajeUtilidadVenta { get { return _porcentajeUtilidadVenta; } set { _porcentajeUtilidadVenta = value; } }
        public decimal UtilidadVenta { get { return _utilidadVenta; } set { _utilidadVenta = value; } }
        public string SerieCopia { get { return _serieCopia; } set { _serieCopia = value; } }
        public long FolioCopia { get { return _folioCopia; } set { _folioCopia = value; } }
        public int CuentaVentaEmisionClave { get { return _cuentaVentaEmisionClave; } set { _cuentaVentaEmisionClave = value; } }
        public string CuentaVentaEmisionNombre { get { return _cuentaVentaEmisionNombre; } set { _cuentaVentaEmisionNombre = value; } }
        public decimal TotalGrupoFamilia { get { return _totalGrupoFamilia; } set { _totalGrupoFamilia = value; } }
        public decimal TotalGrupoTipoFamilia { get { return _totalGrupoTipoFamilia; } set { _totalGrupoTipoFamilia = value; } }
        public decimal TotalComprobante { get { return _totalComprobante; } set { _totalComprobante = value; } }
        public decimal TotalCliente { get { return _totalCliente; } set { _totalCliente = value; } }
        public string PlazoCliente { get { return _plazoCliente; } set { _plazoCliente = value; } }
        public decimal Descuento { get { return _descuento; } set { _descuento = value; } }
        public int ClaveGrupoFamilia { get { return _claveGrupoFamilia; } set { _claveGrupoFamilia = value; } }
        public string NombreGrupoFamilia { get { return _nombreGrupoFamilia; } set { _nombreGrupoFamilia = value; } }
        public int ClaveGrupoTipoFamilia { get { return _claveGrupoTipoFamilia; } set { _claveGrupoTipoFamilia = value; } }
        public string NombreGrupoTipoFamilia { get { return _nombreGrupoTipoFamilia; } set { _nombreGrupoTipoFamilia = value; } }
        public int CuentaVentaClaveOrigen { get { return _cuentaVentaClaveOrigen; } set { _cuentaVentaClaveOrigen = value; } }
        public bool EsCambioCuentaVenta { get { return _esCambioCuentaVenta; } set { _esCambioCuentaVenta = value; } }
        public decimal SubTotalAnticipoFacturado { get { return _subTotalAnticipoFacturado; } set { _subTotalAnticipoFacturado = value; } }
        public decimal IvaAnticipoFacturado { get { return _ivaAnticipoFacturado; } set { _ivaAnticipoFacturado = value; } }
        public decimal TotalAnticipoFacturado { get { return _totalAnticipoFacturado; } set { _totalAnticipoFacturado = value; } }
        public decimal SubTotalAnticipo { get { return _subTotalAnticipo; } set { _subTotalAnticipo = value; } }
        public decimal IvaAnticipo { get { return _ivaAnticipo; } set { _ivaAnticipo = value; } }
        public decimal TotalAnticipo { get { return _totalAnticipo; } set { _totalAnticipo = value; } }
        public string NombreUsuarioElabora { get { return _NombreUsuarioElabora; } set { _NombreUsuarioElabora = value; } }
        public string FolioFaltantes { get { return _folioFaltantes; } set { _folioFaltantes = value; } }
        public int ContActF0 { get { return _contActF0; } set { _contActF0 = value; } }
        public int ContActF { get { return _contActF; } set { _contActF = value; } }
        public int ContOtroI { get { return _contOtroI; } set { _contOtroI = value; } }
        public int ContIntClien { get { return _contIntClien; } set { _contIntClien = value; } }
        //Acumulados en el reporte
        public int ContContadoAcu { get { return _contContadoAcu; } set { _contContadoAcu = value; } }
        public int ContCreditoAcu { get { return _contCreditoAcu; } set { _contCreditoAcu = value; } }
        public int ContTransitoAcu { get { return _contTransitoAcu; } set { _contTransitoAcu = value; } }
        public int ContActF0Acu { get { return _contActF0Acu; } set { _contActF0Acu = value; } }
        public int ContActFAcu { get { return _contActFAcu; } set { _contActFAcu = value; } }
        public int ContOtroIAcu { get { return _contOtroIAcu; } set { _contOtroIAcu = value; } }
        public int ContIntClienAcu { get { return _contIntClienAcu; } set { _contIntClienAcu = value; } }

        public string CuentaVentaNombre { get { return _cuentaVentaNombre; } set { _cuentaVentaNombre = value; } }
        public string CuentaVentaNombreOrigen { get { return _cuentaVentaNombreOrigen; } set { _cuentaVentaNombreOrigen = value; } }
        public string CuentaNoVentaNombre { get { return _cuentaNoVentaNombre; } set { _cuentaNoVentaNombre = value; } }
        public int PagoA { get { return _pagoA; } set { _pagoA = value; } }
        /// <summary>
        /// Computed on every read from PagoA and has no setter, so it always follows the current
        /// code. PagoA 1 gives "Contado" and 2 gives "Crédito"; the default 0, a negative value or
        /// 3 all give "Ninguno".
        /// </summary>
        public string RenderPagoA
        {
            get
            {
                switch (PagoA)
                {
                    case 1: return "Contado";
                    case 2: return "Crédito";
                    default: return "Ninguno";
                }
            }
        }
        public int ClaveVendedor { get { return _claveVendedor; } set { _claveVendedor = value; } }
        public string NombreVendedor { get { return _nombreVendedor; } set { _nombreVendedor = value; } }
        public int ClaveTrabajador { get { return _claveTrabajador; } set { _claveTrabajador = value; } }
        public string NombreTrabajador { get { return _nombreTrabajador; } set { _nombreTrabajador = value; } }
        public int ClaveUsuarioElabora { get { return _claveUsuarioElabora; } set { _claveUsuarioElabora = value; } }
        public long Id { get { return _id; } set { _id = value; } }
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        public int ClienteClave { get { return _clienteClave; } set { _clienteClave = value; } }
        public string ClienteNombre { get { return _clienteNombre; } set { _clienteNombre = value; } }
        public DateTime? Fecha { get { return _fecha; } set { _fecha = value; } }
        public string Serie { get { return _serie; } set { _serie = value; } }
        public long Folio { get { return _folio; } set { _folio = value; } }
        public bool Estado { get { return _estado; } set { _estado = value; } }
        public string DocuAfecSerie { get { return _docuAfecSerie; } set { _docuAfecSerie = value; } }
        /// <summary>
        /// Its name starts in lowercase, unlike the other properties, so any code or binding that
        /// refers to it by name must use this exact spelling.
        /// </summary>
        public long? documentoAfectaFolio { get { return _documentoAfectaFolio; } set { _documentoAfectaFolio = value; } }
        /// <summary>
        /// Returns only what was assigned; the subtotal and tax properties below have no effect on
        /// it.
        /// </summary>
        public decimal Total { get { return _total; } set { _total = value; } }
        public DateTime? FechaCancelacion { get { return _fechaCancelacion; } set { _fechaCancelacion = value; } }
        public DateTime? HoraEmision { get { return _horaEmision; } set { _horaEmision = value; } }
        public int DocumentoClave { get { return _documentoClave; } set { _documentoClave = value; } }
        public int MonedaClave { get { return _monedaClave; } set { _monedaClave = value; } }
        public decimal TipoCambioClave { get { return _tipoCambioClave; } set { _tipoCambioClave = value; } }
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; } }
        public decimal SubTotal { get { return _subTotal; } set { _subTotal = value; } }
        public decimal IVA { get { return _iva; } set { _iva = value; } }
        public decimal IEPSTrasladado { get { return _iEPSTrasladado; } set { _iEPSTrasladado = value; } }
        public decimal ImpuestoLocal { get { return _impuestoLocal; } set { _impuestoLocal = value; } }
        public decimal ISRRetenido { get { return _iSRRetenido; } set { _iSRRetenido = value; } }
        public decimal IVARetenido { get { return _iVARetenido; } set { _iVARetenido = value; } }
        public long IdVenta { get { return _idVenta; } set { _idVenta = value; } }
        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }
        public string TipoIeps { get { return _tipoIeps; } set { _tipoIeps = value; } }
        public decimal SubTotalIeps { get { return _subTotalIeps; } set { _subTotalIeps = value; } }
        public decimal SubTotalQueGravaIva { get { return _subTotalQueGravaIva; } set { _subTotalQueGravaIva = value; } }
        public string DocumentoNombre { get { return _documentoNombre; } set { _documentoNombre = value; } }
        public decimal SubTotalTot { get { return _subTotalTot; } set { _subTotalTot = value; } }
        public decimal IEPSTrasladadoTot { get { return _iEPSTrasladadoTot; } set { _iEPSTrasladadoTot = value; } }
        public decimal IVATot { get { return _iVATot; } set { _iVATot = value; } }
        public decimal ImpuestoLocalTot { get { return _impuestoLocalTot; } set { _impuestoLocalTot = value; } }
        public decimal ISRRetenidoTot { get { return _iSRRetenidoTot; } set { _iSRRetenidoTot = value; } }
        public decimal IVARetenidoTot { get { return _iVARetenidoTot; } set { _iVARetenidoTot = value; } }
        public decimal TotalTot { get { return _totalTot; } set { _totalTot = value; } }
        public decimal IVAPorc { get { return _iVAPorc; } set { _iVAPorc = value; } }
        public decimal IEPSTrasladadoPorc { get { return _iEPSTrasladadoPorc; } set { _iEPSTrasladadoPorc = value; } }
        public decimal ImpuestoLocalPorc { get { return _impuestoLocalPorc; } set { _impuestoLocalPorc = value; } }
        public decimal ISRRetenidoPorc { get { return _iSRRetenidoPorc; } set { _iSRRetenidoPorc = value; } }
        public decimal IVARetenidoPorc { get { return _iVARetenidoPorc; } set { _iVARetenidoPorc = value; } }
        public int NumImpuestos { get { return _numImpuestos; } set { _numImpuestos = value; } }
        public int CuentaVentaNoVentaTipo { get { return _cuentaVentaNoVentaTipo; } set { _cuentaVentaNoVentaTipo = value; } }
        public string CuentaVentaNoVentaAbrev { get { return _cuentaVentaNoVentaAbrev; } set { _cuentaVentaNoVentaAbrev = value; } }
        public string CuentaVentaAbreviacion { get { return _cuentaVentaAbreviacion; } set { _cuentaVentaAbreviacion = value; } }
        public string CuentaVentaAbreviacionOrigen { get { return _cuentaVentaAbreviacionOrigen; } set { _cuentaVentaAbreviacionOrigen = value; } }
        public decimal SubtotalDetalle { get { return _subtotalDetalle; } set { _subtotalDetalle = value; } }
        public decimal IvaDetalleG { get { return _ivaDetalleG; } set { _ivaDetalleG = value; } }
        public decimal TotalDetalle { get { return _totalDetalle; } set { _totalDetalle = value; } }
        public int ContContado { get { return _contContado; } set { _contContado = value; } }
        public int ContCredito { get { return _contCredito; } set { _contCredito = value; } }
        public int ContTransito { get { return _contTransito; } set { _contTransito = value; } }

        public int DeptoClienteClave { get { return _deptoClienteClave; } set { _deptoClienteClave = value; } }
        public string DeptoClienteNombre { get { return _deptoClienteNombre; } set { _deptoClienteNombre = value; } }

        public decimal Cantidad1 { get { return _cantidad1; } set { _cantidad1 = value; } }
        public decimal TotSubtotal { get { return _totSubtotal; } set { _totSubtotal = value; } }
        public decimal TotIva { get { return _totIva; } set { _totIva = value; } }
        public decimal TotTotal { get { return _totTotal; } set { _totTotal = value; } }
        public decimal TotSubtotalCred { get { return _totSubtotalCred; } set { _totSubtotalCred = value; } }
        public decimal TotIvaCred { get { return _totIvaCred; } set { _totIvaCred = value; } }
        public decimal TotTotalCred { get { return _totTotalCred; } set { _totTotalCred = value; } }
        public decimal TotSubtotalTrans { get { return _totSubtotalTrans; } set { _totSubtotalTrans = value; } }
        public decimal TotIvaTrans { get { return _totIvaTrans; } set { _totIvaTrans = value; } }
        public decimal TotTotalTrans { get { return _totTotalTrans; } set { _totTotalTrans = value; } }
        public decimal TotSubtotalAct0 { get { return _totSubtotalAct0; } set { _totSubtotalAct0 = value; } }
        public decimal TotIvaAct0 { get { return _totIvaAct0; } set { _totIvaAct0 = value; } }
        public decimal TotTotalAct0 { get { return _totTotalAct0; } set { _totTotalAct0 = value; } }

        /// <summary>
        /// Reads and writes _totSubtotalTransAct, and the next two use _totIvaTransaAct and
        /// _totTotalTransAct. Anyone searching by field name for this set should look under Trans.
        /// </summary>
        public decimal TotSubtotalAct { get { return _totSubtotalTransAct; } set { _totSubtotalTransAct = value; } }
        public decimal TotIvaAct { get { return _totIvaTransaAct; } set { _totIvaTransaAct = value; } }
        public decimal TotTotalAct { get { return _totTotalTransAct; } set { _totTotalTransAct = value; } }
        public decimal TotSubtotalOtroIng { get { return _totSubtotalOtroIng; } set { _totSubtotalOtroIng = value; } }
        public decimal TotIvaOtroIng { get { return _totIvaOtroIng; } set { _totIvaOtroIng = value; } }
        public decimal TotTotalOtroIng { get { return _totTotalOtroIng; } set { _totTotalOtroIng = value; } }
        public decimal TotSubtotalIntClien { get { return _totSubtotalIntClien; } set { _totSubtotalIntClien = value; } }
        public decimal TotIvaIntClien { get { return _totIvaIntClien; } set { _totIvaIntClien = value; } }
        public decimal TotTotalIntClien { get { return _totTotalIntClien; } set { _totTotalIntClien = value; } }

        public decimal TotSubtotalAcum { get { return _totSubtotalAcum; } set { _totSubtotalAcum = value; } }
        public decimal TotIvaAcum { get { return _totIvaAcum; } set { _totIvaAcum = value; } }
        public decimal TotTotalAcum { get { return _totTotalAcum; } set { _totTotalAcum = value; } }
        public decimal TotSubtotalCredAcum { get { return _totSubtotalCredAcum; } set { _totSubtotalCredAcum = value; } }
        public decimal TotIvaCredAcum { get { return _totIvaCredAcum; } set { _totIvaCredAcum = value; } }
        public decimal TotTotalCredAcum { get { return _totTotalCredAcum; } set { _totTotalCredAcum = value; } }
        public decimal TotSubtotalTransAcum { get { return _totSubtotalTransAcum; } set { _totSubtotalTransAcum = value; } }
        public decimal TotIvaTransAcum { get { return _totIvaTransAcum; } set { _totIvaTransAcum = value; } }
        public decimal TotTotalTransAcum { get { return _totTotalTransAcum; } set { _totTotalTransAcum = value; } }
        public decimal TotSubtotalAct0Acum { get { return _totSubtotalAct0Acum; } set { _totSubtotalAct0Acum = value; } }
        public decimal TotIvaAct0Acum { get { return _totIvaAct0Acum; } set { _totIvaAct0Acum = value; } }
        public decimal TotTotalAct0Acum { get { return _totTotalAct0Acum; } set { _totTotalAct0Acum = value; } }

        /// <summary>
        /// As above for the accumulated set, these three use the TransAct fields
        /// _totSubtotalTransActAcum, _totIvaTransaActAcum and _totTotalTransActAcum.
        /// </summary>
        public decimal TotSubtotalActAcum { get { return _totSubtotalTransActAcum; } set { _totSubtotalTransActAcum = value; } }
        public decimal TotIvaActAcum { get { return _totIvaTransaActAcum; } set { _totIvaTransaActAcum = value; } }
        public decimal TotTotalActAcum { get { return _totTotalTransActAcum; } set { _totTotalTransActAcum = value; } }
        public decimal TotSubtotalOtroIngAcum { get { return _totSubtotalOtroIngAcum; } set { _totSubtotalOtroIngAcum = value; } }
        public decimal TotIvaOtroIngAcum { get { return _totIvaOtroIngAcum; } set { _totIvaOtroIngAcum = value; } }
        public decimal TotTotalOtroIngAcum { get { return _totTotalOtroIngAcum; } set { _totTotalOtroIngAcum = value; } }
        public decimal TotSubtotalIntClienAcum { get { return _totSubtotalIntClienAcum; } set { _totSubtotalIntClienAcum = value; } }
        public decimal TotIvaIntClienAcum { get { return _totIvaIntClienAcum; } set { _totIvaIntClienAcum = value; } }
        public decimal TotTotalIntClienAcum { get { return _totTotalIntClienAcum; } set { _totTotalIntClienAcum = value; } }
    }

    /// <summary>
    /// Adds no members. As an ObservableCollection it raises CollectionChanged when items are
    /// added, removed, replaced or cleared, but not when a property changes on an item it already
    /// holds.
    /// </summary>
    public class ListaDiarioVenta : ObservableCollection<DiarioVenta>
    {

    }

    /// <summary>
    /// DataContract makes serialization opt-in: DataContractSerializer writes only members marked
    /// DataMember. All thirteen properties carry the attribute, so a new property left without it
    /// is dropped from serialized output. Because the attributes sit on properties, serialization
    /// goes through the getters and setters, and each element takes its property name, so renaming
    /// a property changes the serialized name.
    /// </summary>
    [DataContract]
    public class DiarioVentaAcumulado
    {
        private long _id;
        private string _nombreCuenta;
        /// <summary>
        /// A count stored as an int and assigned from outside; nothing ties it to how many
        /// DiarioVenta rows exist.
        /// </summary>
        private int _numRegistro;
        private decimal _totalKilos;
        private decimal _subTotal;
        private decimal _ieps;
        private decimal _iva;
        private decimal _impuesto;
        private decimal _isrRetenido;
        private decimal _ivaRetenido;
        private decimal _total;
        /// <summary>
        /// The two label strings are plain data, and either may be null if never set.
        /// </summary>
        private string _etiquetaVenta;
        private string _etiquetaNoVenta;

        [DataMember]
        public long Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public string NombreCuenta { get { return _nombreCuenta; } set { _nombreCuenta = value; } }
        [DataMember]
        public int NumRegistro { get { return _numRegistro; } set { _numRegistro = value; } }
        [DataMember]
        public decimal TotalKilos { get { return _totalKilos; } set { _totalKilos = value; } }
        [DataMember]
        public decimal SubTotal { get { return _subTotal; } set { _subTotal = value; } }
        [DataMember]
        public decimal Ieps { get { return _ieps; } set { _ieps = value; } }
        [DataMember]
        public decimal Iva { get { return _iva; } set { _iva = value; } }
        [DataMember]
        public decimal Impuesto { get { return _impuesto; } set { _impuesto = value; } }
        [DataMember]
        public decimal IsrRetenido { get { return _isrRetenido; } set { _isrRetenido = value; } }
        [DataMember]
        public decimal IvaRetenido { get { return _ivaRetenido; } set { _ivaRetenido = value; } }
        /// <summary>
        /// As in DiarioVenta, this is not derived from SubTotal, Ieps, Iva, Impuesto or the
        /// withheld amounts; it holds only what was assigned.
        /// </summary>
        [DataMember]
        public decimal Total { get { return _total; } set { _total = value; } }
        [DataMember]
        public string EtiquetaVenta { get { return _etiquetaVenta; } set { _etiquetaVenta = value; } }
        [DataMember]
        public string EtiquetaNoVenta { get { return _etiquetaNoVenta; } set { _etiquetaNoVenta = value; } }
    }

    /// <summary>
    /// Adds no members and carries no data-contract attribute of its own; it raises the same
    /// collection events as ListaDiarioVenta.
    /// </summary>
    public class ListaDiarioVentaAcumulado : ObservableCollection<DiarioVentaAcumulado>
    {

    }
}
