/*
 * Shows a popup that turns comma-separated key filters for Empresa and Sucursal into an HQL query
 * over ConfiguracionGlobal and sends it, Base64-encoded with other report parameters, to a server
 * endpoint. When the server responds, it opens the report viewer. The constructor wires the
 * button, key and load events and fills the combos. The print handler builds the where clause, and
 * a shared ServiciosBusquedaGenerica instance handles lookups from both filter boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupImpresionDiversos :
        Popup
    {
        /// <summary>
        /// The application's RootVisual is cast to UserControlContainer for the base constructor,
        /// so this throws InvalidCastException if the root visual is of another type.
        /// </summary>
        public PopupImpresionDiversos() : base((UserControlContainer)Application.Current.RootVisual)
        {
            // Required to initialize variables
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupImpresionDiversos_Loaded);
            bbDiversos.btnImprimir_onClick += bbDiversos_btnImprimir_onClick;
            bbDiversos.btnSalir_onClick += bbDiversos_btnSalir_onClick;
            // One search service instance is captured by both key-down lambdas below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa),
                                                                        txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal),
                                                            txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            
            
            cargarCombos();
        }

        /// <summary>
        /// Trims the text and parses it as a long, returning its canonical digits or "0" for null,
        /// empty, non-numeric or overflowing input. For example, " 012 " gives "12" and "abc" gives
        /// "0". Only these digit strings are concatenated into the HQL.
        /// </summary>
        private static string ClaveNumerica(string valor)
        {
            long numero;
            return long.TryParse((valor ?? "").Trim(), out numero) ? numero.ToString() : "0";
        }

        private void bbDiversos_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bbDiversos_btnImprimir_onClick(object sender, EventArgs e)
        {
            var filtroEmpresa = "";
            string hqlDiversos = "from ConfiguracionGlobal cfg";

            var whereLocal = "";
            string[] filtro;
            string[] filtros;
            // The Empresa filter is applied only when the box's TipoDato is Numerico; otherwise
            // its text is ignored.
            if (txtFiltroEmpresa.TipoDato == VelleLio.Silverlight.Controls.enumTipoDato.Numerico)
            {
                filtroEmpresa = txtFiltroEmpresa.Text;
                if (filtroEmpresa != "")
                {
                    hqlDiversos += " where ";
                    // Each comma part is either a range "a-b" or a single key. For example,
                    // "1-3,7" appends " cfg.Empresa.Clave between 1 and 3 or  cfg.Empresa.Clave =
                    // 7". A part like "5-" yields an upper bound of "0".
                    filtros = filtroEmpresa.Split(',');
                    for (int i = 0, n = filtros.Length; i < n; i++)
                    {
                        filtro = filtros[i].Split('-');
                        if (filtro.Length > 1)
                            whereLocal += " cfg.Empresa.Clave between " + ClaveNumerica(filtro[0]) + " and " + ClaveNumerica(filtro[1]);
                        else
                            whereLocal += " cfg.Empresa.Clave = " + ClaveNumerica(filtro[0]);
                        // Adds " or " between parts but never after the last one.
                        if (n > 1 && i < n - 1)
                            whereLocal += " or ";
                    }

                    hqlDiversos += whereLocal;
                    whereLocal = "";
                }
            }

            if (txtFiltroSucursal.TipoDato == VelleLio.Silverlight.Controls.enumTipoDato.Numerico)
            {
                filtroEmpresa = txtFiltroSucursal.Text;
                if (filtroEmpresa != "")
                {
                	// The Sucursal terms go after " where " if the Empresa block added none,
                	// otherwise after " and ".
                	if (hqlDiversos.IndexOf("where") == -1)
		                hqlDiversos += " where ";
		            else
		            {
		                hqlDiversos += " and ";
                        whereLocal = "";
		            }
                    filtros = filtroEmpresa.Split(',');
                    for (int i = 0, n = filtros.Length; i < n; i++)
                    {
                        filtro = filtros[i].Split('-');
                        if (filtro.Length > 1)
                            whereLocal += " cfg.Sucursal.Clave between " + ClaveNumerica(filtro[0]) + " and " + ClaveNumerica(filtro[1]);
                        else
                            whereLocal += " cfg.Sucursal.Clave = " + ClaveNumerica(filtro[0]);
                        if (n > 1 && i < n - 1)
                            whereLocal += " or ";
                    }

                    hqlDiversos += whereLocal;
                    whereLocal = "";
                }
            }

            var tipoReporte = cboTipoReporte.Text;            
            // The combo is filled with only the "Completo" item. Any other text replaces the whole
            // query with a projection of the two keys and Id, discarding the where clause built
            // above.
            if (tipoReporte != "Completo")
                hqlDiversos = "select cfg.Empresa.Clave, cfg.Sucursal.Clave, cfg.Id from ConfiguracionGlobal as cfg";

            // The ordering is appended to whichever query was kept.
            hqlDiversos += " order by cfg.Id asc";

            var tituloReporteDiversos = txtNombreReporte.Text.ToUpper();

            AjaxRequest ajaxDiversos = new AjaxRequest();
            ajaxDiversos.Uri = "Reportes/GrabarParametrosReporte";
            // String values are Base64-encoded with Security.Base64Encode. tipoReporte is sent as
            // a boolean that is true only for "Completo".
            ajaxDiversos.Params = new Dictionary<string, object>(){
                    { "tipoContenido", 1 },
                    { "entidad" , Security.Base64Encode("ConfiguracionGlobal") },
                    { "hql" , Security.Base64Encode(hqlDiversos) },
                    { "titulo", Security.Base64Encode(tituloReporteDiversos) },
                    { "tipoReporte", cboTipoReporte.Text == "Completo" },
                    { "nombrePantalla", Security.Base64Encode("") },
                    { "numeroCeros", 3 },
                    { "isTotalesDetalles", Security.Base64Encode("")},
                    { "reporte", ""},
                    { "seleccion", ""},
                    { "rango", ""},
                    { "extraParams", ""},
                    { "etiquetaClave", Security.Base64Encode("ConfiguracionGlobal") },
                    { "etiquetaTotales",Security.Base64Encode("ConfiguracionGlobal") },
                    {"whereRPX","" },
                    { "ocultarEncabezado", false }
            };

            // The handler is attached before Request is called. It opens the viewer on any
            // response without inspecting its content.
            ajaxDiversos.AjaxResponse += (s, a) =>
            {
                Tools.AbrirVisualizadorReporte(true);
            };
            // The busy indicator control is passed to the request.
            ajaxDiversos.Request(busy_impresion_diversos, null);
        }

        void PopupImpresionDiversos_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides the Modify button and shows Add and Exit; the Add button's click is the one
            // wired to the print handler in the constructor.
            bbDiversos.MostrarBoton(enumTipoBoton.Modify, false);
            bbDiversos.MostrarBoton(enumTipoBoton.Add, true);
            bbDiversos.MostrarBoton(enumTipoBoton.Exit, true);
            // Focus is requested here with 700, after the 100 requested in cargarCombos during
            // construction.
            txtNombreReporte.Foco(700);
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica listaArea = new ListaConsultaGenerica();
            // Both combos use a ListaConsultaGenerica and are preselected with SelectedId 1, so
            // each starts on its first item.
            listaArea.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboTipoReporte.ItemsSource = listaArea;
            cboTipoReporte.SelectedId = 1;

            listaArea = new ListaConsultaGenerica();
            listaArea.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            listaArea.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = listaArea;
            cboOrdenPor.SelectedId = 1;
            
            txtNombreReporte.Foco(100);
        }
    }
}
