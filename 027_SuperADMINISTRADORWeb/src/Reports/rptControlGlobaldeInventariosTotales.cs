/*
 * Lays out an inventory totals report over a list of EntradasySalidasConSaldosEnColumna rows. The
 * rows are nested by company, branch, inventory account, category, line and sub-line, with one
 * detail line per article and subtotal footers at each level. InitializeComponent builds the
 * sections and binds each text box to a row field or a group subtotal, and the constructor stores
 * the session, company id and extra parameters. At run time DataInitialize hides the company
 * header, and FetchData walks the rows with a shared index, showing that header only for rows of
 * another company. Each footer handler hides its own footer when its balance subtotal reads the
 * same as the level below, using the string flag OcultarTotalesCuentaSucursalEmpresa, which each
 * handler resets before testing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using NHibernate;
using Microsoft.SqlServer.Server;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptControlGlobaldeInventariosTotales : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// NHibernate session handed in by the caller; the constructor stores it.
        /// </summary>
        ISession db = null;

        /// <summary>
        /// Page-break settings per grouping level, filled from ParametrosExtras in the constructor
        /// where assigned; the empresa entry comes from index 3.
        /// </summary>
        private string saltoHojaEmpresa = string.Empty;
        /// <summary>
        /// Taken from ParametrosExtras[2].
        /// </summary>
        private string saltoHojaSucursal = string.Empty; 
        /// <summary>
        /// Taken from ParametrosExtras[1].
        /// </summary>
        private string saltoHojaCuentaInventario = string.Empty; 
        /// <summary>
        /// Copied from ParametrosExtras[0], the same entry as the article and sub-line settings.
        /// </summary>
        private string saltoHojaLinea = string.Empty; 
        /// <summary>
        /// Copied from ParametrosExtras[0], the same entry as the article and line settings.
        /// </summary>
        private string saltoHojaSubLinea = string.Empty; 
        private string saltoHojaCategoria = string.Empty;

        /// <summary>
        /// Taken from ParametrosExtras[0].
        /// </summary>
        private string saltoHojaArticuloServicio = string.Empty; 

        // Para personalizar la impresion de los totales por CuentaMayorSucursalEmpresa
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;

        /// <summary>
        /// Holds the same ParametrosExtras[5] string that first seeds the hide flag.
        /// </summary>
        private string noIncluirSubtotales = string.Empty; 

        /// <summary>
        /// Parsed with int.Parse from ParametrosExtras[8].
        /// </summary>
        private int  numeroColumnasCantidad = 0;

        /// <summary>
        /// Company id of the caller; FetchData compares each row's IdEmpresa with it to decide
        /// whether the company header shows.
        /// </summary>
        private int _IdEmpresa = 0; 

        /// <summary>
        /// Declared with empty or false defaults; the constructor does not set these from the
        /// parameters.
        /// </summary>
        private string porcentajeSenalar = string.Empty;
        private string ColorPorcentajeSenalar = string.Empty;
        private bool yaMovioSaldoActual = false;

        /// <summary>
        /// ParametrosExtras must have at least nine entries, because index 8 is read; a shorter
        /// array throws IndexOutOfRangeException and a non-numeric entry 8 throws FormatException.
        /// Entries 4, 6 and 7 are not read here.
        /// </summary>
        public rptControlGlobaldeInventariosTotales(string[] ParametrosExtras, ISession db,int IdEmpresa)
        {
            this.db = db;
            _IdEmpresa = IdEmpresa;
            
            // Builds every section and control and wires the event handlers before the parameter
            // fields are filled.
            InitializeComponent();

            _IdEmpresa = IdEmpresa;

            // Index 0 feeds three settings: article, sub-line and line.
            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];

            // Only seeds the flag; each footer handler overwrites it with "false" or "true" before
            // reading it, so this value only lasts until the first footer is formatted.
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];

            noIncluirSubtotales = ParametrosExtras[5];

            saltoHojaSubLinea = ParametrosExtras[0];
            saltoHojaLinea = ParametrosExtras[0];
            // Example: an entry of "2" gives numeroColumnasCantidad 2.
            numeroColumnasCantidad = int.Parse(ParametrosExtras[8]);
            
        }

   
        /// <summary>
        /// Runs before rows are fetched and collapses the company group header so it takes no space
        /// by default.
        /// </summary>
        private void rptControlGlobaldeInventarios_DataInitialize(object sender, EventArgs e)
        {
            groupHeaderEmpresa.Visible = false;
            groupHeaderEmpresa.Height = 0;

            lblEmpresaHeader.Visible = false; 

            // The explicit cast throws InvalidCastException if the DataSource is not a list of
            // EntradasySalidasConSaldosEnColumna, and a null DataSource throws on Count.
            if (((IList<SuperADMINISTRADOR.Core.EntradasySalidasConSaldosEnColumna>)((ActiveReport)(sender)).DataSource).Count > 0)
            {
                var Fila = ((IList<SuperADMINISTRADOR.Core.EntradasySalidasConSaldosEnColumna>)((ActiveReport)(sender)).DataSource)[0];
                 
            }
        }


        /// <summary>
        /// Row index shared across FetchData calls; it starts at 0 and is never reset, so it
        /// matches the current row only if FetchData runs once per row in list order on a single
        /// run of this instance.
        /// </summary>
        int y = 0;
        /// <summary>
        /// Picks the row at the shared index and toggles the company header by comparing its
        /// IdEmpresa with the caller's company. The handler leaves eArgs untouched.
        /// </summary>
        private void rptControlGlobaldeInventarios_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
            if (((System.Collections.IList)(((ActiveReport)(sender)).DataSource)).Count > 0)
            {
                // Count is read again after the cast so the bound check below uses the typed list.
                int xTotal = ((IList<SuperADMINISTRADOR.Core.EntradasySalidasConSaldosEnColumna>)((ActiveReport)(sender)).DataSource).Count;
                // Guards against reading past the end; once y reaches the count, no row is read,
                // but y still advances.
                if (y < xTotal)
                {


                    // Read through dynamic, so IdEmpresa is resolved at run time; a row type
                    // without that member fails only when this line runs.
                    dynamic Etiqueta = ((IList<SuperADMINISTRADOR.Core.EntradasySalidasConSaldosEnColumna>)((ActiveReport)(sender)).DataSource)[y];

                    // Example: with _IdEmpresa 3, a row of company 3 hides the header and a row of
                    // company 5 shows it. The header height is set to 0 elsewhere, which this does
                    // not change.
                    if (_IdEmpresa == Etiqueta.IdEmpresa)
                    {
                        groupHeaderEmpresa.Visible = false;
                    }
                    else
                    {
                        groupHeaderEmpresa.Visible = true;
                    }

                }
                // Advances only when the list is non-empty, so an empty list leaves y at 0.
                y++;
            }
        }

        /// <summary>
        /// Runs once when the report starts, before any section is formatted.
        /// </summary>
        private void rptControlGlobaldeInventarios_ReportStart(object sender, EventArgs e)
        {
            MostrarColumnasPorCantidad();
        }


        private void groupFooterSubLinea_Format(object sender, EventArgs e)
        {
            MostrarColumnasPorCantidad();

        }

        /// <summary>
        /// Hides the line footer when its balance subtotal prints the same text as the sub-line
        /// footer. Inner footers are formatted before outer ones, so txtSaldoActualSL still holds
        /// the sub-line that just closed.
        /// </summary>
        private void groupFooterLinea_Format(object sender, EventArgs e)
        {
            // Reset first so a "true" left by another footer handler cannot carry over into this
            // test.
            OcultarTotalesCuentaSucursalEmpresa = "false";
             
            // Compares the formatted text, not the numbers. Example: a line with one sub-line
            // shows 1,250.00 in both boxes, so the line footer is dropped as a repeat; 1,250.00
            // against 900.00 keeps it.
            if(txtSaldoActualLI.Text == txtSaldoActualSL.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true"; 
            }

            int contarFooters = 0;
            // bool.Parse accepts the "true"/"false" strings set just above.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                // Height 0 together with Visible false keeps the hidden footer from leaving a
                // blank band.
                this.groupFooterLinea.Height = 0;
                this.groupFooterLinea.Visible = false;
                this.txtfooterLI.Visible = false;
                this.txtRegistrosLI.Visible = false;
                this.txtCountLI.Visible = false;
                this.txtSaldoActualLI.Visible = false;
                this.txtCantidad1LI.Visible = false;
                this.txtCantidad2LI.Visible = false;
            }

            else
            {
                // Restores the 0.25 height and every control, since an earlier line group may have
                // collapsed this same footer section.
                this.groupFooterLinea.Height = (float)0.25;
                this.groupFooterLinea.Visible = true;
                this.txtfooterLI.Visible = true;
                this.txtRegistrosLI.Visible = true;
                this.txtCountLI.Visible = true;
                this.txtSaldoActualLI.Visible = true;
                this.txtCantidad1LI.Visible = true;
                this.txtCantidad2LI.Visible = true;
                contarFooters +=1;
            }

            MostrarColumnasPorCantidad();
        }


        /// <summary>
        /// Follows the same pattern as the line footer but compares against the line subtotal. The
        /// category header and footer are created with Visible false in InitializeComponent.
        /// </summary>
        private void groupFooterCategoria_Format(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";

            if (txtSaldoActualCA.Text == txtSaldoActualLI.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            // Sets the flag to "true" regardless of the comparison above, so this handler always
            // takes the hiding branch.
            OcultarTotalesCuentaSucursalEmpresa = "true";

            int contarFooters = 0;
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterCategoria.Height = 0;
                this.groupFooterCategoria.Visible = false;
                this.txtfooterCA.Visible = false;
                this.txtRegistrosCA.Visible = false;
                this.txtCountCA.Visible = false;
                this.txtSaldoActualCA.Visible = false;
                this.txtCantidad1CA.Visible = false;
                this.txtCantidad2CA.Visible = false;
            }

            else
            {
                // Reached only if the flag were "false"; with the assignment above it is not
                // taken.
                this.groupFooterCategoria.Height = (float)0.25;
                this.groupFooterCategoria.Visible = true;
                this.txtfooterCA.Visible = true;
                this.txtRegistrosCA.Visible = true;
                this.txtCountCA.Visible = true;
                this.txtSaldoActualCA.Visible = true;
                this.txtCantidad1CA.Visible = true;
                this.txtCantidad2CA.Visible = true;
                contarFooters += 1;
            }

            MostrarColumnasPorCantidad();
        }

        /// <summary>
        /// Compares the account subtotal with the line subtotal, skipping the hidden category
        /// level, and hides the account footer when they read the same.
        /// </summary>
        private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
        {
            // Reset so the outcome depends only on this account's comparison.
            OcultarTotalesCuentaSucursalEmpresa = "false";

            if (txtSaldoActualCI.Text == txtSaldoActualLI.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }


            int contarFooters = 0;
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                // Collapses the footer and hides its key, record count, balance and quantity
                // boxes; the opening-balance and cost boxes keep their visibility.
                this.groupFooterCuentaInventario.Height = 0;
                this.groupFooterCuentaInventario.Visible = false;
                this.txtfooterCI.Visible = false;
                this.txtRegistrosCI.Visible = false;
                this.txtCountCI.Visible = false;
                this.txtSaldoActualCI.Visible = false;
                this.txtCantidad1CI.Visible = false;
                this.txtCantidad2CI.Visible = false;
            }

            else
            {
                // Makes every hidden control visible again, because the same section object is
                // reused for each account.
                this.groupFooterCuentaInventario.Height = (float)0.25;
                this.groupFooterCuentaInventario.Visible = true;
                this.txtfooterCI.Visible = true;
                this.txtRegistrosCI.Visible = true;
                this.txtCountCI.Visible = true;
                this.txtSaldoActualCI.Visible = true;
                this.txtCantidad1CI.Visible = true;
                this.txtCantidad2CI.Visible = true;
                contarFooters += 1;
            }

            MostrarColumnasPorCantidad();
        }


        /// <summary>
        /// Hides the branch footer when its balance subtotal reads the same as the account
        /// footer's, which is the case when a branch has a single account or its totals coincide.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";

            // Relies on the account footer having been formatted just before, so txtSaldoActualCI
            // holds the last account of this branch.
            if (txtSaldoActualSU.Text == txtSaldoActualCI.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }


            int contarFooters = 0;
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                // Collapses the branch footer the same way as the other levels.
                this.groupFooterSucursal.Height = 0;
                this.groupFooterSucursal.Visible = false;
                this.txtfooterSU.Visible = false;
                this.txtRegistrosSU.Visible = false;
                this.txtCountSU.Visible = false;
                this.txtSaldoActualSU.Visible = false;
                this.txtCantidad1SU.Visible = false;
                this.txtCantidad2SU.Visible = false;
            }

            else
            {
                // Brings back the 0.25 height and the hidden boxes for the next branch.
                this.groupFooterSucursal.Height = (float)0.25;
                this.groupFooterSucursal.Visible = true;
                this.txtfooterSU.Visible = true;
                this.txtRegistrosSU.Visible = true;
                this.txtCountSU.Visible = true;
                this.txtSaldoActualSU.Visible = true;
                this.txtCantidad1SU.Visible = true;
                this.txtCantidad2SU.Visible = true;
                contarFooters += 1;
            }

            MostrarColumnasPorCantidad();
        }


        /// <summary>
        /// Outermost footer; hides the company subtotal when it reads the same as the last branch
        /// subtotal.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";

            // Example: a company with one branch shows the same text in both boxes, so only the
            // branch line remains.
            if (txtSaldoActualEM.Text == txtSaldoActualSU.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }


            int contarFooters = 0;
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                // Zero height and hidden controls remove the company footer band entirely.
                this.groupFooterEmpresa.Height = 0;
                this.groupFooterEmpresa.Visible = false;
                this.txtfooterEM.Visible = false;
                this.txtRegistrosEM.Visible = false;
                this.txtCountEM.Visible = false;
                this.txtSaldoActualEM.Visible = false;
                this.txtCantidad1EM.Visible = false;
                this.txtCantidad2EM.Visible = false;
            }

            else
            {
                // Restores the company footer for a company with differing totals.
                this.groupFooterEmpresa.Height = (float)0.25;
                this.groupFooterEmpresa.Visible = true;
                this.txtfooterEM.Visible = true;
                this.txtRegistrosEM.Visible = true;
                this.txtCountEM.Visible = true;
                this.txtSaldoActualEM.Visible = true;
                this.txtCantidad1EM.Visible = true;
                this.txtCantidad2EM.Visible = true;
                contarFooters += 1;
            }

            MostrarColumnasPorCantidad();
        }


        /// <summary>
        /// Runs after the sub-line footer is formatted. It hides that footer, its totals and its
        /// four rule lines when the sub-line balance reads the same as the detail balance box,
        /// which then still holds the last article printed.
        /// </summary>
        private void groupFooterSubLinea_BeforePrint(object sender, EventArgs e)
        {
                // Reset so only this sub-line's comparison decides.
                OcultarTotalesCuentaSucursalEmpresa = "false";

                // En una misma cuenta de inventario no debe de haber sucuencias repetidas
                if (txtSaldoActualSL.Text == txtSaldoActual.Text )
                {
                    // Example: a sub-line with one article gives equal texts, so the subtotal that
                    // would repeat that article is hidden.
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }

                int contarFooters = 0;
                if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
                {
                    this.groupFooterSubLinea.Height = 0;
                    this.groupFooterSubLinea.Visible = false;
                    this.txtfooterLI.Visible = false;
                    this.txtRegistrosSL.Visible = false;
                    this.txtCountSL.Visible = false;
                    this.txtSaldoActualSL.Visible = false;
                    this.txtCantidad1SL.Visible = false;
                    this.txtCantidad2SL.Visible = false;
                   
                    // The rule lines drawn above the subtotal columns are hidden with the totals;
                    // line17 and line4 are not in this list and keep their visibility.
                    this.line1.Visible = false;
                    this.line2.Visible = false;
                    this.line3.Visible = false;
                    this.line11.Visible = false;
                }

                else
                {
                    // Restores the 0.25 height, totals and rule lines for a sub-line with more
                    // than one row or differing totals.
                    this.groupFooterSubLinea.Height = (float)0.25;
                    this.groupFooterSubLinea.Visible = true;
                    this.txtfooterLI.Visible = true;
                    this.txtRegistrosSL.Visible = true;
                    this.txtCountSL.Visible = true;
                    this.txtSaldoActualSL.Visible = true;
                    this.txtCantidad1SL.Visible = true;
                    this.txtCantidad2SL.Visible = true;

                    this.line1.Visible = true;
                    this.line2.Visible = true;
                    this.line3.Visible = true;
                    this.line11.Visible = true;

                    contarFooters += 1;
                }

                MostrarColumnasPorCantidad();

        }


        /// <summary>
        /// Called at the end of each footer handler and at report start.
        /// </summary>
        private void MostrarColumnasPorCantidad()
        {
        }

        /// <summary>
        /// Standard dispose pattern; nothing extra is released when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            // Lets the ActiveReport base class carry out its own disposal.
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        /// <summary>
        /// Designer-created sections and controls; each group has a header bound to a key field and
        /// a footer whose boxes subtotal SaldoAnterior, TotalEntradas, TotalSalidas, SaldoActual,
        /// CostoPromedio and ImporteCostoActual.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
        private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad2 = null;
        private DataDynamics.ActiveReports.TextBox txtArticuloClave = null;
        private DataDynamics.ActiveReports.TextBox txtArticuloDescripcion = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad1 = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnterior = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual = null;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActual = null;
        private DataDynamics.ActiveReports.TextBox textBox19 = null;
        private DataDynamics.ActiveReports.PageFooter pageFooter = null;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1 = null;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas = null;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave = null;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion = null;
        private DataDynamics.ActiveReports.TextBox txtEntradas = null;
        private DataDynamics.ActiveReports.TextBox txtSalidas = null;
        private DataDynamics.ActiveReports.TextBox txtColSaldoAnterior = null;
        private DataDynamics.ActiveReports.TextBox txtColSaldoActual = null;
        private DataDynamics.ActiveReports.TextBox txtColImporteCostoActual = null;
        private DataDynamics.ActiveReports.TextBox textBox18 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa = null;
        private DataDynamics.ActiveReports.TextBox textBox2 = null;
        private DataDynamics.ActiveReports.TextBox textBox1 = null;
        private DataDynamics.ActiveReports.TextBox lblEmpresaHeader = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualEM = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorEM = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad1EM = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad2EM = null;
        private DataDynamics.ActiveReports.TextBox txtCountEM = null;
        private DataDynamics.ActiveReports.TextBox txtfooterEM = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEM = null;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualEM = null;
        private DataDynamics.ActiveReports.TextBox textBox25 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal = null;
        private DataDynamics.ActiveReports.TextBox textBox3 = null;
        private DataDynamics.ActiveReports.TextBox textBox4 = null;
        private DataDynamics.ActiveReports.TextBox textBox5 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualSU = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad2SU = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad1SU = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorSU = null;
        private DataDynamics.ActiveReports.TextBox txtCountSU = null;
        private DataDynamics.ActiveReports.TextBox txtfooterSU = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSU = null;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualSU = null;
        private DataDynamics.ActiveReports.TextBox textBox24 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuentaInventario = null;
        private DataDynamics.ActiveReports.TextBox textBox6 = null;
        private DataDynamics.ActiveReports.TextBox textBox7 = null;
        private DataDynamics.ActiveReports.TextBox textBox8 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCI = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad2CI = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad1CI = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCI = null;
        private DataDynamics.ActiveReports.TextBox txtCountCI = null;
        private DataDynamics.ActiveReports.TextBox txtfooterCI = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosCI = null;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualCI = null;
        private DataDynamics.ActiveReports.TextBox textBox23 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCategoria = null;
        private DataDynamics.ActiveReports.TextBox textBox9 = null;
        private DataDynamics.ActiveReports.TextBox textBox10 = null;
        private DataDynamics.ActiveReports.TextBox textBox11 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCA = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCA = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad1CA = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad2CA = null;
        private DataDynamics.ActiveReports.TextBox txtCountCA = null;
        private DataDynamics.ActiveReports.TextBox txtfooterCA = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosCA = null;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualCA = null;
        private DataDynamics.ActiveReports.TextBox textBox22 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderLineas = null;
        private DataDynamics.ActiveReports.TextBox textBox12 = null;
        private DataDynamics.ActiveReports.TextBox textBox13 = null;
        private DataDynamics.ActiveReports.TextBox textBox14 = null;
        private DataDynamics.ActiveReports.TextBox textBox97 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualLI = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorLI = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad1LI = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad2LI = null;
        private DataDynamics.ActiveReports.TextBox txtCountLI = null;
        private DataDynamics.ActiveReports.TextBox txtfooterLI = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosLI = null;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualLI = null;
        private DataDynamics.ActiveReports.TextBox textBox21 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSubLinea = null;
        private DataDynamics.ActiveReports.TextBox textBox15 = null;
        private DataDynamics.ActiveReports.TextBox textBox16 = null;
        private DataDynamics.ActiveReports.TextBox textBox17 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualSL = null;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorSL = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad1SL = null;
        private DataDynamics.ActiveReports.TextBox txtCantidad2SL = null;
        private DataDynamics.ActiveReports.TextBox txtCountSL = null;
        private DataDynamics.ActiveReports.TextBox textBox96 = null;
        private DataDynamics.ActiveReports.TextBox txtFooterSL = null;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSL = null;
        private DataDynamics.ActiveReports.Line line1 = null;
        private DataDynamics.ActiveReports.Line line2 = null;
        private DataDynamics.ActiveReports.Line line3 = null;
        private DataDynamics.ActiveReports.Line line11 = null;
        private DataDynamics.ActiveReports.Line line17 = null;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualSL = null;
        private DataDynamics.ActiveReports.Line line4 = null;
        private DataDynamics.ActiveReports.TextBox textBox20 = null;
        /// <summary>
        /// Builds the layout: sections are added outermost to innermost (labels, company, branch,
        /// account, category, line, sub-line), then detail, then the footers in reverse, so each
        /// footer closes its own group. Footer boxes use SummaryType SubTotal with SummaryRunning
        /// Group over the named group header, and the count boxes apply SummaryFunc Count to
        /// SaldoAnterior. The category footer boxes name groupHeaderEmpresa as their summary group.
        /// The handlers hooked here: Format on each footer, BeforePrint on the sub-line footer,
        /// plus FetchData, ReportStart and DataInitialize.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources=new System.Resources.ResourceManager(typeof(rptControlGlobaldeInventariosTotales));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtCantidad2 = new DataDynamics.ActiveReports.TextBox();
			this.txtArticuloClave = new DataDynamics.ActiveReports.TextBox();
			this.txtArticuloDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad1 = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCostoActual = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.txtEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtSalidas = new DataDynamics.ActiveReports.TextBox();
			this.txtColSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
			this.txtColSaldoActual = new DataDynamics.ActiveReports.TextBox();
			this.txtColImporteCostoActual = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.lblEmpresaHeader = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.txtSaldoActualEM = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnteriorEM = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad1EM = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad2EM = new DataDynamics.ActiveReports.TextBox();
			this.txtCountEM = new DataDynamics.ActiveReports.TextBox();
			this.txtfooterEM = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosEM = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCostoActualEM = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.txtSaldoActualSU = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad2SU = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad1SU = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnteriorSU = new DataDynamics.ActiveReports.TextBox();
			this.txtCountSU = new DataDynamics.ActiveReports.TextBox();
			this.txtfooterSU = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosSU = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCostoActualSU = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
			this.txtSaldoActualCI = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad2CI = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad1CI = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnteriorCI = new DataDynamics.ActiveReports.TextBox();
			this.txtCountCI = new DataDynamics.ActiveReports.TextBox();
			this.txtfooterCI = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosCI = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCostoActualCI = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
			this.txtSaldoActualCA = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnteriorCA = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad1CA = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad2CA = new DataDynamics.ActiveReports.TextBox();
			this.txtCountCA = new DataDynamics.ActiveReports.TextBox();
			this.txtfooterCA = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosCA = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCostoActualCA = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderLineas = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox97 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
			this.txtSaldoActualLI = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnteriorLI = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad1LI = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad2LI = new DataDynamics.ActiveReports.TextBox();
			this.txtCountLI = new DataDynamics.ActiveReports.TextBox();
			this.txtfooterLI = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosLI = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCostoActualLI = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSubLinea = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
			this.txtSaldoActualSL = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnteriorSL = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad1SL = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad2SL = new DataDynamics.ActiveReports.TextBox();
			this.txtCountSL = new DataDynamics.ActiveReports.TextBox();
			this.textBox96 = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterSL = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosSL = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.line11 = new DataDynamics.ActiveReports.Line();
			this.line17 = new DataDynamics.ActiveReports.Line();
			this.txtImporteCostoActualSL = new DataDynamics.ActiveReports.TextBox();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtColSaldoAnterior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtColSaldoActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtColImporteCostoActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresaHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1EM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2EM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountEM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterEM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualEM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2SU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1SU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountSU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterSU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualSU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2CI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1CI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountCI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterCI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualCI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1CA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2CA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualCA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualLI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorLI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1LI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2LI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountLI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterLI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualLI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1SL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2SL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountSL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualSL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																						 this.txtCantidad2,
																						 this.txtArticuloClave,
																						 this.txtArticuloDescripcion,
																						 this.txtCantidad1,
																						 this.txtSaldoAnterior,
																						 this.txtSaldoActual,
																						 this.txtImporteCostoActual,
																						 this.textBox19});
			this.detail.Height = 0.125F;
			this.detail.Name = "detail";
			// 
			// txtCantidad2
			// 
			this.txtCantidad2.CanShrink = true;
			this.txtCantidad2.DataField = "TotalSalidas";
			this.txtCantidad2.Height = 0.125F;
			this.txtCantidad2.Left = 5.256F;
			this.txtCantidad2.Name = "txtCantidad2";
			this.txtCantidad2.OutputFormat = resources.GetString("txtCantidad2.OutputFormat");
			this.txtCantidad2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad2.Text = null;
			this.txtCantidad2.Top = 0F;
			this.txtCantidad2.Width = 0.7480003F;
			// 
			// txtArticuloClave
			// 
			this.txtArticuloClave.CanShrink = true;
			this.txtArticuloClave.DataField = "ArticuloClave";
			this.txtArticuloClave.Height = 0.125F;
			this.txtArticuloClave.Left = 0F;
			this.txtArticuloClave.Name = "txtArticuloClave";
			this.txtArticuloClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtArticuloClave.Text = null;
			this.txtArticuloClave.Top = 0F;
			this.txtArticuloClave.Width = 0.972F;
			// 
			// txtArticuloDescripcion
			// 
			this.txtArticuloDescripcion.CanGrow = false;
			this.txtArticuloDescripcion.DataField = "ArticuloNombre";
			this.txtArticuloDescripcion.Height = 0.125F;
			this.txtArticuloDescripcion.Left = 0.987F;
			this.txtArticuloDescripcion.MultiLine = false;
			this.txtArticuloDescripcion.Name = "txtArticuloDescripcion";
			this.txtArticuloDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; verti" +
				"cal-align: middle; white-space: nowrap; ddo-char-set: 1";
			this.txtArticuloDescripcion.Text = null;
			this.txtArticuloDescripcion.Top = 0F;
			this.txtArticuloDescripcion.Width = 2.66F;
			// 
			// txtCantidad1
			// 
			this.txtCantidad1.CanShrink = true;
			this.txtCantidad1.DataField = "TotalEntradas";
			this.txtCantidad1.Height = 0.125F;
			this.txtCantidad1.Left = 4.447F;
			this.txtCantidad1.Name = "txtCantidad1";
			this.txtCantidad1.OutputFormat = resources.GetString("txtCantidad1.OutputFormat");
			this.txtCantidad1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad1.Text = null;
			this.txtCantidad1.Top = 0F;
			this.txtCantidad1.Width = 0.7480003F;
			// 
			// txtSaldoAnterior
			// 
			this.txtSaldoAnterior.CanShrink = true;
			this.txtSaldoAnterior.DataField = "SaldoAnterior";
			this.txtSaldoAnterior.Height = 0.125F;
			this.txtSaldoAnterior.Left = 3.647F;
			this.txtSaldoAnterior.Name = "txtSaldoAnterior";
			this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
			this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoAnterior.Text = null;
			this.txtSaldoAnterior.Top = 0F;
			this.txtSaldoAnterior.Width = 0.7480003F;
			// 
			// txtSaldoActual
			// 
			this.txtSaldoActual.CanShrink = true;
			this.txtSaldoActual.DataField = "SaldoActual";
			this.txtSaldoActual.Height = 0.125F;
			this.txtSaldoActual.Left = 6.058F;
			this.txtSaldoActual.Name = "txtSaldoActual";
			this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
			this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoActual.Text = null;
			this.txtSaldoActual.Top = 0F;
			this.txtSaldoActual.Width = 0.7480003F;
			// 
			// txtImporteCostoActual
			// 
			this.txtImporteCostoActual.CanShrink = true;
			this.txtImporteCostoActual.DataField = "CostoPromedio";
			this.txtImporteCostoActual.Height = 0.125F;
			this.txtImporteCostoActual.Left = 6.868F;
			this.txtImporteCostoActual.Name = "txtImporteCostoActual";
			this.txtImporteCostoActual.OutputFormat = resources.GetString("txtImporteCostoActual.OutputFormat");
			this.txtImporteCostoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtImporteCostoActual.Text = null;
			this.txtImporteCostoActual.Top = 0F;
			this.txtImporteCostoActual.Width = 0.7480003F;
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.DataField = "ImporteCostoActual";
			this.textBox19.Height = 0.125F;
			this.textBox19.Left = 7.616F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.748F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Height = 0.25F;
			this.reportFooter1.Name = "reportFooter1";
			// 
			// groupHeaderEtiquetas
			// 
			this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									   this.lblArticuloServicioClave,
																									   this.lblArticuloServicioDescripcion,
																									   this.txtEntradas,
																									   this.txtSalidas,
																									   this.txtColSaldoAnterior,
																									   this.txtColSaldoActual,
																									   this.txtColImporteCostoActual,
																									   this.textBox18});
			this.groupHeaderEtiquetas.Height = 0.312F;
			this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
			this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// lblArticuloServicioClave
			// 
			this.lblArticuloServicioClave.CanShrink = true;
			this.lblArticuloServicioClave.Height = 0.151F;
			this.lblArticuloServicioClave.Left = 5.960464E-08F;
			this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
			this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: underline; vertical-align: bottom; ddo-char-set: 1";
			this.lblArticuloServicioClave.Text = "Artículo";
			this.lblArticuloServicioClave.Top = 0.16F;
			this.lblArticuloServicioClave.Width = 0.972F;
			// 
			// lblArticuloServicioDescripcion
			// 
			this.lblArticuloServicioDescripcion.CanShrink = true;
			this.lblArticuloServicioDescripcion.Height = 0.151F;
			this.lblArticuloServicioDescripcion.Left = 0.987F;
			this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
			this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: underline; vertical-align: bottom; ddo-char-set: 1";
			this.lblArticuloServicioDescripcion.Text = "Descripción";
			this.lblArticuloServicioDescripcion.Top = 0.16F;
			this.lblArticuloServicioDescripcion.Width = 2.66F;
			// 
			// txtEntradas
			// 
			this.txtEntradas.CanShrink = true;
			this.txtEntradas.Height = 0.312F;
			this.txtEntradas.Left = 4.447F;
			this.txtEntradas.Name = "txtEntradas";
			this.txtEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: underline; vertical-align: bottom; ddo-char-set: 1";
			this.txtEntradas.Text = "Entradas";
			this.txtEntradas.Top = 0F;
			this.txtEntradas.Width = 0.7480003F;
			// 
			// txtSalidas
			// 
			this.txtSalidas.CanShrink = true;
			this.txtSalidas.Height = 0.311F;
			this.txtSalidas.Left = 5.256F;
			this.txtSalidas.Name = "txtSalidas";
			this.txtSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: underline; vertical-align: bottom; ddo-char-set: 1";
			this.txtSalidas.Text = "Salidas";
			this.txtSalidas.Top = 0F;
			this.txtSalidas.Width = 0.7480003F;
			// 
			// txtColSaldoAnterior
			// 
			this.txtColSaldoAnterior.CanShrink = true;
			this.txtColSaldoAnterior.Height = 0.311F;
			this.txtColSaldoAnterior.Left = 3.647F;
			this.txtColSaldoAnterior.Name = "txtColSaldoAnterior";
			this.txtColSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: underline; vertical-align: bottom; ddo-char-set: 1";
			this.txtColSaldoAnterior.Text = "Saldo Anterior";
			this.txtColSaldoAnterior.Top = 0F;
			this.txtColSaldoAnterior.Width = 0.7480003F;
			// 
			// txtColSaldoActual
			// 
			this.txtColSaldoActual.CanShrink = true;
			this.txtColSaldoActual.Height = 0.311F;
			this.txtColSaldoActual.Left = 6.058F;
			this.txtColSaldoActual.Name = "txtColSaldoActual";
			this.txtColSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: underline; vertical-align: bottom; ddo-char-set: 1";
			this.txtColSaldoActual.Text = "Saldo Actual";
			this.txtColSaldoActual.Top = 0F;
			this.txtColSaldoActual.Width = 0.7480003F;
			// 
			// txtColImporteCostoActual
			// 
			this.txtColImporteCostoActual.CanShrink = true;
			this.txtColImporteCostoActual.Height = 0.311F;
			this.txtColImporteCostoActual.Left = 6.868F;
			this.txtColImporteCostoActual.Name = "txtColImporteCostoActual";
			this.txtColImporteCostoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: underline; vertical-align: bottom; ddo-char-set: 1";
			this.txtColImporteCostoActual.Text = " Costo Promedio";
			this.txtColImporteCostoActual.Top = 0F;
			this.txtColImporteCostoActual.Width = 0.7480003F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.311F;
			this.textBox18.Left = 7.616F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: underline; vertical-align: bottom; ddo-char-set: 1";
			this.textBox18.Text = "Importe Costo";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.748F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									 this.textBox2,
																									 this.textBox1,
																									 this.lblEmpresaHeader});
			this.groupHeaderEmpresa.DataField = "IdEmpresaClave";
			this.groupHeaderEmpresa.Height = 0F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.DataField = "IdEmpresaNombre";
			this.textBox2.Height = 0.125F;
			this.textBox2.Left = 1.732F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Visible = false;
			this.textBox2.Width = 7.562F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "IdEmpresaClave";
			this.textBox1.Height = 0.125F;
			this.textBox1.Left = 1.034F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Visible = false;
			this.textBox1.Width = 0.5600002F;
			// 
			// lblEmpresaHeader
			// 
			this.lblEmpresaHeader.CanShrink = true;
			this.lblEmpresaHeader.Height = 0.125F;
			this.lblEmpresaHeader.Left = 1.192093E-07F;
			this.lblEmpresaHeader.Name = "lblEmpresaHeader";
			this.lblEmpresaHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.lblEmpresaHeader.Text = "Empresa:";
			this.lblEmpresaHeader.Top = 0F;
			this.lblEmpresaHeader.Visible = false;
			this.lblEmpresaHeader.Width = 0.957F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									 this.txtSaldoActualEM,
																									 this.txtSaldoAnteriorEM,
																									 this.txtCantidad1EM,
																									 this.txtCantidad2EM,
																									 this.txtCountEM,
																									 this.txtfooterEM,
																									 this.txtRegistrosEM,
																									 this.txtImporteCostoActualEM,
																									 this.textBox25});
			this.groupFooterEmpresa.Height = 0.21875F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			// 
			// txtSaldoActualEM
			// 
			this.txtSaldoActualEM.CanShrink = true;
			this.txtSaldoActualEM.DataField = "SaldoActual";
			this.txtSaldoActualEM.Height = 0.125F;
			this.txtSaldoActualEM.Left = 6.058F;
			this.txtSaldoActualEM.Name = "txtSaldoActualEM";
			this.txtSaldoActualEM.OutputFormat = resources.GetString("txtSaldoActualEM.OutputFormat");
			this.txtSaldoActualEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoActualEM.SummaryGroup = "groupHeaderEmpresa";
			this.txtSaldoActualEM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoActualEM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoActualEM.Text = null;
			this.txtSaldoActualEM.Top = 0F;
			this.txtSaldoActualEM.Width = 0.7480003F;
			// 
			// txtSaldoAnteriorEM
			// 
			this.txtSaldoAnteriorEM.CanShrink = true;
			this.txtSaldoAnteriorEM.DataField = "SaldoAnterior";
			this.txtSaldoAnteriorEM.Height = 0.125F;
			this.txtSaldoAnteriorEM.Left = 3.647F;
			this.txtSaldoAnteriorEM.Name = "txtSaldoAnteriorEM";
			this.txtSaldoAnteriorEM.OutputFormat = resources.GetString("txtSaldoAnteriorEM.OutputFormat");
			this.txtSaldoAnteriorEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoAnteriorEM.SummaryGroup = "groupHeaderEmpresa";
			this.txtSaldoAnteriorEM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoAnteriorEM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoAnteriorEM.Text = null;
			this.txtSaldoAnteriorEM.Top = 0F;
			this.txtSaldoAnteriorEM.Width = 0.7480003F;
			// 
			// txtCantidad1EM
			// 
			this.txtCantidad1EM.CanShrink = true;
			this.txtCantidad1EM.DataField = "TotalEntradas";
			this.txtCantidad1EM.Height = 0.125F;
			this.txtCantidad1EM.Left = 4.447F;
			this.txtCantidad1EM.Name = "txtCantidad1EM";
			this.txtCantidad1EM.OutputFormat = resources.GetString("txtCantidad1EM.OutputFormat");
			this.txtCantidad1EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad1EM.SummaryGroup = "groupHeaderEmpresa";
			this.txtCantidad1EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad1EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad1EM.Text = null;
			this.txtCantidad1EM.Top = 0F;
			this.txtCantidad1EM.Width = 0.7480003F;
			// 
			// txtCantidad2EM
			// 
			this.txtCantidad2EM.CanShrink = true;
			this.txtCantidad2EM.DataField = "TotalSalidas";
			this.txtCantidad2EM.Height = 0.125F;
			this.txtCantidad2EM.Left = 5.256F;
			this.txtCantidad2EM.Name = "txtCantidad2EM";
			this.txtCantidad2EM.OutputFormat = resources.GetString("txtCantidad2EM.OutputFormat");
			this.txtCantidad2EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad2EM.SummaryGroup = "groupHeaderEmpresa";
			this.txtCantidad2EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad2EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad2EM.Text = null;
			this.txtCantidad2EM.Top = 0F;
			this.txtCantidad2EM.Width = 0.7480003F;
			// 
			// txtCountEM
			// 
			this.txtCountEM.CanShrink = true;
			this.txtCountEM.DataField = "SaldoAnterior";
			this.txtCountEM.Height = 0.125F;
			this.txtCountEM.Left = 2.349F;
			this.txtCountEM.Name = "txtCountEM";
			this.txtCountEM.OutputFormat = resources.GetString("txtCountEM.OutputFormat");
			this.txtCountEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCountEM.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtCountEM.SummaryGroup = "groupHeaderEmpresa";
			this.txtCountEM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCountEM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCountEM.Text = null;
			this.txtCountEM.Top = 0F;
			this.txtCountEM.Width = 0.373F;
			// 
			// txtfooterEM
			// 
			this.txtfooterEM.CanShrink = true;
			this.txtfooterEM.DataField = "IdEmpresaClave";
			this.txtfooterEM.Height = 0.125F;
			this.txtfooterEM.Left = 1.034F;
			this.txtfooterEM.Name = "txtfooterEM";
			this.txtfooterEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtfooterEM.Text = null;
			this.txtfooterEM.Top = 0F;
			this.txtfooterEM.Width = 0.5600002F;
			// 
			// txtRegistrosEM
			// 
			this.txtRegistrosEM.CanShrink = true;
			this.txtRegistrosEM.Height = 0.125F;
			this.txtRegistrosEM.Left = 1.649F;
			this.txtRegistrosEM.Name = "txtRegistrosEM";
			this.txtRegistrosEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtRegistrosEM.Text = "Registros:";
			this.txtRegistrosEM.Top = 0F;
			this.txtRegistrosEM.Width = 0.6F;
			// 
			// txtImporteCostoActualEM
			// 
			this.txtImporteCostoActualEM.CanShrink = true;
			this.txtImporteCostoActualEM.DataField = "CostoPromedio";
			this.txtImporteCostoActualEM.Height = 0.125F;
			this.txtImporteCostoActualEM.Left = 6.868F;
			this.txtImporteCostoActualEM.Name = "txtImporteCostoActualEM";
			this.txtImporteCostoActualEM.OutputFormat = resources.GetString("txtImporteCostoActualEM.OutputFormat");
			this.txtImporteCostoActualEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtImporteCostoActualEM.SummaryGroup = "groupHeaderEmpresa";
			this.txtImporteCostoActualEM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteCostoActualEM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteCostoActualEM.Text = null;
			this.txtImporteCostoActualEM.Top = 0F;
			this.txtImporteCostoActualEM.Width = 0.7480003F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.DataField = "ImporteCostoActual";
			this.textBox25.Height = 0.125F;
			this.textBox25.Left = 7.616F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox25.SummaryGroup = "groupHeaderEmpresa";
			this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.748F;
			// 
			// groupHeaderSucursal
			// 
			this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									  this.textBox3,
																									  this.textBox4,
																									  this.textBox5});
			this.groupHeaderSucursal.DataField = "IdSucursalClave";
			this.groupHeaderSucursal.Height = 0.125F;
			this.groupHeaderSucursal.Name = "groupHeaderSucursal";
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.125F;
			this.textBox3.Left = 1.421085E-14F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox3.Text = "Sucursal:";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.957F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "IdSucursalNombre";
			this.textBox4.Height = 0.125F;
			this.textBox4.Left = 1.649F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 6.531001F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.DataField = "IdSucursalClave";
			this.textBox5.Height = 0.125F;
			this.textBox5.Left = 1.034F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.5600002F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									  this.txtSaldoActualSU,
																									  this.txtCantidad2SU,
																									  this.txtCantidad1SU,
																									  this.txtSaldoAnteriorSU,
																									  this.txtCountSU,
																									  this.txtfooterSU,
																									  this.txtRegistrosSU,
																									  this.txtImporteCostoActualSU,
																									  this.textBox24});
			this.groupFooterSucursal.Height = 0.125F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			// 
			// txtSaldoActualSU
			// 
			this.txtSaldoActualSU.CanShrink = true;
			this.txtSaldoActualSU.DataField = "SaldoActual";
			this.txtSaldoActualSU.Height = 0.125F;
			this.txtSaldoActualSU.Left = 6.058F;
			this.txtSaldoActualSU.Name = "txtSaldoActualSU";
			this.txtSaldoActualSU.OutputFormat = resources.GetString("txtSaldoActualSU.OutputFormat");
			this.txtSaldoActualSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoActualSU.SummaryGroup = "groupHeaderSucursal";
			this.txtSaldoActualSU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoActualSU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoActualSU.Text = null;
			this.txtSaldoActualSU.Top = 0F;
			this.txtSaldoActualSU.Width = 0.7480003F;
			// 
			// txtCantidad2SU
			// 
			this.txtCantidad2SU.CanShrink = true;
			this.txtCantidad2SU.DataField = "TotalSalidas";
			this.txtCantidad2SU.Height = 0.125F;
			this.txtCantidad2SU.Left = 5.256F;
			this.txtCantidad2SU.Name = "txtCantidad2SU";
			this.txtCantidad2SU.OutputFormat = resources.GetString("txtCantidad2SU.OutputFormat");
			this.txtCantidad2SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad2SU.SummaryGroup = "groupHeaderSucursal";
			this.txtCantidad2SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad2SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad2SU.Text = null;
			this.txtCantidad2SU.Top = 0F;
			this.txtCantidad2SU.Width = 0.7480003F;
			// 
			// txtCantidad1SU
			// 
			this.txtCantidad1SU.CanShrink = true;
			this.txtCantidad1SU.DataField = "TotalEntradas";
			this.txtCantidad1SU.Height = 0.125F;
			this.txtCantidad1SU.Left = 4.447F;
			this.txtCantidad1SU.Name = "txtCantidad1SU";
			this.txtCantidad1SU.OutputFormat = resources.GetString("txtCantidad1SU.OutputFormat");
			this.txtCantidad1SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad1SU.SummaryGroup = "groupHeaderSucursal";
			this.txtCantidad1SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad1SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad1SU.Text = null;
			this.txtCantidad1SU.Top = 0F;
			this.txtCantidad1SU.Width = 0.7480003F;
			// 
			// txtSaldoAnteriorSU
			// 
			this.txtSaldoAnteriorSU.CanShrink = true;
			this.txtSaldoAnteriorSU.DataField = "SaldoAnterior";
			this.txtSaldoAnteriorSU.Height = 0.125F;
			this.txtSaldoAnteriorSU.Left = 3.647F;
			this.txtSaldoAnteriorSU.Name = "txtSaldoAnteriorSU";
			this.txtSaldoAnteriorSU.OutputFormat = resources.GetString("txtSaldoAnteriorSU.OutputFormat");
			this.txtSaldoAnteriorSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoAnteriorSU.SummaryGroup = "groupHeaderSucursal";
			this.txtSaldoAnteriorSU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoAnteriorSU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoAnteriorSU.Text = null;
			this.txtSaldoAnteriorSU.Top = 0F;
			this.txtSaldoAnteriorSU.Width = 0.7480003F;
			// 
			// txtCountSU
			// 
			this.txtCountSU.CanShrink = true;
			this.txtCountSU.DataField = "SaldoAnterior";
			this.txtCountSU.Height = 0.125F;
			this.txtCountSU.Left = 2.349F;
			this.txtCountSU.Name = "txtCountSU";
			this.txtCountSU.OutputFormat = resources.GetString("txtCountSU.OutputFormat");
			this.txtCountSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCountSU.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtCountSU.SummaryGroup = "groupHeaderSucursal";
			this.txtCountSU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCountSU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCountSU.Text = null;
			this.txtCountSU.Top = 0F;
			this.txtCountSU.Width = 0.373F;
			// 
			// txtfooterSU
			// 
			this.txtfooterSU.CanShrink = true;
			this.txtfooterSU.DataField = "IdSucursalClave";
			this.txtfooterSU.Height = 0.125F;
			this.txtfooterSU.Left = 1.034F;
			this.txtfooterSU.Name = "txtfooterSU";
			this.txtfooterSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtfooterSU.Text = null;
			this.txtfooterSU.Top = 0F;
			this.txtfooterSU.Width = 0.5600002F;
			// 
			// txtRegistrosSU
			// 
			this.txtRegistrosSU.CanShrink = true;
			this.txtRegistrosSU.Height = 0.125F;
			this.txtRegistrosSU.Left = 1.649F;
			this.txtRegistrosSU.Name = "txtRegistrosSU";
			this.txtRegistrosSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtRegistrosSU.Text = "Registros:";
			this.txtRegistrosSU.Top = 0F;
			this.txtRegistrosSU.Width = 0.6F;
			// 
			// txtImporteCostoActualSU
			// 
			this.txtImporteCostoActualSU.CanShrink = true;
			this.txtImporteCostoActualSU.DataField = "CostoPromedio";
			this.txtImporteCostoActualSU.Height = 0.125F;
			this.txtImporteCostoActualSU.Left = 6.868F;
			this.txtImporteCostoActualSU.Name = "txtImporteCostoActualSU";
			this.txtImporteCostoActualSU.OutputFormat = resources.GetString("txtImporteCostoActualSU.OutputFormat");
			this.txtImporteCostoActualSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtImporteCostoActualSU.SummaryGroup = "groupHeaderSucursal";
			this.txtImporteCostoActualSU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteCostoActualSU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteCostoActualSU.Text = null;
			this.txtImporteCostoActualSU.Top = 0F;
			this.txtImporteCostoActualSU.Width = 0.7480003F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.DataField = "ImporteCostoActual";
			this.textBox24.Height = 0.125F;
			this.textBox24.Left = 7.616F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox24.SummaryGroup = "groupHeaderSucursal";
			this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.748F;
			// 
			// groupHeaderCuentaInventario
			// 
			this.groupHeaderCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																											  this.textBox6,
																											  this.textBox7,
																											  this.textBox8});
			this.groupHeaderCuentaInventario.DataField = "IdCuentaInventarioClave";
			this.groupHeaderCuentaInventario.Height = 0.125F;
			this.groupHeaderCuentaInventario.Name = "groupHeaderCuentaInventario";
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.125F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox6.Text = "Cta Inventario:";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.957F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "IdCuentaInventarioNombre";
			this.textBox7.Height = 0.125F;
			this.textBox7.Left = 1.649F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 6.531001F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = "IdCuentaInventarioClave";
			this.textBox8.Height = 0.125F;
			this.textBox8.Left = 1.034F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.5600002F;
			// 
			// groupFooterCuentaInventario
			// 
			this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																											  this.txtSaldoActualCI,
																											  this.txtCantidad2CI,
																											  this.txtCantidad1CI,
																											  this.txtSaldoAnteriorCI,
																											  this.txtCountCI,
																											  this.txtfooterCI,
																											  this.txtRegistrosCI,
																											  this.txtImporteCostoActualCI,
																											  this.textBox23});
			this.groupFooterCuentaInventario.Height = 0.125F;
			this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
			this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
			// 
			// txtSaldoActualCI
			// 
			this.txtSaldoActualCI.CanShrink = true;
			this.txtSaldoActualCI.DataField = "SaldoActual";
			this.txtSaldoActualCI.Height = 0.125F;
			this.txtSaldoActualCI.Left = 6.058F;
			this.txtSaldoActualCI.Name = "txtSaldoActualCI";
			this.txtSaldoActualCI.OutputFormat = resources.GetString("txtSaldoActualCI.OutputFormat");
			this.txtSaldoActualCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoActualCI.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtSaldoActualCI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoActualCI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoActualCI.Text = null;
			this.txtSaldoActualCI.Top = 0F;
			this.txtSaldoActualCI.Width = 0.7480003F;
			// 
			// txtCantidad2CI
			// 
			this.txtCantidad2CI.CanShrink = true;
			this.txtCantidad2CI.DataField = "TotalSalidas";
			this.txtCantidad2CI.Height = 0.125F;
			this.txtCantidad2CI.Left = 5.256F;
			this.txtCantidad2CI.Name = "txtCantidad2CI";
			this.txtCantidad2CI.OutputFormat = resources.GetString("txtCantidad2CI.OutputFormat");
			this.txtCantidad2CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad2CI.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtCantidad2CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad2CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad2CI.Text = null;
			this.txtCantidad2CI.Top = 0F;
			this.txtCantidad2CI.Width = 0.7480003F;
			// 
			// txtCantidad1CI
			// 
			this.txtCantidad1CI.CanShrink = true;
			this.txtCantidad1CI.DataField = "TotalEntradas";
			this.txtCantidad1CI.Height = 0.125F;
			this.txtCantidad1CI.Left = 4.447F;
			this.txtCantidad1CI.Name = "txtCantidad1CI";
			this.txtCantidad1CI.OutputFormat = resources.GetString("txtCantidad1CI.OutputFormat");
			this.txtCantidad1CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad1CI.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtCantidad1CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad1CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad1CI.Text = null;
			this.txtCantidad1CI.Top = 0F;
			this.txtCantidad1CI.Width = 0.7480003F;
			// 
			// txtSaldoAnteriorCI
			// 
			this.txtSaldoAnteriorCI.CanShrink = true;
			this.txtSaldoAnteriorCI.DataField = "SaldoAnterior";
			this.txtSaldoAnteriorCI.Height = 0.125F;
			this.txtSaldoAnteriorCI.Left = 3.647F;
			this.txtSaldoAnteriorCI.Name = "txtSaldoAnteriorCI";
			this.txtSaldoAnteriorCI.OutputFormat = resources.GetString("txtSaldoAnteriorCI.OutputFormat");
			this.txtSaldoAnteriorCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoAnteriorCI.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtSaldoAnteriorCI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoAnteriorCI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoAnteriorCI.Text = null;
			this.txtSaldoAnteriorCI.Top = 0F;
			this.txtSaldoAnteriorCI.Width = 0.7480003F;
			// 
			// txtCountCI
			// 
			this.txtCountCI.CanShrink = true;
			this.txtCountCI.DataField = "SaldoAnterior";
			this.txtCountCI.Height = 0.125F;
			this.txtCountCI.Left = 2.349F;
			this.txtCountCI.Name = "txtCountCI";
			this.txtCountCI.OutputFormat = resources.GetString("txtCountCI.OutputFormat");
			this.txtCountCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCountCI.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtCountCI.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtCountCI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCountCI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCountCI.Text = null;
			this.txtCountCI.Top = 0F;
			this.txtCountCI.Width = 0.373F;
			// 
			// txtfooterCI
			// 
			this.txtfooterCI.CanShrink = true;
			this.txtfooterCI.DataField = "IdCuentaInventarioClave";
			this.txtfooterCI.Height = 0.125F;
			this.txtfooterCI.Left = 1.034F;
			this.txtfooterCI.Name = "txtfooterCI";
			this.txtfooterCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtfooterCI.Text = null;
			this.txtfooterCI.Top = 0F;
			this.txtfooterCI.Width = 0.5600002F;
			// 
			// txtRegistrosCI
			// 
			this.txtRegistrosCI.CanShrink = true;
			this.txtRegistrosCI.Height = 0.125F;
			this.txtRegistrosCI.Left = 1.649F;
			this.txtRegistrosCI.Name = "txtRegistrosCI";
			this.txtRegistrosCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtRegistrosCI.Text = "Registros:";
			this.txtRegistrosCI.Top = 0F;
			this.txtRegistrosCI.Width = 0.6F;
			// 
			// txtImporteCostoActualCI
			// 
			this.txtImporteCostoActualCI.CanShrink = true;
			this.txtImporteCostoActualCI.DataField = "CostoPromedio";
			this.txtImporteCostoActualCI.Height = 0.125F;
			this.txtImporteCostoActualCI.Left = 6.868F;
			this.txtImporteCostoActualCI.Name = "txtImporteCostoActualCI";
			this.txtImporteCostoActualCI.OutputFormat = resources.GetString("txtImporteCostoActualCI.OutputFormat");
			this.txtImporteCostoActualCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtImporteCostoActualCI.SummaryGroup = "groupHeaderCuentaInventario";
			this.txtImporteCostoActualCI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteCostoActualCI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteCostoActualCI.Text = null;
			this.txtImporteCostoActualCI.Top = 0F;
			this.txtImporteCostoActualCI.Width = 0.7480003F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.DataField = "ImporteCostoActual";
			this.textBox23.Height = 0.125F;
			this.textBox23.Left = 7.616F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox23.SummaryGroup = "groupHeaderCuentaInventario";
			this.textBox23.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox23.Text = null;
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.748F;
			// 
			// groupHeaderCategoria
			// 
			this.groupHeaderCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									   this.textBox9,
																									   this.textBox10,
																									   this.textBox11});
			this.groupHeaderCategoria.DataField = "IdCategoriaClave";
			this.groupHeaderCategoria.Height = 0.125F;
			this.groupHeaderCategoria.Name = "groupHeaderCategoria";
			this.groupHeaderCategoria.Visible = false;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.Height = 0.125F;
			this.textBox9.Left = 0F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox9.Text = "Categoria:";
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.957F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "IdCategoriaNombre";
			this.textBox10.Height = 0.125F;
			this.textBox10.Left = 1.649F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 6.531001F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.DataField = "IdCategoriaClave";
			this.textBox11.Height = 0.125F;
			this.textBox11.Left = 1.034F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.5600002F;
			// 
			// groupFooterCategoria
			// 
			this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									   this.txtSaldoActualCA,
																									   this.txtSaldoAnteriorCA,
																									   this.txtCantidad1CA,
																									   this.txtCantidad2CA,
																									   this.txtCountCA,
																									   this.txtfooterCA,
																									   this.txtRegistrosCA,
																									   this.txtImporteCostoActualCA,
																									   this.textBox22});
			this.groupFooterCategoria.Height = 0.125F;
			this.groupFooterCategoria.Name = "groupFooterCategoria";
			this.groupFooterCategoria.Visible = false;
			this.groupFooterCategoria.Format += new System.EventHandler(this.groupFooterCategoria_Format);
			// 
			// txtSaldoActualCA
			// 
			this.txtSaldoActualCA.CanShrink = true;
			this.txtSaldoActualCA.DataField = "SaldoActual";
			this.txtSaldoActualCA.Height = 0.125F;
			this.txtSaldoActualCA.Left = 6.058F;
			this.txtSaldoActualCA.Name = "txtSaldoActualCA";
			this.txtSaldoActualCA.OutputFormat = resources.GetString("txtSaldoActualCA.OutputFormat");
			this.txtSaldoActualCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoActualCA.SummaryGroup = "groupHeaderEmpresa";
			this.txtSaldoActualCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoActualCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoActualCA.Text = null;
			this.txtSaldoActualCA.Top = 0F;
			this.txtSaldoActualCA.Width = 0.7480003F;
			// 
			// txtSaldoAnteriorCA
			// 
			this.txtSaldoAnteriorCA.CanShrink = true;
			this.txtSaldoAnteriorCA.DataField = "SaldoAnterior";
			this.txtSaldoAnteriorCA.Height = 0.125F;
			this.txtSaldoAnteriorCA.Left = 3.647F;
			this.txtSaldoAnteriorCA.Name = "txtSaldoAnteriorCA";
			this.txtSaldoAnteriorCA.OutputFormat = resources.GetString("txtSaldoAnteriorCA.OutputFormat");
			this.txtSaldoAnteriorCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoAnteriorCA.SummaryGroup = "groupHeaderEmpresa";
			this.txtSaldoAnteriorCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoAnteriorCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoAnteriorCA.Text = null;
			this.txtSaldoAnteriorCA.Top = 0F;
			this.txtSaldoAnteriorCA.Width = 0.7480003F;
			// 
			// txtCantidad1CA
			// 
			this.txtCantidad1CA.CanShrink = true;
			this.txtCantidad1CA.DataField = "TotalEntradas";
			this.txtCantidad1CA.Height = 0.125F;
			this.txtCantidad1CA.Left = 4.447F;
			this.txtCantidad1CA.Name = "txtCantidad1CA";
			this.txtCantidad1CA.OutputFormat = resources.GetString("txtCantidad1CA.OutputFormat");
			this.txtCantidad1CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad1CA.SummaryGroup = "groupHeaderEmpresa";
			this.txtCantidad1CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad1CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad1CA.Text = null;
			this.txtCantidad1CA.Top = 0F;
			this.txtCantidad1CA.Width = 0.7480003F;
			// 
			// txtCantidad2CA
			// 
			this.txtCantidad2CA.CanShrink = true;
			this.txtCantidad2CA.DataField = "TotalSalidas";
			this.txtCantidad2CA.Height = 0.125F;
			this.txtCantidad2CA.Left = 5.256F;
			this.txtCantidad2CA.Name = "txtCantidad2CA";
			this.txtCantidad2CA.OutputFormat = resources.GetString("txtCantidad2CA.OutputFormat");
			this.txtCantidad2CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad2CA.SummaryGroup = "groupHeaderEmpresa";
			this.txtCantidad2CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad2CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad2CA.Text = null;
			this.txtCantidad2CA.Top = 0F;
			this.txtCantidad2CA.Width = 0.7480003F;
			// 
			// txtCountCA
			// 
			this.txtCountCA.CanShrink = true;
			this.txtCountCA.DataField = "SaldoAnterior";
			this.txtCountCA.Height = 0.125F;
			this.txtCountCA.Left = 2.349F;
			this.txtCountCA.Name = "txtCountCA";
			this.txtCountCA.OutputFormat = resources.GetString("txtCountCA.OutputFormat");
			this.txtCountCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCountCA.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtCountCA.SummaryGroup = "groupHeaderEmpresa";
			this.txtCountCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCountCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCountCA.Text = null;
			this.txtCountCA.Top = 0F;
			this.txtCountCA.Width = 0.373F;
			// 
			// txtfooterCA
			// 
			this.txtfooterCA.CanShrink = true;
			this.txtfooterCA.DataField = "IdCategoriaClave";
			this.txtfooterCA.Height = 0.125F;
			this.txtfooterCA.Left = 1.034F;
			this.txtfooterCA.Name = "txtfooterCA";
			this.txtfooterCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtfooterCA.Text = null;
			this.txtfooterCA.Top = 0F;
			this.txtfooterCA.Width = 0.5600002F;
			// 
			// txtRegistrosCA
			// 
			this.txtRegistrosCA.CanShrink = true;
			this.txtRegistrosCA.Height = 0.125F;
			this.txtRegistrosCA.Left = 1.649F;
			this.txtRegistrosCA.Name = "txtRegistrosCA";
			this.txtRegistrosCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtRegistrosCA.Text = "Registros:";
			this.txtRegistrosCA.Top = 0F;
			this.txtRegistrosCA.Width = 0.6F;
			// 
			// txtImporteCostoActualCA
			// 
			this.txtImporteCostoActualCA.CanShrink = true;
			this.txtImporteCostoActualCA.DataField = "CostoPromedio";
			this.txtImporteCostoActualCA.Height = 0.125F;
			this.txtImporteCostoActualCA.Left = 6.868F;
			this.txtImporteCostoActualCA.Name = "txtImporteCostoActualCA";
			this.txtImporteCostoActualCA.OutputFormat = resources.GetString("txtImporteCostoActualCA.OutputFormat");
			this.txtImporteCostoActualCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtImporteCostoActualCA.SummaryGroup = "groupHeaderEmpresa";
			this.txtImporteCostoActualCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteCostoActualCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteCostoActualCA.Text = null;
			this.txtImporteCostoActualCA.Top = 0F;
			this.txtImporteCostoActualCA.Width = 0.7480003F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.DataField = "ImporteCostoActual";
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 7.616F;
			this.textBox22.Name = "textBox22";
			this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox22.SummaryGroup = "groupHeaderEmpresa";
			this.textBox22.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox22.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.748F;
			// 
			// groupHeaderLineas
			// 
			this.groupHeaderLineas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									 this.textBox12,
																									 this.textBox13,
																									 this.textBox14,
																									 this.textBox97});
			this.groupHeaderLineas.DataField = "LineaClave";
			this.groupHeaderLineas.Height = 0.125F;
			this.groupHeaderLineas.Name = "groupHeaderLineas";
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.125F;
			this.textBox12.Left = 0F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox12.Text = "Linea:";
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.957F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.DataField = "LineaNombre";
			this.textBox13.Height = 0.125F;
			this.textBox13.Left = 1.649F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 6.531001F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.DataField = "LineaClave";
			this.textBox14.Height = 0.125F;
			this.textBox14.Left = 1.034F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.5600002F;
			// 
			// textBox97
			// 
			this.textBox97.CanShrink = true;
			this.textBox97.DataField = "LineaClave";
			this.textBox97.Height = 0.125F;
			this.textBox97.Left = 1.034F;
			this.textBox97.Name = "textBox97";
			this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox97.Text = null;
			this.textBox97.Top = 0F;
			this.textBox97.Width = 0.5600002F;
			// 
			// groupFooterLinea
			// 
			this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									this.txtSaldoActualLI,
																									this.txtSaldoAnteriorLI,
																									this.txtCantidad1LI,
																									this.txtCantidad2LI,
																									this.txtCountLI,
																									this.txtfooterLI,
																									this.txtRegistrosLI,
																									this.txtImporteCostoActualLI,
																									this.textBox21});
			this.groupFooterLinea.Height = 0.125F;
			this.groupFooterLinea.Name = "groupFooterLinea";
			this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
			// 
			// txtSaldoActualLI
			// 
			this.txtSaldoActualLI.CanShrink = true;
			this.txtSaldoActualLI.DataField = "SaldoActual";
			this.txtSaldoActualLI.Height = 0.125F;
			this.txtSaldoActualLI.Left = 6.058F;
			this.txtSaldoActualLI.Name = "txtSaldoActualLI";
			this.txtSaldoActualLI.OutputFormat = resources.GetString("txtSaldoActualLI.OutputFormat");
			this.txtSaldoActualLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoActualLI.SummaryGroup = "groupHeaderLineas";
			this.txtSaldoActualLI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoActualLI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoActualLI.Text = null;
			this.txtSaldoActualLI.Top = 0F;
			this.txtSaldoActualLI.Width = 0.7480003F;
			// 
			// txtSaldoAnteriorLI
			// 
			this.txtSaldoAnteriorLI.CanShrink = true;
			this.txtSaldoAnteriorLI.DataField = "SaldoAnterior";
			this.txtSaldoAnteriorLI.Height = 0.125F;
			this.txtSaldoAnteriorLI.Left = 3.647F;
			this.txtSaldoAnteriorLI.Name = "txtSaldoAnteriorLI";
			this.txtSaldoAnteriorLI.OutputFormat = resources.GetString("txtSaldoAnteriorLI.OutputFormat");
			this.txtSaldoAnteriorLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoAnteriorLI.SummaryGroup = "groupHeaderLineas";
			this.txtSaldoAnteriorLI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoAnteriorLI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoAnteriorLI.Text = null;
			this.txtSaldoAnteriorLI.Top = 0F;
			this.txtSaldoAnteriorLI.Width = 0.7480003F;
			// 
			// txtCantidad1LI
			// 
			this.txtCantidad1LI.CanShrink = true;
			this.txtCantidad1LI.DataField = "TotalEntradas";
			this.txtCantidad1LI.Height = 0.125F;
			this.txtCantidad1LI.Left = 4.447F;
			this.txtCantidad1LI.Name = "txtCantidad1LI";
			this.txtCantidad1LI.OutputFormat = resources.GetString("txtCantidad1LI.OutputFormat");
			this.txtCantidad1LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad1LI.SummaryGroup = "groupHeaderLineas";
			this.txtCantidad1LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad1LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad1LI.Text = null;
			this.txtCantidad1LI.Top = 0F;
			this.txtCantidad1LI.Width = 0.7480003F;
			// 
			// txtCantidad2LI
			// 
			this.txtCantidad2LI.CanShrink = true;
			this.txtCantidad2LI.DataField = "TotalSalidas";
			this.txtCantidad2LI.Height = 0.125F;
			this.txtCantidad2LI.Left = 5.256F;
			this.txtCantidad2LI.Name = "txtCantidad2LI";
			this.txtCantidad2LI.OutputFormat = resources.GetString("txtCantidad2LI.OutputFormat");
			this.txtCantidad2LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad2LI.SummaryGroup = "groupHeaderLineas";
			this.txtCantidad2LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad2LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad2LI.Text = null;
			this.txtCantidad2LI.Top = 0F;
			this.txtCantidad2LI.Width = 0.7480003F;
			// 
			// txtCountLI
			// 
			this.txtCountLI.CanShrink = true;
			this.txtCountLI.DataField = "SaldoAnterior";
			this.txtCountLI.Height = 0.125F;
			this.txtCountLI.Left = 2.349F;
			this.txtCountLI.Name = "txtCountLI";
			this.txtCountLI.OutputFormat = resources.GetString("txtCountLI.OutputFormat");
			this.txtCountLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCountLI.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtCountLI.SummaryGroup = "groupHeaderLineas";
			this.txtCountLI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCountLI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCountLI.Text = null;
			this.txtCountLI.Top = 0F;
			this.txtCountLI.Width = 0.373F;
			// 
			// txtfooterLI
			// 
			this.txtfooterLI.CanShrink = true;
			this.txtfooterLI.DataField = "LineaClave";
			this.txtfooterLI.Height = 0.125F;
			this.txtfooterLI.Left = 1.034F;
			this.txtfooterLI.Name = "txtfooterLI";
			this.txtfooterLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtfooterLI.Text = null;
			this.txtfooterLI.Top = 0F;
			this.txtfooterLI.Width = 0.5600002F;
			// 
			// txtRegistrosLI
			// 
			this.txtRegistrosLI.CanShrink = true;
			this.txtRegistrosLI.Height = 0.125F;
			this.txtRegistrosLI.Left = 1.649F;
			this.txtRegistrosLI.Name = "txtRegistrosLI";
			this.txtRegistrosLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtRegistrosLI.Text = "Registros:";
			this.txtRegistrosLI.Top = 0F;
			this.txtRegistrosLI.Width = 0.6F;
			// 
			// txtImporteCostoActualLI
			// 
			this.txtImporteCostoActualLI.CanShrink = true;
			this.txtImporteCostoActualLI.DataField = "CostoPromedio";
			this.txtImporteCostoActualLI.Height = 0.125F;
			this.txtImporteCostoActualLI.Left = 6.868F;
			this.txtImporteCostoActualLI.Name = "txtImporteCostoActualLI";
			this.txtImporteCostoActualLI.OutputFormat = resources.GetString("txtImporteCostoActualLI.OutputFormat");
			this.txtImporteCostoActualLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtImporteCostoActualLI.SummaryGroup = "groupHeaderLineas";
			this.txtImporteCostoActualLI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteCostoActualLI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteCostoActualLI.Text = null;
			this.txtImporteCostoActualLI.Top = 0F;
			this.txtImporteCostoActualLI.Width = 0.7480003F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.DataField = "ImporteCostoActual";
			this.textBox21.Height = 0.125F;
			this.textBox21.Left = 7.616F;
			this.textBox21.Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox21.SummaryGroup = "groupHeaderLineas";
			this.textBox21.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox21.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox21.Text = null;
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.748F;
			// 
			// groupHeaderSubLinea
			// 
			this.groupHeaderSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									  this.textBox15,
																									  this.textBox16,
																									  this.textBox17});
			this.groupHeaderSubLinea.DataField = "LineaImpresion";
			this.groupHeaderSubLinea.Height = 0.125F;
			this.groupHeaderSubLinea.Name = "groupHeaderSubLinea";
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.125F;
			this.textBox15.Left = 0F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox15.Text = "SubLinea:";
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.957F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.DataField = "LineaImpresionNombre";
			this.textBox16.Height = 0.125F;
			this.textBox16.Left = 1.649F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0F;
			this.textBox16.Width = 6.531001F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "LineaImpresion";
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 1.034F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.5600002F;
			// 
			// groupFooterSubLinea
			// 
			this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									  this.txtSaldoActualSL,
																									  this.txtSaldoAnteriorSL,
																									  this.txtCantidad1SL,
																									  this.txtCantidad2SL,
																									  this.txtCountSL,
																									  this.textBox96,
																									  this.txtFooterSL,
																									  this.txtRegistrosSL,
																									  this.line1,
																									  this.line2,
																									  this.line3,
																									  this.line11,
																									  this.line17,
																									  this.txtImporteCostoActualSL,
																									  this.line4,
																									  this.textBox20});
			this.groupFooterSubLinea.Height = 0.133F;
			this.groupFooterSubLinea.Name = "groupFooterSubLinea";
			this.groupFooterSubLinea.Format += new System.EventHandler(this.groupFooterSubLinea_Format);
			this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
			// 
			// txtSaldoActualSL
			// 
			this.txtSaldoActualSL.CanShrink = true;
			this.txtSaldoActualSL.DataField = "SaldoActual";
			this.txtSaldoActualSL.Height = 0.125F;
			this.txtSaldoActualSL.Left = 6.058F;
			this.txtSaldoActualSL.Name = "txtSaldoActualSL";
			this.txtSaldoActualSL.OutputFormat = resources.GetString("txtSaldoActualSL.OutputFormat");
			this.txtSaldoActualSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoActualSL.SummaryGroup = "groupHeaderSubLinea";
			this.txtSaldoActualSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoActualSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoActualSL.Text = null;
			this.txtSaldoActualSL.Top = 0F;
			this.txtSaldoActualSL.Width = 0.7480003F;
			// 
			// txtSaldoAnteriorSL
			// 
			this.txtSaldoAnteriorSL.CanShrink = true;
			this.txtSaldoAnteriorSL.DataField = "SaldoAnterior";
			this.txtSaldoAnteriorSL.Height = 0.125F;
			this.txtSaldoAnteriorSL.Left = 3.647F;
			this.txtSaldoAnteriorSL.Name = "txtSaldoAnteriorSL";
			this.txtSaldoAnteriorSL.OutputFormat = resources.GetString("txtSaldoAnteriorSL.OutputFormat");
			this.txtSaldoAnteriorSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtSaldoAnteriorSL.SummaryGroup = "groupHeaderSubLinea";
			this.txtSaldoAnteriorSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSaldoAnteriorSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSaldoAnteriorSL.Text = null;
			this.txtSaldoAnteriorSL.Top = 0F;
			this.txtSaldoAnteriorSL.Width = 0.7480003F;
			// 
			// txtCantidad1SL
			// 
			this.txtCantidad1SL.CanShrink = true;
			this.txtCantidad1SL.DataField = "TotalEntradas";
			this.txtCantidad1SL.Height = 0.125F;
			this.txtCantidad1SL.Left = 4.447F;
			this.txtCantidad1SL.Name = "txtCantidad1SL";
			this.txtCantidad1SL.OutputFormat = resources.GetString("txtCantidad1SL.OutputFormat");
			this.txtCantidad1SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad1SL.SummaryGroup = "groupHeaderSubLinea";
			this.txtCantidad1SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad1SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad1SL.Text = null;
			this.txtCantidad1SL.Top = 0F;
			this.txtCantidad1SL.Width = 0.7480003F;
			// 
			// txtCantidad2SL
			// 
			this.txtCantidad2SL.CanShrink = true;
			this.txtCantidad2SL.DataField = "TotalSalidas";
			this.txtCantidad2SL.Height = 0.125F;
			this.txtCantidad2SL.Left = 5.256F;
			this.txtCantidad2SL.Name = "txtCantidad2SL";
			this.txtCantidad2SL.OutputFormat = resources.GetString("txtCantidad2SL.OutputFormat");
			this.txtCantidad2SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCantidad2SL.SummaryGroup = "groupHeaderSubLinea";
			this.txtCantidad2SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidad2SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidad2SL.Text = null;
			this.txtCantidad2SL.Top = 0F;
			this.txtCantidad2SL.Width = 0.7480003F;
			// 
			// txtCountSL
			// 
			this.txtCountSL.CanShrink = true;
			this.txtCountSL.DataField = "SaldoAnterior";
			this.txtCountSL.Height = 0.125F;
			this.txtCountSL.Left = 2.349F;
			this.txtCountSL.Name = "txtCountSL";
			this.txtCountSL.OutputFormat = resources.GetString("txtCountSL.OutputFormat");
			this.txtCountSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtCountSL.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtCountSL.SummaryGroup = "groupHeaderSubLinea";
			this.txtCountSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCountSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCountSL.Text = null;
			this.txtCountSL.Top = 0F;
			this.txtCountSL.Width = 0.373F;
			// 
			// textBox96
			// 
			this.textBox96.CanShrink = true;
			this.textBox96.DataField = "LineaImpresion";
			this.textBox96.Height = 0.125F;
			this.textBox96.Left = 1.033999F;
			this.textBox96.Name = "textBox96";
			this.textBox96.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox96.Text = null;
			this.textBox96.Top = 0F;
			this.textBox96.Width = 0.5600002F;
			// 
			// txtFooterSL
			// 
			this.txtFooterSL.CanShrink = true;
			this.txtFooterSL.DataField = "LineaImpresion";
			this.txtFooterSL.Height = 0.125F;
			this.txtFooterSL.Left = 1.033999F;
			this.txtFooterSL.Name = "txtFooterSL";
			this.txtFooterSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtFooterSL.Text = null;
			this.txtFooterSL.Top = 0F;
			this.txtFooterSL.Width = 0.5600002F;
			// 
			// txtRegistrosSL
			// 
			this.txtRegistrosSL.CanShrink = true;
			this.txtRegistrosSL.Height = 0.125F;
			this.txtRegistrosSL.Left = 1.648999F;
			this.txtRegistrosSL.Name = "txtRegistrosSL";
			this.txtRegistrosSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtRegistrosSL.Text = "Registros:";
			this.txtRegistrosSL.Top = 0F;
			this.txtRegistrosSL.Width = 0.6F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 3.647F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0F;
			this.line1.Width = 0.7479999F;
			this.line1.X1 = 3.647F;
			this.line1.X2 = 4.395F;
			this.line1.Y1 = 0F;
			this.line1.Y2 = 0F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 4.447F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0F;
			this.line2.Width = 0.7480011F;
			this.line2.X1 = 4.447F;
			this.line2.X2 = 5.195001F;
			this.line2.Y1 = 0F;
			this.line2.Y2 = 0F;
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 5.256F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0F;
			this.line3.Width = 0.7480001F;
			this.line3.X1 = 5.256F;
			this.line3.X2 = 6.004F;
			this.line3.Y1 = 0F;
			this.line3.Y2 = 0F;
			// 
			// line11
			// 
			this.line11.Height = 0F;
			this.line11.Left = 6.058F;
			this.line11.LineWeight = 1F;
			this.line11.Name = "line11";
			this.line11.Top = 0F;
			this.line11.Width = 0.7480001F;
			this.line11.X1 = 6.058F;
			this.line11.X2 = 6.806F;
			this.line11.Y1 = 0F;
			this.line11.Y2 = 0F;
			// 
			// line17
			// 
			this.line17.Height = 0F;
			this.line17.Left = 6.868F;
			this.line17.LineWeight = 1F;
			this.line17.Name = "line17";
			this.line17.Top = 0F;
			this.line17.Width = 0.5900011F;
			this.line17.X1 = 6.868F;
			this.line17.X2 = 7.458001F;
			this.line17.Y1 = 0F;
			this.line17.Y2 = 0F;
			// 
			// txtImporteCostoActualSL
			// 
			this.txtImporteCostoActualSL.CanShrink = true;
			this.txtImporteCostoActualSL.DataField = "CostoPromedio";
			this.txtImporteCostoActualSL.Height = 0.125F;
			this.txtImporteCostoActualSL.Left = 6.868F;
			this.txtImporteCostoActualSL.Name = "txtImporteCostoActualSL";
			this.txtImporteCostoActualSL.OutputFormat = resources.GetString("txtImporteCostoActualSL.OutputFormat");
			this.txtImporteCostoActualSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.txtImporteCostoActualSL.SummaryGroup = "groupHeaderSubLinea";
			this.txtImporteCostoActualSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteCostoActualSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteCostoActualSL.Text = null;
			this.txtImporteCostoActualSL.Top = 0.008F;
			this.txtImporteCostoActualSL.Width = 0.7480003F;
			// 
			// line4
			// 
			this.line4.Height = 0F;
			this.line4.Left = 7.616F;
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 0F;
			this.line4.Width = 0.5899982F;
			this.line4.X1 = 7.616F;
			this.line4.X2 = 8.205998F;
			this.line4.Y1 = 0F;
			this.line4.Y2 = 0F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.DataField = "ImporteCostoActual";
			this.textBox20.Height = 0.125F;
			this.textBox20.Left = 7.616F;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
				"decoration: none; vertical-align: bottom; ddo-char-set: 1";
			this.textBox20.SummaryGroup = "groupHeaderSubLinea";
			this.textBox20.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox20.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox20.Text = null;
			this.textBox20.Top = 0.008F;
			this.textBox20.Width = 0.748F;
			// 
			// rptControlGlobaldeInventariosTotales
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.454574F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEtiquetas);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupHeaderSucursal);
			this.Sections.Add(this.groupHeaderCuentaInventario);
			this.Sections.Add(this.groupHeaderCategoria);
			this.Sections.Add(this.groupHeaderLineas);
			this.Sections.Add(this.groupHeaderSubLinea);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterSubLinea);
			this.Sections.Add(this.groupFooterLinea);
			this.Sections.Add(this.groupFooterCategoria);
			this.Sections.Add(this.groupFooterCuentaInventario);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
				"size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
				"e: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptControlGlobaldeInventarios_FetchData);
			this.ReportStart += new System.EventHandler(this.rptControlGlobaldeInventarios_ReportStart);
			this.DataInitialize += new System.EventHandler(this.rptControlGlobaldeInventarios_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSalidas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtColSaldoAnterior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtColSaldoActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtColImporteCostoActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresaHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1EM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2EM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountEM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterEM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualEM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2SU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1SU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountSU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterSU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualSU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2CI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1CI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountCI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterCI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualCI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1CA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2CA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountCA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterCA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualCA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualLI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorLI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1LI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2LI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountLI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtfooterLI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualLI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad1SL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad2SL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountSL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualSL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}		
		#endregion
	}
}
