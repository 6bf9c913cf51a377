/*
 * Drives an ActiveReports inventory listing with costs, whose group sections include company,
 * branch, inventory account, line, sub-line, category, supplier and article, and decides at print
 * time which group footers and page breaks appear. The constructor copies string options from
 * ParametrosExtras into fields. The group footer Format handlers turn the page-break options into
 * NewPage settings, firing once each. FetchData walks the bound IList<ArticuloExistencia> with its
 * own counter to show or hide the company header. The BeforePrint handlers of the category,
 * sub-line and line footers share the OcultarTotalesCuentaSucursalEmpresa flag, so one footer's
 * decision can carry into the next footer printed, and each ends by calling OcultarColumnas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioListadoInventarioCosteado : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// NHibernate session handed in by the caller; the constructor stores it before
        /// InitializeComponent runs.
        /// </summary>
        private ISession db;
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
        private DataDynamics.ActiveReports.TextBox lblExistencia;
        private DataDynamics.ActiveReports.TextBox lblCostoUSD;
        private DataDynamics.ActiveReports.TextBox lblImporteUSD;
        /// <summary>
        /// Page-break options kept as text and read with bool.Parse in the footer Format handlers,
        /// so they must hold "true" or "false" (case is ignored); anything else, including the
        /// empty default, throws FormatException when the footer formats.
        /// </summary>
        private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;
        /// <summary>
        /// Starts as ParametrosExtras[5] but is overwritten by the category, sub-line and line
        /// footers as they print, so it is working state shared between sections rather than a
        /// fixed option. Each BeforePrint reads it with bool.Parse, so it must always hold "true"
        /// or "false".
        /// </summary>
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        /// <summary>
        /// One-shot latches stored as "true"/"false" text. For company, branch and inventory
        /// account, the Format handler applies a page break only while its latch is still "true"
        /// and then clears it, so the break is set on the first footer format only.
        /// </summary>
        private string ImprimioFooterCategoria = "true";
        private string ImprimioFooterSubLinea = "true";
        private string ImprimioFooterLinea = "true";
        private string ImprimioFooterCuentaInventario = "true";
        private string ImprimioFooterSucursal = "true";
        private string ImprimioFooterEmpresa = "true";

        /// <summary>
        /// Text flag taken from ParametrosExtras[14]; it keeps "false" when the array is shorter
        /// than 15 or that entry is null or empty.
        /// </summary>
        private string noMostrarColumnasCosto = "false";

        /// <summary>
        /// Company id of the caller. FetchData compares each record's IdEmpresa with it to decide
        /// whether the company group header shows.
        /// </summary>
        private int IdEmpresa = 0;

        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.GroupHeader groupCuentaInventario;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtTotalLinea;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox txtCostoUSD;
        private DataDynamics.ActiveReports.TextBox txtExistencia;
        private DataDynamics.ActiveReports.TextBox txtImporteUSD;
        private DataDynamics.ActiveReports.TextBox txtArticuloServicio;
        private DataDynamics.ActiveReports.TextBox txtImporteEmpresa;
        private DataDynamics.ActiveReports.TextBox txtExistenciaEmpresa;
        private DataDynamics.ActiveReports.TextBox txtImporteSucursal;
        private DataDynamics.ActiveReports.TextBox txtExistenciaSucursal;
        private DataDynamics.ActiveReports.TextBox txtImporteLinea;
        private DataDynamics.ActiveReports.TextBox txtExistenciaLinea;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursal;
        private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupLinea;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        private DataDynamics.ActiveReports.GroupHeader groupSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        private DataDynamics.ActiveReports.TextBox txtTotalCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtExistenciaCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtImporteCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtTotalSubLinea;
        private DataDynamics.ActiveReports.TextBox txtExistenciaSubLinea;
        private DataDynamics.ActiveReports.TextBox txtImporteSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox lblTotalSubLinea;
        private DataDynamics.ActiveReports.TextBox lblTotalEmpresa;
        private DataDynamics.ActiveReports.TextBox lblTotalSucursal;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox lblTotalCuenta;
        private DataDynamics.ActiveReports.TextBox lblTotalLinea;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox txtUnidadMedida1;
        private DataDynamics.ActiveReports.TextBox txtCostoMNX;
        private DataDynamics.ActiveReports.TextBox txtImporteMNX;
        private DataDynamics.ActiveReports.TextBox lblUnidadMEdida;
        private DataDynamics.ActiveReports.TextBox lblCostoMNX;
        private DataDynamics.ActiveReports.TextBox lblImporteMNX;
        /// <summary>
        /// Copied from ParametrosExtras[9] as text, without a length or null check.
        /// </summary>
        private string _incluirMedidasConver = "false";
        private int _numeroMaxdeconversiones = 0;
        /// <summary>
        /// Defaults to 2 and is replaced only when ParametrosExtras[10] exists and is non-empty.
        /// </summary>
        private int _numeroDecimalesFormato = 2;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1EM;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1SU;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1CU;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1LI;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1SL;
        /// <summary>
        /// Picks which subtotal footers may show: 1 or 2 allow the line and sub-line footers, 3
        /// allows the category footer. Any other value leaves all three hidden.
        /// </summary>
        private int _ordenamiento = 1;
        /// <summary>
        /// When 0, a footer whose total text matches the row or subtotal above it sets the shared
        /// hide flag, so a total that repeats the figure just printed is suppressed. With any other
        /// value a match leaves the flag as it was.
        /// </summary>
        private int _contenidoTD = 1;
        private DataDynamics.ActiveReports.GroupHeader groupCategoria;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
        private DataDynamics.ActiveReports.TextBox lblTotalCategoria;
        private DataDynamics.ActiveReports.TextBox txtTotalCategoria;
        private DataDynamics.ActiveReports.TextBox txtExistenciaCategoria;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1CA;
        private DataDynamics.ActiveReports.TextBox txtImporteCategoria;

        private int claveCategoria = 0;

        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderProveedor;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox txtExistenciaProveedor;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox lblPrecioSugerido;
        private DataDynamics.ActiveReports.TextBox lblSerieArticulo;
        private DataDynamics.ActiveReports.TextBox txtPrecioSugerido;
        private DataDynamics.ActiveReports.TextBox txtSerieArticulo;

        private int _contador = 0;

        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
        private DataDynamics.ActiveReports.TextBox grupoArticulolblTotal;
        private DataDynamics.ActiveReports.TextBox txtImporteUSDArticulo;
        private DataDynamics.ActiveReports.TextBox txtExistenciaArticulo;
        private DataDynamics.ActiveReports.TextBox txtImporteMXArticulo;
        private DataDynamics.ActiveReports.TextBox txtClaveArticuloGrupoArticulo;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox txtNombreCorto;
        private DataDynamics.ActiveReports.TextBox lblNombreCorto;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox40;

        /// <summary>
        /// ParametrosExtras must have at least 10 entries, because indices 0–3, 5 and 9 are read
        /// without a length check and an IndexOutOfRangeException follows otherwise. Indices 10,
        /// 11, 12 and 14 are optional: each is read only if the array is long enough and the entry
        /// is non-empty, and the numeric ones go through int.Parse, which throws on non-numeric
        /// text. For example, { ..., [10]="4", [11]="3" } gives 4 decimals and category ordering,
        /// with _contenidoTD left at 1.
        /// </summary>
        public rptMovimientosInventarioListadoInventarioCosteado(string[] ParametrosExtras, ISession db, int IdEmpresa)
        {
            this.db = db;
            // InitializeComponent builds the sections and controls; the option fields are set
            // after it and only read later by the event handlers, so the order does not affect
            // them.
            InitializeComponent();
            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            if (ParametrosExtras.Length > 10)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[10]))
                {
                    _numeroDecimalesFormato = int.Parse(ParametrosExtras[10]);
                }
            }
            if (ParametrosExtras.Length > 11)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[11]))
                {
                    _ordenamiento = int.Parse(ParametrosExtras[11]);
                }
            }
            if (ParametrosExtras.Length > 12)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[12]))
                {
                    _contenidoTD = int.Parse(ParametrosExtras[12]);
                }
            }

            if (ParametrosExtras.Length > 14)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[14]))
                {
                    noMostrarColumnasCosto = ParametrosExtras[14];
                }
            }
            this.IdEmpresa = IdEmpresa;

            _incluirMedidasConver = ParametrosExtras[9];
        }

        /// <summary>
        /// The page break goes on the company group header (NewPage.Before), even though the footer
        /// is the section being formatted. The latch is cleared on every call, so only the first
        /// company footer can set it, and the setting then stays on the header for the rest of the
        /// run.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {
            if (bool.Parse(saltoHojaEmpresa) && bool.Parse(ImprimioFooterEmpresa))
                this.groupEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            ImprimioFooterEmpresa = "false";
        }

        /// <summary>
        /// Unlike the company and account handlers, this one sets the break on the branch footer
        /// itself (NewPage.After), so the new page starts after the branch totals. It is also
        /// latched to the first call.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, System.EventArgs e)
        {
            if (bool.Parse(saltoHojaSucursal) && bool.Parse(ImprimioFooterSucursal))
                this.groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
            ImprimioFooterSucursal = "false";
        }

        /// <summary>
        /// Same one-shot pattern as the company footer: when the account page-break option is
        /// "true", the account group header gets NewPage.Before the first time this footer formats,
        /// and the latch is then cleared.
        /// </summary>
        private void groupFooterCuentaInventario_Format(object sender, System.EventArgs e)
        {
            if (bool.Parse(saltoHojaCuentaInventario) && bool.Parse(ImprimioFooterCuentaInventario))
                this.groupCuentaInventario.NewPage = DataDynamics.ActiveReports.NewPage.Before;

            ImprimioFooterCuentaInventario = "false";
        }

        /// <summary>
        /// Row cursor for FetchData. It advances on every fetch, including fetches past the end of
        /// the list, so record y is the one being fetched only if FetchData runs once per record
        /// starting from 0.
        /// </summary>
        int y = 0;
        private void rptMovimientosInventarioListadoInventarioCosteado_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // The DataSource must be an IList<ArticuloExistencia>; any other type makes this cast
            // throw InvalidCastException.
            int nYo = (((IList<ArticuloExistencia>)((ActiveReport)sender).DataSource).Count);
            decimal Sum = ((IList<ArticuloExistencia>)((ActiveReport)sender).DataSource)
                                .Sum(J => J.Existencia);

            // Guards the index so that calls after the last record do no work except advancing y.
            if (y < nYo)
            {
                dynamic listaLineas = ((dynamic)((IList<ArticuloExistencia>)((ActiveReport)sender).DataSource)[y]).ListaLineas;
                // Properties are read through dynamic, so a missing member fails only at run time.
                // When the record belongs to the caller's company the company header is hidden;
                // otherwise it is shown. The setting is made per fetched row, so it reflects the
                // latest record fetched.
                if (IdEmpresa == ((dynamic)((IList<ArticuloExistencia>)((ActiveReport)sender).DataSource)[y]).IdEmpresa)
                {
                    this.groupEmpresa.Visible = false;
                }
                else
                {
                    this.groupEmpresa.Visible = true;
                }
                int numeroMaximodeConversiones = (((dynamic)((IList<ArticuloExistencia>)((ActiveReport)sender).DataSource)[y]).NumeroMaximodeConversiones);
                OcultarColumnas();
            }
            y++;
        }

        /// <summary>
        /// Decides whether the category subtotal shows. If the footer is currently visible, its
        /// existence text is compared with the detail row's existence text. A match with
        /// _contenidoTD 0 sets the shared hide flag, because the total would repeat the row, for
        /// example a detail showing 10 and a category total showing 10. A mismatch clears the flag,
        /// and a match with any other _contenidoTD leaves the flag unchanged from the previous
        /// footer.
        /// </summary>
        private void groupFooterCategoria_BeforePrint(object sender, EventArgs e)
        {
            int h = 0;
            int IdTemp = claveCategoria;
            int nnn = _contador;
            if (groupFooterCategoria.Visible)
            {
                if (txtExistencia.Text == txtExistenciaCategoria.Text)
                {
                    if (_contenidoTD == 0)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                }
                else
                {
                    OcultarTotalesCuentaSucursalEmpresa = "false";
                }
            }
            // When the flag says hide, the footer and each of its total controls are hidden
            // regardless of ordering. Otherwise they are visible only for ordering 3, which also
            // re-arms the category latch.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterCategoria.Visible = false;
                txtExistenciaCategoria.Visible = false;
                lblTotalCategoria.Visible = false;
                txtImporteCategoria.Visible = false;
                txtTotalCategoria.Visible = false;
                txtExistenciaConver1CA.Visible = false;
            }
            else
            {

                if ( _ordenamiento == 3)
                {
                    groupFooterCategoria.Visible = true;
                    txtExistenciaCategoria.Visible = true;
                    lblTotalCategoria.Visible = true;
                    txtExistenciaConver1CA.Visible = true;
                    txtImporteCategoria.Visible = true;
                    txtTotalCategoria.Visible = true;

                    ImprimioFooterCategoria = "true";
                }
                else
                {
                    groupFooterCategoria.Visible = false;
                    txtExistenciaCategoria.Visible = false;
                    lblTotalCategoria.Visible = false;
                    txtImporteCategoria.Visible = false;
                    txtTotalCategoria.Visible = false;
                    txtExistenciaConver1CA.Visible = false;

                }

                h = h + 1;
            }
            // Runs on both branches, after the footer's own visibility is settled.
            OcultarColumnas();
        }

        /// <summary>
        /// Same rule as the category footer, but the sub-line total is compared with the detail
        /// row's existence and shows only for ordering 1 or 2. The flag it leaves behind is what
        /// the line footer starts from.
        /// </summary>
        private void groupFooterSubLinea_BeforePrint(object sender, EventArgs e)
        {
            int subTotal = 0;
            if (groupFooterSubLinea.Visible)
            {
                if (txtExistencia.Text == txtExistenciaSubLinea.Text)
                {
                    if (_contenidoTD == 0)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                }
                else
                {
                    OcultarTotalesCuentaSucursalEmpresa = "false";
                }
            }
            // A "true" flag here may come from an earlier footer's comparison or from
            // ParametrosExtras[5], since this handler changes it only when its own footer is
            // visible.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterSubLinea.Visible = false;
                txtExistenciaSubLinea.Visible = false;
                lblTotalSubLinea.Visible = false;
                txtImporteSubLinea.Visible = false;
                txtTotalSubLinea.Visible = false;
                txtExistenciaConver1SL.Visible = false;
            }
            else
            {

                if (_ordenamiento == 1 || _ordenamiento == 2)
                {
                    groupFooterSubLinea.Visible = true;
                    txtExistenciaSubLinea.Visible = true;
                    lblTotalSubLinea.Visible = true;
                    txtExistenciaConver1SL.Visible = true;
                    txtImporteSubLinea.Visible = true;
                    txtTotalSubLinea.Visible = true;

                    ImprimioFooterSubLinea = "true";
                }
                else
                {
                    groupFooterSubLinea.Visible = false;
                    txtExistenciaSubLinea.Visible = false;
                    lblTotalSubLinea.Visible = false;
                    txtImporteSubLinea.Visible = false;
                    txtTotalSubLinea.Visible = false;
                    txtExistenciaConver1SL.Visible = false;
                }

                subTotal = subTotal + 1;
            }
            OcultarColumnas();
        }

        /// <summary>
        /// The line total is compared with the sub-line total when the sub-line footer is visible,
        /// and otherwise with the detail row's existence. In either case it is hidden when it only
        /// repeats the level below and _contenidoTD is 0. For example, a line with one sub-line
        /// whose subtotal text equals the line total is suppressed.
        /// </summary>
        private void groupFooterLinea_BeforePrint(object sender, EventArgs e)
        {
            int subTotal = 0;
            if (groupFooterSubLinea.Visible)
            {
                if (txtExistenciaLinea.Text == txtExistenciaSubLinea.Text)
                {
                    if (_contenidoTD == 0)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                }
                else
                {
                    OcultarTotalesCuentaSucursalEmpresa = "false";
                }
            }
            else
            {
                if (txtExistenciaLinea.Text == txtExistencia.Text)
                {
                    if (_contenidoTD == 0)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                }
                else
                {
                    OcultarTotalesCuentaSucursalEmpresa = "false";
                }
            }

            // An exact text of "0" in textBox7 forces the hide flag after the comparisons above,
            // so the line footer is hidden whatever they decided.
            if (textBox7.Text == "0")
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            // The flag left here also carries into whichever footer prints next, because it is not
            // reset at the end of the handler.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterLinea.Visible = false;
                txtExistenciaConver1LI.Visible = false;
                txtExistenciaLinea.Visible = false;
                lblTotalLinea.Visible = false;
                txtImporteLinea.Visible = false;
                txtTotalLinea.Visible = false;
            }
            else
            {

                // Like the sub-line footer, the line totals show only for ordering 1 or 2;
                // ordering 3 and any other value hide them.
                if (_ordenamiento == 1 || _ordenamiento == 2)
                {
                    groupFooterLinea.Visible = true;
                    txtExistenciaLinea.Visible = true;
                    txtExistenciaConver1LI.Visible = true;
                    lblTotalLinea.Visible = true;
                    txtImporteLinea.Visible = true;
                    txtTotalLinea.Visible = true;

                    ImprimioFooterLinea = "true";
                }
                else
                {
                    groupFooterLinea.Visible = false;
                    txtExistenciaConver1LI.Visible = false;
                    txtExistenciaLinea.Visible = false;
                    lblTotalLinea.Visible = false;
                    txtImporteLinea.Visible = false;
                    txtTotalLinea.Visible = false;
                }

                subTotal = subTotal + 1;
            }
            OcultarColumnas();
        }
    }
}
