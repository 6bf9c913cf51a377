/*
 * Carries the data for a panel with four sections. TableroPanelInformacion holds a Ver flag and a
 * SaltoHoja flag for each section, plus one holder object each: InfoVentas, InfoCartera,
 * InfoGastos and InfoProduccion. Every class here is a plain holder: each property only reads or
 * writes its own backing field, with no checks, no computed values and no change notification, so
 * whoever fills the objects decides every value and its formatting. Many figures come in pairs or
 * triples told apart only by a numeric suffix. Several results and totals are strings, so they
 * arrive already formatted. Reference members start as null and numbers as zero until assigned.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Top-level container. The Ver and SaltoHoja flags are independent booleans, so a section can
    /// be hidden while its SaltoHoja flag is still set, and nothing here reconciles the two.
    /// </summary>
    public class TableroPanelInformacion
    {
        /// <summary>
        /// All eight flags default to false, so a new instance reports every Ver and SaltoHoja flag
        /// as off until a caller sets it.
        /// </summary>
        private bool _verVentas;
        private bool _verCXC;
        private bool _verGastos;
        private bool _verProduccion;
        /// <summary>
        /// There is one SaltoHoja flag per section, matching the Ver flags; the casing differs,
        /// with SaltoHojaCxc here and VerCXC above, so name-based lookups must use each exact
        /// spelling.
        /// </summary>
        private bool _saltoHojaVentas;
        private bool _saltoHojaCxc;
        private bool _saltoHojaGastos;
        private bool _saltoHojaProduccion;

        /// <summary>
        /// Section holders are null until assigned. Setting a Ver flag to true neither creates nor
        /// requires the matching object, so readers should check Ventas, Cartera, Gastos and
        /// Produccion for null before using them.
        /// </summary>
        private InfoVentas _ventas;
        private InfoCartera _cartera;
        private InfoGastos _gastos;
        private InfoProduccion _produccion;

        /// <summary>
        /// These are pass-through properties. Unlike the classes that derive from PropertyChange,
        /// setting them raises no notification, so a change made after a consumer has read the
        /// value is not announced.
        /// </summary>
        public bool VerVentas { get { return _verVentas; } set { _verVentas = value; } }
        public bool VerCXC { get { return _verCXC; } set { _verCXC = value; } }
        public bool VerGastos { get { return _verGastos; } set { _verGastos = value; } }
        public bool VerProduccion { get { return _verProduccion; } set { _verProduccion = value; } }

        /// <summary>
        /// These are plain stores as well; no page-break logic lives in this class.
        /// </summary>
        public bool SaltoHojaVentas { get { return _saltoHojaVentas; } set { _saltoHojaVentas = value; } }
        public bool SaltoHojaCxc { get { return _saltoHojaCxc; } set { _saltoHojaCxc = value; } }
        public bool SaltoHojaGastos { get { return _saltoHojaGastos; } set { _saltoHojaGastos = value; } }
        public bool SaltoHojaProduccion { get { return _saltoHojaProduccion; } set { _saltoHojaProduccion = value; } }

        /// <summary>
        /// Each setter keeps the instance it is given rather than a copy, because these are
        /// classes; later edits to that instance are visible through the property.
        /// </summary>
        public InfoVentas Ventas { get { return _ventas; } set { _ventas = value; } }
        public InfoCartera Cartera { get { return _cartera; } set { _cartera = value; } }
        public InfoGastos Gastos { get { return _gastos; } set { _gastos = value; } }
        public InfoProduccion Produccion { get { return _produccion; } set { _produccion = value; } }
    }

    /// <summary>
    /// Holds the Ventas figures in three groups: a yearly comparison with suffixes 1 and 2, a
    /// monthly series with three slots, and the VentasSucursales and VentasVendedores lists.
    /// </summary>
    public class InfoVentas

    {
        /// <summary>
        /// Anio and Dia are ints while Mes is a string, so the month arrives as text. Nothing
        /// checks that Dia fits Mes or that Anio1 and Anio2 differ.
        /// </summary>
        private int _anio1;
        private int _anio2;
        private string _mes1;
        private string _mes2;
        private int _dia1;
        private int _dia2;
        /// <summary>
        /// Amounts are decimals that default to 0m, so an amount that was never set cannot be told
        /// apart from a real zero.
        /// </summary>
        private decimal _importeAnio1;
        private decimal _importeAnio2;
        /// <summary>
        /// TextoMeta1 and TextoMeta2 are free text stored beside PresupuestoAnio1 and
        /// PresupuestoAnio2; only the shared suffix pairs each text with its amount.
        /// </summary>
        private string _textoMeta1;
        private string _textoMeta2;
        private decimal _presupuestoAnio1;
        private decimal _presupuestoAnio2;
        /// <summary>
        /// The two yearly results are strings, not numbers, so any percentage or status is
        /// formatted by the caller before it is stored. The second field and its property are
        /// spelled _cumplicoPronosticoAnual and CumplicoPronosticoAnual, and any name-based lookup
        /// must use that spelling.
        /// </summary>
        private string _cumplidoMetaAnual;
        private string _cumplicoPronosticoAnual;
        /// <summary>
        /// The monthly series has three slots. Slot n is made of AnioNVentaMensual,
        /// MesNVentaMensual, PeriodoNVentasMensual and ImporteNVentasMensual. The year and month
        /// names use the singular Venta, while the others use the plural Ventas.
        /// </summary>
        private int _anio1VentaMensual;
        private int _anio2VentaMensual;
        private int _anio3VentaMensual;
        private string _mes1VentaMensual;
        private string _mes2VentaMensual;
        private string _mes3VentaMensual;
        private string _periodo1VentasMensual;
        private string _periodo2VentasMensual;
        private string _periodo3VentasMensual;
        private decimal _importe1VentasMensual;
        private decimal _importe2VentasMensual;
        private decimal _importe3VentasMensual;
        /// <summary>
        /// There are only two Meta slots against three monthly sales slots, so slot 3 of the series
        /// has no matching text or amount here.
        /// </summary>
        private string _texto1MetaVentasMensual;
        private string _texto2MetaVentasMensual;
        private decimal _importe1MetaVentasMensual;
        private decimal _importe2MetaVentasMensual;
        /// <summary>
        /// The monthly results are preformatted strings, like the yearly ones.
        /// </summary>
        private string _cumplidoMetaMensual;
        private string _cumplidoPronosticoMensual;
        /// <summary>
        /// Both lists start as null and the class never creates them, so a consumer must handle a
        /// missing list.
        /// </summary>
        private ListaAcumuladoVentasSucursal _ventasSucursales;
        private ListaAcumuladoVentasVendedor _ventasVendedores;

        /// <summary>
        /// Within each group the properties are declared in the reverse of the field order. Order
        /// has no effect here, because each accessor touches only its own field.
        /// </summary>
        public string CumplicoPronosticoAnual { get { return _cumplicoPronosticoAnual; } set { _cumplicoPronosticoAnual = value; } }
        public string CumplidoMetaAnual { get { return _cumplidoMetaAnual; } set { _cumplidoMetaAnual = value; } }
        public string TextoMeta2 { get { return _textoMeta2; } set { _textoMeta2 = value; } }
        public string TextoMeta1 { get { return _textoMeta1; } set { _textoMeta1 = value; } }
        public decimal PresupuestoAnio2 { get { return _presupuestoAnio2; } set { _presupuestoAnio2 = value; } }
        public decimal PresupuestoAnio1 { get { return _presupuestoAnio1; } set { _presupuestoAnio1 = value; } }
        public decimal ImporteAnio2 { get { return _importeAnio2; } set { _importeAnio2 = value; } }
        public decimal ImporteAnio1 { get { return _importeAnio1; } set { _importeAnio1 = value; } }
        public int Dia2 { get { return _dia2; } set { _dia2 = value; } }
        public int Dia1 { get { return _dia1; } set { _dia1 = value; } }
        public string Mes2 { get { return _mes2; } set { _mes2 = value; } }
        public string Mes1 { get { return _mes1; } set { _mes1 = value; } }
        public int Anio2 { get { return _anio2; } set { _anio2 = value; } }
        public int Anio1 { get { return _anio1; } set { _anio1 = value; } }

        /// <summary>
        /// The monthly properties follow the same reversed order and pass values straight through.
        /// </summary>
        public string CumplidoPronosticoMensual { get { return _cumplidoPronosticoMensual; } set { _cumplidoPronosticoMensual = value; } }
        public string CumplidoMetaMensual { get { return _cumplidoMetaMensual; } set { _cumplidoMetaMensual = value; } }
        public decimal Importe2MetaVentasMensual { get { return _importe2MetaVentasMensual; } set { _importe2MetaVentasMensual = value; } }
        public decimal Importe1MetaVentasMensual { get { return _importe1MetaVentasMensual; } set { _importe1MetaVentasMensual = value; } }
        public string Texto2MetaVentasMensual { get { return _texto2MetaVentasMensual; } set { _texto2MetaVentasMensual = value; } }
        public string Texto1MetaVentasMensual { get { return _texto1MetaVentasMensual; } set { _texto1MetaVentasMensual = value; } }
        public decimal Importe3VentasMensual { get { return _importe3VentasMensual; } set { _importe3VentasMensual = value; } }
        public decimal Importe2VentasMensual { get { return _importe2VentasMensual; } set { _importe2VentasMensual = value; } }
        public decimal Importe1VentasMensual { get { return _importe1VentasMensual; } set { _importe1VentasMensual = value; } }
        public string Periodo3VentasMensual { get { return _periodo3VentasMensual; } set { _periodo3VentasMensual = value; } }
        public string Periodo2VentasMensual { get { return _periodo2VentasMensual; } set { _periodo2VentasMensual = value; } }
        public string Periodo1VentasMensual { get { return _periodo1VentasMensual; } set { _periodo1VentasMensual = value; } }
        public string Mes3VentaMensual { get { return _mes3VentaMensual; } set { _mes3VentaMensual = value; } }
        public string Mes2VentaMensual { get { return _mes2VentaMensual; } set { _mes2VentaMensual = value; } }
        public string Mes1VentaMensual { get { return _mes1VentaMensual; } set { _mes1VentaMensual = value; } }
        public int Anio3VentaMensual { get { return _anio3VentaMensual; } set { _anio3VentaMensual = value; } }
        public int Anio2VentaMensual { get { return _anio2VentaMensual; } set { _anio2VentaMensual = value; } }
        public int Anio1VentaMensual { get { return _anio1VentaMensual; } set { _anio1VentaMensual = value; } }

        /// <summary>
        /// The setters keep the list instance they are given, so items added to it later show up
        /// through these properties.
        /// </summary>
        public ListaAcumuladoVentasSucursal VentasSucursales { get { return _ventasSucursales; } set { _ventasSucursales = value; } }
        public ListaAcumuladoVentasVendedor VentasVendedores { get { return _ventasVendedores; } set { _ventasVendedores = value; } }
    }

    /// <summary>
    /// Holds the Cartera figures. There are four bucket amounts, each with a matching percentage
    /// string, totals kept as strings, and two text-and-amount series: CobranzaAnual with three
    /// slots and CobranzaMensual with four.
    /// </summary>
    public class InfoCartera
    {
        private string _textoTituloCartera;
        /// <summary>
        /// Each bucket pairs a decimal ImporteN with a string PorcentajeN, where N is 30, 60, 90 or
        /// 999. The percentage is never computed from the amounts here, so a caller who changes an
        /// amount must also update its percentage.
        /// </summary>
        private decimal _importe30;
        private string _porcentaje30;
        private decimal _importe60;
        private string _porcentaje60;
        private decimal _importe90;
        private string _porcentaje90;
        private decimal _importe999;
        private string _porcentaje999;
        /// <summary>
        /// The totals are strings, unlike the bucket amounts, so they cannot be summed or compared
        /// without parsing. TotalCartera is never derived from the four ImporteN values.
        /// </summary>
        private string _totalCartera;
        private string _totalCarteraDia;
        private string _carteraAnioAnterior;

        /// <summary>
        /// The annual series has three text fields and three decimal fields, paired by the suffixes
        /// 1 to 3.
        /// </summary>
        private string _texto1CobranzaAnual;
        private string _texto2CobranzaAnual;
        private string _texto3CobranzaAnual;
        private decimal _importe1CobranzaAnual;
        private decimal _importe2CobranzaAnual;
        private decimal _importe3CobranzaAnual;

        /// <summary>
        /// The monthly series has four slots rather than three, so code that walks both series must
        /// not assume they are the same length.
        /// </summary>
        private string _texto1CobranzaMensual;
        private string _texto2CobranzaMensual;
        private string _texto3CobranzaMensual;
        private string _texto4CobranzaMensual;
        private decimal _importe1CobranzaMensual;
        private decimal _importe2CobranzaMensual;
        private decimal _importe3CobranzaMensual;
        private decimal _importe4CobranzaMensual;

        /// <summary>
        /// The accessors are plain get and set, so an Importe and its Porcentaje can be set in
        /// either order and can disagree.
        /// </summary>
        public string TextoTituloCartera { get { return _textoTituloCartera; } set { _textoTituloCartera = value; } }
        public decimal Importe30 { get { return _importe30; } set { _importe30 = value; } }
        public string Porcentaje30 { get { return _porcentaje30; } set { _porcentaje30 = value; } }
        public decimal Importe60 { get { return _importe60; } set { _importe60 = value; } }
        public string Porcentaje60 { get { return _porcentaje60; } set { _porcentaje60 = value; } }
        public decimal Importe90 { get { return _importe90; } set { _importe90 = value; } }
        public string Porcentaje90 { get { return _porcentaje90; } set { _porcentaje90 = value; } }
        public decimal Importe999 { get { return _importe999; } set { _importe999 = value; } }
        public string Porcentaje999 { get { return _porcentaje999; } set { _porcentaje999 = value; } }
        public string TotalCartera { get { return _totalCartera; } set { _totalCartera = value; } }
        public string TotalCarteraDia { get { return _totalCarteraDia; } set { _totalCarteraDia = value; } }
        public string CarteraAnioAnterior { get { return _carteraAnioAnterior; } set { _carteraAnioAnterior = value; } }

        /// <summary>
        /// Each annual text and amount is set separately; nothing keeps a TextoN in step with its
        /// ImporteN.
        /// </summary>
        public string Texto1CobranzaAnual { get { return _texto1CobranzaAnual; } set { _texto1CobranzaAnual = value; } }
        public string Texto2CobranzaAnual { get { return _texto2CobranzaAnual; } set { _texto2CobranzaAnual = value; } }
        public string Texto3CobranzaAnual { get { return _texto3CobranzaAnual; } set { _texto3CobranzaAnual = value; } }
        public decimal Importe1CobranzaAnual { get { return _importe1CobranzaAnual; } set { _importe1CobranzaAnual = value; } }
        public decimal Importe2CobranzaAnual { get { return _importe2CobranzaAnual; } set { _importe2CobranzaAnual = value; } }
        public decimal Importe3CobranzaAnual { get { return _importe3CobranzaAnual; } set { _importe3CobranzaAnual = value; } }

        public string Texto1CobranzaMensual { get { return _texto1CobranzaMensual; } set { _texto1CobranzaMensual = value; } }
        public string Texto2CobranzaMensual { get { return _texto2CobranzaMensual; } set { _texto2CobranzaMensual = value; } }
        public string Texto3CobranzaMensual { get { return _texto3CobranzaMensual; } set { _texto3CobranzaMensual = value; } }
        public string Texto4CobranzaMensual { get { return _texto4CobranzaMensual; } set { _texto4CobranzaMensual = value; } }
        public decimal Importe1CobranzaMensual { get { return _importe1CobranzaMensual; } set { _importe1CobranzaMensual = value; } }
        public decimal Importe2CobranzaMensual { get { return _importe2CobranzaMensual; } set { _importe2CobranzaMensual = value; } }
        public decimal Importe3CobranzaMensual { get { return _importe3CobranzaMensual; } set { _importe3CobranzaMensual = value; } }
        public decimal Importe4CobranzaMensual { get { return _importe4CobranzaMensual; } set { _importe4CobranzaMensual = value; } }

    }

    /// <summary>
    /// Holds the Gastos figures as two parallel blocks, one suffixed GastosSucursal and one
    /// suffixed GastosCombustible. Each block has two year, month, day and amount slots, budget
    /// texts and amounts, and result texts. The class also holds two lists and four TextoTabla
    /// strings.
    /// </summary>
    public class InfoGastos

    {
        /// <summary>
        /// Both lists use the ListaAcumuladoGastosSucursal type, so the general figures and the
        /// Combustible figures share one item shape. Both start as null.
        /// </summary>
        private ListaAcumuladoGastosSucursal _gastosSucursales;
        private ListaAcumuladoGastosSucursal _gastosSucursalesCombustibles;
        private string _textoTabla1;
        private string _textoTabla2;
        private string _textoTabla3;
        private string _textoTabla4;
        /// <summary>
        /// Dia is a string here, while InfoVentas stores Dia1 and Dia2 as ints, so code that copies
        /// day values between the two classes must convert them.
        /// </summary>
        private int _anio1GastosSucursal;
        private int _anio2GastosSucursal;
        private string _mes1GastosSucursal;
        private string _mes2GastosSucursal;
        private string _dia1GastosSucursal;
        private string _dia2GastosSucursal;
        private decimal _importe1GastosSucursal;
        private decimal _importe2GastosSucursal;
        /// <summary>
        /// In the Sucursal block, slot 1 is named Presupuesto and slot 2 Pronostico, while the
        /// Combustible block uses Presupuesto for both slots. Callers filling the two blocks must
        /// use these differing names.
        /// </summary>
        private string _texto1PresupuestoGastosSucursal;
        private string _texto2PronosticoGastosSucursal;
        private decimal _importe1PresupuestoGastosSucursal;
        private decimal _importe2PronosticoGastosSucursal;
        /// <summary>
        /// Result texts are strings, so any percentage is formatted before it is stored.
        /// </summary>
        private string _texto1CumplidoGastosSucursal;
        private string _texto2CumplidoGastosSucursal;
        /// <summary>
        /// The Combustible block mirrors the Sucursal block field for field, except that its slot 2
        /// is also named Presupuesto.
        /// </summary>
        private int _anio1GastosCombustible;
        private int _anio2GastosCombustible;
        private string _mes1GastosCombustible;
        private string _mes2GastosCombustible;
        private string _dia1GastosCombustible;
        private string _dia2GastosCombustible;
        private decimal _importe1GastosCombustible;
        private decimal _importe2GastosCombustible;
        private string _texto1PresupuestoGastosCombustible;
        private string _texto2PresupuestoGastosCombustible;
        private decimal _importe1PresupuestoGastosCombustible;
        private decimal _importe2PresupuestoGastosCombustible;
        private string _texto1CumplidoGastosCombustible;
        private string _texto2CumplidoGastosCombustible;

        /// <summary>
        /// All members are plain get and set with no notification or validation. Declaration order
        /// differs from field order, which has no effect here.
        /// </summary>
        public ListaAcumuladoGastosSucursal GastosSucursales { get { return _gastosSucursales; } set { _gastosSucursales = value; } }
        public ListaAcumuladoGastosSucursal GastosSucursalesCombustibles { get { return _gastosSucursalesCombustibles; } set { _gastosSucursalesCombustibles = value; } }
        public string Texto2CumplidoGastosSucursal { get { return _texto2CumplidoGastosSucursal; } set { _texto2CumplidoGastosSucursal = value; } }
        public string Texto1CumplidoGastosSucursal { get { return _texto1CumplidoGastosSucursal; } set { _texto1CumplidoGastosSucursal = value; } }
        public decimal Importe2PronosticoGastosSucursal { get { return _importe2PronosticoGastosSucursal; } set { _importe2PronosticoGastosSucursal = value; } }
        public decimal Importe1PresupuestoGastosSucursal { get { return _importe1PresupuestoGastosSucursal; } set { _importe1PresupuestoGastosSucursal = value; } }
        public string Texto2PronosticoGastosSucursal { get { return _texto2PronosticoGastosSucursal; } set { _texto2PronosticoGastosSucursal = value; } }
        public string Texto1PresupuestoGastosSucursal { get { return _texto1PresupuestoGastosSucursal; } set { _texto1PresupuestoGastosSucursal = value; } }
        public decimal Importe2GastosSucursal { get { return _importe2GastosSucursal; } set { _importe2GastosSucursal = value; } }
        public decimal Importe1GastosSucursal { get { return _importe1GastosSucursal; } set { _importe1GastosSucursal = value; } }
        public string Dia2GastosSucursal { get { return _dia2GastosSucursal; } set { _dia2GastosSucursal = value; } }
        public string Dia1GastosSucursal { get { return _dia1GastosSucursal; } set { _dia1GastosSucursal = value; } }
        public string Mes2GastosSucursal { get { return _mes2GastosSucursal; } set { _mes2GastosSucursal = value; } }
        public string Mes1GastosSucursal { get { return _mes1GastosSucursal; } set { _mes1GastosSucursal = value; } }
        public int Anio2GastosSucursal { get { return _anio2GastosSucursal; } set { _anio2GastosSucursal = value; } }
        public int Anio1GastosSucursal { get { return _anio1GastosSucursal; } set { _anio1GastosSucursal = value; } }
        /// <summary>
        /// The four TextoTabla strings are independent and start as null.
        /// </summary>
        public string TextoTabla1 { get { return _textoTabla1; } set { _textoTabla1 = value; } }
        public string TextoTabla2 { get { return _textoTabla2; } set { _textoTabla2 = value; } }
        public string TextoTabla3 { get { return _textoTabla3; } set { _textoTabla3 = value; } }
        public string TextoTabla4 { get { return _textoTabla4; } set { _textoTabla4 = value; } }
        public string Texto2CumplidoGastosCombustible { get { return _texto2CumplidoGastosCombustible; } set { _texto2CumplidoGastosCombustible = value; } }
        public string Texto1CumplidoGastosCombustible { get { return _texto1CumplidoGastosCombustible; } set { _texto1CumplidoGastosCombustible = value; } }
        public decimal Importe2PresupuestoGastosCombustible { get { return _importe2PresupuestoGastosCombustible; } set { _importe2PresupuestoGastosCombustible = value; } }
        public decimal Importe1PresupuestoGastosCombustible { get { return _importe1PresupuestoGastosCombustible; } set { _importe1PresupuestoGastosCombustible = value; } }
        public string Texto2PresupuestoGastosCombustible { get { return _texto2PresupuestoGastosCombustible; } set { _texto2PresupuestoGastosCombustible = value; } }
        public string Texto1PresupuestoGastosCombustible { get { return _texto1PresupuestoGastosCombustible; } set { _texto1PresupuestoGastosCombustible = value; } }
        public decimal Importe2GastosCombustible { get { return _importe2GastosCombustible; } set { _importe2GastosCombustible = value; } }
        public decimal Importe1GastosCombustible { get { return _importe1GastosCombustible; } set { _importe1GastosCombustible = value; } }
        public string Dia2GastosCombustible { get { return _dia2GastosCombustible; } set { _dia2GastosCombustible = value; } }
        public string Dia1GastosCombustible { get { return _dia1GastosCombustible; } set { _dia1GastosCombustible = value; } }
        public string Mes2GastosCombustible { get { return _mes2GastosCombustible; } set { _mes2GastosCombustible = value; } }
        public string Mes1GastosCombustible { get { return _mes1GastosCombustible; } set { _mes1GastosCombustible = value; } }
        public int Anio2GastosCombustible { get { return _anio2GastosCombustible; } set { _anio2GastosCombustible = value; } }
        public int Anio1GastosCombustible { get { return _anio1GastosCombustible; } set { _anio1GastosCombustible = value; } }

    }

    /// <summary>
    /// Holds the Produccion figures in an annual block and a monthly block. Each block has two
    /// amount slots, a Meta amount in slot 1 and a Pronostico amount in slot 2 with their texts,
    /// and two total texts. TextoTabla1 and TextoTabla2 complete the class.
    /// </summary>
    public class InfoProduccion
    {
        private string _textoTabla1;
        private string _textoTabla2;
        /// <summary>
        /// In the annual block, the second pair is named Meta for slot 1 and Pronostico for slot 2,
        /// and each has its own text field.
        /// </summary>
        private string _texto1ProduccionAnual;
        private string _texto2ProduccionAnual;
        private decimal _importe1ProduccionAnual;
        private decimal _importe2ProduccionAnual;
        private string _texto1MetaProduccionAnual;
        private string _texto2PronosticoProduccionAnual;
        private decimal _importe1MetaProduccionAnual;
        private decimal _importe2PronosticoProduccionAnual;
        /// <summary>
        /// Totals are kept only as text and are not computed from Importe1ProduccionAnual and
        /// Importe2ProduccionAnual.
        /// </summary>
        private string _texto1TotalProduccionAnual;
        private string _texto2TotalProduccionAnual;
        /// <summary>
        /// The slot 1 text is spelled _texto1ProduccioMensual and exposed as
        /// Texto1ProduccioMensual, and any name-based lookup has to match that spelling.
        /// </summary>
        private string _texto1ProduccioMensual;
        private string _texto2ProduccionMensual;
        private decimal _importe1ProduccionMensual;
        private decimal _importe2ProduccionMensual;
        /// <summary>
        /// In the monthly block both text fields say Meta, while the amounts are
        /// Importe1MetaProduccionMensual and Importe2PronosticoProduccionMensual. The annual block
        /// names its slot 2 text Pronostico instead.
        /// </summary>
        private string _texto1MetaProduccionMensual;
        private string _texto2MetaProduccionMensual;
        private decimal _importe1MetaProduccionMensual;
        private decimal _importe2PronosticoProduccionMensual;
        private string _texto1TotalProduccionMensual;
        private string _texto2TotalProduccionMensual;

        /// <summary>
        /// Each accessor reads or writes only its own field, so nothing enforces the pairing
        /// between texts, amounts and totals.
        /// </summary>
        public string Texto2TotalProduccionAnual { get { return _texto2TotalProduccionAnual; } set { _texto2TotalProduccionAnual = value; } }
        public string Texto1TotalProduccionAnual { get { return _texto1TotalProduccionAnual; } set { _texto1TotalProduccionAnual = value; } }
        public decimal Importe2PronosticoProduccionAnual { get { return _importe2PronosticoProduccionAnual; } set { _importe2PronosticoProduccionAnual = value; } }
        public decimal Importe1MetaProduccionAnual { get { return _importe1MetaProduccionAnual; } set { _importe1MetaProduccionAnual = value; } }
        public string Texto2PronosticoProduccionAnual { get { return _texto2PronosticoProduccionAnual; } set { _texto2PronosticoProduccionAnual = value; } }
        public string Texto1MetaProduccionAnual { get { return _texto1MetaProduccionAnual; } set { _texto1MetaProduccionAnual = value; } }
        public decimal Importe2ProduccionAnual { get { return _importe2ProduccionAnual; } set { _importe2ProduccionAnual = value; } }
        public decimal Importe1ProduccionAnual { get { return _importe1ProduccionAnual; } set { _importe1ProduccionAnual = value; } }
        public string Texto2ProduccionAnual { get { return _texto2ProduccionAnual; } set { _texto2ProduccionAnual = value; } }
        public string Texto1ProduccionAnual { get { return _texto1ProduccionAnual; } set { _texto1ProduccionAnual = value; } }
        public string TextoTabla2 { get { return _textoTabla2; } set { _textoTabla2 = value; } }
        public string TextoTabla1 { get { return _textoTabla1; } set { _textoTabla1 = value; } }

        /// <summary>
        /// The monthly properties are plain pass-throughs like the annual ones, with no
        /// notification.
        /// </summary>
        public string Texto2TotalProduccionMensual { get { return _texto2TotalProduccionMensual; } set { _texto2TotalProduccionMensual = value; } }
        public string Texto1TotalProduccionMensual { get { return _texto1TotalProduccionMensual; } set { _texto1TotalProduccionMensual = value; } }
        public decimal Importe2PronosticoProduccionMensual { get { return _importe2PronosticoProduccionMensual; } set { _importe2PronosticoProduccionMensual = value; } }
        public decimal Importe1MetaProduccionMensual { get { return _importe1MetaProduccionMensual; } set { _importe1MetaProduccionMensual = value; } }
        public string Texto2MetaProduccionMensual { get { return _texto2MetaProduccionMensual; } set { _texto2MetaProduccionMensual = value; } }
        public string Texto1MetaProduccionMensual { get { return _texto1MetaProduccionMensual; } set { _texto1MetaProduccionMensual = value; } }
        public decimal Importe2ProduccionMensual { get { return _importe2ProduccionMensual; } set { _importe2ProduccionMensual = value; } }
        public decimal Importe1ProduccionMensual { get { return _importe1ProduccionMensual; } set { _importe1ProduccionMensual = value; } }
        public string Texto2ProduccionMensual { get { return _texto2ProduccionMensual; } set { _texto2ProduccionMensual = value; } }
        public string Texto1ProduccioMensual { get { return _texto1ProduccioMensual; } set { _texto1ProduccioMensual = value; } }

    }
    

}
