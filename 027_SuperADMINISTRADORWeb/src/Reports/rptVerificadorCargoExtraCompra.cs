/*
 * Sets up grouping and footer visibility for an ActiveReports report over a list of
 * rptCargoExtraCompraEnt records. The constructor splits a pipe-delimited parameter string into
 * _parametros. The data-initialize handler reads entries 0 and 1 to choose which group sections
 * are visible and which field each one groups on, and builds a caption expression in
 * dateFieldgrupos. The fetch handler numbers the records into txtContadorReg. The footer format
 * handlers concatenate each level's txtRegistros and txtCantidad text and hide a footer whose pair
 * matches another level's, so repeated subtotals are not printed; some also read _parametros[1]
 * and [3] for page breaks and forced visibility.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    using System.Web.Mvc;
    using System.Collections;

    /// <summary>
    /// Summary description for rptVerificadorCargoExtraCompra.
    /// </summary>
    public partial class rptVerificadorCargoExtraCompra : DataDynamics.ActiveReports.ActiveReport
    {
        #region #Variables globales
        /// <summary>
        /// Pipe-separated values from the constructor argument. Index 0 selects the grouping case,
        /// index 1 is compared with "1" in DataInitialize and with "true" in the footer handlers,
        /// and index 3 is read only by footerEmpresa_Format.
        /// </summary>
        private string[] _parametros;
        /// <summary>
        /// Grouping caption held as a report expression string. It always starts with "=" once
        /// DataInitialize has run, and each switch case appends a further "+ ..." term.
        /// </summary>
        private string dateFieldgrupos = string.Empty;
        /// <summary>
        /// Extra condition that makes footerEmpresa_Format run even when the company group is
        /// hidden. It starts false and no shown code sets it.
        /// </summary>
        private Boolean EmpresaVisible = false;
        /// <summary>
        /// Number of fetch calls that have counted a record so far. It is compared with the
        /// DataSource count so the counter stops at the last record.
        /// </summary>
        private int _i = 0;
        /// <summary>
        /// Running record number written to txtContadorReg. It is incremented in step with _i, so
        /// it never exceeds the DataSource count.
        /// </summary>
        int contador = 0;
        #endregion

        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.GroupHeader groupFactura;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFactura;
        private DataDynamics.ActiveReports.TextBox lblTitArtDescrip;
        private DataDynamics.ActiveReports.TextBox lblPrecioBase;
        private DataDynamics.ActiveReports.TextBox txtArtClave;
        private DataDynamics.ActiveReports.TextBox txtArtNombre;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtHora;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter footerSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEmpresa;
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFecha;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFecha;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderProveedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderDocumento;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtArtPrecioBase;
        private DataDynamics.ActiveReports.TextBox lblEtiquetaTotales;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox txtIdDetalle;
        private DataDynamics.ActiveReports.TextBox txtTotalOcu;
        private DataDynamics.ActiveReports.TextBox txtTotalOcuAnt;
        private DataDynamics.ActiveReports.TextBox txtContadorReg;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFolio;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFolio;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSerie;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSerie;
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox txtRegistrosFol;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox txtCantidadFol;
        private DataDynamics.ActiveReports.TextBox textBox353;
        private DataDynamics.ActiveReports.TextBox textBox379;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox txtComprobantesDoc;
        private DataDynamics.ActiveReports.TextBox txtCantidadDoc;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox textBox146;
        private DataDynamics.ActiveReports.TextBox txtRegistrosArt;
        private DataDynamics.ActiveReports.TextBox txtCantidadArt;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox txtComprobantesArt;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.TextBox txtRegistrosProv;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox txtComprobantesCli;
        private DataDynamics.ActiveReports.TextBox txtCantidadProv;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox txtRegistrosFec;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox txtComprobantesFec;
        private DataDynamics.ActiveReports.TextBox txtCantidadFec;
        private DataDynamics.ActiveReports.TextBox textBox391;
        private DataDynamics.ActiveReports.TextBox textBox417;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
        private DataDynamics.ActiveReports.TextBox txtCantidadSuc;
        private DataDynamics.ActiveReports.TextBox textBox429;
        private DataDynamics.ActiveReports.TextBox textBox455;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
        private DataDynamics.ActiveReports.TextBox txtCantidadEmp;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
        private DataDynamics.ActiveReports.TextBox txtCantidadGen;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox68;
        private DataDynamics.ActiveReports.TextBox textBox69;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox textBox75;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox87;
        private DataDynamics.ActiveReports.TextBox textBox86;

        /// <summary>
        /// Builds the layout and stores the parameter string. DataInitialize indexes entries 0 and
        /// 1, so the string needs at least one '|'. footerEmpresa_Format can also read entry 3.
        /// </summary>
        public rptVerificadorCargoExtraCompra(string extraParametros)
        {
            InitializeComponent();
            // Splitting on '|' keeps empty entries, so "a||b" yields three elements and the empty
            // middle one still counts toward the indexes above.
            _parametros = extraParametros.Split('|');
        }

        /// <summary>
        /// Builds only the layout. _parametros stays unassigned, and every handler that indexes it
        /// depends on it having been set.
        /// </summary>
        public rptVerificadorCargoExtraCompra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses the visible group sections and their grouping fields before data is read. It
        /// also composes dateFieldgrupos from up to three pieces: company and branch, then
        /// voucher/series/folio, then one optional term per grouping case.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {
            bool HayOrdenGrupos = false;

            // A value of exactly "1" turns on the company and branch header/footer pairs and
            // starts the caption with the company and branch keys.
            if (_parametros[1] == "1")
            {
                groupEmpresa.Visible = true;
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                footerSucursal.Visible = true;


                // This prefix already opens with "=" and ends with a dangling "+", so the voucher
                // part appended next must not start with "=".
                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
                HayOrdenGrupos = true;



            }

           

            // The two branches differ only in the leading "=". For example, with entry 1 = "1" the
            // caption reads "=\"Empresa: \" + ... +\" Comprobante: \" + ...". Otherwise it starts
            // directly with "=\"Comprobante: \" + ...".
            if (HayOrdenGrupos)
                dateFieldgrupos += "\" Comprobante: \" + ComprobanteClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
            else
                dateFieldgrupos += "=\"Comprobante: \" + ComprobanteClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";

            // Entry 0 picks at most one extra grouping. Any value not listed leaves the sections
            // and the caption as they are after the step above.
            switch (_parametros[0])
            {
                // Hides the company and branch headers and clears their DataField, even if entry 1
                // had just shown them. Their footers keep the visibility set above.
                case "ninguno":
                    groupEmpresa.Visible = false;
                    groupEmpresa.DataField = "";
                    groupSucursal.Visible = false;
                    groupSucursal.DataField = "";
                    break;
               
                // Groups by TipoComprobanteClave and then by Folio, and shows both footers. The
                // whole sort-clause text must match exactly, spacing included.
                case "tc.Clave asc, serie asc, folio asc, estado asc":
                    groupHeaderDocumento.Visible = true;
                    groupHeaderDocumento.DataField = "TipoComprobanteClave";
                    groupFooterDocumento.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "Folio";
                    groupFooterFolio.Visible = true;
                    // Adds a state term to the caption. The expression prints "Cancelado" when
                    // Estado's text is "False" and "Activo" for any other value.
                    dateFieldgrupos += "+ \" Estado: \" + (Estado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
                    break;
                // Case "3" groups by FechaEmision and appends the date in dd/MM/yyyy form. For
                // example, a FechaEmision of 5 March 2024 shows as "05/03/2024".
                case "3":
                    groupHeaderFecha.Visible = true;
                    groupHeaderFecha.DataField = "FechaEmision";
                    groupFooterFecha.Visible = true;
                    dateFieldgrupos += "+ \" Fecha: \" + FechaEmision.ToString(\"dd/MM/yyyy\")";
                    break;
                // Case "2" groups by ProveedorClave and appends the key zero-padded to seven
                // digits plus the name. For example, key 42 shows as "0000042".
                case "2":
                    groupHeaderProveedor.Visible = true;
                    groupHeaderProveedor.DataField = "ProveedorClave";
                    groupFooterProveedor.Visible = true;
                    dateFieldgrupos += "+ \" Proveedor: \" + ProveedorClave.ToString(\"0000000\") +\" \" +ProveedorNombre";
                    break;
            }
        }



        /// <summary>
        /// Empty body; no per-record formatting is applied to the detail section.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Numbers each fetched record from 1 upward into txtContadorReg. The list count is the
        /// ceiling, so further calls after the last record leave the counter unchanged.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            
            // The cast requires DataSource to implement IList<rptCargoExtraCompraEnt>. Any other
            // source type throws InvalidCastException here.
            int TotalRegistros = ((IList<rptCargoExtraCompraEnt>)this.DataSource).Count;

            // Once _i reaches the count, the method returns early. For example, with 3 records the
            // first three calls write "1", "2", "3", and a fourth call leaves "3" in place.
            if (_i >= TotalRegistros)
                return;

            // The counter and _i move together, so contador always equals the number of records
            // counted so far.
            contador++;
            txtContadorReg.Text = contador.ToString();
            _i++;
        }

        /// <summary>
        /// Empty body; the invoice group section keeps its designed formatting.
        /// </summary>
        private void groupFactura_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty body; the folio footer's visibility is left to the section settings.
        /// </summary>
        private void groupFooterFolio_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the document-type footer when its record and quantity text equal the folio
        /// footer's. Equal text means the document subtotal would only repeat the folio subtotal.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            // Each pair is joined as text, with no separator, before comparison. For example, "3"
            // + "150.00" gives "3150.00" on each side when the totals agree.
            string a = txtRegistrosFol.Text + txtCantidadFol.Text;
            string b = txtRegistrosDoc.Text + txtCantidadDoc.Text;
            // The else branch re-shows the footer, so each group instance is decided on its own
            // values.
            if (a == b)
            {
                groupFooterDocumento.Visible = false;
            }
            else
            {
                groupFooterDocumento.Visible = true;
            }

        }



        /// <summary>
        /// Acts only when both the article header and the article footer are visible. It hides the
        /// article footer when the article pair matches the document pair.
        /// </summary>
        private void groupHeaderArticulo_Format(object sender, EventArgs e)
        {
            if (groupHeaderArticulo.Visible && groupFooterArticulo.Visible)
            {
                var a = txtRegistrosDoc.Text + txtCantidadDoc.Text;
                var b = txtRegistrosArt.Text + txtCantidadArt.Text;
                // This branch never sets the footer back to visible. Once hidden here it stays
                // hidden unless other code shows it again.
                if (a == b)
                {
                    groupFooterArticulo.Visible = false;
                }
            }
        }

        /// <summary>
        /// Works like the article check one level out. The supplier footer is hidden when its pair
        /// matches the article pair, but only while both supplier sections are visible.
        /// </summary>
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (groupFooterProveedor.Visible && groupHeaderProveedor.Visible)
            {
                var a = txtRegistrosArt.Text + txtCantidadArt.Text;
                var b = txtRegistrosProv.Text + txtCantidadProv.Text;

                if (b == a)
                {
                    groupFooterProveedor.Visible = false;
                }
            }
        }

        /// <summary>
        /// Empty body; the date footer's visibility is not adjusted here.
        /// </summary>
        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Decides the page break and visibility of the branch footer. Both the branch header and
        /// the branch footer must currently be visible for anything to happen.
        /// </summary>
        private void footerSucursal_Format(object sender, EventArgs e)
        {
            if (groupSucursal.Visible && footerSucursal.Visible == true)
            {
                // Only the exact text "true" in entry 1 forces a new page after each branch
                // footer. DataInitialize checks the same entry against "1".
                if (_parametros[1] == "true")
                {
                    footerSucursal.NewPage = NewPage.After;
                }

                var a = txtRegistrosDoc.Text + txtCantidadDoc.Text;
                var b = txtRegistrosSuc.Text + txtCantidadSuc.Text;
                // Equal text hides the footer because the branch totals would repeat the document
                // totals.
                if (a == b)
                {
                    footerSucursal.Visible = false;
                }
                else
                {
                   footerSucursal.Visible = true;
                }
            }
        }

        /// <summary>
        /// Applies to the company footer the same page-break and duplicate-total rules as the
        /// branch footer. EmpresaVisible offers a second way in.
        /// </summary>
        private void footerEmpresa_Format(object sender, EventArgs e)
        {
                // && binds tighter than ||, so this reads as (header visible and footer visible)
                // or EmpresaVisible.
                if (groupEmpresa.Visible && footerEmpresa.Visible == true || EmpresaVisible == true)
                {
                    if (EmpresaVisible == true)
                    {
                        // Entry 3 is read only on this path, so the parameter string needs at
                        // least four parts when EmpresaVisible is true. The comparison includes a
                        // trailing space.
                        if (_parametros[3] != "ninguno ")
                        {
                            ((DataDynamics.ActiveReports.Section)this.footerEmpresa).Visible = true;
                        }
                    }


                    // Just as in the branch footer, the text "true" in entry 1 adds a page break
                    // after each company footer.
                    if (_parametros[1] == "true" )
                    {
                        footerEmpresa.NewPage = NewPage.After;
                    }
                    // The company footer is hidden when its pair matches the branch pair. This
                    // method never re-shows it in that case.
                    var a = txtRegistrosSuc.Text + txtCantidadSuc.Text;
                    var b = txtRegistrosEmp.Text + txtCantidadEmp.Text;
                    if (a == b)
                    {
                        footerEmpresa.Visible = false;
                    }
                }
           
        }

        /// <summary>
        /// Hides the grand-total footer when its record and quantity text match the company
        /// footer's, so one company produces a single set of totals.
        /// </summary>
        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            var a = txtRegistrosEmp.Text + txtCantidadEmp.Text;
            var b = txtRegistrosGen.Text + txtCantidadGen.Text;
            if (a == b)
            {
                footerEncabezados.Visible = false;
            }
        }

        /// <summary>
        /// Empty body; no work is done when the report starts.
        /// </summary>
        private void rptSolicitudCompra_ReportStart(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds nothing; disposal is forwarded unchanged to the ActiveReport base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
