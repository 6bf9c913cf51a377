/*
 * Lays out a daily purchases-by-category report on an ActiveReports section tree, grouping rows by
 * company, branch, user, category, account type, supplier and article. The constructor reads a
 * positional string array of options and uses it to show or hide groups, columns and page breaks
 * before any rendering happens. While the report runs, format handlers read the whole DataSource
 * as a List of dynamic rows to hide redundant headers and footers and to build total subreports
 * per branch, per company and for the whole report. The report footer also renders two optional
 * pre-computed accumulated lists passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioComprasCategoria.
	/// </summary>
	public class rptDiarioComprasCategoria : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Positional options: index 0 is the detail flag, 2 and 3 are page-break flags, 4 picks
        /// the extra user or supplier grouping, and 5 turns the company and branch sections on; the
        /// array needs at least six entries or the constructor throws.
        /// </summary>
        private string[] _parametros;
        private string _nombreEmpresa;
        /// <summary>
        /// Parsed from index 0; read again by ghTipo_Format for the account font and by the report
        /// footer for the grand-total subreport.
        /// </summary>
        private bool _esDetalle;
        /// <summary>
        /// Stored by MostrarEmpresaSucursal so gfEmpresa_Format can decide on its own whether to
        /// build company totals.
        /// </summary>
        private bool _mostrarEmpresaSucursal;
        /// <summary>
        /// Either list may be null, in which case its subreport in the report footer is never
        /// assigned.
        /// </summary>
        private IList<dynamic> _listAcumulados;
        private IList<dynamic> _listAcumuladosActual;

        /// <summary>
        /// Constructor del Reporte Detallado y por totales de compras por categorías
        /// </summary>
        /// <param name="parametros">Arreglo de tipo cadena que contiene los parametros del Reporte</param> 
        /// <param name="listAcumulados">Lista que contiene el acumulado de artículos acumulado mensual</param> 
        /// <param name="listAcumuladosActual">Lista que contiene el acumulado de artículos acumulado mensual del mes actual.</param> 
        public rptDiarioComprasCategoria(string[] parametros, string nombreEmpresa, IList<object> listAcumulados, IList<object> listAcumuladosActual)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            _parametros = parametros;
            _nombreEmpresa = nombreEmpresa;
            _listAcumulados = listAcumulados;
            _listAcumuladosActual = listAcumuladosActual;


            
            // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case and
            // surrounding spaces; any other text throws a FormatException here, before the report
            // is usable.
            _esDetalle = Convert.ToBoolean(_parametros[0].ToString().Trim().ToString());

            // Only the exact text "1" turns company and branch sections on; any other value,
            // including "01" or empty, hides them.
            if (_parametros[5].ToString().Trim() == "1")
            {
                MostrarEmpresaSucursal(true);
            }
            else
            {
                MostrarEmpresaSucursal(false);
            }
            
            // Must run after InitializeComponent, since it sets Visible on controls the designer
            // code creates.
            DetalleTotales(_esDetalle);

            // A group header starts a new group whenever its DataField value changes between
            // consecutive rows, so the data source is expected to be sorted by these keys in
            // section order.
            ghGenero.Visible = true;
            gfGenero.Visible = true;
            ghTipo.Visible = true;
            ghTipo.DataField = "CuentaCompraClave";

            

            ghGenero.DataField = "CategoriaClave";

            
            // Sets the same width the designer gives this box.
            txtEmpresa.Width = 7.656F;
            
            // The per-branch column subtotals in the branch header are always hidden; branch
            // totals come from the subreport in the branch footer instead.
            txtSucursalCantidad.Visible = false;
            txtSucursalPrecioBase.Visible = false;
            txtSucursalDescuento.Visible = false;
            txtSucursalTasaCero.Visible = false;
            txtSucursalSubtotal.Visible = false;
            txtSucursalImpuesto.Visible = false;
            txtSucursalTotal.Visible = false;

            

                    // Index 4 selects at most one extra grouping: "3" shows the user header and
                    // "2" the supplier header; any other value shows neither.
                    if (_parametros[4].ToString().Trim() == "3")
                    {
                        ghUsuario.Visible = true;
                    }
                    else
                    {
                        ghUsuario.Visible = false;
                    }

            if (_parametros[4].ToString().Trim() == "2")
            {
                ghProveedor.Visible = true;
            }
            else
            {
                ghProveedor.Visible = false;
            }

            // A page break before each company footer is set only when index 2 is "True" (exact
            // case, unlike index 0) and the company sections are enabled by index 5.
            if ((_parametros[2].ToString().Trim()) == "True" &&(_parametros[5].ToString().Trim() == "1"))
            {
                gfEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            }
            else
            {
                ghEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.None;
            }

            // Same rule for branches: index 3 must be "True" and index 5 "1" to break the page
            // after each branch footer.
            if ((_parametros[3].ToString().Trim()) == "True" && (_parametros[5].ToString().Trim() == "1"))
            {
                gfSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
            else
            {
                ghSucursal.NewPage = DataDynamics.ActiveReports.NewPage.None;
            }
		}

        /// <summary>
        /// Runs each time an account-type header is formatted: bold name in detail mode, regular
        /// otherwise.
        /// </summary>
        private void ghTipo_Format(object sender, EventArgs e)
        {
            if(_esDetalle)
            {
                txtCreditoContado.Font = new Font("Arial", 8, FontStyle.Bold);
            }
            else
            {
                txtCreditoContado.Font = new Font("Arial", 8, FontStyle.Regular);
            }
            
            // The cast needs DataSource to be a List of object at runtime; any other collection
            // type throws InvalidCastException here and in the other handlers that do the same.
            IList<dynamic> data = (List<dynamic>)this.DataSource;
            // Counts distinct account keys across the whole data set on every header, not just the
            // current group; for example, rows all with key "C" give 1 and the header is hidden
            // for the entire report.
            int cuentaContpar = data.Select(cc => cc.CuentaCompraClave).Distinct().Count();
            ghTipo.Visible = cuentaContpar > 1;       
        }

        /// <summary>
        /// Hides the company header when its bound name equals the constructor's company name after
        /// trimming, and shows it otherwise; when the text is null, the previous visibility is
        /// kept.
        /// </summary>
        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (txtEmpresa.Text != null)
            {
                if (txtEmpresa.Text.Trim() == _nombreEmpresa.Trim())
                {
                    ghEmpresa.Visible = false;
                }
                else
                {
                    ghEmpresa.Visible = true;
                }
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Switches all company and branch sections and their column captions together, and records
        /// the choice for gfEmpresa_Format.
        /// </summary>
        void MostrarEmpresaSucursal(bool mostrarEmpresaSucursal)
        {
            ghEmpresa.Visible = mostrarEmpresaSucursal;
            gfEmpresa.Visible = mostrarEmpresaSucursal;
            ghSucursal.Visible = mostrarEmpresaSucursal;
            gfSucursal.Visible = mostrarEmpresaSucursal;
            txtEmpresaHeader.Visible = mostrarEmpresaSucursal;
            txtSucursalHeader.Visible = mostrarEmpresaSucursal;
            txtNombreHeader.Visible = mostrarEmpresaSucursal;
            _mostrarEmpresaSucursal = mostrarEmpresaSucursal;
        }

        /// <summary>
        /// Article rows and the code and description captions appear only in detail mode; in totals
        /// mode the lowest visible grouping is account type or supplier.
        /// </summary>
        void DetalleTotales(bool esDetalle)
        {
            ghArticulo.Visible = esDetalle;      
            txtCodigoHeader.Visible = esDetalle;
            txtDescripcionHeader.Visible = esDetalle;
        }

        /// <summary>
        /// Se ejecuta al formatear el sub reporte de totales de articulos por sucursal
        /// </summary>        
        private void gfSucursal_Format(object sender, EventArgs e)
        {
            // Skipped once the footer has been hidden, since the else branch below sets Visible to
            // false and never sets it back.
            if (gfSucursal.Visible)
            {
                IList<dynamic> data = (List<dynamic>)this.DataSource;
                // With a single branch in the data, per-branch totals would repeat the grand
                // total, so the footer is hidden instead.
                int sucursales = data.Select(suc => suc.SucursalId).Distinct().Count();
                if (sucursales > 1)
                {
                    // Reads the branch id from the hidden bound box in this footer;
                    // Convert.ToInt32 throws if the text is not an integer.
                    int _idSucursal = Convert.ToInt32(txtSucursalId.Text);
                    // Takes every row of the current branch from the full data set, ordered by
                    // account key, so the subreport gets the branch's rows rather than only those
                    // in the current group.
                    var items = (data.Where(item => item.SucursalId == _idSucursal)).OrderBy(item=>item.CuentaCompraClave);

                    // Shared totals subreport with a label and two flags; the same type is used
                    // for company, report and accumulated totals.
                    subRptDiarioVentasCategoriasTotales subReportTotales = new subRptDiarioVentasCategoriasTotales("Total Sucursal:", true, false);
                    subReportTotales.DataSource = items.ToList();
                    subRptTotalesSucursal.Report = subReportTotales;
                }
                else
                {
                    gfSucursal.Visible = false;
                }
            }
        }


        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            // Gated by the stored flag rather than gfEmpresa.Visible, so it keeps running even
            // after the footer has been hidden below.
            if (_mostrarEmpresaSucursal)
            {
                IList<dynamic> data = (List<dynamic>)this.DataSource;
                int empresa = data.Select(emp => emp.EmpresaId).Distinct().Count();

                if (empresa > 1)
                {
                    // Hidden box bound to EmpresaId; a non-integer value throws.
                    int _idEmpresa = Convert.ToInt32(txtEmpresaId.Text);
                    var items = (data.Where(item => item.EmpresaId == _idEmpresa)).OrderBy(item => item.CuentaCompraClave);

                    subRptDiarioVentasCategoriasTotales subReportTotales = new subRptDiarioVentasCategoriasTotales("Total Empresa:", true, false);
                    subReportTotales.DataSource = items.ToList();
                    subRptTotalesEmpresa.Report = subReportTotales;
                }
                else
                {
                    gfEmpresa.Visible = false;
                }
            }
        }
        /// <summary>
        /// Se ejecuta al formatear el sub reporte de totales de articulos por reporte
        /// </summary>        
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            // Grand totals over every row; the second argument passes the detail flag here, while
            // the branch, company and accumulated subreports always pass true.
            IList<dynamic> data = (List<dynamic>)this.DataSource;
            var items = data.OrderBy(item => item.CuentaCompraClave);
            subRptDiarioVentasCategoriasTotales subReportTotales = new subRptDiarioVentasCategoriasTotales("", _esDetalle, false);            
            subReportTotales.DataSource = items.ToList();
            subRptTotales.Report = subReportTotales;

            // A null list leaves this subreport without a Report, so nothing is rendered in its
            // slot.
            if (_listAcumulados != null)
            {
                var itemAcumulado = _listAcumulados.OrderBy(item => item.CuentaCompraClave);
                subRptDiarioVentasCategoriasTotales subReportAcumulados = new subRptDiarioVentasCategoriasTotales("Total Acumulado Mensual:", true, false);
                subReportAcumulados.DataSource = itemAcumulado.ToList();
                this.subRptAcumulados.Report = subReportAcumulados;
            }

            if (_listAcumuladosActual != null)
            {
                var itemActual = _listAcumuladosActual.OrderBy(item => item.CuentaCompraClave);
                subRptDiarioVentasCategoriasTotales subReportAcumuladosAct = new subRptDiarioVentasCategoriasTotales("Total Acumulado Mensual (Actual):", true, false);
                subReportAcumuladosAct.DataSource = itemActual.ToList();
                this.subRptAcumuladosActual.Report = subReportAcumuladosAct;
            }
        }

        /// <summary>
        /// No resources of its own are released; disposal is left to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.GroupHeader ghUsuario;
        private DataDynamics.ActiveReports.GroupFooter gfUsuario;
        private DataDynamics.ActiveReports.GroupHeader ghGenero;
        private DataDynamics.ActiveReports.GroupFooter gfGenero;
        private DataDynamics.ActiveReports.GroupHeader ghTipo;
        private DataDynamics.ActiveReports.GroupFooter gfTipo;
        private DataDynamics.ActiveReports.GroupHeader ghProveedor;
        private DataDynamics.ActiveReports.GroupFooter gfProveedor;
        private DataDynamics.ActiveReports.GroupHeader ghArticulo;
        private DataDynamics.ActiveReports.GroupFooter gfArticulo;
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
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox txtCreditoContado;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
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
        /// <summary>
        /// Branch-total slot filled by gfSucursal_Format.
        /// </summary>
        private DataDynamics.ActiveReports.SubReport subRptTotalesSucursal;
        /// <summary>
        /// Hidden, bound to SucursalId; the only source of the current branch id for filtering.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
        /// <summary>
        /// Placed in groupFooter1 with no Report assigned and no handler filling it in the shown
        /// code.
        /// </summary>
        private DataDynamics.ActiveReports.SubReport subReport2;
        private DataDynamics.ActiveReports.TextBox textBox63;
        /// <summary>
        /// Company-total slot filled by gfEmpresa_Format.
        /// </summary>
        private DataDynamics.ActiveReports.SubReport subRptTotalesEmpresa;
        /// <summary>
        /// Hidden, bound to EmpresaId; supplies the current company id for filtering.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtEmpresaId;
        /// <summary>
        /// Grand, accumulated and current-accumulated totals are stacked in the report footer in
        /// this order.
        /// </summary>
        private DataDynamics.ActiveReports.SubReport subRptTotales;
        private DataDynamics.ActiveReports.SubReport subRptAcumulados;
        private DataDynamics.ActiveReports.SubReport subRptAcumuladosActual;

        /// <summary>
        /// Builds every section and control, binds group headers to EmpresaClave, SucursalClave,
        /// UsuarioClave, CategoriaClave, CuentaCompraClave, ProveedorClave and ArticuloClave, and
        /// adds sections from outermost header to innermost and back out through the footers; the
        /// constructor changes visibility and page breaks only after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioComprasCategoria));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.subRptTotales = new DataDynamics.ActiveReports.SubReport();
            this.subRptAcumulados = new DataDynamics.ActiveReports.SubReport();
            this.subRptAcumuladosActual = new DataDynamics.ActiveReports.SubReport();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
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
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.subReport2 = new DataDynamics.ActiveReports.SubReport();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.subRptTotalesEmpresa = new DataDynamics.ActiveReports.SubReport();
            this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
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
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.subRptTotalesSucursal = new DataDynamics.ActiveReports.SubReport();
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            this.ghUsuario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.gfUsuario = new DataDynamics.ActiveReports.GroupFooter();
            this.ghGenero = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.gfGenero = new DataDynamics.ActiveReports.GroupFooter();
            this.ghTipo = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCreditoContado = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.gfTipo = new DataDynamics.ActiveReports.GroupFooter();
            this.ghProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.gfProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.ghArticulo = new DataDynamics.ActiveReports.GroupHeader();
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
            this.gfArticulo = new DataDynamics.ActiveReports.GroupFooter();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptTotales,
            this.subRptAcumulados,
            this.subRptAcumuladosActual});
            this.reportFooter1.Height = 1.302F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // subRptTotales
            // 
            this.subRptTotales.CloseBorder = false;
            this.subRptTotales.Height = 0.289F;
            this.subRptTotales.Left = 0F;
            this.subRptTotales.Name = "subRptTotales";
            this.subRptTotales.Report = null;
            this.subRptTotales.ReportName = "subReport1";
            this.subRptTotales.Top = 0.1F;
            this.subRptTotales.Width = 8.229F;
            // 
            // subRptAcumulados
            // 
            this.subRptAcumulados.CloseBorder = false;
            this.subRptAcumulados.Height = 0.289F;
            this.subRptAcumulados.Left = 0F;
            this.subRptAcumulados.Name = "subRptAcumulados";
            this.subRptAcumulados.Report = null;
            this.subRptAcumulados.ReportName = "subReport1";
            this.subRptAcumulados.Top = 0.5389999F;
            this.subRptAcumulados.Width = 8.229F;
            // 
            // subRptAcumuladosActual
            // 
            this.subRptAcumuladosActual.CloseBorder = false;
            this.subRptAcumuladosActual.Height = 0.289F;
            this.subRptAcumuladosActual.Left = 0F;
            this.subRptAcumuladosActual.Name = "subRptAcumuladosActual";
            this.subRptAcumuladosActual.Report = null;
            this.subRptAcumuladosActual.ReportName = "subReport1";
            this.subRptAcumuladosActual.Top = 0.9879999F;
            this.subRptAcumuladosActual.Width = 8.229F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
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
            this.textBox60});
            this.groupHeader1.Height = 0.3958334F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.15F;
            this.textBox27.Left = 3.597F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox27.Text = "Precio Base";
            this.textBox27.Top = 0.26F;
            this.textBox27.Width = 0.708F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.15F;
            this.textBox28.Left = 2.869F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox28.Text = "Cantidad";
            this.textBox28.Top = 0.26F;
            this.textBox28.Width = 0.708F;
            // 
            // txtDescripcionHeader
            // 
            this.txtDescripcionHeader.Height = 0.15F;
            this.txtDescripcionHeader.Left = 1.478F;
            this.txtDescripcionHeader.Name = "txtDescripcionHeader";
            this.txtDescripcionHeader.Style = "font-size: 8pt; font-weight: bold; text-align: left";
            this.txtDescripcionHeader.Text = "Descripción";
            this.txtDescripcionHeader.Top = 0.26F;
            this.txtDescripcionHeader.Width = 1.365F;
            // 
            // txtCodigoHeader
            // 
            this.txtCodigoHeader.Height = 0.15F;
            this.txtCodigoHeader.Left = 0.9680001F;
            this.txtCodigoHeader.Name = "txtCodigoHeader";
            this.txtCodigoHeader.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.txtCodigoHeader.Text = "Codigo";
            this.txtCodigoHeader.Top = 0.26F;
            this.txtCodigoHeader.Width = 0.48F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold";
            this.textBox1.Text = "Género";
            this.textBox1.Top = 0.26F;
            this.textBox1.Width = 0.6039999F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 4.325F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox15.Text = "Descuento";
            this.textBox15.Top = 0.26F;
            this.textBox15.Width = 0.708F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 0.6350001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8pt; font-weight: bold";
            this.textBox2.Text = "Tipo";
            this.textBox2.Top = 0.26F;
            this.textBox2.Width = 0.302F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 5.064F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.textBox3.Text = "Imp Tasa 0";
            this.textBox3.Top = 0.26F;
            this.textBox3.Width = 0.708F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 5.803F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox4.Text = "Subtotal";
            this.textBox4.Top = 0.26F;
            this.textBox4.Width = 0.708F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 6.541F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox5.Text = "Impuesto";
            this.textBox5.Top = 0.26F;
            this.textBox5.Width = 0.708F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.15F;
            this.textBox6.Left = 7.28F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox6.Text = "Total";
            this.textBox6.Top = 0.26F;
            this.textBox6.Width = 0.7080014F;
            // 
            // txtEmpresaHeader
            // 
            this.txtEmpresaHeader.Height = 0.15F;
            this.txtEmpresaHeader.Left = 0F;
            this.txtEmpresaHeader.MultiLine = false;
            this.txtEmpresaHeader.Name = "txtEmpresaHeader";
            this.txtEmpresaHeader.OutputFormat = resources.GetString("txtEmpresaHeader.OutputFormat");
            this.txtEmpresaHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtEmpresaHeader.Text = "Emp";
            this.txtEmpresaHeader.Top = 0.1F;
            this.txtEmpresaHeader.Width = 0.312F;
            // 
            // txtSucursalHeader
            // 
            this.txtSucursalHeader.Height = 0.15F;
            this.txtSucursalHeader.Left = 0.332F;
            this.txtSucursalHeader.Name = "txtSucursalHeader";
            this.txtSucursalHeader.OutputFormat = resources.GetString("txtSucursalHeader.OutputFormat");
            this.txtSucursalHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtSucursalHeader.Text = "Suc";
            this.txtSucursalHeader.Top = 0.1F;
            this.txtSucursalHeader.Width = 0.272F;
            // 
            // txtNombreHeader
            // 
            this.txtNombreHeader.Height = 0.15F;
            this.txtNombreHeader.Left = 0.6350001F;
            this.txtNombreHeader.Name = "txtNombreHeader";
            this.txtNombreHeader.OutputFormat = resources.GetString("txtNombreHeader.OutputFormat");
            this.txtNombreHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreHeader.Text = "Nombre";
            this.txtNombreHeader.Top = 0.1F;
            this.txtNombreHeader.Width = 2.208F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.146F;
            this.textBox48.Left = 8.021F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "color: White";
            this.textBox48.Text = null;
            this.textBox48.Top = 0.26F;
            this.textBox48.Width = 0.08299972F;
            // 
            // textBox60
            // 
            this.textBox60.Height = 0.15F;
            this.textBox60.Left = 8.021F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "color: White";
            this.textBox60.Text = null;
            this.textBox60.Top = 0.1F;
            this.textBox60.Width = 0.08299972F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subReport2,
            this.textBox63});
            this.groupFooter1.Height = 0.5416666F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // subReport2
            // 
            this.subReport2.CloseBorder = false;
            this.subReport2.Height = 0.289F;
            this.subReport2.Left = 0F;
            this.subReport2.Name = "subReport2";
            this.subReport2.Report = null;
            this.subReport2.ReportName = "subReport1";
            this.subReport2.Top = 0.11F;
            this.subReport2.Width = 8.229F;
            // 
            // textBox63
            // 
            this.textBox63.DataField = "SucursalId";
            this.textBox63.Height = 0.12F;
            this.textBox63.Left = 0F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Text = null;
            this.textBox63.Top = 0.4289998F;
            this.textBox63.Visible = false;
            this.textBox63.Width = 1F;
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox49});
            this.ghEmpresa.DataField = "EmpresaClave";
            this.ghEmpresa.Height = 0.1145833F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.312F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.332F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.656F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 8.021F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "color: White";
            this.textBox49.Text = null;
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.08299972F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptTotalesEmpresa,
            this.txtEmpresaId});
            this.gfEmpresa.Height = 0.5520834F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // subRptTotalesEmpresa
            // 
            this.subRptTotalesEmpresa.CloseBorder = false;
            this.subRptTotalesEmpresa.Height = 0.289F;
            this.subRptTotalesEmpresa.Left = 0F;
            this.subRptTotalesEmpresa.Name = "subRptTotalesEmpresa";
            this.subRptTotalesEmpresa.Report = null;
            this.subRptTotalesEmpresa.ReportName = "subReport1";
            this.subRptTotalesEmpresa.Top = 0.1F;
            this.subRptTotalesEmpresa.Width = 8.229F;
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.12F;
            this.txtEmpresaId.Left = 0F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 0.4189999F;
            this.txtEmpresaId.Visible = false;
            this.txtEmpresaId.Width = 1F;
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
            this.txtSucursalTotal});
            this.ghSucursal.DataField = "SucursalClave";
            this.ghSucursal.Height = 0.1145833F;
            this.ghSucursal.Name = "ghSucursal";
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.312F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.332F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.2720001F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.6350001F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 2.208F;
            // 
            // textBox50
            // 
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 8.021F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "color: White";
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.08299972F;
            // 
            // txtSucursalCantidad
            // 
            this.txtSucursalCantidad.DataField = "Cantidad";
            this.txtSucursalCantidad.Height = 0.123F;
            this.txtSucursalCantidad.Left = 2.869F;
            this.txtSucursalCantidad.Name = "txtSucursalCantidad";
            this.txtSucursalCantidad.OutputFormat = resources.GetString("txtSucursalCantidad.OutputFormat");
            this.txtSucursalCantidad.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtSucursalCantidad.SummaryGroup = "ghGenero";
            this.txtSucursalCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalCantidad.Text = null;
            this.txtSucursalCantidad.Top = 0F;
            this.txtSucursalCantidad.Width = 0.7080007F;
            // 
            // txtSucursalPrecioBase
            // 
            this.txtSucursalPrecioBase.DataField = "PrecioBase";
            this.txtSucursalPrecioBase.Height = 0.123F;
            this.txtSucursalPrecioBase.Left = 3.597F;
            this.txtSucursalPrecioBase.Name = "txtSucursalPrecioBase";
            this.txtSucursalPrecioBase.OutputFormat = resources.GetString("txtSucursalPrecioBase.OutputFormat");
            this.txtSucursalPrecioBase.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtSucursalPrecioBase.SummaryGroup = "ghGenero";
            this.txtSucursalPrecioBase.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalPrecioBase.Text = null;
            this.txtSucursalPrecioBase.Top = 0F;
            this.txtSucursalPrecioBase.Width = 0.7080007F;
            // 
            // txtSucursalDescuento
            // 
            this.txtSucursalDescuento.DataField = "Descuento";
            this.txtSucursalDescuento.Height = 0.123F;
            this.txtSucursalDescuento.Left = 4.325F;
            this.txtSucursalDescuento.Name = "txtSucursalDescuento";
            this.txtSucursalDescuento.OutputFormat = resources.GetString("txtSucursalDescuento.OutputFormat");
            this.txtSucursalDescuento.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtSucursalDescuento.SummaryGroup = "ghGenero";
            this.txtSucursalDescuento.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalDescuento.Text = null;
            this.txtSucursalDescuento.Top = 0F;
            this.txtSucursalDescuento.Width = 0.7080007F;
            // 
            // txtSucursalTasaCero
            // 
            this.txtSucursalTasaCero.DataField = "TasaCero";
            this.txtSucursalTasaCero.Height = 0.123F;
            this.txtSucursalTasaCero.Left = 5.064F;
            this.txtSucursalTasaCero.Name = "txtSucursalTasaCero";
            this.txtSucursalTasaCero.OutputFormat = resources.GetString("txtSucursalTasaCero.OutputFormat");
            this.txtSucursalTasaCero.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtSucursalTasaCero.SummaryGroup = "ghGenero";
            this.txtSucursalTasaCero.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalTasaCero.Text = null;
            this.txtSucursalTasaCero.Top = 0F;
            this.txtSucursalTasaCero.Width = 0.708F;
            // 
            // txtSucursalSubtotal
            // 
            this.txtSucursalSubtotal.DataField = "Subtotal";
            this.txtSucursalSubtotal.Height = 0.123F;
            this.txtSucursalSubtotal.Left = 5.802999F;
            this.txtSucursalSubtotal.Name = "txtSucursalSubtotal";
            this.txtSucursalSubtotal.OutputFormat = resources.GetString("txtSucursalSubtotal.OutputFormat");
            this.txtSucursalSubtotal.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtSucursalSubtotal.SummaryGroup = "ghGenero";
            this.txtSucursalSubtotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalSubtotal.Text = null;
            this.txtSucursalSubtotal.Top = 0F;
            this.txtSucursalSubtotal.Width = 0.708F;
            // 
            // txtSucursalImpuesto
            // 
            this.txtSucursalImpuesto.DataField = "Impuesto";
            this.txtSucursalImpuesto.Height = 0.123F;
            this.txtSucursalImpuesto.Left = 6.541F;
            this.txtSucursalImpuesto.Name = "txtSucursalImpuesto";
            this.txtSucursalImpuesto.OutputFormat = resources.GetString("txtSucursalImpuesto.OutputFormat");
            this.txtSucursalImpuesto.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtSucursalImpuesto.SummaryGroup = "ghGenero";
            this.txtSucursalImpuesto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalImpuesto.Text = null;
            this.txtSucursalImpuesto.Top = 0F;
            this.txtSucursalImpuesto.Width = 0.708F;
            // 
            // txtSucursalTotal
            // 
            this.txtSucursalTotal.DataField = "Total";
            this.txtSucursalTotal.Height = 0.123F;
            this.txtSucursalTotal.Left = 7.28F;
            this.txtSucursalTotal.Name = "txtSucursalTotal";
            this.txtSucursalTotal.OutputFormat = resources.GetString("txtSucursalTotal.OutputFormat");
            this.txtSucursalTotal.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtSucursalTotal.SummaryGroup = "ghGenero";
            this.txtSucursalTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalTotal.Text = null;
            this.txtSucursalTotal.Top = 0F;
            this.txtSucursalTotal.Width = 0.708F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptTotalesSucursal,
            this.txtSucursalId});
            this.gfSucursal.Height = 0.5312501F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // subRptTotalesSucursal
            // 
            this.subRptTotalesSucursal.CloseBorder = false;
            this.subRptTotalesSucursal.Height = 0.289F;
            this.subRptTotalesSucursal.Left = 0F;
            this.subRptTotalesSucursal.Name = "subRptTotalesSucursal";
            this.subRptTotalesSucursal.Report = null;
            this.subRptTotalesSucursal.ReportName = "subReport1";
            this.subRptTotalesSucursal.Top = 0.1F;
            this.subRptTotalesSucursal.Width = 8.229F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.12F;
            this.txtSucursalId.Left = 0F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 0.4189999F;
            this.txtSucursalId.Visible = false;
            this.txtSucursalId.Width = 1F;
            // 
            // ghUsuario
            // 
            this.ghUsuario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.textBox30,
            this.textBox34,
            this.textBox36,
            this.textBox37,
            this.textBox39,
            this.textBox40,
            this.textBox51,
            this.textBox29,
            this.textBox32});
            this.ghUsuario.DataField = "UsuarioClave";
            this.ghUsuario.Height = 0.21875F;
            this.ghUsuario.Name = "ghUsuario";
            // 
            // textBox26
            // 
            this.textBox26.DataField = "UsuarioClave";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 0F;
            this.textBox26.MultiLine = false;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0.05F;
            this.textBox26.Width = 0.5840001F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "UsuarioNombre";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 0.6039999F;
            this.textBox30.MultiLine = false;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0.05F;
            this.textBox30.Width = 2.239F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "Descuento";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 4.325F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox34.SummaryGroup = "ghUsuario";
            this.textBox34.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox34.Text = null;
            this.textBox34.Top = 0.05F;
            this.textBox34.Width = 0.7080007F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "TasaCero";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 5.064F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox36.SummaryGroup = "ghUsuario";
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0.05F;
            this.textBox36.Width = 0.708F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "Subtotal";
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 5.803F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox37.SummaryGroup = "ghUsuario";
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0.05F;
            this.textBox37.Width = 0.708F;
            // 
            // textBox39
            // 
            this.textBox39.DataField = "Impuesto";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 6.541F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox39.SummaryGroup = "ghUsuario";
            this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox39.Text = null;
            this.textBox39.Top = 0.05F;
            this.textBox39.Width = 0.708F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "Total";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 7.28F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox40.SummaryGroup = "ghUsuario";
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox40.Text = null;
            this.textBox40.Top = 0.05F;
            this.textBox40.Width = 0.708F;
            // 
            // textBox51
            // 
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 8.021F;
            this.textBox51.Name = "textBox51";
            this.textBox51.Style = "color: White";
            this.textBox51.Text = null;
            this.textBox51.Top = 0.05F;
            this.textBox51.Width = 0.08299972F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "PrecioBase";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 3.597F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox29.SummaryGroup = "ghUsuario";
            this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox29.Text = null;
            this.textBox29.Top = 0.05F;
            this.textBox29.Width = 0.7080007F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "Cantidad";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 2.869F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox32.SummaryGroup = "ghUsuario";
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0.05F;
            this.textBox32.Width = 0.7080007F;
            // 
            // gfUsuario
            // 
            this.gfUsuario.Height = 0F;
            this.gfUsuario.Name = "gfUsuario";
            // 
            // ghGenero
            // 
            this.ghGenero.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox14,
            this.textBox18,
            this.textBox19,
            this.textBox21,
            this.textBox23,
            this.textBox25,
            this.textBox52,
            this.textBox35,
            this.textBox38});
            this.ghGenero.DataField = "CategoriaClave";
            this.ghGenero.Height = 0.1666667F;
            this.ghGenero.Name = "ghGenero";
            // 
            // textBox14
            // 
            this.textBox14.DataField = "= CategoriaClave + \" - \" + CategoriaNombre";
            this.textBox14.Height = 0.123F;
            this.textBox14.Left = 0F;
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
            this.textBox18.Left = 4.305F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox18.SummaryGroup = "ghGenero";
            this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox18.Text = null;
            this.textBox18.Top = 0.05F;
            this.textBox18.Width = 0.7080007F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "TasaCero";
            this.textBox19.Height = 0.123F;
            this.textBox19.Left = 5.044F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox19.SummaryGroup = "ghGenero";
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = null;
            this.textBox19.Top = 0.05F;
            this.textBox19.Width = 0.708F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "Subtotal";
            this.textBox21.Height = 0.123F;
            this.textBox21.Left = 5.782999F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox21.SummaryGroup = "ghGenero";
            this.textBox21.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox21.Text = null;
            this.textBox21.Top = 0.05F;
            this.textBox21.Width = 0.708F;
            // 
            // textBox23
            // 
            this.textBox23.DataField = "Impuesto";
            this.textBox23.Height = 0.123F;
            this.textBox23.Left = 6.521F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox23.SummaryGroup = "ghGenero";
            this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox23.Text = null;
            this.textBox23.Top = 0.05F;
            this.textBox23.Width = 0.708F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "Total";
            this.textBox25.Height = 0.123F;
            this.textBox25.Left = 7.26F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox25.SummaryGroup = "ghGenero";
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0.05F;
            this.textBox25.Width = 0.708F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.123F;
            this.textBox52.Left = 8.000999F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "color: White";
            this.textBox52.Text = null;
            this.textBox52.Top = 0.05F;
            this.textBox52.Width = 0.08299972F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "PrecioBase";
            this.textBox35.Height = 0.123F;
            this.textBox35.Left = 3.577F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox35.SummaryGroup = "ghGenero";
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = null;
            this.textBox35.Top = 0.05F;
            this.textBox35.Width = 0.7080007F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "Cantidad";
            this.textBox38.Height = 0.123F;
            this.textBox38.Left = 2.849F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.textBox38.SummaryGroup = "ghGenero";
            this.textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox38.Text = null;
            this.textBox38.Top = 0.05F;
            this.textBox38.Width = 0.7080007F;
            // 
            // gfGenero
            // 
            this.gfGenero.Height = 0F;
            this.gfGenero.Name = "gfGenero";
            // 
            // ghTipo
            // 
            this.ghTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCreditoContado,
            this.textBox13,
            this.textBox17,
            this.textBox20,
            this.textBox22,
            this.textBox24,
            this.textBox53,
            this.textBox41,
            this.textBox44});
            this.ghTipo.DataField = "CuentaCompraClave";
            this.ghTipo.Height = 0.125F;
            this.ghTipo.Name = "ghTipo";
            this.ghTipo.Format += new System.EventHandler(this.ghTipo_Format);
            // 
            // txtCreditoContado
            // 
            this.txtCreditoContado.DataField = "CuentaCompraNombre";
            this.txtCreditoContado.Height = 0.123F;
            this.txtCreditoContado.Left = 0.604F;
            this.txtCreditoContado.Name = "txtCreditoContado";
            this.txtCreditoContado.Style = "font-size: 8pt; font-weight: bold";
            this.txtCreditoContado.Text = null;
            this.txtCreditoContado.Top = 0F;
            this.txtCreditoContado.Width = 2.239F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Descuento";
            this.textBox13.Height = 0.123F;
            this.textBox13.Left = 4.325F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox13.SummaryGroup = "ghTipo";
            this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.708F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "TasaCero";
            this.textBox17.Height = 0.123F;
            this.textBox17.Left = 5.064F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox17.SummaryGroup = "ghTipo";
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.708F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "Subtotal";
            this.textBox20.Height = 0.123F;
            this.textBox20.Left = 5.803F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox20.SummaryGroup = "ghTipo";
            this.textBox20.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.708F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "Impuesto";
            this.textBox22.Height = 0.123F;
            this.textBox22.Left = 6.541F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox22.SummaryGroup = "ghTipo";
            this.textBox22.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.708F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "Total";
            this.textBox24.Height = 0.123F;
            this.textBox24.Left = 7.28F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox24.SummaryGroup = "ghTipo";
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.708F;
            // 
            // textBox53
            // 
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 8.021F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "color: White";
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.08299972F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "PrecioBase";
            this.textBox41.Height = 0.123F;
            this.textBox41.Left = 3.597F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox41.SummaryGroup = "ghTipo";
            this.textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.708F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "Cantidad";
            this.textBox44.Height = 0.123F;
            this.textBox44.Left = 2.869F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox44.SummaryGroup = "ghTipo";
            this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.708F;
            // 
            // gfTipo
            // 
            this.gfTipo.Height = 0F;
            this.gfTipo.Name = "gfTipo";
            // 
            // ghProveedor
            // 
            this.ghProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox31,
            this.textBox33,
            this.textBox42,
            this.textBox43,
            this.textBox45,
            this.textBox46,
            this.textBox47,
            this.textBox55,
            this.textBox57,
            this.textBox58});
            this.ghProveedor.DataField = "ProveedorClave";
            this.ghProveedor.Height = 0.1354167F;
            this.ghProveedor.Name = "ghProveedor";
            // 
            // textBox31
            // 
            this.textBox31.DataField = "ProveedorClave";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 0.604F;
            this.textBox31.MultiLine = false;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.5840001F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "ProveedorNombre";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 1.218F;
            this.textBox33.MultiLine = false;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 1.625F;
            // 
            // textBox42
            // 
            this.textBox42.DataField = "Descuento";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 4.325F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox42.SummaryGroup = "ghProveedor";
            this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.708F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "TasaCero";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 5.064002F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox43.SummaryGroup = "ghProveedor";
            this.textBox43.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.708F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "Subtotal";
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 5.803001F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox45.SummaryGroup = "ghProveedor";
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.708F;
            // 
            // textBox46
            // 
            this.textBox46.DataField = "Impuesto";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 6.541001F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox46.SummaryGroup = "ghProveedor";
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.708F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "Total";
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 7.28F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox47.SummaryGroup = "ghProveedor";
            this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.708F;
            // 
            // textBox55
            // 
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 8.021F;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "color: White";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.08299972F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = "PrecioBase";
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 3.597F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox57.SummaryGroup = "ghProveedor";
            this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox57.Text = null;
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.708F;
            // 
            // textBox58
            // 
            this.textBox58.DataField = "Cantidad";
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 2.869F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox58.SummaryGroup = "ghProveedor";
            this.textBox58.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox58.Text = null;
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.708F;
            // 
            // gfProveedor
            // 
            this.gfProveedor.Height = 0F;
            this.gfProveedor.Name = "gfProveedor";
            // 
            // ghArticulo
            // 
            this.ghArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox16,
            this.textBox9,
            this.textBox8,
            this.textBox56,
            this.textBox59,
            this.textBox61});
            this.ghArticulo.DataField = "ArticuloClave";
            this.ghArticulo.Height = 0.125F;
            this.ghArticulo.Name = "ghArticulo";
            // 
            // textBox7
            // 
            this.textBox7.DataField = "ArticuloClave";
            this.textBox7.Height = 0.123F;
            this.textBox7.Left = 0.5840001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.844F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "Subtotal";
            this.textBox10.Height = 0.123F;
            this.textBox10.Left = 5.782999F;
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
            this.textBox11.Left = 6.521F;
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
            this.textBox12.Left = 7.26F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox12.SummaryGroup = "ghArticulo";
            this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.708F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Descuento";
            this.textBox16.Height = 0.123F;
            this.textBox16.Left = 4.305F;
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
            this.textBox9.Left = 5.044F;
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
            this.textBox8.DataField = "ArticuloNombre";
            this.textBox8.Height = 0.123F;
            this.textBox8.Left = 1.458F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.365F;
            // 
            // textBox56
            // 
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 8.000999F;
            this.textBox56.Name = "textBox56";
            this.textBox56.Style = "color: White";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.08299972F;
            // 
            // textBox59
            // 
            this.textBox59.DataField = "PrecioBase";
            this.textBox59.Height = 0.123F;
            this.textBox59.Left = 3.577F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-size: 7pt; font-weight: normal; text-align: right";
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
            this.textBox61.Left = 2.849F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox61.SummaryGroup = "ghArticulo";
            this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox61.Text = null;
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.708F;
            // 
            // gfArticulo
            // 
            this.gfArticulo.Height = 0F;
            this.gfArticulo.Name = "gfArticulo";
            // 
            // rptDiarioComprasCategoria
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.71875F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghUsuario);
            this.Sections.Add(this.ghGenero);
            this.Sections.Add(this.ghTipo);
            this.Sections.Add(this.ghProveedor);
            this.Sections.Add(this.ghArticulo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfArticulo);
            this.Sections.Add(this.gfProveedor);
            this.Sections.Add(this.gfTipo);
            this.Sections.Add(this.gfGenero);
            this.Sections.Add(this.gfUsuario);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
