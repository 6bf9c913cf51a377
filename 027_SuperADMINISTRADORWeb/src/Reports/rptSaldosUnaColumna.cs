/*
 * Defines an ActiveReports layout that prints account-balance movements, nested by company,
 * branch, account, group type, group, seller and client, with subtotals and a grand total. The
 * constructor reads a pipe-separated string of boolean options. From it, it switches groupings on
 * or off by clearing group DataFields and hiding controls, and tipo 2 relabels the client columns
 * for suppliers. The DataInitialize handler runs once before data is read. It fills per-client and
 * per-group day averages and percentages into the summary list given to the constructor, changing
 * those objects in place. During rendering, FetchData steps through the bound list by index and
 * sets flags and visibility that the group Format handlers then apply section by section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Report class whose layout is built in InitializeComponent and whose behaviour depends on the
    /// flags set in the constructor.
    /// </summary>
    public class rptSaldosUnaColumna : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Company key plus branch key of the last branch header formatted; it stays empty until
        /// the first header, so a page break can only be requested from the second branch header
        /// on.
        /// </summary>
        private string ultimaEmpSuc = "";
        bool _unaSolaColumna = false;
        bool _agregarResumen = false;
        bool _mostrarHistoricos = false;
        private int IdEmpresa = 0;
        private Boolean mostrarEmpresa = true;
        private string[] extraParams;
        /// <summary>
        /// Options parsed from the constructor's pipe-separated string; the group Format handlers
        /// read them each time a section formats.
        /// </summary>
        bool _totales;
        bool _empSuc;
        bool _cuenta;
        bool _vendedor;
        bool _cliente;
        bool _grupoCliente;
        bool _saltoHojaGrupoCliente;
        bool _saltoHojaCuentaVendedor;
        bool _saltoHojaEmpresaSucursal;
        bool _agregarDireccion;
        bool _agregarTelefonos;
        private int totalRegistros;
        private string ultimoGrupo = string.Empty;
        /// <summary>
        /// 2 switches the client columns to supplier fields; any other value keeps client fields
        /// and stores the summary list.
        /// </summary>
        private int Tipo = 0;
        /// <summary>
        /// Running sums of days and counts of rows, per client and per group, used only inside
        /// rptSaldos_DataInitialize; the per-client ones are zeroed at each client boundary and the
        /// group ones at each group boundary.
        /// </summary>
        private int _diasPorVencer = 0;
        private int _conPorVencer = 0;
        private int _diasPorVencerGrupo = 0;
        private int _conPorVencerGrupo = 0;
        private int _diasVencido = 0;
        private int _conVencidos = 0;
        private decimal _impVencer = 0;
        private decimal _impVencido = 0;
        private int _diasVencidoGrupo = 0;
        private int _conVencidosGrupo = 0;
        /// <summary>
        /// Summary rows whose average and percentage fields DataInitialize fills; stays null when
        /// tipo is 2, which turns that handler into a no-op.
        /// </summary>
        IList<AnalisisSaldoDTO> _analisis = null;

        /// <summary>
        /// A non-empty extraParams is split on '|' and needs at least 14 entries, each accepted by
        /// Convert.ToBoolean ("true"/"false", any case), or the constructor throws. The positions
        /// are: 0 totals, 1 company/branch, 2 account, 3 seller, 4 client, 5 client group, 6 and 7
        /// page-break options, 9 address, 10 phones, 11 summary, 12 history, 13 group page break.
        /// </summary>
        public rptSaldosUnaColumna(string extraParams, int idEmpresa, int tipo, IList<AnalisisSaldoDTO> resumenVencimientos = null, IList<AnalisisSaldoCXPDTO> resumenVencimientosCXP = null, bool unaColumnaDeTotales = false)
        {
            // Must run first, because every later line changes controls that only exist after it.
            InitializeComponent();
            Tipo = tipo;
            // For suppliers the client group and the key/name boxes are rebound to
            // ProveedorClave/ProveedorNombre, and the seller label is hidden.
            if (tipo == 2)
            {
                this.textBox66.Text = "Prov";
                this.txtTotalClienteCliente.Text = "Total Proveedor";
                this.groupCliente.DataField = "ProveedorClave";
                this.txt3.Text = "Comprador:";
                this.txt1.DataField = "ProveedorClave";
                this.txt2.DataField = "ProveedorNombre";
                this.txt3.Visible = false;
            }
            else
            {
                _analisis = resumenVencimientos;
                _unaSolaColumna = unaColumnaDeTotales;
            }

            IdEmpresa = idEmpresa;

            // An empty string means "no options"; the else branch below turns every grouping off.
            if (extraParams != "")
            {
                this.extraParams = extraParams.Split('|');
                _totales = Convert.ToBoolean(this.extraParams[0]);
                // Without totals the client footer is hidden; the column headings are hidden
                // further down for the same case.
                if (_totales == false)
                {
                    this.groupFooterCliente.Visible = false;
                }
                _empSuc = Convert.ToBoolean(this.extraParams[1]);
                _cuenta = Convert.ToBoolean(this.extraParams[2]);
                _vendedor = Convert.ToBoolean(this.extraParams[3]);
                _cliente = Convert.ToBoolean(this.extraParams[4]);
                _grupoCliente = Convert.ToBoolean(this.extraParams[5]);
                _saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[13]);
                _saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
                _saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);
                _agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
                _agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
                _agregarResumen = Convert.ToBoolean(this.extraParams[11]);
                _mostrarHistoricos = Convert.ToBoolean(this.extraParams[12]);

                // Clearing a group's DataField removes the column that section breaks on; its
                // Format handler also hides it through the matching flag.
                if (_empSuc == false)
                {
                    this.groupEmpresa.DataField = "";
                    this.groupSucursal.DataField = "";
                }
                if (_cuenta == false)
                {
                    this.groupCuenta.DataField = "";
                }
                if (_vendedor == false)
                {
                    this.groupVendedor.DataField = "";
                }
                if (_cliente == false)
                {
                    this.groupCliente.DataField = "";
                }
                // Client grouping also drives the group-type section, and this is the only place
                // it gets a DataField, because InitializeComponent sets none for it.
                if (_grupoCliente == false)
                {
                    this.groupGrupo.DataField = "";
                    this.groupTipoGrupo.DataField = "";
                    this.groupTipoGrupo.Visible = false;
                    this.groupFooterTipoGrupo.Visible = false;
                }
                else
                {
                    this.groupTipoGrupo.Visible = true;
                    this.groupTipoGrupo.DataField = "TipoGrupoClave";
                    this.groupFooterTipoGrupo.Visible = true;
                }
                if (_agregarDireccion == false)
                {
                    txtDireccion.Visible = false;
                }
                if (_agregarTelefonos == false)
                {
                    txtTelefonos.Visible = false;
                }

                // When only phones are shown, they take the address's position so the row has no
                // blank gap where the address would be.
                if (_agregarDireccion == false && _agregarTelefonos == true)
                {
                    txtTelefonos.Location = txtDireccion.Location;
                }

            }
            else
            {

                // No-options case: no grouping columns, totals forced on, address and phones
                // hidden; _cliente is cleared so groupCliente_Format also keeps the client header
                // hidden.
                this.groupEmpresa.DataField = "";
                this.groupSucursal.DataField = "";
                this.groupCuenta.DataField = "";
                this.groupVendedor.DataField = "";
                this.groupCliente.DataField = "";
                this.groupGrupo.DataField = "";
                this._cliente = false;
                _totales = true;
                txtDireccion.Visible = false;
                txtTelefonos.Visible = false;
            }
            // Hides the detail column headings in groupHeader1 whenever totals are off, whether
            // from the options string or otherwise.
            if (_totales == false)
            {
                lblFecha.Visible = false;
                lblConcepto.Visible = false;
                lblSerieFolio.Visible = false;
                lblVencimiento.Visible = false;
                lblDiasVencido.Visible = false;
            }
        }


        /// <summary>
        /// Empty handlers are still subscribed in InitializeComponent; deleting one means deleting
        /// its subscription there too.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterGrupo_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Counts FetchData calls and doubles as the index of the row being fetched; it is never
        /// reset, so it only lines up with the rows on a single run of a new instance.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Reads the row that is being fetched from the bound source so that later Format handlers
        /// can act on it. The DataSource must be an object of type IList&lt;object&gt; holding
        /// AnalisisSaldoDTO items, or the casts throw.
        /// </summary>
        private void rptSaldos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // The count is read again on every fetch rather than cached.
            totalRegistros = ((IList<object>)(sender as ActiveReport).DataSource).Count;


            // Once i passes the last row (the fetch after the final record), nothing is indexed
            // and only the counter advances.
            if (i < totalRegistros)
            {
                AnalisisSaldoDTO detailed = (AnalisisSaldoDTO)((IList<object>)(sender as ActiveReport).DataSource)[i];
                // Phones are shown only for rows that have a phone value, on top of the visibility
                // set by the constructor options.
                if (String.IsNullOrEmpty(detailed.Telefonos))
                {
                    this.txtTelefonos.Visible = false;
                }
                else
                {
                    this.txtTelefonos.Visible = true;
                }
                // Rows of the company passed as idEmpresa suppress the company header; for
                // example, idEmpresa 3 and EmpresaId 3 give mostrarEmpresa false, and EmpresaId 5
                // gives true.
                if (this.IdEmpresa == detailed.EmpresaId)
                {
                    mostrarEmpresa = false;
                }
                else
                {
                    mostrarEmpresa = true;
                }
            }

            i++;
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The company header shows only when company/branch grouping is on and the current row
        /// belongs to a company other than idEmpresa; otherwise its height is set to 0 so it takes
        /// no space.
        /// </summary>
        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            if (this.mostrarEmpresa == true)
            {
                this.groupEmpresa.Visible = this._empSuc;
            }
            else
            {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.Height = 0f;
            }
            // The footer follows the option alone, whatever mostrarEmpresa is.
            this.groupFooterEmpresa.Visible = this._empSuc;
            if (this._empSuc == false)
            {
                this.groupFooterEmpresa.Height = 0;
            }

        }

        /// <summary>
        /// Adds a page break before each branch header after the first when both company/branch
        /// grouping and its page-break option are on. NewPage is not reset here once it is set.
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
                // Taken after the check, so the first header sees an empty value and never breaks
                // the page.
                ultimaEmpSuc = this.txtEmp.Text + this.txtSuc.Text;
            }
            this.groupSucursal.Visible = this._empSuc;
            this.groupFooterSucursal.Visible = this._empSuc;
            // A hidden footer also gets height 0 so it leaves no vertical gap; the account, group
            // and seller handlers below follow the same pattern.
            if (this._empSuc == false)
            {
                this.groupFooterSucursal.Height = 0;
            }


        }

        private void groupCuenta_Format(object sender, EventArgs e)
        {
            this.groupCuenta.Visible = this._cuenta;
            this.groupFooterCuenta.Visible = this._cuenta;
            if (this._cuenta == false)
            {
                this.groupFooterCuenta.Height = 0;
            }

        }

        private void groupGrupo_Format(object sender, EventArgs e)
        {
            this.groupGrupo.Visible = this._grupoCliente;
            this.groupFooterGrupo.Visible = this._grupoCliente;
            if (this._grupoCliente == false)
            {
                this.groupFooterGrupo.Height = 0;
            }
        }

        private void groupVendedor_Format(object sender, EventArgs e)
        {
            this.groupVendedor.Visible = this._vendedor;
            this.groupFooterVendedor.Visible = this._vendedor;
            if (this._vendedor == false)
            {
                this.groupFooterVendedor.Height = 0;
            }

        }

        /// <summary>
        /// Formats the client (or supplier) header: keeps at most 30 characters of the name and
        /// sizes the section by which extra lines have text.
        /// </summary>
        private void groupCliente_Format(object sender, EventArgs e)
        {


            this.groupCliente.Visible = this._cliente;
            if (!String.IsNullOrEmpty(this.txt2.Text))
            {
                if (this.txt2.Text.Length > 30)
                {
                    // Example: a 42-character name is cut to its first 30 characters; names of 30
                    // or fewer are left as they are.
                    this.txt2.Text = this.txt2.Text.Substring(0, 30);
                }
            }
            // When neither extra line was requested, both are hidden even if FetchData made phones
            // visible for this row.
            if (((this._agregarDireccion == false) && (this._agregarTelefonos == false)))
            {
                this.txtDireccion.Visible = false;
                this.txtTelefonos.Visible = false;
            }
            // Height follows the text actually bound: 0.104 with no address or phones, 0.385 with
            // an address, 0.520 whenever phones have text, because the phones check comes last.
            this.groupCliente.Height = 0.104f;
            if (!String.IsNullOrEmpty(this.txtDireccion.Text))
            {
                this.groupCliente.Height = 0.385f;
            }
            if (!String.IsNullOrEmpty(this.txtTelefonos.Text))
            {
                this.groupCliente.Height = 0.520f;
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {

        }


        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
        }

        private void OcultarMostrarControles(int tipo, bool mostrar)
        {

        }

        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Computes averages over the summary list in a single pass. It needs the rows to be
        /// contiguous by ClienteClave, with each client's rows inside one GrupoClave, because a
        /// group boundary is only checked at a client boundary.
        /// </summary>
        private void rptSaldos_DataInitialize(object sender, EventArgs e)
        {

            // The sender is this report, so this reads the list stored by the constructor; the
            // DTOs are modified in place.
            IList<AnalisisSaldoDTO> analisis = (IList<AnalisisSaldoDTO>)(((rptSaldosUnaColumna)sender)._analisis);
            // j marks the first row of the current client and k the first row of the current
            // group; the while loops below advance them to i + 1.
            int j = 0;
            int k = 0;
            if (analisis != null)
            {
                for (int i = 0; i < analisis.Count(); i++)
                {
                    // Rows with CargoAbono "A" add nothing to the sums but still get the client's
                    // and group's averages assigned.
                    if (analisis[i].CargoAbono == "A")
                    { }
                    else
                    {
                        // A row with any non-zero overdue amount counts as overdue; every other
                        // charge counts as not yet due.
                        if (analisis[i].ImporteVencido != 0)
                        {
                            this._impVencido += analisis[i].ImporteVencido;
                            this._diasVencido += analisis[i].DiasVencidos;
                            this._conVencidos += 1;
                        }
                        else
                        {
                            this._impVencer += analisis[i].ImporteVencer;
                            this._diasPorVencer += analisis[i].DiasVencer;
                            this._conPorVencer += 1;
                        }
                    }
                    // The last-row test comes first, so analisis[i + 1] is only read when it
                    // exists.
                    if (analisis.Count() == (i + 1) || analisis[i].ClienteClave != (analisis[i + 1]).ClienteClave)
                    {
                        while (j != (i + 1))
                        {
                            // Integer sums become decimals through ToString/Parse, so averages are
                            // not rounded; for example 10 + 20 overdue days over 2 rows gives 15,
                            // and 10 over 3 gives 3.333….
                            analisis[j].PromedioDiasVenc = _conVencidos == 0 ? 0 : decimal.Parse(this._diasVencido.ToString()) / decimal.Parse(this._conVencidos.ToString());
                            analisis[j].PromedioDiasPorVenc = _conPorVencer == 0 ? 0 : decimal.Parse(this._diasPorVencer.ToString()) / decimal.Parse(this._conPorVencer.ToString());
                            j++;
                        }
                        // Client totals are added to the group totals before being cleared for the
                        // next client.
                        _diasVencidoGrupo += _diasVencido;
                        _conVencidosGrupo += _conVencidos;
                        _diasPorVencerGrupo += _diasPorVencer;
                        _conPorVencerGrupo += _conPorVencer;
                        _diasVencido = 0;
                        _conVencidos = 0;
                        _diasPorVencer = 0;
                        _conPorVencer = 0;
                        // Group boundary: the same end-of-list or next-key test, on GrupoClave.
                        if (analisis.Count() == (i + 1) || (analisis[i].GrupoClave != (analisis[i + 1]).GrupoClave))
                        {
                            while (k != (i + 1))
                            {
                                // Group averages are rounded to whole days through ToString("0"),
                                // and a zero count gives 0. Example: client A has overdue rows of
                                // 10 and 20 days and client B one not-due row of 30 days, all in
                                // one group; the group overdue average is 30/2 = 15 and the
                                // not-due average is 30/1 = 30.
                                analisis[k].PromedioDiasVencGrupo = _conVencidosGrupo == 0 ? 0 : decimal.Parse((decimal.Parse(this._diasVencidoGrupo.ToString()) / decimal.Parse(this._conVencidosGrupo.ToString())).ToString("0"));
                                analisis[k].PromedioDiasPorVencGrupo = _conPorVencerGrupo == 0 ? 0 : decimal.Parse((decimal.Parse(this._diasPorVencerGrupo.ToString()) / decimal.Parse(this._conPorVencerGrupo.ToString())).ToString("0"));
                                // Shares of overdue and not-due days within the group's total
                                // days, rounded to two decimals; with the numbers above, 30*100/60
                                // gives 50.00 for each. Both are 0 when the group has no days at
                                // all.
                                analisis[k].PorcDiasVencGrupo = ((_diasVencidoGrupo + _diasPorVencerGrupo == 0) ? (0) : (decimal.Parse((decimal.Parse((this._diasVencidoGrupo * 100).ToString()) / decimal.Parse((this._diasVencidoGrupo + _diasPorVencerGrupo).ToString())).ToString("0.00"))));
                                analisis[k].PorcDiasPorVencGrupo = ((_diasVencidoGrupo + _diasPorVencerGrupo == 0) ? (0) : (decimal.Parse((decimal.Parse((this._diasPorVencerGrupo * 100).ToString()) / decimal.Parse((this._diasVencidoGrupo + _diasPorVencerGrupo).ToString())).ToString("0.00"))));
                                k++;
                            }
                            // Group sums and amounts are cleared so the next group starts from
                            // zero.
                            _diasVencidoGrupo = 0;
                            _conVencidosGrupo = 0;
                            _diasPorVencerGrupo = 0;
                            _conPorVencerGrupo = 0;
                            _impVencido = 0;
                            _impVencer = 0;
                        }
                    }


                }
                (sender as rptSaldosUnaColumna)._analisis = analisis;
            }
        }

        private void groupFooterTipoGrupo_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only forwards to the base report's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created sections and controls; InitializeComponent creates and positions all of
        /// them, with sizes and positions in inches.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.GroupHeader groupGrupo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterGrupo;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_6;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_7;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox txtTotalComprobantes;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox txtDocumentosSucursal;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox lblFecha;
        private DataDynamics.ActiveReports.TextBox lblConcepto;
        private DataDynamics.ActiveReports.TextBox lblSerieFolio;
        private DataDynamics.ActiveReports.TextBox lblVencimiento;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox118;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_8;
        private DataDynamics.ActiveReports.TextBox lblDiasVencido;
        private DataDynamics.ActiveReports.SubReport subRptResumenVencimientos;
        private DataDynamics.ActiveReports.TextBox txtSuc;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox txtEmp;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.GroupHeader groupTipoGrupo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTipoGrupo;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox txt_total_saldo_vencido;
        private DataDynamics.ActiveReports.TextBox txt_guia_vencido;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.TextBox txt1;
        private DataDynamics.ActiveReports.TextBox txt2;
        private DataDynamics.ActiveReports.TextBox txtDireccion;
        private DataDynamics.ActiveReports.TextBox txtTelefonos;
        private DataDynamics.ActiveReports.TextBox txt4;
        private DataDynamics.ActiveReports.TextBox txt3;
        private DataDynamics.ActiveReports.TextBox txtTotalCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
        private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteUnaColumna;
        private DataDynamics.ActiveReports.TextBox txt_dias_trans_vencido;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox68;
        private DataDynamics.ActiveReports.TextBox textBox69;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox10;

        /// <summary>
        /// Builds the layout. Total boxes sum ImporteMovimiento and count distinct Documento values
        /// over the section named in their SummaryGroup, with the grand totals kept in the report
        /// footer. Sections are added as headers from outermost (company) to innermost (client),
        /// then the detail, then the footers in reverse order, which sets how the groups nest. It
        /// subscribes FetchData and DataInitialize, and the summary subreport is created without a
        /// report assigned.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldosUnaColumna));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.ctrl_vencido_6 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_7 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.txt_total_saldo_vencido = new DataDynamics.ActiveReports.TextBox();
            this.txt_guia_vencido = new DataDynamics.ActiveReports.TextBox();
            this.txt_dias_trans_vencido = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.txtTotalComprobantes = new DataDynamics.ActiveReports.TextBox();
            this.textBox123 = new DataDynamics.ActiveReports.TextBox();
            this.subRptResumenVencimientos = new DataDynamics.ActiveReports.SubReport();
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
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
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
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox120 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.groupGrupo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterGrupo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox119 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox118 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.lblFecha = new DataDynamics.ActiveReports.TextBox();
            this.lblConcepto = new DataDynamics.ActiveReports.TextBox();
            this.lblSerieFolio = new DataDynamics.ActiveReports.TextBox();
            this.lblVencimiento = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.lblDiasVencido = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupTipoGrupo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTipoGrupo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.txtDireccion = new DataDynamics.ActiveReports.TextBox();
            this.txtTelefonos = new DataDynamics.ActiveReports.TextBox();
            this.txt4 = new DataDynamics.ActiveReports.TextBox();
            this.txt3 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClienteUnaColumna = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_guia_vencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteUnaColumna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.detail.CanGrow = false;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.ctrl_vencido_6,
            this.ctrl_vencido_7,
            this.ctrl_vencido_8,
            this.textBox21,
            this.txt_total_saldo_vencido,
            this.txt_guia_vencido,
            this.txt_dias_trans_vencido,
            this.textBox64});
            this.detail.Height = 0.1536667F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);

            this.ctrl_vencido_6.Culture = new System.Globalization.CultureInfo("es-MX");
            this.ctrl_vencido_6.DataField = "Fecha";
            this.ctrl_vencido_6.Height = 0.14F;
            this.ctrl_vencido_6.Left = 1.461F;
            this.ctrl_vencido_6.MultiLine = false;
            this.ctrl_vencido_6.Name = "ctrl_vencido_6";
            this.ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");
            this.ctrl_vencido_6.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_6.Text = null;
            this.ctrl_vencido_6.Top = 0F;
            this.ctrl_vencido_6.Width = 0.595F;

            this.ctrl_vencido_7.CanGrow = false;
            this.ctrl_vencido_7.DataField = "= FormaPago = \"\" ? ConceptoNombre : FormaPago";
            this.ctrl_vencido_7.Height = 0.14F;
            this.ctrl_vencido_7.Left = 2.076F;
            this.ctrl_vencido_7.MultiLine = false;
            this.ctrl_vencido_7.Name = "ctrl_vencido_7";
            this.ctrl_vencido_7.OutputFormat = resources.GetString("ctrl_vencido_7.OutputFormat");
            this.ctrl_vencido_7.Style = "font-family: Arial; font-size: 8pt; white-space: nowrap; ddo-char-set: 1";
            this.ctrl_vencido_7.Text = null;
            this.ctrl_vencido_7.Top = 0F;
            this.ctrl_vencido_7.Width = 0.8970002F;

            this.ctrl_vencido_8.DataField = "Documento";
            this.ctrl_vencido_8.Height = 0.14F;
            this.ctrl_vencido_8.Left = 3.013F;
            this.ctrl_vencido_8.MultiLine = false;
            this.ctrl_vencido_8.Name = "ctrl_vencido_8";
            this.ctrl_vencido_8.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_8.Text = null;
            this.ctrl_vencido_8.Top = 0F;
            this.ctrl_vencido_8.Width = 0.7420002F;

            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.320001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;

            this.txt_total_saldo_vencido.DataField = "ImporteMovimiento";
            this.txt_total_saldo_vencido.Height = 0.14F;
            this.txt_total_saldo_vencido.Left = 3.769F;
            this.txt_total_saldo_vencido.MultiLine = false;
            this.txt_total_saldo_vencido.Name = "txt_total_saldo_vencido";
            this.txt_total_saldo_vencido.OutputFormat = resources.GetString("txt_total_saldo_vencido.OutputFormat");
            this.txt_total_saldo_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt_total_saldo_vencido.Text = null;
            this.txt_total_saldo_vencido.Top = 0F;
            this.txt_total_saldo_vencido.Width = 1.477F;

            this.txt_guia_vencido.DataField = "Guia";
            this.txt_guia_vencido.Height = 0.14F;
            this.txt_guia_vencido.Left = 5.651F;
            this.txt_guia_vencido.MultiLine = false;
            this.txt_guia_vencido.Name = "txt_guia_vencido";
            this.txt_guia_vencido.OutputFormat = resources.GetString("txt_guia_vencido.OutputFormat");
            this.txt_guia_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.txt_guia_vencido.Text = null;
            this.txt_guia_vencido.Top = 0F;
            this.txt_guia_vencido.Width = 2.252F;

            this.txt_dias_trans_vencido.DataField = "DiasTranscurridos";
            this.txt_dias_trans_vencido.Height = 0.14F;
            this.txt_dias_trans_vencido.Left = 5.286F;
            this.txt_dias_trans_vencido.MultiLine = false;
            this.txt_dias_trans_vencido.Name = "txt_dias_trans_vencido";
            this.txt_dias_trans_vencido.OutputFormat = resources.GetString("txt_dias_trans_vencido.OutputFormat");
            this.txt_dias_trans_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt_dias_trans_vencido.Text = null;
            this.txt_dias_trans_vencido.Top = 0F;
            this.txt_dias_trans_vencido.Width = 0.3469996F;

            this.textBox64.DataField = "MonedaClave";
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 7.933001F;
            this.textBox64.MultiLine = false;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox64.Text = null;
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.3470001F;

            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Tag = "";

            this.reportFooter1.CanShrink = true;
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label24,
            this.txtTotalComprobantes,
            this.textBox123,
            this.subRptResumenVencimientos,
            this.textBox38,
            this.textBox41});
            this.reportFooter1.Height = 1.36875F;
            this.reportFooter1.KeepTogether = true;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);

            this.label24.Height = 0.14F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.56F;
            this.label24.MultiLine = false;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label24.Text = "Total General";
            this.label24.Top = 0F;
            this.label24.Width = 1.597F;

            this.txtTotalComprobantes.DataField = "Documento";
            this.txtTotalComprobantes.DistinctField = "Documento";
            this.txtTotalComprobantes.Height = 0.14F;
            this.txtTotalComprobantes.Left = 3.237F;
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
            this.txtTotalComprobantes.Width = 0.398F;

            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 2.187F;
            this.textBox123.MultiLine = false;
            this.textBox123.Name = "textBox123";
            this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox123.Text = "Comprobantes:";
            this.textBox123.Top = 0F;
            this.textBox123.Width = 1.025F;

            this.subRptResumenVencimientos.CloseBorder = false;
            this.subRptResumenVencimientos.Height = 0.93775F;
            this.subRptResumenVencimientos.Left = 0.04166667F;
            this.subRptResumenVencimientos.Name = "subRptResumenVencimientos";
            this.subRptResumenVencimientos.Report = null;
            this.subRptResumenVencimientos.ReportName = "Reporte de Resumen de Vencimientos";
            this.subRptResumenVencimientos.Top = 0.406F;
            this.subRptResumenVencimientos.Width = 8.258333F;

            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 8.32F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox38.Text = ".";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.0440011F;

            this.textBox41.CanGrow = false;
            this.textBox41.CanShrink = true;
            this.textBox41.DataField = "ImporteMovimiento";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 4.501F;
            this.textBox41.MultiLine = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox41.SummaryGroup = "groupHeader1";
            this.textBox41.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 1.477F;

            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.15F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);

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

            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.3F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 8F;

            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox33,
            this.textBox122,
            this.textBox19,
            this.textBox37,
            this.textBox39,
            this.textBox69,
            this.textBox70,
            this.textBox73});
            this.groupFooterEmpresa.Height = 0.3F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);

            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.56F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox35.Text = "Total Empresa";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 1.597F;

            this.textBox33.DataField = "Documento";
            this.textBox33.DistinctField = "Documento";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 3.237F;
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
            this.textBox33.Width = 0.398F;

            this.textBox122.Height = 0.14F;
            this.textBox122.Left = 2.187F;
            this.textBox122.MultiLine = false;
            this.textBox122.Name = "textBox122";
            this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
            this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox122.Text = "Comprobantes:";
            this.textBox122.Top = 0F;
            this.textBox122.Width = 1.025F;

            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Visible = false;
            this.textBox19.Width = 0.5400001F;

            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 8.320001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = ".";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.0440011F;

            this.textBox39.CanGrow = false;
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "ImporteMovimiento";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 4.501F;
            this.textBox39.MultiLine = false;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox39.SummaryGroup = "groupEmpresa";
            this.textBox39.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox39.Text = null;
            this.textBox39.Top = 0F;
            this.textBox39.Width = 1.477F;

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

            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 6.018F;
            this.textBox70.MultiLine = false;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox70.Text = null;
            this.textBox70.Top = 2.700835E-08F;
            this.textBox70.Width = 0.347F;

            this.textBox73.Height = 0.14F;
            this.textBox73.Left = 6.383001F;
            this.textBox73.MultiLine = false;
            this.textBox73.Name = "textBox73";
            this.textBox73.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox73.Text = null;
            this.textBox73.Top = 2.700835E-08F;
            this.textBox73.Width = 1.916999F;

            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSuc,
            this.textBox4,
            this.txtEmp});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);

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

            this.textBox4.DataField = "SucursalNombre";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.56F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 7.74F;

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

            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.txtDocumentosSucursal,
            this.textBox121,
            this.textBox18,
            this.textBox36,
            this.textBox17,
            this.textBox56,
            this.textBox57,
            this.textBox68});
            this.groupFooterSucursal.Height = 0.3F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);

            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 0.56F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox32.Text = "Total Sucursal";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 1.597F;

            this.txtDocumentosSucursal.DataField = "Documento";
            this.txtDocumentosSucursal.DistinctField = "Documento";
            this.txtDocumentosSucursal.Height = 0.14F;
            this.txtDocumentosSucursal.Left = 3.237F;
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
            this.txtDocumentosSucursal.Width = 0.398F;

            this.textBox121.Height = 0.14F;
            this.textBox121.Left = 2.187F;
            this.textBox121.MultiLine = false;
            this.textBox121.Name = "textBox121";
            this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
            this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox121.Text = "Comprobantes:";
            this.textBox121.Top = 0F;
            this.textBox121.Width = 1.025F;

            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Visible = false;
            this.textBox18.Width = 0.5400001F;

            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 8.320001F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.0440011F;

            this.textBox17.CanGrow = false;
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "ImporteMovimiento";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 4.501F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox17.SummaryGroup = "groupSucursal";
            this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 1.477F;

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

            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 6.018F;
            this.textBox57.MultiLine = false;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox57.Text = null;
            this.textBox57.Top = 2.700835E-08F;
            this.textBox57.Width = 0.347F;

            this.textBox68.Height = 0.14F;
            this.textBox68.Left = 6.383F;
            this.textBox68.MultiLine = false;
            this.textBox68.Name = "textBox68";
            this.textBox68.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox68.Text = null;
            this.textBox68.Top = 2.700835E-08F;
            this.textBox68.Width = 1.916999F;

            this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox40});
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0.1875F;
            this.groupCuenta.Name = "groupCuenta";
            this.groupCuenta.Format += new System.EventHandler(this.groupCuenta_Format);

            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "CuentaNombre";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.9400001F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 7.36F;

            this.textBox40.DataField = "CuentaClave";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 0.56F;
            this.textBox40.MultiLine = false;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox40.Text = "1234";
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.34F;

            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox30,
            this.textBox120,
            this.textBox16,
            this.textBox34,
            this.textBox9,
            this.textBox53,
            this.textBox54,
            this.textBox55});
            this.groupFooterCuenta.Height = 0.3F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);

            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 0.56F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox29.Text = "Total Cuenta";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 1.597F;

            this.textBox30.DataField = "Documento";
            this.textBox30.DistinctField = "Documento";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 3.237F;
            this.textBox30.MultiLine = false;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox30.SummaryGroup = "groupCuenta";
            this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.398F;

            this.textBox120.Height = 0.14F;
            this.textBox120.Left = 2.187F;
            this.textBox120.MultiLine = false;
            this.textBox120.Name = "textBox120";
            this.textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");
            this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox120.Text = "Comprobantes:";
            this.textBox120.Top = 0F;
            this.textBox120.Width = 1.025F;

            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Visible = false;
            this.textBox16.Width = 0.5400001F;

            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 8.320001F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox34.Text = ".";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.0440011F;

            this.textBox9.CanGrow = false;
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "ImporteMovimiento";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 4.501F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox9.SummaryGroup = "groupCuenta";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 1.477F;

            this.textBox53.CanGrow = false;
            this.textBox53.CanShrink = true;
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 0.5599999F;
            this.textBox53.MultiLine = false;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox53.Text = ".";
            this.textBox53.Top = 0.16F;
            this.textBox53.Width = 7.74F;

            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 6.018F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0.008000015F;
            this.textBox54.Width = 0.347F;

            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 6.383001F;
            this.textBox55.MultiLine = false;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0.008000015F;
            this.textBox55.Width = 1.916999F;

            this.groupGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.textBox43});
            this.groupGrupo.DataField = "GrupoClave";
            this.groupGrupo.Height = 0.1875F;
            this.groupGrupo.Name = "groupGrupo";
            this.groupGrupo.Format += new System.EventHandler(this.groupGrupo_Format);

            this.textBox42.CanGrow = false;
            this.textBox42.DataField = "GrupoNombre";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 1.32F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 6.98F;

            this.textBox43.DataField = "GrupoClave";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 0.9400001F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox43.Text = "1234";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.34F;

            this.groupFooterGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.textBox28,
            this.textBox119,
            this.textBox15,
            this.textBox31,
            this.textBox5,
            this.textBox47,
            this.textBox48,
            this.textBox49});
            this.groupFooterGrupo.Height = 0.3378333F;
            this.groupFooterGrupo.Name = "groupFooterGrupo";
            this.groupFooterGrupo.Visible = false;
            this.groupFooterGrupo.Format += new System.EventHandler(this.groupFooterGrupo_Format);

            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 0.56F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox26.Text = "Total Grupo";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 1.597F;

            this.textBox28.DataField = "Documento";
            this.textBox28.DistinctField = "Documento";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 3.237F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox28.SummaryGroup = "groupGrupo";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.398F;

            this.textBox119.Height = 0.14F;
            this.textBox119.Left = 2.187F;
            this.textBox119.MultiLine = false;
            this.textBox119.Name = "textBox119";
            this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
            this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox119.Text = "Comprobantes:";
            this.textBox119.Top = 0F;
            this.textBox119.Width = 1.025F;

            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Visible = false;
            this.textBox15.Width = 0.5400001F;

            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.32F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = ".";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.0440011F;

            this.textBox5.CanGrow = false;
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "ImporteMovimiento";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 4.501F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox5.SummaryGroup = "groupGrupo";
            this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 1.477F;

            this.textBox47.CanGrow = false;
            this.textBox47.CanShrink = true;
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 0.56F;
            this.textBox47.MultiLine = false;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox47.Text = ".";
            this.textBox47.Top = 0.152F;
            this.textBox47.Width = 7.74F;

            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 6.018F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox48.Text = null;
            this.textBox48.Top = 1.396984E-08F;
            this.textBox48.Width = 0.347F;

            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 6.383001F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox49.Text = null;
            this.textBox49.Top = 1.396984E-08F;
            this.textBox49.Width = 1.916999F;

            this.groupVendedor.DataField = "VendedorClave";
            this.groupVendedor.Height = 0F;
            this.groupVendedor.Name = "groupVendedor";
            this.groupVendedor.Format += new System.EventHandler(this.groupVendedor_Format);

            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox27,
            this.textBox118,
            this.textBox14,
            this.textBox25,
            this.textBox3,
            this.textBox44,
            this.textBox45,
            this.textBox46});
            this.groupFooterVendedor.Height = 0.3F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Visible = false;
            this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);

            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 0.56F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox23.Text = "Total Vendedor";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 1.597F;

            this.textBox27.DataField = "Documento";
            this.textBox27.DistinctField = "Documento";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 3.237F;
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
            this.textBox27.Width = 0.398F;

            this.textBox118.Height = 0.14F;
            this.textBox118.Left = 2.187F;
            this.textBox118.MultiLine = false;
            this.textBox118.Name = "textBox118";
            this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
            this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox118.Text = "Comprobantes:";
            this.textBox118.Top = 0F;
            this.textBox118.Width = 1.025F;

            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Visible = false;
            this.textBox14.Width = 0.5400001F;

            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 8.320001F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = ".";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.0439992F;

            this.textBox3.CanGrow = false;
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "ImporteMovimiento";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 4.501F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox3.SummaryGroup = "groupVendedor";
            this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 1.477F;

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

            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 6.018F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox45.Text = null;
            this.textBox45.Top = 0.008000001F;
            this.textBox45.Width = 0.347F;

            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 6.383001F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 0.008000001F;
            this.textBox46.Width = 1.916999F;

            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox66,
            this.lblFecha,
            this.lblConcepto,
            this.lblSerieFolio,
            this.lblVencimiento,
            this.textBox12,
            this.lblDiasVencido,
            this.textBox20,
            this.textBox10});
            this.groupHeader1.Height = 0.31125F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;

            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.14F;
            this.textBox66.Left = 0.042F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Cliente";
            this.textBox66.Top = 0.16F;
            this.textBox66.Width = 0.518F;

            this.lblFecha.CanShrink = true;
            this.lblFecha.Height = 0.14F;
            this.lblFecha.Left = 1.461F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.lblFecha.Text = "Fecha";
            this.lblFecha.Top = 0.16F;
            this.lblFecha.Width = 0.5950001F;

            this.lblConcepto.CanShrink = true;
            this.lblConcepto.Height = 0.14F;
            this.lblConcepto.Left = 2.076F;
            this.lblConcepto.Name = "lblConcepto";
            this.lblConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblConcepto.Text = "Concepto";
            this.lblConcepto.Top = 0.16F;
            this.lblConcepto.Width = 0.8970002F;

            this.lblSerieFolio.CanShrink = true;
            this.lblSerieFolio.Height = 0.14F;
            this.lblSerieFolio.Left = 3.007F;
            this.lblSerieFolio.Name = "lblSerieFolio";
            this.lblSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.lblSerieFolio.Text = "SerieFolio";
            this.lblSerieFolio.Top = 0.16F;
            this.lblSerieFolio.Width = 0.7420001F;

            this.lblVencimiento.CanShrink = true;
            this.lblVencimiento.Height = 0.151F;
            this.lblVencimiento.Left = 3.769F;
            this.lblVencimiento.Name = "lblVencimiento";
            this.lblVencimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblVencimiento.Text = "Saldo al día";
            this.lblVencimiento.Top = 0.16F;
            this.lblVencimiento.Width = 1.477F;

            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 5.651F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Guía";
            this.textBox12.Top = 0.16F;
            this.textBox12.Width = 1.917F;

            this.lblDiasVencido.CanShrink = true;
            this.lblDiasVencido.Height = 0.14F;
            this.lblDiasVencido.Left = 5.286F;
            this.lblDiasVencido.Name = "lblDiasVencido";
            this.lblDiasVencido.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblDiasVencido.Text = "Días";
            this.lblDiasVencido.Top = 0.16F;
            this.lblDiasVencido.Width = 0.3469997F;

            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.320001F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0.16F;
            this.textBox20.Width = 0.04400015F;

            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 7.933001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Mon";
            this.textBox10.Top = 0.16F;
            this.textBox10.Width = 0.3470001F;

            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;

            this.groupTipoGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox58,
            this.textBox59});
            this.groupTipoGrupo.Height = 0.155F;
            this.groupTipoGrupo.Name = "groupTipoGrupo";
            this.groupTipoGrupo.Visible = false;

            this.textBox58.CanGrow = false;
            this.textBox58.DataField = "TipoGrupoNombre";
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 0.9400001F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox58.Text = null;
            this.textBox58.Top = 0F;
            this.textBox58.Width = 7.36F;

            this.textBox59.DataField = "TipoGrupoClave";
            this.textBox59.Height = 0.14F;
            this.textBox59.Left = 0.5600001F;
            this.textBox59.MultiLine = false;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox59.Text = "1234";
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.34F;

            this.groupFooterTipoGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox60,
            this.textBox61,
            this.textBox67,
            this.textBox71,
            this.textBox72,
            this.textBox6,
            this.textBox50,
            this.textBox51,
            this.textBox52});
            this.groupFooterTipoGrupo.Height = 0.302F;
            this.groupFooterTipoGrupo.Name = "groupFooterTipoGrupo";
            this.groupFooterTipoGrupo.Format += new System.EventHandler(this.groupFooterTipoGrupo_Format);

            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 0.56F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox60.Text = "Total Tipo Grupo";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 1.597F;

            this.textBox61.DataField = "Documento";
            this.textBox61.DistinctField = "Documento";
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 3.237F;
            this.textBox61.MultiLine = false;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox61.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox61.SummaryGroup = "groupTipoGrupo";
            this.textBox61.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox61.Text = null;
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.398F;

            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 2.187F;
            this.textBox67.MultiLine = false;
            this.textBox67.Name = "textBox67";
            this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox67.Text = "Comprobantes:";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 1.025F;

            this.textBox71.CanShrink = true;
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox71.Text = null;
            this.textBox71.Top = 0F;
            this.textBox71.Visible = false;
            this.textBox71.Width = 0.5400001F;

            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 8.32F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox72.Text = ".";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.0440011F;

            this.textBox6.CanGrow = false;
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "ImporteMovimiento";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 4.501F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox6.SummaryGroup = "groupTipoGrupo";
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.477F;

            this.textBox50.CanGrow = false;
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0.54F;
            this.textBox50.MultiLine = false;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox50.Text = ".";
            this.textBox50.Top = 0.152F;
            this.textBox50.Width = 7.74F;

            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 5.998F;
            this.textBox51.MultiLine = false;
            this.textBox51.Name = "textBox51";
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox51.Text = null;
            this.textBox51.Top = -9.313217E-10F;
            this.textBox51.Width = 0.347F;

            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 6.363001F;
            this.textBox52.MultiLine = false;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = -9.313217E-10F;
            this.textBox52.Width = 1.916999F;

            this.groupCliente.CanShrink = true;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt1,
            this.txt2,
            this.txtDireccion,
            this.txtTelefonos,
            this.txt4,
            this.txt3,
            this.txtTotalCliente,
            this.textBox62,
            this.textBox63});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 0.1591667F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
            this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);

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

            this.txt2.CanGrow = false;
            this.txt2.DataField = "ClienteNombre";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 0.612F;
            this.txt2.Name = "txt2";
            this.txt2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-char-set: 1";
            this.txt2.Text = null;
            this.txt2.Top = 0F;
            this.txt2.Width = 3.137F;

            this.txtDireccion.DataField = "Direccion";
            this.txtDireccion.Height = 0.14F;
            this.txtDireccion.Left = 0F;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtDireccion.Text = null;
            this.txtDireccion.Top = 0.18F;
            this.txtDireccion.Width = 6.295F;

            this.txtTelefonos.DataField = "Telefonos";
            this.txtTelefonos.Height = 0.14F;
            this.txtTelefonos.Left = 6.313F;
            this.txtTelefonos.Name = "txtTelefonos";
            this.txtTelefonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtTelefonos.Text = null;
            this.txtTelefonos.Top = 0.18F;
            this.txtTelefonos.Width = 1.917F;

            this.txt4.DataField = "VendedorClave";
            this.txt4.Height = 0.14F;
            this.txt4.Left = 7.933001F;
            this.txt4.MultiLine = false;
            this.txt4.Name = "txt4";
            this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
            this.txt4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txt4.Text = null;
            this.txt4.Top = 0F;
            this.txt4.Width = 0.3470001F;

            this.txt3.CanShrink = true;
            this.txt3.Height = 0.14F;
            this.txt3.Left = 7.322001F;
            this.txt3.Name = "txt3";
            this.txt3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txt3.Text = "Vendedor:";
            this.txt3.Top = 0F;
            this.txt3.Width = 0.5709996F;

            this.txtTotalCliente.CanGrow = false;
            this.txtTotalCliente.CanShrink = true;
            this.txtTotalCliente.DataField = "ImporteMovimiento";
            this.txtTotalCliente.Height = 0.14F;
            this.txtTotalCliente.Left = 6.273F;
            this.txtTotalCliente.MultiLine = false;
            this.txtTotalCliente.Name = "txtTotalCliente";
            this.txtTotalCliente.OutputFormat = resources.GetString("txtTotalCliente.OutputFormat");
            this.txtTotalCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.txtTotalCliente.SummaryGroup = "groupCliente";
            this.txtTotalCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCliente.Text = null;
            this.txtTotalCliente.Top = 0.615F;
            this.txtTotalCliente.Visible = false;
            this.txtTotalCliente.Width = 0.3200001F;

            this.textBox62.CanGrow = false;
            this.textBox62.DataField = "DireccionCompleta.Ciudad";
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 3.769F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-char-set: 1";
            this.textBox62.Text = null;
            this.textBox62.Top = 0F;
            this.textBox62.Width = 1.477F;

            this.textBox63.CanGrow = false;
            this.textBox63.DataField = "DireccionCompleta.EstadoNombre";
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 5.286F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-char-set: 1";
            this.textBox63.Text = null;
            this.textBox63.Top = 0F;
            this.textBox63.Width = 1.996F;

            this.groupFooterCliente.CanShrink = true;
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalClienteCliente,
            this.txtDoctosCliente,
            this.textBox13,
            this.textBox24,
            this.textBox1,
            this.textBox2,
            this.textBox7,
            this.txtTotalClienteUnaColumna,
            this.textBox11,
            this.textBox22});
            this.groupFooterCliente.Height = 0.3008333F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);

            this.txtTotalClienteCliente.CanShrink = true;
            this.txtTotalClienteCliente.Height = 0.14F;
            this.txtTotalClienteCliente.Left = 0.56F;
            this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
            this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtTotalClienteCliente.Text = null;
            this.txtTotalClienteCliente.Top = 0F;
            this.txtTotalClienteCliente.Width = 1.597F;

            this.txtDoctosCliente.Height = 0.14F;
            this.txtDoctosCliente.Left = 2.187F;
            this.txtDoctosCliente.MultiLine = false;
            this.txtDoctosCliente.Name = "txtDoctosCliente";
            this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
            this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtDoctosCliente.Text = "Total Cliente:";
            this.txtDoctosCliente.Top = 0F;
            this.txtDoctosCliente.Width = 1.562F;

            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Visible = false;
            this.textBox13.Width = 0.5400001F;

            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 8.320001F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.0439992F;

            this.textBox1.CanGrow = false;
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.56F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox1.Text = ".";
            this.textBox1.Top = 0.152F;
            this.textBox1.Width = 7.333F;

            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 8.320001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.152F;
            this.textBox2.Width = 0.0439992F;

            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.152F;
            this.textBox7.Visible = false;
            this.textBox7.Width = 0.5400001F;

            this.txtTotalClienteUnaColumna.CanGrow = false;
            this.txtTotalClienteUnaColumna.CanShrink = true;
            this.txtTotalClienteUnaColumna.DataField = "ImporteMovimiento";
            this.txtTotalClienteUnaColumna.Height = 0.14F;
            this.txtTotalClienteUnaColumna.Left = 3.769F;
            this.txtTotalClienteUnaColumna.MultiLine = false;
            this.txtTotalClienteUnaColumna.Name = "txtTotalClienteUnaColumna";
            this.txtTotalClienteUnaColumna.OutputFormat = resources.GetString("txtTotalClienteUnaColumna.OutputFormat");
            this.txtTotalClienteUnaColumna.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.txtTotalClienteUnaColumna.SummaryGroup = "groupCliente";
            this.txtTotalClienteUnaColumna.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalClienteUnaColumna.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalClienteUnaColumna.Text = null;
            this.txtTotalClienteUnaColumna.Top = 0F;
            this.txtTotalClienteUnaColumna.Width = 1.477F;

            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 5.286F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.347F;

            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 5.651F;
            this.textBox22.MultiLine = false;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 2.252001F;

            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.399917F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupTipoGrupo);
            this.Sections.Add(this.groupGrupo);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterGrupo);
            this.Sections.Add(this.groupFooterTipoGrupo);
            this.Sections.Add(this.groupFooterCuenta);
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
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_guia_vencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiasVencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteUnaColumna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
