/*
 * Configures at run time a grouped report laid out in the designer part of this class. The report
 * nests Empresa, Sucursal, Cuenta, Categoria, four line levels and Artículo around the detail
 * rows, and each group footer subtotals Cantidad. The constructor stores a pipe-separated
 * selection string. When the report starts, ReportStart splits that string and decides which
 * groups break on which data fields and which are hidden. It reads segment 0 as the sort clause,
 * segments 1 and 2 as "NINGUNO" switches, and segment 5 as a boolean. The depth of the line
 * hierarchy is read from the first data row.
 */
using System;
using System.Collections.Generic;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptInformacionAduanera.
    /// </summary>
    public partial class rptInformacionAduanera : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Raw selection string from the constructor; ReportStart splits it on '|'.
        /// </summary>
        string seleccion;
        bool IsDetalle;
        /// <summary>
        /// Display flags set by the sort-clause switch in ReportStart.
        /// </summary>
        int i = 0;
        bool mosEmp = false;
        bool mosCuent = false;
        bool mosArti = false;
        bool mosPoli = false;
        bool mosFecha = false;
        bool mosCon = false;
        bool mosDoc = false;
        bool _mostrarLineasSubLineas = false;
        /// <summary>
        /// Segments of seleccion. Indexes 0, 1, 2 and 5 are read, so the string needs at least six
        /// segments; fewer makes GetValue throw IndexOutOfRangeException.
        /// </summary>
        Array stringSelecion;

        /// <summary>
        /// The selection string must be stored before InitializeComponent, because that call wires
        /// ReportStart, which reads seleccion.
        /// </summary>
        public rptInformacionAduanera(bool _detalle, string controlSeleccion)
        {
            IsDetalle = _detalle;
            seleccion = controlSeleccion;
            InitializeComponent();
        }

        /// <summary>
        /// Empty handler wired to the SubLinea header's Format event in InitializeComponent;
        /// removing it without that wiring breaks the build.
        /// </summary>
        private void groupHeaderSubLinea_Format(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Empty handler wired to DataInitialize in InitializeComponent.
        /// </summary>
        private void rptInformacionAduanera_DataInitialize(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs once before data is processed, so DataField changes made here decide where groups
        /// break. A header with an empty DataField no longer breaks on a field, and Visible false
        /// with height 0 takes its band off the page.
        /// </summary>
        private void rptInformacionAduanera_ReportStart(object sender, EventArgs e)
        {
            // The Empresa header is always hidden, whatever the selection. Its footer stays
            // visible unless segment 2 is "NINGUNO".
            groupHeaderEmpresa.Visible = false;
            groupHeaderEmpresa.Height = 0;
            groupHeaderEmpresa.DataField = "";
            txtClaveEmpresa.DataField = "";
            txtNombreEmpresa.DataField = "";

            // The Categoria group is off by default. Only the "ca.Clave,..." sort case turns it
            // back on.
            groupHeaderCategoria.DataField = "";
            groupHeaderCategoria.Visible = false;
            groupFooterCategoria.Visible = false;
            // Saves the designer height of the Categoria footer (0.1583333) so the Categoria case
            // can restore it after zeroing.
            float f = groupFooterCategoria.Height;
            groupFooterCategoria.Height = 0;

            stringSelecion = seleccion.Split('|');

            string[] tr = stringSelecion.GetValue(0).ToString().Split(',');
            // Convert.ToBoolean accepts only "True" or "False" in any letter case; any other text
            // throws FormatException. The value only affects the "aso.Clave,mi.Fecha,mi.Clave"
            // case.
            bool mostrarOrden = Convert.ToBoolean(stringSelecion.GetValue(5).ToString());

            // Matches the whole sort clause exactly, spaces and order included. An unmatched
            // clause leaves the Artículo group as the designer set it, breaking on ArtSerClave.
            switch (stringSelecion.GetValue(0).ToString())
            {

                case "mi.TipoPoliza.Clave,mi.Clave,mi.Fecha,mid.Orden":

                    mosPoli = true;

                    break;

                case "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave,mid.Orden":

                    mosPoli = mosFecha = true;

                    break;

                case "aso.Clave,mi.Fecha,mi.Clave":

                    groupHeaderArticulo.DataField = "ArtSerClave";
                    groupHeaderArticulo.Visible = true;
                    groupFooterArticulo.Visible = true;
                    mosArti = true;
                    // With this sort, segment 5 being true also sets mosFecha.
                    if (mostrarOrden)
                    {
                        mosFecha = true;
                    }
                    break;
                case "aso.Clave,ces.Clave,mi.Fecha,mid.DocumentoNumero":

                    groupHeaderArticulo.DataField = "ArtSerClave";
                    groupHeaderArticulo.Visible = true;
                    groupFooterArticulo.Visible = true;

                    mosArti = mosDoc = mosCon = true;
                    break;


                case "ces.Clave,mid.DocumentoNumero":

                    mosDoc = mosCon = true;
                    break;

                case "mi.Fecha,ia.NumeroPedimento,aso.Clave":

                    mosDoc = mosCon = true;
                    break;

                case "ca.Clave,aso.Clave,mi.Fecha,ia.NumeroPedimento":

                    // Re-enables the Categoria band and restores the footer height saved in f. Its
                    // footer subtotal sums Cantidad per Categoria group, as set by SummaryGroup.
                    groupHeaderCategoria.DataField = "caClave";
                    groupHeaderCategoria.Visible = true;
                    groupFooterCategoria.Visible = true;
                    groupFooterCategoria.Height = f;

                    break;


                case "n1.LineaImpresion,aso.Clave,mi.Fecha,ia.NumeroPedimento":

                    // Only this sort clause maps the four line-level groups onto
                    // LineaImpresion/LineaNombre fields below. Every other clause hides all four.
                    _mostrarLineasSubLineas = true;
                    break;
            }

            // The comparison uses ToUpper, so "ninguno" also matches. The Cuenta header and footer
            // are hidden, but the footer's height stays at its designer value.
            if (stringSelecion.GetValue(1).ToString().ToUpper() == "NINGUNO")
            {
                groupHeaderCuenta.Height = 0;
                groupHeaderCuenta.DataField = "";
                groupHeaderCuenta.Visible = false;
                groupFooterCuenta.Visible = false;
                mosCuent = false;
            }

            // "NINGUNO" here removes both Sucursal and Empresa, headers and footers, not just
            // Sucursal.
            if (stringSelecion.GetValue(2).ToString().ToUpper() == "NINGUNO")
            {
                groupHeaderSucursal.DataField = "";
                groupHeaderEmpresa.DataField = "";

                groupHeaderSucursal.Height = 0;
                groupHeaderEmpresa.Height = 0;

                groupHeaderSucursal.Visible = false;
                groupFooterSucursal.Visible = false;
                groupHeaderEmpresa.Visible = false;
                groupFooterEmpresa.Visible = false;

                mosEmp = false;
            }

            int niveles = 0;
            // The data source must be a List<dynamic>; any other type throws InvalidCastException.
            // With an empty list, every line group keeps its designer setup.
            var datos = (List<dynamic>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource;
            if (datos.Count > 0)
            {
                // The depth is taken from the first row only, so all rows are treated as having
                // the same number of line levels. The dynamic member must convert to int.
                niveles = datos[0].LineaNumeroNivel1;
                if (_mostrarLineasSubLineas)
                {
                    // With n levels, LineaImpresion1 feeds the innermost kept group and
                    // LineaImpresion n feeds groupHeaderLinea, the outermost. For example, with
                    // niveles = 3 the mapping is SubsubLinea←1, SubLinea←2, Linea←3, and
                    // SubSubSubLinea is hidden. A depth outside 1–4 matches no case and changes
                    // nothing.
                    switch (niveles)
                    {
                        case 4: 

                            groupHeaderSubSubSubLinea.DataField = "LineaImpresion1"; //se activa el 4 y se aceptan las demnás propiedades a los otros grupos
                            txtSSSLineaClave.DataField = "LineaImpresion1";
                            txtSubSubSubLineaNombre.DataField = "LineaNombre1";
                            // The footer key box is rebound along with the header, so each footer
                            // shows the key of the group it totals.
                            txtFooterClaveSSSLinea.DataField = "LineaImpresion1";

                            groupHeaderSubsubLinea.DataField = "LineaImpresion2";
                            txtSSLineaClave.DataField = "LineaImpresion2";
                            txtSubSubLineaNombre.DataField = "LineaNombre2";
                            txtFooterClaveSSLinea.DataField = "LineaImpresion2";

                            groupHeaderSubLinea.DataField = "LineaImpresion3";
                            txtSLineaClave.DataField = "LineaImpresion3";
                            txtSubLineaNombre.DataField = "LineaNombre3";
                            txtFooterClaveSLinea.DataField = "LineaImpresion3";

                            groupHeaderLinea.DataField = "LineaImpresion4";
                            txtLineaClave.DataField = "LineaImpresion4";
                            txtLineaNombre.DataField = "LineaNombre4";
                            txtFooterClaveLinea.DataField = "LineaImpresion4";      

                            break;

                        case 3:

                            // Hides the unused fourth level and clears its bindings so it never
                            // breaks groups.
                            groupHeaderSubSubSubLinea.Visible = false; 
                            groupHeaderSubSubSubLinea.Height = 0; //se deja en blanco los 4 y se aceptan las demnás propiedades a los otros grupos
                            groupHeaderSubSubSubLinea.DataField = "";
                            txtSSSLineaClave.DataField = "";
                            txtSubSubSubLineaNombre.DataField = "";

                            groupFooterSubSubSubLinea.Visible = false;

                            groupHeaderSubsubLinea.DataField = "LineaImpresion1";
                            txtSSLineaClave.DataField = "LineaImpresion1";
                            txtSubSubLineaNombre.DataField = "LineaNombre1";
                            txtFooterClaveSSLinea.DataField = "LineaImpresion1";

                            groupHeaderSubLinea.DataField = "LineaImpresion2";
                            txtSLineaClave.DataField = "LineaImpresion2";
                            txtSubLineaNombre.DataField = "LineaNombre2";
                            txtFooterClaveSLinea.DataField = "LineaImpresion2";

                            groupHeaderLinea.DataField = "LineaImpresion3";
                            txtLineaClave.DataField = "LineaImpresion3";
                            txtLineaNombre.DataField = "LineaNombre3";
                            txtFooterClaveLinea.DataField = "LineaImpresion3";      

                            break;

                        case 2:

                            groupHeaderSubSubSubLinea.Visible = false; //se deja en blanco los 4 y 3 y se aceptan las demnás propiedades a los otros grupos
                            groupHeaderSubSubSubLinea.Height = 0; 
                            groupHeaderSubSubSubLinea.DataField = "";
                            txtSSSLineaClave.DataField = "";
                            txtSubSubSubLineaNombre.DataField = "";

                            groupHeaderSubsubLinea.Visible = false;
                            groupHeaderSubsubLinea.Height = 0; 
                            groupHeaderSubsubLinea.DataField = "";
                            txtSSLineaClave.DataField = "";
                            txtSubSubLineaNombre.DataField = "";

                            groupFooterSubSubSubLinea.Visible = false;
                            groupFooterSubSubLinea.Visible = false;

                            groupHeaderSubLinea.DataField = "LineaImpresion1";
                            txtSLineaClave.DataField = "LineaImpresion1";
                            txtSubLineaNombre.DataField = "LineaNombre1";
                            txtFooterClaveSLinea.DataField = "LineaImpresion1";

                            groupHeaderLinea.DataField = "LineaImpresion2";
                            txtLineaClave.DataField = "LineaImpresion2";
                            txtLineaNombre.DataField = "LineaNombre2";
                            txtFooterClaveLinea.DataField = "LineaImpresion2";      

                            break;

                        case 1:

                            // With one level only groupHeaderLinea stays active. The three deeper
                            // headers and their footers are hidden.
                            groupHeaderSubSubSubLinea.Visible = false; //se deja en blanco los 4, 3 y 2 y se aceptan las demnás propiedades a los otros grupos
                            groupHeaderSubSubSubLinea.Height = 0; 
                            groupHeaderSubSubSubLinea.DataField = "";
                            txtSSSLineaClave.DataField = "";
                            txtSubSubSubLineaNombre.DataField = "";

                            groupHeaderSubsubLinea.Visible = false;
                            groupHeaderSubsubLinea.Height = 0; 
                            groupHeaderSubsubLinea.DataField = "";
                            txtSSLineaClave.DataField = "";
                            txtSubSubLineaNombre.DataField = "";

                            groupHeaderSubLinea.Visible = false;
                            groupHeaderSubLinea.Height = 0; 
                            groupHeaderSubLinea.DataField = "";
                            txtSLineaClave.DataField = "";
                            txtSubLineaNombre.DataField = "";

                            groupHeaderLinea.DataField = "LineaImpresion1";
                            txtLineaClave.DataField = "LineaImpresion1";
                            txtLineaNombre.DataField = "LineaNombre1";
                            txtFooterClaveLinea.DataField = "LineaImpresion1";      


                            groupFooterSubSubSubLinea.Visible = false;
                            groupFooterSubSubLinea.Visible = false;
                            groupFooterSubLinea.Visible = false;

                            break;
                    }
                }
                else
                {
                    // No line grouping was requested, so all four line levels are hidden and
                    // unbound, Linea included.
                    groupHeaderSubSubSubLinea.Visible = false;
                    groupHeaderSubSubSubLinea.Height = 0;
                    groupHeaderSubSubSubLinea.DataField = "";
                    txtSSSLineaClave.DataField = "";
                    txtSubSubSubLineaNombre.DataField = "";
                    groupFooterSubSubSubLinea.Visible = false;

                    groupHeaderSubsubLinea.Visible = false;
                    groupHeaderSubsubLinea.Height = 0;
                    groupHeaderSubsubLinea.DataField = "";
                    txtSSLineaClave.DataField = "";
                    txtSubSubLineaNombre.DataField = "";
                    groupFooterSubSubLinea.Visible = false;

                    groupHeaderSubLinea.Visible = false;
                    groupHeaderSubLinea.Height = 0;
                    groupHeaderSubLinea.DataField = "";
                    txtSLineaClave.DataField = "";
                    txtSubLineaNombre.DataField = "";
                    groupFooterSubLinea.Visible = false;

                    groupHeaderLinea.Visible = false;
                    groupHeaderLinea.Height = 0;
                    groupHeaderLinea.DataField = "";
                    txtLineaClave.DataField = "";
                    txtLineaNombre.DataField = "";
                    groupFooterLinea.Visible = false;
                }
            }
        }

        /// <summary>
        /// Empty handler wired to the Artículo header's Format event in InitializeComponent.
        /// </summary>
        private void groupHeaderArticulo_Format(object sender, EventArgs e)
        {

        }
    }
}
