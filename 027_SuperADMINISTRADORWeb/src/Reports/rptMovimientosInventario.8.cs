/*
 * Sets up an ActiveReports report of inventory movements and adds up subtotals for each group
 * while the report renders. The constructor stores a detail flag and a pipe-separated selection
 * string. The DataInitialize handler splits that string and uses it to choose which group headers
 * and footers are bound and visible, and it sets the mos* flags that record which grouping levels
 * are active. As each detail row is formatted, detail_Format builds the display text for the
 * póliza and the document. It then adds the row's quantity to a counter and a running sum for
 * every level, as an exit for "A" rows or an entry for "C" rows. The document, concept and póliza
 * footer handlers read those shared fields to decide whether their footer prints, and then reset
 * the counters for the next group, so the totals depend on rows being formatted before their
 * enclosing footers.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.Entities;
using System.Drawing.Imaging;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventario : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Incremented once per formatted detail row and never reset in this class.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Grouping flags set in DataInitialize when a level is switched on; the footer handlers
        /// below read only mosDoc, mosCon and mosPoli.
        /// </summary>
        Boolean mosEmp = false;
        Boolean mosCuent = false;
        Boolean mosArti = false;
        Boolean mosPoli = false;
        Boolean mosFecha = false;
        Boolean mosCon = false;
        Boolean mosDoc = false;
        Boolean mosLinea = false;
        Boolean mosCat = false;
        Boolean mosOD = false;
        Boolean mosAct = false;

        /// <summary>
        /// Row counters per grouping level, in cargo/abono pairs; detail_Format raises every pair
        /// at once, and only the document, concept and póliza pairs are reset here, by their footer
        /// handlers.
        /// </summary>
        int countCargoDoc = 0;
        int countAbonoDoc = 0;

        int countCargoEmp = 0;
        int countAbonoEmp = 0;

        int countCargoSuc = 0;
        int countAbonoSuc = 0;

        int countCargoCuen = 0;
        int countAbonoCuen = 0;

        int countCargoArti = 0;
        int countAbonoArti = 0;

        int countCargoLinea = 0;
        int countAbonoLinea = 0;

        int countCargoPoli = 0;
        int countAbonoPoli = 0;

        int countCargoFecha = 0;
        int countAbonoFecha = 0;

        int countCargoCon = 0;
        int countAbonoCon = 0;

        int countCargoCat = 0;
        int countAbonoCat = 0;
        
        int countCargoOD = 0;
        int countAbonoOD = 0;

        int countCargoAct = 0;
        int countAbonoAct = 0;

        /// <summary>
        /// The grand-total counters are never reset, so they cover every counted row of the whole
        /// report.
        /// </summary>
        int countCargoTotal = 0;
        int countAbonoTotal = 0;


        /// <summary>
        /// Entry quantities summed from "C" rows at each level, including the report-wide total.
        /// </summary>
        decimal sumCantidadEntradasDoc = 0;
        decimal sumCantidadEntradasEmp = 0;
        decimal sumCantidadEntradasSuc = 0;
        decimal sumCantidadEntradasCuen = 0;
        decimal sumCantidadEntradasArti = 0;
        decimal sumCantidadEntradasLinea = 0;
        decimal sumCantidadEntradasPoli = 0;
        decimal sumCantidadEntradasFecha = 0;
        decimal sumCantidadEntradasCon = 0;
        decimal sumCantidadEntradasCat = 0;
        decimal sumCantidadEntradasOD = 0;
        decimal sumCantidadEntradasAct = 0;
        decimal sumCantidadEntradasTotal = 0;

        /// <summary>
        /// Exit quantities summed from "A" rows at each level, mirroring the entry sums above.
        /// </summary>
        decimal sumCantidadSalidasDoc = 0;
        decimal sumCantidadSalidasEmp = 0;
        decimal sumCantidadSalidasSuc = 0;
        decimal sumCantidadSalidasCuen = 0;
        decimal sumCantidadSalidasArti = 0;
        decimal sumCantidadSalidasLinea = 0;
        decimal sumCantidadSalidasPoli = 0;
        decimal sumCantidadSalidasFecha = 0;
        decimal sumCantidadSalidasCon = 0;
        decimal sumCantidadSalidasCat = 0;
        decimal sumCantidadSalidasOD = 0;
        decimal sumCantidadSalidasAct = 0;
        decimal sumCantidadSalidasTotal = 0;
        /// <summary>
        /// Taken from segment 6 of the selection string; when true, DataInitialize hides three
        /// labels and three lines of the report layout.
        /// </summary>
        private bool _noMostrarLeyendaEntrego = false;

        List<Cuentas> cuentas = new List<Cuentas>();
        List<ConceptoES> conceptos = new List<ConceptoES>();

        /// <summary>
        /// Only stores the detail flag and the selection string here; DataInitialize parses the
        /// string later, when the report starts running.
        /// </summary>
        public rptMovimientosInventario(Boolean _detalle, string controlSeleccion)
        {
            this.IsDetalle = _detalle;
            this.seleccion = controlSeleccion;
            InitializeComponent();
        }

        /// <summary>
        /// Runs before data is bound, so every DataField and Visible change made here affects the
        /// first row onward; the company header starts hidden at zero height and is only made
        /// visible again by the segment 2 check at the end.
        /// </summary>
        private void rptMovimientosCxco_DataInitialize(object sender, EventArgs e)
        {
            groupHeaderEmpresa.Visible = false;
            groupHeaderEmpresa.Height = 0f;
            this.txtClaveEmpresaH.DataField = "";
            this.txtNombreEmpresaH.DataField = "";
            // With the flag set, individual detail rows are hidden, the póliza footer gets a fixed
            // height of 0.18 and the two total boxes are shown.
            if (IsDetalle)
            {
                this.detail.Visible = false;
                groupFooterPoliza.Height = 0.18f;
                this.txtTotalAbono.Visible = IsDetalle;
                this.txtTotalCargo.Visible = IsDetalle;
            }
            // Segments 0, 1, 2, 5 and 6 are read by index, so the string needs at least seven '|'
            // separated parts; fewer makes GetValue throw IndexOutOfRangeException.
            stringSelecion = seleccion.Split('|');
            string[] grupos = stringSelecion.GetValue(0).ToString().Split(',');
            // An empty segment 6 keeps the default false, which avoids calling Convert.ToBoolean
            // on an empty string, where it would throw FormatException.
            if (!string.IsNullOrEmpty(stringSelecion.GetValue(6).ToString()))
            {
                _noMostrarLeyendaEntrego = Convert.ToBoolean(stringSelecion.GetValue(6).ToString());
            }
            if(_noMostrarLeyendaEntrego)
            {
                label7.Visible = false;
                label4.Visible = false;
                label5.Visible = false;
                line5.Visible = false;
                line3.Visible = false;
                line4.Visible = false;
            }
            // Convert.ToBoolean accepts "True" or "False" in any letter case and throws on any
            // other text, so segment 5 must always hold one of them.
            Boolean porFecha = Convert.ToBoolean(stringSelecion.GetValue(5).ToString());

             // Matches the whole comma list in segment 0 exactly; a list with other fields,
             // spacing or order matches no case, leaving those group sections as designed and
             // their flags false.
             switch (stringSelecion.GetValue(0).ToString())
            {
                case "mi.TipoPoliza.Clave,mi.Clave,mi.Fecha,mid.Orden":
                    {
                        groupHeaderPoliza.DataField = "miClave";
                        groupHeaderPoliza.Visible = true;
                        groupFooterPoliza.Visible = true;
                        this.mosPoli = true;
                        break;
                    }
                // mosFecha ends up true in this case whether or not porFecha is set; only the date
                // group's binding and visibility depend on porFecha.
                case "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave,mid.Orden":
                    {
                        if (porFecha)
                        {
                            groupHeaderFecha.DataField = "Fecha";
                            groupHeaderFecha.Visible = true;
                            groupFooterFecha.Visible = true;
                            this.mosFecha = true;
                        }
                        groupHeaderPoliza.DataField = "miClave";
                        groupHeaderPoliza.Visible = true;
                        groupFooterPoliza.Visible = true;
                        this.mosFecha = true;
                        this.mosPoli = true;
                        break;
                    }
                // Groups by article, and adds the date group only when segment 5 is true.
                case "aso.Clave,mi.Fecha,mi.Clave":
                    {
                        groupHeaderArticulo.DataField = "ArtSerClave";
                        groupHeaderArticulo.Visible = true;
                        groupFooterArticulo.Visible = true;
                        this.mosArti = true;
                        if (porFecha)
                        {
                            groupHeaderFecha.DataField = "Fecha";
                            groupHeaderFecha.Visible = true;
                            groupFooterFecha.Visible = true;
                            this.mosFecha = true;
                        }
                        break;
                    }
                // Binds article, concept and document groups, in that order of statements, and
                // turns on their three flags.
                case "aso.Clave,ces.Clave,mi.Fecha,mid.DocumentoNumero":
                    {
                        groupHeaderArticulo.DataField = "ArtSerClave";
                        groupHeaderArticulo.Visible = true;
                        groupFooterArticulo.Visible = true;

                        groupHeaderConcepto.DataField = "ConcClave";
                        groupHeaderConcepto.Visible = true;
                        groupFooterConcepto.Visible = true;

                        groupHeaderDocumento.DataField = "DocuNumero";
                        groupHeaderDocumento.Visible = true;
                        groupFooterDocumento.Visible = true;

                        this.mosArti = this.mosDoc = this.mosCon =  true;


                        break;
                    }

                // Produces the same grouping as the previous case; the extra fields in the key do
                // not change any section here.
                case "aso.Clave,ces.Clave,mi.Fecha,mid.ComprobanteFolio,mi.Clave":
                    {
                        groupHeaderArticulo.DataField = "ArtSerClave";
                        groupHeaderArticulo.Visible = true;
                        groupFooterArticulo.Visible = true;

                        groupHeaderConcepto.DataField = "ConcClave";
                        groupHeaderConcepto.Visible = true;
                        groupFooterConcepto.Visible = true;

                        groupHeaderDocumento.DataField = "DocuNumero";
                        groupHeaderDocumento.Visible = true;
                        groupFooterDocumento.Visible = true;

                        this.mosArti = this.mosDoc = this.mosCon =  true;


                        break;
                    }
                // Concept then document grouping, without the article level.
                case "ces.Clave,mid.DocumentoNumero":
                    {
                        groupHeaderConcepto.DataField = "ConcClave";
                        groupHeaderConcepto.Visible = true;
                        groupFooterConcepto.Visible = true;

                        groupHeaderDocumento.DataField = "DocuNumero";
                        groupHeaderDocumento.Visible = true;
                        groupFooterDocumento.Visible = true;

                        this.mosDoc = this.mosCon = true;


                        break;
                    }
                // Groups by print line with the article group inside it, and hides the article key
                // and name boxes in this case.
                case "li.LineaImpresion,aso.Clave,mi.Fecha,mi.Clave":
                    {
                        groupHeaderLineas.DataField = "LineaImpresion";
                        groupHeaderLineas.Visible = true;
                        groupFooterLineas.Visible = true;
                        txtArtiServClave.Visible = false;
                        txtArtiServNombre.Visible = false;

                        groupHeaderArticulo.DataField = "ArtSerClave";
                        groupHeaderArticulo.Visible = true;
                        groupFooterArticulo.Visible = true;


                        this.mosArti = this.mosLinea = true;
                        break;
                    }
                // The article header is cleared and hidden and then rebound and shown again, so
                // the net result is an article group keyed on ArtSerClave inside the category
                // group.
                case "cat.Clave,aso.Clave":
                    {
                        groupHeaderCategoria.DataField = "CatClave";
                        groupHeaderCategoria.Visible = true;
                        groupFooterCategoria.Visible = true;
                        this.mosCat = true;
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderArticulo.DataField = "";
                        groupHeaderArticulo.Visible = false;
                        groupFooterArticulo.Visible = false;
                        groupHeaderArticulo.DataField = "ArtSerClave";
                        groupHeaderArticulo.Visible = true;
                        groupFooterArticulo.Visible = true;

                        this.mosArti = true;
                        break;
                    }
                // Groups by the oda origin/destination, with the print-line group beneath it.
                case "oda.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                    {
                        txtHeaderOrigenDestClave.DataField = "odaClave";
                        txtHeaderOrigenDestNombre.DataField = "odaNombre";
                        groupHeaderOrigenDestino.DataField = "odaClave";
                        groupHeaderOrigenDestino.Visible = true;
                        groupFooterOrigenDestino.Visible = true;
                        this.mosOD = true;


                        // A DataField starting with "=" is evaluated as an expression: names
                        // longer than 50 characters are cut to 50, then the od and activity names
                        // are appended, each followed by a space.
                        this.txtArtiServNombre.DataField = "=((ArtSerNombre.Length > 50) ? ArtSerNombre.Substring(0,50) + ' ' + odNombre + ' ' + actNombre+ ' '  :  ArtSerNombre + ' ' + odNombre + ' ' + actNombre+ ' ' ";
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderLineas.DataField = "LineaImpresion";
                        groupHeaderLineas.Visible = true;
                        groupFooterLineas.Visible = true;
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderArticulo.DataField = "ArtSerClave";
                        // This case rebinds the article header's field without changing its
                        // visibility, and sets mosLinea but not mosArti.
                        this.mosLinea = true;
                        break;
                    }
                // Same layout as the oda case but keyed on od, so the name expression appends the
                // oda and activity names instead.
                case "od.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                    {
                        txtHeaderOrigenDestClave.DataField = "odClave";
                        txtHeaderOrigenDestNombre.DataField = "odNombre";
                        groupHeaderOrigenDestino.DataField = "odClave";
                        groupHeaderOrigenDestino.Visible = true;
                        groupFooterOrigenDestino.Visible = true;
                        this.mosOD = true;

                        this.txtArtiServNombre.DataField = "=((ArtSerNombre.Length > 50) ? ArtSerNombre.Substring(0,50) + ' ' + odaNombre + ' ' + actNombre+ ' '  :  ArtSerNombre + ' ' + odaNombre + ' ' + actNombre+ ' ' ";
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderLineas.DataField = "LineaImpresion";
                        groupHeaderLineas.Visible = true;
                        groupFooterLineas.Visible = true;
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderArticulo.DataField = "ArtSerClave";

                        this.mosLinea = true;

                        break;
                    }
                // Groups by activity; the name expression appends the two origin/destination
                // names, so each of these cases appends the two dimensions it does not group on.
                case "act.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                    {
                        txtHeaderActividadClave.DataField = "actClave";
                        txtHeaderActividadNombre.DataField = "actNombre";
                        groupHeaderActividad.DataField = "actClave";
                        groupHeaderActividad.Visible = true;
                        groupFooterActividad.Visible = true;
                        this.mosAct = true;

                        this.txtArtiServNombre.DataField = "=((ArtSerNombre.Length > 50) ? ArtSerNombre.Substring(0,50) + ' ' + odNombre + ' ' + odaNombre+ ' '  :  ArtSerNombre + ' ' + odNombre + ' ' + odaNombre+ ' ' ";
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderLineas.DataField = "LineaImpresion";
                        groupHeaderLineas.Visible = true;
                        groupFooterLineas.Visible = true;
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderArticulo.DataField = "ArtSerClave";

                        this.mosLinea = true;

                        break;
                    }
                // Origin/destination above category; this is the only case that shows the
                // activity/origin-destination detail fields, and only when the detail flag is set.
                case "oda.Clave,cat.Clave,mi.Fecha,aso.Clave":
                    {
                        txtHeaderOrigenDestClave.DataField = "odaClave";
                        txtHeaderOrigenDestNombre.DataField = "odaNombre";
                        groupHeaderOrigenDestino.DataField = "odaClave";
                        groupHeaderOrigenDestino.Visible = true;
                        groupFooterOrigenDestino.Visible = true;
                        this.mosOD = true;


                        this.txtArtiServNombre.DataField = "=((ArtSerNombre.Length > 50) ? ArtSerNombre.Substring(0,50) + ' ' + odNombre + ' ' + actNombre+ ' '  :  ArtSerNombre + ' ' + odNombre + ' ' + actNombre+ ' ' ";
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderCategoria.DataField = "CatClave";
                        groupHeaderCategoria.Visible = true;
                        groupFooterCategoria.Visible = true;
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderArticulo.DataField = "ArtSerClave";
                        if (IsDetalle)
                        {
                            lblActividadOD.Visible = true;
                            txtClaveActividadOD.Visible = true;
                            txtNombreActividadOD.Visible = true;
                        }

                        this.mosCat = true;
                        break;
                    }
                // Mirrors the previous case keyed on od, appending the oda and activity names to
                // the article name.
                case "od.Clave,cat.Clave,mi.Fecha,aso.Clave":
                    {
                        txtHeaderOrigenDestClave.DataField = "odClave";
                        txtHeaderOrigenDestNombre.DataField = "odNombre";
                        groupHeaderOrigenDestino.DataField = "odClave";
                        groupHeaderOrigenDestino.Visible = true;
                        groupFooterOrigenDestino.Visible = true;
                        this.mosOD = true;

                        this.txtArtiServNombre.DataField = "=((ArtSerNombre.Length > 50) ? ArtSerNombre.Substring(0,50) + ' ' + odaNombre + ' ' + actNombre+ ' '  :  ArtSerNombre + ' ' + odaNombre + ' ' + actNombre+ ' ' ";
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderCategoria.DataField = "CatClave";
                        groupHeaderCategoria.Visible = true;
                        groupFooterCategoria.Visible = true;
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderArticulo.DataField = "ArtSerClave";

                        this.mosCat = true;
                        break;
                    }
                // Activity above category, appending both origin/destination names to the article
                // name.
                case "act.Clave,cat.Clave,mi.Fecha,aso.Clave":
                    {
                        txtHeaderActividadClave.DataField = "actClave";
                        txtHeaderActividadNombre.DataField = "actNombre";
                        groupHeaderActividad.DataField = "actClave";
                        groupHeaderActividad.Visible = true;
                        groupFooterActividad.Visible = true;
                        this.mosAct = true;

                        this.txtArtiServNombre.DataField = "=((ArtSerNombre.Length > 50) ? ArtSerNombre.Substring(0,50) + ' ' + odNombre + ' ' + odaNombre+ ' '  :  ArtSerNombre + ' ' + odNombre + ' ' + odaNombre+ ' ' ";
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderCategoria.DataField = "CatClave";
                        groupHeaderCategoria.Visible = true;
                        groupFooterCategoria.Visible = true;
                        txtArtiServClave.Visible = true;
                        txtArtiServNombre.Visible = true;
                        groupHeaderArticulo.DataField = "ArtSerClave";

                        this.mosCat = true;
                        break;
                    }
            }
             // ToUpper makes the "NINGUNO" check case-insensitive, so "ninguno" also leaves the
             // account group off; any other value turns it on.
             if (stringSelecion.GetValue(1).ToString().ToUpper() != "NINGUNO")
             {
                 groupHeaderCuenta.DataField = "CuenClave";
                 groupHeaderCuenta.Visible = true;
                 groupFooterCuenta.Visible = true;
                 this.mosCuent = true;
             }
            // A value other than "NINGUNO" in segment 2 enables the branch group and the company
            // group together, undoing the hiding done at the top of this method.
            if (stringSelecion.GetValue(2).ToString().ToUpper() != "NINGUNO")
             {
                 groupHeaderSucursal.DataField = "SucursalClave";
                 groupHeaderEmpresa.DataField = "EmpresaClave";
                 groupHeaderSucursal.Visible = true;
                 groupFooterSucursal.Visible = true;
                 groupHeaderEmpresa.Visible = true;
                 groupFooterEmpresa.Visible = true;
                 this.mosEmp = true;
             }

        }

        #region Reports Events

        /// <summary>
        /// Runs once for each data row; besides building the display strings, it is the only place
        /// where the counters and sums read by the footer handlers are increased.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {

            // Both parts must be present and non-empty; the key is parsed as Int32 (non-numeric
            // text throws) and padded to at least five digits, e.g. type "E" and key "42" give
            // "E00042".
            if (txtPolizaTipo.Text != null && txtPolizaClave.Text != null)
            {
                if (txtPolizaTipo.Text!= "" && txtPolizaClave.Text != "")
                {
                    Int32 numPol;
                    numPol = Convert.ToInt32(txtPolizaClave.Text);
                    txtPoliza.Text = txtPolizaTipo.Text + String.Format("{0:0000#}", numPol);
                }

            }


            // The document text starts as the series text, or as empty when the series is null.
            if (txtDocumentoSerie.Text != null)
            {
                if (txtDocumentoSerie.Text.Length > 3)
                {
                    txtDocumento.Text = txtDocumentoSerie.Text;
                }
                else
                {

                    txtDocumento.Text = txtDocumentoSerie.Text;
                }
            }
            else
            {
                txtDocumento.Text = string.Empty;
            }

            // The argument is a string, which is not IFormattable, so the "000000#" pattern has no
            // effect and the number is appended unchanged, e.g. series "A" and number "123" give
            // "A123".
            if (txtDocumentoNumero.Text != null)
            {

                if (txtDocumentoNumero.Text.ToString().Length > 7)
                {
                    txtDocumento.Text += String.Format("{0:000000#}", txtDocumentoNumero.Text);
                }
                else 
                {
                    txtDocumento.Text += String.Format("{0:000000#}", txtDocumentoNumero.Text);
                }
                
            }

            // Clears a document that is only "0", for example an empty series followed by number
            // "0", so the fallback below can apply.
            if (txtDocumento.Text == "0")
            {
                txtDocumento.Text = string.Empty;
            }

            // SI NO TIENE DOCUMENTO SE IMPRIME EL COMPROBANTEFOLIO
            if (string.IsNullOrEmpty(txtDocumento.Text)
                && !string.IsNullOrEmpty(txtReferencia.Text))
            {
                txtDocumento.Text = txtReferencia.Text;
            }

            // An empty quantity counts as 0; otherwise Convert.ToDecimal parses it with the
            // current culture and throws on text it cannot read.
            decimal cantidad = 0;
            if (txtCantidad.Text != null && !string.IsNullOrEmpty(txtCantidad.Text))
            {
                cantidad = Convert.ToDecimal(txtCantidad.Text);
            }

            // "A" rows count as exits at every level; rows whose quantity text is exactly "0.00"
            // are skipped, but a differently written zero such as "0" would still be counted.
            if (txtCargoAbono.Text == "A")
            {
                if (txtCantidad.Text != "0.00")
                {
                    countAbonoDoc++;
                    countAbonoEmp++;
                    countAbonoSuc++;
                    countAbonoCuen++;
                    countAbonoArti++;
                    countAbonoLinea++;
                    countAbonoPoli++;
                    countAbonoFecha++;
                    countAbonoCon++;
                    countAbonoCat++;
                    countAbonoOD++;
                    countAbonoAct++;
                    countAbonoTotal++;
                

                    sumCantidadSalidasDoc += cantidad;
                    sumCantidadSalidasEmp += cantidad;
                    sumCantidadSalidasSuc += cantidad;
                    sumCantidadSalidasCuen += cantidad;
                    sumCantidadSalidasArti += cantidad;
                    sumCantidadSalidasLinea += cantidad;
                    sumCantidadSalidasPoli += cantidad;
                    sumCantidadSalidasFecha += cantidad;
                    sumCantidadSalidasCon += cantidad;
                    sumCantidadSalidasCat += cantidad;
                    sumCantidadSalidasOD += cantidad;
                    sumCantidadSalidasAct += cantidad;
                    sumCantidadSalidasTotal += cantidad;
                }
            }
            // "C" rows count as entries at every level, with the same "0.00" exclusion; rows with
            // any other letter add nothing to counters or sums.
            if (txtCargoAbono.Text == "C")
            {
                if (txtCantidad.Text != "0.00")
                {
                    countCargoDoc++;
                    countCargoEmp++;
                    countCargoSuc++;
                    countCargoCuen++;
                    countCargoArti++;
                    countCargoLinea++;
                    countCargoPoli++;
                    countCargoFecha++;
                    countCargoCon++;
                    countCargoCat++;
                    countCargoOD++;
                    countCargoAct++;
                    countCargoTotal++;

                    sumCantidadEntradasDoc += cantidad;
                    sumCantidadEntradasEmp += cantidad;
                    sumCantidadEntradasSuc += cantidad;
                    sumCantidadEntradasCuen += cantidad;
                    sumCantidadEntradasArti += cantidad;
                    sumCantidadEntradasLinea += cantidad;
                    sumCantidadEntradasPoli += cantidad;
                    sumCantidadEntradasFecha += cantidad;
                    sumCantidadEntradasCon += cantidad;
                    sumCantidadEntradasCat += cantidad;
                    sumCantidadEntradasOD += cantidad;
                    sumCantidadEntradasAct += cantidad;
                    sumCantidadEntradasTotal += cantidad;
                }
            }            

            i++;
        }

        /// <summary>
        /// Prints the document subtotal only when the document has more than one counted row and
        /// document grouping is on, so a one-row document shows no footer; e.g. 1 abono and 1 cargo
        /// give 2, and the footer shows.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {

                if ((countAbonoDoc + countCargoDoc) > 1 && mosDoc)
                {
                    lblTotalDocumento.Text = String.Format("Total Documento: {0}", txtHeaderDocumento.Text);
                    txtTotalDocumentoNumAbonos.Text = countAbonoDoc.ToString();
                    txtTotalDocumentoNumCargos.Text = countCargoDoc.ToString();
                    txtTotalDocumentoCantidadEntradas.Text = sumCantidadEntradasDoc.ToString("#,###,##0.00");
                    txtTotalDocumentoCantidadSalidas.Text = sumCantidadSalidasDoc.ToString("#,###,##0.00");
                    // The sums are cleared only on this printing path, while the counts below are
                    // cleared after every document footer.
                    sumCantidadEntradasDoc = 0;
                    sumCantidadSalidasDoc = 0;

                    groupFooterDocumento.Visible = true;

                }
                else
                {
                    groupFooterDocumento.Visible = false;
                }

                // Resetting here starts the next document's counts at zero whatever the visibility
                // decision was.
                countAbonoDoc = 0;
                countCargoDoc = 0;
        }

        /// <summary>
        /// Follows the same more-than-one-row rule as the document footer, then hides itself when
        /// it would repeat the document footer that is still visible.
        /// </summary>
        private void groupFooterConcepto_Format(object sender, EventArgs e)
        {
           
               if ((countAbonoCon + countCargoCon) > 1 && mosCon)
             {
                    txtTotalConceptoNumAbonos.Text = countAbonoCon.ToString();
                    txtTotalConceptoNumCargos.Text = countCargoCon.ToString();
                    txtTotalConceptoCantidadEntradas.Text = sumCantidadEntradasCon.ToString("#,###,##0.00");
                    txtTotalConceptoCantidadSalidas.Text = sumCantidadSalidasCon.ToString("#,###,##0.00");
                    sumCantidadEntradasCon = 0;
                    sumCantidadSalidasCon = 0;
                    
                    lblTotalConcepto.Text = String.Format("Total Concepto: {0}", txtHeaderConceptoClave.Text + txtHeaderConceptoNombre.Text);
                    

                    // Each total is compared as one string made by joining four box texts; the
                    // document side reads the values left there by the most recent document
                    // footer.
                    string totalDocumento = txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text;
                    string totalConcepto = txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text;

                    // When the concept's totals are the same as those of the visible document
                    // footer, the concept footer is hidden so the same numbers are not printed
                    // twice.
                    if (groupFooterDocumento.Visible && totalConcepto == totalDocumento)
                    {
                        groupFooterConcepto.Visible = false;
                    }
                    else
                    {
                        groupFooterConcepto.Visible = true;
                    }

             }
             else
             {
                 groupFooterConcepto.Visible = false;
             }

             countAbonoCon = 0;
             countCargoCon = 0;

        }

        /// <summary>
        /// Observations start hidden on every póliza and are shown again only when the footer
        /// prints with non-blank observation text.
        /// </summary>
        private void groupFooterPoliza_Format(object sender, EventArgs e)
        {
            lblObservaciones.Visible = false;
            txtObservaciones.Visible = false;
            // Unlike the document and concept footers, a single counted row is enough here, so
            // every póliza with at least one non-zero movement gets its subtotal when póliza
            // grouping is on.
            if ((countAbonoPoli + countCargoPoli) >= 1 && mosPoli)
            {
                lblTotalPoliza.Text = String.Format("Total Póliza: {0}", txtHeaderPoliza.Text);
                txtTotalPolizaNumAbonos.Text = countAbonoPoli.ToString();
                txtTotalPolizaNumCargos.Text = countCargoPoli.ToString();
                txtTotalPolizaCantidadEntradas.Text = sumCantidadEntradasPoli.ToString("#,###,##0.00");
                txtTotalPolizaCantidadSalidas.Text = sumCantidadSalidasPoli.ToString("#,###,##0.00");
                sumCantidadEntradasPoli = 0;
                sumCantidadSalidasPoli = 0;
                // Text made only of spaces passes IsNullOrEmpty, so the Trim check is what keeps
                // blank observations hidden.
                if (!string.IsNullOrEmpty(txtObservaciones.Text))
                {
                    if (txtObservaciones.Text.Trim().Length > 0)
                    {
                        lblObservaciones.Visible = true;
                        txtObservaciones.Visible = true;

                    }
                }

                groupFooterPoliza.Visible = true;

            }
            else
            {
                groupFooterPoliza.Visible = false;
            }

            // Counts are reset after every póliza footer, shown or not, so each póliza starts
            // counting from zero.
            countAbonoPoli = 0;
            countCargoPoli = 0;

        }
        #endregion

    }
}
