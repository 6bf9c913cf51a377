/*
 * Lays out an accounts-payable aging report with ActiveReports, showing each supplier's overdue
 * and upcoming amounts under optional company/branch, account, seller and group levels. The
 * constructor rebinds the layout to supplier fields and turns pipe-separated flags into fields.
 * Each group's Format handler reads those flags to show or hide its header and footer. Footer
 * handlers compare concatenated total texts to collapse footers that repeat a lower level, and
 * they add page breaks. rptSaldos_FetchData walks the data source with the counter i and toggles
 * the overdue and upcoming control sets, which detail_Format then positions. The report footer can
 * attach a vencimientos summary subreport built through Spring-resolved services.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Drawing.Imaging;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptSaldosCXP_IVA_Impuesto.
    /// </summary>
    public partial class rptSaldosCXP_IVA_Impuesto : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Turns the shared layout into a supplier report: captions change, and the supplier
        /// grouping, key and name fields are rebound to ProveedorClave and ProveedorNombre, so data
        /// rows must expose those properties.
        /// </summary>
        public rptSaldosCXP_IVA_Impuesto(string extraParams, int idEmpresa, int tipo, IList<AnalisisSaldoDTO> resumenVencimientos = null, IList<AnalisisSaldoCXPDTO> resumenVencimientosCXP = null)
		{
			InitializeComponent();

            textBox66.Text = "Prov";
            txtTotalClienteCliente.Text = "Total Proveedor";
            this.ctrl_vencido_4.DataField = "ProveedorClave";
            this.ctrl_vencer_4.DataField = "ProveedorClave";
            groupCliente.DataField = "ProveedorClave";
            txt3.Text = "Comprador:";
            this.txt1.DataField = "ProveedorClave";
            this.txt2.DataField = "ProveedorNombre";
            this.txt3.Visible = false;

            _analisisCXP = resumenVencimientosCXP;

            IdEmpresa = idEmpresa;

            // A null extraParams passes this test and then throws NullReferenceException at Split.
            // An empty string takes the else branch, which hides every optional grouping and
            // forces the detail lines on.
            if (extraParams != "")
            {
                // Flags must hold at least 12 pipe-separated parts, indices 0 to 11, or the reads
                // below throw IndexOutOfRangeException. Each part must be accepted by
                // Convert.ToBoolean, such as "true" or "False", or a FormatException is raised.
                // For example, a first part "true" and a second part "false" set _totales on and
                // _empSuc off.
                this.extraParams = extraParams.Split('|');

                _totales = Convert.ToBoolean(this.extraParams[0]);
                _empSuc = Convert.ToBoolean(this.extraParams[1]);
                _cuenta = Convert.ToBoolean(this.extraParams[2]);
                _vendedor = Convert.ToBoolean(this.extraParams[3]);
                _cliente = Convert.ToBoolean(this.extraParams[4]);
                _grupoCliente = Convert.ToBoolean(this.extraParams[5]);
                _saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[5]);
                _saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
                _saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);
                _agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
                _agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
                _agregarResumen = Convert.ToBoolean(this.extraParams[11]);

                // Clearing a group's DataField stops ActiveReports from breaking on that field, so
                // a disabled level becomes a single group for the whole report. The matching
                // _Format handler also hides its header and footer.
                if (!_empSuc)
                {
                    groupEmpresa.DataField = "";
                    groupSucursal.DataField = "";
                }
                if (!_cuenta)
                {
                    groupCuenta.DataField = "";
                }
                if (!_vendedor)
                {
                    groupVendedor.DataField = "";
                }
                if (!_cliente)
                {
                    groupCliente.DataField = "";
                }
                if (!_grupoCliente)
                {
                    groupGrupo.DataField = "";
                }
                if (!_agregarDireccion)
                {
                    txtDireccion.Visible = false;
                }
                if (!_agregarTelefonos)
                {
                    txtTelefonos.Visible = false;
                }
                // With the address hidden and the telephones shown, the telephones move into the
                // address position so no blank gap is left in the supplier header.
                if (!_agregarDireccion && _agregarTelefonos)
                {
                    txtTelefonos.Location = txtDireccion.Location;
                }
            }
            else
            {
                groupEmpresa.DataField = "";
                groupSucursal.DataField = "";
                groupCuenta.DataField = "";
                groupVendedor.DataField = "";
                groupCliente.DataField = "";
                groupGrupo.DataField = "";
                // _cliente false makes groupCliente_Format hide the supplier header, while
                // _totales true keeps detail lines visible in detail_Format.
                _cliente = false;
                _totales = true;
                txtDireccion.Visible = false;
                txtTelefonos.Visible = false;
            }
        }

        #region Variables Globales

        /// <summary>
        /// Raw flag parts kept after splitting; only the constructor reads them.
        /// </summary>
        private string[] extraParams;
        //Mostrar totales globales
        private Boolean _totales;
        //Ordenar por empresa-sucursal
        private Boolean _empSuc;
        //Ordenar por cuenta
        private Boolean _cuenta;
        //Ordenar por vendedor
        private Boolean _vendedor;
        //Ordenar por cliente
        private Boolean _cliente;
        //Ordenar por grupo
        private Boolean _grupoCliente;
        //Salto de hoja por grupo de cliente
        private Boolean _saltoHojaGrupoCliente;
        //Salto de hoja por cuenta y vendedor
        private Boolean _saltoHojaCuentaVendedor;
        //Salto de hoja por empresa-sucursal
        private Boolean _saltoHojaEmpresaSucursal;
        //Agregar la dirección del cliente
        private bool _agregarDireccion;
        //Agregar telefonos
        private bool _agregarTelefonos;
        //Agregar el resumen de vencimientos
        private bool _agregarResumen = false;

        /// <summary>
        /// Compared with each row's EmpresaId in rptSaldos_FetchData. Rows of this company set
        /// mostrarEmpresa false, and groupEmpresa_Format then hides the company header.
        /// </summary>
        private int IdEmpresa = 0;
        private bool mostrarEmpresa = true;

        /// <summary>
        /// When _analisis is non-null, reportFooter1_Format uses the receivables summary service.
        /// Otherwise _analisisCXP, taken from the constructor, feeds the payables summary.
        /// </summary>
        private IList<AnalisisSaldoDTO> _analisis = null;
        private IList<AnalisisSaldoCXPDTO> _analisisCXP = null;

        #endregion

        /// <summary>
        /// Footer handlers compare totals as concatenated display texts: overdue "1,200.00" plus
        /// upcoming "300.00" gives "1,200.00300.00". When the company text equals the branch text
        /// and the branch footer shows, the company footer only repeats it and is collapsed.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string totales1 = string.Format("{0}{1}", txtVencidoEmpresa.Text, txtVencerEmpresa.Text);
            string totales2 = string.Format("{0}{1}", txtVencidoSucursal.Text, txtVencerSucursal.Text);

            if (totales2 == totales1 && groupSucursal.Visible)
            {
                groupFooterEmpresa.Visible = false;
                groupFooterEmpresa.Height = 0;
            }

            //Salto de hoja
            if (groupEmpresa.Visible && _saltoHojaEmpresaSucursal)
            {
                // The page break follows the company footer only when company grouping is shown
                // and its page-break flag is on.
                groupFooterEmpresa.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// The branch footer is collapsed when its concatenated totals equal those of a visible
        /// account, group or seller level.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string totales1 = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
            string totales2 = string.Format("{0}{1}", txtVencidoSucursal.Text, txtVencerSucursal.Text);
            string totales3 = string.Format("{0}{1}{2}", txtGrupo.Text, txtVencidoGrupo.Text, txtVencerGrupo.Text);
            string totales4 = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);

            if ((totales2 == totales1 && groupCuenta.Visible) || (totales2 == totales3 && groupGrupo.Visible) || (totales2 == totales4 && groupVendedor.Visible))
            {
                groupFooterSucursal.Visible = false;
                groupFooterSucursal.Height = 0;
            }
        }

        /// <summary>
        /// The account footer hides when a visible group or seller level shows the same totals. Its
        /// page-break flag is shared with the seller footer.
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            string totales1 = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);
            string totales2 = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
            string totales3 = string.Format("{0}{1}", txtVencidoGrupo.Text, txtVencerGrupo.Text);

            if ((totales2 == totales3 && groupGrupo.Visible) || (totales2 == totales1 && groupVendedor.Visible))
            {
                groupFooterCuenta.Visible = false;
                groupFooterCuenta.Height = 0;
            }

            //Salto de hoja
            if (groupCuenta.Visible && _saltoHojaCuentaVendedor)
            {
                groupFooterCuenta.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// Compares the group totals with the account and supplier texts, and collapses the footer
        /// on a match with a visible level.
        /// </summary>
        private void groupFooterGrupo_Format(object sender, EventArgs e)
        {
            string totales1 = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
            string totales2 = string.Format("{0}{1}", txtVencidoGrupo.Text, txtVencerGrupo.Text);
            string totales3 = string.Format("{0}{1}", txtVencidoCliente.Text, txtVencerCliente.Text);

            if ((totales2 == totales1 && groupGrupo.Visible) || (totales2 == totales3 && groupCliente.Visible))
            {
                groupFooterGrupo.Visible = false;
                groupFooterGrupo.Height = 0;
            }

            //Salto de hoja
            if (groupGrupo.Visible && _saltoHojaGrupoCliente)
            {
                groupFooterGrupo.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// The seller footer collapses only when both seller and supplier levels show and their
        /// totals are identical, for example a seller with a single supplier.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            string totales1 = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);
            string totales3 = string.Format("{0}{1}", txtVencidoCliente.Text, txtVencerCliente.Text);
            if (totales1 == totales3 && groupVendedor.Visible && groupCliente.Visible)
            {
                groupFooterVendedor.Visible = false;
                groupFooterVendedor.Height = 0;
            }

            //Salto de hoja
            if (groupVendedor.Visible && _saltoHojaCuentaVendedor)
            {
                groupFooterVendedor.NewPage = NewPage.After;
            }
        }


        private int i = 0;
        /// <summary>
        /// Runs once per record fetch. It reads the row at position i, records whether its company
        /// matches IdEmpresa, and toggles the overdue and upcoming control sets before
        /// detail_Format lays them out.
        /// </summary>
        private void rptSaldos_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The data source must be an IList<object> holding AnalisisSaldoCXPDTO items; any
            // other type makes these casts throw InvalidCastException.
            int cuentas = ((IList<object>)((ActiveReport)sender).DataSource).Count;
            if (i < cuentas)
            {
                AnalisisSaldoCXPDTO row = (AnalisisSaldoCXPDTO)((IList<object>)((ActiveReport)sender).DataSource)[i];

                if (this.IdEmpresa == row.EmpresaId)
                {
                    this.mostrarEmpresa = false;
                }
                else
                {
                    this.mostrarEmpresa = true;
                }

                // Both amounts positive shows both sets. Otherwise a zero overdue amount hides the
                // overdue set; both zero also takes that branch and shows only the upcoming set. A
                // zero upcoming amount hides the upcoming set: ImporteVencido 500 with
                // ImporteVencer 0 shows only the overdue line. If neither amount is zero and one
                // is negative, visibility stays as the previous row left it.
                if (row.ImporteVencido > 0 && row.ImporteVencer > 0)
                {
                    OcultarMostrarControles(1, true);
                    OcultarMostrarControles(2, true);                    
                }
                else
                {
                    if (row.ImporteVencido == 0)
                    {
                        OcultarMostrarControles(1, false);
                        OcultarMostrarControles(2, true);
                    }
                    else if (row.ImporteVencer == 0)
                    {
                        OcultarMostrarControles(1, true);
                        OcultarMostrarControles(2, false);
                    }
                }
            }
            // The counter advances even past the end, so calls beyond the last row change nothing.
            i++;
        }

        /// <summary>
        /// Resolves the service objects by name from the Spring application context each time the
        /// footer formats; a missing definition makes GetObject fail before any footer text is
        /// compared.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            // Definir variables
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC servicioMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            //resumen cxp
            IServiciosMovimientoCXP servicioMovimientoCXP = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
            IList<ResumenVencimiento> resumenVencimientos;
            rptResumenVencimientos rptResumen;

            // Validar que existan datos
            if (_analisis != null)
            {
                if (_analisis.Count > 0)
                {
                    // The summary subreport is attached only when the resumen flag is on and the
                    // list has rows. The receivables list wins when it is set, and the payables
                    // list is used only when it is null.
                    if (_agregarResumen)
                    {
                        // Obtener el resumen de vencimientos
                        resumenVencimientos = servicioMovimientoCXC.ObtenerResumenVencimientos(_analisis);

                        // Inicializar el informe del resumen de vencimientos
                        rptResumen = new rptResumenVencimientos(true);
                        rptResumen.DataSource = resumenVencimientos;
                        subRptResumenVencimientos.Report = rptResumen;
                    }
                }
            }
            else
            {
                if (_analisisCXP != null)
                {
                    if (_analisisCXP.Count > 0)
                    {
                        if (_agregarResumen)
                        {
                            // Obtener el resumen de vencimientos
                            resumenVencimientos = servicioMovimientoCXP.ObtenerResumenVencimientos(_analisisCXP);

                            // Inicializar el informe del resumen de vencimientos
                            rptResumen = new rptResumenVencimientos(true);
                            rptResumen.DataSource = resumenVencimientos;
                            subRptResumenVencimientos.Report = rptResumen;
                        }
                    }
                }
            }

            // When the grand count and totals read the same as the supplier footer texts, the
            // grand count controls are hidden as a repeat; any difference keeps all three shown.
            string totales1 = string.Format("{0}{1}{2}", txtTotalComprobantes.Text, txtVencidoCliente.Text, txtVencerCliente.Text);
            string totales2 = string.Format("{0}{1}{2}", txtTotalDocumentos.Text, txtVencidoGeneral.Text, txtVencerGeneral.Text);
            label24.Visible = !totales2.Equals(totales1);
            textBox123.Visible = !totales2.Equals(totales1);
            txtTotalComprobantes.Visible = !totales2.Equals(totales1);
        }

        /// <summary>
        /// Branch, account and group texts of the previous supplier header, kept so that heading
        /// prints only when it changes.
        /// </summary>
        private string ultimoGrupo = string.Empty;

        /// <summary>
        /// The company header shows only when company/branch grouping is on and the current row's
        /// company differs from IdEmpresa; the footer follows _empSuc alone. mostrarEmpresa
        /// reflects the most recently fetched row.
        /// </summary>
        private void groupEmpresa_Format(object sender, EventArgs e)
        {

            if (this.mostrarEmpresa == true)
            {
                groupEmpresa.Visible = _empSuc;
            }
            else
            {
                groupEmpresa.Visible = false;
                groupEmpresa.Height = 0;
            }

            groupFooterEmpresa.Visible = _empSuc;

            if (!_empSuc)
            {
                groupFooterEmpresa.Height = 0;
            }
        }

        /// <summary>
        /// The branch, account, group and seller handlers share one pattern: header and footer
        /// follow their flag, and a disabled footer also gets height 0 so it takes no space.
        /// </summary>
        private void groupSucursal_Format(object sender, EventArgs e)
        {
            groupSucursal.Visible = _empSuc;
            groupFooterSucursal.Visible = _empSuc;

            if (!_empSuc)
            {
                groupFooterSucursal.Height = 0;
            }
        }

        private void groupCuenta_Format(object sender, EventArgs e)
        {
            groupCuenta.Visible = _cuenta;
            groupFooterCuenta.Visible = _cuenta;
            if (!_cuenta)
            {
                groupFooterCuenta.Height = 0;
            }
        }

        private void groupGrupo_Format(object sender, EventArgs e)
        {
            groupGrupo.Visible = _grupoCliente;
            groupFooterGrupo.Visible = _grupoCliente;

            if (!_grupoCliente)
            {
                groupFooterGrupo.Height = 0;
            }
        }

        private void groupVendedor_Format(object sender, EventArgs e)
        {
            groupVendedor.Visible = _vendedor;
            groupFooterVendedor.Visible = _vendedor;

            if (!_vendedor)
            {
                groupFooterVendedor.Height = 0;
            }
        }

        /// <summary>
        /// Shows the branch, account and group line in the supplier header only when that
        /// combination changed since the previous supplier and group sorting is on. Otherwise the
        /// header shrinks to its one-line height of 0.104.
        /// </summary>
        private void groupCliente_Format(object sender, EventArgs e)
        {
            groupCliente.Visible = _cliente;

            string grupo = string.Format("{0}{1}{2}", txtSucursal.Text, txtCuenta.Text, txtGrupo.Text);
            
            if (grupo == ultimoGrupo || _grupoCliente == false)
            {
                txtSucursal.Visible = false;
                txtCuenta.Visible = false;
                txtGrupo.Visible = false;

                // Address and telephone fields are hidden here only when both options are off,
                // matching the constructor setting.
                if (_agregarDireccion == false && _agregarTelefonos == false)
                {
                    txtDireccion.Visible = false;
                    txtTelefonos.Visible = false;
                }
                groupCliente.Height = 0.104f;
            }
            else
            {
                txtSucursal.Visible = true;
                txtCuenta.Visible = true;
                txtGrupo.Visible = true;

                groupCliente.Height = 0.240f;
            }


            // The "Comprador:" caption set in the constructor appears only when txt5 carries a
            // value.
            if (string.IsNullOrEmpty(txt5.Text))
            {
                this.txt3.Visible = false;
            }
            else
            {
                this.txt3.Visible = true;
            }

            ultimoGrupo = grupo;

            // These height checks run in order, and later ones override earlier ones. Address text
            // other than the bare caption gives 0.385, and telephone text gives 0.52, even after
            // the collapse above; with both present the height ends at 0.52.
            if (txtDireccion.Text!="Dirección:")
            {
                groupCliente.Height = 0.385f;
            }

            if (txtTelefonos.Text != "Teléfonos:")
            {
                groupCliente.Height = 0.52f;
            }
        }

        /// <summary>
        /// Lays out the detail after rptSaldos_FetchData has set control visibility. It needs
        /// ctrl_vencido_0 and ctrl_vencer_0 to exist, and each ctrl_vencido_x to have a
        /// ctrl_vencer_x partner, or the indexer yields null and the Location access throws.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            detail.Visible = _totales;

            string nombreControl = "ctrl_vencido_";
            // With the overdue line hidden, the upcoming controls rise to the top at y 0;
            // otherwise they sit on the second line at 0.170.
            for (int x = 0; x <= 13; x++)
            {
                if (detail.Controls[nombreControl + x] != null)
                {
                    if (detail.Controls["ctrl_vencido_0"].Visible == false)
                    {
                        detail.Controls["ctrl_vencer_" + x].Location = new PointF(detail.Controls["ctrl_vencer_" + x].Location.X, 0);
                    }
                    else
                    {
                        detail.Controls["ctrl_vencer_" + x].Location = new PointF(detail.Controls["ctrl_vencer_" + x].Location.X, 0.170f);
                    }
                }
            }

            // One visible set gives a single-line height of 0.14, raised to 0.280 when
            // ctrl_vencido_13 holds 9 or more characters. With both sets visible the height is
            // 0.280, and upcoming controls 0 to 8 are hidden, so only indices 9 and up can show on
            // the second line.
            if (detail.Controls["ctrl_vencido_0"].Visible == false || detail.Controls["ctrl_vencer_0"].Visible == false)
            {
                if (ctrl_vencido_13.Text.Length < 9)
                {
                    detail.Height = 0.14f;
                }
                else
                {
                    detail.Height = 0.280f;
                }
            }
            else
            {
                detail.Height = 0.280f;
                
                for (int x = 0; x < 9; x++)
                {
                    if (detail.Controls["ctrl_vencer_" + x] != null)
                    {
                        detail.Controls["ctrl_vencer_" + x].Visible = false;
                    }
                }
            }

            // Column 12 prints blank instead of a zero amount.
            if (ctrl_vencido_12.Text == "0.00")
            {
                ctrl_vencido_12.Text = "";
            }
            if (ctrl_vencer_12.Text == "0.00")
            {
                ctrl_vencer_12.Text = "";
            }
        }

        /// <summary>
        /// txtTotalDocumentos holds the document count with group separators, so "1,234" becomes
        /// 1234; non-numeric text throws FormatException. A single document with detail lines on
        /// blanks the captions and totals but keeps a 0.20 strip. More than one sets the captions
        /// and a 0.35 height. A count of 0, or 1 with _totales off, leaves the footer unchanged.
        /// </summary>
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTotalDocumentos.Text))
            {
                if (Convert.ToInt32(txtTotalDocumentos.Text.Replace(",", "")) == 1 && _totales == true)
                {
                    this.groupFooterCliente.Visible = true;
                    this.groupFooterCliente.Height = 0.20f;
                    this.txtTotalClienteCliente.Text = "";
                    this.txtDoctosCliente.Text = "";
                    this.txtTotalDocumentos.Text = "";
                    this.txtVencidoCliente.Text = "";
                    this.textBox4.Text = "";
                    this.txtVencerCliente.Text = "";
                }
                else if (Convert.ToInt32(txtTotalDocumentos.Text.Replace(",", "")) > 1)
                {
                    this.txtDoctosCliente.Text = "Comprobantes:";
                    this.txtTotalClienteCliente.Text = "Proveedor";
                    this.groupFooterCliente.Visible = true;
                    this.groupFooterCliente.Height = 0.35f;
                }
            }

            // Supplier overdue and upcoming totals are hidden when empty or zero, including texts
            // blanked just above. decimal.Parse uses the current culture, so the text must match
            // its number format.
            if (!string.IsNullOrEmpty(txtVencidoCliente.Text))
            {
                if (decimal.Parse(txtVencidoCliente.Text) == 0)
                {
                    txtVencidoCliente.Visible = false;
                }
                else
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
                else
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
        /// Shows or hides every existing control of one set, ctrl_vencido_0..13 or
        /// ctrl_vencer_0..13, and skips indices that are missing. Any tipo other than 1 or 2 leaves
        /// all controls unchanged.
        /// </summary>
        private void OcultarMostrarControles(int tipo, bool mostrar)
        {
            //1 Ocultar vencido
            //2 Ocultar por vencer
            String tipoMostrar = String.Empty;

            if (tipo.Equals(1))
            {
                tipoMostrar = "ctrl_vencido_";
            }
            else if (tipo.Equals(2))
            {
                tipoMostrar = "ctrl_vencer_";
            }

            if (!String.IsNullOrEmpty(tipoMostrar))
            {
                for (int x = 0; x <= 13; x++)
                {
                    if (detail.Controls[tipoMostrar + x] != null)
                    {
                        detail.Controls[tipoMostrar + x].Visible = mostrar;
                    }
                }
            }
        }
    }
}
