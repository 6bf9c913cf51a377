/*
 * Lays out a daily sales report as nested groups: company, branch, currency, category and article.
 * Each group header shows bold subtotals of quantity, base price, discount, zero-rate and VAT
 * subtotals, subtotal, tax and total. The constructor builds every section through
 * InitializeComponent, then reads two entries of the parameter array to show or hide the
 * company/branch rows and the per-article rows. While the report runs, ghEmpresa_Format can hide
 * an individual company header.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioVentasCategoriasNinguno.
	/// </summary>
	public class rptDiarioVentasCategoriasNinguno : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Only indexes 0 and 5 are read, so the array needs at least six elements or the
        /// constructor throws IndexOutOfRangeException.
        /// </summary>
        private string[] _parametros;
        private string _nombreEmpresa;
        /// <summary>
        /// Holds the last value passed to DetalleTotales.
        /// </summary>
        private bool _esDetalle;
        /// <summary>
        /// Holds the last value passed to MostrarEmpresaSucursal.
        /// </summary>
        private bool _mostrarEmpresaSucursal;
        /// <summary>
        /// Stored as received from the caller; the shown code does not read it.
        /// </summary>
        private System.Collections.Generic.IList<object> _listAcumulados;
        private System.Collections.Generic.IList<object> _listAcumuladosActual;

		public rptDiarioVentasCategoriasNinguno(string[] parametros, 
            string nombreEmpresa,
            System.Collections.Generic.IList<object> listAcumulados, System.Collections.Generic.IList<object> listAcumuladosActual)
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The fields are assigned after InitializeComponent because the visibility calls below
            // touch sections and text boxes that exist only once it has run.
            _parametros = parametros;
            _nombreEmpresa = nombreEmpresa;
            _listAcumulados = listAcumulados;
            _listAcumuladosActual = listAcumuladosActual;


            // Only "1", after trimming, shows the company and branch rows. Any other value,
            // including "" or "0", hides them. A null element throws NullReferenceException from
            // ToString.
            if (_parametros[5].ToString().Trim() == "1") //acumular sucursal o no
            {
                this.MostrarEmpresaSucursal(true);
            }
            else
            {
                this.MostrarEmpresaSucursal(false);
            }
            // A value of "5" or "8" hides the article rows, leaving category and currency totals.
            // Any other value, for example "3", keeps them visible.
            if (_parametros[0].ToString().Trim() == "5" || _parametros[0].ToString().Trim() == "8") //Descripcion
            { //articulo o total

                this.DetalleTotales(false);
            }
            else
            {
                this.DetalleTotales(true);
            }

        }
        /// <summary>
        /// The detail section has height 0, so article lines come only from ghArticulo, which
        /// groups on ArticuloClave and sums its values per article. Hiding it together with the
        /// Codigo and Descripción headings leaves only group subtotals.
        /// </summary>
        private void DetalleTotales(bool esDetalle)
        {
            this.ghArticulo.Visible = esDetalle;
            this.txtCodigoHeader.Visible = esDetalle;
            this.txtDescripcionHeader.Visible = esDetalle;
            this._esDetalle = esDetalle;

        }
        /// <summary>
        /// Wired to ghEmpresa.Format in InitializeComponent, so it runs each time a company group
        /// is formatted. When the bound EmpresaNombre text, trimmed, equals the trimmed company
        /// name passed to the constructor, that header row is suppressed. A null text leaves
        /// visibility as it was, and a null _nombreEmpresa throws.
        /// </summary>
        private void ghEmpresa_Format(object sender, System.EventArgs e)
        {
            if (this.txtEmpresa.Text != null) //si no agrupa por cadena(s) se quita el renglon de empresa siempre y cuando el nombre de la empresa sea igual al de la cadena
            {
                if (this.txtEmpresa.Text.Trim() == this._nombreEmpresa.Trim())
                {
                    this.ghEmpresa.Visible = false;
                }
                else
                {
                    this.ghEmpresa.Visible = true;
                }
            }
        }
        /// <summary>
        /// Toggles the headers and footers of both the company and branch groups. It also toggles
        /// the three Emp/Suc/Nombre headings on the top line of ghTitulos, so the column titles
        /// match the rows that appear.
        /// </summary>
        private void MostrarEmpresaSucursal(bool mostrarEmpresaSucursal)
        {
            this.ghEmpresa.Visible = mostrarEmpresaSucursal;
            this.gfEmpresa.Visible = mostrarEmpresaSucursal;
            
            this.ghSucursal.Visible = mostrarEmpresaSucursal;
            this.gfSucursal.Visible = mostrarEmpresaSucursal;

            this.txtEmpresaHeader.Visible = mostrarEmpresaSucursal;
            this.txtSucursalHeader.Visible = mostrarEmpresaSucursal;
            this.txtNombreHeader.Visible = mostrarEmpresaSucursal;

            this._mostrarEmpresaSucursal = mostrarEmpresaSucursal;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Every total box sets SummaryType SubTotal, and its SummaryGroup names the group whose
        /// break resets the sum.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox txtDescripcionHeader;
        private DataDynamics.ActiveReports.TextBox txtCodigoHeader;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtEmpresaHeader;
        private DataDynamics.ActiveReports.TextBox txtSucursalHeader;
        private DataDynamics.ActiveReports.TextBox txtNombreHeader;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.GroupHeader ghArticulo;
        private DataDynamics.ActiveReports.GroupFooter gfArticulo;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox txtSucursalCantidad;
        private DataDynamics.ActiveReports.TextBox txtSucursalPrecioBase;
        private DataDynamics.ActiveReports.TextBox txtSucursalDescuento;
        private DataDynamics.ActiveReports.TextBox txtSucursalTasaCero;
        private DataDynamics.ActiveReports.TextBox txtSucursalSubtotal;
        private DataDynamics.ActiveReports.TextBox txtSucursalImpuesto;
        private DataDynamics.ActiveReports.TextBox txtSucursalTotal;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.GroupHeader ghCategoria;
        private DataDynamics.ActiveReports.GroupFooter gfCategoria;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.GroupHeader ghMoneda;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox39;

        /// <summary>
        /// The order of Sections.Add fixes the nesting: titles, company, branch, currency,
        /// category, article, then the matching footers in reverse. ghTitulos repeats on every
        /// page. The article-level PrecioBase box averages its values (SummaryFunc.Avg), while the
        /// branch, currency and category PrecioBase boxes add them. For example, two sales at 10
        /// and 20 show 15 on the article line and 30 on the category line.
        /// </summary>
        private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasCategoriasNinguno));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.txtDescripcionHeader = new DataDynamics.ActiveReports.TextBox();
            this.txtCodigoHeader = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaHeader = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalHeader = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreHeader = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalPrecioBase = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalDescuento = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalTasaCero = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalImpuesto = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalTotal = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.ghCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.gfCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.ghArticulo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.gfArticulo = new DataDynamics.ActiveReports.GroupFooter();
            this.ghMoneda = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcionHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalPrecioBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDescuento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTasaCero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImpuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // textBox7
            // 
            this.textBox7.DataField = "ArticuloClave";
            this.textBox7.Height = 0.123F;
            this.textBox7.Left = 0.04000002F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 1.428F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "Subtotal";
            this.textBox10.Height = 0.123F;
            this.textBox10.Left = 6.53F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox10.SummaryGroup = "ghArticulo";
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.708F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "Impuesto";
            this.textBox11.Height = 0.123F;
            this.textBox11.Left = 7.268001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox11.SummaryGroup = "ghArticulo";
            this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.708F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "Total";
            this.textBox12.Height = 0.123F;
            this.textBox12.Left = 8.007002F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox12.SummaryGroup = "ghArticulo";
            this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.6969984F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Descuento";
            this.textBox16.Height = 0.123F;
            this.textBox16.Left = 4.345F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox16.SummaryGroup = "ghArticulo";
            this.textBox16.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.708F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "TasaCero";
            this.textBox9.Height = 0.123F;
            this.textBox9.Left = 5.084F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox9.SummaryGroup = "ghArticulo";
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.708F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "ArticuloNombre";
            this.textBox8.Height = 0.123F;
            this.textBox8.Left = 1.498F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.365F;
            // 
            // textBox56
            // 
            this.textBox56.Height = 0.123F;
            this.textBox56.Left = 8.724F;
            this.textBox56.Name = "textBox56";
            this.textBox56.Style = "color: White";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.08300018F;
            // 
            // textBox59
            // 
            this.textBox59.DataField = "PrecioBase";
            this.textBox59.Height = 0.123F;
            this.textBox59.Left = 3.617F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox59.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox59.SummaryGroup = "ghArticulo";
            this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox59.Text = null;
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.708F;
            // 
            // textBox61
            // 
            this.textBox61.DataField = "Cantidad";
            this.textBox61.Height = 0.123F;
            this.textBox61.Left = 2.889F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox61.SummaryGroup = "ghArticulo";
            this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox61.Text = null;
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.708F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox28,
            this.txtDescripcionHeader,
            this.txtCodigoHeader,
            this.textBox1,
            this.textBox15,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.txtEmpresaHeader,
            this.txtSucursalHeader,
            this.txtNombreHeader,
            this.textBox48,
            this.textBox60,
            this.textBox13});
            this.ghTitulos.Height = 0.33F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.15F;
            this.textBox27.Left = 3.617F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox27.Text = "Precio Base";
            this.textBox27.Top = 0.18F;
            this.textBox27.Width = 0.708F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.15F;
            this.textBox28.Left = 2.889F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox28.Text = "Cantidad";
            this.textBox28.Top = 0.18F;
            this.textBox28.Width = 0.708F;
            // 
            // txtDescripcionHeader
            // 
            this.txtDescripcionHeader.Height = 0.15F;
            this.txtDescripcionHeader.Left = 1.498F;
            this.txtDescripcionHeader.Name = "txtDescripcionHeader";
            this.txtDescripcionHeader.Style = "font-size: 8pt; font-weight: bold; text-align: left";
            this.txtDescripcionHeader.Text = "Descripción";
            this.txtDescripcionHeader.Top = 0.18F;
            this.txtDescripcionHeader.Width = 1.365F;
            // 
            // txtCodigoHeader
            // 
            this.txtCodigoHeader.Height = 0.15F;
            this.txtCodigoHeader.Left = 0.988F;
            this.txtCodigoHeader.Name = "txtCodigoHeader";
            this.txtCodigoHeader.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtCodigoHeader.Text = "Codigo";
            this.txtCodigoHeader.Top = 0.18F;
            this.txtCodigoHeader.Width = 0.48F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 0.01999998F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold";
            this.textBox1.Text = "Género";
            this.textBox1.Top = 0.18F;
            this.textBox1.Width = 0.6039999F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 4.345F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox15.Text = "Descuento";
            this.textBox15.Top = 0.18F;
            this.textBox15.Width = 0.708F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 0.655F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8pt; font-weight: bold";
            this.textBox2.Text = "Tipo";
            this.textBox2.Top = 0.18F;
            this.textBox2.Width = 0.302F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 5.084001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.textBox3.Text = "SubT Tasa 0";
            this.textBox3.Top = 0.18F;
            this.textBox3.Width = 0.708F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 6.54F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox4.Text = "Subtotal";
            this.textBox4.Top = 0.18F;
            this.textBox4.Width = 0.708F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 7.268F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox5.Text = "Impuesto";
            this.textBox5.Top = 0.18F;
            this.textBox5.Width = 0.708F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.15F;
            this.textBox6.Left = 7.996F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox6.Text = "Total";
            this.textBox6.Top = 0.18F;
            this.textBox6.Width = 0.7080014F;
            // 
            // txtEmpresaHeader
            // 
            this.txtEmpresaHeader.Height = 0.15F;
            this.txtEmpresaHeader.Left = 0.01999998F;
            this.txtEmpresaHeader.MultiLine = false;
            this.txtEmpresaHeader.Name = "txtEmpresaHeader";
            this.txtEmpresaHeader.OutputFormat = resources.GetString("txtEmpresaHeader.OutputFormat");
            this.txtEmpresaHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtEmpresaHeader.Text = "Emp";
            this.txtEmpresaHeader.Top = 0.02000001F;
            this.txtEmpresaHeader.Width = 0.312F;
            // 
            // txtSucursalHeader
            // 
            this.txtSucursalHeader.Height = 0.15F;
            this.txtSucursalHeader.Left = 0.352F;
            this.txtSucursalHeader.Name = "txtSucursalHeader";
            this.txtSucursalHeader.OutputFormat = resources.GetString("txtSucursalHeader.OutputFormat");
            this.txtSucursalHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtSucursalHeader.Text = "Suc";
            this.txtSucursalHeader.Top = 0.02000001F;
            this.txtSucursalHeader.Width = 0.272F;
            // 
            // txtNombreHeader
            // 
            this.txtNombreHeader.Height = 0.15F;
            this.txtNombreHeader.Left = 0.655F;
            this.txtNombreHeader.Name = "txtNombreHeader";
            this.txtNombreHeader.OutputFormat = resources.GetString("txtNombreHeader.OutputFormat");
            this.txtNombreHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtNombreHeader.Text = "Nombre";
            this.txtNombreHeader.Top = 0.02000001F;
            this.txtNombreHeader.Width = 2.208F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.146F;
            this.textBox48.Left = 8.724F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "color: White";
            this.textBox48.Text = null;
            this.textBox48.Top = 0.18F;
            this.textBox48.Width = 0.08299972F;
            // 
            // textBox60
            // 
            this.textBox60.Height = 0.15F;
            this.textBox60.Left = 8.724F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "color: White";
            this.textBox60.Text = null;
            this.textBox60.Top = 0.02F;
            this.textBox60.Width = 0.08299972F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 5.812F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: top";
            this.textBox13.Text = "SubT IVA";
            this.textBox13.Top = 0.18F;
            this.textBox13.Width = 0.708F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox49});
            this.ghEmpresa.DataField = "EmpresaClave";
            this.ghEmpresa.Height = 0.25F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0.02F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0.02F;
            this.txtHeaderEmpresa.Width = 0.312F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.352F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0.02F;
            this.txtEmpresa.Width = 8.352F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 8.724F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "color: White";
            this.textBox49.Text = null;
            this.textBox49.Top = 0.02F;
            this.textBox49.Width = 0.08299972F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Height = 0F;
            this.gfEmpresa.Name = "gfEmpresa";
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox50,
            this.txtSucursalCantidad,
            this.txtSucursalPrecioBase,
            this.txtSucursalDescuento,
            this.txtSucursalTasaCero,
            this.txtSucursalSubtotal,
            this.txtSucursalImpuesto,
            this.txtSucursalTotal,
            this.textBox17});
            this.ghSucursal.DataField = "SucursalClave";
            this.ghSucursal.Height = 0.25F;
            this.ghSucursal.Name = "ghSucursal";
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.123F;
            this.textBox54.Left = 0.02F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0.02F;
            this.textBox54.Width = 0.312F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.123F;
            this.txtHeaderSucursal.Left = 0.352F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0.02F;
            this.txtHeaderSucursal.Width = 0.2720001F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.123F;
            this.txtSucursal.Left = 0.655F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0.02F;
            this.txtSucursal.Width = 2.208F;
            // 
            // textBox50
            // 
            this.textBox50.Height = 0.123F;
            this.textBox50.Left = 8.724F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "color: White";
            this.textBox50.Text = null;
            this.textBox50.Top = 0.02F;
            this.textBox50.Width = 0.08299972F;
            // 
            // txtSucursalCantidad
            // 
            this.txtSucursalCantidad.DataField = "Cantidad";
            this.txtSucursalCantidad.Height = 0.123F;
            this.txtSucursalCantidad.Left = 2.889F;
            this.txtSucursalCantidad.Name = "txtSucursalCantidad";
            this.txtSucursalCantidad.OutputFormat = resources.GetString("txtSucursalCantidad.OutputFormat");
            this.txtSucursalCantidad.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtSucursalCantidad.SummaryGroup = "ghSucursal";
            this.txtSucursalCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalCantidad.Text = null;
            this.txtSucursalCantidad.Top = 0.02F;
            this.txtSucursalCantidad.Width = 0.7080007F;
            // 
            // txtSucursalPrecioBase
            // 
            this.txtSucursalPrecioBase.DataField = "PrecioBase";
            this.txtSucursalPrecioBase.Height = 0.123F;
            this.txtSucursalPrecioBase.Left = 3.617F;
            this.txtSucursalPrecioBase.Name = "txtSucursalPrecioBase";
            this.txtSucursalPrecioBase.OutputFormat = resources.GetString("txtSucursalPrecioBase.OutputFormat");
            this.txtSucursalPrecioBase.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtSucursalPrecioBase.SummaryGroup = "ghSucursal";
            this.txtSucursalPrecioBase.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalPrecioBase.Text = null;
            this.txtSucursalPrecioBase.Top = 0.02F;
            this.txtSucursalPrecioBase.Width = 0.7080007F;
            // 
            // txtSucursalDescuento
            // 
            this.txtSucursalDescuento.DataField = "Descuento";
            this.txtSucursalDescuento.Height = 0.123F;
            this.txtSucursalDescuento.Left = 4.345F;
            this.txtSucursalDescuento.Name = "txtSucursalDescuento";
            this.txtSucursalDescuento.OutputFormat = resources.GetString("txtSucursalDescuento.OutputFormat");
            this.txtSucursalDescuento.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtSucursalDescuento.SummaryGroup = "ghSucursal";
            this.txtSucursalDescuento.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalDescuento.Text = null;
            this.txtSucursalDescuento.Top = 0.02F;
            this.txtSucursalDescuento.Width = 0.7080007F;
            // 
            // txtSucursalTasaCero
            // 
            this.txtSucursalTasaCero.DataField = "TasaCero";
            this.txtSucursalTasaCero.Height = 0.123F;
            this.txtSucursalTasaCero.Left = 5.084F;
            this.txtSucursalTasaCero.Name = "txtSucursalTasaCero";
            this.txtSucursalTasaCero.OutputFormat = resources.GetString("txtSucursalTasaCero.OutputFormat");
            this.txtSucursalTasaCero.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtSucursalTasaCero.SummaryGroup = "ghSucursal";
            this.txtSucursalTasaCero.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalTasaCero.Text = null;
            this.txtSucursalTasaCero.Top = 0.02F;
            this.txtSucursalTasaCero.Width = 0.708F;
            // 
            // txtSucursalSubtotal
            // 
            this.txtSucursalSubtotal.DataField = "Subtotal";
            this.txtSucursalSubtotal.Height = 0.123F;
            this.txtSucursalSubtotal.Left = 6.54F;
            this.txtSucursalSubtotal.Name = "txtSucursalSubtotal";
            this.txtSucursalSubtotal.OutputFormat = resources.GetString("txtSucursalSubtotal.OutputFormat");
            this.txtSucursalSubtotal.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtSucursalSubtotal.SummaryGroup = "ghSucursal";
            this.txtSucursalSubtotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalSubtotal.Text = null;
            this.txtSucursalSubtotal.Top = 0.02F;
            this.txtSucursalSubtotal.Width = 0.708F;
            // 
            // txtSucursalImpuesto
            // 
            this.txtSucursalImpuesto.DataField = "Impuesto";
            this.txtSucursalImpuesto.Height = 0.123F;
            this.txtSucursalImpuesto.Left = 7.268F;
            this.txtSucursalImpuesto.Name = "txtSucursalImpuesto";
            this.txtSucursalImpuesto.OutputFormat = resources.GetString("txtSucursalImpuesto.OutputFormat");
            this.txtSucursalImpuesto.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtSucursalImpuesto.SummaryGroup = "ghSucursal";
            this.txtSucursalImpuesto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalImpuesto.Text = null;
            this.txtSucursalImpuesto.Top = 0.02F;
            this.txtSucursalImpuesto.Width = 0.708F;
            // 
            // txtSucursalTotal
            // 
            this.txtSucursalTotal.DataField = "Total";
            this.txtSucursalTotal.Height = 0.123F;
            this.txtSucursalTotal.Left = 8.007F;
            this.txtSucursalTotal.Name = "txtSucursalTotal";
            this.txtSucursalTotal.OutputFormat = resources.GetString("txtSucursalTotal.OutputFormat");
            this.txtSucursalTotal.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtSucursalTotal.SummaryGroup = "ghSucursal";
            this.txtSucursalTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalTotal.Text = null;
            this.txtSucursalTotal.Top = 0.02F;
            this.txtSucursalTotal.Width = 0.6969995F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "TasaIVA";
            this.textBox17.Height = 0.123F;
            this.textBox17.Left = 5.812F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox17.SummaryGroup = "ghSucursal";
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0.02F;
            this.textBox17.Width = 0.708F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Height = 0F;
            this.gfSucursal.Name = "gfSucursal";
            // 
            // ghCategoria
            // 
            this.ghCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox14,
            this.textBox18,
            this.textBox19,
            this.textBox21,
            this.textBox23,
            this.textBox25,
            this.textBox52,
            this.textBox35,
            this.textBox38,
            this.textBox20});
            this.ghCategoria.DataField = "CategoriaClave";
            this.ghCategoria.Height = 0.173F;
            this.ghCategoria.Name = "ghCategoria";
            // 
            // textBox14
            // 
            this.textBox14.DataField = "= CategoriaClave + \" - \" + CategoriaNombre";
            this.textBox14.Height = 0.123F;
            this.textBox14.Left = 0.04F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 8pt; font-weight: bold";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.05F;
            this.textBox14.Width = 2.823F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "Descuento";
            this.textBox18.Height = 0.123F;
            this.textBox18.Left = 4.345F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox18.SummaryGroup = "ghCategoria";
            this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox18.Text = null;
            this.textBox18.Top = 0.05F;
            this.textBox18.Width = 0.7080007F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "TasaCero";
            this.textBox19.Height = 0.123F;
            this.textBox19.Left = 5.084F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox19.SummaryGroup = "ghCategoria";
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = null;
            this.textBox19.Top = 0.05F;
            this.textBox19.Width = 0.708F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "Subtotal";
            this.textBox21.Height = 0.123F;
            this.textBox21.Left = 6.54F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox21.SummaryGroup = "ghCategoria";
            this.textBox21.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox21.Text = null;
            this.textBox21.Top = 0.05F;
            this.textBox21.Width = 0.6980003F;
            // 
            // textBox23
            // 
            this.textBox23.DataField = "Impuesto";
            this.textBox23.Height = 0.123F;
            this.textBox23.Left = 7.268F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox23.SummaryGroup = "ghCategoria";
            this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox23.Text = null;
            this.textBox23.Top = 0.05F;
            this.textBox23.Width = 0.7080002F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "Total";
            this.textBox25.Height = 0.123F;
            this.textBox25.Left = 8.007F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox25.SummaryGroup = "ghCategoria";
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0.05F;
            this.textBox25.Width = 0.6970005F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.123F;
            this.textBox52.Left = 8.724F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "color: White";
            this.textBox52.Text = null;
            this.textBox52.Top = 0.05F;
            this.textBox52.Width = 0.08300018F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "PrecioBase";
            this.textBox35.Height = 0.123F;
            this.textBox35.Left = 3.617F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox35.SummaryGroup = "ghCategoria";
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = null;
            this.textBox35.Top = 0.05F;
            this.textBox35.Width = 0.7080007F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "Cantidad";
            this.textBox38.Height = 0.123F;
            this.textBox38.Left = 2.889F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox38.SummaryGroup = "ghCategoria";
            this.textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox38.Text = null;
            this.textBox38.Top = 0.05F;
            this.textBox38.Width = 0.7080007F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "TasaIVA";
            this.textBox20.Height = 0.123F;
            this.textBox20.Left = 5.812F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox20.SummaryGroup = "ghCategoria";
            this.textBox20.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox20.Text = null;
            this.textBox20.Top = 0.05F;
            this.textBox20.Width = 0.708F;
            // 
            // gfCategoria
            // 
            this.gfCategoria.Height = 0F;
            this.gfCategoria.Name = "gfCategoria";
            // 
            // ghArticulo
            // 
            this.ghArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox10,
            this.textBox11,
            this.textBox7,
            this.textBox16,
            this.textBox9,
            this.textBox8,
            this.textBox56,
            this.textBox59,
            this.textBox61,
            this.textBox22});
            this.ghArticulo.DataField = "ArticuloClave";
            this.ghArticulo.Height = 0.123F;
            this.ghArticulo.Name = "ghArticulo";
            // 
            // textBox22
            // 
            this.textBox22.DataField = "TasaIVA";
            this.textBox22.Height = 0.123F;
            this.textBox22.Left = 5.812F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox22.SummaryGroup = "ghArticulo";
            this.textBox22.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.708F;
            // 
            // gfArticulo
            // 
            this.gfArticulo.Height = 0F;
            this.gfArticulo.Name = "gfArticulo";
            // 
            // ghMoneda
            // 
            this.ghMoneda.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.textBox26,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox34,
            this.textBox36,
            this.textBox37,
            this.textBox39});
            this.ghMoneda.DataField = "MonedaId";
            this.ghMoneda.Height = 0.25F;
            this.ghMoneda.Name = "ghMoneda";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox24
            // 
            this.textBox24.DataField = "MonedaClave";
            this.textBox24.Height = 0.123F;
            this.textBox24.Left = 0.02F;
            this.textBox24.MultiLine = false;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.textBox24.Text = null;
            this.textBox24.Top = 0.02F;
            this.textBox24.Width = 0.312F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "MonedaNombre";
            this.textBox26.Height = 0.123F;
            this.textBox26.Left = 0.352F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0.02F;
            this.textBox26.Width = 2.511F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.123F;
            this.textBox29.Left = 8.724F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "color: White";
            this.textBox29.Text = null;
            this.textBox29.Top = 0.02F;
            this.textBox29.Width = 0.08300018F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "Cantidad";
            this.textBox30.Height = 0.123F;
            this.textBox30.Left = 2.889F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox30.SummaryGroup = "ghMoneda";
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = null;
            this.textBox30.Top = 0.02F;
            this.textBox30.Width = 0.7079999F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "PrecioBase";
            this.textBox31.Height = 0.123F;
            this.textBox31.Left = 3.617F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox31.SummaryGroup = "ghMoneda";
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox31.Text = null;
            this.textBox31.Top = 0.02F;
            this.textBox31.Width = 0.7080002F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "Descuento";
            this.textBox32.Height = 0.123F;
            this.textBox32.Left = 4.345F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox32.SummaryGroup = "ghMoneda";
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0.02F;
            this.textBox32.Width = 0.7080002F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "TasaCero";
            this.textBox33.Height = 0.123F;
            this.textBox33.Left = 5.084F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox33.SummaryGroup = "ghMoneda";
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0.02F;
            this.textBox33.Width = 0.7080002F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "TasaIVA";
            this.textBox34.Height = 0.123F;
            this.textBox34.Left = 5.812F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox34.SummaryGroup = "ghMoneda";
            this.textBox34.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox34.Text = null;
            this.textBox34.Top = 0.02F;
            this.textBox34.Width = 0.7080002F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "Subtotal";
            this.textBox36.Height = 0.123F;
            this.textBox36.Left = 6.54F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox36.SummaryGroup = "ghMoneda";
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0.02F;
            this.textBox36.Width = 0.698F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "Impuesto";
            this.textBox37.Height = 0.123F;
            this.textBox37.Left = 7.268F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox37.SummaryGroup = "ghMoneda";
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0.02F;
            this.textBox37.Width = 0.7080002F;
            // 
            // textBox39
            // 
            this.textBox39.DataField = "Total";
            this.textBox39.Height = 0.123F;
            this.textBox39.Left = 8.007F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox39.SummaryGroup = "ghMoneda";
            this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox39.Text = null;
            this.textBox39.Top = 0.02F;
            this.textBox39.Width = 0.6970005F;
            // 
            // rptDiarioVentasCategoriasNinguno
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 11F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghMoneda);
            this.Sections.Add(this.ghCategoria);
            this.Sections.Add(this.ghArticulo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfArticulo);
            this.Sections.Add(this.gfCategoria);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcionHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalPrecioBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDescuento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTasaCero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImpuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
	}
}
