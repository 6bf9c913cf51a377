/*
 * Completes the report's closing section as its footers are formatted. groupFooterGeneral_Format
 * binds sub-reports from the fields _otrosIngresos, _otrosEgresos, _depositosConciliar and
 * _pendientes, and nests a second rptInformeIngresos for pending records. It passes that report
 * running totals through the constructor. It then builds grand totals in lblT3 to lblT6 by parsing
 * text already rendered in the summary text boxes, with commas removed, and adjusting it by
 * advance-related sums taken from _original. Both handlers compare rendered total rows and hide
 * duplicated ones, so they depend on those text boxes being filled before they run.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Data;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Web.Controllers;

    public partial class rptInformeIngresos : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Four independent blocks run in turn. Each list is guarded by a null check and a count
        /// check, so an empty or null list leaves its sub-report control without a report assigned.
        /// </summary>
        private void groupFooterGeneral_Format(object sender, System.EventArgs e)
        {
            if (_otrosIngresos != null)
            {
                if (_otrosIngresos.Count > 0)
                {
                    IList<OtroIngresoEgresoCajaDetalle> otros = null;

                    // Keeps only entries with both a method and a checkbook, because the ordering
                    // and grouping below dereference Chequera.Nombre and Metodo.Nombre.
                    otros = _otrosIngresos.Where(P => P.Metodo != null && P.Chequera != null).Select(P => P).Cast<OtroIngresoEgresoCajaDetalle>().ToList();

                    if (otros.Count > 0)
                    {
                        otros = (from P in otros
                                 orderby P.Chequera.Nombre, P.Metodo.Nombre
                                 select P).Cast<OtroIngresoEgresoCajaDetalle>().ToList();

                        var Chequeras = (from P in otros
                                         group P by P.Chequera.Nombre);

                        var Metodos = (from P in otros
                                       group P by P.Metodo.Nombre);

                        var Conceptos = (from P in otros
                                         group P by P.Concepto.Nombre);
                    }

                    // The sub-report is bound to the whole _otrosIngresos list, not to the
                    // filtered otros, so entries lacking a method or checkbook are still passed
                    // on. The argument 1 is used here and 2 for expenses.
                    subRptOtrosIngresosEgresosCaja subrptOtros = new subRptOtrosIngresosEgresosCaja(1);
                    subrptOtros.DataSource = _otrosIngresos;
                    subRptOtrosIngresosCaja.Report = subrptOtros;
                }
            }

            if (_otrosEgresos != null)
            {
                if (_otrosEgresos.Count > 0)
                {
                    IList<OtroIngresoEgresoCajaDetalle> otros = null;

                    otros = _otrosEgresos.Where(P => P.Metodo != null && P.Chequera != null).Select(P => P).Cast<OtroIngresoEgresoCajaDetalle>().ToList();

                    if (otros.Count > 0)
                    {
                        otros = (from P in otros
                                 orderby P.Chequera.Nombre, P.Metodo.Nombre
                                 select P).Cast<OtroIngresoEgresoCajaDetalle>().ToList();

                        var Chequeras = (from P in otros
                                         group P by P.Chequera.Nombre);

                        var Metodos = (from P in otros
                                       group P by P.Metodo.Nombre);

                        var Conceptos = (from P in otros
                                         group P by P.Concepto.Nombre);
                    }
                    
                    // Same binding as for incomes, with constructor argument 2 and the full
                    // _otrosEgresos list.
                    subRptOtrosIngresosEgresosCaja subrptOtros = new subRptOtrosIngresosEgresosCaja(2);
                    subrptOtros.DataSource = _otrosEgresos;
                    subRptOtrosEgresosCaja.Report = subrptOtros;
                }
            }

            if (_depositosConciliar != null)
            {
                if (_depositosConciliar.Count > 0)
                {
                    IList<InformeIngreso> depositosConciliar = new List<InformeIngreso>();
                    // Overwrites the field itself with a filtered, name-sorted list. Deposits
                    // without a checkbook are dropped for the rest of this instance's use of
                    // _depositosConciliar.
                    _depositosConciliar = (from P in _depositosConciliar
                                           where  P.Chequera != null
                                           orderby P.Chequera.Nombre  
                                           select P).Cast<Deposito>().ToList();

                    var Chequeras = (from P in _depositosConciliar
                                     group P by P.Chequera.Nombre);
                    
                    foreach (Deposito d in _depositosConciliar)
                    {
                        // Routes the deposit amount by method type id: id 1 fills Directo, id 2
                        // fills Sbc, and any other id leaves both at 0. For example, Importe 500
                        // with type id 2 gives Directo 0 and Sbc 500.
                        InformeIngreso ing = new InformeIngreso
                        {
                            Chequera = d.Chequera,
                            Registros = d.Registros,
                            ChequeraNombre = d.Chequera.Nombre + d.Metodo.Nombre,
                            Metodo = d.Metodo,
                            MetodoClave = d.Metodo.Clave.ToString(),
                            Directo = d.Metodo.Tipo.Id == 1 ? d.Importe : 0,
                            Sbc = d.Metodo.Tipo.Id == 2 ? d.Importe : 0
                        };
                        // ImporteAbono takes whichever of the two is non-zero. When both are zero,
                        // because of another type id or a zero amount, it is not assigned here.
                        if (ing.Directo != 0)
                        {
                            ing.ImporteAbono = ing.Directo;
                        }
                        else if (ing.Sbc != 0)
                        {
                            ing.ImporteAbono = ing.Sbc;
                        }
                        depositosConciliar.Add(ing);
                    }

                    if (depositosConciliar.Count > 0)
                    {
                        // Re-sorts by checkbook Orden, then method name, so that rows of one
                        // checkbook sit next to each other. The run detection in the loop below
                        // relies on that.
                        depositosConciliar = (from P in depositosConciliar
                                              orderby P.Chequera.Orden, P.Metodo.Nombre
                                              select P).Cast<InformeIngreso>().ToList();

                        var Chequeraslist = (from P in depositosConciliar
                                             group P by P.Chequera.Orden);

                        var Metodoslist = (from P in depositosConciliar
                                           group P by P.Metodo.Nombre);

                        // TotalChequera is set only on the last row of each run of equal checkbook
                        // names: a row gets it when the next row's name differs or when it is the
                        // final row. For names A, A, B with abonos 100, 50 and 30, row 1 gets 150,
                        // row 2 gets 30, and row 0 is left unset.
                        for (int i = 0; i < depositosConciliar.Count; i++)
                        {
                            if (i + 1 < depositosConciliar.Count)
                            {
                                if (depositosConciliar[i + 1].Chequera.Nombre != depositosConciliar[i].Chequera.Nombre)
                                {
                                    // The sum covers every row in the list with this checkbook
                                    // name, not just the current run.
                                    depositosConciliar[i].TotalChequera = depositosConciliar.Where(ca => ca.Chequera.Nombre == depositosConciliar[i].Chequera.Nombre).Sum(v => v.ImporteAbono);
                                }
                            }
                            else
                            {
                                depositosConciliar[i].TotalChequera = depositosConciliar.Where(ca => ca.Chequera.Nombre == depositosConciliar[i].Chequera.Nombre).Sum(v => v.ImporteAbono);
                            }
                        }
                    }

                    // Adds up this report's non-difference abonos that have both a method and a
                    // checkbook. It then adds all other incomes and subtracts other expenses,
                    // except those whose ChequeraClave contains "Diferencias en pagos". Those stay
                    // in the figure.
                    decimal totalRestarOtrIng = 0;

                    // DataSource is cast to IList<InformeIngreso>, so binding any other type makes
                    // this cast throw.
                    totalRestarOtrIng = ((IList<InformeIngreso>)this.DataSource).Where(P => P.Metodo != null && P.Chequera != null && P.EsDiferencia == false).Sum(P => P.ImporteAbono);

                    if (_otrosIngresos != null)
                    {
                        totalRestarOtrIng += _otrosIngresos.Sum(P => P.Importe);
                    }

                    if (_otrosEgresos != null)
                    {
                        totalRestarOtrIng -= _otrosEgresos.Where(P => P.ChequeraClave.IndexOf("Diferencias en pagos") == -1).Sum(P => P.Importe);
                    }

                    // Binds the rebuilt InformeIngreso rows, not the Deposito list, to the deposit
                    // breakdown sub-report.
                    subRptDesgloseDepositos subrptConciliar = new subRptDesgloseDepositos();
                    subrptConciliar.DataSource = depositosConciliar;
                    subRptConciliar.Report = subrptConciliar;                                        
                    
                }
            }

            if ((_pendientes != null) && (_pendientes.Count > 0))
            {
                // Reads the first total row's record count, stripping comma separators. Empty text
                // counts as 0, so "1,250" becomes 1250.
                int numRegPen = string.IsNullOrEmpty(this.txtNumReg1.Text) ? 0 : int.Parse(this.txtNumReg1.Text.Replace(",", ""));
                // Subtotal, IVA and total are summed only over rows whose TipoDia is 1 or 4.
                decimal subTotalPen = ((IList<InformeIngreso>)this.DataSource).Where(P => P.TipoDia == 1 || P.TipoDia == 4).Sum(P => P.SubTotalTotal);
                decimal ivaPen = ((IList<InformeIngreso>)this.DataSource).Where(P => P.TipoDia == 1 || P.TipoDia == 4).Sum(P => P.IvaTotal);
                decimal importePen = ((IList<InformeIngreso>)this.DataSource).Where(P => P.TipoDia == 1 || P.TipoDia == 4).Sum(P => P.ImporteAbonoTotal);

                // The nested report shares the company, date range and _original. Its third
                // argument is an array of count, subtotal, IVA and total, in the same order and
                // types (int, then three decimals) that the grand-total block below reads from
                // _totalesAnteriores.
                rptInformeIngresos informeIngresos = new rptInformeIngresos(_idEmpresa, _rangoFecha, new object[] { numRegPen, subTotalPen, ivaPen, importePen }, _original);
                informeIngresos.DataSource = _pendientes;
                subRptPendientes.Report = informeIngresos;

                // With pending records present, this report hides its signatures and grand-total
                // labels.
                this.OcultarFirmas();
            }
            else
            {
                this.subRptPendientes.Visible = false;
            }

            // Rows 4 and 5 are compared as the concatenation of their four texts. When they match,
            // row 5 and its two labels are hidden.
            string primero = string.Format("{0}{1}{2}{3}", this.txtNumReg4.Text, this.txtSubtotal4.Text, this.txtIva4.Text, this.txtTotal4.Text);
            string ultimo = string.Format("{0}{1}{2}{3}", this.txtNumReg5.Text, this.txtSubtotal5.Text, this.txtIva5.Text, this.txtTotal5.Text);

            if (ultimo == primero)
            {
                this.txtNumReg5.Visible = false;
                this.txtSubtotal5.Visible = false;
                this.txtIva5.Visible = false;
                this.txtTotal5.Visible = false;
                this.label6.Visible = false;
                this.label5.Visible = false;
            }                        

            // With previous totals, each grand total is the previous value plus the row-5 value.
            // The "#,##" format renders a count of 0 as an empty string.
            if (_totalesAnteriores != null)
            {
                // The unboxing cast needs element 0 to be a boxed int. For example, 1,200 plus
                // "35" displays as "1,235".
                this.lblT3.Text = ((int)_totalesAnteriores[0] + int.Parse(this.txtNumReg5.Text.Replace(",", ""))).ToString("#,##");
                this.lblT4.Text = ((decimal)_totalesAnteriores[1] + decimal.Parse(this.txtSubtotal5.Text.Replace(",", ""))).ToString("#,##0.00");
                this.lblT5.Text = ((decimal)_totalesAnteriores[2] + decimal.Parse(this.txtIva5.Text.Replace(",", ""))).ToString("#,##0.00");
                this.lblT6.Text = ((decimal)_totalesAnteriores[3] + decimal.Parse(this.txtTotal5.Text.Replace(",", ""))).ToString("#,##0.00");

                // Rows from _original with IdVenta 0 that are not advances are subtracted from the
                // subtotal, IVA and total labels.
                decimal anticipoIsbc_08 = ((IList<InformeIngreso>)_original).Where(P => P.IdVenta == 0 && P.EsAnticipo == false).Sum(P => P.SubTotal);
                decimal anticipoIvaIsbc_08 = ((IList<InformeIngreso>)_original).Where(P => P.IdVenta == 0 && P.EsAnticipo == false).Sum(P => P.Iva);
                decimal anticipoTotalIsbc_08 = ((IList<InformeIngreso>)_original).Where(P => P.IdVenta == 0 && P.EsAnticipo == false).Sum(P => P.ImporteAbonoTotal);

                // Each adjustment re-parses the label text, so the value is rounded to two
                // decimals by "#,##0.00" after every step. For example, 10.005 becomes 10.01
                // before the next subtraction.
                this.lblT4.Text = (decimal.Parse(this.lblT4.Text.Replace(",", "")) - anticipoIsbc_08).ToString("#,##0.00");
                this.lblT5.Text = (decimal.Parse(this.lblT5.Text.Replace(",", "")) - anticipoIvaIsbc_08).ToString("#,##0.00");
                this.lblT6.Text = (decimal.Parse(this.lblT6.Text.Replace(",", "")) - anticipoTotalIsbc_08).ToString("#,##0.00");

                // Invoiced advance amounts are subtracted next.
                decimal anticipoFacturados = ((IList<InformeIngreso>)_original).Sum(P => P.SubTotalTotalAnticipoFacturado);
                decimal anticipoIvaFacturados = ((IList<InformeIngreso>)_original).Sum(P => P.IvaTotalAnticipoFacturado);
                decimal anticipoTotalFacturados = ((IList<InformeIngreso>)_original).Sum(P => P.ImporteAbonoTotalAnticipoFacturado);

                this.lblT4.Text = (decimal.Parse(this.lblT4.Text.Replace(",", "")) - anticipoFacturados).ToString("#,##0.00");
                this.lblT5.Text = (decimal.Parse(this.lblT5.Text.Replace(",", "")) - anticipoIvaFacturados).ToString("#,##0.00");
                this.lblT6.Text = (decimal.Parse(this.lblT6.Text.Replace(",", "")) - anticipoTotalFacturados).ToString("#,##0.00");


                // Applied advance amounts are added back last. The order of these three
                // adjustments affects the result only through the intermediate rounding.
                decimal anticipoAplicados = ((IList<InformeIngreso>)_original).Sum(P => P.SubTotalTotalAnticipoAplicado);
                decimal anticipoIvaAplicados = ((IList<InformeIngreso>)_original).Sum(P => P.IvaTotalAnticipoAplicado);
                decimal anticipoTotalAplicados = ((IList<InformeIngreso>)_original).Sum(P => P.ImporteAbonoTotalAnticipoAplicado);

                this.lblT4.Text = (decimal.Parse(this.lblT4.Text.Replace(",", "")) + anticipoAplicados).ToString("#,##0.00");
                this.lblT5.Text = (decimal.Parse(this.lblT5.Text.Replace(",", "")) + anticipoIvaAplicados).ToString("#,##0.00");
                this.lblT6.Text = (decimal.Parse(this.lblT6.Text.Replace(",", "")) + anticipoTotalAplicados).ToString("#,##0.00");
            }
            else
            {
                // Without previous totals, the labels just copy row 5, reformatted. If row 5's
                // count is empty, the labels keep their existing text.
                if (!string.IsNullOrEmpty(this.txtNumReg5.Text))
                {
                    this.lblT3.Text = int.Parse(this.txtNumReg5.Text.Replace(",", "")).ToString("#,##");
                    this.lblT4.Text = decimal.Parse(this.txtSubtotal5.Text.Replace(",", "")).ToString("#,##0.00");
                    this.lblT5.Text = decimal.Parse(this.txtIva5.Text.Replace(",", "")).ToString("#,##0.00");
                    this.lblT6.Text = decimal.Parse(this.txtTotal5.Text.Replace(",", "")).ToString("#,##0.00");     
                }
            }
        }

        /// <summary>
        /// Hides the three signature lines, the three signature text boxes and labels lblT1 to
        /// lblT6.
        /// </summary>
        private void OcultarFirmas()
        {
            this.linea1.Visible = false;
            this.linea2.Visible = false;
            this.linea3.Visible = false;

            this.txtFirma1.Visible = false;
            this.txtFirma2.Visible = false;
            this.txtFirma3.Visible = false;

            this.lblT1.Visible = false;
            this.lblT2.Visible = false;
            this.lblT3.Visible = false;            
            this.lblT4.Visible = false;
            this.lblT5.Visible = false;
            this.lblT6.Visible = false;
        }

        /// <summary>
        /// Hides this group footer when the concatenated texts of total rows 1 and 2 are identical,
        /// which avoids showing the same totals twice.
        /// </summary>
        private void groupFooterTipoComprobante_Format(object sender, EventArgs e)
        {
            string totalOriginales = string.Format("{0}{1}{2}{3}", this.txtNumReg1.Text, this.txtSubtotal1.Text, this.txtIva1.Text, this.txtTotal1.Text);
            string totalPendientes = string.Format("{0}{1}{2}{3}", this.txtNumReg2.Text, this.txtSubtotal2.Text, this.txtIva2.Text, this.txtTotal2.Text);

            if (totalOriginales == totalPendientes)
            {
                this.groupFooterTipoComprobante.Visible = false;
            }
        }
    }
}
