/*
 * Lays out a report of declaration records, nested as an outer group, company (EmpresaClave), an
 * optional supplier-type group, a tax-id header, and supplier (ProveedorClave) above one detail
 * row per record. The constructor reads a pipe-delimited selection string and a total mode, and
 * uses them to switch the supplier-type group and the detail rows on or off. DataInitialize stores
 * the report's DataSource as a typed list. The supplier and general footers filter that list and
 * pass the result to subRptTotalesDeclaracion subreports. The general footer also lists records
 * whose supplier key is 0 and prints IVA paid minus bonification.
 */
using System;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptDeclaracionesDiot : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderProveedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.TextBox txtRegistrosProv;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.SubReport subRptTotales;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderTP;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTP;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox txtNoProveedor;
        private DataDynamics.ActiveReports.SubReport subRptProveedor;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.Label label27;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.Label label29;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Field SubTotalConDevolucion;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.Label label31;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox75;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox txtProveedorRFC;
        private DataDynamics.ActiveReports.TextBox txtProveedorClave;
        private DataDynamics.ActiveReports.TextBox txtProveedorNombre;
        private DataDynamics.ActiveReports.TextBox txtTax01;
        private DataDynamics.ActiveReports.TextBox txtTax02;
        private DataDynamics.ActiveReports.TextBox txtTax03;
        private DataDynamics.ActiveReports.TextBox txtTax04;
        private DataDynamics.ActiveReports.TextBox txtTax05;
        private DataDynamics.ActiveReports.TextBox txtTax06;
        private DataDynamics.ActiveReports.GroupHeader ghTax;
        private DataDynamics.ActiveReports.GroupFooter gfTax;
    
        /// <summary>
        /// Starts empty and is replaced in DataInitialize by the DataSource. The footers skip
        /// building subreports while Count is 0. The cast needs DataSource to implement
        /// IList&lt;Core.rptDeclaracionDiot&gt;; if it doesn't, the cast throws
        /// InvalidCastException.
        /// </summary>
        private System.Collections.Generic.IList<Core.rptDeclaracionDiot> DeclaracionDiot = new System.Collections.Generic.List<Core.rptDeclaracionDiot>();
        /// <summary>
        /// Set to 1 for ordering by RFC or supplier name and to 2 for ordering by date; any other
        /// value leaves it at 0. Only the value 2 changes behavior, in groupFooterProveedor_Format.
        /// </summary>
        private int _ordenado;
        /// <summary>
        /// Holds the total mode passed to the constructor. "1" hides supplier footers whose group
        /// has a single record, and "2" hides every detail row.
        /// </summary>
        private string _esTotal ="";

        /// <summary>
        /// seleccion must split on '|' into at least five parts, or indexing element 4 throws
        /// IndexOutOfRangeException. For example, "a|b|c|d|d.fecha" yields "d.fecha" at index 4, so
        /// _ordenado becomes 2.
        /// </summary>
        public rptDeclaracionesDiot(string esTotal, string seleccion)
        {
            InitializeComponent();
            string info = seleccion;
            char[] delimiter = new char[1];
            delimiter[0] = '|';
            string[] seleccionados = info.Split(delimiter);
            string ordenado;
            ordenado = seleccionados[4].ToString();
            if (ordenado == "d.proveedorRFC" || ordenado== "ProveedorNombre")
            {
                _ordenado = 1;
            }
            else if (ordenado == "d.fecha")
            {
                _ordenado =2;
            }
            
            string tipo;
            // Reads the same element 4 as the ordering check. A value of "3" therefore turns on
            // the supplier-type group and leaves _ordenado at 0.
            tipo = seleccionados[4].ToString();
            if (tipo == "3")
            {
                groupHeaderTP.Visible = true;
                groupFooterTP.Visible = true;
                // InitializeComponent gives groupHeaderTP no DataField, so the group only breaks
                // on TipoProveedor once this assignment runs.
                groupHeaderTP.DataField = "TipoProveedor";
            }
            else
            {
                groupHeaderTP.Visible = false;
                groupFooterTP.Visible = false;
            }
            _esTotal = esTotal;
            // With detail hidden, only the group headers, footers and their summaries are printed.
            if (_esTotal == "2")
            {
                detail.Visible = false ;
            }
            else
            {
                detail.Visible = true;
            }
            

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Sections.Add sets the nesting: each header is added outermost first and the
        /// footers follow in reverse, so groupHeader1 wraps everything and groupHeaderProveedor
        /// sits right above detail. The Format, FetchData, ReportStart and DataInitialize handlers
        /// below are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDeclaracionesDiot));
            pageHeader = new DataDynamics.ActiveReports.PageHeader();
            detail = new DataDynamics.ActiveReports.Detail();
            txtClave = new DataDynamics.ActiveReports.TextBox();
            txtNombre = new DataDynamics.ActiveReports.TextBox();
            textBox7 = new DataDynamics.ActiveReports.TextBox();
            txtFecha = new DataDynamics.ActiveReports.TextBox();
            textBox6 = new DataDynamics.ActiveReports.TextBox();
            textBox20 = new DataDynamics.ActiveReports.TextBox();
            textBox21 = new DataDynamics.ActiveReports.TextBox();
            textBox22 = new DataDynamics.ActiveReports.TextBox();
            textBox26 = new DataDynamics.ActiveReports.TextBox();
            textBox27 = new DataDynamics.ActiveReports.TextBox();
            textBox19 = new DataDynamics.ActiveReports.TextBox();
            textBox3 = new DataDynamics.ActiveReports.TextBox();
            pageFooter = new DataDynamics.ActiveReports.PageFooter();
            groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            textBox46 = new DataDynamics.ActiveReports.TextBox();
            textBox47 = new DataDynamics.ActiveReports.TextBox();
            textBox48 = new DataDynamics.ActiveReports.TextBox();
            textBox49 = new DataDynamics.ActiveReports.TextBox();
            textBox50 = new DataDynamics.ActiveReports.TextBox();
            textBox51 = new DataDynamics.ActiveReports.TextBox();
            textBox52 = new DataDynamics.ActiveReports.TextBox();
            textBox53 = new DataDynamics.ActiveReports.TextBox();
            textBox54 = new DataDynamics.ActiveReports.TextBox();
            textBox55 = new DataDynamics.ActiveReports.TextBox();
            textBox56 = new DataDynamics.ActiveReports.TextBox();
            textBox57 = new DataDynamics.ActiveReports.TextBox();
            textBox58 = new DataDynamics.ActiveReports.TextBox();
            textBox59 = new DataDynamics.ActiveReports.TextBox();
            textBox60 = new DataDynamics.ActiveReports.TextBox();
            textBox61 = new DataDynamics.ActiveReports.TextBox();
            textBox62 = new DataDynamics.ActiveReports.TextBox();
            textBox63 = new DataDynamics.ActiveReports.TextBox();
            textBox64 = new DataDynamics.ActiveReports.TextBox();
            textBox66 = new DataDynamics.ActiveReports.TextBox();
            textBox67 = new DataDynamics.ActiveReports.TextBox();
            groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            label5 = new DataDynamics.ActiveReports.Label();
            label12 = new DataDynamics.ActiveReports.Label();
            txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
            textBox17 = new DataDynamics.ActiveReports.TextBox();
            textBox18 = new DataDynamics.ActiveReports.TextBox();
            subRptTotales = new DataDynamics.ActiveReports.SubReport();
            textBox33 = new DataDynamics.ActiveReports.TextBox();
            textBox34 = new DataDynamics.ActiveReports.TextBox();
            textBox35 = new DataDynamics.ActiveReports.TextBox();
            txtNoProveedor = new DataDynamics.ActiveReports.TextBox();
            textBox4 = new DataDynamics.ActiveReports.TextBox();
            label27 = new DataDynamics.ActiveReports.Label();
            label28 = new DataDynamics.ActiveReports.Label();
            label29 = new DataDynamics.ActiveReports.Label();
            label30 = new DataDynamics.ActiveReports.Label();
            textBox13 = new DataDynamics.ActiveReports.TextBox();
            label31 = new DataDynamics.ActiveReports.Label();
            line3 = new DataDynamics.ActiveReports.Line();
            line4 = new DataDynamics.ActiveReports.Line();
            groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            textBox1 = new DataDynamics.ActiveReports.TextBox();
            textBox2 = new DataDynamics.ActiveReports.TextBox();
            textBox45 = new DataDynamics.ActiveReports.TextBox();
            groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            textBox5 = new DataDynamics.ActiveReports.TextBox();
            label6 = new DataDynamics.ActiveReports.Label();
            label7 = new DataDynamics.ActiveReports.Label();
            textBox14 = new DataDynamics.ActiveReports.TextBox();
            textBox16 = new DataDynamics.ActiveReports.TextBox();
            textBox32 = new DataDynamics.ActiveReports.TextBox();
            line2 = new DataDynamics.ActiveReports.Line();
            groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
            textBox43 = new DataDynamics.ActiveReports.TextBox();
            textBox74 = new DataDynamics.ActiveReports.TextBox();
            textBox75 = new DataDynamics.ActiveReports.TextBox();
            textBox76 = new DataDynamics.ActiveReports.TextBox();
            txtProveedorRFC = new DataDynamics.ActiveReports.TextBox();
            txtProveedorClave = new DataDynamics.ActiveReports.TextBox();
            txtProveedorNombre = new DataDynamics.ActiveReports.TextBox();
            textBox42 = new DataDynamics.ActiveReports.TextBox();
            txtTax01 = new DataDynamics.ActiveReports.TextBox();
            txtTax02 = new DataDynamics.ActiveReports.TextBox();
            txtTax03 = new DataDynamics.ActiveReports.TextBox();
            txtTax04 = new DataDynamics.ActiveReports.TextBox();
            txtTax05 = new DataDynamics.ActiveReports.TextBox();
            txtTax06 = new DataDynamics.ActiveReports.TextBox();
            groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            txtRegistrosProv = new DataDynamics.ActiveReports.TextBox();
            label8 = new DataDynamics.ActiveReports.Label();
            label9 = new DataDynamics.ActiveReports.Label();
            textBox8 = new DataDynamics.ActiveReports.TextBox();
            textBox15 = new DataDynamics.ActiveReports.TextBox();
            textBox31 = new DataDynamics.ActiveReports.TextBox();
            subRptProveedor = new DataDynamics.ActiveReports.SubReport();
            groupHeaderTP = new DataDynamics.ActiveReports.GroupHeader();
            textBox36 = new DataDynamics.ActiveReports.TextBox();
            textBox37 = new DataDynamics.ActiveReports.TextBox();
            textBox44 = new DataDynamics.ActiveReports.TextBox();
            groupFooterTP = new DataDynamics.ActiveReports.GroupFooter();
            textBox38 = new DataDynamics.ActiveReports.TextBox();
            label21 = new DataDynamics.ActiveReports.Label();
            label22 = new DataDynamics.ActiveReports.Label();
            textBox39 = new DataDynamics.ActiveReports.TextBox();
            textBox40 = new DataDynamics.ActiveReports.TextBox();
            textBox41 = new DataDynamics.ActiveReports.TextBox();
            SubTotalConDevolucion = new DataDynamics.ActiveReports.Field();
            ghTax = new DataDynamics.ActiveReports.GroupHeader();
            gfTax = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtRegistrosGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtNoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtProveedorRFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtProveedorClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtProveedorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtRegistrosProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            pageHeader.Height = 0f;
            pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                txtClave,
                txtNombre,
                textBox7,
                txtFecha,
                textBox6,
                textBox20,
                textBox21,
                textBox22,
                textBox26,
                textBox27,
                textBox19,
                textBox3});
            detail.Height = 0.14f;
            detail.Name = "detail";
            // 
            // txtClave
            // 
            txtClave.DataField = "Tasa";
            txtClave.Height = 0.14f;
            txtClave.Left = 0.02f;
            txtClave.Name = "txtClave";
            txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            txtClave.Text = "16 % imp";
            txtClave.Top = 0f;
            txtClave.Width = 0.728f;
            // 
            // txtNombre
            // 
            txtNombre.DataField = "SubTotal";
            txtNombre.Height = 0.14f;
            txtNombre.Left = 1.691f;
            txtNombre.Name = "txtNombre";
            txtNombre.OutputFormat = resources.GetString("txtNombre.OutputFormat");
            txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            txtNombre.Text = "999,999,999.99";
            txtNombre.Top = 0f;
            txtNombre.Width = 0.8650001f;
            // 
            // textBox7
            // 
            textBox7.DataField = "ImporteTasa";
            textBox7.Height = 0.14f;
            textBox7.Left = 2.596f;
            textBox7.Name = "textBox7";
            textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            textBox7.Text = "999,999,999.99";
            textBox7.Top = 0f;
            textBox7.Width = 0.865f;
            // 
            // txtFecha
            // 
            txtFecha.DataField = "Fecha";
            txtFecha.Height = 0.14f;
            txtFecha.Left = 6.47f;
            txtFecha.Name = "txtFecha";
            txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            txtFecha.Text = "12/10/2015";
            txtFecha.Top = 0f;
            txtFecha.Width = 0.6220002f;
            // 
            // textBox6
            // 
            textBox6.DataField = "Factura";
            textBox6.Height = 0.14f;
            textBox6.Left = 0.804f;
            textBox6.Name = "textBox6";
            textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox6.Text = "1234567890";
            textBox6.Top = 0f;
            textBox6.Width = 0.847f;
            // 
            // textBox20
            // 
            textBox20.DataField = "IvaNoAcreditable";
            textBox20.Height = 0.14f;
            textBox20.Left = 3.501f;
            textBox20.Name = "textBox20";
            textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            textBox20.Text = null;
            textBox20.Top = 0f;
            textBox20.Width = 0.865f;
            // 
            // textBox21
            // 
            textBox21.DataField = "IvaBonificacion";
            textBox21.Height = 0.14f;
            textBox21.Left = 4.406f;
            textBox21.Name = "textBox21";
            textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            textBox21.Text = null;
            textBox21.Top = 0f;
            textBox21.Width = 0.8650002f;
            // 
            // textBox22
            // 
            textBox22.DataField = "IvaRetenido";
            textBox22.Height = 0.14f;
            textBox22.Left = 5.565f;
            textBox22.Name = "textBox22";
            textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            textBox22.Text = null;
            textBox22.Top = 0f;
            textBox22.Width = 0.8650002f;
            // 
            // textBox26
            // 
            textBox26.DataField = "=NoAplicado?\"No\":\"Si\"";
            textBox26.Height = 0.14f;
            textBox26.Left = 5.311f;
            textBox26.Name = "textBox26";
            textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            textBox26.Text = "No";
            textBox26.Top = 0f;
            textBox26.Width = 0.2139997f;
            // 
            // textBox27
            // 
            textBox27.DataField = "TipoMovimiento";
            textBox27.Height = 0.14f;
            textBox27.Left = 7.132f;
            textBox27.Name = "textBox27";
            textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox27.Text = "CONTABILIDAD";
            textBox27.Top = 0f;
            textBox27.Width = 0.8779998f;
            // 
            // textBox19
            // 
            textBox19.DataField = "=Tipopoliza+ Poliza";
            textBox19.Height = 0.14f;
            textBox19.Left = 8.05f;
            textBox19.Name = "textBox19";
            textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox19.Text = "E999";
            textBox19.Top = 0f;
            textBox19.Width = 0.3410005f;
            // 
            // textBox3
            // 
            textBox3.Height = 0.14f;
            textBox3.Left = 8.431001f;
            textBox3.Name = "textBox3";
            textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            textBox3.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox3.Text = "r";
            textBox3.Top = 0f;
            textBox3.Width = 0.06800032f;
            // 
            // pageFooter
            // 
            pageFooter.Height = 0f;
            pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                textBox46,
                textBox47,
                textBox48,
                textBox49,
                textBox50,
                textBox51,
                textBox52,
                textBox53,
                textBox54,
                textBox55,
                textBox56,
                textBox57,
                textBox58,
                textBox59,
                textBox60,
                textBox61,
                textBox62,
                textBox63,
                textBox64,
                textBox66,
                textBox67});
            groupHeader1.Height = 0.67f;
            groupHeader1.Name = "groupHeader1";
            groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // textBox46
            // 
            textBox46.Height = 0.14f;
            textBox46.Left = 8.431001f;
            textBox46.Name = "textBox46";
            textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            textBox46.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox46.Text = "r";
            textBox46.Top = 0.02f;
            textBox46.Width = 0.06800032f;
            // 
            // textBox47
            // 
            textBox47.Height = 0.14f;
            textBox47.Left = 0.02f;
            textBox47.Name = "textBox47";
            textBox47.Style = "font-size: 7pt; font-weight: bold";
            textBox47.Text = "EMPRESA";
            textBox47.Top = 0.02f;
            textBox47.Width = 8.371f;
            // 
            // textBox48
            // 
            textBox48.Height = 0.14f;
            textBox48.Left = 0.02f;
            textBox48.Name = "textBox48";
            textBox48.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox48.Text = "T.";
            textBox48.Top = 0.18f;
            textBox48.Width = 0.224f;
            // 
            // textBox49
            // 
            textBox49.Height = 0.14f;
            textBox49.Left = 0.284f;
            textBox49.Name = "textBox49";
            textBox49.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox49.Text = "OP.";
            textBox49.Top = 0.18f;
            textBox49.Width = 0.212f;
            // 
            // textBox50
            // 
            textBox50.Height = 0.14f;
            textBox50.Left = 0.536f;
            textBox50.Name = "textBox50";
            textBox50.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox50.Text = "Tp.";
            textBox50.Top = 0.18f;
            textBox50.Width = 0.212f;
            // 
            // textBox51
            // 
            textBox51.Height = 0.14f;
            textBox51.Left = 0.02f;
            textBox51.Name = "textBox51";
            textBox51.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox51.Text = "TASA";
            textBox51.Top = 0.34f;
            textBox51.Width = 0.728f;
            // 
            // textBox52
            // 
            textBox52.Height = 0.14f;
            textBox52.Left = 0.804f;
            textBox52.Name = "textBox52";
            textBox52.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            textBox52.Text = "R.F.C.";
            textBox52.Top = 0.18f;
            textBox52.Width = 1.752f;
            // 
            // textBox53
            // 
            textBox53.Height = 0.14f;
            textBox53.Left = 0.804f;
            textBox53.Name = "textBox53";
            textBox53.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox53.Text = "FACTURA";
            textBox53.Top = 0.34f;
            textBox53.Width = 0.847f;
            // 
            // textBox54
            // 
            textBox54.Height = 0.14f;
            textBox54.Left = 1.691f;
            textBox54.Name = "textBox54";
            textBox54.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox54.Text = "VALOR ACTOS";
            textBox54.Top = 0.34f;
            textBox54.Width = 0.8650001f;
            // 
            // textBox55
            // 
            textBox55.Height = 0.14f;
            textBox55.Left = 2.596f;
            textBox55.Name = "textBox55";
            textBox55.Style = "font-size: 7pt; font-weight: bold; text-align: left";
            textBox55.Text = "PROVEEDOR";
            textBox55.Top = 0.18f;
            textBox55.Width = 5.795001f;
            // 
            // textBox56
            // 
            textBox56.Height = 0.14f;
            textBox56.Left = 2.596f;
            textBox56.Name = "textBox56";
            textBox56.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox56.Text = "IVA Pagado";
            textBox56.Top = 0.34f;
            textBox56.Width = 0.865f;
            // 
            // textBox57
            // 
            textBox57.Height = 0.14f;
            textBox57.Left = 3.501f;
            textBox57.Name = "textBox57";
            textBox57.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox57.Text = "IVA No Acred.";
            textBox57.Top = 0.34f;
            textBox57.Width = 0.865f;
            // 
            // textBox58
            // 
            textBox58.Height = 0.14f;
            textBox58.Left = 4.406f;
            textBox58.Name = "textBox58";
            textBox58.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox58.Text = "IVA Dev.";
            textBox58.Top = 0.34f;
            textBox58.Width = 0.8650002f;
            // 
            // textBox59
            // 
            textBox59.Height = 0.14f;
            textBox59.Left = 5.311f;
            textBox59.Name = "textBox59";
            textBox59.Style = "font-size: 7pt; font-weight: bold; text-align: center; vertical-align: top; white-space: inherit; ddo-font-vertical: none";
            textBox59.Text = "Usa";
            textBox59.Top = 0.34f;
            textBox59.Width = 0.2139997f;
            // 
            // textBox60
            // 
            textBox60.Height = 0.14f;
            textBox60.Left = 5.565f;
            textBox60.Name = "textBox60";
            textBox60.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox60.Text = "IVA Retenido";
            textBox60.Top = 0.34f;
            textBox60.Width = 0.8650002f;
            // 
            // textBox61
            // 
            textBox61.Height = 0.14f;
            textBox61.Left = 6.47f;
            textBox61.Name = "textBox61";
            textBox61.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox61.Text = "Fecha";
            textBox61.Top = 0.34f;
            textBox61.Width = 0.6219997f;
            // 
            // textBox62
            // 
            textBox62.Height = 0.14f;
            textBox62.Left = 7.132f;
            textBox62.Name = "textBox62";
            textBox62.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox62.Text = "Tipo Movimiento";
            textBox62.Top = 0.34f;
            textBox62.Width = 0.8780003f;
            // 
            // textBox63
            // 
            textBox63.Height = 0.14f;
            textBox63.Left = 8.05f;
            textBox63.Name = "textBox63";
            textBox63.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox63.Text = "Póliza";
            textBox63.Top = 0.34f;
            textBox63.Width = 0.3410006f;
            // 
            // textBox64
            // 
            textBox64.Height = 0.14f;
            textBox64.Left = 4.406f;
            textBox64.Name = "textBox64";
            textBox64.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox64.Text = "Bon. S/Comp";
            textBox64.Top = 0.5100001f;
            textBox64.Width = 0.8650002f;
            // 
            // textBox66
            // 
            textBox66.Height = 0.14f;
            textBox66.Left = 8.431001f;
            textBox66.Name = "textBox66";
            textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            textBox66.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox66.Text = "r";
            textBox66.Top = 0.18f;
            textBox66.Width = 0.06800032f;
            // 
            // textBox67
            // 
            textBox67.Height = 0.14f;
            textBox67.Left = 8.431001f;
            textBox67.Name = "textBox67";
            textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            textBox67.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox67.Text = "r";
            textBox67.Top = 0.34f;
            textBox67.Width = 0.06800032f;
            // 
            // groupFooter1
            // 
            groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                label5,
                label12,
                txtRegistrosGen,
                textBox17,
                textBox18,
                subRptTotales,
                textBox33,
                textBox34,
                textBox35,
                txtNoProveedor,
                textBox4,
                label27,
                label28,
                label29,
                label30,
                textBox13,
                label31,
                line3,
                line4});
            groupFooter1.Height = 0.8759997f;
            groupFooter1.Name = "groupFooter1";
            groupFooter1.Format += new System.EventHandler(groupFooter1_Format);
            // 
            // label5
            // 
            label5.Height = 0.31f;
            label5.HyperLink = null;
            label5.Left = 0.02f;
            label5.Name = "label5";
            label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            label5.Text = "Total General.";
            label5.Top = 0.08000001f;
            label5.Width = 0.728f;
            // 
            // label12
            // 
            label12.Height = 0.14f;
            label12.HyperLink = null;
            label12.Left = 0.804f;
            label12.Name = "label12";
            label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            label12.Text = "Reg: ";
            label12.Top = 0.25f;
            label12.Width = 0.3320001f;
            // 
            // txtRegistrosGen
            // 
            txtRegistrosGen.CanShrink = true;
            txtRegistrosGen.DataField = "Id";
            txtRegistrosGen.DistinctField = "Id";
            txtRegistrosGen.Height = 0.14f;
            txtRegistrosGen.Left = 1.182f;
            txtRegistrosGen.Name = "txtRegistrosGen";
            txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            txtRegistrosGen.SummaryGroup = "groupHeader1";
            txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            txtRegistrosGen.Text = null;
            txtRegistrosGen.Top = 0.25f;
            txtRegistrosGen.Width = 0.469f;
            // 
            // textBox17
            // 
            textBox17.DataField = "SubTotal";
            textBox17.Height = 0.14f;
            textBox17.Left = 1.691f;
            textBox17.Name = "textBox17";
            textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox17.SummaryGroup = "groupHeader1";
            textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            textBox17.Text = null;
            textBox17.Top = 0.25f;
            textBox17.Width = 0.8650002f;
            // 
            // textBox18
            // 
            textBox18.DataField = "ImporteTasa";
            textBox18.Height = 0.14f;
            textBox18.Left = 2.596f;
            textBox18.Name = "textBox18";
            textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox18.SummaryGroup = "groupHeader1";
            textBox18.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            textBox18.Text = null;
            textBox18.Top = 0.25f;
            textBox18.Width = 0.865f;
            // 
            // subRptTotales
            // 
            subRptTotales.CloseBorder = false;
            subRptTotales.Height = 0.23f;
            subRptTotales.Left = 0f;
            subRptTotales.Name = "subRptTotales";
            subRptTotales.Report = null;
            subRptTotales.ReportName = "Reporte Totales Periodo";
            subRptTotales.Top = 0.486f;
            subRptTotales.Width = 8.383f;
            // 
            // textBox33
            // 
            textBox33.DataField = "IvaBonificacion";
            textBox33.Height = 0.14f;
            textBox33.Left = 3.501f;
            textBox33.Name = "textBox33";
            textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox33.SummaryGroup = "groupHeader1";
            textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            textBox33.Text = null;
            textBox33.Top = 0.25f;
            textBox33.Width = 1.588f;
            // 
            // textBox34
            // 
            textBox34.Height = 0.14f;
            textBox34.Left = 7.422f;
            textBox34.Name = "textBox34";
            textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox34.SummaryGroup = "groupHeader1";
            textBox34.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox34.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            textBox34.Text = null;
            textBox34.Top = 0.25f;
            textBox34.Width = 0.8090001f;
            // 
            // textBox35
            // 
            textBox35.Height = 0.15f;
            textBox35.Left = 7.422f;
            textBox35.Name = "textBox35";
            textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox35.Text = "IVA Con Dev.";
            textBox35.Top = 0.08000001f;
            textBox35.Width = 0.809f;
            // 
            // txtNoProveedor
            // 
            txtNoProveedor.Height = 0.14f;
            txtNoProveedor.Left = 0f;
            txtNoProveedor.Name = "txtNoProveedor";
            txtNoProveedor.OutputFormat = resources.GetString("txtNoProveedor.OutputFormat");
            txtNoProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            txtNoProveedor.Text = null;
            txtNoProveedor.Top = 0.7359997f;
            txtNoProveedor.Width = 8.383f;
            // 
            // textBox4
            // 
            textBox4.DataField = "IvaRetenido";
            textBox4.Height = 0.14f;
            textBox4.Left = 5.109f;
            textBox4.Name = "textBox4";
            textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox4.SummaryGroup = "groupHeader1";
            textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            textBox4.Text = null;
            textBox4.Top = 0.25f;
            textBox4.Width = 1.15f;
            // 
            // label27
            // 
            label27.Height = 0.15f;
            label27.HyperLink = null;
            label27.Left = 3.501f;
            label27.Name = "label27";
            label27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            label27.Text = "Bonificación sobre compra";
            label27.Top = 0.08000001f;
            label27.Width = 1.587999f;
            // 
            // label28
            // 
            label28.Height = 0.15f;
            label28.HyperLink = null;
            label28.Left = 5.109f;
            label28.Name = "label28";
            label28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            label28.Text = "IVA Retenido";
            label28.Top = 0.08000001f;
            label28.Width = 1.149999f;
            // 
            // label29
            // 
            label29.Height = 0.15f;
            label29.HyperLink = null;
            label29.Left = 0.804f;
            label29.Name = "label29";
            label29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            label29.Text = "Valor Actos";
            label29.Top = 0.08000001f;
            label29.Width = 1.752f;
            // 
            // label30
            // 
            label30.Height = 0.15f;
            label30.HyperLink = null;
            label30.Left = 2.596f;
            label30.Name = "label30";
            label30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            label30.Text = "IVA Pagado";
            label30.Top = 0.08000001f;
            label30.Width = 0.865f;
            // 
            // textBox13
            // 
            textBox13.DataField = "SubtotalGrabado";
            textBox13.Height = 0.14f;
            textBox13.Left = 6.279f;
            textBox13.Name = "textBox13";
            textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox13.SummaryGroup = "groupHeader1";
            textBox13.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            textBox13.Text = "999,999,999.99";
            textBox13.Top = 0.25f;
            textBox13.Width = 1.123f;
            // 
            // label31
            // 
            label31.Height = 0.15f;
            label31.HyperLink = null;
            label31.Left = 6.279f;
            label31.Name = "label31";
            label31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            label31.Text = "Subtotal con Dev.";
            label31.Top = 0.08000001f;
            label31.Width = 1.123f;
            // 
            // line3
            // 
            line3.Height = 0f;
            line3.Left = 3.501f;
            line3.LineWeight = 1f;
            line3.Name = "line3";
            line3.Top = 0.23f;
            line3.Width = 4.73f;
            line3.X1 = 3.501f;
            line3.X2 = 8.231f;
            line3.Y1 = 0.23f;
            line3.Y2 = 0.23f;
            // 
            // line4
            // 
            line4.Height = 0f;
            line4.Left = 0.804f;
            line4.LineWeight = 1f;
            line4.Name = "line4";
            line4.Top = 0.23f;
            line4.Width = 2.657f;
            line4.X1 = 0.804f;
            line4.X2 = 3.461f;
            line4.Y1 = 0.23f;
            line4.Y2 = 0.23f;
            // 
            // groupHeaderEmpresa
            // 
            groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                textBox1,
                textBox2,
                textBox45});
            groupHeaderEmpresa.DataField = "EmpresaClave";
            groupHeaderEmpresa.Height = 0.25f;
            groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            groupHeaderEmpresa.Format += new System.EventHandler(groupHeaderEmpresa_Format);
            // 
            // textBox1
            // 
            textBox1.DataField = "EmpresaNombre";
            textBox1.Height = 0.14f;
            textBox1.Left = 0.284f;
            textBox1.Name = "textBox1";
            textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            textBox1.Text = null;
            textBox1.Top = 0.02f;
            textBox1.Width = 8.107f;
            // 
            // textBox2
            // 
            textBox2.DataField = "EmpresaClave";
            textBox2.Height = 0.14f;
            textBox2.Left = 0.01999998f;
            textBox2.Name = "textBox2";
            textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            textBox2.Text = "123";
            textBox2.Top = 0.02f;
            textBox2.Width = 0.224f;
            // 
            // textBox45
            // 
            textBox45.Height = 0.14f;
            textBox45.Left = 8.431001f;
            textBox45.Name = "textBox45";
            textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            textBox45.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox45.Text = "r";
            textBox45.Top = 0.02f;
            textBox45.Width = 0.06800032f;
            // 
            // groupFooterEmpresa
            // 
            groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                textBox5,
                label6,
                label7,
                textBox14,
                textBox16,
                textBox32,
                line2});
            groupFooterEmpresa.Height = 0.3f;
            groupFooterEmpresa.Name = "groupFooterEmpresa";
            groupFooterEmpresa.Format += new System.EventHandler(groupFooterEmpresa_Format);
            // 
            // textBox5
            // 
            textBox5.CanShrink = true;
            textBox5.DataField = "Id";
            textBox5.DistinctField = "Id";
            textBox5.Height = 0.14f;
            textBox5.Left = 2.24f;
            textBox5.Name = "textBox5";
            textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            textBox5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            textBox5.SummaryGroup = "groupHeaderEmpresa";
            textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox5.Text = null;
            textBox5.Top = 0.08000001f;
            textBox5.Width = 0.3160002f;
            // 
            // label6
            // 
            label6.Height = 0.14f;
            label6.HyperLink = null;
            label6.Left = 1.691f;
            label6.Name = "label6";
            label6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            label6.Text = "Reg: ";
            label6.Top = 0.08000001f;
            label6.Width = 0.5089999f;
            // 
            // label7
            // 
            label7.Height = 0.14f;
            label7.HyperLink = null;
            label7.Left = 0.02f;
            label7.Name = "label7";
            label7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            label7.Text = "Total Empresa";
            label7.Top = 0.08000001f;
            label7.Width = 1.631f;
            // 
            // textBox14
            // 
            textBox14.DataField = "ImporteTasa";
            textBox14.Height = 0.14f;
            textBox14.Left = 3.501f;
            textBox14.Name = "textBox14";
            textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox14.SummaryGroup = "groupHeaderEmpresa";
            textBox14.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox14.Text = null;
            textBox14.Top = 0.08000004f;
            textBox14.Width = 0.865f;
            // 
            // textBox16
            // 
            textBox16.DataField = "SubTotal";
            textBox16.Height = 0.14f;
            textBox16.Left = 2.596f;
            textBox16.Name = "textBox16";
            textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox16.SummaryGroup = "groupHeaderEmpresa";
            textBox16.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox16.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox16.Text = null;
            textBox16.Top = 0.08000001f;
            textBox16.Width = 0.865f;
            // 
            // textBox32
            // 
            textBox32.DataField = "IvaBonificacion";
            textBox32.Height = 0.14f;
            textBox32.Left = 4.406f;
            textBox32.Name = "textBox32";
            textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox32.SummaryGroup = "groupHeaderEmpresa";
            textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox32.Text = null;
            textBox32.Top = 0.08000001f;
            textBox32.Width = 1.119f;
            // 
            // line2
            // 
            line2.Height = 0f;
            line2.Left = 0.02f;
            line2.LineWeight = 1f;
            line2.Name = "line2";
            line2.Top = 0.08000001f;
            line2.Width = 5.501f;
            line2.X1 = 0.02f;
            line2.X2 = 5.521f;
            line2.Y1 = 0.08000001f;
            line2.Y2 = 0.08000001f;
            // 
            // groupHeaderProveedor
            // 
            groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                textBox43,
                textBox74,
                textBox75,
                textBox76,
                txtProveedorRFC,
                txtProveedorClave,
                txtProveedorNombre});
            groupHeaderProveedor.DataField = "ProveedorClave";
            groupHeaderProveedor.Height = 0.22f;
            groupHeaderProveedor.Name = "groupHeaderProveedor";
            groupHeaderProveedor.Format += new System.EventHandler(groupHeaderProveedor_Format);
            // 
            // textBox43
            // 
            textBox43.Height = 0.16f;
            textBox43.Left = 8.431001f;
            textBox43.Name = "textBox43";
            textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            textBox43.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox43.Text = "r";
            textBox43.Top = 0.06f;
            textBox43.Width = 0.06800079f;
            // 
            // textBox74
            // 
            textBox74.DataField = "EmpresaClave";
            textBox74.Height = 0.16f;
            textBox74.Left = 0.02000006f;
            textBox74.Name = "textBox74";
            textBox74.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox74.Text = "999";
            textBox74.Top = 0.06f;
            textBox74.Width = 0.224f;
            // 
            // textBox75
            // 
            textBox75.DataField = "OperacionClave";
            textBox75.Height = 0.16f;
            textBox75.Left = 0.2840001f;
            textBox75.Name = "textBox75";
            textBox75.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox75.Text = "999";
            textBox75.Top = 0.06f;
            textBox75.Width = 0.212f;
            // 
            // textBox76
            // 
            textBox76.DataField = "TiposOpTercerosClave";
            textBox76.Height = 0.16f;
            textBox76.Left = 0.5360001f;
            textBox76.Name = "textBox76";
            textBox76.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            textBox76.Text = "999";
            textBox76.Top = 0.06f;
            textBox76.Width = 0.2119999f;
            // 
            // txtProveedorRFC
            // 
            txtProveedorRFC.DataField = "ProveedorRFC";
            txtProveedorRFC.Height = 0.16f;
            txtProveedorRFC.Left = 0.804f;
            txtProveedorRFC.Name = "txtProveedorRFC";
            txtProveedorRFC.Style = "font-size: 7pt; font-weight: bold";
            txtProveedorRFC.Text = "XAXX010101123";
            txtProveedorRFC.Top = 0.06f;
            txtProveedorRFC.Width = 0.847f;
            // 
            // txtProveedorClave
            // 
            txtProveedorClave.DataField = "ProveedorClave";
            txtProveedorClave.Height = 0.16f;
            txtProveedorClave.Left = 1.691f;
            txtProveedorClave.Name = "txtProveedorClave";
            txtProveedorClave.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            txtProveedorClave.Text = "12345678";
            txtProveedorClave.Top = 0.06f;
            txtProveedorClave.Width = 0.8650001f;
            // 
            // txtProveedorNombre
            // 
            txtProveedorNombre.DataField = "ProveedorNombre";
            txtProveedorNombre.Height = 0.16f;
            txtProveedorNombre.Left = 2.596f;
            txtProveedorNombre.Name = "txtProveedorNombre";
            txtProveedorNombre.Style = "font-size: 7pt; font-weight: bold";
            txtProveedorNombre.Text = null;
            txtProveedorNombre.Top = 0.06f;
            txtProveedorNombre.Width = 5.795001f;
            // 
            // textBox42
            // 
            textBox42.Height = 0.16f;
            textBox42.Left = 8.431001f;
            textBox42.Name = "textBox42";
            textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            textBox42.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox42.Text = "r";
            textBox42.Top = 0.02f;
            textBox42.Width = 0.06799984f;
            // 
            // txtTax01
            // 
            txtTax01.Height = 0.16f;
            txtTax01.Left = 0.02f;
            txtTax01.Name = "txtTax01";
            txtTax01.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            txtTax01.Text = "ID FISCAL";
            txtTax01.Top = 0.02f;
            txtTax01.Width = 0.728f;
            // 
            // txtTax02
            // 
            txtTax02.DataField = "Tax";
            txtTax02.Height = 0.16f;
            txtTax02.Left = 0.804f;
            txtTax02.Name = "txtTax02";
            txtTax02.Style = "font-size: 7pt; font-weight: normal";
            txtTax02.Text = null;
            txtTax02.Top = 0.02f;
            txtTax02.Width = 1.752f;
            // 
            // txtTax03
            // 
            txtTax03.Height = 0.16f;
            txtTax03.Left = 2.596f;
            txtTax03.Name = "txtTax03";
            txtTax03.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            txtTax03.Text = "País";
            txtTax03.Top = 0.02f;
            txtTax03.Width = 0.865f;
            // 
            // txtTax04
            // 
            txtTax04.DataField = "PaisNombre";
            txtTax04.Height = 0.16f;
            txtTax04.Left = 3.501f;
            txtTax04.Name = "txtTax04";
            txtTax04.Style = "font-size: 7pt; font-weight: normal";
            txtTax04.Text = null;
            txtTax04.Top = 0.02f;
            txtTax04.Width = 1.77f;
            // 
            // txtTax05
            // 
            txtTax05.Height = 0.16f;
            txtTax05.Left = 5.311f;
            txtTax05.Name = "txtTax05";
            txtTax05.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            txtTax05.Text = "Nacionalidad";
            txtTax05.Top = 0.02f;
            txtTax05.Width = 1.119f;
            // 
            // txtTax06
            // 
            txtTax06.DataField = "Nacionalidad";
            txtTax06.Height = 0.16f;
            txtTax06.Left = 6.47f;
            txtTax06.Name = "txtTax06";
            txtTax06.Style = "font-size: 7pt; font-weight: normal";
            txtTax06.Text = null;
            txtTax06.Top = 0.02f;
            txtTax06.Width = 1.921f;
            // 
            // groupFooterProveedor
            // 
            groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                txtRegistrosProv,
                label8,
                label9,
                textBox8,
                textBox15,
                textBox31,
                subRptProveedor});
            groupFooterProveedor.Height = 0.3f;
            groupFooterProveedor.Name = "groupFooterProveedor";
            groupFooterProveedor.Format += new System.EventHandler(groupFooterProveedor_Format);
            // 
            // txtRegistrosProv
            // 
            txtRegistrosProv.CanShrink = true;
            txtRegistrosProv.DataField = "Id";
            txtRegistrosProv.DistinctField = "Id";
            txtRegistrosProv.Height = 0.16f;
            txtRegistrosProv.Left = 6.47f;
            txtRegistrosProv.Name = "txtRegistrosProv";
            txtRegistrosProv.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            txtRegistrosProv.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            txtRegistrosProv.SummaryGroup = "groupHeaderProveedor";
            txtRegistrosProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            txtRegistrosProv.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            txtRegistrosProv.Text = null;
            txtRegistrosProv.Top = 0.04f;
            txtRegistrosProv.Width = 0.6220002f;
            // 
            // label8
            // 
            label8.Height = 0.16f;
            label8.HyperLink = null;
            label8.Left = 5.565f;
            label8.Name = "label8";
            label8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            label8.Text = "Reg.: ";
            label8.Top = 0.04f;
            label8.Width = 0.8650002f;
            // 
            // label9
            // 
            label9.Height = 0.16f;
            label9.HyperLink = null;
            label9.Left = 4.406f;
            label9.Name = "label9";
            label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            label9.Text = "Total Proveedor.";
            label9.Top = 0.04f;
            label9.Width = 1.119f;
            // 
            // textBox8
            // 
            textBox8.DataField = "ImporteTasa";
            textBox8.Height = 0.14f;
            textBox8.Left = 2.753f;
            textBox8.Name = "textBox8";
            textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox8.SummaryGroup = "groupHeaderProveedor";
            textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox8.Text = null;
            textBox8.Top = 0.4170001f;
            textBox8.Visible = false;
            textBox8.Width = 0.7950001f;
            // 
            // textBox15
            // 
            textBox15.DataField = "SubTotal";
            textBox15.Height = 0.14f;
            textBox15.Left = 1.828f;
            textBox15.Name = "textBox15";
            textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox15.SummaryGroup = "groupHeaderProveedor";
            textBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox15.Text = null;
            textBox15.Top = 0.417f;
            textBox15.Visible = false;
            textBox15.Width = 0.905f;
            // 
            // textBox31
            // 
            textBox31.DataField = "IvaBonificacion";
            textBox31.Height = 0.14f;
            textBox31.Left = 4.363f;
            textBox31.Name = "textBox31";
            textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox31.SummaryGroup = "groupHeaderProveedor";
            textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox31.Text = null;
            textBox31.Top = 0.417f;
            textBox31.Visible = false;
            textBox31.Width = 1.158f;
            // 
            // subRptProveedor
            // 
            subRptProveedor.CloseBorder = false;
            subRptProveedor.Height = 0.16f;
            subRptProveedor.Left = 0f;
            subRptProveedor.Name = "subRptProveedor";
            subRptProveedor.Report = null;
            subRptProveedor.ReportName = "subReport1";
            subRptProveedor.Top = 0.04f;
            subRptProveedor.Width = 4.366f;
            // 
            // groupHeaderTP
            // 
            groupHeaderTP.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                textBox36,
                textBox37,
                textBox44});
            groupHeaderTP.Height = 0.25f;
            groupHeaderTP.Name = "groupHeaderTP";
            groupHeaderTP.Visible = false;
            // 
            // textBox36
            // 
            textBox36.DataField = "TipoProveedor";
            textBox36.Height = 0.14f;
            textBox36.Left = 0.02f;
            textBox36.Name = "textBox36";
            textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            textBox36.Text = "123";
            textBox36.Top = 0.02f;
            textBox36.Width = 0.224f;
            // 
            // textBox37
            // 
            textBox37.DataField = "TipoProveedorNombre";
            textBox37.Height = 0.14f;
            textBox37.Left = 0.284f;
            textBox37.Name = "textBox37";
            textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            textBox37.Text = null;
            textBox37.Top = 0.02f;
            textBox37.Width = 8.107f;
            // 
            // textBox44
            // 
            textBox44.Height = 0.14f;
            textBox44.Left = 8.431001f;
            textBox44.Name = "textBox44";
            textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            textBox44.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            textBox44.Text = "r";
            textBox44.Top = 0.02f;
            textBox44.Width = 0.06800032f;
            // 
            // groupFooterTP
            // 
            groupFooterTP.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                textBox38,
                label21,
                label22,
                textBox39,
                textBox40,
                textBox41});
            groupFooterTP.Height = 0.3f;
            groupFooterTP.Name = "groupFooterTP";
            groupFooterTP.Visible = false;
            groupFooterTP.Format += new System.EventHandler(groupFooterTP_Format);
            // 
            // textBox38
            // 
            textBox38.CanShrink = true;
            textBox38.DataField = "Id";
            textBox38.DistinctField = "Id";
            textBox38.Height = 0.15f;
            textBox38.Left = 2.24f;
            textBox38.Name = "textBox38";
            textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            textBox38.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            textBox38.SummaryGroup = "groupHeaderTP";
            textBox38.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox38.Text = "9999";
            textBox38.Top = 0.02f;
            textBox38.Width = 0.3160002f;
            // 
            // label21
            // 
            label21.Height = 0.15f;
            label21.HyperLink = null;
            label21.Left = 1.691f;
            label21.Name = "label21";
            label21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            label21.Text = "Reg: ";
            label21.Top = 0.02f;
            label21.Width = 0.5090002f;
            // 
            // label22
            // 
            label22.Height = 0.15f;
            label22.HyperLink = null;
            label22.Left = 0.01999998f;
            label22.Name = "label22";
            label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            label22.Text = "Total Tipo Prov.";
            label22.Top = 0.02f;
            label22.Width = 1.631f;
            // 
            // textBox39
            // 
            textBox39.DataField = "ImporteTasa";
            textBox39.Height = 0.15f;
            textBox39.Left = 3.501f;
            textBox39.Name = "textBox39";
            textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox39.SummaryGroup = "groupHeaderTP";
            textBox39.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox39.Text = null;
            textBox39.Top = 0.02000003f;
            textBox39.Width = 0.865f;
            // 
            // textBox40
            // 
            textBox40.DataField = "SubTotal";
            textBox40.Height = 0.15f;
            textBox40.Left = 2.596f;
            textBox40.Name = "textBox40";
            textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox40.SummaryGroup = "groupHeaderTP";
            textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox40.Text = null;
            textBox40.Top = 0.02f;
            textBox40.Width = 0.865f;
            // 
            // textBox41
            // 
            textBox41.DataField = "IvaBonificacion";
            textBox41.Height = 0.15f;
            textBox41.Left = 4.406f;
            textBox41.Name = "textBox41";
            textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            textBox41.SummaryGroup = "groupHeaderTP";
            textBox41.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            textBox41.Text = null;
            textBox41.Top = 0.02f;
            textBox41.Width = 1.119f;
            // 
            // SubTotalConDevolucion
            // 
            SubTotalConDevolucion.DefaultValue = null;
            SubTotalConDevolucion.FieldType = DataDynamics.ActiveReports.FieldTypeEnum.None;
            SubTotalConDevolucion.Formula = "=SubtotalGrabado+SubtotalTasa0+SubtotalExento";
            SubTotalConDevolucion.Name = "SubTotalConDevolucion";
            SubTotalConDevolucion.Tag = null;
            // 
            // ghTax
            // 
            ghTax.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                txtTax01,
                textBox42,
                txtTax02,
                txtTax03,
                txtTax04,
                txtTax05,
                txtTax06});
            ghTax.DataField = "ProveedorClave";
            ghTax.Height = 0.2f;
            ghTax.Name = "ghTax";
            ghTax.Format += new System.EventHandler(ghTax_Format);
            // 
            // gfTax
            // 
            gfTax.Height = 0f;
            gfTax.Name = "gfTax";
            // 
            // rptDeclaracionesDiot
            // 
            MasterReport = false;
            CalculatedFields.Add(SubTotalConDevolucion);
            PageSettings.PaperHeight = 11f;
            PageSettings.PaperWidth = 8.5f;
            PrintWidth = 8.816667f;
            Sections.Add(pageHeader);
            Sections.Add(groupHeader1);
            Sections.Add(groupHeaderEmpresa);
            Sections.Add(groupHeaderTP);
            Sections.Add(ghTax);
            Sections.Add(groupHeaderProveedor);
            Sections.Add(detail);
            Sections.Add(groupFooterProveedor);
            Sections.Add(gfTax);
            Sections.Add(groupFooterTP);
            Sections.Add(groupFooterEmpresa);
            Sections.Add(groupFooter1);
            Sections.Add(pageFooter);
            ShowParameterUI = false;
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(rptDeclaracionesDiot_FetchData);
            ReportStart += new System.EventHandler(rptDeclaracionesDiot_ReportStart);
            DataInitialize += new System.EventHandler(rptDeclaracionesDiot_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtRegistrosGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtNoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtProveedorRFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtProveedorClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtProveedorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTax06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtRegistrosProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private void groupHeaderProveedor_Format(object sender, System.EventArgs eArgs)
        {

        }

        /// <summary>
        /// txtRegistrosProv holds the distinct count of Id within the supplier group, and empty
        /// text is treated as 0. In mode "1", a supplier with exactly one record gets no footer;
        /// otherwise a per-supplier totals subreport is built.
        /// </summary>
        private void groupFooterProveedor_Format(object sender, System.EventArgs eArgs)
        {
            int reg = (string.IsNullOrEmpty(txtRegistrosProv.Text) ? 0 : int.Parse(txtRegistrosProv.Text));
            if (reg == 1 && _esTotal == "1")
            {
                groupFooterProveedor.Visible = false;
            }
            else
            {
                System.Collections.Generic.List<Core.rptDeclaracionDiot> sr;
                if (DeclaracionDiot.Count != 0)
                {
                    // Keeps the records whose ProveedorClave equals the value currently shown in
                    // the supplier header, sorted by OrdenTasa.
                    sr = DeclaracionDiot.Where(f => f.ProveedorClave == Convert.ToInt32(txtProveedorClave.Value)).OrderBy(f => f.OrdenTasa).ToList();
                    if (_ordenado == 2)
                    {
                        // For date ordering, the list is narrowed further to records whose date,
                        // written as dd/MM/yyyy, equals txtFecha's text, which is the last detail
                        // row's date. The filter matches only when txtFecha's OutputFormat renders
                        // that same pattern.
                        sr = sr.Where(f => f.Fecha.ToString("dd/MM/yyyy") == txtFecha.Text).OrderBy(f => f.OrdenTasa).ToList();

                    }
                    // A new subreport instance is created on every footer pass, so each supplier
                    // gets its own data source.
                    var p = new subRptTotalesDeclaracion("Total Proveedor");
                    p.DataSource = sr;
                    subRptProveedor.Report = p;
                }
                // The section object is reused for every supplier. Visible must be set back to
                // true here, or a footer hidden for an earlier single-record supplier would stay
                // hidden.
                groupFooterProveedor.Visible = true;
            }

            
        }

        private void groupFooter1_Format(object sender, System.EventArgs eArgs)
        {
            // Runs once at the end of the outer group. All work is skipped when no records were
            // bound.
            if (DeclaracionDiot.Count != 0)
            {
                var p = new subRptTotalesDeclaracion("Total General");
                // Replaces the shared list with a copy sorted by OrdenTasa; any later reader sees
                // that order.
                DeclaracionDiot = DeclaracionDiot.OrderBy(f => f.OrdenTasa).Cast<Core.rptDeclaracionDiot>().ToList();
                p.DataSource = DeclaracionDiot;
                subRptTotales.Report = p;

                // Cleared first, so the note stays blank when every record has a supplier.
                txtNoProveedor.Value = "";
                // Records with ProveedorClave 0 are reported. With two such records, the text is
                // the "* Existen 2 registro(s)..." line followed by one line each, in the form
                // TipoPoliza, Poliza, a space and the dd/MM/yyyy date.
                var sr = DeclaracionDiot.Where(f => f.ProveedorClave == 0).ToList();
                if (sr.Count > 0)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append(string.Format("* Existen {0} registro(s) sin Proveedor, Favor de revisar las capturas SAT", sr.Count.ToString()));
                    foreach (var item in sr)
                    {
                        sb.Append(string.Format("\r\n  - {0}{1} {2}", item.TipoPoliza, item.Poliza, item.Fecha.ToString("dd/MM/yyyy")));
                    }
                    txtNoProveedor.Value = sb.ToString();
                }

                // IVA paid grand total (textBox18) minus bonification grand total (textBox33),
                // each taken as 0 when empty. For example, 1,600.00 and 100.00 give "1,500.00".
                // decimal.Parse accepts thousands separators in the current culture, and this text
                // overwrites whatever summary textBox34 would show.
                textBox34.Text = ((string.IsNullOrEmpty(textBox18.Text) ? 0 : decimal.Parse(textBox18.Text)) - (string.IsNullOrEmpty(textBox33.Text) ? 0 : decimal.Parse(textBox33.Text))).ToString("#,##0.00");
            }
        }

        /// <summary>
        /// The list captured here is read by both footer handlers, so the data must be bound before
        /// rendering starts.
        /// </summary>
        private void rptDeclaracionesDiot_DataInitialize(object sender, System.EventArgs eArgs)
        {
            DeclaracionDiot = (System.Collections.Generic.IList<Core.rptDeclaracionDiot>)DataSource;
        }

        /// <summary>
        /// Attached in InitializeComponent but does nothing; rows come straight from DataSource.
        /// </summary>
        private void rptDeclaracionesDiot_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {

        }

        private void rptDeclaracionesDiot_ReportStart(object sender, System.EventArgs eArgs)
        {

        }

        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the tax-id header only when the Tax field has a non-empty value. Both null and
        /// empty hide it.
        /// </summary>
        private void ghTax_Format(object sender, System.EventArgs eArgs)
        {
            ghTax.Visible = true;
            string TaxId = "";
            if (txtTax02.Value != null)
            {
                TaxId = txtTax02.Value.ToString();
            }
            ghTax.Visible = !string.IsNullOrEmpty(TaxId);
        } 

        /// <summary>
        /// Attached to the supplier-type footer's Format event; the footer's summaries need no
        /// extra code.
        /// </summary>
        private void groupFooterTP_Format(object sender, System.EventArgs e)
        {
            
        }

        private void groupHeaderEmpresa_Format(object sender, System.EventArgs e)
        {
            
        }
    }
}
