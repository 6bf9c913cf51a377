/*
 * Defines an ActiveReports layout that prints balance rows grouped by CobradorClave and then
 * ClienteClave, and before binding fills two averages into each AnalisisSaldoDTO row. The
 * DataInitialize handler holds all the logic: it reads the list in _analisis, scans it once in
 * order while accumulating day counts in instance fields, and writes averages back into the rows
 * whenever a client or group key changes. The layout from InitializeComponent hides the detail,
 * company, branch and client footer bands, so visible output comes from the client header,
 * collector footer and report footer, whose summary fields count distinct Documento values and
 * total ImporteMovimiento.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Collections;
using System.ComponentModel;
using System.Data;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Reports;
using System.Resources;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptSaldosSeguimiento : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Holds the object passed to the constructor.
        /// </summary>
        private rptSaldosCxC _parametros;
        /// <summary>
        /// Sum of DiasVencer over the current client's rows with zero ImporteVencido and CargoAbono
        /// other than "A"; zeroed at each client boundary.
        /// </summary>
        private int _diasPorVencer = 0;
        /// <summary>
        /// Number of rows added into _diasPorVencer for the current client, and the divisor for
        /// PromedioDiasPorVenc.
        /// </summary>
        private int _conPorVencer = 0;
        /// <summary>
        /// Group totals are built from the client totals at each client boundary and zeroed at each
        /// group boundary.
        /// </summary>
        private int _diasPorVencerGrupo = 0;
        private int _conPorVencerGrupo = 0;
        /// <summary>
        /// Sum of DiasVencidos for the current client's rows with nonzero ImporteVencido; zeroed
        /// with the other client counters.
        /// </summary>
        private int _diasVencido = 0;
        /// <summary>
        /// Rows the report works on. Its items are modified in place by DataInitialize, and when it
        /// is null that handler changes nothing.
        /// </summary>
        IList<AnalisisSaldoDTO> _analisis = null;

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox txtTotalComprobantes;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox txtDocumentosSucursal;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox lblVencimiento;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox118;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox lblDiasVencido;
        private DataDynamics.ActiveReports.TextBox txtSuc;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox txtEmp;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox txt_total_saldo_vencido;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.TextBox txt1;
        private DataDynamics.ActiveReports.TextBox txt2;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
        private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteUnaColumna;
        private DataDynamics.ActiveReports.TextBox txt_dias_trans_vencido;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox69;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox1;

        public rptSaldosSeguimiento(rptSaldosCxC extraParams)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _parametros = extraParams;
		}

        private void rptSaldos_FetchData(object sender, FetchEventArgs eArgs)
        {
        }

        private void groupEmpresa_Format(object sender, System.EventArgs e)
        {
        }

        private void groupSucursal_Format(object sender, System.EventArgs e)
        {
        }

        private void groupVendedor_Format(object sender, System.EventArgs e)
        {
        }

        private void groupCliente_Format(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Wired to DataInitialize. Reads the list through the sender cast to this type, then, in a
        /// single pass, stores the per-client average in PromedioDiasPorVenc and the per-group
        /// average in PromedioDiasPorVencGrupo of every row.
        /// </summary>
        private void rptSaldos_DataInitialize(object sender, System.EventArgs e)
        {
            //Codigo usando linQ
            IList<AnalisisSaldoDTO> lstOrdenada = ((rptSaldosSeguimiento)sender)._analisis;
            // Index of the first row of the current client that has not yet received its average;
            // it catches up to i + 1 at each client boundary.
            int contadorVendedor = 0;
            // Same role as contadorVendedor, but for the current GrupoClave run.
            int contadorGrupo = 0;

            if (lstOrdenada != null)
            {
                int totalPeriodoVencimientoVencido =
                    lstOrdenada
                     .Where(p => p.ImporteVencido > 0 && p.CargoAbono == "C")
                     .Sum(p => p.DiasVencidos);

                decimal importeVencido2 =
                    lstOrdenada
                     .Where(p => p.ImporteVencido > 0 && p.CargoAbono == "C")
                     .Sum(p => p.ImporteVencido);

                int totalPeriodoVencimientoPorVencer =
                    lstOrdenada
                     .Where(p => p.ImporteVencer > 0 && p.CargoAbono == "C")
                     .Sum(p => p.DiasVencer);

                decimal importePorVencer2 =
                    lstOrdenada
                     .Where(p => p.ImporteVencer > 0 && p.CargoAbono == "C")
                     .Sum(p => p.ImporteVencer);

                // The list must already be ordered so that each client's rows are adjacent and
                // each group's clients are adjacent, because boundaries are found by comparing a
                // row only with the next one.
                for (int i = 0; i < (lstOrdenada.Count()); i++)
                {
                    // Rows with CargoAbono "A" add nothing. The else below belongs to the inner
                    // if, so any other row with zero ImporteVencido counts as pending.
                    if (lstOrdenada[i].CargoAbono != "A")
                        if (lstOrdenada[i].ImporteVencido != 0)
                        {
                            _diasVencido = _diasVencido + lstOrdenada[i].DiasVencidos;
                        }
                        else
                        {
                            _diasPorVencer = _diasPorVencer + lstOrdenada[i].DiasVencer;
                            _conPorVencer = _conPorVencer + 1;
                        }

                    // The length test comes first so that i + 1 is never read past the end. A
                    // client ends at the last row or when the next ClienteClave differs.
                    if (lstOrdenada.Count() == (i + 1) || lstOrdenada[i].ClienteClave != lstOrdenada[i + 1].ClienteClave)
                    {
                        while (contadorVendedor != (i + 1))
                        {
                            // Example: pending rows with DiasVencer 10 and 20 plus one overdue row
                            // give 30 / 2 = 15 on all three rows. A client with no pending rows
                            // gets 0 instead of dividing by zero.
                            lstOrdenada[contadorVendedor].PromedioDiasPorVenc = _conPorVencer == 0 ? 0 : decimal.Parse(_diasPorVencer.ToString()) / decimal.Parse(_conPorVencer.ToString());
                            contadorVendedor = contadorVendedor + 1;
                        }

                        // Client totals roll into the group before the reset, so the group average
                        // weights each pending row equally, not each client.
                        _diasPorVencerGrupo = _diasPorVencerGrupo + _diasPorVencer;
                        _conPorVencerGrupo = _conPorVencerGrupo + _conPorVencer;
                        _diasVencido = 0;
                        _diasPorVencer = 0;
                        _conPorVencer = 0;

                        //GRUPO
                        if (lstOrdenada.Count() == (i + 1) || lstOrdenada[i].GrupoClave != lstOrdenada[i + 1].GrupoClave)
                        {
                            // The group test runs only at a client boundary, so a GrupoClave
                            // change within one client's rows is not seen. The last row always
                            // closes both levels.
                            while (contadorGrupo != (i + 1))
                            {
                                // Rounded to a whole number by formatting with "0" and parsing
                                // back. Clients with 30 / 2 and 7 / 1 give 37 / 3 = 12.33, which
                                // is stored as 12.
                                lstOrdenada[contadorGrupo].PromedioDiasPorVencGrupo = _conPorVencerGrupo == 0 ? 0 : decimal.Parse((decimal.Parse(_diasPorVencerGrupo.ToString()) / decimal.Parse(_conPorVencerGrupo.ToString())).ToString("0"));
                                contadorGrupo = contadorGrupo + 1;
                            }
                            // Together with the client reset, this leaves every counter at zero
                            // after a full pass, because the last row closes both the client and
                            // the group.
                            _diasPorVencerGrupo = 0;
                            _conPorVencerGrupo = 0;
                        }
                    }

                }
                ((rptSaldosSeguimiento)sender)._analisis = lstOrdenada;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bands in print order and wires the handlers. groupHeader1 holds the column
        /// titles and repeats on each page. groupVendedor breaks on CobradorClave and groupCliente
        /// on ClienteClave. The client header shows that client's ImporteMovimiento subtotal and
        /// the maximum DiasTranscurridosFormula. The collector footer and report footer count
        /// distinct Documento values and total ImporteMovimiento.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldosSeguimiento));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.txt_total_saldo_vencido = new DataDynamics.ActiveReports.TextBox();
            this.txt_dias_trans_vencido = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.txtTotalComprobantes = new DataDynamics.ActiveReports.TextBox();
            this.textBox123 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox122 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmp = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.txtDocumentosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox121 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox118 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.lblVencimiento = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.lblDiasVencido = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClienteUnaColumna = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteUnaColumna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanGrow = false;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.txt_total_saldo_vencido,
            this.txt_dias_trans_vencido});
            this.detail.Height = 0.154F;
            this.detail.Name = "detail";
            this.detail.Visible = false;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 10.555F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            // 
            // txt_total_saldo_vencido
            // 
            this.txt_total_saldo_vencido.DataField = "ImporteMovimiento";
            this.txt_total_saldo_vencido.Height = 0.14F;
            this.txt_total_saldo_vencido.Left = 2.956F;
            this.txt_total_saldo_vencido.MultiLine = false;
            this.txt_total_saldo_vencido.Name = "txt_total_saldo_vencido";
            this.txt_total_saldo_vencido.OutputFormat = resources.GetString("txt_total_saldo_vencido.OutputFormat");
            this.txt_total_saldo_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt_total_saldo_vencido.Text = null;
            this.txt_total_saldo_vencido.Top = 0F;
            this.txt_total_saldo_vencido.Width = 0.7529999F;
            // 
            // txt_dias_trans_vencido
            // 
            this.txt_dias_trans_vencido.DataField = "DiasTranscurridos";
            this.txt_dias_trans_vencido.Height = 0.14F;
            this.txt_dias_trans_vencido.Left = 3.771F;
            this.txt_dias_trans_vencido.MultiLine = false;
            this.txt_dias_trans_vencido.Name = "txt_dias_trans_vencido";
            this.txt_dias_trans_vencido.OutputFormat = resources.GetString("txt_dias_trans_vencido.OutputFormat");
            this.txt_dias_trans_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt_dias_trans_vencido.Text = null;
            this.txt_dias_trans_vencido.Top = 0.004000001F;
            this.txt_dias_trans_vencido.Width = 0.2570003F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Tag = "";
            // 
            // reportFooter1
            // 
            this.reportFooter1.CanShrink = true;
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label24,
            this.txtTotalComprobantes,
            this.textBox123,
            this.textBox38,
            this.textBox41});
            this.reportFooter1.Height = 0.2020833F;
            this.reportFooter1.KeepTogether = true;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // label24
            // 
            this.label24.Height = 0.14F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.56F;
            this.label24.MultiLine = false;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label24.Text = "Total General";
            this.label24.Top = 0F;
            this.label24.Width = 1.597F;
            // 
            // txtTotalComprobantes
            // 
            this.txtTotalComprobantes.DataField = "Documento";
            this.txtTotalComprobantes.DistinctField = "Documento";
            this.txtTotalComprobantes.Height = 0.14F;
            this.txtTotalComprobantes.Left = 2.656F;
            this.txtTotalComprobantes.MultiLine = false;
            this.txtTotalComprobantes.Name = "txtTotalComprobantes";
            this.txtTotalComprobantes.OutputFormat = resources.GetString("txtTotalComprobantes.OutputFormat");
            this.txtTotalComprobantes.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtTotalComprobantes.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalComprobantes.SummaryGroup = "groupHeader1";
            this.txtTotalComprobantes.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalComprobantes.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalComprobantes.Text = null;
            this.txtTotalComprobantes.Top = 0F;
            this.txtTotalComprobantes.Width = 0.28F;
            // 
            // textBox123
            // 
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 2.187F;
            this.textBox123.MultiLine = false;
            this.textBox123.Name = "textBox123";
            this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox123.Text = "Comps:";
            this.textBox123.Top = 0F;
            this.textBox123.Width = 0.4490002F;
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 10.555F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox38.Text = ".";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.0440011F;
            // 
            // textBox41
            // 
            this.textBox41.CanGrow = false;
            this.textBox41.CanShrink = true;
            this.textBox41.DataField = "ImporteMovimiento";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 2.956F;
            this.textBox41.MultiLine = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox41.SummaryGroup = "groupHeader1";
            this.textBox41.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.7529999F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.Height = 0.15F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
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
            this.txtHeaderEmpresa.Width = 0.28F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.3F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 9.655001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox33,
            this.textBox122,
            this.textBox19,
            this.textBox37,
            this.textBox39,
            this.textBox69,
            this.textBox70});
            this.groupFooterEmpresa.Height = 0.3F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            // 
            // textBox35
            // 
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.56F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox35.Text = "Total Empresa";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 1.597F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "Documento";
            this.textBox33.DistinctField = "Documento";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 2.656F;
            this.textBox33.MultiLine = false;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox33.SummaryGroup = "groupEmpresa";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.28F;
            // 
            // textBox122
            // 
            this.textBox122.Height = 0.14F;
            this.textBox122.Left = 2.187F;
            this.textBox122.MultiLine = false;
            this.textBox122.Name = "textBox122";
            this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
            this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox122.Text = "Comps:";
            this.textBox122.Top = 0F;
            this.textBox122.Width = 0.4490002F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Visible = false;
            this.textBox19.Width = 0.5400001F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 10.555F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = ".";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.0440011F;
            // 
            // textBox39
            // 
            this.textBox39.CanGrow = false;
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "ImporteMovimiento";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 2.956F;
            this.textBox39.MultiLine = false;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox39.SummaryGroup = "groupEmpresa";
            this.textBox39.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox39.Text = null;
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.7529999F;
            // 
            // textBox69
            // 
            this.textBox69.CanGrow = false;
            this.textBox69.CanShrink = true;
            this.textBox69.Height = 0.14F;
            this.textBox69.Left = 0.56F;
            this.textBox69.MultiLine = false;
            this.textBox69.Name = "textBox69";
            this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
            this.textBox69.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox69.Text = ".";
            this.textBox69.Top = 0.152F;
            this.textBox69.Width = 7.74F;
            // 
            // textBox70
            // 
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 3.771F;
            this.textBox70.MultiLine = false;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox70.Text = null;
            this.textBox70.Top = 2.700835E-08F;
            this.textBox70.Width = 0.2570003F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSuc,
            this.textBox4,
            this.txtEmp});
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
            // 
            // txtSuc
            // 
            this.txtSuc.DataField = "SucursalClave";
            this.txtSuc.Height = 0.14F;
            this.txtSuc.Left = 0.3F;
            this.txtSuc.MultiLine = false;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtSuc.Text = null;
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.24F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "SucursalNombre";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.56F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 9.395F;
            // 
            // txtEmp
            // 
            this.txtEmp.DataField = "EmpresaClave";
            this.txtEmp.Height = 0.14F;
            this.txtEmp.Left = 0F;
            this.txtEmp.MultiLine = false;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
            this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtEmp.Text = null;
            this.txtEmp.Top = 0F;
            this.txtEmp.Width = 0.28F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.txtDocumentosSucursal,
            this.textBox121,
            this.textBox18,
            this.textBox36,
            this.textBox17,
            this.textBox56,
            this.textBox57});
            this.groupFooterSucursal.Height = 0.3F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            // 
            // textBox32
            // 
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 0.56F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox32.Text = "Total Sucursal";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 1.597F;
            // 
            // txtDocumentosSucursal
            // 
            this.txtDocumentosSucursal.DataField = "Documento";
            this.txtDocumentosSucursal.DistinctField = "Documento";
            this.txtDocumentosSucursal.Height = 0.14F;
            this.txtDocumentosSucursal.Left = 2.656F;
            this.txtDocumentosSucursal.MultiLine = false;
            this.txtDocumentosSucursal.Name = "txtDocumentosSucursal";
            this.txtDocumentosSucursal.OutputFormat = resources.GetString("txtDocumentosSucursal.OutputFormat");
            this.txtDocumentosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtDocumentosSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtDocumentosSucursal.SummaryGroup = "groupSucursal";
            this.txtDocumentosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocumentosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocumentosSucursal.Text = null;
            this.txtDocumentosSucursal.Top = 0F;
            this.txtDocumentosSucursal.Width = 0.28F;
            // 
            // textBox121
            // 
            this.textBox121.Height = 0.14F;
            this.textBox121.Left = 2.187F;
            this.textBox121.MultiLine = false;
            this.textBox121.Name = "textBox121";
            this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
            this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox121.Text = "Comps:";
            this.textBox121.Top = 0F;
            this.textBox121.Width = 0.4490002F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Visible = false;
            this.textBox18.Width = 0.5400001F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 10.555F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.0440011F;
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "ImporteMovimiento";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 2.956F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox17.SummaryGroup = "groupSucursal";
            this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.7529999F;
            // 
            // textBox56
            // 
            this.textBox56.CanGrow = false;
            this.textBox56.CanShrink = true;
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0.56F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox56.Text = ".";
            this.textBox56.Top = 0.152F;
            this.textBox56.Width = 7.74F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 3.771F;
            this.textBox57.MultiLine = false;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox57.Text = null;
            this.textBox57.Top = 2.700835E-08F;
            this.textBox57.Width = 0.2570003F;
            // 
            // groupVendedor
            // 
            this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7,
            this.textBox1});
            this.groupVendedor.DataField = "CobradorClave";
            this.groupVendedor.Height = 0.1770833F;
            this.groupVendedor.Name = "groupVendedor";
            this.groupVendedor.Format += new System.EventHandler(this.groupVendedor_Format);
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "CobradorNombre";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 2.279F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 6.021F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "CobradorClave";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 1.729F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.518F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.892F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox1.Text = "Cobrador:";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.67F;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox27,
            this.textBox118,
            this.textBox14,
            this.textBox25,
            this.textBox3,
            this.textBox44,
            this.textBox45});
            this.groupFooterVendedor.Height = 0.3F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 0.56F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox23.Text = "Total Cobrador";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 1.597F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "Documento";
            this.textBox27.DistinctField = "Documento";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 2.656F;
            this.textBox27.MultiLine = false;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox27.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox27.SummaryGroup = "groupVendedor";
            this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.28F;
            // 
            // textBox118
            // 
            this.textBox118.Height = 0.14F;
            this.textBox118.Left = 2.187F;
            this.textBox118.MultiLine = false;
            this.textBox118.Name = "textBox118";
            this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
            this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox118.Text = "Comps:";
            this.textBox118.Top = 0F;
            this.textBox118.Width = 0.4490002F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Visible = false;
            this.textBox14.Width = 0.5400001F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 10.555F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = ".";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.0439992F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "ImporteMovimiento";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 2.956F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox3.SummaryGroup = "groupVendedor";
            this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.7529999F;
            // 
            // textBox44
            // 
            this.textBox44.CanGrow = false;
            this.textBox44.CanShrink = true;
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 0.56F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox44.Text = ".";
            this.textBox44.Top = 0.16F;
            this.textBox44.Width = 7.74F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 3.771F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox45.Text = null;
            this.textBox45.Top = 0.008000001F;
            this.textBox45.Width = 0.2570003F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox66,
            this.lblVencimiento,
            this.textBox12,
            this.lblDiasVencido,
            this.textBox20,
            this.textBox10});
            this.groupHeader1.Height = 0.155F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox66
            // 
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.14F;
            this.textBox66.Left = 0.042F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Cliente";
            this.textBox66.Top = 0F;
            this.textBox66.Width = 0.518F;
            // 
            // lblVencimiento
            // 
            this.lblVencimiento.CanShrink = true;
            this.lblVencimiento.Height = 0.151F;
            this.lblVencimiento.Left = 2.956F;
            this.lblVencimiento.Name = "lblVencimiento";
            this.lblVencimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblVencimiento.Text = "Saldo al día";
            this.lblVencimiento.Top = 0F;
            this.lblVencimiento.Width = 0.7530001F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 4.108F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Observaciones";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 4.627001F;
            // 
            // lblDiasVencido
            // 
            this.lblDiasVencido.CanShrink = true;
            this.lblDiasVencido.Height = 0.14F;
            this.lblDiasVencido.Left = 3.771F;
            this.lblDiasVencido.Name = "lblDiasVencido";
            this.lblDiasVencido.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.lblDiasVencido.Text = "Días";
            this.lblDiasVencido.Top = 0F;
            this.lblDiasVencido.Width = 0.2570003F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 10.555F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.04400015F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 9.343F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Fecha de Termino";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.162F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // groupCliente
            // 
            this.groupCliente.CanShrink = true;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt1,
            this.txt2,
            this.textBox62,
            this.textBox63,
            this.line1,
            this.line2});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 0.2341667F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
            // 
            // txt1
            // 
            this.txt1.DataField = "ClienteClave";
            this.txt1.Height = 0.14F;
            this.txt1.Left = 0.042F;
            this.txt1.MultiLine = false;
            this.txt1.Name = "txt1";
            this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
            this.txt1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txt1.Text = null;
            this.txt1.Top = 0F;
            this.txt1.Width = 0.518F;
            // 
            // txt2
            // 
            this.txt2.CanGrow = false;
            this.txt2.DataField = "ClienteNombre";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 0.592F;
            this.txt2.Name = "txt2";
            this.txt2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-char-set: 1";
            this.txt2.Text = null;
            this.txt2.Top = 0F;
            this.txt2.Width = 2.344F;
            // 
            // textBox62
            // 
            this.textBox62.CanGrow = false;
            this.textBox62.DataField = "ImporteMovimiento";
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 2.956F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox62.SummaryGroup = "groupCliente";
            this.textBox62.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox62.Text = "21,525,250.25";
            this.textBox62.Top = 0F;
            this.textBox62.Width = 0.7529999F;
            // 
            // textBox63
            // 
            this.textBox63.CanGrow = false;
            this.textBox63.DataField = "DiasTranscurridosFormula";
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 3.771F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1";
            this.textBox63.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Max;
            this.textBox63.Text = "333";
            this.textBox63.Top = 0F;
            this.textBox63.Width = 0.2570003F;
            // 
            // line1
            // 
            this.line1.Height = 0.003000006F;
            this.line1.Left = 4.108F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.147F;
            this.line1.Width = 5.127031F;
            this.line1.X1 = 4.108F;
            this.line1.X2 = 9.235031F;
            this.line1.Y1 = 0.147F;
            this.line1.Y2 = 0.15F;
            // 
            // line2
            // 
            this.line2.Height = 0.002999991F;
            this.line2.Left = 9.343F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.142F;
            this.line2.Width = 1.227008F;
            this.line2.X1 = 9.343F;
            this.line2.X2 = 10.57001F;
            this.line2.Y1 = 0.142F;
            this.line2.Y2 = 0.145F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.CanShrink = true;
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalClienteCliente,
            this.txtDoctosCliente,
            this.textBox13,
            this.textBox24,
            this.txtTotalClienteUnaColumna,
            this.textBox11});
            this.groupFooterCliente.Height = 0.3008333F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Visible = false;
            // 
            // txtTotalClienteCliente
            // 
            this.txtTotalClienteCliente.CanShrink = true;
            this.txtTotalClienteCliente.Height = 0.14F;
            this.txtTotalClienteCliente.Left = 0.56F;
            this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
            this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtTotalClienteCliente.Text = null;
            this.txtTotalClienteCliente.Top = 0F;
            this.txtTotalClienteCliente.Width = 1.597F;
            // 
            // txtDoctosCliente
            // 
            this.txtDoctosCliente.Height = 0.14F;
            this.txtDoctosCliente.Left = 2.187F;
            this.txtDoctosCliente.MultiLine = false;
            this.txtDoctosCliente.Name = "txtDoctosCliente";
            this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
            this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtDoctosCliente.Text = "Total Cliente:";
            this.txtDoctosCliente.Top = 0F;
            this.txtDoctosCliente.Width = 0.7490001F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Visible = false;
            this.textBox13.Width = 0.5400001F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 10.555F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.0439992F;
            // 
            // txtTotalClienteUnaColumna
            // 
            this.txtTotalClienteUnaColumna.CanGrow = false;
            this.txtTotalClienteUnaColumna.CanShrink = true;
            this.txtTotalClienteUnaColumna.DataField = "ImporteMovimiento";
            this.txtTotalClienteUnaColumna.Height = 0.14F;
            this.txtTotalClienteUnaColumna.Left = 2.956F;
            this.txtTotalClienteUnaColumna.MultiLine = false;
            this.txtTotalClienteUnaColumna.Name = "txtTotalClienteUnaColumna";
            this.txtTotalClienteUnaColumna.OutputFormat = resources.GetString("txtTotalClienteUnaColumna.OutputFormat");
            this.txtTotalClienteUnaColumna.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.txtTotalClienteUnaColumna.SummaryGroup = "groupCliente";
            this.txtTotalClienteUnaColumna.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalClienteUnaColumna.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalClienteUnaColumna.Text = null;
            this.txtTotalClienteUnaColumna.Top = 0F;
            this.txtTotalClienteUnaColumna.Width = 0.7529999F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 3.771F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.2570003F;
            // 
            // rptSaldosSeguimiento
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.61867F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSaldos_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptSaldos_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteUnaColumna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
