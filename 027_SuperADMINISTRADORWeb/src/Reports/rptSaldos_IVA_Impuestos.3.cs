/*
 * Handles three events of the saldos report. On data initialization it walks the analysis list in
 * one pass and writes per-client and per-group averages and percentages onto each row, using
 * running counters kept in instance fields. Before each client group prints, it adds the past-due
 * and not-yet-due totals. When the group footer is formatted, it may request a page break. The
 * single pass only yields correct figures if rows of the same client and group are adjacent.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SuperADMINISTRADOR.Core;

    /// <summary>
    /// Summary description for rptSaldos_IVA_Impuestos.
    /// </summary>
    public partial class rptSaldos_IVA_Impuestos : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
            // An empty text box counts as zero. Any other text must parse under the current
            // culture. For example, "1,200.50" and "300" give "1,500.50".
            decimal iv = this.txtImporteVencidoGroup.Text == "" ? 0 : decimal.Parse(this.txtImporteVencidoGroup.Text);
            decimal iev = this.txtImporteVencerGroup.Text == "" ? 0 : decimal.Parse(this.txtImporteVencerGroup.Text);
            this.txtSaldoTotal.Text = (iv + iev).ToString("#,##0.00");
        }

        private void rptSaldos_DataInitialize(object sender, EventArgs e)
        {
            // The list is read from the sender, so this cast only holds when the handler is
            // attached to a report of this type.
            IList<AnalisisSaldoDTO> _analisis = ((rptSaldos_IVA_Impuestos)sender)._analisis;
            int conLiquidado = 0;
            int conLiquidadoGrupo = 0;
            if (_analisis != null)
            {
                for (int i = 0; i < _analisis.Count(); i++)
                {
                    // Rows marked "A" add nothing to the counters. They still count for client and
                    // group boundaries and still receive the averages.
                    if (_analisis[i].CargoAbono != "A")
                    {
                        // A row with any nonzero past-due amount is counted as past due; all
                        // others are counted as to be due.
                        if (_analisis[i].ImporteVencido != 0)
                        {
                            this._impVencido = this._impVencido + _analisis[i].ImporteVencido;
                            this._diasVencido = this._diasVencido + _analisis[i].DiasVencidos;
                            this._conVencidos++;
                        }
                        else
                        {
                            this._impVencer = this._impVencer + _analisis[i].ImporteVencer;
                            this._diasPorVencer = this._diasPorVencer + _analisis[i].DiasVencer;
                            this._conPorVencer++;
                        }
                    }

                    // The check is true on the last row or when the next row's client differs.
                    // Short-circuiting keeps i + 1 from being read past the end.
                    if (_analisis.Count() == i + 1 || _analisis[i].ClienteClave != _analisis[i + 1].ClienteClave)
                    {
                        // conLiquidado trails i and marks where the client's run of rows starts.
                        // For example, past-due rows with DiasVencidos of 10 and 20 give every row
                        // of that client PromedioDiasVenc 15.
                        while (conLiquidado != i + 1)
                        {
                            _analisis[conLiquidado].PromedioDiasVenc = this._conVencidos == 0 ? 0 : decimal.Parse(this._diasVencido.ToString()) / decimal.Parse(this._conVencidos.ToString());
                            _analisis[conLiquidado].PromedioDiasPorVenc = this._conPorVencer == 0 ? 0 : decimal.Parse(this._diasPorVencer.ToString()) / decimal.Parse(this._conPorVencer.ToString());
                            conLiquidado++;
                        }

                        // Client totals are rolled into the group totals before the client
                        // counters are reset.
                        this._diasVencidoGrupo = this._diasVencidoGrupo + this._diasVencido;
                        this._conVencidosGrupo = this._conVencidosGrupo + this._conVencidos;

                        this._diasPorVencerGrupo = this._diasPorVencerGrupo + this._diasPorVencer;
                        this._conPorVencerGrupo = this._conPorVencerGrupo + this._conPorVencer;

                        this._diasVencido = 0;
                        this._conVencidos = 0;
                        this._diasPorVencer = 0;
                        this._conPorVencer = 0;

                        // Group boundaries are tested only at a client boundary, so a group always
                        // ends with a whole client.
                        if (_analisis.Count() == i + 1 || _analisis[i].GrupoClave != _analisis[i + 1].GrupoClave)
                        {
                            while (conLiquidadoGrupo != i + 1)
                            {
                                // Group averages are rounded to whole days by formatting with "0"
                                // and parsing back. Percentages work the same way with two
                                // decimals: 30 past-due days and 10 to-be-due days give 75.00 and
                                // 25.00.
                                _analisis[conLiquidadoGrupo].PromedioDiasVencGrupo = this._conVencidosGrupo == 0 ? 0 : decimal.Parse((decimal.Parse(this._diasVencidoGrupo.ToString()) / decimal.Parse(this._conVencidosGrupo.ToString())).ToString("0"));
                                _analisis[conLiquidadoGrupo].PromedioDiasPorVencGrupo = this._conPorVencerGrupo == 0 ? 0 : decimal.Parse((decimal.Parse(this._diasPorVencerGrupo.ToString()) / decimal.Parse(this._conPorVencerGrupo.ToString())).ToString("0"));
                                _analisis[conLiquidadoGrupo].PorcDiasVencGrupo = (this._diasVencidoGrupo + this._diasPorVencerGrupo) == 0 ? 0 : decimal.Parse((decimal.Parse((this._diasVencidoGrupo * 100).ToString()) / decimal.Parse((this._diasVencidoGrupo + this._diasPorVencerGrupo).ToString())).ToString("0.00"));
                                _analisis[conLiquidadoGrupo].PorcDiasPorVencGrupo = (this._diasVencidoGrupo + this._diasPorVencerGrupo) == 0 ? 0 : decimal.Parse((decimal.Parse((this._diasPorVencerGrupo * 100).ToString()) / decimal.Parse((this._diasVencidoGrupo + this._diasPorVencerGrupo).ToString())).ToString("0.00"));

                                conLiquidadoGrupo++;
                            }
                            this._diasVencidoGrupo = 0;
                            this._conVencidosGrupo = 0;
                            this._diasPorVencerGrupo = 0;
                            this._conPorVencerGrupo = 0;
                            // The amount totals reset only here, at a group end. They are not
                            // written onto any row.
                            this._impVencido = 0;
                            this._impVencer = 0;
                        }
                    }
                }
                ((rptSaldos_IVA_Impuestos)sender)._analisis = _analisis;
            }
        }

        private void groupFooterTipoGrupo_Format(object sender, EventArgs e)
        {
            // Nothing here clears NewPage, so once it is set to After it stays that way for later
            // footers.
            if (this.groupTipoGrupo.Visible && this._saltoHojaGrupoCliente)
            {
                this.groupFooterTipoGrupo.NewPage = NewPage.After;
            }
        }
    }
}
