/*
 * Configures and feeds a grouped ActiveReports report of physical inventory count movements, which
 * compares system stock with counted quantities and their amounts. ReportStart loads the report
 * record and session settings, picks which columns show and where from the report type, builds the
 * subtitle and zeroes the static accumulators. DataInitialize binds data fields, attaches the lots
 * subreport and counts the header rows. FetchData then copies each row from the shared
 * ApplicationArgsReport cursor into the report Fields until Navigate returns false.
 * InitializeComponent lays out nested company, branch, account, folio and category groups, and
 * their footers subtotal the bound numeric columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Session;
using SuperADMINISTRADOR.Core.Utilerias;
using VelleLio.Base;
using SuperADMINISTRADOR.Core.Entities.CLS;
using System.Web;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioFisico : ActiveReport
    {
        #region GLOBALS

        /// <summary>
        /// Accumulators are static, so a single set is shared by every instance of this report in
        /// the process; ClearAccumulators must run before each report so totals from a previous run
        /// do not carry over. The suffixes Folio, Sucursal, Empresa, Cuenta and Categoria match the
        /// group sections laid out in InitializeComponent, and the unsuffixed field is the per-row
        /// or overall level.
        /// </summary>
        private static decimal TotalExistencia = 0;
        private static decimal TotalExistenciaFolio = 0;
        private static decimal TotalExistenciaSucursal = 0;
        private static decimal TotalExistenciaEmpresa = 0;
        private static decimal TotalExistenciaCuenta = 0;
        private static decimal TotalExistenciaCategoria = 0;

        /// <summary>
        /// Counted quantity totals, one per grouping level, in the same layout as the system stock
        /// totals above.
        /// </summary>
        private static decimal TotalConteoFisico = 0;
        private static decimal TotalConteoFisicoFolio = 0;
        private static decimal TotalConteoFisicoSucursal = 0;
        private static decimal TotalConteoFisicoEmpresa = 0;
        private static decimal TotalConteoFisicoCuenta = 0;
        private static decimal TotalConteoFisicoCategoria = 0;

        /// <summary>
        /// These two have no per-level variants; ClearAccumulators zeroes both with the rest.
        /// </summary>
        private static decimal TotalImporteConteoFisico = 0;
        private static decimal TotalPendienteporSurtir = 0;

        /// <summary>
        /// Quantity difference totals per grouping level.
        /// </summary>
        private static decimal TotalDiferencia = 0;
        private static decimal TotalDiferenciaFolio = 0;
        private static decimal TotalDiferenciaSucursal = 0;
        private static decimal TotalDiferenciaEmpresa = 0;
        private static decimal TotalDiferenciaCuenta = 0;
        private static decimal TotalDiferenciaCategoria = 0;

        /// <summary>
        /// Amount-of-physical-count totals per level; the unsuffixed TotalImporteConteoFisico sits
        /// in the block above.
        /// </summary>
        private static decimal TotalImporteConteoFisicoFolio = 0;
        private static decimal TotalImporteConteoFisicoSucursal = 0;
        private static decimal TotalImporteConteoFisicoEmpresa = 0;
        private static decimal TotalImporteConteoFisicoCuenta = 0;
        private static decimal TotalImporteConteoFisicoCategoria = 0;

        /// <summary>
        /// Amount totals per grouping level.
        /// </summary>
        private static decimal TotalImporte = 0;
        private static decimal TotalImporteFolio = 0;
        private static decimal TotalImporteSucursal = 0;
        private static decimal TotalImporteEmpresa = 0;
        private static decimal TotalImporteCuenta = 0;
        private static decimal TotalImporteCategoria = 0;

        /// <summary>
        /// Shortage amount totals per level, paired with the surplus block below.
        /// </summary>
        private static decimal ImporteDifFaltante = 0;
        private static decimal ImporteDifFaltanteFolio = 0;
        private static decimal ImporteDifFaltanteSucursal = 0;
        private static decimal ImporteDifFaltanteEmpresa = 0;
        private static decimal ImporteDifFaltanteCuenta = 0;
        private static decimal ImporteDifFaltanteCategoria = 0;

        /// <summary>
        /// Surplus amount totals per level.
        /// </summary>
        private static decimal ImporteDifSobrante = 0;
        private static decimal ImporteDifSobranteFolio = 0;
        private static decimal ImporteDifSobranteSucursal = 0;
        private static decimal ImporteDifSobranteEmpresa = 0;
        private static decimal ImporteDifSobranteCuenta = 0;
        private static decimal ImporteDifSobranteCategoria = 0;

        /// <summary>
        /// Totals of the absolute amount of differences per level.
        /// </summary>
        private static decimal ImporteAbsolutoDiferencias = 0;
        private static decimal ImporteAbsolutoDiferenciasFolio = 0;
        private static decimal ImporteAbsolutoDiferenciasSucursal = 0;
        private static decimal ImporteAbsolutoDiferenciasEmpresa = 0;
        private static decimal ImporteAbsolutoDiferenciasCuenta = 0;
        private static decimal ImporteAbsolutoDiferenciasCategoria = 0;

        /// <summary>
        /// Amount of system stock per level.
        /// </summary>
        private static decimal ImporteExistenciaSistema = 0;
        private static decimal ImporteExistenciaSistemaFolio = 0;
        private static decimal ImporteExistenciaSistemaSucursal = 0;
        private static decimal ImporteExistenciaSistemaEmpresa = 0;
        private static decimal ImporteExistenciaSistemaCuenta = 0;
        private static decimal ImporteExistenciaSistemaCategoria = 0;

        /// <summary>
        /// Percentage values per level for the quantity-based reliability figure.
        /// </summary>
        private static decimal PorcentajeConfiabilidad = 0;
        private static decimal PorcentajeConfiabilidadFolio = 0;
        private static decimal PorcentajeConfiabilidadSucursal = 0;
        private static decimal PorcentajeConfiabilidadEmpresa = 0;
        private static decimal PorcentajeConfiabilidadCuenta = 0;
        private static decimal PorcentajeConfiabilidadCategoria = 0;

        /// <summary>
        /// Reliability values per level; unlike the neighbouring blocks there is no unsuffixed
        /// field here.
        /// </summary>
        private static decimal ConfiabilidadFolio = 0;
        private static decimal ConfiabilidadSucursal = 0;
        private static decimal ConfiabilidadEmpresa = 0;
        private static decimal ConfiabilidadCuenta = 0;
        private static decimal ConfiabilidadCategoria = 0;

        /// <summary>
        /// Percentage values per level for the amount-based reliability figure.
        /// </summary>
        private static decimal PorcentajeConfiabilidadImporte = 0;
        private static decimal PorcentajeConfiabilidadImporteFolio = 0;
        private static decimal PorcentajeConfiabilidadImporteSucursal = 0;
        private static decimal PorcentajeConfiabilidadImporteEmpresa = 0;
        private static decimal PorcentajeConfiabilidadImporteCuenta = 0;
        private static decimal PorcentajeConfiabilidadImporteCategoria = 0;

        /// <summary>
        /// Row count of the header table; rptMovimientosInventarioFisico_GetTotalRecords sets it to
        /// zero and recounts it, and ClearAccumulators leaves it alone.
        /// </summary>
        private static int TotalRegistros = 0;
        /// <summary>
        /// Read from the session in ReportStart; it decides which status columns show and whether
        /// the lots layout is used.
        /// </summary>
        private static eTipoReporte TipoReporte;

        /// <summary>
        /// ClearAccumulators does not reset this field.
        /// </summary>
        private static decimal TotalMovim = 0;
        #endregion

        #region Metodos
        /// <summary>
        /// Zeroes every decimal accumulator at every grouping level. It is called at the end of
        /// ReportStart, so each run starts from zero even though the fields are static.
        /// </summary>
        void ClearAccumulators()
        {
            TotalConteoFisico = 0;
            TotalConteoFisicoFolio = 0;
            TotalConteoFisicoSucursal = 0;
            TotalConteoFisicoEmpresa = 0;
            TotalConteoFisicoCuenta = 0;
            TotalConteoFisicoCategoria = 0;

            TotalPendienteporSurtir = 0;

            TotalExistencia = 0;
            TotalExistenciaFolio = 0;
            TotalExistenciaSucursal = 0;
            TotalExistenciaEmpresa = 0;
            TotalExistenciaCuenta = 0;
            TotalExistenciaCategoria = 0;

            TotalDiferencia = 0;
            TotalDiferenciaFolio = 0;
            TotalDiferenciaSucursal = 0;
            TotalDiferenciaEmpresa = 0;
            TotalDiferenciaCuenta = 0;
            TotalDiferenciaCategoria = 0;

            TotalImporteConteoFisico = 0;
            TotalImporteConteoFisicoFolio = 0;
            TotalImporteConteoFisicoSucursal = 0;
            TotalImporteConteoFisicoEmpresa = 0;
            TotalImporteConteoFisicoCuenta = 0;
            TotalImporteConteoFisicoCategoria = 0;

            TotalImporte = 0;
            TotalImporteFolio = 0;
            TotalImporteSucursal = 0;
            TotalImporteEmpresa = 0;
            TotalImporteCuenta = 0;
            TotalImporteCategoria = 0;

            ImporteDifFaltante = 0;
            ImporteDifFaltanteFolio = 0;
            ImporteDifFaltanteSucursal = 0;
            ImporteDifFaltanteEmpresa = 0;
            ImporteDifFaltanteCuenta = 0;
            ImporteDifFaltanteCategoria = 0;

            ImporteDifSobrante = 0;
            ImporteDifSobranteFolio = 0;
            ImporteDifSobranteSucursal = 0;
            ImporteDifSobranteEmpresa = 0;
            ImporteDifSobranteCuenta = 0;
            ImporteDifSobranteCategoria = 0;

            ImporteAbsolutoDiferencias = 0;
            ImporteAbsolutoDiferenciasFolio = 0;
            ImporteAbsolutoDiferenciasSucursal = 0;
            ImporteAbsolutoDiferenciasEmpresa = 0;
            ImporteAbsolutoDiferenciasCuenta = 0;
            ImporteAbsolutoDiferenciasCategoria = 0;

            ImporteExistenciaSistema = 0;
            ImporteExistenciaSistemaFolio = 0;
            ImporteExistenciaSistemaSucursal = 0;
            ImporteExistenciaSistemaEmpresa = 0;
            ImporteExistenciaSistemaCuenta = 0;
            ImporteExistenciaSistemaCategoria = 0;

            ConfiabilidadFolio = 0;
            ConfiabilidadSucursal = 0;
            ConfiabilidadEmpresa = 0;
            ConfiabilidadCuenta = 0;
            ConfiabilidadCategoria = 0;

            PorcentajeConfiabilidad = 0;
            PorcentajeConfiabilidadFolio = 0;
            PorcentajeConfiabilidadSucursal = 0;
            PorcentajeConfiabilidadEmpresa = 0;
            PorcentajeConfiabilidadCuenta = 0;
            PorcentajeConfiabilidadCategoria = 0;

            PorcentajeConfiabilidadImporte = 0;
            PorcentajeConfiabilidadImporteFolio = 0;
            PorcentajeConfiabilidadImporteSucursal = 0;
            PorcentajeConfiabilidadImporteEmpresa = 0;
            PorcentajeConfiabilidadImporteCuenta = 0;
            PorcentajeConfiabilidadImporteCategoria = 0;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Attached to detail.Format in InitializeComponent; it does no work, so each detail row
        /// prints only from its bound fields.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called by ActiveReports once per record. It advances the header cursor one row and
        /// copies that row's values into the named Fields that the bound controls and group breaks
        /// read.
        /// </summary>
        private void rptMovimientosInventarioFisica_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The cursor is scoped per table, so the target must be set to the header table before
            // Navigate is called.
            QueCosaImprime = eTablaReporte.Encabezados;
            // EOF is the inverse of Navigate: when no row is left, EOF becomes true and the report
            // stops asking for data.
            eArgs.EOF = !ApplicationArgsReport.Instance.Navigate(QueCosaImprime);
            // Fields are only filled while a row exists; reading columns after the cursor has
            // ended is avoided.
            if (eArgs.EOF == false)
            {
                // Folio is read with the overload that takes no table argument, unlike the columns
                // below, which name the header table explicitly.
                this.Fields["Folio"].Value = this.GetCurrentColumnValue<string>("Folio");

                // Keys are read as long and clave and nombre as string. The category, company,
                // account and branch triples are loaded together for each row.
                this.Fields["InvCateLFKey"].Value = this.GetCurrentColumnValue<long>(eTablaReporte.Encabezados, "InvCateLFKey");
                this.Fields["InvCateLClave"].Value = this.GetCurrentColumnValue<string>(eTablaReporte.Encabezados, "InvCateLClave");
                this.Fields["InvCateLNombre"].Value = this.GetCurrentColumnValue<string>(eTablaReporte.Encabezados, "InvCateLNombre"); 
                
                this.Fields["EmpreLFKey"].Value = this.GetCurrentColumnValue<long>(eTablaReporte.Encabezados, "EmpreLFKey");
                this.Fields["EmpreLClave"].Value = this.GetCurrentColumnValue<string>(eTablaReporte.Encabezados, "EmpreLClave");
                this.Fields["EmpreLNombre"].Value = this.GetCurrentColumnValue<string>(eTablaReporte.Encabezados, "EmpreLNombre");
                    
                this.Fields["CuentaLFKey"].Value = this.GetCurrentColumnValue<long>(eTablaReporte.Encabezados, "CuentaLFKey");
                this.Fields["CuentaLClave"].Value = this.GetCurrentColumnValue<string>(eTablaReporte.Encabezados, "CuentaLClave");
                this.Fields["CuentaLNombre"].Value = this.GetCurrentColumnValue<string>(eTablaReporte.Encabezados, "CuentaLNombre");
                    
                this.Fields["SucurLFKey"].Value = this.GetCurrentColumnValue<long>(eTablaReporte.Encabezados, "SucurLFKey");
                this.Fields["SucurLClave"].Value = this.GetCurrentColumnValue<string>(eTablaReporte.Encabezados, "SucurLClave");
                this.Fields["SucurLNombre"].Value = this.GetCurrentColumnValue<string>(eTablaReporte.Encabezados, "SucurLNombre");

                // Fecha is read as DateTime into the Fecha field.
                this.Fields["Fecha"].Value = this.GetCurrentColumnValue<DateTime>(eTablaReporte.Encabezados, "Fecha");

            }
        }

        /// <summary>
        /// Counts the rows of the header table by walking the shared cursor to its end. Mark is
        /// called before the loop and Reset after it, so the counting pass is bracketed; the order
        /// matters because FetchData later walks the same table with the same Navigate call. With
        /// an empty table the loop never runs and TotalRegistros stays 0.
        /// </summary>
        void rptMovimientosInventarioFisico_GetTotalRecords()
        {
            QueCosaImprime = eTablaReporte.Encabezados;
            ApplicationArgsReport.Instance.Mark();
            TotalRegistros = 0;
            while (ApplicationArgsReport.Instance.Navigate(QueCosaImprime))
            {
                TotalRegistros++;
            }
            ApplicationArgsReport.Instance.Reset();
        }

        /// <summary>
        /// Rebinds the main numeric controls to their data columns, gives the lots subreport a
        /// fresh report instance, and then counts the records. The count runs last, after the
        /// bindings and the subreport are set.
        /// </summary>
        void rptMovimientosInventarioFisico_DataInitialize(object sender, EventArgs eArgs)
        {
            txtExistencia.DataField = "ExistenciaSistema";
            txtImporte.DataField = "Importe";
            txtConteo.DataField = "ConteoFisico";
            txtDiferencia.DataField = "Diferencia";
            txtCosto.DataField = "Costo";

            // textBox35 shows the pending-to-supply quantity in the detail row.
            textBox35.DataField = "PendienteporSurtir";

            // The folio, branch and account reliability boxes all read the same Confiabilidad
            // column; the footer each one sits in decides which group it subtotals.
            txtConfiabilidadFolio.DataField = "Confiabilidad";
            txtConfiabilidadSucursal.DataField = "Confiabilidad";
            txtConfiabilidadCuenta.DataField = "Confiabilidad";

            textBox36.DataField = "ImporteExistenciaSistema";
            textBox37.DataField = "ImporteExistenciaSistema";

            // A new subreport instance is created each time data is initialised, so no state from
            // an earlier run stays in the subreport.
            subRptLotesCaducidadesCantidades.Report = new sbrptLotesCaducidadesMovimientosInventarioFisico();

            rptMovimientosInventarioFisico_GetTotalRecords();

        }

        /// <summary>
        /// Prepares the run: makes sure a data session exists, loads the report definition record,
        /// reads the report type and filter values from the session, adjusts layout for that type,
        /// fills the page subtitles and resets the accumulators.
        /// </summary>
        void rptMovimientosInventarioFisico_ReportStart(object sender, EventArgs e)
        {
            // Session is only created when none was supplied, so a caller-provided session is
            // kept.
            if (Session == null)
            {
                Session = VelleLio.Session.ContextManager.GetDataContext();
            }
            int Reporte = this.Reportes().MovimientosInventarioFisico();
            // The report id is turned into a Reportes entity through the session and stored on the
            // shared presentation service.
            VelleLio.Presentation.Services.Service<Core.Entities.CLS.Reportes>().Reporte = Session.Load<Core.Entities.CLS.Reportes>(Reporte);

            // HttpContext.Current is dereferenced below without a null check, so this handler
            // expects to run inside an ASP.NET request that has session state.
            HttpContext ctx = HttpContext.Current;

            // The width is read only when a NoPoliza entry exists in the web session, and then
            // from the AnchoColumnaLotesPoliza key, parsed as an int.
            if (ctx.Session["NoPoliza"] != null)
            {
                AnchoColumnaLotesPolizaVenta = Convert.ToInt32(ctx.Session["AnchoColumnaLotesPoliza"].ToString());
            }

            // The session stores the report type as an int, and this line casts it to
            // eTipoReporte.
            TipoReporte = (eTipoReporte)Session.Get<int>("eTipoReporte");

            int iEscala = 40;

            // These seven status controls (applied, date and time applied, observations,
            // cancelled) show only for MOVFISESTATUS; every other type hides them.
            txtAplicado.Visible = TipoReporte == eTipoReporte.MOVFISESTATUS;
            txtFechaAplicadofield.Visible = TipoReporte == eTipoReporte.MOVFISESTATUS;
            txtHoraAplicadoField.Visible = TipoReporte == eTipoReporte.MOVFISESTATUS;
            txtObservacionesField.Visible = TipoReporte == eTipoReporte.MOVFISESTATUS;
            txtCancelado.Visible = TipoReporte == eTipoReporte.MOVFISESTATUS;
            txtAplicadoField.Visible = TipoReporte == eTipoReporte.MOVFISESTATUS;
            txtFechaHoraAplicado.Visible = TipoReporte == eTipoReporte.MOVFISESTATUS;

            // The lots and expiry layout shows the subreport, hides the quantity and amount
            // columns with their headers, and shifts the remaining footer boxes and lines to new
            // left positions, in inches. iEscala is raised from 40 to 80 in this branch.
            if (TipoReporte == eTipoReporte.LOTESCADUCIDADES)
            {
                subRptLotesCaducidadesCantidades.Visible = true;
                iEscala = 80;
                // Narrowing the description column here also changes where the subreport starts,
                // because its Left is computed from this width after the branch.
                txtDescripcion.Width = 1.96f;
                label6.Width = 1.79f;
                label6.Left = 1.194f;
                txtExistencia.Visible = false;
                label28.Visible = false;
                txtConteo.Visible = false;
                label1.Visible = false;
                txtDiferencia.Visible = false;
                label2.Visible = false;
                txtCosto.Visible = false;
                label29.Visible = false;
                txtImporte.Visible = false;
                label30.Visible = false;
                textBox35.Visible = false;
                label24.Visible = false;
                textBox33.Visible = false;
                label23.Visible = false;
                label25.Visible = false;
                textBox36.Visible = false;
                label27.Visible = false;
                label26.Visible = false;
                label22.Visible = false;
                label18.Visible = false;
                label17.Visible = false;
                label16.Visible = false;
                label15.Visible = false;
                label14.Visible = false;

                // The conversion column and its header are turned back on in this layout.
                textBox2.Visible = true;
                label3.Visible = true;
                label17.Width = 0.8000001f;
                txtConteo.Width = 0.8000001f;
                txtCosto.Left = 6.121001f;
                label29.Left = 6.127f;
                textBox47.Left = 6.18f;
                textBox37.Width = 0.8920002f;
                txtImporte.Left = 7.013f;
                textBox34.Left = 7.013f;
                textBox40.Left = 7.013f;
                label30.Left = 7.013f;
                txtExistencia.Left = 7.906f;
                label14.Left = 7.906f;
                label26.Left = 7.906f;
                label28.Left = 7.906f;
                label16.Left = 8.812f;
                txtConteoFolio.Left = 8.812f;
                txtConteoSucursal.Left = 8.812f;
                txtConteoEmpresa.Left = 8.812f;
                txtConteoCuenta.Left = 8.812f;
                label17.Left = 8.812f;
                label23.Left = 8.812f;
                label1.Left = 8.812f;
                textBox39.Left = 9.703003f;
                textBox33.Left = 9.703003f;
                txtImporteSucursalConteoFisico.Left = 9.703999f;
                label24.Left = 9.703002f;
                label22.Left = 9.703002f;
                label2.Left = 10.604f;
                textBox55.Left = 10.604f;
                textBox27.Left = 11.196f;
                textBox56.Left = 12.218f;
                line1.X1 = 9.994964f;
                line1.X2 = 9.994964f;

                textBox26.Left = 11.007f;

                label18.Left = 10.601f;
                textBox1.Left = 0.02f;
                label12.Width = 4.969f;
                textBox4.Width = 0.51f;
                label9.Left = 0.565f;
            }

            // Places the subreport just right of the description column. Default layout: 0.926 +
            // 3.067 + 0.07 = 4.063; lots layout, with width 1.96: 0.926 + 1.96 + 0.07 = 2.956. It
            // must run after the width change in the branch above.
            this.subRptLotesCaducidadesCantidades.Left = txtDescripcion.Width + txtDescripcion.Left + 0.07f;


            // The conditional yields 7.0f, and the same width is then applied to the category,
            // company and branch name labels and to the observations box.
            iWidthLabel = false ? 12.0f - iEscala : 7.0f;
            label9.Width = iWidthLabel;
            label8.Width = iWidthLabel;
            label7.Width = iWidthLabel;
            txtObservaciones.Width = iWidthLabel;

            // Clave and description are joined with no separator. With empreClave 3,
            // empreDescripcion "ABC", sucurClave 1, sucurDescripcion "XYZ" and dates D1 and D2,
            // the text is "Periodo: 3ABC-1XYZ D1 A D2".
            this.page.Subtitulo2 = "Periodo: "
                + Session.Get<int>("empreClave") + Session.Get<string>("empreDescripcion") + "-"
                + Session.Get<int>("sucurClave") + Session.Get<string>("sucurDescripcion") + " "
                + Session.Get<string>("DesdeFecha") + " A "
                + Session.Get<string>("HastaFecha");

            this.page.Subtitulo3 = "";

            this.page.Subtitulo4 = "";

            // Runs last in ReportStart so that every static total starts at zero for this run.
            ClearAccumulators();
        }

        #endregion
        #region GLOLABLS
        /// <summary>
        /// Designer-created sections and controls; InitializeComponent creates, positions and binds
        /// each one, and the event handlers change visibility and positions at run time.
        /// </summary>
        PageHeader pageHeader;
        Detail detail;
        Label label4;
        TextBox txtExistencia;
        TextBox txtConteo;
        TextBox txtCosto;
        TextBox txtDiferencia;
        TextBox txtImporte;
        TextBox txtAplicadoField;
        TextBox txtFechaAplicadofield;
        TextBox txtHoraAplicadoField;
        TextBox txtObservacionesField;
        TextBox txtCancelado;
        TextBox txtDescripcion;
        TextBox textBox9;
        TextBox textBox17;
        TextBox textBox2;
        TextBox textBox3;
        TextBox textBox33;
        TextBox textBox35;
        /// <summary>
        /// Hidden by default; only the LOTESCADUCIDADES layout makes it visible, and DataInitialize
        /// gives it its report instance.
        /// </summary>
        SubReport subRptLotesCaducidadesCantidades;
        TextBox textBox36;
        Label label6;
        TextBox textBox11;
        TextBox textBox16;
        PageFooter pageFooter;
        GroupHeader groupHeaderEncabezados;
        Label label11;
        Label label21;
        Label label28;
        Label label29;
        Label label30;
        Label label1;
        Label label2;
        TextBox textBox6;
        Label label3;
        Label label10;
        Label label12;
        Label label13;
        Label label14;
        Label label15;
        Label label16;
        Label label17;
        Label label18;
        TextBox textBox5;
        Label label19;
        Label label20;
        Label label22;
        Label label23;
        Label label24;
        Label label25;
        Label label26;
        Label label27;
        TextBox textBox1;
        GroupFooter groupFooter1;
        Label label5;
        /// <summary>
        /// Grand total that counts Folio values over the whole report, shown in the outer footer
        /// after the label "No. de Movimientos:".
        /// </summary>
        TextBox txtTotalRegistros;
        TextBox textBox32;
        GroupHeader groupHeaderFolio;
        TextBox textBox29;
        TextBox textBox30;
        TextBox textBox31;
        TextBox textBox44;
        TextBox textBox59;
        TextBox textBox61;
        TextBox textBox62;
        GroupFooter groupFooterFolio;
        TextBox txtImporteFolio;
        TextBox txtExistenciaFolio;
        TextBox txtConteoFolio;
        TextBox txtDiferenciaFolio;
        Line line1;
        Line line2;
        Line line3;
        Line line4;
        TextBox txtAplicado;
        TextBox txtFechaHoraAplicado;
        TextBox TextoTotalFolio;
        TextBox FooterClaveFolio;
        TextBox TextoRegistrosFolio;
        TextBox footerRegistrosFolio;
        TextBox textBox10;
        TextBox textBox12;
        TextBox txtObservaciones;
        TextBox txtImporteFolioConteoFisico;
        Line line5;
        TextBox textBox40;
        Line line6;
        TextBox txtPorcentajeConfiabilidad;
        TextBox textBox46;
        TextBox txtConfiabilidadFolio;
        TextBox textBox45;
        TextBox txtImporteAbsFaltante;
        TextBox txtImporteAbsSobrante;
        TextBox txtImporteAbsDiferencias;
        TextBox textBox54;
        TextBox textBox55;
        TextBox textBox56;
        TextBox txtPorcentajeConfiabilidadImporte;
        TextBox textBox47;
        TextBox textBox49;
        TextBox textBox53;
        Line line7;
        TextBox textBox48;
        GroupHeader groupHeaderSucursal;
        TextBox textBox18;
        Label label7;
        TextBox textBox8;
        TextBox textBox28;
        GroupFooter groupFooterSucursal;
        TextBox txtImporteSucursal;
        TextBox txtExistenciaSucursal;
        TextBox txtDiferenciaSucursal;
        TextBox txtConteoSucursal;
        TextBox FooterClaveSucursal;
        TextBox TextoTotalSucursal;
        TextBox TextoRegistrosSucursal;
        TextBox footerRegistrosSucursal;
        TextBox textBox15;
        TextBox txtImporteSucursalConteoFisico;
        TextBox textBox42;
        TextBox txtImporteAbsDiferenciasSucursal;
        TextBox txtImporteAbsSobranteSucursal;
        TextBox textBox70;
        TextBox txtPorcentajeConfiabilidadSucursal;
        TextBox textBox72;
        TextBox txtConfiabilidadSucursal;
        TextBox textBox74;
        TextBox txtImporteAbsFaltanteSucursal;
        TextBox textBox76;
        TextBox textBox77;
        TextBox textBox78;
        TextBox txtPorcentajeConfiabilidadImporteSucursal;
        TextBox textBox80;
        TextBox textBox81;
        TextBox textBox82;
        TextBox textBox51;
        GroupHeader groupHeaderEmpresa;
        TextBox textBox23;
        Label label8;
        TextBox txtidEmpresa;
        TextBox textBox7;
        GroupFooter groupFooterEmpresa;
        TextBox txtImporteEmpresa;
        TextBox txtDiferenciaEmpresa;
        TextBox txtExistenciaEmpresa;
        TextBox txtConteoEmpresa;
        TextBox FooterClaveEmpresa;
        TextBox TextoTotalEmpresa;
        TextBox TextoRegistrosEmpresa;
        TextBox footerRegistrosEmpresa;
        TextBox textBox14;
        TextBox textBox38;
        TextBox textBox43;
        TextBox textBox57;
        GroupHeader groupHeaderCuentaAlmacen;
        GroupFooter groupFooterCuentaAlmacen;
        TextBox TextoTotalCuenta;
        TextBox txtImporteCuenta;
        TextBox txtExistenciaCuenta;
        TextBox txtConteoCuenta;
        TextBox txtDiferenciaCuenta;
        TextBox FooterClaveCuenta;
        TextBox TextoRegistrosCuenta;
        TextBox footerRegistrosCuenta;
        TextBox textBox13;
        TextBox txtImporteCuentaConteoFisico;
        TextBox textBox41;
        TextBox txtImporteAbsSobranteCuenta;
        TextBox textBox52;
        TextBox txtPorcentajeConfiabilidadCuenta;
        TextBox textBox58;
        TextBox txtConfiabilidadCuenta;
        TextBox textBox60;
        TextBox txtImporteAbsFaltanteCuenta;
        TextBox txtImporteAbsDiferenciasCuenta;
        TextBox textBox63;
        TextBox textBox64;
        TextBox textBox65;
        TextBox txtPorcentajeConfiabilidadImporteCuenta;
        TextBox textBox67;
        TextBox textBox68;
        TextBox textBox69;
        TextBox textBox50;
        GroupHeader groupHeaderCategoria;
        Label label9;
        TextBox textBox4;
        GroupFooter groupFooterCategoria;
        TextBox textBox19;
        TextBox textBox20;
        TextBox textBox21;
        TextBox textBox22;
        TextBox textBox24;
        TextBox textBox25;
        TextBox textBox26;
        TextBox textBox27;
        TextBox textBox34;
        TextBox textBox39;
        TextBox textBox37;
        TextBox textBox66;
        /// <summary>
        /// Bound to Aplicado in the folio header but hidden and zero-height, so it takes the value
        /// without printing it.
        /// </summary>
        TextBox txtAplicadoFieldHeader;
        #endregion

        #region ActiveReport Designer generated code
        /// <summary>
        /// Builds every section and control, bracketing setup between BeginInit and EndInit on all
        /// of them and on the report itself. The order in which sections are added sets the
        /// nesting: headers run Encabezados, Empresa, Sucursal, CuentaAlmacen, Folio, Categoria,
        /// then detail, with footers in reverse. Groups break on EmpresaClave, SucursalClave,
        /// CuentaClave, Folio and CategoriaClave. Footer boxes with SubTotal and Group running sum
        /// their column per group, and the Count boxes count Folio rows. The method ends by
        /// attaching FetchData, ReportStart and DataInitialize.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventarioFisico));
            pageHeader = new PageHeader();
            detail = new Detail();
            label4 = new Label();
            txtExistencia = new TextBox();
            txtConteo = new TextBox();
            txtCosto = new TextBox();
            txtDiferencia = new TextBox();
            txtImporte = new TextBox();
            txtAplicadoField = new TextBox();
            txtFechaAplicadofield = new TextBox();
            txtHoraAplicadoField = new TextBox();
            txtObservacionesField = new TextBox();
            txtCancelado = new TextBox();
            txtDescripcion = new TextBox();
            textBox9 = new TextBox();
            textBox17 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            textBox33 = new TextBox();
            textBox35 = new TextBox();
            subRptLotesCaducidadesCantidades = new SubReport();
            textBox36 = new TextBox();
            label6 = new Label();
            textBox11 = new TextBox();
            textBox16 = new TextBox();
            pageFooter = new PageFooter();
            groupHeaderEncabezados = new GroupHeader();
            label11 = new Label();
            label21 = new Label();
            label28 = new Label();
            label29 = new Label();
            label30 = new Label();
            label1 = new Label();
            label2 = new Label();
            textBox6 = new TextBox();
            label3 = new Label();
            label10 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            textBox5 = new TextBox();
            label19 = new Label();
            label20 = new Label();
            label22 = new Label();
            label23 = new Label();
            label24 = new Label();
            label25 = new Label();
            label26 = new Label();
            label27 = new Label();
            textBox1 = new TextBox();
            groupFooter1 = new GroupFooter();
            label5 = new Label();
            txtTotalRegistros = new TextBox();
            textBox32 = new TextBox();
            groupHeaderFolio = new GroupHeader();
            textBox29 = new TextBox();
            textBox30 = new TextBox();
            textBox31 = new TextBox();
            textBox44 = new TextBox();
            textBox59 = new TextBox();
            textBox61 = new TextBox();
            textBox62 = new TextBox();
            groupFooterFolio = new GroupFooter();
            txtImporteFolio = new TextBox();
            txtExistenciaFolio = new TextBox();
            txtConteoFolio = new TextBox();
            txtDiferenciaFolio = new TextBox();
            line1 = new Line();
            line2 = new Line();
            line3 = new Line();
            line4 = new Line();
            txtAplicado = new TextBox();
            txtFechaHoraAplicado = new TextBox();
            TextoTotalFolio = new TextBox();
            FooterClaveFolio = new TextBox();
            TextoRegistrosFolio = new TextBox();
            footerRegistrosFolio = new TextBox();
            textBox10 = new TextBox();
            textBox12 = new TextBox();
            txtObservaciones = new TextBox();
            txtImporteFolioConteoFisico = new TextBox();
            line5 = new Line();
            textBox40 = new TextBox();
            line6 = new Line();
            txtPorcentajeConfiabilidad = new TextBox();
            textBox46 = new TextBox();
            txtConfiabilidadFolio = new TextBox();
            textBox45 = new TextBox();
            txtImporteAbsFaltante = new TextBox();
            txtImporteAbsSobrante = new TextBox();
            txtImporteAbsDiferencias = new TextBox();
            textBox54 = new TextBox();
            textBox55 = new TextBox();
            textBox56 = new TextBox();
            txtPorcentajeConfiabilidadImporte = new TextBox();
            textBox47 = new TextBox();
            textBox49 = new TextBox();
            textBox53 = new TextBox();
            line7 = new Line();
            textBox48 = new TextBox();
            groupHeaderSucursal = new GroupHeader();
            textBox18 = new TextBox();
            label7 = new Label();
            textBox8 = new TextBox();
            textBox28 = new TextBox();
            groupFooterSucursal = new GroupFooter();
            txtImporteSucursal = new TextBox();
            txtExistenciaSucursal = new TextBox();
            txtDiferenciaSucursal = new TextBox();
            txtConteoSucursal = new TextBox();
            FooterClaveSucursal = new TextBox();
            TextoTotalSucursal = new TextBox();
            TextoRegistrosSucursal = new TextBox();
            footerRegistrosSucursal = new TextBox();
            textBox15 = new TextBox();
            txtImporteSucursalConteoFisico = new TextBox();
            textBox42 = new TextBox();
            txtImporteAbsDiferenciasSucursal = new TextBox();
            txtImporteAbsSobranteSucursal = new TextBox();
            textBox70 = new TextBox();
            txtPorcentajeConfiabilidadSucursal = new TextBox();
            textBox72 = new TextBox();
            txtConfiabilidadSucursal = new TextBox();
            textBox74 = new TextBox();
            txtImporteAbsFaltanteSucursal = new TextBox();
            textBox76 = new TextBox();
            textBox77 = new TextBox();
            textBox78 = new TextBox();
            txtPorcentajeConfiabilidadImporteSucursal = new TextBox();
            textBox80 = new TextBox();
            textBox81 = new TextBox();
            textBox82 = new TextBox();
            textBox51 = new TextBox();
            groupHeaderEmpresa = new GroupHeader();
            textBox23 = new TextBox();
            label8 = new Label();
            txtidEmpresa = new TextBox();
            textBox7 = new TextBox();
            groupFooterEmpresa = new GroupFooter();
            txtImporteEmpresa = new TextBox();
            txtDiferenciaEmpresa = new TextBox();
            txtExistenciaEmpresa = new TextBox();
            txtConteoEmpresa = new TextBox();
            FooterClaveEmpresa = new TextBox();
            TextoTotalEmpresa = new TextBox();
            TextoRegistrosEmpresa = new TextBox();
            footerRegistrosEmpresa = new TextBox();
            textBox14 = new TextBox();
            textBox38 = new TextBox();
            textBox43 = new TextBox();
            textBox57 = new TextBox();
            groupHeaderCuentaAlmacen = new GroupHeader();
            groupFooterCuentaAlmacen = new GroupFooter();
            TextoTotalCuenta = new TextBox();
            txtImporteCuenta = new TextBox();
            txtExistenciaCuenta = new TextBox();
            txtConteoCuenta = new TextBox();
            txtDiferenciaCuenta = new TextBox();
            FooterClaveCuenta = new TextBox();
            TextoRegistrosCuenta = new TextBox();
            footerRegistrosCuenta = new TextBox();
            textBox13 = new TextBox();
            txtImporteCuentaConteoFisico = new TextBox();
            textBox41 = new TextBox();
            txtImporteAbsSobranteCuenta = new TextBox();
            textBox52 = new TextBox();
            txtPorcentajeConfiabilidadCuenta = new TextBox();
            textBox58 = new TextBox();
            txtConfiabilidadCuenta = new TextBox();
            textBox60 = new TextBox();
            txtImporteAbsFaltanteCuenta = new TextBox();
            txtImporteAbsDiferenciasCuenta = new TextBox();
            textBox63 = new TextBox();
            textBox64 = new TextBox();
            textBox65 = new TextBox();
            txtPorcentajeConfiabilidadImporteCuenta = new TextBox();
            textBox67 = new TextBox();
            textBox68 = new TextBox();
            textBox69 = new TextBox();
            textBox50 = new TextBox();
            groupHeaderCategoria = new GroupHeader();
            label9 = new Label();
            textBox4 = new TextBox();
            groupFooterCategoria = new GroupFooter();
            textBox19 = new TextBox();
            textBox20 = new TextBox();
            textBox21 = new TextBox();
            textBox22 = new TextBox();
            textBox24 = new TextBox();
            textBox25 = new TextBox();
            textBox26 = new TextBox();
            textBox27 = new TextBox();
            textBox34 = new TextBox();
            textBox39 = new TextBox();
            textBox37 = new TextBox();
            textBox66 = new TextBox();
            txtAplicadoFieldHeader = new TextBox();

            System.ComponentModel.ISupportInitialize[] initializables = new System.ComponentModel.ISupportInitialize[]
            {
                label4, txtExistencia, txtConteo, txtCosto, txtDiferencia, txtImporte, txtAplicadoField, txtFechaAplicadofield,
                txtHoraAplicadoField, txtObservacionesField, txtCancelado, txtDescripcion, textBox9, textBox17, textBox2, textBox3,
                textBox33, textBox35, textBox36, label6, textBox11, textBox16, label11, label21, label28, label29, label30, label1,
                label2, textBox6, label3, label10, label12, label13, label14, label15, label16, label17, label18, textBox5, label19,
                label20, label22, label23, label24, label25, label26, label27, textBox1, label5, txtTotalRegistros, textBox32,
                textBox29, textBox30, textBox31, textBox44, textBox59, textBox61, textBox62, txtImporteFolio, txtExistenciaFolio,
                txtConteoFolio, txtDiferenciaFolio, txtAplicado, txtFechaHoraAplicado, TextoTotalFolio, FooterClaveFolio,
                TextoRegistrosFolio, footerRegistrosFolio, textBox10, textBox12, txtObservaciones, txtImporteFolioConteoFisico,
                textBox40, txtPorcentajeConfiabilidad, textBox46, txtConfiabilidadFolio, textBox45, txtImporteAbsFaltante,
                txtImporteAbsSobrante, txtImporteAbsDiferencias, textBox54, textBox55, textBox56, txtPorcentajeConfiabilidadImporte,
                textBox47, textBox49, textBox53, textBox48, textBox18, label7, textBox8, textBox28, txtImporteSucursal,
                txtExistenciaSucursal, txtDiferenciaSucursal, txtConteoSucursal, FooterClaveSucursal, TextoTotalSucursal,
                TextoRegistrosSucursal, footerRegistrosSucursal, textBox15, txtImporteSucursalConteoFisico, textBox42,
                txtImporteAbsDiferenciasSucursal, txtImporteAbsSobranteSucursal, textBox70, txtPorcentajeConfiabilidadSucursal,
                textBox72, txtConfiabilidadSucursal, textBox74, txtImporteAbsFaltanteSucursal, textBox76, textBox77, textBox78,
                txtPorcentajeConfiabilidadImporteSucursal, textBox80, textBox81, textBox82, textBox51, textBox23, label8,
                txtidEmpresa, textBox7, txtImporteEmpresa, txtDiferenciaEmpresa, txtExistenciaEmpresa, txtConteoEmpresa,
                FooterClaveEmpresa, TextoTotalEmpresa, TextoRegistrosEmpresa, footerRegistrosEmpresa, textBox14, textBox38,
                textBox43, textBox57, TextoTotalCuenta, txtImporteCuenta, txtExistenciaCuenta, txtConteoCuenta, txtDiferenciaCuenta,
                FooterClaveCuenta, TextoRegistrosCuenta, footerRegistrosCuenta, textBox13, txtImporteCuentaConteoFisico, textBox41,
                txtImporteAbsSobranteCuenta, textBox52, txtPorcentajeConfiabilidadCuenta, textBox58, txtConfiabilidadCuenta,
                textBox60, txtImporteAbsFaltanteCuenta, txtImporteAbsDiferenciasCuenta, textBox63, textBox64, textBox65,
                txtPorcentajeConfiabilidadImporteCuenta, textBox67, textBox68, textBox69, textBox50, label9, textBox4, textBox19,
                textBox20, textBox21, textBox22, textBox24, textBox25, textBox26, textBox27, textBox34, textBox39, textBox37,
                textBox66, txtAplicadoFieldHeader, this
            };
            foreach (System.ComponentModel.ISupportInitialize initializable in initializables)
            {
                initializable.BeginInit();
            }

            // pageHeader
            pageHeader.Height = 0f;
            pageHeader.Name = "pageHeader";

            // detail
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new ARControl[] {
                label4, txtExistencia, txtConteo, txtCosto, txtDiferencia, txtImporte, txtAplicadoField, txtFechaAplicadofield,
                txtHoraAplicadoField, txtObservacionesField, txtCancelado, txtDescripcion, textBox9, textBox17, textBox2, textBox3,
                textBox33, textBox35, subRptLotesCaducidadesCantidades, textBox36 });
            detail.Height = 0.158f;
            detail.Name = "detail";
            detail.Format += new EventHandler(detail_Format);

            label4.DataField = "ArtSerClave";
            label4.Height = 0.15f;
            label4.HyperLink = null;
            label4.Left = 0.02000004f;
            label4.Name = "label4";
            label4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            label4.Text = "";
            label4.Top = 2.793968e-09f;
            label4.Width = 0.8659999f;

            txtExistencia.DataField = "ExistenciaSistema";
            txtExistencia.Height = 0.15f;
            txtExistencia.Left = 5.264f;
            txtExistencia.Name = "txtExistencia";
            txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
            txtExistencia.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtExistencia.Text = null;
            txtExistencia.Top = 0f;
            txtExistencia.Width = 0.7159977f;

            txtConteo.DataField = "ConteoFisico";
            txtConteo.Height = 0.15f;
            txtConteo.Left = 7.255997f;
            txtConteo.Name = "txtConteo";
            txtConteo.OutputFormat = resources.GetString("txtConteo.OutputFormat");
            txtConteo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtConteo.Text = null;
            txtConteo.Top = 0f;
            txtConteo.Width = 0.716f;

            txtCosto.DataField = "Costo";
            txtCosto.Height = 0.15f;
            txtCosto.Left = 6.75f;
            txtCosto.Name = "txtCosto";
            txtCosto.OutputFormat = resources.GetString("txtCosto.OutputFormat");
            txtCosto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtCosto.Text = null;
            txtCosto.Top = 0f;
            txtCosto.Width = 0.4720016f;

            txtDiferencia.DataField = "Diferencia";
            txtDiferencia.Height = 0.15f;
            txtDiferencia.Left = 9.418f;
            txtDiferencia.Name = "txtDiferencia";
            txtDiferencia.OutputFormat = resources.GetString("txtDiferencia.OutputFormat");
            txtDiferencia.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtDiferencia.Text = null;
            txtDiferencia.Top = 0f;
            txtDiferencia.Width = 0.591f;

            txtImporte.DataField = "Importe";
            txtImporte.Height = 0.15f;
            txtImporte.Left = 10.049f;
            txtImporte.Name = "txtImporte";
            txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporte.Text = null;
            txtImporte.Top = 0f;
            txtImporte.Width = 0.8469973f;

            txtAplicadoField.DataField = "Aplicado";
            txtAplicadoField.Height = 0.15f;
            txtAplicadoField.Left = 4.443001f;
            txtAplicadoField.Name = "txtAplicadoField";
            txtAplicadoField.OutputFormat = resources.GetString("txtAplicadoField.OutputFormat");
            txtAplicadoField.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            txtAplicadoField.Text = null;
            txtAplicadoField.Top = 0.15f;
            txtAplicadoField.Visible = false;
            txtAplicadoField.Width = 0.5670007f;

            txtFechaAplicadofield.DataField = "HoraAplicado";
            txtFechaAplicadofield.Height = 0.15f;
            txtFechaAplicadofield.Left = 4.513001f;
            txtFechaAplicadofield.Name = "txtFechaAplicadofield";
            txtFechaAplicadofield.OutputFormat = resources.GetString("txtFechaAplicadofield.OutputFormat");
            txtFechaAplicadofield.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            txtFechaAplicadofield.Text = null;
            txtFechaAplicadofield.Top = 0.15f;
            txtFechaAplicadofield.Visible = false;
            txtFechaAplicadofield.Width = 0.5670007f;

            txtHoraAplicadoField.DataField = "FechaAplicado";
            txtHoraAplicadoField.Height = 0.15f;
            txtHoraAplicadoField.Left = 4.583f;
            txtHoraAplicadoField.Name = "txtHoraAplicadoField";
            txtHoraAplicadoField.OutputFormat = resources.GetString("txtHoraAplicadoField.OutputFormat");
            txtHoraAplicadoField.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            txtHoraAplicadoField.Text = null;
            txtHoraAplicadoField.Top = 0.15f;
            txtHoraAplicadoField.Visible = false;
            txtHoraAplicadoField.Width = 0.5670007f;

            txtObservacionesField.DataField = "Observaciones";
            txtObservacionesField.Height = 0.15f;
            txtObservacionesField.Left = 4.653f;
            txtObservacionesField.Name = "txtObservacionesField";
            txtObservacionesField.OutputFormat = resources.GetString("txtObservacionesField.OutputFormat");
            txtObservacionesField.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            txtObservacionesField.Text = null;
            txtObservacionesField.Top = 0.15f;
            txtObservacionesField.Visible = false;
            txtObservacionesField.Width = 0.5670007f;

            txtCancelado.DataField = "FechaCancelado";
            txtCancelado.Height = 0.15f;
            txtCancelado.Left = 4.723f;
            txtCancelado.Name = "txtCancelado";
            txtCancelado.OutputFormat = resources.GetString("txtCancelado.OutputFormat");
            txtCancelado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            txtCancelado.Text = null;
            txtCancelado.Top = 0.15f;
            txtCancelado.Visible = false;
            txtCancelado.Width = 0.5670007f;

            txtDescripcion.CanShrink = true;
            txtDescripcion.DataField = "ArtSerNombre";
            txtDescripcion.Height = 0.15f;
            txtDescripcion.Left = 0.9260001f;
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.OutputFormat = resources.GetString("txtDescripcion.OutputFormat");
            txtDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            txtDescripcion.Text = null;
            txtDescripcion.Top = 2.793968e-09f;
            txtDescripcion.Width = 3.067f;

            textBox9.CanShrink = true;
            textBox9.Height = 0.15f;
            textBox9.Left = 10.922f;
            textBox9.Name = "textBox9";
            textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox9.Text = ".";
            textBox9.Top = 0f;
            textBox9.Width = 0.044f;

            textBox17.CanShrink = true;
            textBox17.Height = 0.15f;
            textBox17.Left = 5.316f;
            textBox17.Name = "textBox17";
            textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox17.Text = ".";
            textBox17.Top = 0.15f;
            textBox17.Visible = false;
            textBox17.Width = 0.044f;

            textBox2.CanGrow = false;
            textBox2.DataField = "CantConversion";
            textBox2.Height = 0.15f;
            textBox2.Left = 4.618f;
            textBox2.Name = "textBox2";
            textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox2.Text = null;
            textBox2.Top = 0f;
            textBox2.Width = 0.6299992f;

            textBox3.CanGrow = false;
            textBox3.DataField = "CodigoProveedor";
            textBox3.Height = 0.15f;
            textBox3.Left = 4.025f;
            textBox3.Name = "textBox3";
            textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox3.Text = null;
            textBox3.Top = 0f;
            textBox3.Width = 0.5840003f;

            textBox33.DataField = "ImporteConteoFisico";
            textBox33.Height = 0.15f;
            textBox33.Left = 7.999013f;
            textBox33.Name = "textBox33";
            textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox33.Text = null;
            textBox33.Top = 2.793968e-09f;
            textBox33.Width = 0.8469973f;

            textBox35.DataField = "PendienteporSurtir";
            textBox35.Height = 0.15f;
            textBox35.Left = 8.875f;
            textBox35.Name = "textBox35";
            textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox35.Text = null;
            textBox35.Top = 0f;
            textBox35.Width = 0.551f;

            subRptLotesCaducidadesCantidades.CloseBorder = false;
            subRptLotesCaducidadesCantidades.Height = 0.15f;
            subRptLotesCaducidadesCantidades.Left = 5.337f;
            subRptLotesCaducidadesCantidades.Name = "subRptLotesCaducidadesCantidades";
            subRptLotesCaducidadesCantidades.Report = null;
            subRptLotesCaducidadesCantidades.ReportName = "subRptLotesCaducidadesCantidades";
            subRptLotesCaducidadesCantidades.Top = 0.15f;
            subRptLotesCaducidadesCantidades.Visible = false;
            subRptLotesCaducidadesCantidades.Width = 2.827f;

            textBox36.DataField = "ImporteExistenciaSistema";
            textBox36.Height = 0.15f;
            textBox36.Left = 6.044001f;
            textBox36.Name = "textBox36";
            textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox36.Text = null;
            textBox36.Top = 0f;
            textBox36.Width = 0.7159979f;

            label6.DataField = "Folio";
            label6.Height = 0.15f;
            label6.HyperLink = null;
            label6.Left = 2.154f;
            label6.Name = "label6";
            label6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            label6.Text = "";
            label6.Top = 0f;
            label6.Width = 1.043f;

            textBox11.DataField = "CuentaClave";
            textBox11.Height = 0.15f;
            textBox11.Left = 4.049f;
            textBox11.Name = "textBox11";
            textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            textBox11.Text = null;
            textBox11.Top = 0f;
            textBox11.Width = 0.5599998f;

            textBox16.DataField = "Fecha";
            textBox16.Height = 0.15f;
            textBox16.Left = 0.59f;
            textBox16.Name = "textBox16";
            textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox16.Text = "231012";
            textBox16.Top = 0f;
            textBox16.Width = 0.699f;

            // pageFooter
            pageFooter.Height = 0.25f;
            pageFooter.Name = "pageFooter";

            // groupHeaderEncabezados
            groupHeaderEncabezados.Controls.AddRange(new ARControl[] {
                label11, label21, label28, label29, label30, label1, label2, textBox6, label3, label10, label12, label13, label14,
                label15, label16, label17, label18, textBox5, label19, label20, label22, label23, label24, label25, label26, label27 });
            groupHeaderEncabezados.Height = 0.29f;
            groupHeaderEncabezados.Name = "groupHeaderEncabezados";
            groupHeaderEncabezados.RepeatStyle = RepeatStyle.OnPageIncludeNoDetail;

            label11.Height = 0.15f;
            label11.HyperLink = null;
            label11.Left = 0f;
            label11.Name = "label11";
            label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label11.Text = "";
            label11.Top = 0f;
            label11.Width = 0.8659999f;

            label21.Height = 0.15f;
            label21.HyperLink = null;
            label21.Left = 0.906f;
            label21.Name = "label21";
            label21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label21.Text = "";
            label21.Top = 0f;
            label21.Width = 3.087f;

            label28.Height = 0.15f;
            label28.HyperLink = null;
            label28.Left = 5.264f;
            label28.Name = "label28";
            label28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label28.Text = "Existencia";
            label28.Top = 0f;
            label28.Width = 0.7159977f;

            label29.Height = 0.15f;
            label29.HyperLink = null;
            label29.Left = 6.76f;
            label29.Name = "label29";
            label29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label29.Text = "Costo";
            label29.Top = 0f;
            label29.Width = 0.4720016f;

            label30.Height = 0.15f;
            label30.HyperLink = null;
            label30.Left = 10.049f;
            label30.Name = "label30";
            label30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label30.Text = "Importe";
            label30.Top = 0f;
            label30.Width = 0.8470001f;

            label1.Height = 0.15f;
            label1.HyperLink = null;
            label1.Left = 7.255997f;
            label1.Name = "label1";
            label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label1.Text = "Conteo";
            label1.Top = 0f;
            label1.Width = 0.716f;

            label2.Height = 0.15f;
            label2.HyperLink = null;
            label2.Left = 9.438001f;
            label2.Name = "label2";
            label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label2.Text = "Diferencia";
            label2.Top = 0f;
            label2.Width = 0.591f;

            textBox6.CanShrink = true;
            textBox6.Height = 0.14f;
            textBox6.Left = 10.922f;
            textBox6.Name = "textBox6";
            textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox6.Text = ".";
            textBox6.Top = 2.980232e-08f;
            textBox6.Width = 0.0439992f;

            label3.Height = 0.15f;
            label3.HyperLink = null;
            label3.Left = 4.618f;
            label3.Name = "label3";
            label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label3.Text = "Conversión";
            label3.Top = 0f;
            label3.Width = 0.6299994f;

            label10.Height = 0.15f;
            label10.HyperLink = null;
            label10.Left = 4.025f;
            label10.Name = "label10";
            label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label10.Text = "Código";
            label10.Top = 0f;
            label10.Width = 0.5840003f;

            label12.Height = 0.15f;
            label12.HyperLink = null;
            label12.Left = 0.906f;
            label12.Name = "label12";
            label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label12.Text = "Descripción";
            label12.Top = 0.14f;
            label12.Width = 3.087f;

            label13.Height = 0.15f;
            label13.HyperLink = null;
            label13.Left = 0f;
            label13.Name = "label13";
            label13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label13.Text = "Artículo/Serv";
            label13.Top = 0.14f;
            label13.Width = 0.8660001f;

            label14.Height = 0.15f;
            label14.HyperLink = null;
            label14.Left = 5.264001f;
            label14.Name = "label14";
            label14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label14.Text = "En Sistema";
            label14.Top = 0.14f;
            label14.Width = 0.7159979f;

            label15.Height = 0.15f;
            label15.HyperLink = null;
            label15.Left = 6.76f;
            label15.Name = "label15";
            label15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label15.Text = "Unitario";
            label15.Top = 0.14f;
            label15.Width = 0.4720016f;

            label16.Height = 0.15f;
            label16.HyperLink = null;
            label16.Left = 10.049f;
            label16.Name = "label16";
            label16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label16.Text = "Diferencias";
            label16.Top = 0.14f;
            label16.Width = 0.8470001f;

            label17.Height = 0.15f;
            label17.HyperLink = null;
            label17.Left = 7.255997f;
            label17.Name = "label17";
            label17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label17.Text = "Físico";
            label17.Top = 0.14f;
            label17.Width = 0.716f;

            label18.Height = 0.15f;
            label18.HyperLink = null;
            label18.Left = 9.438001f;
            label18.Name = "label18";
            label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label18.Text = "Exi-Cont";
            label18.Top = 0.14f;
            label18.Width = 0.591f;

            textBox5.CanShrink = true;
            textBox5.Height = 0.14f;
            textBox5.Left = 10.922f;
            textBox5.Name = "textBox5";
            textBox5.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox5.Text = ".";
            textBox5.Top = 0.14f;
            textBox5.Width = 0.0439992f;

            label19.Height = 0.15f;
            label19.HyperLink = null;
            label19.Left = 4.618f;
            label19.Name = "label19";
            label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label19.Text = "Capturada";
            label19.Top = 0.14f;
            label19.Width = 0.6299992f;

            label20.Height = 0.15f;
            label20.HyperLink = null;
            label20.Left = 4.025f;
            label20.Name = "label20";
            label20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label20.Text = "Proveedor";
            label20.Top = 0.14f;
            label20.Width = 0.5840003f;

            label22.Height = 0.15f;
            label22.HyperLink = null;
            label22.Left = 7.999013f;
            label22.Name = "label22";
            label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label22.Text = "Importe";
            label22.Top = 2.793968e-09f;
            label22.Width = 0.8470001f;

            label23.Height = 0.15f;
            label23.HyperLink = null;
            label23.Left = 7.999013f;
            label23.Name = "label23";
            label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label23.Text = "Conteo Fisico";
            label23.Top = 0.14f;
            label23.Width = 0.8470001f;

            label24.Height = 0.15f;
            label24.HyperLink = null;
            label24.Left = 8.895f;
            label24.Name = "label24";
            label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label24.Text = "Pendiente";
            label24.Top = 0f;
            label24.Width = 0.551f;

            label25.Height = 0.15f;
            label25.HyperLink = null;
            label25.Left = 8.895f;
            label25.Name = "label25";
            label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label25.Text = "x Surtir";
            label25.Top = 0.14f;
            label25.Width = 0.551f;

            label26.Height = 0.15f;
            label26.HyperLink = null;
            label26.Left = 6.000002f;
            label26.Name = "label26";
            label26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label26.Text = "En Sistema";
            label26.Top = 0.14f;
            label26.Width = 0.7159979f;

            label27.Height = 0.15f;
            label27.HyperLink = null;
            label27.Left = 6f;
            label27.Name = "label27";
            label27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            label27.Text = "Importe";
            label27.Top = 0f;
            label27.Width = 0.7159979f;

            textBox1.Height = 0.15f;
            textBox1.Left = 0.02f;
            textBox1.Name = "textBox1";
            textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox1.Text = "Empresa:";
            textBox1.Top = 0f;
            textBox1.Width = 0.87f;

            // groupFooter1
            groupFooter1.Controls.AddRange(new ARControl[] { label5, txtTotalRegistros, textBox32 });
            groupFooter1.Height = 0.1979167f;
            groupFooter1.Name = "groupFooter1";

            label5.Height = 0.13f;
            label5.HyperLink = null;
            label5.Left = 0f;
            label5.MultiLine = false;
            label5.Name = "label5";
            label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            label5.Text = "No. de Movimientos:";
            label5.Top = 0f;
            label5.Width = 1.289f;

            txtTotalRegistros.DataField = "Folio";
            txtTotalRegistros.Height = 0.13f;
            txtTotalRegistros.Left = 1.373f;
            txtTotalRegistros.Name = "txtTotalRegistros";
            txtTotalRegistros.RightToLeft = true;
            txtTotalRegistros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            txtTotalRegistros.SummaryFunc = SummaryFunc.Count;
            txtTotalRegistros.SummaryRunning = SummaryRunning.All;
            txtTotalRegistros.SummaryType = SummaryType.GrandTotal;
            txtTotalRegistros.Text = null;
            txtTotalRegistros.Top = 0f;
            txtTotalRegistros.Width = 0.863f;

            textBox32.CanGrow = false;
            textBox32.DataField = ".";
            textBox32.Height = 0.13f;
            textBox32.Left = 2.272f;
            textBox32.Name = "textBox32";
            textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            textBox32.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            textBox32.Text = "\r\n.";
            textBox32.Top = 0f;
            textBox32.Width = 0.09499992f;

            // groupHeaderFolio
            groupHeaderFolio.Controls.AddRange(new ARControl[] {
                txtAplicadoFieldHeader, textBox29, textBox30, textBox31, textBox11, textBox16, label6, textBox44, textBox59,
                textBox61, textBox62 });
            groupHeaderFolio.DataField = "Folio";
            groupHeaderFolio.Height = 0.175f;
            groupHeaderFolio.Name = "groupHeaderFolio";
            groupHeaderFolio.AfterPrint += new EventHandler(groupHeaderFolio_AfterPrint);

            textBox29.Height = 0.15f;
            textBox29.Left = 1.69f;
            textBox29.Name = "textBox29";
            textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox29.Text = "Folio:";
            textBox29.Top = 0f;
            textBox29.Width = 0.4640001f;

            textBox30.Height = 0.15f;
            textBox30.Left = 0f;
            textBox30.Name = "textBox30";
            textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox30.Text = "Fecha:";
            textBox30.Top = 0f;
            textBox30.Width = 0.52f;

            textBox31.Height = 0.15f;
            textBox31.Left = 3.54f;
            textBox31.Name = "textBox31";
            textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox31.Text = "Cuenta:";
            textBox31.Top = 0f;
            textBox31.Width = 0.4529999f;

            textBox44.DataField = "CuentaNombre";
            textBox44.Height = 0.15f;
            textBox44.Left = 4.681f;
            textBox44.Name = "textBox44";
            textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox44.Text = null;
            textBox44.Top = 0f;
            textBox44.Width = 1.923f;

            textBox59.DataField = "CapturoNombre";
            textBox59.Height = 0.15f;
            textBox59.Left = 7.8f;
            textBox59.Name = "textBox59";
            textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox59.Text = null;
            textBox59.Top = 0f;
            textBox59.Width = 2.706f;

            textBox61.Height = 0.15f;
            textBox61.Left = 6.659f;
            textBox61.Name = "textBox61";
            textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox61.Text = "Capturó:";
            textBox61.Top = 0f;
            textBox61.Width = 0.4529999f;

            textBox62.DataField = "CapturoClave";
            textBox62.Height = 0.15f;
            textBox62.Left = 7.168f;
            textBox62.Name = "textBox62";
            textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            textBox62.Text = null;
            textBox62.Top = 0f;
            textBox62.Width = 0.5599998f;

            // groupFooterFolio
            groupFooterFolio.CanShrink = true;
            groupFooterFolio.Controls.AddRange(new ARControl[] {
                txtImporteFolio, txtExistenciaFolio, txtConteoFolio, txtDiferenciaFolio, line1, line2, line3, line4, txtAplicado,
                txtFechaHoraAplicado, TextoTotalFolio, FooterClaveFolio, TextoRegistrosFolio, footerRegistrosFolio, textBox10,
                textBox12, txtObservaciones, txtImporteFolioConteoFisico, line5, textBox40, line6, txtPorcentajeConfiabilidad,
                textBox46, txtConfiabilidadFolio, textBox45, txtImporteAbsFaltante, txtImporteAbsSobrante, txtImporteAbsDiferencias,
                textBox54, textBox55, textBox56, txtPorcentajeConfiabilidadImporte, textBox47, textBox49, textBox53, line7, textBox48 });
            groupFooterFolio.Height = 0.7291665f;
            groupFooterFolio.KeepTogether = true;
            groupFooterFolio.Name = "groupFooterFolio";
            groupFooterFolio.Format += new EventHandler(groupFooterFolio_Format);
            groupFooterFolio.BeforePrint += new EventHandler(groupFooterFolio_BeforePrint);

            txtImporteFolio.DataField = "Importe";
            txtImporteFolio.Height = 0.15f;
            txtImporteFolio.Left = 10.049f;
            txtImporteFolio.Name = "txtImporteFolio";
            txtImporteFolio.OutputFormat = resources.GetString("txtImporteFolio.OutputFormat");
            txtImporteFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteFolio.SummaryGroup = "groupHeaderFolio";
            txtImporteFolio.SummaryRunning = SummaryRunning.Group;
            txtImporteFolio.SummaryType = SummaryType.SubTotal;
            txtImporteFolio.Text = null;
            txtImporteFolio.Top = 0.05f;
            txtImporteFolio.Width = 0.8469973f;

            txtExistenciaFolio.DataField = "ExistenciaSistema";
            txtExistenciaFolio.Height = 0.15f;
            txtExistenciaFolio.Left = 5.256001f;
            txtExistenciaFolio.Name = "txtExistenciaFolio";
            txtExistenciaFolio.OutputFormat = resources.GetString("txtExistenciaFolio.OutputFormat");
            txtExistenciaFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtExistenciaFolio.SummaryGroup = "groupHeaderFolio";
            txtExistenciaFolio.SummaryRunning = SummaryRunning.Group;
            txtExistenciaFolio.SummaryType = SummaryType.SubTotal;
            txtExistenciaFolio.Text = null;
            txtExistenciaFolio.Top = 0.05f;
            txtExistenciaFolio.Width = 0.7159977f;

            txtConteoFolio.DataField = "ConteoFisico";
            txtConteoFolio.Height = 0.15f;
            txtConteoFolio.Left = 7.217999f;
            txtConteoFolio.Name = "txtConteoFolio";
            txtConteoFolio.OutputFormat = resources.GetString("txtConteoFolio.OutputFormat");
            txtConteoFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtConteoFolio.SummaryGroup = "groupHeaderFolio";
            txtConteoFolio.SummaryRunning = SummaryRunning.Group;
            txtConteoFolio.SummaryType = SummaryType.SubTotal;
            txtConteoFolio.Text = null;
            txtConteoFolio.Top = 0.05f;
            txtConteoFolio.Width = 0.7459992f;

            txtDiferenciaFolio.DataField = "Diferencia";
            txtDiferenciaFolio.Height = 0.15f;
            txtDiferenciaFolio.Left = 9.418f;
            txtDiferenciaFolio.Name = "txtDiferenciaFolio";
            txtDiferenciaFolio.OutputFormat = resources.GetString("txtDiferenciaFolio.OutputFormat");
            txtDiferenciaFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtDiferenciaFolio.SummaryGroup = "groupHeaderFolio";
            txtDiferenciaFolio.SummaryRunning = SummaryRunning.Group;
            txtDiferenciaFolio.SummaryType = SummaryType.SubTotal;
            txtDiferenciaFolio.Text = null;
            txtDiferenciaFolio.Top = 0.05f;
            txtDiferenciaFolio.Width = 0.591f;

            line1.Height = 0f;
            line1.Left = 5.336001f;
            line1.LineWeight = 1f;
            line1.Name = "line1";
            line1.Top = 0.03f;
            line1.Width = 0.7160001f;
            line1.X1 = 5.336001f;
            line1.X2 = 6.052001f;
            line1.Y1 = 0.03f;
            line1.Y2 = 0.03f;

            line2.Height = 0f;
            line2.Left = 7.217998f;
            line2.LineWeight = 1f;
            line2.Name = "line2";
            line2.Top = 0.03f;
            line2.Width = 0.746007f;
            line2.X1 = 7.217998f;
            line2.X2 = 7.964005f;
            line2.Y1 = 0.03f;
            line2.Y2 = 0.03f;

            line3.Height = 0f;
            line3.Left = 9.458001f;
            line3.LineWeight = 1f;
            line3.Name = "line3";
            line3.Top = 0.03f;
            line3.Width = 0.5290012f;
            line3.X1 = 9.458001f;
            line3.X2 = 9.987002f;
            line3.Y1 = 0.03f;
            line3.Y2 = 0.03f;

            line4.Height = 0f;
            line4.Left = 10.049f;
            line4.LineWeight = 1f;
            line4.Name = "line4";
            line4.Top = 0.03f;
            line4.Width = 0.8000002f;
            line4.X1 = 10.049f;
            line4.X2 = 10.849f;
            line4.Y1 = 0.03f;
            line4.Y2 = 0.03f;

            txtAplicado.Height = 0.15f;
            txtAplicado.Left = 0.134f;
            txtAplicado.Name = "txtAplicado";
            txtAplicado.OutputFormat = resources.GetString("txtAplicado.OutputFormat");
            txtAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            txtAplicado.SummaryGroup = "groupHeaderFolio";
            txtAplicado.SummaryRunning = SummaryRunning.Group;
            txtAplicado.SummaryType = SummaryType.SubTotal;
            txtAplicado.Text = "APLICADO/NOAPLICADO";
            txtAplicado.Top = 0.286f;
            txtAplicado.Width = 1.289f;

            txtFechaHoraAplicado.Height = 0.15f;
            txtFechaHoraAplicado.Left = 1.69f;
            txtFechaHoraAplicado.Name = "txtFechaHoraAplicado";
            txtFechaHoraAplicado.OutputFormat = resources.GetString("txtFechaHoraAplicado.OutputFormat");
            txtFechaHoraAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            txtFechaHoraAplicado.SummaryGroup = "groupHeaderFolio";
            txtFechaHoraAplicado.SummaryRunning = SummaryRunning.Group;
            txtFechaHoraAplicado.SummaryType = SummaryType.SubTotal;
            txtFechaHoraAplicado.Text = "12/12/2020";
            txtFechaHoraAplicado.Top = 0.286f;
            txtFechaHoraAplicado.Width = 3.857f;

            TextoTotalFolio.Height = 0.15f;
            TextoTotalFolio.Left = 0.1339999f;
            TextoTotalFolio.Name = "TextoTotalFolio";
            TextoTotalFolio.OutputFormat = resources.GetString("TextoTotalFolio.OutputFormat");
            TextoTotalFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            TextoTotalFolio.SummaryGroup = "groupHeaderFolio";
            TextoTotalFolio.Text = "Total Folio:";
            TextoTotalFolio.Top = 0.05f;
            TextoTotalFolio.Width = 1.289f;

            FooterClaveFolio.DataField = "Folio";
            FooterClaveFolio.Height = 0.15f;
            FooterClaveFolio.Left = 1.69f;
            FooterClaveFolio.Name = "FooterClaveFolio";
            FooterClaveFolio.OutputFormat = resources.GetString("FooterClaveFolio.OutputFormat");
            FooterClaveFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            FooterClaveFolio.SummaryGroup = "groupHeaderFolio";
            FooterClaveFolio.Text = null;
            FooterClaveFolio.Top = 0.05f;
            FooterClaveFolio.Width = 0.878f;

            TextoRegistrosFolio.Height = 0.15f;
            TextoRegistrosFolio.Left = 3.013f;
            TextoRegistrosFolio.Name = "TextoRegistrosFolio";
            TextoRegistrosFolio.OutputFormat = resources.GetString("TextoRegistrosFolio.OutputFormat");
            TextoRegistrosFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            TextoRegistrosFolio.SummaryGroup = "groupHeaderFolio";
            TextoRegistrosFolio.Text = "Registros:";
            TextoRegistrosFolio.Top = 0.05f;
            TextoRegistrosFolio.Width = 0.7120001f;

            footerRegistrosFolio.DataField = "Folio";
            footerRegistrosFolio.Height = 0.15f;
            footerRegistrosFolio.Left = 3.855f;
            footerRegistrosFolio.Name = "footerRegistrosFolio";
            footerRegistrosFolio.OutputFormat = resources.GetString("footerRegistrosFolio.OutputFormat");
            footerRegistrosFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            footerRegistrosFolio.SummaryFunc = SummaryFunc.Count;
            footerRegistrosFolio.SummaryGroup = "groupHeaderFolio";
            footerRegistrosFolio.SummaryRunning = SummaryRunning.Group;
            footerRegistrosFolio.SummaryType = SummaryType.SubTotal;
            footerRegistrosFolio.Text = null;
            footerRegistrosFolio.Top = 0.05f;
            footerRegistrosFolio.Width = 0.4300001f;

            textBox10.CanShrink = true;
            textBox10.Height = 0.15f;
            textBox10.Left = 10.922f;
            textBox10.Name = "textBox10";
            textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox10.Text = ".";
            textBox10.Top = 0.05f;
            textBox10.Width = 0.044f;

            textBox12.CanShrink = true;
            textBox12.Height = 0.15f;
            textBox12.Left = 10.914f;
            textBox12.Name = "textBox12";
            textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox12.Text = ".";
            textBox12.Top = 0.328f;
            textBox12.Width = 0.0439992f;

            txtObservaciones.Height = 0.15f;
            txtObservaciones.Left = 0.134f;
            txtObservaciones.Name = "txtObservaciones";
            txtObservaciones.Style = "font-size: 8pt";
            txtObservaciones.Text = null;
            txtObservaciones.Top = 0.488f;
            txtObservaciones.Width = 5.413001f;

            txtImporteFolioConteoFisico.DataField = "ImporteConteoFisico";
            txtImporteFolioConteoFisico.Height = 0.15f;
            txtImporteFolioConteoFisico.Left = 7.991012f;
            txtImporteFolioConteoFisico.Name = "txtImporteFolioConteoFisico";
            txtImporteFolioConteoFisico.OutputFormat = resources.GetString("txtImporteFolioConteoFisico.OutputFormat");
            txtImporteFolioConteoFisico.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteFolioConteoFisico.SummaryGroup = "groupHeaderFolio";
            txtImporteFolioConteoFisico.SummaryRunning = SummaryRunning.Group;
            txtImporteFolioConteoFisico.SummaryType = SummaryType.SubTotal;
            txtImporteFolioConteoFisico.Text = null;
            txtImporteFolioConteoFisico.Top = 0.05f;
            txtImporteFolioConteoFisico.Width = 0.8469973f;

            line5.Height = 0f;
            line5.Left = 7.991012f;
            line5.LineWeight = 1f;
            line5.Name = "line5";
            line5.Top = 0.03f;
            line5.Width = 0.799994f;
            line5.X1 = 7.991012f;
            line5.X2 = 8.791006f;
            line5.Y1 = 0.03f;
            line5.Y2 = 0.03f;

            textBox40.DataField = "PendienteporSurtir";
            textBox40.Height = 0.15f;
            textBox40.Left = 8.869f;
            textBox40.Name = "textBox40";
            textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox40.SummaryGroup = "groupHeaderFolio";
            textBox40.SummaryRunning = SummaryRunning.Group;
            textBox40.SummaryType = SummaryType.SubTotal;
            textBox40.Text = null;
            textBox40.Top = 0.05f;
            textBox40.Width = 0.591f;

            line6.Height = 0f;
            line6.Left = 8.908999f;
            line6.LineWeight = 1f;
            line6.Name = "line6";
            line6.Top = 0.03f;
            line6.Width = 0.5290012f;
            line6.X1 = 8.908999f;
            line6.X2 = 9.438001f;
            line6.Y1 = 0.03f;
            line6.Y2 = 0.03f;

            txtPorcentajeConfiabilidad.Height = 0.15f;
            txtPorcentajeConfiabilidad.Left = 8.441f;
            txtPorcentajeConfiabilidad.Name = "txtPorcentajeConfiabilidad";
            txtPorcentajeConfiabilidad.OutputFormat = resources.GetString("txtPorcentajeConfiabilidad.OutputFormat");
            txtPorcentajeConfiabilidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtPorcentajeConfiabilidad.SummaryRunning = SummaryRunning.Group;
            txtPorcentajeConfiabilidad.Text = null;
            txtPorcentajeConfiabilidad.Top = 0.488f;
            txtPorcentajeConfiabilidad.Width = 0.43f;

            textBox46.Height = 0.15f;
            textBox46.Left = 6.45001f;
            textBox46.Name = "textBox46";
            textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox46.SummaryGroup = "groupHeaderFolio";
            textBox46.Text = "% de Confiabilidad:";
            textBox46.Top = 0.488f;
            textBox46.Width = 1.129999f;

            txtConfiabilidadFolio.DataField = "Confiabilidad";
            txtConfiabilidadFolio.Height = 0.15f;
            txtConfiabilidadFolio.Left = 5.946f;
            txtConfiabilidadFolio.Name = "txtConfiabilidadFolio";
            txtConfiabilidadFolio.OutputFormat = resources.GetString("txtConfiabilidadFolio.OutputFormat");
            txtConfiabilidadFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtConfiabilidadFolio.SummaryGroup = "groupHeaderFolio";
            txtConfiabilidadFolio.SummaryRunning = SummaryRunning.Group;
            txtConfiabilidadFolio.SummaryType = SummaryType.SubTotal;
            txtConfiabilidadFolio.Text = null;
            txtConfiabilidadFolio.Top = 0.488f;
            txtConfiabilidadFolio.Width = 0.43f;

            textBox45.Height = 0.15f;
            textBox45.Left = 5.605f;
            textBox45.Name = "textBox45";
            textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox45.SummaryGroup = "groupHeaderFolio";
            textBox45.Text = "S/D :";
            textBox45.Top = 0.488f;
            textBox45.Width = 0.283f;

            txtImporteAbsFaltante.DataField = "ImporteDifFaltante";
            txtImporteAbsFaltante.Height = 0.15f;
            txtImporteAbsFaltante.Left = 6.164f;
            txtImporteAbsFaltante.Name = "txtImporteAbsFaltante";
            txtImporteAbsFaltante.OutputFormat = resources.GetString("txtImporteAbsFaltante.OutputFormat");
            txtImporteAbsFaltante.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsFaltante.SummaryGroup = "groupHeaderFolio";
            txtImporteAbsFaltante.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsFaltante.SummaryType = SummaryType.SubTotal;
            txtImporteAbsFaltante.Text = null;
            txtImporteAbsFaltante.Top = 0.318f;
            txtImporteAbsFaltante.Width = 1.004f;

            txtImporteAbsSobrante.DataField = "ImporteDifSobrante";
            txtImporteAbsSobrante.Height = 0.15f;
            txtImporteAbsSobrante.Left = 7.972001f;
            txtImporteAbsSobrante.Name = "txtImporteAbsSobrante";
            txtImporteAbsSobrante.OutputFormat = resources.GetString("txtImporteAbsSobrante.OutputFormat");
            txtImporteAbsSobrante.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsSobrante.SummaryGroup = "groupHeaderFolio";
            txtImporteAbsSobrante.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsSobrante.SummaryType = SummaryType.SubTotal;
            txtImporteAbsSobrante.Text = null;
            txtImporteAbsSobrante.Top = 0.318f;
            txtImporteAbsSobrante.Width = 1.004f;

            txtImporteAbsDiferencias.DataField = "ImporteAbsolutoDiferencias";
            txtImporteAbsDiferencias.Height = 0.15f;
            txtImporteAbsDiferencias.Left = 9.812f;
            txtImporteAbsDiferencias.Name = "txtImporteAbsDiferencias";
            txtImporteAbsDiferencias.OutputFormat = resources.GetString("txtImporteAbsDiferencias.OutputFormat");
            txtImporteAbsDiferencias.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsDiferencias.SummaryGroup = "groupHeaderFolio";
            txtImporteAbsDiferencias.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsDiferencias.SummaryType = SummaryType.SubTotal;
            txtImporteAbsDiferencias.Text = null;
            txtImporteAbsDiferencias.Top = 0.318f;
            txtImporteAbsDiferencias.Width = 1.004f;

            textBox54.Height = 0.15f;
            textBox54.Left = 5.627f;
            textBox54.Name = "textBox54";
            textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox54.SummaryGroup = "groupHeaderFolio";
            textBox54.Text = "Faltante:";
            textBox54.Top = 0.318f;
            textBox54.Width = 0.5029999f;

            textBox55.Height = 0.15f;
            textBox55.Left = 7.256001f;
            textBox55.Name = "textBox55";
            textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox55.SummaryGroup = "groupHeaderFolio";
            textBox55.Text = "+ Sobrante:";
            textBox55.Top = 0.318f;
            textBox55.Width = 0.678f;

            textBox56.Height = 0.15f;
            textBox56.Left = 9.112f;
            textBox56.Name = "textBox56";
            textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox56.SummaryGroup = "groupHeaderFolio";
            textBox56.Text = "= Total Dif.:";
            textBox56.Top = 0.318f;
            textBox56.Width = 0.6390005f;

            txtPorcentajeConfiabilidadImporte.Height = 0.15f;
            txtPorcentajeConfiabilidadImporte.Left = 10.326f;
            txtPorcentajeConfiabilidadImporte.Name = "txtPorcentajeConfiabilidadImporte";
            txtPorcentajeConfiabilidadImporte.OutputFormat = resources.GetString("txtPorcentajeConfiabilidadImporte.OutputFormat");
            txtPorcentajeConfiabilidadImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtPorcentajeConfiabilidadImporte.SummaryRunning = SummaryRunning.Group;
            txtPorcentajeConfiabilidadImporte.Text = null;
            txtPorcentajeConfiabilidadImporte.Top = 0.488f;
            txtPorcentajeConfiabilidadImporte.Width = 0.4900004f;

            textBox47.Height = 0.15f;
            textBox47.Left = 7.648995f;
            textBox47.Name = "textBox47";
            textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox47.SummaryGroup = "groupHeaderFolio";
            textBox47.Text = "Por Regs :";
            textBox47.Top = 0.488f;
            textBox47.Width = 0.7920046f;

            textBox49.Height = 0.15f;
            textBox49.Left = 9.13f;
            textBox49.Name = "textBox49";
            textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox49.SummaryGroup = "groupHeaderFolio";
            textBox49.Text = "Por Importe:";
            textBox49.Top = 0.488f;
            textBox49.Width = 1.13f;

            textBox53.CanShrink = true;
            textBox53.Height = 0.15f;
            textBox53.Left = 10.922f;
            textBox53.Name = "textBox53";
            textBox53.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox53.Text = ".";
            textBox53.Top = 0.488f;
            textBox53.Width = 0.0439992f;

            line7.Height = 0f;
            line7.Left = 5.888001f;
            line7.LineWeight = 1f;
            line7.Name = "line7";
            line7.Top = 0.03f;
            line7.Width = 0.716001f;
            line7.X1 = 5.888001f;
            line7.X2 = 6.604002f;
            line7.Y1 = 0.03f;
            line7.Y2 = 0.03f;

            textBox48.DataField = "ImporteExistenciaSistema";
            textBox48.Height = 0.15f;
            textBox48.Left = 5.992002f;
            textBox48.Name = "textBox48";
            textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox48.SummaryGroup = "groupHeaderFolio";
            textBox48.SummaryRunning = SummaryRunning.Group;
            textBox48.SummaryType = SummaryType.SubTotal;
            textBox48.Text = null;
            textBox48.Top = 0.05f;
            textBox48.Width = 0.7159979f;

            // groupHeaderSucursal
            groupHeaderSucursal.Controls.AddRange(new ARControl[] { textBox18, label7, textBox8, textBox28 });
            groupHeaderSucursal.DataField = "SucursalClave";
            groupHeaderSucursal.Height = 0.15625f;
            groupHeaderSucursal.Name = "groupHeaderSucursal";
            groupHeaderSucursal.AfterPrint += new EventHandler(groupHeaderSucursal_AfterPrint);

            textBox18.DataField = "SucursalClave";
            textBox18.Height = 0.15f;
            textBox18.Left = 0.9400001f;
            textBox18.Name = "textBox18";
            textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            textBox18.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 0";
            textBox18.Text = null;
            textBox18.Top = 0f;
            textBox18.Width = 0.349f;

            label7.DataField = "SucursalNombre";
            label7.Height = 0.15f;
            label7.HyperLink = null;
            label7.Left = 1.373f;
            label7.Name = "label7";
            label7.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-decoration: none; ddo-char-set: 0";
            label7.Text = "";
            label7.Top = 0f;
            label7.Width = 6.791f;

            textBox8.CanShrink = true;
            textBox8.Height = 0.15f;
            textBox8.Left = 8.190001f;
            textBox8.Name = "textBox8";
            textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox8.Text = ".";
            textBox8.Top = 0f;
            textBox8.Width = 0.0439992f;

            textBox28.Height = 0.15f;
            textBox28.Left = -1.862645e-09f;
            textBox28.Name = "textBox28";
            textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            textBox28.Text = "Sucursal:";
            textBox28.Top = 0f;
            textBox28.Width = 0.87f;

            // groupFooterSucursal
            groupFooterSucursal.Controls.AddRange(new ARControl[] {
                txtImporteSucursal, txtExistenciaSucursal, txtDiferenciaSucursal, txtConteoSucursal, FooterClaveSucursal,
                TextoTotalSucursal, TextoRegistrosSucursal, footerRegistrosSucursal, textBox15, txtImporteSucursalConteoFisico,
                textBox42, txtImporteAbsDiferenciasSucursal, txtImporteAbsSobranteSucursal, textBox70,
                txtPorcentajeConfiabilidadSucursal, textBox72, txtConfiabilidadSucursal, textBox74, txtImporteAbsFaltanteSucursal,
                textBox76, textBox77, textBox78, txtPorcentajeConfiabilidadImporteSucursal, textBox80, textBox81, textBox82, textBox51 });
            groupFooterSucursal.Height = 0.614f;
            groupFooterSucursal.Name = "groupFooterSucursal";
            groupFooterSucursal.Format += new EventHandler(groupFooterSucursal_Format);
            groupFooterSucursal.BeforePrint += new EventHandler(groupFooterSucursal_BeforePrint);

            txtImporteSucursal.DataField = "Importe";
            txtImporteSucursal.Height = 0.15f;
            txtImporteSucursal.Left = 10.049f;
            txtImporteSucursal.Name = "txtImporteSucursal";
            txtImporteSucursal.OutputFormat = resources.GetString("txtImporteSucursal.OutputFormat");
            txtImporteSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteSucursal.SummaryGroup = "groupHeaderSucursal";
            txtImporteSucursal.SummaryRunning = SummaryRunning.Group;
            txtImporteSucursal.SummaryType = SummaryType.SubTotal;
            txtImporteSucursal.Text = null;
            txtImporteSucursal.Top = 0.09f;
            txtImporteSucursal.Width = 0.8469973f;

            txtExistenciaSucursal.DataField = "ExistenciaSistema";
            txtExistenciaSucursal.Height = 0.15f;
            txtExistenciaSucursal.Left = 5.255998f;
            txtExistenciaSucursal.Name = "txtExistenciaSucursal";
            txtExistenciaSucursal.OutputFormat = resources.GetString("txtExistenciaSucursal.OutputFormat");
            txtExistenciaSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtExistenciaSucursal.SummaryGroup = "groupHeaderSucursal";
            txtExistenciaSucursal.SummaryRunning = SummaryRunning.Group;
            txtExistenciaSucursal.SummaryType = SummaryType.SubTotal;
            txtExistenciaSucursal.Text = null;
            txtExistenciaSucursal.Top = 0.09f;
            txtExistenciaSucursal.Width = 0.7159977f;

            txtDiferenciaSucursal.DataField = "Diferencia";
            txtDiferenciaSucursal.Height = 0.15f;
            txtDiferenciaSucursal.Left = 9.417998f;
            txtDiferenciaSucursal.Name = "txtDiferenciaSucursal";
            txtDiferenciaSucursal.OutputFormat = resources.GetString("txtDiferenciaSucursal.OutputFormat");
            txtDiferenciaSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtDiferenciaSucursal.SummaryGroup = "groupHeaderSucursal";
            txtDiferenciaSucursal.SummaryRunning = SummaryRunning.Group;
            txtDiferenciaSucursal.SummaryType = SummaryType.SubTotal;
            txtDiferenciaSucursal.Text = null;
            txtDiferenciaSucursal.Top = 0.09f;
            txtDiferenciaSucursal.Width = 0.591f;

            txtConteoSucursal.DataField = "ConteoFisico";
            txtConteoSucursal.Height = 0.15f;
            txtConteoSucursal.Left = 7.217997f;
            txtConteoSucursal.Name = "txtConteoSucursal";
            txtConteoSucursal.OutputFormat = resources.GetString("txtConteoSucursal.OutputFormat");
            txtConteoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtConteoSucursal.SummaryGroup = "groupHeaderSucursal";
            txtConteoSucursal.SummaryRunning = SummaryRunning.Group;
            txtConteoSucursal.SummaryType = SummaryType.SubTotal;
            txtConteoSucursal.Text = null;
            txtConteoSucursal.Top = 0.09f;
            txtConteoSucursal.Width = 0.8000001f;

            FooterClaveSucursal.DataField = "SucursalClave";
            FooterClaveSucursal.Height = 0.15f;
            FooterClaveSucursal.Left = 1.689998f;
            FooterClaveSucursal.Name = "FooterClaveSucursal";
            FooterClaveSucursal.OutputFormat = resources.GetString("FooterClaveSucursal.OutputFormat");
            FooterClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            FooterClaveSucursal.SummaryGroup = "groupHeaderFolio";
            FooterClaveSucursal.Text = null;
            FooterClaveSucursal.Top = 0.09f;
            FooterClaveSucursal.Width = 0.566f;

            TextoTotalSucursal.Height = 0.15f;
            TextoTotalSucursal.Left = 0.08399759f;
            TextoTotalSucursal.Name = "TextoTotalSucursal";
            TextoTotalSucursal.OutputFormat = resources.GetString("TextoTotalSucursal.OutputFormat");
            TextoTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            TextoTotalSucursal.SummaryGroup = "groupHeaderFolio";
            TextoTotalSucursal.Text = "Total Sucursal:";
            TextoTotalSucursal.Top = 0.09f;
            TextoTotalSucursal.Width = 1.289f;

            TextoRegistrosSucursal.Height = 0.15f;
            TextoRegistrosSucursal.Left = 3.012998f;
            TextoRegistrosSucursal.Name = "TextoRegistrosSucursal";
            TextoRegistrosSucursal.OutputFormat = resources.GetString("TextoRegistrosSucursal.OutputFormat");
            TextoRegistrosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            TextoRegistrosSucursal.SummaryGroup = "groupHeaderFolio";
            TextoRegistrosSucursal.Text = "Registros:";
            TextoRegistrosSucursal.Top = 0.09f;
            TextoRegistrosSucursal.Width = 0.7120001f;

            footerRegistrosSucursal.DataField = "Folio";
            footerRegistrosSucursal.Height = 0.15f;
            footerRegistrosSucursal.Left = 3.876998f;
            footerRegistrosSucursal.Name = "footerRegistrosSucursal";
            footerRegistrosSucursal.OutputFormat = resources.GetString("footerRegistrosSucursal.OutputFormat");
            footerRegistrosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            footerRegistrosSucursal.SummaryFunc = SummaryFunc.Count;
            footerRegistrosSucursal.SummaryGroup = "groupHeaderSucursal";
            footerRegistrosSucursal.SummaryRunning = SummaryRunning.Group;
            footerRegistrosSucursal.SummaryType = SummaryType.SubTotal;
            footerRegistrosSucursal.Text = null;
            footerRegistrosSucursal.Top = 0.09f;
            footerRegistrosSucursal.Width = 0.43f;

            textBox15.CanShrink = true;
            textBox15.Height = 0.15f;
            textBox15.Left = 10.922f;
            textBox15.Name = "textBox15";
            textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox15.Text = ".";
            textBox15.Top = 0.09f;
            textBox15.Width = 0.044f;

            txtImporteSucursalConteoFisico.DataField = "ImporteConteoFisico";
            txtImporteSucursalConteoFisico.Height = 0.15f;
            txtImporteSucursalConteoFisico.Left = 7.991012f;
            txtImporteSucursalConteoFisico.Name = "txtImporteSucursalConteoFisico";
            txtImporteSucursalConteoFisico.OutputFormat = resources.GetString("txtImporteSucursalConteoFisico.OutputFormat");
            txtImporteSucursalConteoFisico.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteSucursalConteoFisico.SummaryGroup = "groupHeaderSucursal";
            txtImporteSucursalConteoFisico.SummaryRunning = SummaryRunning.Group;
            txtImporteSucursalConteoFisico.SummaryType = SummaryType.SubTotal;
            txtImporteSucursalConteoFisico.Text = null;
            txtImporteSucursalConteoFisico.Top = 0.09f;
            txtImporteSucursalConteoFisico.Width = 0.8469973f;

            textBox42.DataField = "PendienteporSurtir";
            textBox42.Height = 0.15f;
            textBox42.Left = 8.869f;
            textBox42.Name = "textBox42";
            textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox42.SummaryGroup = "groupHeaderSucursal";
            textBox42.SummaryRunning = SummaryRunning.Group;
            textBox42.SummaryType = SummaryType.SubTotal;
            textBox42.Text = null;
            textBox42.Top = 0.09f;
            textBox42.Width = 0.591f;

            txtImporteAbsDiferenciasSucursal.DataField = "ImporteAbsolutoDiferencias";
            txtImporteAbsDiferenciasSucursal.Height = 0.15f;
            txtImporteAbsDiferenciasSucursal.Left = 9.811998f;
            txtImporteAbsDiferenciasSucursal.Name = "txtImporteAbsDiferenciasSucursal";
            txtImporteAbsDiferenciasSucursal.OutputFormat = resources.GetString("txtImporteAbsDiferenciasSucursal.OutputFormat");
            txtImporteAbsDiferenciasSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsDiferenciasSucursal.SummaryGroup = "groupHeaderSucursal";
            txtImporteAbsDiferenciasSucursal.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsDiferenciasSucursal.SummaryType = SummaryType.SubTotal;
            txtImporteAbsDiferenciasSucursal.Text = null;
            txtImporteAbsDiferenciasSucursal.Top = 0.294f;
            txtImporteAbsDiferenciasSucursal.Width = 1.004f;

            txtImporteAbsSobranteSucursal.DataField = "ImporteDifSobrante";
            txtImporteAbsSobranteSucursal.Height = 0.15f;
            txtImporteAbsSobranteSucursal.Left = 7.971998f;
            txtImporteAbsSobranteSucursal.Name = "txtImporteAbsSobranteSucursal";
            txtImporteAbsSobranteSucursal.OutputFormat = resources.GetString("txtImporteAbsSobranteSucursal.OutputFormat");
            txtImporteAbsSobranteSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsSobranteSucursal.SummaryGroup = "groupHeaderSucursal";
            txtImporteAbsSobranteSucursal.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsSobranteSucursal.SummaryType = SummaryType.SubTotal;
            txtImporteAbsSobranteSucursal.Text = null;
            txtImporteAbsSobranteSucursal.Top = 0.294f;
            txtImporteAbsSobranteSucursal.Width = 1.004f;

            textBox70.CanShrink = true;
            textBox70.Height = 0.15f;
            textBox70.Left = 10.914f;
            textBox70.Name = "textBox70";
            textBox70.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox70.Text = ".";
            textBox70.Top = 0.304f;
            textBox70.Width = 0.0439992f;

            txtPorcentajeConfiabilidadSucursal.Height = 0.15f;
            txtPorcentajeConfiabilidadSucursal.Left = 8.440998f;
            txtPorcentajeConfiabilidadSucursal.Name = "txtPorcentajeConfiabilidadSucursal";
            txtPorcentajeConfiabilidadSucursal.OutputFormat = resources.GetString("txtPorcentajeConfiabilidadSucursal.OutputFormat");
            txtPorcentajeConfiabilidadSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtPorcentajeConfiabilidadSucursal.SummaryRunning = SummaryRunning.Group;
            txtPorcentajeConfiabilidadSucursal.Text = null;
            txtPorcentajeConfiabilidadSucursal.Top = 0.4639999f;
            txtPorcentajeConfiabilidadSucursal.Width = 0.43f;

            textBox72.Height = 0.15f;
            textBox72.Left = 6.450008f;
            textBox72.Name = "textBox72";
            textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox72.SummaryGroup = "groupHeaderFolio";
            textBox72.Text = "% de Confiabilidad:";
            textBox72.Top = 0.4639999f;
            textBox72.Width = 1.129999f;

            txtConfiabilidadSucursal.DataField = "Confiabilidad";
            txtConfiabilidadSucursal.Height = 0.15f;
            txtConfiabilidadSucursal.Left = 5.945999f;
            txtConfiabilidadSucursal.Name = "txtConfiabilidadSucursal";
            txtConfiabilidadSucursal.OutputFormat = resources.GetString("txtConfiabilidadSucursal.OutputFormat");
            txtConfiabilidadSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtConfiabilidadSucursal.SummaryGroup = "groupHeaderSucursal";
            txtConfiabilidadSucursal.SummaryRunning = SummaryRunning.Group;
            txtConfiabilidadSucursal.SummaryType = SummaryType.SubTotal;
            txtConfiabilidadSucursal.Text = null;
            txtConfiabilidadSucursal.Top = 0.4639999f;
            txtConfiabilidadSucursal.Width = 0.43f;

            textBox74.Height = 0.15f;
            textBox74.Left = 5.605f;
            textBox74.Name = "textBox74";
            textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
            textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox74.SummaryGroup = "groupHeaderFolio";
            textBox74.Text = "S/D :";
            textBox74.Top = 0.4639999f;
            textBox74.Width = 0.283f;

            txtImporteAbsFaltanteSucursal.DataField = "ImporteDifFaltante";
            txtImporteAbsFaltanteSucursal.Height = 0.15f;
            txtImporteAbsFaltanteSucursal.Left = 6.163999f;
            txtImporteAbsFaltanteSucursal.Name = "txtImporteAbsFaltanteSucursal";
            txtImporteAbsFaltanteSucursal.OutputFormat = resources.GetString("txtImporteAbsFaltanteSucursal.OutputFormat");
            txtImporteAbsFaltanteSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsFaltanteSucursal.SummaryGroup = "groupHeaderSucursal";
            txtImporteAbsFaltanteSucursal.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsFaltanteSucursal.SummaryType = SummaryType.SubTotal;
            txtImporteAbsFaltanteSucursal.Text = null;
            txtImporteAbsFaltanteSucursal.Top = 0.294f;
            txtImporteAbsFaltanteSucursal.Width = 1.004f;

            textBox76.Height = 0.15f;
            textBox76.Left = 5.626999f;
            textBox76.Name = "textBox76";
            textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
            textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox76.SummaryGroup = "groupHeaderFolio";
            textBox76.Text = "Faltante:";
            textBox76.Top = 0.294f;
            textBox76.Width = 0.5029999f;

            textBox77.Height = 0.15f;
            textBox77.Left = 7.255998f;
            textBox77.Name = "textBox77";
            textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
            textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox77.SummaryGroup = "groupHeaderFolio";
            textBox77.Text = "+ Sobrante:";
            textBox77.Top = 0.294f;
            textBox77.Width = 0.6779999f;

            textBox78.Height = 0.15f;
            textBox78.Left = 9.111999f;
            textBox78.Name = "textBox78";
            textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
            textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox78.SummaryGroup = "groupHeaderFolio";
            textBox78.Text = "= Total Dif.:";
            textBox78.Top = 0.294f;
            textBox78.Width = 0.6390005f;

            txtPorcentajeConfiabilidadImporteSucursal.Height = 0.15f;
            txtPorcentajeConfiabilidadImporteSucursal.Left = 10.326f;
            txtPorcentajeConfiabilidadImporteSucursal.Name = "txtPorcentajeConfiabilidadImporteSucursal";
            txtPorcentajeConfiabilidadImporteSucursal.OutputFormat = resources.GetString("txtPorcentajeConfiabilidadImporteSucursal.OutputFormat");
            txtPorcentajeConfiabilidadImporteSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtPorcentajeConfiabilidadImporteSucursal.SummaryRunning = SummaryRunning.Group;
            txtPorcentajeConfiabilidadImporteSucursal.Text = null;
            txtPorcentajeConfiabilidadImporteSucursal.Top = 0.4639999f;
            txtPorcentajeConfiabilidadImporteSucursal.Width = 0.4900004f;

            textBox80.Height = 0.15f;
            textBox80.Left = 7.648991f;
            textBox80.Name = "textBox80";
            textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox80.SummaryGroup = "groupHeaderFolio";
            textBox80.Text = "Por Regs :";
            textBox80.Top = 0.4639999f;
            textBox80.Width = 0.7920049f;

            textBox81.Height = 0.15f;
            textBox81.Left = 9.129998f;
            textBox81.Name = "textBox81";
            textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox81.SummaryGroup = "groupHeaderFolio";
            textBox81.Text = "Por Importe:";
            textBox81.Top = 0.4639999f;
            textBox81.Width = 1.13f;

            textBox82.CanShrink = true;
            textBox82.Height = 0.15f;
            textBox82.Left = 10.922f;
            textBox82.Name = "textBox82";
            textBox82.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox82.Text = ".";
            textBox82.Top = 0.4639999f;
            textBox82.Width = 0.0439992f;

            textBox51.DataField = "ImporteExistenciaSistema";
            textBox51.Height = 0.15f;
            textBox51.Left = 5.991999f;
            textBox51.Name = "textBox51";
            textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox51.SummaryGroup = "groupHeaderSucursal";
            textBox51.SummaryRunning = SummaryRunning.Group;
            textBox51.SummaryType = SummaryType.SubTotal;
            textBox51.Text = null;
            textBox51.Top = 0.09f;
            textBox51.Width = 0.7159979f;

            // groupHeaderEmpresa
            groupHeaderEmpresa.Controls.AddRange(new ARControl[] { textBox23, label8, txtidEmpresa, textBox7, textBox1 });
            groupHeaderEmpresa.DataField = "EmpresaClave";
            groupHeaderEmpresa.Height = 0.15f;
            groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            groupHeaderEmpresa.AfterPrint += new EventHandler(groupHeaderEmpresa_AfterPrint);

            textBox23.DataField = "EmpresaClave";
            textBox23.Height = 0.15f;
            textBox23.Left = 0.9400001f;
            textBox23.Name = "textBox23";
            textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            textBox23.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 0";
            textBox23.Text = null;
            textBox23.Top = 0f;
            textBox23.Width = 0.349f;

            label8.DataField = "EmpresaNombre";
            label8.Height = 0.15f;
            label8.HyperLink = null;
            label8.Left = 1.373f;
            label8.Name = "label8";
            label8.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-decoration: none; ddo-char-set: 0";
            label8.Text = "";
            label8.Top = 0f;
            label8.Width = 7.144001f;

            txtidEmpresa.DataField = "idEmpresa";
            txtidEmpresa.Height = 0.15f;
            txtidEmpresa.Left = 8.268001f;
            txtidEmpresa.Name = "txtidEmpresa";
            txtidEmpresa.OutputFormat = resources.GetString("txtidEmpresa.OutputFormat");
            txtidEmpresa.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 0";
            txtidEmpresa.Text = null;
            txtidEmpresa.Top = 0f;
            txtidEmpresa.Visible = false;
            txtidEmpresa.Width = 0.27f;

            textBox7.CanShrink = true;
            textBox7.Height = 0.15f;
            textBox7.Left = 8.190001f;
            textBox7.Name = "textBox7";
            textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox7.Text = ".";
            textBox7.Top = 0f;
            textBox7.Width = 0.0439992f;

            // groupFooterEmpresa
            groupFooterEmpresa.Controls.AddRange(new ARControl[] {
                txtImporteEmpresa, txtDiferenciaEmpresa, txtExistenciaEmpresa, txtConteoEmpresa, FooterClaveEmpresa,
                TextoTotalEmpresa, TextoRegistrosEmpresa, footerRegistrosEmpresa, textBox14, textBox38, textBox43, textBox57 });
            groupFooterEmpresa.Height = 0.3021667f;
            groupFooterEmpresa.Name = "groupFooterEmpresa";
            groupFooterEmpresa.Format += new EventHandler(groupFooterEmpresa_Format);
            groupFooterEmpresa.BeforePrint += new EventHandler(groupFooterEmpresa_BeforePrint);

            txtImporteEmpresa.DataField = "Importe";
            txtImporteEmpresa.Height = 0.15f;
            txtImporteEmpresa.Left = 10.049f;
            txtImporteEmpresa.Name = "txtImporteEmpresa";
            txtImporteEmpresa.OutputFormat = resources.GetString("txtImporteEmpresa.OutputFormat");
            txtImporteEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteEmpresa.SummaryGroup = "groupHeaderEmpresa";
            txtImporteEmpresa.SummaryRunning = SummaryRunning.Group;
            txtImporteEmpresa.SummaryType = SummaryType.SubTotal;
            txtImporteEmpresa.Text = null;
            txtImporteEmpresa.Top = 0.09f;
            txtImporteEmpresa.Width = 0.8469973f;

            txtDiferenciaEmpresa.DataField = "Diferencia";
            txtDiferenciaEmpresa.Height = 0.15f;
            txtDiferenciaEmpresa.Left = 9.418f;
            txtDiferenciaEmpresa.Name = "txtDiferenciaEmpresa";
            txtDiferenciaEmpresa.OutputFormat = resources.GetString("txtDiferenciaEmpresa.OutputFormat");
            txtDiferenciaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtDiferenciaEmpresa.SummaryGroup = "groupHeaderEmpresa";
            txtDiferenciaEmpresa.SummaryRunning = SummaryRunning.Group;
            txtDiferenciaEmpresa.SummaryType = SummaryType.SubTotal;
            txtDiferenciaEmpresa.Text = null;
            txtDiferenciaEmpresa.Top = 0.09f;
            txtDiferenciaEmpresa.Width = 0.591f;

            txtExistenciaEmpresa.DataField = "ExistenciaSistema";
            txtExistenciaEmpresa.Height = 0.15f;
            txtExistenciaEmpresa.Left = 5.256001f;
            txtExistenciaEmpresa.Name = "txtExistenciaEmpresa";
            txtExistenciaEmpresa.OutputFormat = resources.GetString("txtExistenciaEmpresa.OutputFormat");
            txtExistenciaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtExistenciaEmpresa.SummaryGroup = "groupHeaderEmpresa";
            txtExistenciaEmpresa.SummaryRunning = SummaryRunning.Group;
            txtExistenciaEmpresa.SummaryType = SummaryType.SubTotal;
            txtExistenciaEmpresa.Text = null;
            txtExistenciaEmpresa.Top = 0.09f;
            txtExistenciaEmpresa.Width = 0.7159977f;

            txtConteoEmpresa.DataField = "ConteoFisico";
            txtConteoEmpresa.Height = 0.15f;
            txtConteoEmpresa.Left = 7.217999f;
            txtConteoEmpresa.Name = "txtConteoEmpresa";
            txtConteoEmpresa.OutputFormat = resources.GetString("txtConteoEmpresa.OutputFormat");
            txtConteoEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtConteoEmpresa.SummaryGroup = "groupHeaderEmpresa";
            txtConteoEmpresa.SummaryRunning = SummaryRunning.Group;
            txtConteoEmpresa.SummaryType = SummaryType.SubTotal;
            txtConteoEmpresa.Text = null;
            txtConteoEmpresa.Top = 0.09f;
            txtConteoEmpresa.Width = 0.8000001f;

            FooterClaveEmpresa.DataField = "EmpresaClave";
            FooterClaveEmpresa.Height = 0.15f;
            FooterClaveEmpresa.Left = 1.69f;
            FooterClaveEmpresa.Name = "FooterClaveEmpresa";
            FooterClaveEmpresa.OutputFormat = resources.GetString("FooterClaveEmpresa.OutputFormat");
            FooterClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            FooterClaveEmpresa.SummaryGroup = "groupHeaderFolio";
            FooterClaveEmpresa.Text = null;
            FooterClaveEmpresa.Top = 0.09f;
            FooterClaveEmpresa.Width = 0.566f;

            TextoTotalEmpresa.Height = 0.15f;
            TextoTotalEmpresa.Left = -1.776357e-15f;
            TextoTotalEmpresa.Name = "TextoTotalEmpresa";
            TextoTotalEmpresa.OutputFormat = resources.GetString("TextoTotalEmpresa.OutputFormat");
            TextoTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            TextoTotalEmpresa.SummaryGroup = "groupHeaderFolio";
            TextoTotalEmpresa.Text = "Total Empresa:";
            TextoTotalEmpresa.Top = 0.09f;
            TextoTotalEmpresa.Width = 1.289f;

            TextoRegistrosEmpresa.Height = 0.15f;
            TextoRegistrosEmpresa.Left = 3.013f;
            TextoRegistrosEmpresa.Name = "TextoRegistrosEmpresa";
            TextoRegistrosEmpresa.OutputFormat = resources.GetString("TextoRegistrosEmpresa.OutputFormat");
            TextoRegistrosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            TextoRegistrosEmpresa.SummaryGroup = "groupHeaderFolio";
            TextoRegistrosEmpresa.Text = "Registros:";
            TextoRegistrosEmpresa.Top = 0.09f;
            TextoRegistrosEmpresa.Width = 0.7120001f;

            footerRegistrosEmpresa.DataField = "Folio";
            footerRegistrosEmpresa.Height = 0.15f;
            footerRegistrosEmpresa.Left = 3.855f;
            footerRegistrosEmpresa.Name = "footerRegistrosEmpresa";
            footerRegistrosEmpresa.OutputFormat = resources.GetString("footerRegistrosEmpresa.OutputFormat");
            footerRegistrosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            footerRegistrosEmpresa.SummaryFunc = SummaryFunc.Count;
            footerRegistrosEmpresa.SummaryGroup = "groupHeaderEmpresa";
            footerRegistrosEmpresa.SummaryRunning = SummaryRunning.Group;
            footerRegistrosEmpresa.SummaryType = SummaryType.SubTotal;
            footerRegistrosEmpresa.Text = null;
            footerRegistrosEmpresa.Top = 0.09f;
            footerRegistrosEmpresa.Width = 0.43f;

            textBox14.CanShrink = true;
            textBox14.Height = 0.15f;
            textBox14.Left = 10.922f;
            textBox14.Name = "textBox14";
            textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox14.Text = ".";
            textBox14.Top = 0.09f;
            textBox14.Width = 0.044f;

            textBox38.DataField = "ImporteConteoFisico";
            textBox38.Height = 0.15f;
            textBox38.Left = 7.991012f;
            textBox38.Name = "textBox38";
            textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox38.SummaryGroup = "groupHeaderEmpresa";
            textBox38.SummaryRunning = SummaryRunning.Group;
            textBox38.SummaryType = SummaryType.SubTotal;
            textBox38.Text = null;
            textBox38.Top = 0.09f;
            textBox38.Width = 0.8469973f;

            textBox43.DataField = "PendienteporSurtir";
            textBox43.Height = 0.15f;
            textBox43.Left = 8.869f;
            textBox43.Name = "textBox43";
            textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox43.SummaryGroup = "groupHeaderEmpresa";
            textBox43.SummaryRunning = SummaryRunning.Group;
            textBox43.SummaryType = SummaryType.SubTotal;
            textBox43.Text = null;
            textBox43.Top = 0.09f;
            textBox43.Width = 0.591f;

            textBox57.DataField = "ImporteExistenciaSistema";
            textBox57.Height = 0.15f;
            textBox57.Left = 5.992002f;
            textBox57.Name = "textBox57";
            textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox57.SummaryGroup = "groupHeaderEmpresa";
            textBox57.SummaryRunning = SummaryRunning.Group;
            textBox57.SummaryType = SummaryType.SubTotal;
            textBox57.Text = null;
            textBox57.Top = 0.09f;
            textBox57.Width = 0.7159979f;

            // groupHeaderCuentaAlmacen
            groupHeaderCuentaAlmacen.DataField = "CuentaClave";
            groupHeaderCuentaAlmacen.Height = 0f;
            groupHeaderCuentaAlmacen.Name = "groupHeaderCuentaAlmacen";
            groupHeaderCuentaAlmacen.AfterPrint += new EventHandler(groupHeaderCuentaAlmacen_AfterPrint);

            // groupFooterCuentaAlmacen
            groupFooterCuentaAlmacen.CanShrink = true;
            groupFooterCuentaAlmacen.Controls.AddRange(new ARControl[] {
                TextoTotalCuenta, txtImporteCuenta, txtExistenciaCuenta, txtConteoCuenta, txtDiferenciaCuenta, FooterClaveCuenta,
                TextoRegistrosCuenta, footerRegistrosCuenta, textBox13, txtImporteCuentaConteoFisico, textBox41,
                txtImporteAbsSobranteCuenta, textBox52, txtPorcentajeConfiabilidadCuenta, textBox58, txtConfiabilidadCuenta,
                textBox60, txtImporteAbsFaltanteCuenta, txtImporteAbsDiferenciasCuenta, textBox63, textBox64, textBox65,
                txtPorcentajeConfiabilidadImporteCuenta, textBox67, textBox68, textBox69, textBox50 });
            groupFooterCuentaAlmacen.Height = 0.614f;
            groupFooterCuentaAlmacen.Name = "groupFooterCuentaAlmacen";
            groupFooterCuentaAlmacen.Format += new EventHandler(groupFooterCuentaAlmacen_Format);
            groupFooterCuentaAlmacen.BeforePrint += new EventHandler(groupFooterCuentaAlmacen_BeforePrint);

            TextoTotalCuenta.Height = 0.15f;
            TextoTotalCuenta.Left = 0f;
            TextoTotalCuenta.Name = "TextoTotalCuenta";
            TextoTotalCuenta.OutputFormat = resources.GetString("TextoTotalCuenta.OutputFormat");
            TextoTotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            TextoTotalCuenta.SummaryGroup = "groupHeaderFolio";
            TextoTotalCuenta.Text = "Total Cuenta de Inventario:";
            TextoTotalCuenta.Top = 0.09f;
            TextoTotalCuenta.Width = 1.549f;

            txtImporteCuenta.DataField = "Importe";
            txtImporteCuenta.Height = 0.15f;
            txtImporteCuenta.Left = 10.049f;
            txtImporteCuenta.Name = "txtImporteCuenta";
            txtImporteCuenta.OutputFormat = resources.GetString("txtImporteCuenta.OutputFormat");
            txtImporteCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtImporteCuenta.SummaryRunning = SummaryRunning.Group;
            txtImporteCuenta.SummaryType = SummaryType.SubTotal;
            txtImporteCuenta.Text = null;
            txtImporteCuenta.Top = 0.09f;
            txtImporteCuenta.Width = 0.8469973f;

            txtExistenciaCuenta.DataField = "ExistenciaSistema";
            txtExistenciaCuenta.Height = 0.15f;
            txtExistenciaCuenta.Left = 5.256001f;
            txtExistenciaCuenta.Name = "txtExistenciaCuenta";
            txtExistenciaCuenta.OutputFormat = resources.GetString("txtExistenciaCuenta.OutputFormat");
            txtExistenciaCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtExistenciaCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtExistenciaCuenta.SummaryRunning = SummaryRunning.Group;
            txtExistenciaCuenta.SummaryType = SummaryType.SubTotal;
            txtExistenciaCuenta.Text = null;
            txtExistenciaCuenta.Top = 0.09f;
            txtExistenciaCuenta.Width = 0.7159977f;

            txtConteoCuenta.DataField = "ConteoFisico";
            txtConteoCuenta.Height = 0.15f;
            txtConteoCuenta.Left = 7.217999f;
            txtConteoCuenta.Name = "txtConteoCuenta";
            txtConteoCuenta.OutputFormat = resources.GetString("txtConteoCuenta.OutputFormat");
            txtConteoCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtConteoCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtConteoCuenta.SummaryRunning = SummaryRunning.Group;
            txtConteoCuenta.SummaryType = SummaryType.SubTotal;
            txtConteoCuenta.Text = null;
            txtConteoCuenta.Top = 0.09f;
            txtConteoCuenta.Width = 0.8000001f;

            txtDiferenciaCuenta.DataField = "Diferencia";
            txtDiferenciaCuenta.Height = 0.15f;
            txtDiferenciaCuenta.Left = 9.418f;
            txtDiferenciaCuenta.Name = "txtDiferenciaCuenta";
            txtDiferenciaCuenta.OutputFormat = resources.GetString("txtDiferenciaCuenta.OutputFormat");
            txtDiferenciaCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtDiferenciaCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtDiferenciaCuenta.SummaryRunning = SummaryRunning.Group;
            txtDiferenciaCuenta.SummaryType = SummaryType.SubTotal;
            txtDiferenciaCuenta.Text = null;
            txtDiferenciaCuenta.Top = 0.09f;
            txtDiferenciaCuenta.Width = 0.591f;

            FooterClaveCuenta.DataField = "CuentaClave";
            FooterClaveCuenta.Height = 0.15f;
            FooterClaveCuenta.Left = 1.69f;
            FooterClaveCuenta.Name = "FooterClaveCuenta";
            FooterClaveCuenta.OutputFormat = resources.GetString("FooterClaveCuenta.OutputFormat");
            FooterClaveCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            FooterClaveCuenta.SummaryGroup = "groupHeaderFolio";
            FooterClaveCuenta.Text = null;
            FooterClaveCuenta.Top = 0.09f;
            FooterClaveCuenta.Width = 0.5659999f;

            TextoRegistrosCuenta.Height = 0.15f;
            TextoRegistrosCuenta.Left = 3.013f;
            TextoRegistrosCuenta.Name = "TextoRegistrosCuenta";
            TextoRegistrosCuenta.OutputFormat = resources.GetString("TextoRegistrosCuenta.OutputFormat");
            TextoRegistrosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            TextoRegistrosCuenta.SummaryGroup = "groupHeaderFolio";
            TextoRegistrosCuenta.Text = "Registros:";
            TextoRegistrosCuenta.Top = 0.09f;
            TextoRegistrosCuenta.Width = 0.7120004f;

            footerRegistrosCuenta.DataField = "Folio";
            footerRegistrosCuenta.Height = 0.15f;
            footerRegistrosCuenta.Left = 3.855f;
            footerRegistrosCuenta.Name = "footerRegistrosCuenta";
            footerRegistrosCuenta.OutputFormat = resources.GetString("footerRegistrosCuenta.OutputFormat");
            footerRegistrosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            footerRegistrosCuenta.SummaryFunc = SummaryFunc.Count;
            footerRegistrosCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            footerRegistrosCuenta.SummaryRunning = SummaryRunning.Group;
            footerRegistrosCuenta.SummaryType = SummaryType.SubTotal;
            footerRegistrosCuenta.Text = null;
            footerRegistrosCuenta.Top = 0.09f;
            footerRegistrosCuenta.Width = 0.4300001f;

            textBox13.CanShrink = true;
            textBox13.Height = 0.15f;
            textBox13.Left = 10.922f;
            textBox13.Name = "textBox13";
            textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox13.Text = ".";
            textBox13.Top = 0.09f;
            textBox13.Width = 0.0439992f;

            txtImporteCuentaConteoFisico.DataField = "ImporteConteoFisico";
            txtImporteCuentaConteoFisico.Height = 0.15f;
            txtImporteCuentaConteoFisico.Left = 7.991012f;
            txtImporteCuentaConteoFisico.Name = "txtImporteCuentaConteoFisico";
            txtImporteCuentaConteoFisico.OutputFormat = resources.GetString("txtImporteCuentaConteoFisico.OutputFormat");
            txtImporteCuentaConteoFisico.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteCuentaConteoFisico.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtImporteCuentaConteoFisico.SummaryRunning = SummaryRunning.Group;
            txtImporteCuentaConteoFisico.SummaryType = SummaryType.SubTotal;
            txtImporteCuentaConteoFisico.Text = null;
            txtImporteCuentaConteoFisico.Top = 0.09f;
            txtImporteCuentaConteoFisico.Width = 0.8469973f;

            textBox41.DataField = "PendienteporSurtir";
            textBox41.Height = 0.15f;
            textBox41.Left = 8.869f;
            textBox41.Name = "textBox41";
            textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox41.SummaryGroup = "groupHeaderCuentaAlmacen";
            textBox41.SummaryRunning = SummaryRunning.Group;
            textBox41.SummaryType = SummaryType.SubTotal;
            textBox41.Text = null;
            textBox41.Top = 0.09f;
            textBox41.Width = 0.591f;

            txtImporteAbsSobranteCuenta.DataField = "ImporteDifSobrante";
            txtImporteAbsSobranteCuenta.Height = 0.15f;
            txtImporteAbsSobranteCuenta.Left = 7.972001f;
            txtImporteAbsSobranteCuenta.Name = "txtImporteAbsSobranteCuenta";
            txtImporteAbsSobranteCuenta.OutputFormat = resources.GetString("txtImporteAbsSobranteCuenta.OutputFormat");
            txtImporteAbsSobranteCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsSobranteCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtImporteAbsSobranteCuenta.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsSobranteCuenta.SummaryType = SummaryType.SubTotal;
            txtImporteAbsSobranteCuenta.Text = null;
            txtImporteAbsSobranteCuenta.Top = 0.294f;
            txtImporteAbsSobranteCuenta.Width = 1.004f;

            textBox52.CanShrink = true;
            textBox52.Height = 0.15f;
            textBox52.Left = 10.914f;
            textBox52.Name = "textBox52";
            textBox52.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox52.Text = ".";
            textBox52.Top = 0.304f;
            textBox52.Width = 0.0439992f;

            txtPorcentajeConfiabilidadCuenta.Height = 0.15f;
            txtPorcentajeConfiabilidadCuenta.Left = 8.441002f;
            txtPorcentajeConfiabilidadCuenta.Name = "txtPorcentajeConfiabilidadCuenta";
            txtPorcentajeConfiabilidadCuenta.OutputFormat = resources.GetString("txtPorcentajeConfiabilidadCuenta.OutputFormat");
            txtPorcentajeConfiabilidadCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtPorcentajeConfiabilidadCuenta.SummaryRunning = SummaryRunning.Group;
            txtPorcentajeConfiabilidadCuenta.Text = null;
            txtPorcentajeConfiabilidadCuenta.Top = 0.464f;
            txtPorcentajeConfiabilidadCuenta.Width = 0.43f;

            textBox58.Height = 0.15f;
            textBox58.Left = 6.45001f;
            textBox58.Name = "textBox58";
            textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox58.SummaryGroup = "groupHeaderFolio";
            textBox58.Text = "% de Confiabilidad:";
            textBox58.Top = 0.464f;
            textBox58.Width = 1.129999f;

            txtConfiabilidadCuenta.DataField = "Confiabilidad";
            txtConfiabilidadCuenta.Height = 0.15f;
            txtConfiabilidadCuenta.Left = 5.946001f;
            txtConfiabilidadCuenta.Name = "txtConfiabilidadCuenta";
            txtConfiabilidadCuenta.OutputFormat = resources.GetString("txtConfiabilidadCuenta.OutputFormat");
            txtConfiabilidadCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtConfiabilidadCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtConfiabilidadCuenta.SummaryRunning = SummaryRunning.Group;
            txtConfiabilidadCuenta.SummaryType = SummaryType.SubTotal;
            txtConfiabilidadCuenta.Text = null;
            txtConfiabilidadCuenta.Top = 0.464f;
            txtConfiabilidadCuenta.Width = 0.43f;

            textBox60.Height = 0.15f;
            textBox60.Left = 5.605002f;
            textBox60.Name = "textBox60";
            textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox60.SummaryGroup = "groupHeaderFolio";
            textBox60.Text = "S/D :";
            textBox60.Top = 0.464f;
            textBox60.Width = 0.283f;

            txtImporteAbsFaltanteCuenta.DataField = "ImporteDifFaltante";
            txtImporteAbsFaltanteCuenta.Height = 0.15f;
            txtImporteAbsFaltanteCuenta.Left = 6.164001f;
            txtImporteAbsFaltanteCuenta.Name = "txtImporteAbsFaltanteCuenta";
            txtImporteAbsFaltanteCuenta.OutputFormat = resources.GetString("txtImporteAbsFaltanteCuenta.OutputFormat");
            txtImporteAbsFaltanteCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsFaltanteCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtImporteAbsFaltanteCuenta.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsFaltanteCuenta.SummaryType = SummaryType.SubTotal;
            txtImporteAbsFaltanteCuenta.Text = null;
            txtImporteAbsFaltanteCuenta.Top = 0.294f;
            txtImporteAbsFaltanteCuenta.Width = 1.004f;

            txtImporteAbsDiferenciasCuenta.DataField = "ImporteAbsolutoDiferencias";
            txtImporteAbsDiferenciasCuenta.Height = 0.15f;
            txtImporteAbsDiferenciasCuenta.Left = 9.812002f;
            txtImporteAbsDiferenciasCuenta.Name = "txtImporteAbsDiferenciasCuenta";
            txtImporteAbsDiferenciasCuenta.OutputFormat = resources.GetString("txtImporteAbsDiferenciasCuenta.OutputFormat");
            txtImporteAbsDiferenciasCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtImporteAbsDiferenciasCuenta.SummaryGroup = "groupHeaderCuentaAlmacen";
            txtImporteAbsDiferenciasCuenta.SummaryRunning = SummaryRunning.Group;
            txtImporteAbsDiferenciasCuenta.SummaryType = SummaryType.SubTotal;
            txtImporteAbsDiferenciasCuenta.Text = null;
            txtImporteAbsDiferenciasCuenta.Top = 0.294f;
            txtImporteAbsDiferenciasCuenta.Width = 1.004f;

            textBox63.Height = 0.15f;
            textBox63.Left = 5.627001f;
            textBox63.Name = "textBox63";
            textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox63.SummaryGroup = "groupHeaderFolio";
            textBox63.Text = "Faltante:";
            textBox63.Top = 0.294f;
            textBox63.Width = 0.5029999f;

            textBox64.Height = 0.15f;
            textBox64.Left = 7.256001f;
            textBox64.Name = "textBox64";
            textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox64.SummaryGroup = "groupHeaderFolio";
            textBox64.Text = "+ Sobrante:";
            textBox64.Top = 0.294f;
            textBox64.Width = 0.6779999f;

            textBox65.Height = 0.15f;
            textBox65.Left = 9.112001f;
            textBox65.Name = "textBox65";
            textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox65.SummaryGroup = "groupHeaderFolio";
            textBox65.Text = "= Total Dif.:";
            textBox65.Top = 0.294f;
            textBox65.Width = 0.6390005f;

            txtPorcentajeConfiabilidadImporteCuenta.Height = 0.15f;
            txtPorcentajeConfiabilidadImporteCuenta.Left = 10.326f;
            txtPorcentajeConfiabilidadImporteCuenta.Name = "txtPorcentajeConfiabilidadImporteCuenta";
            txtPorcentajeConfiabilidadImporteCuenta.OutputFormat = resources.GetString("txtPorcentajeConfiabilidadImporteCuenta.OutputFormat");
            txtPorcentajeConfiabilidadImporteCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            txtPorcentajeConfiabilidadImporteCuenta.SummaryRunning = SummaryRunning.Group;
            txtPorcentajeConfiabilidadImporteCuenta.Text = null;
            txtPorcentajeConfiabilidadImporteCuenta.Top = 0.464f;
            txtPorcentajeConfiabilidadImporteCuenta.Width = 0.4900004f;

            textBox67.Height = 0.15f;
            textBox67.Left = 7.648994f;
            textBox67.Name = "textBox67";
            textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox67.SummaryGroup = "groupHeaderFolio";
            textBox67.Text = "Por Regs :";
            textBox67.Top = 0.464f;
            textBox67.Width = 0.7920049f;

            textBox68.Height = 0.15f;
            textBox68.Left = 9.130001f;
            textBox68.Name = "textBox68";
            textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox68.SummaryGroup = "groupHeaderFolio";
            textBox68.Text = "Por Importe:";
            textBox68.Top = 0.464f;
            textBox68.Width = 1.13f;

            textBox69.CanShrink = true;
            textBox69.Height = 0.15f;
            textBox69.Left = 10.922f;
            textBox69.Name = "textBox69";
            textBox69.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            textBox69.Text = ".";
            textBox69.Top = 0.464f;
            textBox69.Width = 0.0439992f;

            textBox50.DataField = "ImporteExistenciaSistema";
            textBox50.Height = 0.15f;
            textBox50.Left = 5.992002f;
            textBox50.Name = "textBox50";
            textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox50.SummaryGroup = "groupHeaderCuentaAlmacen";
            textBox50.SummaryRunning = SummaryRunning.Group;
            textBox50.SummaryType = SummaryType.SubTotal;
            textBox50.Text = null;
            textBox50.Top = 0.09f;
            textBox50.Width = 0.7159979f;

            // groupHeaderCategoria
            groupHeaderCategoria.Controls.AddRange(new ARControl[] { label9, textBox4, textBox66 });
            groupHeaderCategoria.DataField = "CategoriaClave";
            groupHeaderCategoria.Height = 0.15f;
            groupHeaderCategoria.Name = "groupHeaderCategoria";
            groupHeaderCategoria.Format += new EventHandler(groupHeader1_Format);

            label9.DataField = "CategoriaNombre";
            label9.Height = 0.15f;
            label9.HyperLink = null;
            label9.Left = 0.52f;
            label9.Name = "label9";
            label9.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-decoration: none; ddo-char-set: 0";
            label9.Text = "";
            label9.Top = 0f;
            label9.Width = 7.574f;

            textBox4.DataField = "CategoriaClave";
            textBox4.Height = 0.15f;
            textBox4.Left = 0.2199998f;
            textBox4.Name = "textBox4";
            textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            textBox4.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 0";
            textBox4.Text = null;
            textBox4.Top = 0f;
            textBox4.Width = 0.27f;

            // groupFooterCategoria
            groupFooterCategoria.Controls.AddRange(new ARControl[] {
                textBox19, textBox20, textBox21, textBox22, textBox24, textBox25, textBox26, textBox27, textBox34, textBox39, textBox37 });
            groupFooterCategoria.Height = 0.16f;
            groupFooterCategoria.Name = "groupFooterCategoria";

            textBox19.Height = 0.15f;
            textBox19.Left = 0f;
            textBox19.Name = "textBox19";
            textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox19.SummaryGroup = "groupHeaderCategoria";
            textBox19.Text = "Total Categoria:";
            textBox19.Top = 0f;
            textBox19.Width = 1.549f;

            textBox20.DataField = "CategoriaClave";
            textBox20.Height = 0.15f;
            textBox20.Left = 1.69f;
            textBox20.Name = "textBox20";
            textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            textBox20.SummaryFunc = SummaryFunc.Avg;
            textBox20.SummaryGroup = "groupHeaderCategoria";
            textBox20.Text = null;
            textBox20.Top = 0f;
            textBox20.Width = 0.5659999f;

            textBox21.Height = 0.15f;
            textBox21.Left = 3.013f;
            textBox21.Name = "textBox21";
            textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            textBox21.SummaryGroup = "groupHeaderCategoria";
            textBox21.Text = "Registros:";
            textBox21.Top = 0f;
            textBox21.Width = 0.7120007f;

            textBox22.DataField = "Folio";
            textBox22.Height = 0.15f;
            textBox22.Left = 4.781f;
            textBox22.Name = "textBox22";
            textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            textBox22.SummaryFunc = SummaryFunc.Count;
            textBox22.SummaryGroup = "groupHeaderCategoria";
            textBox22.SummaryRunning = SummaryRunning.Group;
            textBox22.SummaryType = SummaryType.SubTotal;
            textBox22.Text = null;
            textBox22.Top = 0f;
            textBox22.Width = 0.43f;

            textBox24.DataField = "ExistenciaSistema";
            textBox24.Height = 0.15f;
            textBox24.Left = 5.256001f;
            textBox24.Name = "textBox24";
            textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox24.SummaryGroup = "groupHeaderCategoria";
            textBox24.SummaryRunning = SummaryRunning.Group;
            textBox24.SummaryType = SummaryType.SubTotal;
            textBox24.Text = null;
            textBox24.Top = 0f;
            textBox24.Width = 0.7159979f;

            textBox25.DataField = "ConteoFisico";
            textBox25.Height = 0.15f;
            textBox25.Left = 7.217999f;
            textBox25.Name = "textBox25";
            textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox25.SummaryGroup = "groupHeaderCategoria";
            textBox25.SummaryRunning = SummaryRunning.Group;
            textBox25.SummaryType = SummaryType.SubTotal;
            textBox25.Text = null;
            textBox25.Top = 0f;
            textBox25.Width = 0.716f;

            textBox26.DataField = "Diferencia";
            textBox26.Height = 0.15f;
            textBox26.Left = 9.418f;
            textBox26.Name = "textBox26";
            textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox26.SummaryGroup = "groupHeaderCategoria";
            textBox26.SummaryRunning = SummaryRunning.Group;
            textBox26.SummaryType = SummaryType.SubTotal;
            textBox26.Text = null;
            textBox26.Top = 0f;
            textBox26.Width = 0.591f;

            textBox27.DataField = "Importe";
            textBox27.Height = 0.15f;
            textBox27.Left = 10.049f;
            textBox27.Name = "textBox27";
            textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox27.SummaryGroup = "groupHeaderCategoria";
            textBox27.SummaryRunning = SummaryRunning.Group;
            textBox27.SummaryType = SummaryType.SubTotal;
            textBox27.Text = null;
            textBox27.Top = 0f;
            textBox27.Width = 0.8469973f;

            textBox34.DataField = "ImporteConteoFisico";
            textBox34.Height = 0.15f;
            textBox34.Left = 7.991012f;
            textBox34.Name = "textBox34";
            textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox34.SummaryGroup = "groupHeaderCategoria";
            textBox34.SummaryRunning = SummaryRunning.Group;
            textBox34.SummaryType = SummaryType.SubTotal;
            textBox34.Text = null;
            textBox34.Top = 0f;
            textBox34.Width = 0.8469973f;

            textBox39.DataField = "PendienteporSurtir";
            textBox39.Height = 0.15f;
            textBox39.Left = 8.869f;
            textBox39.Name = "textBox39";
            textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox39.SummaryGroup = "groupHeaderCategoria";
            textBox39.SummaryRunning = SummaryRunning.Group;
            textBox39.SummaryType = SummaryType.SubTotal;
            textBox39.Text = null;
            textBox39.Top = 0f;
            textBox39.Width = 0.591f;

            textBox37.DataField = "ImporteExistenciaSistema";
            textBox37.Height = 0.15f;
            textBox37.Left = 5.992002f;
            textBox37.Name = "textBox37";
            textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            textBox37.SummaryGroup = "groupHeaderCategoria";
            textBox37.SummaryRunning = SummaryRunning.Group;
            textBox37.SummaryType = SummaryType.SubTotal;
            textBox37.Text = null;
            textBox37.Top = 0f;
            textBox37.Width = 0.7159979f;

            textBox66.DataField = "Aplicado";
            textBox66.Height = 0.15f;
            textBox66.Left = 3.158f;
            textBox66.Name = "textBox66";
            textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            textBox66.Text = null;
            textBox66.Top = 0f;
            textBox66.Visible = false;
            textBox66.Width = 0.5670007f;

            txtAplicadoFieldHeader.DataField = "Aplicado";
            txtAplicadoFieldHeader.Height = 0f;
            txtAplicadoFieldHeader.Left = 3.158f;
            txtAplicadoFieldHeader.Name = "txtAplicadoFieldHeader";
            txtAplicadoFieldHeader.OutputFormat = resources.GetString("txtAplicadoFieldHeader.OutputFormat");
            txtAplicadoFieldHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            txtAplicadoFieldHeader.Text = null;
            txtAplicadoFieldHeader.Top = 0.129f;
            txtAplicadoFieldHeader.Visible = false;
            txtAplicadoFieldHeader.Width = 0.5670006f;

            // rptMovimientosInventarioFisico
            MasterReport = false;
            PageSettings.PaperHeight = 11f;
            PageSettings.PaperWidth = 8.5f;
            PrintWidth = 11.316f;
            Sections.Add(pageHeader);
            Sections.Add(groupHeaderEncabezados);
            Sections.Add(groupHeaderEmpresa);
            Sections.Add(groupHeaderSucursal);
            Sections.Add(groupHeaderCuentaAlmacen);
            Sections.Add(groupHeaderFolio);
            Sections.Add(groupHeaderCategoria);
            Sections.Add(detail);
            Sections.Add(groupFooterCategoria);
            Sections.Add(groupFooterFolio);
            Sections.Add(groupFooterCuentaAlmacen);
            Sections.Add(groupFooterSucursal);
            Sections.Add(groupFooterEmpresa);
            Sections.Add(groupFooter1);
            Sections.Add(pageFooter);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            FetchData += new FetchEventHandler(rptMovimientosInventarioFisica_FetchData);
            ReportStart += new EventHandler(rptMovimientosInventarioFisico_ReportStart);
            DataInitialize += new EventHandler(rptMovimientosInventarioFisico_DataInitialize);

            foreach (System.ComponentModel.ISupportInitialize initializable in initializables)
            {
                initializable.EndInit();
            }
        }
        #endregion
    }
}
