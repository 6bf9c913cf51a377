/*
 * Lays out a balance-aging report on ActiveReports, where each record splits a client's balance
 * into an overdue amount and an amount still to fall due. Before sections are formatted,
 * rptSaldos_DataInitialize walks the record list once and writes per-client and per-group day
 * averages and percentages back into the records. The Format handlers then run per section as the
 * engine renders. They read shared boolean fields to show, hide or collapse the company, branch,
 * account, group, seller and client bands, and they adjust detail columns, colours and page
 * breaks. The field ultimaEmpSuc carries state from one branch header to the next, so those
 * handlers rely on being called in print order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptSaldos_IVA : ActiveReport
    {
        #region Private

        /// <summary>
        /// Hides the company header when mostrarEmpresa is false and otherwise ties it to _empSuc;
        /// the footer follows _empSuc alone, so with mostrarEmpresa false and _empSuc true the
        /// header vanishes but the company footer still prints.
        /// </summary>
        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            if (mostrarEmpresa == true)
            {
                this.groupEmpresa.Visible = _empSuc;
            }
            else
            {
                this.groupEmpresa.Visible = false;
                // Height is forced to 0 as well as hiding the band, so the header takes no
                // vertical space.
                this.groupEmpresa.Height = 0f;
            }

            this.groupFooterEmpresa.Visible = _empSuc;
            if (!_empSuc)
            {
                this.groupFooterEmpresa.Height = 0;
            }
        }

        /// <summary>
        /// Puts a page break before each company/branch group except the first: ultimaEmpSuc is
        /// still empty on the first call, so no break is set, and only afterwards is it filled with
        /// txtEmp plus txtSuc. Once NewPage is set to Before it is never reset here, so it stays on
        /// for every later group.
        /// </summary>
        private void groupSucursal_Format(object sender, EventArgs e)
        {
            if (_empSuc)
            {
                if (!String.IsNullOrEmpty(ultimaEmpSuc))
                {
                    if (_saltoHojaEmpresaSucursal)
                    {
                        this.groupSucursal.NewPage = NewPage.Before;
                    }
                }
                ultimaEmpSuc = this.txtEmp.Text + this.txtSuc.Text;
            }
            this.groupSucursal.Visible = _empSuc;
            this.groupFooterSucursal.Visible = _empSuc;
            if (!_empSuc)
            {
                this.groupFooterSucursal.Height = 0;
            }
            
        }

        /// <summary>
        /// The account, customer-group and seller handlers share one pattern: header and footer
        /// visibility mirror a single flag, and a hidden footer is also given zero height.
        /// </summary>
        private void groupCuenta_Format(object sender, EventArgs e)
        {
            this.groupCuenta.Visible = _cuenta;
            this.groupFooterCuenta.Visible = _cuenta;
            if (!_cuenta)
            {
                this.groupFooterCuenta.Height = 0;
            }
        }

        private void groupGrupo_Format(object sender, EventArgs e)
        {
            this.groupGrupo.Visible = _grupoCliente;
            this.groupFooterGrupo.Visible = _grupoCliente;
            if (!_grupoCliente)
            {
                this.groupFooterGrupo.Height = 0;
            }
        }

        private void groupVendedor_Format(object sender, EventArgs e)
        {
            this.groupVendedor.Visible = _vendedor;
            this.groupFooterVendedor.Visible = _vendedor;
            if (!_vendedor)
            {
                this.groupFooterVendedor.Height = 0;
            }
        }

        /// <summary>
        /// The group-level boxes for company, branch, account, group and total balance appear only
        /// when _totales is false, while detail_Format shows the detail band only when _totales is
        /// true.
        /// </summary>
        private void groupCliente_Format(object sender, EventArgs e)
        {
            this.groupCliente.Visible = _cliente;
            this.txtEmpresaGroup.Visible = !_totales;
            this.txtSucursalGroup.Visible = !_totales;
            this.txtCuentaGroup.Visible = !_totales;
            this.txtGrupoGroup.Visible = !_totales;
            this.txtSaldoTotal.Visible = !_totales;

            // The name box txt2 shares its row with the suspended marker: with no marker it widens
            // to 3.218 (when _totales) or 3.356, and with a marker it narrows to 2.444 to leave
            // room.
            if (string.IsNullOrEmpty(txtClienteSuspendido.Text))
            {
                this.txtClienteSuspendido.Visible = false;
                if (_totales)
                {
                    this.txt2.Width = 3.218F;
                }
                else
                {
                    this.txt2.Width = 3.356F;
                }
            }
            else
            {
                this.txtClienteSuspendido.Visible = true;
                this.txt2.Width = 2.444F;
            }

            //Limitamos el nombre del cliente a 30 caracteres
            if (!string.IsNullOrEmpty(txt2.Text))
            {
                if (txt2.Text.Length > 30)
                {
                    txt2.Text = txt2.Text.Substring(0, 30);
                }
            }

            //Si es totales ocultamos la informacion que no lo requiere
            if (!_totales)
            {
                // With _totales false the name fonts are reset to regular Verdana 8, the group
                // amount boxes are shown and the per-document boxes txt3 to txt5 are hidden.
                txt1.Font = new System.Drawing.Font("Verdana", 8, System.Drawing.FontStyle.Regular);
                txt2.Font = new System.Drawing.Font("Verdana", 8, System.Drawing.FontStyle.Regular);
                txtImporteVencerGroup.Visible = true;
                txtImporteVencidoGroup.Visible = true;
                txt3.Visible = false;
                txt4.Visible = false;
                txt5.Visible = false;
            }
            else
            {
                txtImporteVencerGroup.Visible = false;
                txtImporteVencidoGroup.Visible = false;
            }

            //Por memoria es mejor ocultar los datos,
            //que eliminar el control.
            if (!_agregarDireccion && !_agregarTelefonos)
            {
                // Both boxes stay visible if either flag is on, so turning on only addresses still
                // shows the phone box.
                txtDireccion.Visible = false;
                txtTelefonos.Visible = false;
            }

            //tamano por default
            this.groupCliente.Height = .104F;

            // The height checks run in order, so phones override the address height: address only
            // gives .385, phones with or without an address give .520, and neither keeps .104.
            // They test the text, not the flags above.
            if (!string.IsNullOrEmpty(txtDireccion.Text))
            {
                this.groupCliente.Height = .385F;
            }

            if (!string.IsNullOrEmpty(txtTelefonos.Text))
            {
                this.groupCliente.Height = .520F;
            }


            // txt3 and txt4 are hidden whenever txt5 is empty, including the _totales layout where
            // they were otherwise left visible.
            if (string.IsNullOrEmpty(txt5.Text))
            {
                txt3.Visible = false;
                txt4.Visible = false;
            }


        }

        /// <summary>
        /// The detail band holds up to 14 overdue boxes (ctrl_vencido_0 to 13) and matching
        /// to-fall-due boxes (ctrl_vencer_), plus the two totals.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            this.detail.Visible = _totales;

            //Acomodar posiciones del detalle
            string str = "ctrl_vencido_";

            int i;
            decimal dbl1, dbl2;
            if (_unaSolaColumna == false)
            {
                // In the multi-column layout each to-fall-due box sits on the first row (Y 0) when
                // the first overdue box is hidden, or drops to a second row at Y .170 when it is
                // visible; indexes with no overdue control are skipped.
                for (i = 0; i <= 13; i++)
                {
                    if (this.detail.Controls[str+i] != null)
                    {
                        if (!this.detail.Controls["ctrl_vencido_0"].Visible)
                        {
                            this.detail.Controls["ctrl_vencer_" + i].Location = new System.Drawing.PointF(this.detail.Controls["ctrl_vencer_" + i].Location.X, 0F);
                            this.txt_total_saldo_vencer.Location = new System.Drawing.PointF(txt_total_saldo_vencer.Location.X, 0F);
                        }
                        else
                        {
                            this.detail.Controls["ctrl_vencer_" + i].Location = new System.Drawing.PointF(this.detail.Controls["ctrl_vencer_" + i].Location.X, .170F);
                            this.txt_total_saldo_vencer.Location = new System.Drawing.PointF(txt_total_saldo_vencer.Location.X, .170F);
                        }
                    }
                }
            }


            // With both first boxes visible, the multi-column layout grows the band to .280 for
            // two rows and then hides ctrl_vencer_0 to ctrl_vencer_12 (index 13 is left as is);
            // the single-column layout keeps one .14 row and pulls both totals to Y 0.
            if (this.detail.Controls["ctrl_vencido_0"].Visible && this.detail.Controls["ctrl_vencer_0"].Visible)
            {
                if (_unaSolaColumna == false)
                {
                    this.detail.Height = .280F;

                    for (int j = 0; j < 13; j++)
                    {
                         if (this.detail.Controls["ctrl_vencer_" + j] != null)
                        {
                            this.detail.Controls["ctrl_vencer_" + j].Visible = false;
                        }                                                
                    }

                }
                else
                {
                    this.detail.Height = .14F;
                    this.txt_total_saldo_vencer.Location = new PointF(this.txt_total_saldo_vencer.Location.X, 0);
                    this.txt_total_saldo_vencido.Location = new PointF(this.txt_total_saldo_vencido.Location.X, 0);
                }
               
            }
            else
            {
                this.detail.Height = .14F;
            }

            // Column 12's sign sets both its own colour and its total's, e.g. -150.00 paints both
            // red and 150.00 black, while 0 blanks column 12 and leaves the total's colour
            // unchanged. Decimal.Parse throws on text that is not a number.
            if (totalRegistros > 0)
            {
                dbl1 = string.IsNullOrEmpty(ctrl_vencido_12.Text) ? 0M : Decimal.Parse(ctrl_vencido_12.Text);
                dbl2 = string.IsNullOrEmpty(ctrl_vencer_12.Text) ? 0M : Decimal.Parse(ctrl_vencer_12.Text);


                if (dbl1 != 0)
                {
                    if (dbl1 < 0)
                    {
                        ctrl_vencido_12.ForeColor = Color.Red;
                        txt_total_saldo_vencido.ForeColor = Color.Red;
                    }
                    else
                    {
                        ctrl_vencido_12.ForeColor = Color.Black;
                        txt_total_saldo_vencido.ForeColor = Color.Black;
                    }
                }
                else
                {
                    ctrl_vencido_12.Text = "";
                }


                if (dbl2 != 0)
                {
                    if (dbl2 < 0)
                    {
                        ctrl_vencer_12.ForeColor = Color.Red;
                        txt_total_saldo_vencer.ForeColor = Color.Red;
                    }
                    else
                    {
                        txt_total_saldo_vencer.ForeColor = Color.Black;
                        ctrl_vencer_12.ForeColor = Color.Black;
                    }
                }
                else
                {
                    ctrl_vencer_12.Text = "";
                }
            }



            // Only the exact text "0.00" or an empty box counts as zero here; such a total is
            // blanked and its guide box hidden.
            if (_unaSolaColumna == true)
            {
                //Por cuestiones de visualización de reporte sera necesario
                //ocultar algunos campos en los grupos que estan contenidos en el detalle.
                if (txt_total_saldo_vencer.Text == "0.00" || string.IsNullOrEmpty(txt_total_saldo_vencer.Text))
                {
                    //Valores en 0.00
                    txt_total_saldo_vencer.Text = "";
                    txt_guia_vencer.Visible = false;
                    txt_dias_trans_vencer.Visible = false;
                }
                else
                {
                    txt_guia_vencer.Visible = true;
                }


                if (txt_total_saldo_vencido.Text == "0.00" || string.IsNullOrEmpty(txt_total_saldo_vencido.Text))
                {
                    txt_total_saldo_vencido.Text = "";
                    txt_guia_vencido.Visible = false;
                    txt_dias_trans_vencido.Visible = false;
                }
                else
                {
                    txt_guia_vencido.Visible = true;
                }

                // These run after the checks above, so in the single-column layout the days boxes
                // always end visible and only the guide boxes stay hidden for zero totals.
                txt_dias_trans_vencido.Visible = true;
                txt_dias_trans_vencer.Visible = true;
            }
        }

        /// <summary>
        /// Commas are stripped before parsing the document count, e.g. "1,234" becomes 1234;
        /// Convert.ToInt32 throws if what remains is not an integer. With _totales on, a client
        /// with exactly one document keeps the footer visible but blanks its labels and totals.
        /// With more than one document the labels are filled, "Total Proveedor" when Tipo is 2 and
        /// "Total Cliente" otherwise; a count of 0, or 1 with _totales off, leaves the footer
        /// untouched.
        /// </summary>
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTotalDocumentos.Text))
            {
                if ((Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) == 1) && _totales)
                {
                    if (_totales)
                    {
                        this.groupFooterCliente.Visible = true;
                    }

                    this.txtTotalClienteCliente.Text = "";
                    this.txtDoctosCliente.Text = "";
                    this.txtTotalDocumentos.Text = "";
                    this.txtTotalSaldoCliente.Text = "";
                }
                else
                {
                    if (Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) > 1)
                    {
                        this.txtDoctosCliente.Text = "Comprobantes:";
                        if (Tipo == 2)
                        {
                            this.txtTotalClienteCliente.Text = "Total Proveedor";
                        }
                        else
                        {
                            this.txtTotalClienteCliente.Text = "Total Cliente";
                        }

                        if (_totales == true)
                        {
                            this.groupFooterCliente.Visible = true;
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// tipo 1 targets the overdue columns and tipo 2 the to-fall-due ones; the matching total
        /// box is hidden in the multi-column layout and shown in the single-column one. Only the
        /// multi-column layout then sets each existing column box 0 to 13 to mostrar, clearing its
        /// text when hiding; any other tipo returns before the loop, and in the single-column
        /// layout the columns are not touched.
        /// </summary>
        private void OcultarMostrarControles(int tipo, bool mostrar)
        {
            string str = string.Empty;
            if (tipo.Equals(1))
            {
                str = "ctrl_vencido_";

                if (_unaSolaColumna == false)
                {
                    this.txt_total_saldo_vencido.Visible = false;
                }
                else
                {
                    this.txt_total_saldo_vencido.Visible = true;
                }
            }
            else if (tipo.Equals(2))
            {
                str = "ctrl_vencer_";
                if (_unaSolaColumna == false)
                {
                    this.txt_total_saldo_vencer.Visible = false;
                }
                else
                {
                    this.txt_total_saldo_vencer.Visible = true;
                }
            }
            if (_unaSolaColumna == false)
            {
                if (string.IsNullOrEmpty(str))
                {
                    return;
                }

                for (int i = 0; i <= 13; i++)
                {
                    if (this.detail.Controls[str + i] != null)
                    {
                        this.detail.Controls[str + i].Visible = mostrar;

                        if (mostrar == false)
                        {
                            ((TextBox)this.detail.Controls[str + i]).Text = "";
                        }
                    }
                }
            }
        }

        #endregion

        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Sums the client's two group amounts, treating an empty box as 0, e.g. 1,200.50 overdue
        /// plus 300.00 to fall due prints "1,500.50".
        /// </summary>
        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
            
            decimal saldoVencido = txtImporteVencidoGroup.Text == "" ? 0m : Decimal.Parse(txtImporteVencidoGroup.Text);
            decimal saldoVencer = txtImporteVencerGroup.Text == "" ? 0m : Decimal.Parse(txtImporteVencerGroup.Text);
            txtSaldoTotal.Text = (saldoVencido + saldoVencer).ToString("#,##0.00");
        }

        /// <summary>
        /// Requires records sorted so each client's rows, and each group's rows, are contiguous,
        /// because a run ends where the next row's key differs. Rows with CargoAbono "A" add
        /// nothing to the sums but still receive the averages during backfill. A row counts as
        /// overdue when ImporteVencido is non-zero and otherwise as to fall due.
        /// </summary>
        private void rptSaldos_DataInitialize(object sender, EventArgs e)
        {
            IList<AnalisisSaldoDTO> analisis = ((rptSaldos_IVA)sender)._analisis;

            int indexPromDias = 0; //Promedios
            int indexPromDiasGrupo = 0; //Promedios

            if(analisis != null)
            {
                for (int i = 0; i < analisis.Count(); i++)
                {
                    if (analisis[i].CargoAbono != "A")
                    {
                        if (analisis[i].ImporteVencido != 0)
                        {
                                 _impVencido = _impVencido + analisis[i].ImporteVencido;
                                 _diasVencido = _diasVencido + analisis[i].DiasVencidos;
                                 _conVencidos = _conVencidos + 1;
                        }
                        else
                        {
                                _impVencer = _impVencer + analisis[i].ImporteVencer;
                                _diasPorVencer = _diasPorVencer + analisis[i].DiasVencer;
                                _conPorVencer = _conPorVencer + 1;
                        }
                    }
                    
                    
                    // The count test comes first so the last row short-circuits before analisis[i
                    // + 1], which would be out of range, is read. At each client boundary every
                    // row since the previous boundary gets the client's averages, e.g. overdue
                    // days 10 and 20 with one 5-day to-fall-due row give 15 and 5.
                    if ((analisis.Count() == (i + 1)) || (analisis[i].ClienteClave != (analisis[i + 1]).ClienteClave))
                    {
                        //Almacenar los promedios en cada registro del cliente.
                        while (indexPromDias != (i + 1))
                        {
                            analisis[indexPromDias].PromedioDiasVenc = _conVencidos == 0 ? 0 : Decimal.Parse(_diasVencido.ToString()) / Decimal.Parse(_conVencidos.ToString());
                            analisis[indexPromDias].PromedioDiasPorVenc = _conPorVencer == 0 ? 0 : Decimal.Parse(_diasPorVencer.ToString()) / Decimal.Parse(_conPorVencer.ToString());
                            indexPromDias++;
                        }
                        
                        //Acumular a los promedios del grupo
                        _diasVencidoGrupo = _diasVencidoGrupo + _diasVencido;
                        _conVencidosGrupo = _conVencidosGrupo + _conVencidos;

                        _diasPorVencerGrupo = _diasPorVencerGrupo + _diasPorVencer;
                        _conPorVencerGrupo = _conPorVencerGrupo + _conPorVencer;

                        //Resetear valores para el siguiente cliente
                        _diasVencido = 0; _conVencidos = 0; 
                        _diasPorVencer = 0; _conPorVencer = 0; 
                        
                        
                        // A group boundary is tested only at a client boundary. Group averages are
                        // rounded to whole days, e.g. overdue days 10, 11 and 20 give 41/3 =
                        // 13.67, stored as 14; the percentages split the group's total days to two
                        // decimals, e.g. 30 overdue and 5 to fall due give 85.71 and 14.29.
                        if ((analisis.Count() == (i + 1)) || (analisis[i].GrupoClave != (analisis[i + 1]).GrupoClave))
                        {
                            while (indexPromDiasGrupo != (i + 1))
                            {
                                analisis[indexPromDiasGrupo].PromedioDiasVencGrupo                  = _conVencidosGrupo == 0 ? 0 : Decimal.Parse((Decimal.Parse(_diasVencidoGrupo.ToString()) / Decimal.Parse(_conVencidosGrupo.ToString())).ToString("0"));
                                analisis[indexPromDiasGrupo].PromedioDiasPorVencGrupo               = _conPorVencerGrupo == 0 ? 0 : Decimal.Parse((Decimal.Parse(_diasPorVencerGrupo.ToString()) / Decimal.Parse(_conPorVencerGrupo.ToString())).ToString("0"));
                                analisis[indexPromDiasGrupo].PorcDiasVencGrupo                      = (_diasVencidoGrupo + _diasPorVencerGrupo) == 0 ? 0 : 
                                                                                                        Decimal.Parse(
                                                                                                            (Decimal.Parse((_diasVencidoGrupo * 100).ToString()) /
                                                                                                            Decimal.Parse((_diasVencidoGrupo + _diasPorVencerGrupo).ToString())).ToString("0.00"));
                                analisis[indexPromDiasGrupo].PorcDiasPorVencGrupo                   = (_diasVencidoGrupo + _diasPorVencerGrupo) == 0 ? 0 : 
                                                                                                        Decimal.Parse(
                                                                                                            (Decimal.Parse((_diasPorVencerGrupo * 100).ToString()) /
                                                                                                            Decimal.Parse((_diasVencidoGrupo + _diasPorVencerGrupo).ToString())).ToString("0.00"));
                                indexPromDiasGrupo++;
                            }

                            // The last row always closes both a client and a group, so for a
                            // non-empty list every accumulator here is back at zero when the loop
                            // ends, including _impVencido and _impVencer, which are summed per
                            // group rather than per client.
                            _diasVencidoGrupo = 0; _conVencidosGrupo = 0;
                            _diasPorVencerGrupo = 0; _conPorVencerGrupo = 0;

                            _impVencido = 0;
                            _impVencer = 0;
                        }


                    }
                    
                }

                ((rptSaldos_IVA)sender)._analisis = analisis;
            }

        }

        /// <summary>
        /// Sets a page break after the customer-type group footer when that group's header is
        /// visible and _saltoHojaGrupoCliente is on; once set it is not reset here.
        /// </summary>
        private void groupFooterTipoGrupo_Format(object sender, EventArgs e)
        {
            if (this.groupTipoGrupo.Visible && _saltoHojaGrupoCliente)
                this.groupFooterTipoGrupo.NewPage = NewPage.After;
        }

        /// <summary>
        /// Releases nothing of its own; disposal goes straight to the ActiveReport base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

    }
}
