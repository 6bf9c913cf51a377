/*
 * Holds the data for a panel made of four sections named Ventas, CXC/Cartera, Gastos and
 * Produccion. TableroPanelInformacion carries two boolean flags per section plus one object per
 * section, and InfoVentas and InfoCartera are the section objects defined here. These are plain
 * classes without DataContract attributes. Every property just stores and returns a field and no
 * value is computed, so compliance results, percentages and totals are kept as strings exactly as
 * the caller sets them.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Nothing in this class reads the flags or ties them to the section objects; a Ver or
    /// SaltoHoja flag set to true while its section object is still null is accepted.
    /// </summary>
    public class TableroPanelInformacion
    {
        /// <summary>
        /// All flags default to false, so a new instance has every Ver and SaltoHoja flag off until
        /// the caller turns them on.
        /// </summary>
        private bool _verVentas;
        private bool _verCXC;
        private bool _verGastos;
        private bool _verProduccion;
        /// <summary>
        /// The SaltoHoja flags follow the same four sections as the Ver flags with the same
        /// suffixes, except that this set writes Cxc where the Ver set writes CXC, so property
        /// names must be spelled exactly as declared.
        /// </summary>
        private bool _saltoHojaVentas;
        private bool _saltoHojaCxc;
        private bool _saltoHojaGastos;
        private bool _saltoHojaProduccion;
        /// <summary>
        /// The four section objects start null and this class never creates them, so any reader
        /// must check for null before using Ventas, Cartera, Gastos or Produccion.
        /// </summary>
        private InfoVentas _ventas;
        private InfoCartera _cartera;
        private InfoGastos _gastos;
        private InfoProduccion _produccion;

        /// <summary>
        /// Each property assigns and returns its field directly and raises no change event, because
        /// the class implements no notification interface.
        /// </summary>
        public bool VerVentas
        {
            get { return _verVentas; }
            set { _verVentas = value; }
        }
        public bool VerCXC
        {
            get { return _verCXC; }
            set { _verCXC = value; }
        }
        public bool VerGastos
        {
            get { return _verGastos; }
            set { _verGastos = value; }
        }
        public bool VerProduccion
        {
            get { return _verProduccion; }
            set { _verProduccion = value; }
        }
        public bool SaltoHojaVentas
        {
            get { return _saltoHojaVentas; }
            set { _saltoHojaVentas = value; }
        }
        public bool SaltoHojaCxc
        {
            get { return _saltoHojaCxc; }
            set { _saltoHojaCxc = value; }
        }
        public bool SaltoHojaGastos
        {
            get { return _saltoHojaGastos; }
            set { _saltoHojaGastos = value; }
        }
        public bool SaltoHojaProduccion
        {
            get { return _saltoHojaProduccion; }
            set { _saltoHojaProduccion = value; }
        }
        public InfoVentas Ventas 
        { 
            get { return _ventas; } 
            set { _ventas=value; } 
        }
        public InfoCartera Cartera
        {
            get { return _cartera; }
            set { _cartera = value; }
        }
        public InfoGastos Gastos 
        { 
            get { return _gastos; } 
            set { _gastos=value; } 
        }
        public InfoProduccion Produccion 
        { 
            get { return _produccion; } 
            set { _produccion=value; } 
        }
    }

    /// <summary>
    /// Keeps sales figures in numbered groups: fields ending in 1 and 2 for the Anio, Mes, Dia,
    /// ImporteAnio, PresupuestoAnio and TextoMeta values, fields numbered 1 to 3 for the
    /// VentaMensual and VentasMensual values, and two lists of accumulated rows.
    /// </summary>
    public class InfoVentas
    {
        /// <summary>
        /// Anio and Dia are int and Mes is string, with no range check: Dia 0, Dia 40 or an empty
        /// Mes are all stored as given.
        /// </summary>
        private int  _anio1;
        private int  _anio2;
        private string _mes1;
        private string _mes2;
        private int  _dia1;
        private int  _dia2;
        /// <summary>
        /// ImporteAnio and PresupuestoAnio are decimal and default to 0; the class never compares
        /// them.
        /// </summary>
        private decimal _importeAnio1;
        private decimal _importeAnio2;
        private string _textoMeta1; 
        private string _textoMeta2;
        private decimal _presupuestoAnio1;
        private decimal _presupuestoAnio2;
        /// <summary>
        /// The Cumplido fields are strings the class never fills: with ImporteAnio1 900 and
        /// PresupuestoAnio1 1000, CumplidoMetaAnual stays null until a caller sets it. The field
        /// after it is spelled Cumplico, and its property keeps that spelling.
        /// </summary>
        private string _cumplidoMetaAnual;
        private string _cumplicoPronosticoAnual;
        /// <summary>
        /// The monthly block has three numbered slots for year, month, period and amount but only
        /// two for the goal text and goal amount, so slot 3 has no matching goal fields.
        /// </summary>
        private int  _anio1VentaMensual;
        private int  _anio2VentaMensual;
        private int  _anio3VentaMensual;
        private string _mes1VentaMensual;
        private string _mes2VentaMensual;
        private string _mes3VentaMensual;
        /// <summary>
        /// Periodo values are strings kept apart from the Anio and Mes values of the same slot;
        /// setting Anio1VentaMensual and Mes1VentaMensual does not build Periodo1VentasMensual.
        /// </summary>
        private string _periodo1VentasMensual;
        private string _periodo2VentasMensual;
        private string _periodo3VentasMensual;
        private decimal _importe1VentasMensual;
        private decimal _importe2VentasMensual;
        private decimal _importe3VentasMensual;
        private string _texto1MetaVentasMensual;
        private string _texto2MetaVentasMensual;
        private decimal _importe1MetaVentasMensual;
        private decimal _importe2MetaVentasMensual;
        private string _cumplidoMetaMensual;
        private string _cumplidoPronosticoMensual;
        /// <summary>
        /// Both lists start null, and their setters store the caller's list object itself rather
        /// than a copy.
        /// </summary>
        private IList<AcumuladoVentasSucursal> _ventasSucursales;
        private IList<AcumuladoVentasVendedor> _ventasVendedores;

        public string CumplicoPronosticoAnual
        {
            get { return _cumplicoPronosticoAnual; }
            set { _cumplicoPronosticoAnual = value; }
        }
        public string CumplidoMetaAnual
        {
            get { return _cumplidoMetaAnual; }
            set { _cumplidoMetaAnual = value; }
        }
        public string TextoMeta2
        {
            get { return _textoMeta2; }
            set { _textoMeta2 = value; }
        }
        public string TextoMeta1
        {
            get { return _textoMeta1; }
            set { _textoMeta1 = value; }
        }
        public decimal PresupuestoAnio2
        {
            get { return _presupuestoAnio2; }
            set { _presupuestoAnio2 = value; }
        }
        public decimal PresupuestoAnio1
        {
            get { return _presupuestoAnio1; }
            set { _presupuestoAnio1 = value; }
        }
        public decimal ImporteAnio2
        {
            get { return _importeAnio2; }
            set { _importeAnio2 = value; }
        }
        public decimal ImporteAnio1
        {
            get { return _importeAnio1; }
            set { _importeAnio1 = value; }
        }
        public int Dia2 
        { 
            get { return _dia2; } 
            set { _dia2=value; } 
        }
        public int Dia1
        {
            get { return _dia1; }
            set { _dia1 = value; }
        }
        public string Mes2 
        { 
            get { return _mes2; } 
            set { _mes2=value; } 
        }
        public string Mes1
        {
            get { return _mes1; }
            set { _mes1 = value; }
        }
        public int Anio2 
        { 
            get { return _anio2; } 
            set { _anio2=value; } 
        }
        public int Anio1
        {
            get { return _anio1; }
            set { _anio1 = value; }
        }
        public string CumplidoPronosticoMensual
        {
            get { return _cumplidoPronosticoMensual; }
            set { _cumplidoPronosticoMensual = value; }
        }
        public string CumplidoMetaMensual
        {
            get { return _cumplidoMetaMensual; }
            set { _cumplidoMetaMensual = value; }
        }
        public decimal Importe2MetaVentasMensual
        {
            get { return _importe2MetaVentasMensual; }
            set { _importe2MetaVentasMensual = value; }
        }
        public decimal Importe1MetaVentasMensual
        {
            get { return _importe1MetaVentasMensual; }
            set { _importe1MetaVentasMensual = value; }
        }
        public string Texto2MetaVentasMensual
        {
            get { return _texto2MetaVentasMensual; }
            set { _texto2MetaVentasMensual = value; }
        }
        public string Texto1MetaVentasMensual
        {
            get { return _texto1MetaVentasMensual; }
            set { _texto1MetaVentasMensual = value; }
        }
        public decimal Importe3VentasMensual
        {
            get { return _importe3VentasMensual; }
            set { _importe3VentasMensual = value; }
        }
        public decimal Importe2VentasMensual
        {
            get { return _importe2VentasMensual; }
            set { _importe2VentasMensual = value; }
        }
        public decimal Importe1VentasMensual
        {
            get { return _importe1VentasMensual; }
            set { _importe1VentasMensual = value; }
        }
        public string Periodo3VentasMensual
        {
            get { return _periodo3VentasMensual; }
            set { _periodo3VentasMensual = value; }
        }
        public string Periodo2VentasMensual
        {
            get { return _periodo2VentasMensual; }
            set { _periodo2VentasMensual = value; }
        }
        public string Periodo1VentasMensual
        {
            get { return _periodo1VentasMensual; }
            set { _periodo1VentasMensual = value; }
        }
        public string Mes3VentaMensual
        {
            get { return _mes3VentaMensual; }
            set { _mes3VentaMensual = value; }
        }
        public string Mes2VentaMensual
        {
            get { return _mes2VentaMensual; }
            set { _mes2VentaMensual = value; }
        }
        public string Mes1VentaMensual
        {
            get { return _mes1VentaMensual; }
            set { _mes1VentaMensual = value; }
        }
        public int Anio3VentaMensual
        {
            get { return _anio3VentaMensual; }
            set { _anio3VentaMensual = value; }
        }
        public int Anio2VentaMensual
        {
            get { return _anio2VentaMensual; }
            set { _anio2VentaMensual = value; }
        }
        public int Anio1VentaMensual
        {
            get { return _anio1VentaMensual; }
            set { _anio1VentaMensual = value; }
        }

        /// <summary>
        /// This getter returns the stored list itself, so adding to VentasSucursales through it
        /// changes the same list the producer holds.
        /// </summary>
        public IList<AcumuladoVentasSucursal> VentasSucursales
        {
            get { return _ventasSucursales; }
            set { _ventasSucursales = value; }
        }
        public IList<AcumuladoVentasVendedor> VentasVendedores 
        { 
            get { return _ventasVendedores; } 
            set { _ventasVendedores=value; } 
        }
    }

    /// <summary>
    /// Holds the Cartera section: a title text, four Importe/Porcentaje pairs suffixed 30, 60, 90
    /// and 999, three totals stored as text, three annual Cobranza text/amount pairs and four
    /// monthly ones.
    /// </summary>
    public class InfoCartera
    {
        private string _textoTituloCartera;
        /// <summary>
        /// Each Importe is decimal but its Porcentaje partner is a string, and no division happens
        /// here: an Importe30 of 250 against a total of 1000 does not set Porcentaje30, which stays
        /// null until assigned.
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
        /// TotalCartera, TotalCarteraDia and CarteraAnioAnterior are strings, so they are not sums
        /// of the Importe fields; changing Importe90 leaves TotalCartera untouched.
        /// </summary>
        private string _totalCartera;
        private string _totalCarteraDia;
        private string _carteraAnioAnterior;
        /// <summary>
        /// The annual Cobranza set has three text/amount slots and the monthly set below has four;
        /// a slot number pairs a Texto with the Importe of the same number, and nothing else links
        /// them.
        /// </summary>
        private string _texto1CobranzaAnual;
        private string _texto2CobranzaAnual;
        private string _texto3CobranzaAnual;
        private decimal _importe1CobranzaAnual;
        private decimal _importe2CobranzaAnual;
        private decimal _importe3CobranzaAnual;
        /// <summary>
        /// Texto1 to Texto4 CobranzaMensual are free strings; nothing checks that they are set or
        /// distinct, so duplicate labels are stored as given.
        /// </summary>
        private string _texto1CobranzaMensual;
        private string _texto2CobranzaMensual;
        private string _texto3CobranzaMensual;
        private string _texto4CobranzaMensual;
        private decimal _importe1CobranzaMensual;
        private decimal _importe2CobranzaMensual;
        private decimal _importe3CobranzaMensual;
        private decimal _importe4CobranzaMensual;

        public string TextoTituloCartera
        {
            get { return _textoTituloCartera; }
            set { _textoTituloCartera = value; }
        }
        public decimal Importe30
        {
            get { return _importe30; }
            set { _importe30 = value; }
        }
        public string Porcentaje30
        {
            get { return _porcentaje30; }
            set { _porcentaje30 = value; }
        }
        public decimal Importe60
        {
            get { return _importe60; }
            set { _importe60 = value; }
        }
        public string Porcentaje60
        {
            get { return _porcentaje60; }
            set { _porcentaje60 = value; }
        }
        public decimal Importe90
        {
            get { return _importe90; }
            set { _importe90 = value; }
        }
        public string Porcentaje90
        {
            get { return _porcentaje90; }
            set { _porcentaje90 = value; }
        }
        /// <summary>
        /// Importe999 is handled exactly like the other three amounts; the class gives its suffix
        /// no special meaning.
        /// </summary>
        public decimal Importe999
        {
            get { return _importe999; }
            set { _importe999 = value; }
        }
        public string Porcentaje999
        {
            get { return _porcentaje999; }
            set { _porcentaje999 = value; }
        }
        public string TotalCartera
        {
            get { return _totalCartera; }
            set { _totalCartera = value; }
        }
        public string TotalCarteraDia
        {
            get { return _totalCarteraDia; }
            set { _totalCarteraDia = value; }
        }
        public string CarteraAnioAnterior
        {
            get { return _carteraAnioAnterior; }
            set { _carteraAnioAnterior = value; }
        }
        public string Texto1CobranzaAnual
        {
            get { return _texto1CobranzaAnual; }
            set { _texto1CobranzaAnual = value; }
        }
        public string Texto2CobranzaAnual
        {
            get { return _texto2CobranzaAnual; }
            set { _texto2CobranzaAnual = value; }
        }
        public string Texto3CobranzaAnual
        {
            get { return _texto3CobranzaAnual; }
            set { _texto3CobranzaAnual = value; }
        }
        public decimal Importe1CobranzaAnual
        {
            get { return _importe1CobranzaAnual; }
            set { _importe1CobranzaAnual = value; }
        }
        public decimal Importe2CobranzaAnual
        {
            get { return _importe2CobranzaAnual; }
            set { _importe2CobranzaAnual = value; }
        }
        public decimal Importe3CobranzaAnual
        {
            get { return _importe3CobranzaAnual; }
            set { _importe3CobranzaAnual = value; }
        }
        public string Texto1CobranzaMensual
        {
            get { return _texto1CobranzaMensual; }
            set { _texto1CobranzaMensual = value; }
        }
        public string Texto2CobranzaMensual
        {
            get { return _texto2CobranzaMensual; }
            set { _texto2CobranzaMensual = value; }
        }
        public string Texto3CobranzaMensual
        {
            get { return _texto3CobranzaMensual; }
            set { _texto3CobranzaMensual = value; }
        }
        public string Texto4CobranzaMensual
        {
            get { return _texto4CobranzaMensual; }
            set { _texto4CobranzaMensual = value; }
        }
        public decimal Importe1CobranzaMensual
        {
            get { return _importe1CobranzaMensual; }
            set { _importe1CobranzaMensual = value; }
        }
        public decimal Importe2CobranzaMensual
        {
            get { return _importe2CobranzaMensual; }
            set { _importe2CobranzaMensual = value; }
        }
        public decimal Importe3CobranzaMensual
        {
            get { return _importe3CobranzaMensual; }
            set { _importe3CobranzaMensual = value; }
        }
        public decimal Importe4CobranzaMensual
        {
            get { return _importe4CobranzaMensual; }
            set { _importe4CobranzaMensual = value; }
        }
    }
}
