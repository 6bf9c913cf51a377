/*
 * Drives a balance report by showing, hiding, resizing and filling sections as ActiveReports
 * formats each record and group, steered by option flags held in fields (_empSuc, _cuenta,
 * _vendedor, _totales, _unaSolaColumna and others). FetchData walks the bound list with the
 * counter i and reads each AnalisisSaldoDTO. It sets mostrarEmpresa, which groupEmpresa_Format
 * reads later, and calls OcultarMostrarControles to toggle the overdue and upcoming column
 * controls. Group and report footers concatenate the text of their totals and compare it with the
 * level below, hiding a footer whose figures would only repeat. Amounts are read back from
 * formatted text, so several checks parse text to decimal.
 */
using System;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptSaldos : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Each string joins the overdue and upcoming totals, for example "1,200.00" and "300.00".
        /// When the vendor and client strings match and both headers are shown, the vendor footer
        /// only repeats the client footer, so it is hidden and collapsed to zero height.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, System.EventArgs e)
        {
            string vencidoVendedor = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);
            string vencidoCliente = string.Format("{0}{1}", txtVencidoCliente.Text, txtVencerCliente.Text);
            if (vencidoVendedor.Equals(vencidoCliente))
            {
                if (groupVendedor.Visible && groupCliente.Visible)
                {
                    groupFooterVendedor.Visible = false;
                    groupFooterVendedor.Height = 0f;
                }
            }

            // The page break is set on this footer object and is not cleared in this handler, so
            // it stays in effect for later vendor footers.
            if (groupVendedor.Visible && _saltoHojaCuentaVendedor )
            {
                groupFooterVendedor.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
        }

        /// <summary>
        /// Runs once per record; i is a field used as the index into the data source, so it must
        /// start at zero for each run. The DataSource must be an IList&lt;object&gt; holding
        /// AnalisisSaldoDTO items, otherwise the casts throw.
        /// </summary>
        private void rptSaldos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            totalRegistros =  ((System.Collections.Generic.IList<object>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count;

            // The guard skips reading when i has passed the end of the list, although i is still
            // incremented below.
            if (i < totalRegistros)
            {
                SuperADMINISTRADOR.Core.AnalisisSaldoDTO det =  (SuperADMINISTRADOR.Core.AnalisisSaldoDTO) ((System.Collections.Generic.IList<object>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[i];

                if (string.IsNullOrEmpty(det.Telefonos))
                {
                    txtTelefonos.Visible = false;
                }
                else
                {
                    txtTelefonos.Visible = true;
                }


                // mostrarEmpresa is false when the record belongs to IdEmpresa, which hides the
                // company header in groupEmpresa_Format.
                if (IdEmpresa == det.EmpresaId)
                {
                    mostrarEmpresa = false;
                }
                else
                {
                    mostrarEmpresa = true;
                }

                // With both amounts positive, both column sets show. Otherwise each zero amount
                // hides its own set. If neither amount is zero (for example one is negative), no
                // set is toggled and the previous record's visibility remains.
                if (det.ImporteVencido > 0M && det.ImporteVencer > 0M)
                {
                    OcultarMostrarControles(1, true);
                    OcultarMostrarControles(2, true);
                }
                else
                {
                    // ctrl_vencido_10 is hidden when the overdue amount is zero and in
                    // single-column mode, and shown only for a nonzero amount with several
                    // columns.
                    if (det.ImporteVencido == 0M)
                    {
                        ctrl_vencido_10.Visible = false;
                        OcultarMostrarControles(1, false);
                        OcultarMostrarControles(2, true);
                    }
                    else if (!_unaSolaColumna)
                    {
                        ctrl_vencido_10.Visible = true;
                    }
                    else
                    {
                       ctrl_vencido_10.Visible = false;
                    }

                    // When both amounts are zero, this block runs after the one above. Overdue
                    // controls end visible and upcoming controls end hidden.
                    if (det.ImporteVencer == 0M)
                    {
                        ctrl_vencer_10.Visible = false;
                        OcultarMostrarControles(1, true);
                        OcultarMostrarControles(2, false);
                    }
                    else if (!_unaSolaColumna)
                    {
                        ctrl_vencer_10.Visible = true;
                    }
                    else
                    {
                        ctrl_vencer_10.Visible = false;
                    }

                }
            }
            // Incremented on every call, including calls past the last record.
            i++;
        }

        #region Eventos

        /// <summary>
        /// The service is looked up by the object name "ServiciosMovimientoCXC" from the Spring
        /// registry each time the footer is formatted, even when no summary is added.
        /// </summary>
        private void reportFooter1_Format(object sender, System.EventArgs e)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXC _serviciosMovimientoCXC = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXC)(context.GetObject("ServiciosMovimientoCXC"));


            // The summary subreport is attached only when _analisis has rows and _agregarResumen
            // is set. It is a new rptResumenVencimientos bound to the service's summary of
            // _analisis.
            if (_analisis != null)
            {
                if (_analisis.Count > 0)
                {
                    if (_agregarResumen)
                    {

                        System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ResumenVencimiento> resumenDet = _serviciosMovimientoCXC.ObtenerResumenVencimientos(_analisis);
                        rptResumenVencimientos subRptResumenVencimientos1 = new rptResumenVencimientos(true);
                        subRptResumenVencimientos1.DataSource = resumenDet;
                        subRptResumenVencimientos.Report = subRptResumenVencimientos1;

                    }
                }
            }


            // When the grand total string equals the last client's total string, the general
            // totals row only repeats the client footer, so its labels and amounts are hidden.
            string general = string.Format("{0}{1}{2}", txtTotalComprobantes.Text, txtVencidoGeneral.Text, txtVencerGeneral.Text);
            string cliente = string.Format("{0}{1}{2}", txtTotalDocumentos.Text, txtVencidoCliente.Text, txtVencerCliente.Text);
            label24.Visible = !cliente.Equals(general);
            textBox123.Visible = !cliente.Equals(general);
            txtTotalComprobantes.Visible = !cliente.Equals(general);
            txtVencidoGeneral.Visible = !cliente.Equals(general);
            txtVencerGeneral.Visible = !cliente.Equals(general);
            txtSaldoGeneral.Visible = !cliente.Equals(general);

            // decimal.Parse uses the current culture and accepts group separators, so "1,250.00"
            // parses where the comma is the group separator. Empty text hides the box.
            if (!string.IsNullOrEmpty(txtVencidoGeneral.Text))
            {
                if (decimal.Parse(txtVencidoGeneral.Text) == 0)
                {
                    txtVencidoGeneral.Visible = false;
                }
                else
                {
                    txtVencidoGeneral.Visible = true;
                }
            }
            else
            {
                txtVencidoGeneral.Visible = false;
            }

            // When the strings differ, both amount boxes follow the upcoming total alone. For
            // example, overdue "500.00" with upcoming "0.00" hides both, which overrides the
            // overdue check just above.
            if (general != cliente)
            {
                if (!string.IsNullOrEmpty(txtVencerGeneral.Text))
                {
                    if (decimal.Parse(txtVencerGeneral.Text) == 0)
                    {
                        txtVencerGeneral.Visible = false;
                        txtVencidoGeneral.Visible = false;
                    }
                    else
                    {
                        txtVencerGeneral.Visible = true;
                        txtVencidoGeneral.Visible = true;
                    }
                }
                else
                {
                    txtVencidoGeneral.Visible = false;
                    txtVencerGeneral.Visible = false;
                }
            }
            else
            {
                txtVencidoGeneral.Visible = false;
                txtVencerGeneral.Visible = false;
            }




            // With company/branch grouping on, a branch total equal to the grand total means the
            // branch footer already shows it, so the whole general row is hidden.
            string sucursal = string.Format("{0}{1}{2}", txtDocumentosSucursal.Text, txtVencidoSucursal.Text, txtVencerSucursal.Text);

            if (general.Equals(sucursal))
            {
                if (_empSuc)
                {
                    label24.Visible = false;
                    textBox123.Visible = false;
                    txtTotalComprobantes.Visible = false;
                    txtSaldoGeneral.Visible = false;
                    txtVencidoGeneral.Visible = false;
                    txtVencerGeneral.Visible = false;
                }
            }

            // Average days is the day sum over the count. For example, 45 days over 3 documents
            // gives 15, shown as "15". A fraction below one, such as 0.5, shows as ".5". A nonzero
            // day sum with a zero count makes the decimal division throw.
            if(_diasVencidoGen != 0)
            {
                textBox48.Text = (decimal.Parse(_diasVencidoGen.ToString()) / decimal.Parse(_conVencidosGen.ToString()) ).ToString("#,###.##");
            }
            else
            {
                textBox48.Text = "";
            }
            // The sums and counts are reset after use so the next report pass starts from zero.
            _conVencidosGen = 0;
            _diasVencidoGen = 0;

            if (_diasPorVencerGen !=0)
            {
                textBox54.Text = (decimal.Parse(_diasPorVencerGen.ToString()) / decimal.Parse(_conPorVencerGen.ToString())).ToString("#,###.##");               
            }
            else
            {
                textBox54.Text = "";
            }
            _conPorVencerGen = 0;
            _diasPorVencerGen = 0;

            // Single-column mode hides both general amount boxes whatever the checks above
            // decided.
            if (_unaSolaColumna)
            {
                txtVencidoGeneral.Visible = txtVencerGeneral.Visible = false;
            }

        }

        /// <summary>
        /// The company header shows only when both mostrarEmpresa and _empSuc are true. It is
        /// collapsed to zero height only when mostrarEmpresa is false, and the footer follows
        /// _empSuc alone.
        /// </summary>
        private void groupEmpresa_Format(object sender, System.EventArgs e)
        {
            if (mostrarEmpresa)
            {
                groupEmpresa.Visible = _empSuc;
            }
            else
            {
                groupEmpresa.Visible = false;
                groupEmpresa.Height = 0f;
            }




            groupFooterEmpresa.Visible = _empSuc;

            if (!_empSuc)
            {
                groupFooterEmpresa.Height = 0f;
            }


        }

        /// <summary>
        /// ultimaEmpSuc is empty until the first branch header is formatted, so the first branch
        /// never starts on a new page. Later branches do when _saltoHojaEmpresaSucursal is set. The
        /// field then stores the joined company and branch text.
        /// </summary>
        private void groupSucursal_Format(object sender, System.EventArgs e)
        {
            if (_empSuc)
            {
                if (!string.IsNullOrEmpty(ultimaEmpSuc))
                {
                    if (_saltoHojaEmpresaSucursal)
                    {
                        groupSucursal.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                    }
                }
                ultimaEmpSuc = txtEmp.Text + txtSuc.Text;
            }

            groupSucursal.Visible = _empSuc;
            groupFooterSucursal.Visible = _empSuc;

            if (!_empSuc)
            {
                groupFooterSucursal.Height = 0f;
            }

            // Branch-totals mode draws the branch header fields in regular 8-point Arial.
            if (_totalesSucursal)
            {

                txtEmp.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                txtSuc.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                txtNombreSucursal.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// The account header and footer follow _cuenta, and a hidden footer is collapsed so it
        /// leaves no space.
        /// </summary>
        private void groupCuenta_Format(object sender, System.EventArgs e)
        {
            groupCuenta.Visible = _cuenta;
            groupFooterCuenta.Visible = _cuenta;

            if (!_cuenta)
            {
                groupFooterCuenta.Height = 0f;
            }

        }

        /// <summary>
        /// The same show-or-collapse rule is applied to the client group level with _grupoCliente.
        /// </summary>
        private void groupGrupo_Format(object sender, System.EventArgs e)
        {
            groupGrupo.Visible = _grupoCliente;
            groupFooterGrupo.Visible = _grupoCliente;

            if (!_grupoCliente)
            {
                groupFooterGrupo.Height = 0f;
            }

        }

        /// <summary>
        /// The same rule is applied to the vendor level with _vendedor. groupFooterVendedor_Format
        /// may still hide the footer later.
        /// </summary>
        private void groupVendedor_Format(object sender, System.EventArgs e)
        {
            groupVendedor.Visible = _vendedor;
            groupFooterVendedor.Visible = _vendedor;

            if (!_vendedor)
            {
                groupFooterVendedor.Height = 0f;
            }
        }

        /// <summary>
        /// Branch-totals mode always hides the client header. Showing the client name in the detail
        /// hides both the header and the footer, and otherwise the header follows _cliente.
        /// </summary>
        private void groupCliente_Format(object sender, System.EventArgs e)
        {
            if (!_totalesSucursal)
            {
                if (!_mostrarNombreClienteDetalle)
                {
                    this.groupCliente.Visible = _cliente;
                }
                else
                {
                    this.groupCliente.Visible = this.groupFooterCliente.Visible = false;
                }
            }
            else
            {
                this.groupCliente.Visible = false;
            }



            // The credit-conditions box grows and wraps only when conditions are shown, otherwise
            // it stays on one line.
            txt2.CanGrow = _mostrarCondicionesCredito;
            txt2.WordWrap = _mostrarCondicionesCredito;

            txtEmpresaGroup.Visible = !_totales;
            txtSucursalGroup.Visible = !_totales;
            txtCuentaGroup.Visible = !_totales;
            txtGrupoGroup.Visible = !_totales;
            txtSaldoTotal.Visible = !_totales;
            txtEtiquetaSaldo.Visible = !_totales;

            // The description box is narrowed when the suspended label has text, giving that label
            // room on the same line.
            if (string.IsNullOrEmpty(txtClienteSuspendido.Text))
            {
                txtClienteSuspendido.Visible = false;
                txt2.Width = 3.366F;
            }
            else
            {
                txtClienteSuspendido.Visible = true;
                txt2.Width = 2.444F;
            }






            // Text longer than 45 characters is cut to its first 44. For example, 50 characters
            // become 44, while exactly 45 stay whole.
            if (txt2.Text.Length > 45)
            {
                txt2.Text = txt2.Text.Substring(0, 44);
            }

            // In detail mode the group amount boxes show and the vendor boxes txt3 to txt5 are
            // hidden. In totals mode txt3 shows and the group amounts are hidden.
            if (!_totales)
            {
                txt1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                txt2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
                txtImporteVencerGroup.Visible = true;
                txtImporteVencidoGroup.Visible = true;
                txt3.Visible = false;
                txt4.Visible = false;
                txt5.Visible = false;
            }
            else
            {
                txt3.Visible = true;
                txtImporteVencerGroup.Visible = false;
                txtImporteVencidoGroup.Visible = false;
            }

            // Address and phones are hidden only when both flags are off. One flag alone leaves
            // both boxes as they were.
            if (!_agregarDireccion && !_agregarTelefonos )
            {
                txtDireccion.Visible = false;
                txtTelefonos.Visible = false;
            }

            // Height starts at one line and grows with the address and then the phones. The last
            // match wins, so phones give .520 even when an address is also present.
            if (!_mostrarCondicionesCredito)
            {
                groupCliente.Height = 0.104f;

                if (!string.IsNullOrEmpty(txtDireccion.Text))
                {
                    groupCliente.Height = .385F;
                }

                if (!string.IsNullOrEmpty(txtTelefonos.Text))
                {
                    groupCliente.Height = .520F;
                }               
            }

            // The "Vendedor" label is written only when txt5 has text, otherwise txt3 and txt4 are
            // blanked.
            if (string.IsNullOrEmpty(txt5.Text))
            {
                txt3.Text = "";
                txt4.Text = "";
            }
            else
            {
                txt3.Text = "Vendedor";
            }

        }

        /// <summary>
        /// The detail band shows only in totals mode. In multi-column mode, each upcoming control 0
        /// to 13 whose overdue counterpart exists is moved to the top row when ctrl_vencido_0 is
        /// hidden, or to the second row (.17) beneath the overdue row when it is shown.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
            detail.Visible = _totales;

            var pattern1 = "ctrl_vencido_";
            if (!_unaSolaColumna )
            {

            for (int i = 0; i <=13; i++)
            {
                if (this.detail.Controls[pattern1 + i.ToString()] != null)
                {
                    if (!this.detail.Controls["ctrl_vencido_0"].Visible)
                    {
                        this.detail.Controls["ctrl_vencer_" + i.ToString()].Location =
                            new PointF(this.detail.Controls["ctrl_vencer_" + i.ToString()].Location.X, 0);

                        this.detail.Controls["ctrl_vencer_" + i.ToString()].BringToFront();
                        var location1 = this.txt_total_saldo_vencer.Location;
                        this.txt_total_saldo_vencer.Location = new PointF(location1.X, 0);
                    }
                    else
                    {
                        this.detail.Controls["ctrl_vencer_" + i.ToString()].Location =
                            new PointF(this.detail.Controls["ctrl_vencer_" + i.ToString()].Location.X, .17f);

                        this.detail.Controls["ctrl_vencer_" + i.ToString()].BringToFront();
                        var location1 = this.txt_total_saldo_vencer.Location;
                        this.txt_total_saldo_vencer.Location = new PointF(location1.X, 17);
                    }
                }
            }

            }

            // If either first column control is hidden, one row of height .14 is enough. With both
            // shown, multi-column mode doubles the height and hides upcoming controls 0 to 12,
            // while single-column mode keeps one row and moves both totals to the top.
            if (!this.detail.Controls["ctrl_vencido_0"].Visible || !this.detail.Controls["ctrl_vencer_0"].Visible)
            {
                this.detail.Height = .14f;              
            }
            else
            {
                if (!_unaSolaColumna)
                {

                    this.detail.Height = .28f;
                    for (int i = 0; i < 13; i++)
                    {
                        if (this.detail.Controls["ctrl_vencer_" + i.ToString()] != null)
                        {
                            this.detail.Controls["ctrl_vencer_" + i.ToString()].Visible = false;
                        }

                    }

                }
                else
                {

                    this.detail.Height = .14f;
                    var location1 = this.txt_total_saldo_vencer.Location;
                    this.txt_total_saldo_vencer.Location = new PointF(location1.X, 0);

                    var location2 = this.txt_total_saldo_vencido.Location;
                    this.txt_total_saldo_vencido.Location = new PointF(location2.X, 0);
                }
            }

            // Zero or empty totals are blanked in single-column mode. The two assignments at the
            // end make both day boxes visible again, so only the blanking of the text remains.
            if(_unaSolaColumna)
            {
                if(txt_total_saldo_vencer.Text == "0.00" || string.IsNullOrEmpty(txt_total_saldo_vencer.Text))
                {
                    txt_total_saldo_vencer.Text = "";
                    txt_dias_trans_vencer.Visible = false;
                }

                if(txt_total_saldo_vencido.Text == "0.00" || string.IsNullOrEmpty(txt_total_saldo_vencido.Text))
                {
                    txt_total_saldo_vencido.Text = "";
                    txt_dias_trans_vencido.Visible = false;
                }

                txt_dias_trans_vencido.Visible = true;
                txt_dias_trans_vencer.Visible = true;
            }           
            
        }

        /// <summary>
        /// Commas are removed before conversion, so "1,250" becomes 1250. A single document in
        /// totals mode clears the footer texts because its detail line already shows the amount.
        /// More than one sets the labels, with "Total Proveedor" when Tipo is 2 and "Total Cliente"
        /// otherwise.
        /// </summary>
        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTotalDocumentos.Text))
            {
                if (Convert.ToInt32(txtTotalDocumentos.Text.Replace(",","")) == 1 && _totales)
                {
                    if (_totales)
                    {
                        if (!_mostrarNombreClienteDetalle)
                        {
                            groupFooterCliente.Visible = true;
                        }
                        else
                        {
                            groupFooterCliente.Visible = false;
                        }
                    }

                    txtTotalClienteCliente.Text = "";
                    txtDoctosCliente.Text = "";

                    txtTotalDocumentos.Text = "";
                    txtVencidoCliente.Text = "";
                    txtVencerCliente.Text = "";
                }
                else if (Convert.ToInt32(txtTotalDocumentos.Text.Replace(",","")) > 1)
                {
                    txtDoctosCliente.Text = "Comprobantes:";

                    if (Tipo == 2)
                    {
                        txtTotalClienteCliente.Text = "Total Proveedor";
                    }
                    else
                    {
                        txtTotalClienteCliente.Text = "Total Cliente";
                    }


                    if (_totales)
                    {
                        if (!_mostrarNombreClienteDetalle)
                        {
                            groupFooterCliente.Visible = true;
                        }
                        else
                        {
                            groupFooterCliente.Visible = false;
                        }
                    }
                }

            }

         
            

            // Only for this exact ordering string, the client footer shows only when its totals
            // differ from the consignee totals.
            if (ordenado1 == "det.Cliente.Clave con.Clave")
            {
                string vencidoCliente = string.Format("{0}{1}", txtVencidoCliente.Text, txtVencerCliente.Text);
                string vencidoConsignado = string.Format("{0}{1}", txtVencidoConsignado.Text, txtVencerConsignado.Text);

                if (vencidoCliente == vencidoConsignado)
                {
                    groupFooterCliente.Visible = false;                    
                }
                else
                {
                    groupFooterCliente.Visible = true; 
                }
            }


            // Zero or empty client totals are hidden. In single-column mode a nonzero total keeps
            // whatever visibility it already had.
            if (!string.IsNullOrEmpty(txtVencidoCliente.Text))
            {
                if (decimal.Parse(txtVencidoCliente.Text) == 0)
                {
                    txtVencidoCliente.Visible = false;
                }
                else if (!_unaSolaColumna)
                {
                    txtVencidoCliente.Visible = true;
                }
            }
            else
            {
                txtVencidoCliente.Visible = false;
            }

            if (!string.IsNullOrEmpty(txtVencerCliente.Text))
            {
                if (decimal.Parse(txtVencerCliente.Text) == 0)
                {
                    txtVencerCliente.Visible = false;
                }
                else if (!_unaSolaColumna)
                {
                    txtVencerCliente.Visible = true;
                }
            }
            else
            {
                txtVencerCliente.Visible = false;
            }
            
            
        }

        /// <summary>
        /// tipo 1 selects the overdue controls and tipo 2 the upcoming ones, and any other value
        /// only applies the client-name rule at the end. The matching total box is hidden with
        /// several columns and shown with a single column. In multi-column mode, each existing
        /// control numbered 0 to 13 is set to mostrar, and hidden ones have their text cleared,
        /// which requires them to be TextBox controls or the cast throws.
        /// </summary>
        private void OcultarMostrarControles(int tipo, bool mostrar)
        {
            string pattern = string.Empty;

            if (tipo.Equals(1))
            {
                pattern = "ctrl_vencido_";
                if (!_unaSolaColumna)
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
                pattern = "ctrl_vencer_";
                if (!_unaSolaColumna)
                {
                    this.txt_total_saldo_vencer.Visible = false;
                }
                else
                {
                    this.txt_total_saldo_vencer.Visible = true;
                }                    
            }

            if (!_unaSolaColumna )
            {

                if (!string.IsNullOrEmpty(pattern))
                {
                    for (int i = 0; i <=13 ; i++)
                    {
                        if (this.detail.Controls[pattern + i.ToString()] != null)
                        {
                            this.detail.Controls[pattern + i.ToString()].Visible = mostrar;

                            if (!mostrar)
                            {
                                ((DataDynamics.ActiveReports.TextBox)this.detail.Controls[pattern + i.ToString()]).Text = "";
                            }
                        }
                    }
                }
            }

            // When the client name is shown in the detail, columns 3 to 5 of both sets are hidden
            // regardless of mostrar.
            if (this._mostrarNombreClienteDetalle)
            {

                this.ctrl_vencido_3.Visible = this.ctrl_vencido_4.Visible = this.ctrl_vencido_5.Visible = false;
                this.ctrl_vencer_3.Visible = this.ctrl_vencer_4.Visible = this.ctrl_vencer_5.Visible = false;
            }



        }

        private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The client balance is the sum of the overdue and upcoming group amounts, with empty text
        /// counted as zero. For example, "1,200.50" and "300" give "1,500.50".
        /// </summary>
        private void groupCliente_BeforePrint(object sender, System.EventArgs e)
        {
            decimal enTotales1 = this.txtImporteVencidoGroup.Text == "" ? 0M : decimal.Parse(this.txtImporteVencidoGroup.Text);
            decimal nAfiliados1 = this.txtImporteVencerGroup.Text == "" ? 0M : decimal.Parse(this.txtImporteVencerGroup.Text);

            this.txtSaldoTotal.Text = (enTotales1 + nAfiliados1).ToString("#,##0.00");
        }

        #endregion
    }
}
