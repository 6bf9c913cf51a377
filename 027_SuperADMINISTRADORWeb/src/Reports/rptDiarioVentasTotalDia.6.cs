/*
 * Lays out and fills an ActiveReports daily sales report over DiarioTotalPorDia records, grouped
 * by company, branch, day and one chosen secondary key. The constructor stores the content code,
 * the two grouping codes, the company id and three accumulated-sales lists. DataInitialize then
 * turns those codes into group DataFields and section visibility before any record is read.
 * FetchData walks the data source with its own counter, and the footer Format and BeforePrint
 * handlers hide footers that would repeat another level's figures, show advance-payment rows only
 * when there is an advance, and write percentages. groupFooter1 attaches three sub-reports fed
 * from the lists given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentasTotalDia : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Content mode code as a string. DataInitialize compares it with "3", "4", "7", "8", "9",
        /// "10" and "11"; any other value leaves the designer layout unchanged.
        /// </summary>
        string _contenido = "";
        /// <summary>
        /// Company id from the constructor. FetchData compares it with each record's IdEmpresa to
        /// decide whether the company group header shows.
        /// </summary>
        int IdEmpresa = 0;
        /// <summary>
        /// Zero-based index of the next record FetchData reads from the DataSource list. It is
        /// incremented on every FetchData call, including calls past the end of the list.
        /// </summary>
        int y = 0;
        //Esta variable se envia en lugar de datafield para poder tener la opcion de personalizar
        string agrupadosDespues = "";
        //Esta variable se envia en lugar de datafield para poder tener la opcion de personalizar
        string agrupadosEmpSuc = "";
        /// <summary>
        /// Count of the DataSource list, recomputed on each FetchData call. It is only used as the
        /// bound for y.
        /// </summary>
        int totalRegistros = 0;
        int totalComprobante = 0;
        int claveTC = 0;
        int claveTCAct = 0;
        /// <summary>
        /// Running sum of Descuento over every record FetchData has read so far.
        /// </summary>
        decimal sumDesc = 0;
        /// <summary>
        /// Number of records added into sumDesc, so sumDesc / contDes would give the average
        /// discount per record.
        /// </summary>
        int contDes = 0;

        #region acumulados

        IList<DiarioVentaAcumulado> PeriodoVentasNoVentas = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> AcumuladoVentasNoVentas = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> TotalVentaNoVentas = new List<DiarioVentaAcumulado>();

        /// <summary>
        /// Replaced in the constructor by element 0 of the accumulated list. It feeds the "Total
        /// Del Día/Período" sub-report.
        /// </summary>
        IList<DiarioVentaAcumulado> PeriodoVenta = new List<DiarioVentaAcumulado>();
        /// <summary>
        /// Replaced by element 1 of the accumulated list. When it is empty, the constructor hides
        /// all three accumulated footers.
        /// </summary>
        IList<DiarioVentaAcumulado> AcumuladoVenta = new List<DiarioVentaAcumulado>();
        /// <summary>
        /// Replaced by element 2 of the accumulated list and shown as the current monthly
        /// accumulated total.
        /// </summary>
        IList<DiarioVentaAcumulado> TotalVenta = new List<DiarioVentaAcumulado>();

        IList<DiarioVentaAcumulado> PeriodoNoVenta = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> AcumuladoNoVenta = new List<DiarioVentaAcumulado>();
        IList<DiarioVentaAcumulado> TotalNoVenta = new List<DiarioVentaAcumulado>();
        #endregion

        #region Constructor
        /// <summary>
        /// despuerPor is the secondary grouping code (agrupadosDespues) and primeroPor the
        /// company/branch grouping code (agrupadosEmpSuc). ListaAcumuladosCompleta must hold at
        /// least three elements, each an IList&lt;DiarioVentaAcumulado&gt;; otherwise the indexing
        /// or the casts below throw.
        /// </summary>
        public rptDiarioVentasTotalDia(string contenido, string despuerPor, string primeroPor, ISession db, int IdEmpresa, IList<object> ListaAcumuladosCompleta)
        {
            this.db = db;
            InitializeComponent();

            // The casts keep the list objects passed in, replacing the empty lists created by the
            // field initializers, so later changes to those lists show in the sub-reports.
            PeriodoVenta = (IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[0];
            AcumuladoVenta = (IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[1];
            TotalVenta = (IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)ListaAcumuladosCompleta[2];
            // An empty previous-month accumulation is the signal that the period and accumulated
            // block is not used. All three footers go, even if PeriodoVenta or TotalVenta hold
            // rows.
            if (AcumuladoVenta.Count == 0)
            {
                //agrego esta condicion para mostrar que no se utiliza el periodo y acumulado mensual.
                this.groupFooter1.Visible = false;
                this.groupFooter2.Visible = false;
                this.groupFooter3.Visible = false;
            }
            this.IdEmpresa = IdEmpresa;
            _contenido = contenido;
            agrupadosEmpSuc = primeroPor;
            this.agrupadosDespues = despuerPor;
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Runs once before data is fetched and applies the layout in a fixed order: content code
        /// first, then company and branch grouping, then day, document and secondary grouping.
        /// Later steps overwrite earlier ones, so for example code "9" hides the detail even after
        /// the day block set it visible.
        /// </summary>
        private void rptDiarioVentas_DataInitialize(object sender, EventArgs e)
        {
            #region Detalle Documento 
            // Codes "3" and "4" drop the detail band together with the per-document and
            // per-customer lines and their column labels.
            if (_contenido == "3" || _contenido == "4") //Quiere ver solo los documentos y el total por grupo 
            {
                this.detail.Visible = false;
                this.linSubDoc.Visible = false;
                this.linIvaDoc.Visible = false;
                this.linTotDoc.Visible = false;
                this.linSubCli.Visible = false;
                this.linIvaCli.Visible = false;
                this.linTotCli.Visible = false;
                this.lblDocumento.Visible = false;
                this.textBox22.Visible = false;
                this.textBox21.Visible = false;
                lblClienteClave.Visible = false;
                lblClienteNombre.Visible = false;
            }
            #endregion

            #region Empresa y sucursal
            // Code "2" removes both company and branch grouping. Clearing DataField as well as
            // hiding the header keeps the group from breaking on that field. Any other value turns
            // all four sections back on.
            if (agrupadosEmpSuc == "2")//por Sucursal
            {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                this.groupFooterEmpresa.Visible = false;
                this.groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                this.groupFooterSucursal.Visible = false;
                this.textBox19.Visible = false;
                this.textBox20.Visible = false;
            }
            else
            {
                this.groupEmpresa.Visible = true;
                this.groupFooterEmpresa.Visible = true;
                this.groupSucursal.Visible = true;
                this.groupFooterSucursal.Visible = true;
            }
            #endregion
            #region Resto
            // Codes "7", "9", "10" and "11" configure day, document and secondary grouping. Every
            // other code goes to the else branch, where only "8" changes anything.
            if (_contenido == "7" || _contenido == "9" || _contenido == "10" || _contenido == "11")//Con fecha, Genérico, Solo totales por Día/Período, Resumen con Acumulados
            {
                // "10" and "11" remove the per-day grouping; "11" keeps the detail band while "10"
                // hides it with its labels. Example: with code "10", a full month prints with no
                // Fecha breaks, only the higher-level totals.
                if (_contenido == "10" || _contenido == "11")
                {
                    if (_contenido == "11") //Resumen con Acumulados
                    {
                        this.detail.Visible = true;
                    }
                    else
                    {
                        this.detail.Visible = false;
                        this.lblDocumento.Visible = false;
                        this.textBox22.Visible = false;
                        this.textBox21.Visible = false;
                        lblClienteClave.Visible = false;
                        lblClienteNombre.Visible = false;
                    }
                    this.groupPorDia.Visible = false;
                    this.groupPorDia.DataField = "";
                    this.groupFooterPorDia.Visible = false;
                }
                else
                {
                    // Codes "7" and "9" break on each Fecha value. "9" still loses the detail band
                    // in the next step.
                    this.groupPorDia.DataField = "Fecha";
                    this.groupPorDia.Visible = true;
                    this.groupFooterPorDia.Visible = true;
                    this.detail.Visible = true;
                }

                // The generic code keeps the document header visible but hides its footer and the
                // detail. The switch below can still clear or reset that group.
                if (_contenido == "9") //genérico
                {
                    this.detail.Visible = false;
                    this.lblDocumento.Visible = false;
                    this.textBox22.Visible = false;
                    this.textBox21.Visible = false;
                    lblClienteClave.Visible = false;
                    lblClienteNombre.Visible = false;
                    this.groupDocumento.Visible = true;
                    this.groupFooterDocumento.Visible = false;
                }
                else
                {
                    // For every other code in this branch, the document header is shrunk to 0.16
                    // and its three text boxes are hidden, so it takes almost no space when it
                    // shows.
                    this.groupDocumento.Height = 0.16f;
                    textBox4.Visible = false;
                    textBox5.Visible = false;
                    textBox6.Visible = false;

                }

                // Picks the secondary grouping. Codes "2" to "5" add a PagoA break, plus a break
                // on the vendor, worker or creating user for "3", "4" and "5". Those codes clear
                // the customer and document groups so they cannot break inside the new ones. Any
                // value not listed, including the customer and "13" codes handled after the
                // switch, leaves the groups as already set.
                switch (agrupadosDespues)
                {
                    case "2"://Pago en
                        this.groupCrediContado.Visible = true;
                        this.groupFooterCrediContado.Visible = true;
                        this.groupCrediContado.DataField = "PagoA";
                        //eliminamos los que se van mas abajo.
                        this.groupCliente.DataField = "";
                        this.groupCliente.Visible = false;
                        this.groupFooterCliente.Visible = false;
                        this.groupDocumento.DataField = "";
                        this.groupDocumento.Visible = false;
                        this.groupFooterDocumento.Visible = false;
                        break;
                    case "3"://Vendedor                             
                        this.groupVendedor.Visible = true;
                        this.groupVendedor.DataField = "ClaveVendedor";
                        this.groupFooterVendedor.Visible = true;
                        this.groupCrediContado.Visible = true;
                        this.groupFooterCrediContado.Visible = true;
                        this.groupCrediContado.DataField = "PagoA";
                        //eliminamos los que se van mas abajo.
                        this.groupCliente.Visible = false;
                        this.groupCliente.DataField = "";
                        this.groupFooterCliente.Visible = false;
                        this.groupDocumento.DataField = "";
                        this.groupDocumento.Visible = false;
                        this.groupFooterDocumento.Visible = false;
                        break;
                    case "4"://Trabajador
                        this.groupTrabajador.DataField = "ClaveTrabajador";
                        this.groupTrabajador.Visible = true;
                        this.groupFooterTrabajador.Visible = true;
                        this.groupCrediContado.Visible = true;
                        this.groupFooterCrediContado.Visible = true;
                        this.groupCrediContado.DataField = "PagoA";
                        //eliminamos los que se van mas abajo.
                        this.groupCliente.Visible = false;
                        this.groupCliente.DataField = "";
                        this.groupFooterCliente.Visible = false;
                        this.groupDocumento.DataField = "";
                        this.groupDocumento.Visible = false;
                        this.groupFooterDocumento.Visible = false;
                        break;
                    // "1" and "7" group by ComprobanteClave without a customer level. The document
                    // footer stays hidden for the generic code "9", matching the earlier step.
                    case "1":
                    case "7":
                        this.groupCliente.Visible = false;
                        this.groupCliente.DataField = "";
                        this.groupFooterCliente.Visible = false;
                        this.groupDocumento.DataField = "ComprobanteClave";
                        this.groupDocumento.Visible = true;
                        if (_contenido != "9")
                        {
                            this.groupFooterDocumento.Visible = true;
                        }

                        break;
                    case "5"://Usuario elabora
                        this.groupUsuarioElabora.DataField = "ClaveUsuarioElabora";
                        this.groupUsuarioElabora.Visible = true;
                        this.groupFooterUsuarioElabora.Visible = true;
                        this.groupCrediContado.Visible = true;
                        this.groupFooterCrediContado.Visible = true;
                        this.groupCrediContado.DataField = "PagoA";
                        //eliminamos los que se van mas abajo.
                        this.groupCliente.Visible = false;
                        this.groupCliente.DataField = "";
                        this.groupFooterCliente.Visible = false;
                        this.groupDocumento.DataField = "";
                        this.groupDocumento.Visible = false;
                        this.groupFooterDocumento.Visible = false;
                        break;
                    default:
                        break;
                }
                // This code is matched as the exact string, including its leading and trailing
                // spaces. It groups by ClienteClave and removes the document level under it.
                if (agrupadosDespues == " vd.Venta.Cliente.Clave ")
                {
                    this.groupCliente.DataField = "ClienteClave";
                    this.groupCliente.Visible = true;
                    this.groupFooterCliente.Visible = true;
                    //eliminamos los que se van mas abajo.
                    this.groupDocumento.Visible = false;
                    this.groupDocumento.DataField = "";
                    this.groupFooterDocumento.Visible = false;
                }
                // Code "13" nests GrupoTipoClave under GrupoClave and removes the document level.
                // Both group headers and footers are turned on.
                if (agrupadosDespues == "13")//Por Grupo
                {
                    this.groupGrupo.DataField = "GrupoClave";
                    this.groupGrupo.Visible = true;
                    this.groupFooterGrupo.Visible = true;
                    this.groupGrupoTipo.DataField = "GrupoTipoClave";
                    this.groupGrupoTipo.Visible = true;
                    this.groupFooterGrupoTipo.Visible = true;
                    this.groupDocumento.Visible = false;
                    this.groupDocumento.DataField = "";
                    this.groupFooterDocumento.Visible = false;
                }
            }
            else//Sin fecha
            {
                // Code "8" sets nine controls to Arial 8, hides the detail and its labels, and
                // groups by Fecha. Its DataField is set, but visibility is left as designed.
                if (_contenido == "8")
                {
                    this.textBox3.Font = new Font("Arial", 8);
                    this.textBox107.Font = new Font("Arial", 8);
                    this.label27.Font = new Font("Arial", 8);
                    this.textBox49.Font = new Font("Arial", 8);
                    this.textBox33.Font = new Font("Arial", 8);
                    this.textBox26.Font = new Font("Arial", 8);
                    this.textBox47.Font = new Font("Arial", 8);
                    this.textBox48.Font = new Font("Arial", 8);
                    this.textBox50.Font = new Font("Arial", 8); ;
                    this.detail.Visible = false;
                    this.lblDocumento.Visible = false;
                    this.textBox22.Visible = false;
                    this.textBox21.Visible = false;
                    lblClienteClave.Visible = false;
                    lblClienteNombre.Visible = false;
                    this.groupPorDia.DataField = "Fecha";
                }

            }
            #endregion
        }
        /// <summary>
        /// Format runs before the branch footer is laid out, so hiding it here keeps it out of the
        /// page. The decision compares concatenated display text, not numbers. The footer goes when
        /// the three branch subtotal texts joined equal the seven text boxes joined into valesN.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string valesN = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;

            string valesC = textBox166.Text + textBox167.Text + textBox172.Text;

            string valesT = textBox182.Text + textBox183.Text + textBox188.Text;

            string valesF = textBox150.Text + textBox151.Text + textBox156.Text;

            string subtotal = textBox8.Text + textBox32.Text + textBox37.Text;
            string total = subtotal;
            if (total == valesN)
            {
                this.groupFooterSucursal.Visible = false;
            }

            #region Nota de venta
            bool lblSucursalAnticiposFacturadoVisible = false;

            // Advance rows appear only when the branch advance subtotal is present and non-zero.
            // Each net-sales value is then the invoiced-advance figure plus the advance figure.
            // Example: 1000 and -250 give 750. Convert.ToDecimal turns a null invoiced value into
            // 0.
            if (txtSucursalSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(txtSucursalSubTotalAnticipo.Value) != 0)
                {
                    this.txtSucursalVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtSucursalSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtSucursalSubTotalAnticipo.Value);
                    this.txtSucursalVentasNetasIVA.Value = Convert.ToDecimal(this.txtSucursalIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtSucursalIvaAnticipo.Value);
                    this.txtSucursalVentasNetasTotal.Value = Convert.ToDecimal(this.txtSucursalTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtSucursalTotalAnticipo.Value);

                    lblSucursalAnticiposFacturadoVisible = true;
                }
            }

            // The flag is recomputed on every call and all twelve controls are set both ways. A
            // branch without advances therefore hides rows that an earlier branch in the same
            // report made visible.
            lblSucursalAnticiposFacturado.Visible = lblSucursalAnticiposFacturadoVisible;
            lblSucursalAnticiposAplicado.Visible = lblSucursalAnticiposFacturadoVisible;
            lblSucursalVentasNetas.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalSubTotalAnticipoFacturado.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalSubTotalAnticipo.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalVentasNetasSubtotal.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalIvaAnticipoFacturado.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalIvaAnticipo.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalVentasNetasIVA.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalTotalAnticipoFacturado.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalTotalAnticipo.Visible = lblSucursalAnticiposFacturadoVisible;
            txtSucursalVentasNetasTotal.Visible = lblSucursalAnticiposFacturadoVisible;
            #endregion
        }
        /// <summary>
        /// Hides the company footer when its three subtotal texts joined match the branch subtotal
        /// texts joined, as with a single-branch company, or match the valesN texts. Both cases
        /// would repeat figures already printed.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {

            string valesN = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;

            string subtotal = textBox8.Text + textBox32.Text + textBox37.Text;
            string subtotalEmpresa = textBox7.Text + textBox9.Text + textBox31.Text;

            if (subtotalEmpresa == subtotal || subtotalEmpresa == valesN)
            {
                this.groupFooterEmpresa.Visible = false;
            }
            #region Nota de venta
            bool lblEmpresaAnticiposFacturadoVisible = false;

            // Same advance and net-sales rule as the branch footer, applied to the company totals.
            // The visibility of all twelve controls is reset on each call.
            if (txtEmpresaSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(txtEmpresaSubTotalAnticipo.Value) != 0)
                {
                    this.txtEmpresaVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtEmpresaSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtEmpresaSubTotalAnticipo.Value);
                    this.txtEmpresaVentasNetasIVA.Value = Convert.ToDecimal(this.txtEmpresaIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtEmpresaIvaAnticipo.Value);
                    this.txtEmpresaVentasNetasTotal.Value = Convert.ToDecimal(this.txtEmpresaTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtEmpresaTotalAnticipo.Value);

                    lblEmpresaAnticiposFacturadoVisible = true;
                }
            }

            lblEmpresaAnticiposFacturado.Visible = lblEmpresaAnticiposFacturadoVisible;
            lblEmpresaAnticiposAplicado.Visible = lblEmpresaAnticiposFacturadoVisible;
            lblEmpresaVentasNetas.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaSubTotalAnticipoFacturado.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaSubTotalAnticipo.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaVentasNetasSubtotal.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaIvaAnticipoFacturado.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaIvaAnticipo.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaVentasNetasIVA.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaTotalAnticipoFacturado.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaTotalAnticipo.Visible = lblEmpresaAnticiposFacturadoVisible;
            txtEmpresaVentasNetasTotal.Visible = lblEmpresaAnticiposFacturadoVisible;
            #endregion
        }
        /// <summary>
        /// ActiveReports calls this once per record. The handler reads the record at index y from
        /// the DataSource itself, so the DataSource must be an IList&lt;DiarioTotalPorDia&gt;, or
        /// the cast throws.
        /// </summary>
        private void rptDiarioVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            totalRegistros = ((IList<DiarioTotalPorDia>)((ActiveReport)sender).DataSource).Count; //cuantos registros tengo
            // Once y reaches the count, the handler only advances y, and no company check or
            // discount sum is done.
            if (y < totalRegistros)
            {
                DiarioTotalPorDia dvd = ((IList<DiarioTotalPorDia>)((ActiveReport)sender).DataSource)[y];
                // When the record belongs to the company given to the constructor, the company
                // group header is hidden. For any other company it is shown again.
                if (IdEmpresa == dvd.IdEmpresa)
                {
                    this.groupEmpresa.Visible = false;
                }
                else
                {
                    this.groupEmpresa.Visible = true;
                }
                sumDesc += dvd.Descuento;
                contDes++;
            }
            y++;
        }
        /// <summary>
        /// Decides the grand-total footer. &amp;&amp; binds tighter than ||, so the company match
        /// counts only while the company footer is visible and the branch match only while the
        /// branch footer is visible. A valesN match counts on its own.
        /// </summary>
        private void reportFooterReport_Format(object sender, EventArgs e)
        {
            string valesN = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;

            string subtotal = textBox8.Text + textBox32.Text + textBox37.Text;
            string subtotalEmpresa = textBox7.Text + textBox9.Text + textBox31.Text;
            string subtotalGeneral = textBox1.Text + textBox2.Text + textBox40.Text;
            if (subtotalGeneral == subtotalEmpresa && this.groupFooterEmpresa.Visible ||
               subtotalGeneral == subtotal && this.groupFooterSucursal.Visible || subtotalGeneral == valesN)
            {
                this.groupFooterGeneral.Visible = false;
                // The customer grouping with the detail hidden keeps the general footer even when
                // its totals match, since in that layout it is the only overall total.
                if (agrupadosDespues == " vd.Venta.Cliente.Clave " && !detail.Visible)
                {
                    this.groupFooterGeneral.Visible = true;
                }
            }
            #region Nota de venta
            bool lblGeneralAnticiposFacturadoVisible = false;

            // Same advance and net-sales rule as the branch and company footers, applied to the
            // report-wide totals.
            if (txtGeneralSubTotalAnticipo.Value != null)
            {
                if (Convert.ToDecimal(txtGeneralSubTotalAnticipo.Value) != 0)
                {
                    this.txtGeneralVentasNetasSubtotal.Value = Convert.ToDecimal(this.txtGeneralSubTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtGeneralSubTotalAnticipo.Value);
                    this.txtGeneralVentasNetasIVA.Value = Convert.ToDecimal(this.txtGeneralIvaAnticipoFacturado.Value) + Convert.ToDecimal(this.txtGeneralIvaAnticipo.Value);
                    this.txtGeneralVentasNetasTotal.Value = Convert.ToDecimal(this.txtGeneralTotalAnticipoFacturado.Value) + Convert.ToDecimal(this.txtGeneralTotalAnticipo.Value);

                    lblGeneralAnticiposFacturadoVisible = true;
                }
            }

            lblGeneralAnticiposFacturado.Visible = lblGeneralAnticiposFacturadoVisible;
            lblGeneralAnticiposAplicado.Visible = lblGeneralAnticiposFacturadoVisible;
            lblGeneralVentasNetas.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralSubTotalAnticipoFacturado.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralSubTotalAnticipo.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralVentasNetasSubtotal.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralIvaAnticipoFacturado.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralIvaAnticipo.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralVentasNetasIVA.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralTotalAnticipoFacturado.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralTotalAnticipo.Visible = lblGeneralAnticiposFacturadoVisible;
            txtGeneralVentasNetasTotal.Visible = lblGeneralAnticiposFacturadoVisible;
            #endregion
        }
        #endregion

        private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
        {

        }

        private void detail_BeforePrint(object sender, EventArgs e)
        {

        }
        #region Sección BeforePrint

        /// <summary>
        /// Writes textBox86 as a percentage of textBox85, rounded to two decimals. decimal.Round's
        /// default rounds halves to even. Example: 250 / 1000 * 100 gives "25.00%". A zero base
        /// gives the fixed text "0.0%" and no division. decimal.Parse throws if either text is
        /// empty or not a number in the current culture.
        /// </summary>
        private void groupFooterCliente_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox85.Text) != 0)
            {
                decimal porcetaje = (decimal.Parse(this.textBox86.Text) / decimal.Parse(this.textBox85.Text)) * 100;
                this.textBox94.Text = decimal.Round(porcetaje, 2).ToString() + "%";
            }
            else
            {
                this.textBox94.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same percentage rule for the PagoA footer: textBox135 over textBox134.
        /// </summary>
        private void groupFooterCrediContado_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox134.Text) != 0)
            {
                this.textBox143.Text = Decimal.Round(((decimal.Parse(this.textBox135.Text) / decimal.Parse(this.textBox134.Text)) * 100), 2) + "%";
            }
            else
            {
                this.textBox143.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same percentage rule for the creating-user footer: textBox151 over textBox150.
        /// </summary>
        private void groupFooterUsuarioElabora_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox150.Text) != 0)
            {
                this.textBox159.Text = Decimal.Round(((decimal.Parse(this.textBox151.Text) / decimal.Parse(this.textBox150.Text)) * 100), 2) + "%";
            }
            else
            {
                this.textBox159.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same percentage rule for the worker footer: textBox167 over textBox166.
        /// </summary>
        private void groupFooterTrabajador_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox166.Text) != 0)
            {
                this.textBox175.Text = Decimal.Round(((decimal.Parse(this.textBox167.Text) / decimal.Parse(this.textBox166.Text)) * 100), 2) + "%";
            }
            else
            {
                this.textBox175.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same percentage rule for the vendor footer: textBox183 over textBox182.
        /// </summary>
        private void groupFooterVendedor_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox182.Text) != 0)
            {
                this.textBox191.Text = Decimal.Round(((decimal.Parse(this.textBox183.Text) / decimal.Parse(this.textBox182.Text)) * 100), 2) + "%";
            }
            else
            {
                this.textBox191.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same percentage rule for the branch footer: textBox32 over the branch subtotal textBox8.
        /// The branch footer's Format handler also reads both fields.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox8.Text) != 0)
            {
                decimal porcetaje = (decimal.Parse(this.textBox32.Text) / decimal.Parse(this.textBox8.Text)) * 100;
                this.textBox65.Text = decimal.Round(porcetaje, 2).ToString() + "%";
            }
            else
            {
                this.textBox65.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same percentage rule for the company footer: textBox9 over the company subtotal
        /// textBox7.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox7.Text) != 0)
            {
                decimal porcetaje = (decimal.Parse(this.textBox9.Text) / decimal.Parse(this.textBox7.Text)) * 100;
                this.textBox75.Text = decimal.Round(porcetaje, 2).ToString() + "%";
            }
            else
            {
                this.textBox75.Text = "0.0%";
            }
        }

        /// <summary>
        /// Same percentage rule for the report totals: textBox2 over textBox1. The general footer's
        /// Format handler reads the same two fields.
        /// </summary>
        private void reportFooterGeneral_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(this.textBox1.Text) != 0)
            {
                decimal porcetaje = (decimal.Parse(this.textBox2.Text) / decimal.Parse(this.textBox1.Text)) * 100;
                this.textBox70.Text = decimal.Round(porcetaje, 2).ToString() + "%";
            }
            else
            {
                this.textBox70.Text = "0.0%";
            }
        }
        #endregion
        /// <summary>
        /// Oculta el pie del documento cuando la cantidad de documentos es 1.
        /// </summary>
        private void groupFooterDocumento_AfterPrint(object sender, EventArgs e)
        {
            // This runs after the footer has printed, so it affects later instances of the
            // section. The match is on the exact text "1". Within this class, only DataInitialize
            // sets the footer visible.
            if (txtRegistrosDoc.Text == "1")
            {
                this.groupFooterDocumento.Visible = false;
            }
        }
        /// <summary>
        /// Builds three new sub-reports each time the footer is formatted, titled period, previous
        /// monthly accumulated and current monthly accumulated. Each is bound to the list the
        /// constructor took from the same position in the accumulated list.
        /// </summary>
        private void groupFooter1_Format(object sender, EventArgs e)
        {
            subRptDiarioVentaAcumulado subPeriodo = new subRptDiarioVentaAcumulado("Total Del Día/Período", 0, 0, false);
            subPeriodo.DataSource = PeriodoVenta;
            subRptPeriodo.Report = subPeriodo;

            subRptDiarioVentaAcumulado subAcumulado = new subRptDiarioVentaAcumulado("Total Acumulado Mensual (Anterior)", 0, 0, false);
            subAcumulado.DataSource = AcumuladoVenta;
            subRptAcumulado.Report = subAcumulado;

            subRptDiarioVentaAcumulado subTotalPeriodo = new subRptDiarioVentaAcumulado("Total Acumulado Mensual (Actual)", 0, 0, false);
            subTotalPeriodo.DataSource = TotalVenta;
            subRptTotalPeriodo.Report = subTotalPeriodo;
        }
    }
}
