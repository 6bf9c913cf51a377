/*
 * Models a Constancia as a large set of field-backed properties: header data (company, branch,
 * voucher type, serie, folio, receptor, dates, users), four totals, one block of fields per
 * section marked by the block comments, and a list of ConstanciaTotalesDetalle rows, each pairing
 * a tax type and a payment type with a base and an amount. No member computes or validates
 * anything, so keeping the totals consistent with the rows, FechaEmision consistent with Anio, Mes
 * and Dia, or a section consistent with the chosen Complemento is up to the code that fills the
 * object. Every section's fields exist on every instance, and unused ones keep their defaults.
 */
using System;

using System.Collections.Generic;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// A new instance has zero decimals and ids, false flags, null strings and references,
    /// FechaEmision equal to DateTime.MinValue and a null Totales list. Unlike
    /// ComprobanteTesoreriaLote, it carries no DataContract or DataMember attributes.
    /// </summary>
    public class Constancia
    {
        /// <summary>
        /// A long that stays 0 until assigned; nothing in this class generates or checks it.
        /// </summary>
        private long _id;
        private Empresa _empresa;
        private Sucursal _sucursal;
        private TipoComprobanteVenta _tipoComprobante;
        /// <summary>
        /// Serie and Folio are kept as separate values; nothing here joins them or checks that a
        /// pair is unique.
        /// </summary>
        private String _serie;
        private long _folio;
        private ConstanciaReceptor _receptor;
        private String _descripcionRetencion;
        /// <summary>
        /// Not nullable, so an unset emission date reads as DateTime.MinValue rather than null, and
        /// code that needs to detect a missing date has to compare against that value.
        /// </summary>
        private DateTime _fechaEmision;
        /// <summary>
        /// Nullable, so null is how this class shows an unset cancellation date; nothing here sets
        /// it, clears it or links it to UsuarioCancela.
        /// </summary>
        private DateTime? _fechaCancelacion;
        /// <summary>
        /// Anio, Mes and Dia are stored apart from _fechaEmision and are not derived from it.
        /// Assigning FechaEmision leaves them at whatever they held, which is 0 on a new instance,
        /// and no range, such as 1 to 12 for Mes, is enforced.
        /// </summary>
        private int _anio;
        private int _mes;
        private int _dia;
        /// <summary>
        /// TipoRetencion and Complemento are independent references; setting Complemento neither
        /// clears nor fills any of the section fields below.
        /// </summary>
        private TipoRetencion _tipoRetencion;
        private ComplementoRetencion _complemento;
        /// <summary>
        /// Both user references start as null, and no code here sets UsuarioCancela when
        /// FechaCancelacion is set.
        /// </summary>
        private UsuarioDTO _usuarioElabora;
        private UsuarioDTO _usuarioCancela;
        /// <summary>
        /// The four totals are stored as given and are never summed from _totales. For example, two
        /// rows with MontoRetenido 10 and 5 leave TotalRetenido at 0 until a caller sets it to 15.
        /// </summary>
        private decimal _totalRetenido;
        private decimal _totalExento;
        private decimal _totalGrabado;
        private decimal _totalOperacion;
        /*arrendamientofideicomiso*/
        private String _arrFideVersion;
        /// <summary>
        /// Each section has its own version string, null until assigned. Its decimal amounts
        /// default to 0, so an unset amount cannot be told apart from an explicit zero. The ArrFide
        /// amounts are independent of each other, and _arrFideMontTotRet is not summed from the
        /// rest.
        /// </summary>
        private String _arrFideDescrMontOtrosConceptDistr;
        private decimal _arrFideMontOtrosConceptDistr;
        private decimal _arrFideMontResFiscDistFibras;
        private decimal _arrFideMontTotRet;
        private decimal _arrFideDeduccCorresp;
        private decimal _arrFideRendimFideicom;
        private decimal _arrFidePagProvEfecPorFiduc;
        /*dividendo o utilidad distribuida*/
        private String _divVersion;
        /// <summary>
        /// The Div amounts are separate decimals; none of them is derived from the others.
        /// </summary>
        private decimal _divMontDivAcumExt;
        private decimal _divMontDivAcumNal;
        private decimal _divMontISRAcredNal;
        private decimal _divTipoSocDistrDiv;
        private decimal _divMontRetExtDivExt;
        private decimal _divMontISRAcredRetExtranjero;
        private decimal _divMontISRAcredRetMexico;
        /// <summary>
        /// Held as given and null by default, like the other catalog-typed fields in the sections
        /// below.
        /// </summary>
        private TipoDividendo _tipoDividendoUtilidad;
        /*enajenacionAcciones*/
        private String _enajVersion;
        /// <summary>
        /// Loss and gain are separate fields; the class does not net one against the other or
        /// require that only one of them be non-zero.
        /// </summary>
        private decimal _enajPerdida;
        private decimal _enajGanancia;
        private String _enajContratoIntemediacion;
        /*fideicomisoNoEmpresarial*/
        private String _fideVersion;
        /// <summary>
        /// The Ingresos and Deducciones fields form parallel groups stored independently; no total
        /// or difference between them is kept.
        /// </summary>
        private decimal _fideIngresosPropDelMontTot;
        private decimal _fideIngresosPartPropAcumDelFideicom;
        private decimal _fideIngresosMontTotEntradasPeriodo;
        private String _fideIngresosConcepto;
        private String _fideDeduccionesPropDelMontTot;
        private decimal _fideDeduccionesPartPropDelFideicom;
        private decimal _fideDeduccionesMontTotEgresPeriodo;
        private String _fideDeduccionesConcepto;
        /*intereses*/
        private String _interesesVersion;
        private decimal _interesesPerdida;
        private decimal _interesesMontIntReal;
        private decimal _interesesMontIntNominal;
        /// <summary>
        /// These flags default to false, so an unset flag cannot be told apart from an explicit
        /// false.
        /// </summary>
        private bool _interesesOperFinancDerivad;
        private bool _interesesRetiroAORESRetInt;
        private bool _interesesSistFinanciero;
        /*interesesHipotecarios*/
        private String _intHipVersion;
        private String _intHipNumContrato;
        /// <summary>
        /// The IntHip amounts are independent decimals; none of them is derived from another or
        /// from _intHipSaldoInsoluto.
        /// </summary>
        private decimal _intHipMontTotIntRealPagDeduc;
        private decimal _intHipMontTotIntNominalesDevYPag;
        private decimal _intHipMontTotIntNominalesDev;
        private decimal _intHipPropDeducDelCredit;
        private decimal _intHipSaldoInsoluto;
        private bool _intHipCreditoDeInstFinanc;
        /*operacionesDerivadas*/
        private String _derivadoVersion;
        /// <summary>
        /// As with the Enaj pair, loss and gain are kept apart and are not netted.
        /// </summary>
        private decimal _derivadoMontPerdDed;
        private decimal _derivadoMontGanAcum;
        /*pagoExtranjeros*/
        private String _pagoExtVersion;
        /// <summary>
        /// This flag does not select which group of fields below is used. The NoBeneficiario and
        /// Beneficiario fields can both hold values at once, and changing the flag clears neither
        /// group.
        /// </summary>
        private bool _pagoExtEsBenefEfectDelCobro;
        private String _pagoExtNoBeneficiarioDescripcionConcepto;
        /// <summary>
        /// The two TipoContribuyente fields and _pagoExtNoBeneficiarioPais are separate references,
        /// each null until assigned, and the same TipoContribuyente instance may be set on both.
        /// </summary>
        private TipoContribuyente _pagoExtNoBeneficiarioConceptoPago;
        private PaisSAT _pagoExtNoBeneficiarioPais;
        private String _pagoExtBeneficiarioDescripcionConcepto;
        private TipoContribuyente _pagoExtBeneficiarioConceptoPago;
        /*planeacionRetiro*/
        private String _planRetVersion;
        private decimal _planRetMontTotRetiradoAnioInmAnt;
        /// <summary>
        /// Each HuboRetiros flag sits beside the amounts for the same period, but nothing ties them
        /// together: a false flag with a non-zero amount is stored as it is.
        /// </summary>
        private bool _planRetHuboRetirosAnioInmAnt;
        private decimal _planRetMontTotExecenteAnioInmAnt;
        private decimal _planRetMontTotExentRetiradoAnioInmAnt;
        private decimal _planRetMontTotRetiradoAnioInmAntPer;
        private bool _planRetHuboRetirosAnioInmAntPer;
        private decimal _planRetMontIntRealesDevengAniooInmAnt;
        private decimal _planRetMontTotAportAnioInmAnterior;
        private bool _planRetSistemaFinanc;
        /*premioPorArrendamiento*/
        private String _premioVersion;
        private decimal _premioMontTotPagoExent;
        private decimal _premioMontTotPagoGrav;
        /// <summary>
        /// Not derived from the exempt and taxed amounts. Setting PremioMontTotPagoExent to 100 and
        /// PremioMontTotPagoGrav to 50 leaves PremioMontTotPago at 0 until it is set to 150.
        /// </summary>
        private decimal _premioMontTotPago;
        private EntidadFederativaSAT _premioEntidadFederativa;
        /*sectorFinanciero*/
        private String _sectorVersion;
        /// <summary>
        /// All sector fields are strings, including the Id, so no numeric format is checked.
        /// </summary>
        private String _sectorDescripFideicom;
        private String _sectorNomFideicom;
        private String _sectorIdFideicom;

        /// <summary>
        /// Not initialized, so on a new instance Totales is null and adding rows through it throws
        /// NullReferenceException until a list is assigned.
        /// </summary>
        private IList<ConstanciaTotalesDetalle> _totales;


        /// <summary>
        /// Each property reads and writes its backing field directly, with no checks and no change
        /// notification.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; } }
        public Empresa Empresa { get { return _empresa; } set { _empresa = value; } }
        public Sucursal Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        public TipoComprobanteVenta TipoComprobante { get { return _tipoComprobante; } set { _tipoComprobante = value; } }
        public String Serie { get { return _serie; } set { _serie = value; } }
        public long Folio { get { return _folio; } set { _folio = value; } }
        public ConstanciaReceptor Receptor { get { return _receptor; } set { _receptor = value; } }
        public String DescripcionRetencion { get { return _descripcionRetencion; } set { _descripcionRetencion = value; } }
        public DateTime FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }
        public DateTime? FechaCancelacion { get { return _fechaCancelacion; } set { _fechaCancelacion = value; } }
        public int Anio { get { return _anio; } set { _anio = value; } }
        public int Mes { get { return _mes; } set { _mes = value; } }
        public int Dia { get { return _dia; } set { _dia = value; } }
        public TipoRetencion TipoRetencion { get { return _tipoRetencion; } set { _tipoRetencion = value; } }
        public ComplementoRetencion Complemento { get { return _complemento; } set { _complemento = value; } }
        public UsuarioDTO UsuarioElabora { get { return _usuarioElabora; } set { _usuarioElabora = value; } }
        public UsuarioDTO UsuarioCancela { get { return _usuarioCancela; } set { _usuarioCancela = value; } }
        /// <summary>
        /// These setters accept any decimal, including negative values; nothing here rounds them or
        /// compares them.
        /// </summary>
        public decimal TotalRetenido { get { return _totalRetenido; } set { _totalRetenido = value; } }
        public decimal TotalExento { get { return _totalExento; } set { _totalExento = value; } }
        public decimal TotalGrabado { get { return _totalGrabado; } set { _totalGrabado = value; } }
        public decimal TotalOperacion { get { return _totalOperacion; } set { _totalOperacion = value; } }

        /*****ARRENDAMIENTOFIDEICOMISO******/
        public String ArrFideVersion { get { return _arrFideVersion; } set { _arrFideVersion = value; } }
        /// <summary>
        /// The section properties mirror their fields one to one, and every instance exposes every
        /// section, whatever its Complemento or TipoRetencion refers to.
        /// </summary>
        public String ArrFideDescrMontOtrosConceptDistr { get { return _arrFideDescrMontOtrosConceptDistr; } set { _arrFideDescrMontOtrosConceptDistr = value; } }
        public decimal ArrFideMontOtrosConceptDistr { get { return _arrFideMontOtrosConceptDistr; } set { _arrFideMontOtrosConceptDistr = value; } }
        public decimal ArrFideMontResFiscDistFibras { get { return _arrFideMontResFiscDistFibras; } set { _arrFideMontResFiscDistFibras = value; } }
        public decimal ArrFideMontTotRet { get { return _arrFideMontTotRet; } set { _arrFideMontTotRet = value; } }
        public decimal ArrFideDeduccCorresp { get { return _arrFideDeduccCorresp; } set { _arrFideDeduccCorresp = value; } }
        public decimal ArrFideRendimFideicom { get { return _arrFideRendimFideicom; } set { _arrFideRendimFideicom = value; } }
        public decimal ArrFidePagProvEfecPorFiduc { get { return _arrFidePagProvEfecPorFiduc; } set { _arrFidePagProvEfecPorFiduc = value; } }

        /*****DIVIDENDO/UTILIDAD DISTRIBUIDA******/
        public String DivVersion { get { return _divVersion; } set { _divVersion = value; } }
        public decimal DivMontDivAcumExt { get { return _divMontDivAcumExt; } set { _divMontDivAcumExt = value; } }
        public decimal DivMontDivAcumNal { get { return _divMontDivAcumNal; } set { _divMontDivAcumNal = value; } }
        public decimal DivMontISRAcredNal { get { return _divMontISRAcredNal; } set { _divMontISRAcredNal = value; } }
        public decimal DivTipoSocDistrDiv { get { return _divTipoSocDistrDiv; } set { _divTipoSocDistrDiv = value; } }
        public decimal DivMontRetExtDivExt { get { return _divMontRetExtDivExt; } set { _divMontRetExtDivExt = value; } }
        public decimal DivMontISRAcredRetExtranjero { get { return _divMontISRAcredRetExtranjero; } set { _divMontISRAcredRetExtranjero = value; } }
        public decimal DivMontISRAcredRetMexico { get { return _divMontISRAcredRetMexico; } set { _divMontISRAcredRetMexico = value; } }
        public TipoDividendo TipoDividendoUtilidad { get { return _tipoDividendoUtilidad; } set { _tipoDividendoUtilidad = value; } }

        /*****ENAJENACIONACCIONES******/
        public String EnajVersion { get { return _enajVersion; } set { _enajVersion = value; } }
        public decimal EnajPerdida { get { return _enajPerdida; } set { _enajPerdida = value; } }
        public decimal EnajGanancia { get { return _enajGanancia; } set { _enajGanancia = value; } }
        /// <summary>
        /// Stored as a string with no format check.
        /// </summary>
        public String EnajContratoIntemediacion { get { return _enajContratoIntemediacion; } set { _enajContratoIntemediacion = value; } }

        /*****FINEICOMISONOEMPRESARIAL******/
        public String FideVersion { get { return _fideVersion; } set { _fideVersion = value; } }
        public decimal FideIngresosPropDelMontTot { get { return _fideIngresosPropDelMontTot; } set { _fideIngresosPropDelMontTot = value; } }
        public decimal FideIngresosPartPropAcumDelFideicom { get { return _fideIngresosPartPropAcumDelFideicom; } set { _fideIngresosPartPropAcumDelFideicom = value; } }
        public decimal FideIngresosMontTotEntradasPeriodo { get { return _fideIngresosMontTotEntradasPeriodo; } set { _fideIngresosMontTotEntradasPeriodo = value; } }
        public String FideIngresosConcepto { get { return _fideIngresosConcepto; } set { _fideIngresosConcepto = value; } }
        public String FideDeduccionesPropDelMontTot { get { return _fideDeduccionesPropDelMontTot; } set { _fideDeduccionesPropDelMontTot = value; } }
        public decimal FideDeduccionesPartPropDelFideicom { get { return _fideDeduccionesPartPropDelFideicom; } set { _fideDeduccionesPartPropDelFideicom = value; } }
        public decimal FideDeduccionesMontTotEgresPeriodo { get { return _fideDeduccionesMontTotEgresPeriodo; } set { _fideDeduccionesMontTotEgresPeriodo = value; } }
        public String FideDeduccionesConcepto { get { return _fideDeduccionesConcepto; } set { _fideDeduccionesConcepto = value; } }

        /*****INTERESES******/
        public String InteresesVersion { get { return _interesesVersion; } set { _interesesVersion = value; } }
        public decimal InteresesPerdida { get { return _interesesPerdida; } set { _interesesPerdida = value; } }
        public decimal InteresesMontIntReal { get { return _interesesMontIntReal; } set { _interesesMontIntReal = value; } }
        public decimal InteresesMontIntNominal { get { return _interesesMontIntNominal; } set { _interesesMontIntNominal = value; } }
        public bool InteresesOperFinancDerivad { get { return _interesesOperFinancDerivad; } set { _interesesOperFinancDerivad = value; } }
        public bool InteresesRetiroAORESRetInt { get { return _interesesRetiroAORESRetInt; } set { _interesesRetiroAORESRetInt = value; } }
        public bool InteresesSistFinanciero { get { return _interesesSistFinanciero; } set { _interesesSistFinanciero = value; } }

        /*****INTERESESHIPOTECARIOS******/
        public String IntHipVersion { get { return _intHipVersion; } set { _intHipVersion = value; } }
        public String IntHipNumContrato { get { return _intHipNumContrato; } set { _intHipNumContrato = value; } }
        public decimal IntHipMontTotIntRealPagDeduc { get { return _intHipMontTotIntRealPagDeduc; } set { _intHipMontTotIntRealPagDeduc = value; } }
        public decimal IntHipMontTotIntNominalesDevYPag { get { return _intHipMontTotIntNominalesDevYPag; } set { _intHipMontTotIntNominalesDevYPag = value; } }
        public decimal IntHipMontTotIntNominalesDev { get { return _intHipMontTotIntNominalesDev; } set { _intHipMontTotIntNominalesDev = value; } }
        public decimal IntHipPropDeducDelCredit { get { return _intHipPropDeducDelCredit; } set { _intHipPropDeducDelCredit = value; } }
        public decimal IntHipSaldoInsoluto { get { return _intHipSaldoInsoluto; } set { _intHipSaldoInsoluto = value; } }
        public bool IntHipCreditoDeInstFinanc { get { return _intHipCreditoDeInstFinanc; } set { _intHipCreditoDeInstFinanc = value; } }

        /*****OPERACIONES DERVIADAS******/
        public String DerivadoVersion { get { return _derivadoVersion; } set { _derivadoVersion = value; } }
        public decimal DerivadoMontPerdDed { get { return _derivadoMontPerdDed; } set { _derivadoMontPerdDed = value; } }
        public decimal DerivadoMontGanAcum { get { return _derivadoMontGanAcum; } set { _derivadoMontGanAcum = value; } }

        /*****PAGO EXTRANJEROS******/
        public String PagoExtVersion { get { return _pagoExtVersion; } set { _pagoExtVersion = value; } }
        public bool PagoExtEsBenefEfectDelCobro { get { return _pagoExtEsBenefEfectDelCobro; } set { _pagoExtEsBenefEfectDelCobro = value; } }
        public String PagoExtNoBeneficiarioDescripcionConcepto { get { return _pagoExtNoBeneficiarioDescripcionConcepto; } set { _pagoExtNoBeneficiarioDescripcionConcepto = value; } }
        public TipoContribuyente PagoExtNoBeneficiarioConceptoPago { get { return _pagoExtNoBeneficiarioConceptoPago; } set { _pagoExtNoBeneficiarioConceptoPago = value; } }
        public PaisSAT PagoExtNoBeneficiarioPais { get { return _pagoExtNoBeneficiarioPais; } set { _pagoExtNoBeneficiarioPais = value; } }
        public String PagoExtBeneficiarioDescripcionConcepto { get { return _pagoExtBeneficiarioDescripcionConcepto; } set { _pagoExtBeneficiarioDescripcionConcepto = value; } }
        public TipoContribuyente PagoExtBeneficiarioConceptoPago { get { return _pagoExtBeneficiarioConceptoPago; } set { _pagoExtBeneficiarioConceptoPago = value; } }


        /*****PLANEACION RETIRO******/
        public String PlanRetVersion { get { return _planRetVersion; } set { _planRetVersion = value; } }
        public decimal PlanRetMontTotRetiradoAnioInmAnt { get { return _planRetMontTotRetiradoAnioInmAnt; } set { _planRetMontTotRetiradoAnioInmAnt = value; } }
        public bool PlanRetHuboRetirosAnioInmAnt { get { return _planRetHuboRetirosAnioInmAnt; } set { _planRetHuboRetirosAnioInmAnt = value; } }
        public decimal PlanRetMontTotExecenteAnioInmAnt { get { return _planRetMontTotExecenteAnioInmAnt; } set { _planRetMontTotExecenteAnioInmAnt = value; } }
        public decimal PlanRetMontTotExentRetiradoAnioInmAnt { get { return _planRetMontTotExentRetiradoAnioInmAnt; } set { _planRetMontTotExentRetiradoAnioInmAnt = value; } }
        public decimal PlanRetMontTotRetiradoAnioInmAntPer { get { return _planRetMontTotRetiradoAnioInmAntPer; } set { _planRetMontTotRetiradoAnioInmAntPer = value; } }
        public bool PlanRetHuboRetirosAnioInmAntPer { get { return _planRetHuboRetirosAnioInmAntPer; } set { _planRetHuboRetirosAnioInmAntPer = value; } }
        public decimal PlanRetMontIntRealesDevengAniooInmAnt { get { return _planRetMontIntRealesDevengAniooInmAnt; } set { _planRetMontIntRealesDevengAniooInmAnt = value; } }
        public decimal PlanRetMontTotAportAnioInmAnterior { get { return _planRetMontTotAportAnioInmAnterior; } set { _planRetMontTotAportAnioInmAnterior = value; } }
        public bool PlanRetSistemaFinanc { get { return _planRetSistemaFinanc; } set { _planRetSistemaFinanc = value; } }

        /*****PREMIO POR ARRENDAMIENTO******/
        public String PremioVersion { get { return _premioVersion; } set { _premioVersion = value; } }
        public decimal PremioMontTotPagoExent { get { return _premioMontTotPagoExent; } set { _premioMontTotPagoExent = value; } }
        public decimal PremioMontTotPagoGrav { get { return _premioMontTotPagoGrav; } set { _premioMontTotPagoGrav = value; } }
        public decimal PremioMontTotPago { get { return _premioMontTotPago; } set { _premioMontTotPago = value; } }
        public EntidadFederativaSAT PremioEntidadFederativa { get { return _premioEntidadFederativa; } set { _premioEntidadFederativa = value; } }

        /*****SECTOR FINANCIERO******/
        public String SectorVersion { get { return _sectorVersion; } set { _sectorVersion = value; } }
        public String SectorDescripFideicom { get { return _sectorDescripFideicom; } set { _sectorDescripFideicom = value; } }
        public String SectorNomFideicom { get { return _sectorNomFideicom; } set { _sectorNomFideicom = value; } }
        public String SectorIdFideicom { get { return _sectorIdFideicom; } set { _sectorIdFideicom = value; } }


        /// <summary>
        /// The getter returns the stored list itself, so rows that callers add or remove change
        /// this object's Totales directly. Assigning a new list replaces the reference without
        /// copying it.
        /// </summary>
        public IList<ConstanciaTotalesDetalle> Totales { get { return _totales; } set { _totales = value; } }

    }



    /// <summary>
    /// One detail row under Constancia.Totales. The base and the amount are stored as given and no
    /// rate is applied, so BaseRetenido 1000 with MontoRetenido 100 is kept as those two numbers,
    /// with no check that the amount is at most the base.
    /// </summary>
    public class ConstanciaTotalesDetalle
    {
        /// <summary>
        /// Stays 0 until assigned; apart from the list that holds it, nothing here ties a row to a
        /// particular Constancia.
        /// </summary>
        private long _id;
        /// <summary>
        /// Both catalog references start as null and are held as given.
        /// </summary>
        private ConstanciaTipoImpuesto _tipoImpuesto;
        private ConstanciaTipoPagoRetenido _tipoPagoRetenido;
        private decimal _baseRetenido;
        private decimal _montoRetenido;
        
        public long Id { get { return _id; } set { _id = value; } }
        public ConstanciaTipoImpuesto TipoImpuesto { get { return _tipoImpuesto; } set { _tipoImpuesto = value; } }
        public ConstanciaTipoPagoRetenido TipoPagoRetenido { get { return _tipoPagoRetenido; } set { _tipoPagoRetenido = value; } }
        public decimal BaseRetenido { get { return _baseRetenido; } set { _baseRetenido = value; } }
        public decimal MontoRetenido { get { return _montoRetenido; } set { _montoRetenido = value; } }
        
    }
}
