/*
 * Builds a payables-balance report on ActiveReports. The constructor rebinds the layout to
 * provider fields and turns the nested empresa, sucursal, cuenta, vendedor, grupo and cliente
 * groupings on or off from a pipe-separated flag string. During the run, FetchData walks the
 * records with a shared counter to decide whether the company header shows and which amount rows
 * each detail needs. Header Format handlers reset section visibility from the flags; footer Format
 * handlers then hide subtotals whose printed amounts repeat the level inside them and add page
 * breaks. The report footer attaches an optional maturity summary subreport and hides grand totals
 * that repeat or are zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptSaldosCXP.
    /// </summary>
    public partial class rptSaldosCXP : ActiveReport
    {
        #region Variables
        /// <summary>
        /// Holds the pipe-separated constructor flags after splitting. Positions 0 to 7 and 9 to 11
        /// are read, so any non-empty string must have at least twelve parts, or indexing throws.
        /// </summary>
        private string[] extraParams;

        /// <summary>
        /// When false, detail_Format hides every detail row and only group headers and footers
        /// print.
        /// </summary>
        bool _totales;
        private bool _empSuc;
        private bool _cuenta;
        private bool _vendedor;
        private bool _cliente;
        private bool _grupoCliente;
        /// <summary>
        /// Filled from the same position (5) as _grupoCliente, so grouping by client group and
        /// breaking the page after it are always on or off together.
        /// </summary>
        private bool _saltoHojaGrupoCliente;
        private bool _saltoHojaCuentaVendedor;
        private bool _saltoHojaEmpresaSucursal;
        private bool _agregarDireccion;
        private bool _agregarTelefonos;
        private bool _agregarResumen = false;
        /// <summary>
        /// Company id passed to the constructor; records with this EmpresaId get no company header.
        /// </summary>
        private int IdEmpresa = 0;
        /// <summary>
        /// Set by rptSaldos_FetchData for the current record and read afterwards by
        /// groupEmpresa_Format. It therefore depends on FetchData running before the header
        /// formats.
        /// </summary>
        private bool mostrarEmpresa = true;
        /// <summary>
        /// Concatenated sucursal, cuenta and grupo text of the previous client header. An unchanged
        /// value means those fields are not reprinted.
        /// </summary>
        private string ultimoGrupo = string.Empty;
        /// <summary>
        /// When non-null, the footer builds the maturity summary from this list through the CXC
        /// service, and _analisisCXP is not consulted.
        /// </summary>
        private IList<AnalisisSaldoDTO> _analisis = null;
        private IList<AnalisisSaldoCXPDTO> _analisisCXP = null;
        /// <summary>
        /// Index of the record being fetched, assuming one FetchData call per record in order. It
        /// lives on the instance and is only ever incremented.
        /// </summary>
        int i = 0;

        #endregion
        #region Designer
        /// <summary>
        /// Designer sections and controls. Several are looked up by name string in detail_Format,
        /// so renaming them breaks those lookups silently or with a null reference.
        /// </summary>
        private Detail detail;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupCuenta;
        private GroupFooter groupFooterCuenta;
        private GroupHeader groupGrupo;
        private GroupFooter groupFooterGrupo;
        private TextBox txtHeaderEmpresa;
        private TextBox txtEmpresa;
        private GroupHeader groupVendedor;
        private GroupFooter groupFooterVendedor;
        /// <summary>
        /// The ctrl_vencido_N controls form the overdue row of the detail. Each one is paired by
        /// its numeric suffix N (0 to 13) with a ctrl_vencer_N control on the not-yet-due row.
        /// </summary>
        private TextBox ctrl_vencido_0;
        private TextBox ctrl_vencido_1;
        private TextBox ctrl_vencido_2;
        private TextBox ctrl_vencido_3;
        private TextBox ctrl_vencido_4;
        private TextBox ctrl_vencido_5;
        private TextBox ctrl_vencido_6;
        private TextBox ctrl_vencido_7;
        private TextBox ctrl_vencido_9;
        private GroupFooter groupFooterCliente;
        private GroupHeader groupCliente;
        private TextBox txt1;
        private TextBox txt2;
        private TextBox textBox23;
        private TextBox textBox26;
        private TextBox textBox35;
        private TextBox textBox32;
        private TextBox textBox29;
        private Label label24;
        private TextBox txtTotalDocumentos;
        private TextBox txtDireccion;
        private TextBox txtTelefonos;
        private TextBox txt4;
        private TextBox txt5;
        private TextBox txtTotalComprobantes;
        private TextBox textBox33;
        private TextBox textBox31;
        private TextBox textBox30;
        private TextBox textBox28;
        private TextBox textBox27;
        private TextBox txtTotalClienteCliente;
        private TextBox textBox41;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox txt3;
        private TextBox textBox37;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox65;
        private TextBox textBox66;
        private TextBox textBox67;
        private TextBox textBox68;
        private TextBox textBox69;
        private TextBox textBox70;
        private TextBox textBox71;
        private TextBox txtSaldoGeneral;
        private TextBox textBox123;
        private TextBox textBox122;
        private TextBox textBox121;
        private TextBox textBox120;
        private TextBox textBox119;
        private TextBox textBox118;
        private TextBox txtDoctosCliente;
        private TextBox textBox10;
        private TextBox textBox12;
        private TextBox ctrl_vencido_10;
        private TextBox txtVencidoGeneral;
        private TextBox txtVencerGeneral;
        private TextBox txtVencidoEmpresa;
        private TextBox txtVencerEmpresa;
        private TextBox txtVencidoSucursal;
        private TextBox txtVencerSucursal;
        private TextBox txtVencidoCuenta;
        private TextBox txtVencidoGrupo;
        private TextBox txtVencerGrupo;
        private TextBox txtVendedorVencido;
        private TextBox txtVendedorVencer;
        private TextBox txtVencidoCliente;
        private TextBox txtVencerCliente;
        /// <summary>
        /// Not-yet-due counterparts of ctrl_vencido_N. detail_Format moves and hides them by
        /// building the name "ctrl_vencer_" + N.
        /// </summary>
        private TextBox ctrl_vencer_0;
        private TextBox ctrl_vencer_1;
        private TextBox ctrl_vencer_2;
        private TextBox ctrl_vencer_3;
        private TextBox ctrl_vencer_4;
        private TextBox ctrl_vencer_5;
        private TextBox ctrl_vencer_7;
        private TextBox ctrl_vencer_8;
        private TextBox ctrl_vencer_9;
        private TextBox ctrl_vencer_10;
        private TextBox ctrl_vencer_11;
        private TextBox ctrl_vencer_6;
        private TextBox textBox4;
        private TextBox textBox17;
        private TextBox textBox9;
        private TextBox textBox6;
        private TextBox textBox5;
        private TextBox textBox3;
        private TextBox ctrl_vencido_8;
        private TextBox txtSucursal;
        private TextBox txtCuenta;
        private TextBox txtGrupo;
        private TextBox txtVencerCuenta;
        private TextBox ctrl_vencido_11;
        private TextBox textBox1;
        private TextBox textBox2;
        private SubReport subRptResumenVencimientos;
        private TextBox ctrl_vencido_13;
        private TextBox ctrl_vencer_13;
        private TextBox textBox11;
        private TextBox ctrl_vencido_12;
        private TextBox ctrl_vencer_12;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox13;
        private TextBox lblNombreCliente;
        private TextBox textBox21;
        private TextBox textBox14;
        private TextBox textBox24;
        private TextBox textBox22;
        private TextBox textBox20;
        private TextBox textBox19;
        private TextBox textBox18;
        private TextBox textBox16;
        private TextBox textBox15;
        private TextBox textBox25;
        private TextBox textBox34;
        private TextBox textBox36;
        private TextBox textBox38;
        private TextBox textBox39;
        private TextBox textBox40;
        private TextBox txtEtiquetaSaldo;
        private TextBox textBox48;
        private TextBox textBox42;
        private TextBox textBox46;
        private TextBox textBox45;
        private TextBox textBox44;
        private TextBox textBox43;
        private TextBox textBox50;
        private TextBox textBox47;
        private TextBox textBox49;
        private TextBox textBox51;
        #endregion


        /// <summary>
        /// extraParams is a '|' list of "True"/"False" values parsed with Convert.ToBoolean, so
        /// other text throws FormatException. Only the exact empty string selects the default
        /// layout. resumenVencimientosCXP feeds the optional summary subreport.
        /// </summary>
        public rptSaldosCXP(string extraParams, int idEmpresa, IList<AnalisisSaldoCXPDTO> resumenVencimientosCXP = null)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

                // Relabels the layout for providers and keys the cliente grouping and its fields
                // on ProveedorClave. txt3 starts hidden, but groupCliente_Format later shows it
                // again whenever txt5 has text.
                textBox66.Text = "Prov";
                txtTotalClienteCliente.Text = "Total Proveedor";
                ctrl_vencido_4.DataField = "ProveedorClave";
                ctrl_vencer_4.DataField = "ProveedorClave";
                groupCliente.DataField = "ProveedorClave";
                this.txt3.Text = "Comprador:";
                txt1.DataField = "ProveedorClave";
                txt2.DataField = "ProveedorNombre";
                this.txt3.Visible = false;

            this._analisisCXP = resumenVencimientosCXP;
            IdEmpresa = idEmpresa;
            // Each grouping flag that is false clears that group's DataField. An empty DataField
            // gives the group no break key, so it no longer splits the data.
            if (extraParams != "")
            {
                this.extraParams = extraParams.Split('|');
                _totales = Convert.ToBoolean(this.extraParams[0]);
                _empSuc = Convert.ToBoolean(this.extraParams[1]);
                _cuenta = Convert.ToBoolean(this.extraParams[2]);
                _vendedor = Convert.ToBoolean(this.extraParams[3]);
                _cliente = Convert.ToBoolean(this.extraParams[4]);
                _grupoCliente = Convert.ToBoolean(this.extraParams[5]);
                // Index 8 is skipped; the address, phone and summary flags come from positions 9,
                // 10 and 11.
                _saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[5]);
                _saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
                _saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);
                _agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
                _agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
                _agregarResumen = Convert.ToBoolean(this.extraParams[11]);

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
                // With phones but no address, the phone box takes the address box's position so no
                // blank line is left above it.
                if (!_agregarDireccion && _agregarTelefonos)
                {
                    txtTelefonos.Location = txtDireccion.Location;
                }
            }
            else
            {
                // Default layout with no flags: no grouping, detail rows shown, and address and
                // phones hidden.
                groupEmpresa.DataField = "";
                groupSucursal.DataField = "";
                groupCuenta.DataField = "";
                groupVendedor.DataField = "";
                groupCliente.DataField = "";
                groupGrupo.DataField = "";
                _cliente = false;
                _totales = true;
                txtDireccion.Visible = false;
                txtTelefonos.Visible = false;
            }
        }

        /// <summary>
        /// Hides the company subtotal when its printed overdue and not-yet-due text matches the
        /// branch subtotal and branches are shown. For example, "1,500.00" plus "0.00" on both
        /// levels gives equal strings, so only the branch line remains. Setting Height to 0 also
        /// removes the footer's space.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string _vencidoEmpresa = string.Format("{0}{1}", txtVencidoEmpresa.Text, txtVencerEmpresa.Text);
            string _vencidoSucursal = string.Format("{0}{1}", txtVencidoSucursal.Text, txtVencerSucursal.Text);
            if (_vencidoSucursal == _vencidoEmpresa && groupSucursal.Visible)
            {
                groupFooterEmpresa.Visible = false;
                groupFooterEmpresa.Height = 0.0f;
            }

            // NewPage.After starts the next company or branch on a fresh page once this footer
            // prints.
            if (groupEmpresa.Visible && _saltoHojaEmpresaSucursal)
            {
                groupFooterEmpresa.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// Hides the branch subtotal when it repeats the account, group or seller subtotal and that
        /// inner group is visible. The group string also includes txtGrupo text, so that comparison
        /// only matches when the concatenated texts coincide.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string strvencidoCuenta = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
            string strvencidoSucursal = string.Format("{0}{1}", txtVencidoSucursal.Text, txtVencerSucursal.Text);
            string strSaldoGrupo = string.Format("{0}{1}{2}", txtGrupo.Text, txtVencidoGrupo.Text, txtVencerGrupo.Text);
            string strSaldoVendedor = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);
            if ((strvencidoSucursal == strvencidoCuenta && groupCuenta.Visible)
                || (strvencidoSucursal == strSaldoGrupo && groupGrupo.Visible)
                || (strvencidoSucursal == strSaldoVendedor && groupVendedor.Visible))
            {
                groupFooterSucursal.Visible = false;
                groupFooterSucursal.Height = 0.0f;
            }

        }

        /// <summary>
        /// Hides the account subtotal when it equals the grupo or vendedor subtotal shown inside
        /// it. The page-break flag is shared with the vendedor footer.
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            string _vencidoVendedor = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);
            string _vencidoCuenta = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
            string _vencidoGrupo = string.Format("{0}{1}", txtVencidoGrupo.Text, txtVencerGrupo.Text);
            if ((_vencidoCuenta == _vencidoGrupo && groupGrupo.Visible)
                || (_vencidoCuenta == _vencidoVendedor && groupVendedor.Visible))
            {
                groupFooterCuenta.Visible = false;
                groupFooterCuenta.Height = 0.0f;
            }

            if (groupCuenta.Visible && _saltoHojaCuentaVendedor)
            {
                groupFooterCuenta.NewPage = NewPage.After;
            }

        }

        /// <summary>
        /// Hides the grupo subtotal when it matches the cuenta subtotal (checked while groupGrupo
        /// is visible) or the cliente subtotal (checked while groupCliente is visible).
        /// </summary>
        private void groupFooterGrupo_Format(object sender, EventArgs e)
        {
            string _vencidoCuenta = string.Format("{0}{1}", txtVencidoCuenta.Text, txtVencerCuenta.Text);
            string _vencidoGrupo = string.Format("{0}{1}", txtVencidoGrupo.Text, txtVencerGrupo.Text);
            string _vencidoCliente = string.Format("{0}{1}", txtVencidoCliente.Text, txtVencerCliente.Text);
            if ((_vencidoGrupo == _vencidoCuenta && groupGrupo.Visible)
                || (_vencidoGrupo == _vencidoCliente && groupCliente.Visible))
            {
                groupFooterGrupo.Visible = false;
                groupFooterGrupo.Height = 0.0f;
            }

            if (groupGrupo.Visible && _saltoHojaGrupoCliente)
            {
                groupFooterGrupo.NewPage = NewPage.After;
            }
        }

        /// <summary>
        /// The seller subtotal is hidden only when both the seller and client groups are visible
        /// and the client subtotal text is identical.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            string _vencidoVendedor = string.Format("{0}{1}", txtVendedorVencido.Text, txtVendedorVencer.Text);
            string _vencidoCliente = string.Format("{0}{1}", txtVencidoCliente.Text, txtVencerCliente.Text);
            if (_vencidoVendedor == _vencidoCliente && groupVendedor.Visible && groupCliente.Visible)
            {
                groupFooterVendedor.Visible = false;
                groupFooterVendedor.Height = 0.0f;
            }

            if (groupVendedor.Visible && _saltoHojaCuentaVendedor)
            {
                groupFooterVendedor.NewPage = NewPage.After;
            }

        }

        /// <summary>
        /// Reads the DataSource as IList&lt;object&gt; and uses the field i, not the event
        /// arguments, to find the current record. Once i reaches the count, nothing is evaluated,
        /// but i keeps rising.
        /// </summary>
        private void rptSaldos_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
            int count = ((IList<object>)((ActiveReport)sender).DataSource).Count;

            if (i < count)
            {
                AnalisisSaldoCXPDTO analisisSaldo = (AnalisisSaldoCXPDTO)((IList<object>)((ActiveReport)sender).DataSource)[i];

                // Flags whether the company header is needed. groupEmpresa_Format hides it when
                // this record belongs to the company passed to the constructor.
                if (IdEmpresa == analisisSaldo.EmpresaId)
                {
                    mostrarEmpresa = false;
                }
                else
                {
                    mostrarEmpresa = true;
                }



                // Chooses the detail rows: set 1 goes with the overdue amount and set 2 with the
                // not-yet-due amount. For example, vencido 0 and vencer 250 gives
                // (1,false),(2,true). A negative amount that is not zero on either side matches no
                // branch and leaves the previous record's settings in place.
                if (analisisSaldo.ImporteVencido > 0 && analisisSaldo.ImporteVencer > 0)
                {
                    OcultarMostrarControles(1, true);
                    OcultarMostrarControles(2, true);
                }
                else 
                    if (analisisSaldo.ImporteVencido == 0)
                    {
                        OcultarMostrarControles(1, false);
                        OcultarMostrarControles(2, true);
                    }
                    else if (analisisSaldo.ImporteVencer == 0)
                        {
                            OcultarMostrarControles(1, true);
                            OcultarMostrarControles(2, false);
                        }
                        
            }
            i++;
        }

        /// <summary>
        /// Runs once at the end of the report. Both services are resolved from the Spring context
        /// by name on every call, even if no summary is built.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosMovimientoCXC serviciosMovCXC = (IServiciosMovimientoCXC)applicationContext.GetObject("ServiciosMovimientoCXC");
            IServiciosMovimientoCXP serviciosMovCXP = (IServiciosMovimientoCXP)applicationContext.GetObject("ServiciosMovimientoCXP");
            IList<ResumenVencimiento> resumenVencimientos;
            rptResumenVencimientos rptResumen;
            // The summary subreport is attached only when the chosen list is non-empty and flag 11
            // was true. Otherwise the subreport control keeps no report.
            if (_analisis != null)
            {
                if (_analisis.Count > 0)
                {
                    if (_agregarResumen)
                    {
                        resumenVencimientos = serviciosMovCXC.ObtenerResumenVencimientos(_analisis);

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
                            resumenVencimientos = serviciosMovCXP.ObtenerResumenVencimientos(_analisisCXP);

                            rptResumen = new rptResumenVencimientos(true);
                            rptResumen.DataSource = resumenVencimientos;
                            subRptResumenVencimientos.Report = rptResumen;
                        }
                    }
                }
            }

            // If the grand total line's text (count plus overdue plus not-yet-due) matches the
            // last client footer's text, the grand total repeats a single provider's totals and is
            // hidden.
            string strTotalCobro = string.Format("{0}{1}{2}", txtTotalComprobantes.Text, txtVencidoCliente.Text, txtVencerCliente.Text);
            string strTotalDocumentos = string.Format("{0}{1}{2}", txtTotalDocumentos.Text, txtVencidoGeneral.Text, txtVencerGeneral.Text);
            label24.Visible = !strTotalDocumentos.Equals(strTotalCobro);
            textBox123.Visible = !strTotalDocumentos.Equals(strTotalCobro);
            txtTotalComprobantes.Visible = !strTotalDocumentos.Equals(strTotalCobro);
            txtVencidoGeneral.Visible = !strTotalDocumentos.Equals(strTotalCobro);
            txtVencerGeneral.Visible = !strTotalDocumentos.Equals(strTotalCobro);

            // This check runs after the equality check and decides the final visibility of the two
            // general amounts. A nonzero amount is shown even when the line was hidden above; an
            // empty or zero amount is hidden. decimal.Parse uses the current culture and throws on
            // non-numeric text.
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

            if (!string.IsNullOrEmpty(txtVencerGeneral.Text))
            {
                if (decimal.Parse(txtVencerGeneral.Text) == 0)
                {
                    txtVencerGeneral.Visible = false;
                }
                else
                {
                    txtVencerGeneral.Visible = true;
                }
            }
            else
            {
                txtVencerGeneral.Visible = false;
            }

        }

        /// <summary>
        /// mostrarEmpresa comes from the record most recently fetched. When the header is
        /// suppressed, its height is collapsed so it takes no space.
        /// </summary>
        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            if (mostrarEmpresa)
            {
                groupEmpresa.Visible = _empSuc;
            }
            else
            {
                groupEmpresa.Visible = false;
                groupEmpresa.Height = 0.0f;
            }

            // Header Format runs before the matching footer Format, so this resets footer
            // visibility at each group start. groupFooterEmpresa_Format can still hide it
            // afterwards.
            groupFooterEmpresa.Visible = _empSuc;
            if (!_empSuc)
            {
                groupFooterEmpresa.Height = 0.0f;
            }
        }

        /// <summary>
        /// Branch header and footer follow the same _empSuc flag as the company level.
        /// </summary>
        private void groupSucursal_Format(object sender, EventArgs e)
        {
            groupSucursal.Visible = _empSuc;
            groupFooterSucursal.Visible = _empSuc;
            if (!_empSuc)
            {
                groupFooterSucursal.Height = 0.0f;
            }
        }

        private void groupCuenta_Format(object sender, EventArgs e)
        {
            groupCuenta.Visible = _cuenta;
            groupFooterCuenta.Visible = _cuenta;
            if (!_cuenta)
            {
                groupFooterCuenta.Height = 0.0f;
            }
        }

        private void groupGrupo_Format(object sender, EventArgs e)
        {
            groupGrupo.Visible = _grupoCliente;
            groupFooterGrupo.Visible = _grupoCliente;
            if (!_grupoCliente)
            {
                groupFooterGrupo.Height = 0.0f;
            }
        }

        private void groupVendedor_Format(object sender, EventArgs e)
        {
            groupVendedor.Visible = _vendedor;
            groupFooterVendedor.Visible = _vendedor;
            if (!_vendedor)
            {
                groupFooterVendedor.Height = 0.0f;
            }
        }

        /// <summary>
        /// Reprints the sucursal, cuenta and grupo fields only when they differ from the previous
        /// client's. For example, two consecutive providers with the same three texts show them
        /// once, and the second header shrinks to 0.104. They are always hidden when client-group
        /// grouping is off.
        /// </summary>
        private void groupCliente_Format(object sender, EventArgs e)
        {
            groupCliente.Visible = _cliente;

            string datosCliente = string.Format("{0}{1}{2}", txtSucursal.Text, txtCuenta.Text, txtGrupo.Text);
            if ((datosCliente == ultimoGrupo) || (!_grupoCliente))
            {
                //Se oculta el campo de los datos del cliente
                txtSucursal.Visible = false;
                txtCuenta.Visible = false;
                txtGrupo.Visible = false;
                if (!_agregarDireccion && !_agregarTelefonos)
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
                groupCliente.Height = 0.24f;
            }

            // The label txt3 is shown only when its value box txt5 has text.
            if (string.IsNullOrEmpty(txt5.Text))
            {
                txt3.Visible = false;
            }
            else
            {
                txt3.Visible = true;
            }

            ultimoGrupo = datosCliente;
            // An address box whose text differs from the bare "Dirección:" label is treated as
            // holding data and widens the header to 0.385. A phone value then raises it to 0.52,
            // because the later assignment wins.
            if (txtDireccion.Text != @"Dirección:")
            {
                groupCliente.Height = 0.385f;
            }
            if (txtTelefonos.Text != "Teléfonos:")
            {
                groupCliente.Height = 0.52f;
            }
        }

        /// <summary>
        /// Lays out the detail as one or two rows. When the overdue row is hidden, not-yet-due
        /// controls move up to y 0; otherwise they sit on a second row at y 0.17. The loop variable
        /// i hides the field i, so the fetch cursor is untouched here.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            detail.Visible = _totales;
            string controlName = "ctrl_vencido_";
            for (int i = 0; i <= 13; i++)
            {
                if (detail.Controls[controlName + i] != null)
                {
                    if (!detail.Controls["ctrl_vencido_0"].Visible)
                    {
                        detail.Controls["ctrl_vencer_" + i].Location = new PointF(detail.Controls["ctrl_vencer_" + i].Location.X, (float)0);
                    }
                    else
                    {
                        detail.Controls["ctrl_vencer_" + i].Location = new PointF(detail.Controls["ctrl_vencer_" + i].Location.X, (float)0.17);
                    }
                }
            }

            // With one row showing, the height is 0.14 unless ctrl_vencido_13 holds nine or more
            // characters (for example "123456.78"), which needs 0.28.
            if (!detail.Controls["ctrl_vencido_0"].Visible || !detail.Controls["ctrl_vencer_0"].Visible)
            {
                if (ctrl_vencido_13.Text.Length < 9)
                {
                    detail.Height = 0.14F;
                }
                else
                {
                    detail.Height = 0.28F;
                }
            }
            else
            {
                // With both rows showing, ctrl_vencer_0 to ctrl_vencer_8 are hidden, so those
                // columns print only on the overdue row and the second row shows just the columns
                // from 9 on.
                detail.Height = 0.28F;
                for (int i = 0; i < 9; i++)
                {
                    if (detail.Controls["ctrl_vencer_" + i] != null)
                    {
                        detail.Controls["ctrl_vencer_" + i].Visible = false;
                    }
                }
            }

            // Blanks a zero in column 12 of either row. Only the exact text "0.00" is matched, so
            // a differently formatted zero still prints.
            if (ctrl_vencido_12.Text == "0.00")
            {
                ctrl_vencido_12.Text = "";
            }
            if (ctrl_vencer_12.Text == "0.00")
            {
                ctrl_vencer_12.Text = "";
            }
        }
    }
}
