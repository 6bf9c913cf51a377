/*
 * Builds a wide ActiveReports listing of carta porte records (operator, tractor, trailer, origin,
 * destination, references, global comment) and counts distinct IdVenta values per group. The
 * three-argument constructor splits a pipe-delimited parameter string. DataInitialize reads
 * elements 2 and 3 to decide which group sections show and which field each one breaks on, and it
 * assembles an expression string in dateFieldgrupos. FetchData walks the bound list in step with
 * the engine and toggles the company header per record. The footer Format handlers hide a subtotal
 * when it shows the same count as a lower-level footer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using NHibernate.Linq;
using SuperADMINISTRADOR.Web.Reports;


namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Every grouping section is defined in InitializeComponent, and nearly all of them start
    /// hidden. The handlers below only switch sections on or off and fill in their DataField at run
    /// time.
    /// </summary>
    public class rptVerificadorDocumentosCartaPorte : ActiveReport
    {
        /// <summary>
        /// These are the pipe-split report options. Only index 2 (grouping key) and index 3
        /// (company filter) are read, so the string needs at least four segments or indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string[] _parametros;
        /// <summary>
        /// The caller supplies this NHibernate session. Dispose leaves it untouched, so the caller
        /// keeps ownership.
        /// </summary>
        private NHibernate.ISession db;
        /// <summary>
        /// Each fetched record's IdEmpresa is compared with this value. It stays 0 when the
        /// designer constructor is used.
        /// </summary>
        private int idEmpresa = 0;
        
        /// <summary>
        /// InitializeComponent runs before the split, so the group sections exist before any
        /// handler reads _parametros. For example, "a|b|vd.Articulo.Clave|ninguno " gives
        /// [2]="vd.Articulo.Clave" and [3]="ninguno ". A null extraParametros throws
        /// NullReferenceException at Split, after db has been stored.
        /// </summary>
        public rptVerificadorDocumentosCartaPorte(string extraParametros, NHibernate.ISession db, int idEmpresa)
        {
            this.db = db;
            InitializeComponent();
            this.idEmpresa = idEmpresa;
            _parametros = extraParametros.Split('|');
        }

        /// <summary>
        /// _parametros stays null here, so DataInitialize fails on its first index. Only the
        /// three-argument constructor prepares the report to run.
        /// </summary>
        public rptVerificadorDocumentosCartaPorte()
		{
			//
			// Required for designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// This holds the text of a report expression that DataInitialize appends to. It starts
        /// empty for each instance.
        /// </summary>
        string dateFieldgrupos = string.Empty;
        /// <summary>
        /// ActiveReports raises DataInitialize before any rows are fetched, so the visibility and
        /// DataField choices made here apply to the whole run.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {
            // This flag records whether the company and branch prefix, which already starts with
            // "=", has been written.
            bool filtroEmpresa = false;
            // Creación de la fórmula de los grupos, dependiendo de parámetros
            if (_parametros[3] != "ninguno ")
            {
                // The test compares against "ninguno " with a trailing space. Any other value,
                // including "ninguno" without the space, turns on the company and branch headers
                // and footers.
                groupEmpresa.Visible = true;
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                footerSucursal.Visible = true;
                // The prefix ends with "+" so the Documento piece appended below joins onto it as
                // one expression.
                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
                filtroEmpresa = true;
            }
            if (!filtroEmpresa)
            {
                // Without the prefix, a lone "=" is what marks the text as an expression.
                dateFieldgrupos += "=";
            }
                // With [3]="ninguno ", the text so far is ="\" Documento: \" +
                // DocumentoClave.ToString(\"00\") + ... + Folio". Each case below adds its own "+
                // ..." piece.
                dateFieldgrupos += "\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + Serie +\" Folio: \" + Folio";
            // Matching is exact, spaces included. A value that matches no case leaves every
            // optional group at its designer default, which is hidden with no DataField.
            switch (_parametros[2])
            {
                case "ninguno":
                    // Ocultar los dos grupos.
                    groupEmpresa.Visible = false;
                    // Clearing DataField stops the hidden headers from breaking groups. The
                    // footers keep whatever visibility the step above gave them.
                    groupEmpresa.DataField = "";
                    groupSucursal.Visible = false;
                    groupSucursal.DataField = "";
                    break;
                case "1":
                    // Agruparlo por documento y Estado
                    this.groupHeaderDocumento.Visible = true;
                    // This groups by DocumentoClave. The appended piece prints "Cancelado" when
                    // Estado converts to the string "False" and "Activo" otherwise.
                    this.groupHeaderDocumento.DataField = "DocumentoClave";
                    this.groupFooterDocumento.Visible = true;
                    dateFieldgrupos += "+ \" Estado: \" + (Estado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
                    break;
                case "vd.Venta.FechaEmision":
                    // Agruparlo por fecha
                    this.groupHeaderFecha.Visible = true;
                    // The date, client and article headers have no designer DataField, so the
                    // grouping field is set only here.
                    this.groupHeaderFecha.DataField = "FechaEmision";
                    this.groupFooterFecha.Visible = true;
                    dateFieldgrupos += "+ \" Fecha: \" + FechaEmision.ToString(\"dd/MM/yyyy\")";
                    break;
                case "vd.Venta.Cliente.Clave":
                // Both the plain and the space-padded key select client grouping.
                case " vd.Venta.Cliente.Clave ":
                    // Agruparlo por Cliente
                    this.groupHeaderCliente.Visible = true;
                    this.groupHeaderCliente.DataField = "ClienteClave";
                    this.groupFooterCliente.Visible = true;
                    dateFieldgrupos += "+ \" Cliente: \" + ClienteClave.ToString(\"0000000\") +\" \" +ClienteNombre";
                    break;
                case "vd.Venta.Vendedor.Clave":
                    // Agruparlo por Vendedor
                    this.groupHeaderVendedor.Visible = true;
                    this.groupHeaderVendedor.DataField = "VentaVendedorClave";
                    this.groupFooterVendedor.Visible = true;
                    dateFieldgrupos += "+ \" Vendedor: \" + VentaVendedorClave.ToString(\"0000000\") +\" \" +VentaVendedorNombre";
                    break;
                case "vd.Venta.Trabajador.Clave":
                    // Agruparlo por Trab de Ventas
                    this.groupHeaderTrabajador.Visible = true;
                    this.groupHeaderTrabajador.DataField = "VentaTrabajadorClave";
                    this.groupFooterTrabajador.Visible = true;
                    dateFieldgrupos += "+ \" Trabajador: \" + VentaTrabajadorClave.ToString(\"0000000\") +\" \" +VentaTrabajadorNombre";
                    break;
                case "vd.Articulo.Clave":
                    // Agruparlo por Articulo
                    this.groupHeaderArticulo.Visible = true;
                    this.groupHeaderArticulo.DataField = "ArticuloClave";
                    this.groupFooterArticulo.Visible = true;
                    dateFieldgrupos += "+ \" Artículo: \" + ArticuloClave.ToString(\"0000000\") +\" \" +ArticuloNombre";
                    break;
                // Only the padded form matches here. Case "10" does the same thing.
                case " vd.Venta.PagoA ":
                    // Agruparlo por Credito Contado
                    this.groupCrediContado.DataField = "PagoA";
                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;
                    break;
                // Nesting follows the Sections order, so the Vendedor group encloses the PagoA
                // group.
                case "8":
                    // Agruparlo por Vendedor y Credito Contado
                    this.groupHeaderVendedor.Visible = true;
                    this.groupHeaderVendedor.DataField = "VentaVendedorClave";
                    this.groupFooterVendedor.Visible = true;
                    this.groupCrediContado.DataField = "PagoA";
                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;
                    break;
                case "9":
                    // Agruparlo por Trabajador y Credito Contado
                    this.groupHeaderTrabajador.Visible= true;
                    this.groupHeaderTrabajador.DataField = "VentaTrabajadorClave";
                    this.groupFooterTrabajador.Visible = true;
                    this.groupCrediContado.DataField = "PagoA";
                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;
                    break;
                case "10":
                    // Agruparlo por Credito Contado
                    this.groupCrediContado.DataField = "PagoA";
                    this.groupCrediContado.Visible = true;
                    this.groupFooterCrediContado.Visible = true;
                    break;
                case "11":
                    // Agruparlo por cliente
                    this.groupHeaderCliente.Visible = true;
                    this.groupHeaderCliente.DataField = "ClienteClave";
                    // Unlike the other client case, this one appends nothing to dateFieldgrupos.
                    this.groupFooterCliente.Visible = true;

                    break;
            }
        }
        /// <summary>
        /// This is the cursor into the bound list. It advances once per FetchData call.
        /// </summary>
        int _i = 0;
        /// <summary>
        /// This counter is incremented alongside _i, so the two always hold the same value.
        /// </summary>
        int contador = 0;
        /// <summary>
        /// The DataSource supplies the rows. This handler only tracks the current row in parallel
        /// with the engine.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The cast requires DataSource to be an IList of RptVentaVerificadorCartaPorte. Any
            // other type throws InvalidCastException on the first fetch.
            int contRegistros = ((IList<SuperADMINISTRADOR.Core.RptVentaVerificadorCartaPorte>)this.DataSource).Count;
            // Once _i reaches the count, further calls change nothing.
            if (_i < contRegistros)
            {                
                    SuperADMINISTRADOR.Core.RptVentaVerificadorCartaPorte actual = ((IList<SuperADMINISTRADOR.Core.RptVentaVerificadorCartaPorte>)this.DataSource)[_i];

                    if (idEmpresa == actual.IdEmpresa)
                    {
                        // Records of the company passed to the constructor print without the
                        // company header.
                        groupEmpresa.Visible = false;
                    }
                    else
                    {
                        // Other companies get the header back, but only when the company filter
                        // option was not exactly "ninguno ".
                        if (_parametros[3] != "ninguno ")
                        {
                            groupEmpresa.Visible = true;
                        }
                    }
                    contador++;
                _i++;
            }
        }

        /// <summary>
        /// The Text values are compared as strings. For example, if the document footer shows "5"
        /// and the branch footer also shows "5", the branch subtotal adds nothing and is hidden.
        /// </summary>
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            if (txtComprobantesDoc.Text == txtComprobantesSuc.Text)
            {
                footerSucursal.Visible = false;
            }
        }

        private void footerEmpresa_Format(object sender, EventArgs e)
        {
            // The company total is hidden when it equals either the document count or the branch
            // count.
            if (txtComprobantesDoc.Text == txtComprobantesEmp.Text || txtComprobantesSuc.Text == txtComprobantesEmp.Text)
            {
                footerEmpresa.Visible = false;
            }
        }

        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            // The general total is hidden when it matches any of the three lower-level counts.
            if (txtComprobantesDoc.Text == txtComprobantesGen.Text || txtComprobantesSuc.Text == txtComprobantesGen.Text || txtComprobantesEmp.Text == txtComprobantesGen.Text)
            {
                footerEncabezados.Visible = false;
            }
        }


        #region ActiveReports Designer generated code



        /// <summary>
        /// The disposing branch releases nothing itself, so all cleanup is left to the base class.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Builds every section and control. The Sections.Add order fixes the nesting:
		/// groupHeaderEmpresa, the column-title group, then the company, branch, date, client,
		/// seller, worker, payment, article and document groups, the detail, and the matching
		/// footers in reverse. Each "Comprobantes" total uses DCount over distinct IdVenta within
		/// its SummaryGroup. txtSerieFolioEst appends "C" when Estado is false. The last step wires
		/// the FetchData and DataInitialize handlers.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosCartaPorte));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtArtNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
            this.txtFecha = new DataDynamics.ActiveReports.TextBox();
            this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.lblTitArtDescrip = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.footerSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox391 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox93 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox429 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderFecha = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesFec = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox109 = new DataDynamics.ActiveReports.TextBox();
            this.textBox83 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesCli = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox120 = new DataDynamics.ActiveReports.TextBox();
            this.textBox119 = new DataDynamics.ActiveReports.TextBox();
            this.textBox129 = new DataDynamics.ActiveReports.TextBox();
            this.textBox114 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox201 = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesVen = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox97 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesArt = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderDocumento = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.txtSerie = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox353 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox89 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesDoc = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderTrabajador = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox122 = new DataDynamics.ActiveReports.TextBox();
            this.textBox113 = new DataDynamics.ActiveReports.TextBox();
            this.textBox127 = new DataDynamics.ActiveReports.TextBox();
            this.textBox128 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTrabajador = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesTra = new DataDynamics.ActiveReports.TextBox();
            this.groupCrediContado = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCrediContado = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCrediContado = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox123 = new DataDynamics.ActiveReports.TextBox();
            this.textBox156 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesPag = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox201)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesVen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox353)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesTra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCrediContado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox156)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtArtNombre,
            this.textBox19,
            this.textBox14,
            this.textBox16,
            this.textBox13,
            this.textBox15,
            this.textBox9,
            this.textBox7,
            this.textBox6,
            this.textBox58,
            this.txtSucursal,
            this.txtEmpresa,
            this.txtNumeroDocumento,
            this.txtFecha,
            this.txtSerieFolioEst,
            this.textBox21,
            this.textBox27,
            this.textBox31,
            this.textBox28,
            this.textBox37,
            this.textBox5});
            this.detail.Height = 0.3425F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // txtArtNombre
            // 
            this.txtArtNombre.CanShrink = true;
            this.txtArtNombre.DataField = "ArticuloNombreSub";
            this.txtArtNombre.Height = 0.14F;
            this.txtArtNombre.Left = 7.559F;
            this.txtArtNombre.Name = "txtArtNombre";
            this.txtArtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.txtArtNombre.Text = "123456789012345678901234567";
            this.txtArtNombre.Top = 0F;
            this.txtArtNombre.Width = 1.699F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = ".";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 17.322F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.083F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.DataField = "OtrosDatosCartaPorte";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 14.477F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.textBox14.Text = "12345678901";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.7270002F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.DataField = "Embarque";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 13.729F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.textBox16.Text = "12345678901";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.7270002F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "Referencia";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 12.997F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.textBox13.Text = "12345678901";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.712F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.DataField = "TipoMovimiento";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 12.26F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.textBox15.Text = "12345678901";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.717F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "RemolqueNombre";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 11.266F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.textBox9.Text = "123456789012345";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.964F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "TractorNombre";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 10.592F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.textBox7.Text = "1234567890";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.654F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "OperadorNombre";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 9.308002F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
                ": left; vertical-align: middle; ddo-char-set: 1";
            this.textBox6.Text = "12345678901234567890";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.264F;
            // 
            // textBox58
            // 
            this.textBox58.CanShrink = true;
            this.textBox58.DataField = "Determinante";
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 6.941F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox58.Text = null;
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.6100001F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanShrink = true;
            this.txtSucursal.DataField = "SucursalClave";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.29F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtSucursal.Text = "123";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 0.22F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CanShrink = true;
            this.txtEmpresa.DataField = "EmpresaClave";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtEmpresa.Text = "123";
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 0.26F;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CanShrink = true;
            this.txtNumeroDocumento.DataField = "DocumentoClave";
            this.txtNumeroDocumento.Height = 0.14F;
            this.txtNumeroDocumento.Left = 0.541F;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
            this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtNumeroDocumento.Text = "123";
            this.txtNumeroDocumento.Top = 0F;
            this.txtNumeroDocumento.Width = 0.16F;
            // 
            // txtFecha
            // 
            this.txtFecha.CanShrink = true;
            this.txtFecha.DataField = "FechaEmision";
            this.txtFecha.Height = 0.14F;
            this.txtFecha.Left = 1.558F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtFecha.Text = "121220";
            this.txtFecha.Top = 0F;
            this.txtFecha.Width = 0.4000001F;
            // 
            // txtSerieFolioEst
            // 
            this.txtSerieFolioEst.CanShrink = true;
            this.txtSerieFolioEst.DataField = "= Serie + Folio + (Estado==false? \"C\":\"\" )";
            this.txtSerieFolioEst.Height = 0.14F;
            this.txtSerieFolioEst.Left = 0.794F;
            this.txtSerieFolioEst.Name = "txtSerieFolioEst";
            this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtSerieFolioEst.Text = "123456789012c";
            this.txtSerieFolioEst.Top = 0F;
            this.txtSerieFolioEst.Width = 0.729F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "ReferenciaCartaPorteNombre";
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 2.247F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.66F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "TipoCartaPorte";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 1.991F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox27.Text = "123";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.16F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.DataField = "ClienteNombre";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 2.937F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox31.Text = "1234567890123456789012";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 1.159F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.DataField = "DireccionConsignado";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 4.114004F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox28.Text = "1234567890123456789012";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 1.389F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.DataField = "DireccionConsignadoDest";
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 5.533003F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox37.Text = "1234567890123456789012";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 1.389F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "ComentarioGlobal";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 15.224F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.textBox5.Text = "12345678901";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 2.077999F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 14.477F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox26.Text = "Otros";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.7270002F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 13.729F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox24.Text = "Embarque";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.7270002F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 12.997F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox23.Text = "Ref # Viaje";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.7120008F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 12.26F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox25.Text = "Tipo de Viaje";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.717001F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 11.266F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox18.Text = "Remolque 1";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.9639997F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 10.592F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox17.Text = "Tractor";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.6540003F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 9.308002F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox12.Text = "Operador";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 1.264F;
            // 
            // lblTitArtDescrip
            // 
            this.lblTitArtDescrip.CanShrink = true;
            this.lblTitArtDescrip.Height = 0.14F;
            this.lblTitArtDescrip.Left = 7.559F;
            this.lblTitArtDescrip.Name = "lblTitArtDescrip";
            this.lblTitArtDescrip.Style = "background-color: Gainsboro; font-family: Arial; font-size: 8pt; font-weight: nor" +
                "mal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTitArtDescrip.Text = "Descripción";
            this.lblTitArtDescrip.Top = 0F;
            this.lblTitArtDescrip.Width = 1.699F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 6.941002F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox32.Text = "DET.";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.6100001F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox1.Text = "Emp";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.26F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0.29F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox3.Text = "Suc";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.22F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.541F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox4.Text = "Tc";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.16F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 1.558F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox10.Text = "Fecha";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.4000001F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.794F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox11.Text = "Serie/Folio";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.729F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 2.247F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox20.Text = "Ref C.P.";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.66F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 1.991F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox22.Text = "Td";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.16F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 2.937F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "background-color: Gainsboro; font-family: Arial; font-size: 8pt; font-weight: nor" +
                "mal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox30.Text = "Cliente";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 1.159F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 4.114002F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "background-color: Gainsboro; font-family: Arial; font-size: 8pt; font-weight: nor" +
                "mal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox29.Text = "Origen";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 1.389F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 5.533001F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "background-color: Gainsboro; font-family: Arial; font-size: 8pt; font-weight: nor" +
                "mal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox33.Text = "Destino";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 1.389F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox24,
            this.textBox23,
            this.textBox25,
            this.textBox18,
            this.textBox17,
            this.textBox12,
            this.lblTitArtDescrip,
            this.textBox32,
            this.textBox33,
            this.textBox29,
            this.textBox30,
            this.textBox26,
            this.textBox10,
            this.textBox11,
            this.textBox4,
            this.textBox3,
            this.textBox1,
            this.textBox22,
            this.textBox2});
            this.groupEncabezados.Height = 0.3425F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 15.224F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "background-color: Gainsboro; color: Black; font-family: Arial; font-size: 8pt; fo" +
                "nt-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox2.Text = "Comentario Global";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 2.077999F;
            // 
            // footerEncabezados
            // 
            this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox98,
            this.txtComprobantesGen});
            this.footerEncabezados.Height = 0.15F;
            this.footerEncabezados.Name = "footerEncabezados";
            this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 2.937F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox8.Text = "Total General.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.159F;
            // 
            // textBox98
            // 
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 5.715F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox98.Text = "Comprobantes:";
            this.textBox98.Top = 0.01F;
            this.textBox98.Width = 0.797F;
            // 
            // txtComprobantesGen
            // 
            this.txtComprobantesGen.CanShrink = true;
            this.txtComprobantesGen.DataField = "IdVenta";
            this.txtComprobantesGen.DistinctField = "IdVenta";
            this.txtComprobantesGen.Height = 0.14F;
            this.txtComprobantesGen.Left = 6.549F;
            this.txtComprobantesGen.Name = "txtComprobantesGen";
            this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
            this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesGen.Text = null;
            this.txtComprobantesGen.Top = 0.01F;
            this.txtComprobantesGen.Width = 0.3730002F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.26F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.29F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.22F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.558F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.629F;
            // 
            // footerSucursal
            // 
            this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc});
            this.footerSucursal.Height = 0.15F;
            this.footerSucursal.Name = "footerSucursal";
            this.footerSucursal.Visible = false;
            this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
            // 
            // textBox391
            // 
            this.textBox391.CanShrink = true;
            this.textBox391.Height = 0.14F;
            this.textBox391.Left = 2.937F;
            this.textBox391.Name = "textBox391";
            this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox391.Text = "Total Sucursal.";
            this.textBox391.Top = 0F;
            this.textBox391.Width = 1.159F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.DataField = "Sucursal.Clave";
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 0.29F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox49.Text = "123";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.22F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.DataField = "Empresa.Clave";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox50.Text = "123";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.26F;
            // 
            // textBox93
            // 
            this.textBox93.CanShrink = true;
            this.textBox93.Height = 0.14F;
            this.textBox93.Left = 5.715F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox93.Text = "Comprobantes:";
            this.textBox93.Top = 0.01F;
            this.textBox93.Width = 0.797F;
            // 
            // txtComprobantesSuc
            // 
            this.txtComprobantesSuc.CanShrink = true;
            this.txtComprobantesSuc.DataField = "IdVenta";
            this.txtComprobantesSuc.DistinctField = "IdVenta";
            this.txtComprobantesSuc.Height = 0.14F;
            this.txtComprobantesSuc.Left = 6.549F;
            this.txtComprobantesSuc.Name = "txtComprobantesSuc";
            this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
            this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesSuc.Text = null;
            this.txtComprobantesSuc.Top = 0.01F;
            this.txtComprobantesSuc.Width = 0.3730002F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.14F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.26F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.558F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 7.629F;
            // 
            // footerEmpresa
            // 
            this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp});
            this.footerEmpresa.Height = 0.15F;
            this.footerEmpresa.Name = "footerEmpresa";
            this.footerEmpresa.Visible = false;
            this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
            // 
            // textBox429
            // 
            this.textBox429.CanShrink = true;
            this.textBox429.Height = 0.14F;
            this.textBox429.Left = 2.937F;
            this.textBox429.Name = "textBox429";
            this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox429.Text = "Total Empresa.";
            this.textBox429.Top = 0F;
            this.textBox429.Width = 1.159F;
            // 
            // textBox71
            // 
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Empresa.Clave";
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox71.Text = "123";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.26F;
            // 
            // textBox95
            // 
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14F;
            this.textBox95.Left = 5.715F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox95.Text = "Comprobantes:";
            this.textBox95.Top = 0F;
            this.textBox95.Width = 0.797F;
            // 
            // txtComprobantesEmp
            // 
            this.txtComprobantesEmp.CanShrink = true;
            this.txtComprobantesEmp.DataField = "IdVenta";
            this.txtComprobantesEmp.DistinctField = "IdVenta";
            this.txtComprobantesEmp.Height = 0.14F;
            this.txtComprobantesEmp.Left = 6.549F;
            this.txtComprobantesEmp.Name = "txtComprobantesEmp";
            this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
            this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesEmp.Text = null;
            this.txtComprobantesEmp.Top = 0F;
            this.txtComprobantesEmp.Width = 0.3730002F;
            // 
            // groupHeaderFecha
            // 
            this.groupHeaderFecha.Height = 0F;
            this.groupHeaderFecha.Name = "groupHeaderFecha";
            this.groupHeaderFecha.Visible = false;
            // 
            // groupFooterFecha
            // 
            this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox74,
            this.textBox65,
            this.txtComprobantesFec});
            this.groupFooterFecha.Height = 0.15F;
            this.groupFooterFecha.Name = "groupFooterFecha";
            this.groupFooterFecha.Visible = false;
            // 
            // textBox74
            // 
            this.textBox74.CanShrink = true;
            this.textBox74.Height = 0.14F;
            this.textBox74.Left = 2.937F;
            this.textBox74.Name = "textBox74";
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox74.Text = "Total Fecha.";
            this.textBox74.Top = 0F;
            this.textBox74.Width = 1.159F;
            // 
            // textBox65
            // 
            this.textBox65.CanShrink = true;
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 5.715F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox65.Text = "Comprobantes:";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.797F;
            // 
            // txtComprobantesFec
            // 
            this.txtComprobantesFec.CanShrink = true;
            this.txtComprobantesFec.DataField = "IdVenta";
            this.txtComprobantesFec.DistinctField = "IdVenta";
            this.txtComprobantesFec.Height = 0.14F;
            this.txtComprobantesFec.Left = 6.549F;
            this.txtComprobantesFec.Name = "txtComprobantesFec";
            this.txtComprobantesFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
            this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesFec.Text = null;
            this.txtComprobantesFec.Top = 0F;
            this.txtComprobantesFec.Width = 0.3730002F;
            // 
            // groupHeaderCliente
            // 
            this.groupHeaderCliente.Height = 0F;
            this.groupHeaderCliente.Name = "groupHeaderCliente";
            this.groupHeaderCliente.Visible = false;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox109,
            this.textBox83,
            this.txtComprobantesCli});
            this.groupFooterCliente.Height = 0.15F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Visible = false;
            // 
            // textBox109
            // 
            this.textBox109.CanShrink = true;
            this.textBox109.Height = 0.14F;
            this.textBox109.Left = 2.937F;
            this.textBox109.Name = "textBox109";
            this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox109.Text = "Total Cliente.";
            this.textBox109.Top = 0F;
            this.textBox109.Width = 1.159F;
            // 
            // textBox83
            // 
            this.textBox83.CanShrink = true;
            this.textBox83.Height = 0.14F;
            this.textBox83.Left = 5.715F;
            this.textBox83.Name = "textBox83";
            this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox83.Text = "Comprobantes:";
            this.textBox83.Top = 0F;
            this.textBox83.Width = 0.797F;
            // 
            // txtComprobantesCli
            // 
            this.txtComprobantesCli.CanShrink = true;
            this.txtComprobantesCli.DataField = "IdVenta";
            this.txtComprobantesCli.DistinctField = "IdVenta";
            this.txtComprobantesCli.Height = 0.14F;
            this.txtComprobantesCli.Left = 6.549F;
            this.txtComprobantesCli.Name = "txtComprobantesCli";
            this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesCli.SummaryGroup = "groupHeaderCliente";
            this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesCli.Text = null;
            this.txtComprobantesCli.Top = 0F;
            this.txtComprobantesCli.Width = 0.3730002F;
            // 
            // groupHeaderVendedor
            // 
            this.groupHeaderVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox120,
            this.textBox119,
            this.textBox129,
            this.textBox114});
            this.groupHeaderVendedor.Height = 0.14F;
            this.groupHeaderVendedor.Name = "groupHeaderVendedor";
            this.groupHeaderVendedor.Visible = false;
            // 
            // textBox120
            // 
            this.textBox120.DataField = "VentaVendedorNombre";
            this.textBox120.Height = 0.14F;
            this.textBox120.Left = 1.558F;
            this.textBox120.Name = "textBox120";
            this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox120.Text = null;
            this.textBox120.Top = 0F;
            this.textBox120.Width = 7.629F;
            // 
            // textBox119
            // 
            this.textBox119.DataField = "VentaVendedorClave";
            this.textBox119.Height = 0.14F;
            this.textBox119.Left = 0.794F;
            this.textBox119.Name = "textBox119";
            this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
            this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox119.Text = null;
            this.textBox119.Top = 0F;
            this.textBox119.Width = 0.729F;
            // 
            // textBox129
            // 
            this.textBox129.DataField = "SucursalClave";
            this.textBox129.Height = 0.14F;
            this.textBox129.Left = 0.29F;
            this.textBox129.Name = "textBox129";
            this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
            this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox129.Text = null;
            this.textBox129.Top = 0F;
            this.textBox129.Width = 0.22F;
            // 
            // textBox114
            // 
            this.textBox114.DataField = "EmpresaClave";
            this.textBox114.Height = 0.14F;
            this.textBox114.Left = 0F;
            this.textBox114.MultiLine = false;
            this.textBox114.Name = "textBox114";
            this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
            this.textBox114.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox114.Text = null;
            this.textBox114.Top = 0F;
            this.textBox114.Width = 0.26F;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox201,
            this.textBox81,
            this.txtComprobantesVen});
            this.groupFooterVendedor.Height = 0.15F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Visible = false;
            // 
            // textBox201
            // 
            this.textBox201.CanShrink = true;
            this.textBox201.Height = 0.14F;
            this.textBox201.Left = 2.937F;
            this.textBox201.Name = "textBox201";
            this.textBox201.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox201.Text = "Total Vendedor.";
            this.textBox201.Top = 0F;
            this.textBox201.Width = 1.159F;
            // 
            // textBox81
            // 
            this.textBox81.CanShrink = true;
            this.textBox81.Height = 0.14F;
            this.textBox81.Left = 5.715F;
            this.textBox81.Name = "textBox81";
            this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox81.Text = "Comprobantes:";
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.797F;
            // 
            // txtComprobantesVen
            // 
            this.txtComprobantesVen.CanShrink = true;
            this.txtComprobantesVen.DataField = "IdVenta";
            this.txtComprobantesVen.DistinctField = "IdVenta";
            this.txtComprobantesVen.Height = 0.14F;
            this.txtComprobantesVen.Left = 6.549F;
            this.txtComprobantesVen.Name = "txtComprobantesVen";
            this.txtComprobantesVen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesVen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesVen.SummaryGroup = "groupHeaderVendedor";
            this.txtComprobantesVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesVen.Text = null;
            this.txtComprobantesVen.Top = 0F;
            this.txtComprobantesVen.Width = 0.3730002F;
            // 
            // groupHeaderArticulo
            // 
            this.groupHeaderArticulo.Height = 0F;
            this.groupHeaderArticulo.Name = "groupHeaderArticulo";
            this.groupHeaderArticulo.Visible = false;
            // 
            // groupFooterArticulo
            // 
            this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox97,
            this.textBox67,
            this.txtComprobantesArt});
            this.groupFooterArticulo.Height = 0.15F;
            this.groupFooterArticulo.Name = "groupFooterArticulo";
            this.groupFooterArticulo.Visible = false;
            // 
            // textBox97
            // 
            this.textBox97.CanShrink = true;
            this.textBox97.Height = 0.14F;
            this.textBox97.Left = 2.937F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox97.Text = "Total Artículo.";
            this.textBox97.Top = 0F;
            this.textBox97.Width = 1.159F;
            // 
            // textBox67
            // 
            this.textBox67.CanShrink = true;
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 5.715F;
            this.textBox67.Name = "textBox67";
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox67.Text = "Comprobantes:";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 0.797F;
            // 
            // txtComprobantesArt
            // 
            this.txtComprobantesArt.CanShrink = true;
            this.txtComprobantesArt.DataField = "IdVenta";
            this.txtComprobantesArt.DistinctField = "IdVenta";
            this.txtComprobantesArt.Height = 0.14F;
            this.txtComprobantesArt.Left = 6.549F;
            this.txtComprobantesArt.Name = "txtComprobantesArt";
            this.txtComprobantesArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesArt.SummaryGroup = "groupHeaderArticulo";
            this.txtComprobantesArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesArt.Text = null;
            this.txtComprobantesArt.Top = 0F;
            this.txtComprobantesArt.Width = 0.3730002F;
            // 
            // groupHeaderDocumento
            // 
            this.groupHeaderDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
            this.groupHeaderDocumento.Height = 0.14F;
            this.groupHeaderDocumento.Name = "groupHeaderDocumento";
            this.groupHeaderDocumento.Visible = false;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.26F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.29F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.22F;
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "DocumentoClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.541F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.16F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "DocumentoNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 1.558F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.629F;
            // 
            // groupFooterDocumento
            // 
            this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox89,
            this.txtComprobantesDoc});
            this.groupFooterDocumento.Height = 0.15F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Visible = false;
            // 
            // textBox353
            // 
            this.textBox353.CanShrink = true;
            this.textBox353.Height = 0.14F;
            this.textBox353.Left = 2.937F;
            this.textBox353.Name = "textBox353";
            this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox353.Text = "Total Comprobante.\r\n";
            this.textBox353.Top = 0F;
            this.textBox353.Width = 1.159F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "DocuClave";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 0.541F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox34.Text = "12";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.16F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "Sucursal.Clave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.29F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox35.Text = "123";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.22F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Empresa.Clave";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 0F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox36.Text = "123";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.26F;
            // 
            // textBox89
            // 
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.14F;
            this.textBox89.Left = 5.715F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox89.Text = "Comprobantes:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.797F;
            // 
            // txtComprobantesDoc
            // 
            this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdVenta";
            this.txtComprobantesDoc.DistinctField = "IdVenta";
            this.txtComprobantesDoc.Height = 0.14F;
            this.txtComprobantesDoc.Left = 6.549F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.3730002F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Height = 0F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // groupHeaderTrabajador
            // 
            this.groupHeaderTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox122,
            this.textBox113,
            this.textBox127,
            this.textBox128});
            this.groupHeaderTrabajador.Height = 0.14F;
            this.groupHeaderTrabajador.Name = "groupHeaderTrabajador";
            this.groupHeaderTrabajador.Visible = false;
            // 
            // textBox122
            // 
            this.textBox122.DataField = "VentaTrabajadorClave";
            this.textBox122.Height = 0.14F;
            this.textBox122.Left = 0.794F;
            this.textBox122.Name = "textBox122";
            this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
            this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox122.Text = null;
            this.textBox122.Top = 0F;
            this.textBox122.Width = 0.729F;
            // 
            // textBox113
            // 
            this.textBox113.DataField = "VentaTrabajadorNombre";
            this.textBox113.Height = 0.14F;
            this.textBox113.Left = 1.558F;
            this.textBox113.Name = "textBox113";
            this.textBox113.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox113.Text = null;
            this.textBox113.Top = 0F;
            this.textBox113.Width = 7.629F;
            // 
            // textBox127
            // 
            this.textBox127.DataField = "SucursalClave";
            this.textBox127.Height = 0.14F;
            this.textBox127.Left = 0.29F;
            this.textBox127.Name = "textBox127";
            this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
            this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox127.Text = null;
            this.textBox127.Top = 0F;
            this.textBox127.Width = 0.22F;
            // 
            // textBox128
            // 
            this.textBox128.DataField = "EmpresaClave";
            this.textBox128.Height = 0.14F;
            this.textBox128.Left = 0F;
            this.textBox128.MultiLine = false;
            this.textBox128.Name = "textBox128";
            this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
            this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox128.Text = null;
            this.textBox128.Top = 0F;
            this.textBox128.Width = 0.26F;
            // 
            // groupFooterTrabajador
            // 
            this.groupFooterTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.textBox72,
            this.txtComprobantesTra});
            this.groupFooterTrabajador.Height = 0.15F;
            this.groupFooterTrabajador.Name = "groupFooterTrabajador";
            this.groupFooterTrabajador.Visible = false;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 2.937F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox42.Text = "Total Trabajador.";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 1.159F;
            // 
            // textBox72
            // 
            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 5.715F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox72.Text = "Comprobantes:";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.797F;
            // 
            // txtComprobantesTra
            // 
            this.txtComprobantesTra.CanShrink = true;
            this.txtComprobantesTra.DataField = "IdVenta";
            this.txtComprobantesTra.DistinctField = "IdVenta";
            this.txtComprobantesTra.Height = 0.14F;
            this.txtComprobantesTra.Left = 6.549F;
            this.txtComprobantesTra.Name = "txtComprobantesTra";
            this.txtComprobantesTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesTra.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtComprobantesTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesTra.Text = null;
            this.txtComprobantesTra.Top = 0F;
            this.txtComprobantesTra.Width = 0.3730002F;
            // 
            // groupCrediContado
            // 
            this.groupCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCrediContado});
            this.groupCrediContado.Height = 0.14F;
            this.groupCrediContado.Name = "groupCrediContado";
            this.groupCrediContado.Visible = false;
            // 
            // txtCrediContado
            // 
            this.txtCrediContado.DataField = "PagoA";
            this.txtCrediContado.Height = 0.14F;
            this.txtCrediContado.Left = 1.558F;
            this.txtCrediContado.Name = "txtCrediContado";
            this.txtCrediContado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtCrediContado.Text = null;
            this.txtCrediContado.Top = 0F;
            this.txtCrediContado.Width = 7.629F;
            // 
            // groupFooterCrediContado
            // 
            this.groupFooterCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox123,
            this.textBox156,
            this.txtComprobantesPag});
            this.groupFooterCrediContado.Height = 0.15F;
            this.groupFooterCrediContado.Name = "groupFooterCrediContado";
            this.groupFooterCrediContado.Visible = false;
            // 
            // textBox123
            // 
            this.textBox123.CanShrink = true;
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 2.937F;
            this.textBox123.Name = "textBox123";
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox123.Text = "Total Forma Pago.";
            this.textBox123.Top = 0F;
            this.textBox123.Width = 1.159F;
            // 
            // textBox156
            // 
            this.textBox156.CanShrink = true;
            this.textBox156.Height = 0.14F;
            this.textBox156.Left = 5.715F;
            this.textBox156.Name = "textBox156";
            this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox156.Text = "Comprobantes:";
            this.textBox156.Top = 0F;
            this.textBox156.Width = 0.797F;
            // 
            // txtComprobantesPag
            // 
            this.txtComprobantesPag.CanShrink = true;
            this.txtComprobantesPag.DataField = "IdVenta";
            this.txtComprobantesPag.DistinctField = "IdVenta";
            this.txtComprobantesPag.Height = 0.14F;
            this.txtComprobantesPag.Left = 6.549F;
            this.txtComprobantesPag.Name = "txtComprobantesPag";
            this.txtComprobantesPag.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesPag.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesPag.SummaryGroup = "groupCrediContado";
            this.txtComprobantesPag.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesPag.Text = null;
            this.txtComprobantesPag.Top = 0F;
            this.txtComprobantesPag.Width = 0.3730002F;
            // 
            // rptVerificadorDocumentosCartaPorte
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 17.36367F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderFecha);
            this.Sections.Add(this.groupHeaderCliente);
            this.Sections.Add(this.groupHeaderVendedor);
            this.Sections.Add(this.groupHeaderTrabajador);
            this.Sections.Add(this.groupCrediContado);
            this.Sections.Add(this.groupHeaderArticulo);
            this.Sections.Add(this.groupHeaderDocumento);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterDocumento);
            this.Sections.Add(this.groupFooterArticulo);
            this.Sections.Add(this.groupFooterCrediContado);
            this.Sections.Add(this.groupFooterTrabajador);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterFecha);
            this.Sections.Add(this.footerSucursal);
            this.Sections.Add(this.footerEmpresa);
            this.Sections.Add(this.footerEncabezados);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox201)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox353)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCrediContado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox156)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesPag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		#region PRIVADOS

		#region CONTROLES DE TEXTO

		private DataDynamics.ActiveReports.PageHeader pageHeader = null;
		private DataDynamics.ActiveReports.PageFooter pageFooter = null;
		/// <summary>
		/// This section holds the column titles and repeats on every page. The general distinct
		/// count is summarised over it.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEncabezados = null;
		private DataDynamics.ActiveReports.GroupFooter footerEncabezados = null;
		private DataDynamics.ActiveReports.TextBox txtArtNombre = null;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1 = null;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1 = null;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
		private DataDynamics.ActiveReports.TextBox txtFecha;
		/// <summary>
		/// This section breaks on SucursalClave from the designer. DataInitialize shows it only
		/// when the company filter is not "ninguno ".
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupSucursal = null;
		private DataDynamics.ActiveReports.GroupFooter footerSucursal = null;
		/// <summary>
		/// FetchData toggles this header's visibility record by record.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa = null;
		private DataDynamics.ActiveReports.GroupFooter footerEmpresa = null;
		private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
		private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFecha = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFecha = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderVendedor = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderDocumento = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento = null;
		private DataDynamics.ActiveReports.TextBox textBox97;
		private DataDynamics.ActiveReports.TextBox textBox391;
		private DataDynamics.ActiveReports.TextBox textBox429;
		private DataDynamics.ActiveReports.TextBox textBox74;
		private DataDynamics.ActiveReports.TextBox textBox109;
		private DataDynamics.ActiveReports.TextBox textBox201;
		private DataDynamics.ActiveReports.TextBox textBox353;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa = null;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderTrabajador = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooterTrabajador = null;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox56;
		private DataDynamics.ActiveReports.TextBox textBox55;
		private DataDynamics.ActiveReports.TextBox txtSerie;
		private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox71;
		private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox67;
		private DataDynamics.ActiveReports.TextBox txtComprobantesArt;
		private DataDynamics.ActiveReports.TextBox textBox98;
		/// <summary>
		/// This general distinct-IdVenta count is compared in footerEncabezados_Format.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
		private DataDynamics.ActiveReports.TextBox textBox93;
		private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
		private DataDynamics.ActiveReports.TextBox textBox95;
		private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox txtComprobantesFec;
        private DataDynamics.ActiveReports.TextBox textBox83;
		private DataDynamics.ActiveReports.TextBox txtComprobantesCli;
        private DataDynamics.ActiveReports.TextBox textBox81;
		private DataDynamics.ActiveReports.TextBox txtComprobantesVen;
		private DataDynamics.ActiveReports.TextBox textBox89;
		/// <summary>
		/// The document-level count is the baseline that all three footer Format handlers compare
		/// against.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtComprobantesDoc;
		private DataDynamics.ActiveReports.TextBox textBox72;
		private DataDynamics.ActiveReports.TextBox txtComprobantesTra;
        private DataDynamics.ActiveReports.TextBox textBox19;
        /// <summary>
        /// This section breaks on PagoA only after DataInitialize sets its DataField (the PagoA
        /// case and cases "8", "9" and "10").
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCrediContado = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCrediContado = null;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox113;
        private DataDynamics.ActiveReports.TextBox textBox127;
        private DataDynamics.ActiveReports.TextBox textBox128;
        private DataDynamics.ActiveReports.TextBox txtCrediContado;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox129;
        private DataDynamics.ActiveReports.TextBox textBox114;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox156;
        private DataDynamics.ActiveReports.TextBox txtComprobantesPag;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox lblTitArtDescrip;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox5;

		#endregion //CONTROLES DE TEXTO

		#endregion //PRIVADOS
    }
}
