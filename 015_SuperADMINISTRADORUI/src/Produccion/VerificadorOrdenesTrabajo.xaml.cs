/*
 * Drives a report screen for work orders. On first load it fills two three-option combos, restores
 * the last typed form values from isolated storage as the DataContext of LayoutRoot_Fuente, wires
 * search-as-you-type on five filter boxes and sets up the page's button bar. Printing turns the
 * filter controls into a where fragment, appends conditions from the two combos, adds date ranges
 * in yyyyMMdd form and posts them to Produccion/VerificadorOrdenesTrabajo. When the reply arrives
 * the form values are saved back to the same storage file, and a successful reply's message is
 * opened as a URL in a new browser window. The flags _cargo, _imprimiendo and _abriendo keep
 * setup, printing and the configuration popup from running twice at once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Browser;
using System.Windows.Controls.Data;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Controls;
using Microsoft.Maps.MapControl;


using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class VerificadorOrdenesTrabajo : PaginaBase
    {
        /// <summary>
        /// Ancestor Principal page, resolved anew on every access through
        /// AdministradorPersistencia.ObtenerPadre and cast; setup reads it only for the user's
        /// VerConfiguracion permission.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        /// <summary>
        /// Enclosing PaginaBase, resolved the same way on each access; setup uses it for the help
        /// page, title, button bar, record-count box and its own print event.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Set on the first Loaded event so later Loaded events do not subscribe the handlers a
        /// second time.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// True while a print request is outstanding; it is cleared only in the AjaxResponse
        /// handler.
        /// </summary>
        private bool _imprimiendo = false;
        /// <summary>
        /// True while the configuration popup is open; the popup's Closed event clears it.
        /// </summary>
        private bool _abriendo = false;

        /// <summary>
        /// Isolated storage file holding the JSON of the rptOrdenesTrabajo bound to
        /// LayoutRoot_Fuente, so the form reopens with the last values typed.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Ver_ordenesTrabajo.txt";

        public VerificadorOrdenesTrabajo()
        {
            InitializeComponent();

            this.Loaded += VerificadorOrdenesTrabajo_Loaded;

        }

        /// <summary>
        /// Rebuilds the form's DataContext from the storage file; an empty file or JSON that fails
        /// to convert yields a fresh rptOrdenesTrabajo whose only set value is the default report
        /// name.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            var stravisos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            var datos = new rptOrdenesTrabajo();
            if (stravisos != "")
            {
                try
                {
                    datos = (rptOrdenesTrabajo)JsonManager.ConvertJsonToObject(typeof(rptOrdenesTrabajo), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    // The failed conversion never assigned datos, so it is still the fresh object
                    // created above.
                    datos.NombreReporte = "VERIFICADOR DE ORDENES DE TRABAJO";              
                }
            }
            else
            {
                datos.NombreReporte = "VERIFICADOR DE ORDENES DE TRABAJO";
            }

            // Binding happens after both branches, so the form always receives a non-null object.
            LayoutRoot_Fuente.DataContext = datos;
        }//fin de CargarUltimoTeclado
        private void VerificadorOrdenesTrabajo_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is re-added to the visual tree; this guard
            // keeps setup to a single run.
            if (_cargo)
                return;

            _cargo = true;


            cargarCombos();
            CargarUltimoTeclado();
            // One search service instance is shared by the five closures below; each keystroke in
            // a filter box searches its own entity type by Clave.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0);
            };

            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0);
            };

            txtFiltroTecnico.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Tecnico), txtFiltroTecnico, true, null, "Clave", 0);
            };

            txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoServicioOrdenTrabajo), txtFiltroTipo, true, null, "Clave", 0);
            };

            PaginaBase.AyudaPagina = "Ayuda12-13Produccion-VerificadorOrdenesTrabajo.htm";

            // Every button is hidden first, then only Imprimir and, with the VerConfiguracion
            // permission, Configuracion are shown again.
            PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);


            // The handler is subscribed regardless of permission; only the button's visibility
            // depends on it.
            PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += OrdenesDeTrabajo_btnConfiguracion_onClick;
            if (PaginaPrincipal.PermisosUsuario.VerConfiguracion)
            {
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, true);
            }
            PaginaBase.Titulo = "Verificador de Ordenes de Trabajo";
            // Both the bar's print event and PaginaBase's own print event lead to ImprimirReporte,
            // whose _imprimiendo guard drops calls made while a request is pending.
            PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += VerificadorOrdenesTrabajo_btnImprimir_onClick;

            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

            PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
            txtNombreReporte.Foco(50);
         }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();   
        }

        private void VerificadorOrdenesTrabajo_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();
        }

        private void OrdenesDeTrabajo_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Ignores clicks while a popup from an earlier click is still open.
            if (_abriendo)
                return;

            _abriendo = true;
            var ventana = new PopupConfiguracionOrdenTrabajo();
            ventana.Closed += (s, a) =>
            {
                _abriendo = false;
            };
            ventana.Show();

        }//fin de OrdenesDeTrabajo_btnConfiguracion_onClick

        /// <summary>
        /// Builds the filter text and date parameters, posts them, and on reply saves the form
        /// values and either opens the generated report or shows the server's message.
        /// </summary>
        private void ImprimirReporte()
        {
            // The order of controls here is the order handed to ObtenerFiltros.
            IList<object> controles = new List<object>();
            controles.Add(txtFiltroEmpresa);
            controles.Add(txtFiltroSucursal);
            controles.Add(txtFiltroCliente);
            controles.Add(txtFiltroEquipo);
            controles.Add(txtFiltroMarca);
            controles.Add(txtFiltroModelo);
            controles.Add(txtFiltroTipo);//[H-026-Separación-de-filtros-tipos-y-estado]
            controles.Add(txtFiltroNumeroSerie);
            controles.Add(txtFiltroTecnico);
            controles.Add(txtFiltroOrdenServicio);
            

            string where = string.Empty;
            string nombreReporte = string.Empty;

            var st = new ServiciosImpresionGenerica();//[Rq3-3.8.5.C](1412.12768650896)
            // ObtenerFiltros fills where and nombreReporte from the listed controls; nombreReporte
            // is not used later, as the request sends txtNombreReporte.Text. The next line turns
            // the fragment into a trailing and-clause with every parenthesis removed, so "where (a
            // = 1)" becomes "and a = 1".
            st.ObtenerFiltros(out where, out nombreReporte, "VerificaMovtosCxP", "", "", controles, true);

            where = where.Replace("where", "and").Replace("(", "").Replace(")", "");

            // The guard comes after the filter text is built, so a repeated call still reads the
            // controls but sends nothing.
            if (_imprimiendo)
                return;

            _imprimiendo = true;

            busy.IsBusy = true;

            if (cboOrdenServicio.SelectedId > 0 && cboOrdenServicio.SelectedId != 3)
            {
                if (cboOrdenServicio.SelectedId == 1)
                {
                    where += " and (isnull(otd.ordenesDeServicio,'') != '') ";
                }
                else
                {
                    where += " and (isnull(otd.ordenesDeServicio,'') = '') ";
                }
            }

            // Same scheme for billing: Id 1 keeps rows with facturado = 1, other Ids except 3 keep
            // facturado = 0, with null counted as 0.
            if (cboEstado.SelectedId > 0 && cboEstado.SelectedId != 3)
            {
                if (cboEstado.SelectedId == 1)
                {
                    where += " and (isnull(ot.facturado,0) = 1) ";
                }
                else
                {
                    where += " and (isnull(ot.facturado,0) = 0) ";
                }
            }


            string fechaInicioEntrada = "";
            string fechaFinEntrada = "";
            string fechaInicioEntrega = "";
            string fechaFinEntrega = "";
            string fechaInicioProximoServicio = "";
            string fechaFinPoximoServicio = "";

            // Each range is sent only when both boxes have text, as eight-digit year-month-day
            // strings; a range with one side blank goes out as two empty strings.
            if (!string.IsNullOrEmpty(txtFechainicioentrada.Text) && !string.IsNullOrEmpty(txtFechafinentrada.Text))
            {
                fechaInicioEntrada = txtFechainicioentrada.Fecha.Value.ToString("yyyyMMdd");
                fechaFinEntrada = txtFechafinentrada.Fecha.Value.ToString("yyyyMMdd");
            }

            if (!string.IsNullOrEmpty(txtFechainicioentrega.Text) && !string.IsNullOrEmpty(txtFechafinentrega.Text))
            {
                fechaInicioEntrega = txtFechainicioentrega.Fecha.Value.ToString("yyyyMMdd");
                fechaFinEntrega = txtFechafinentrega.Fecha.Value.ToString("yyyyMMdd");
            }

            if (!string.IsNullOrEmpty(txtFechainicioservicio.Text) && !string.IsNullOrEmpty(txtFechafinservicio.Text))
            {
                fechaInicioProximoServicio = txtFechainicioservicio.Fecha.Value.ToString("yyyyMMdd");
                fechaFinPoximoServicio = txtFechafinservicio.Fecha.Value.ToString("yyyyMMdd");
            }

            var ajax = new AjaxRequest();

            ajax.Uri = "Produccion/VerificadorOrdenesTrabajo";

            // Parameter names, including fechaFinPoximoServicio, are sent exactly as written here.
            ajax.Params = new Dictionary<string, object>
                {
                    {"nombreReporte", txtNombreReporte.Text},
                    {"fechaInicioEntrada", fechaInicioEntrada},
                    {"fechaFinEntrada", fechaFinEntrada},
                    {"fechaInicioEntrega", fechaInicioEntrega},
                    {"fechaFinEntrega", fechaFinEntrega},
                    {"fechaInicioProximoServicio", fechaInicioProximoServicio},
                    {"fechaFinPoximoServicio", fechaFinPoximoServicio},
                    {"where", where}
                };

            // Flags are reset before anything else in the reply handling.
            ajax.AjaxResponse += (s, a) =>
            {
                _imprimiendo = false;
                busy.IsBusy = false;

                var datos = (rptOrdenesTrabajo)LayoutRoot_Fuente.DataContext;

                // The form values are saved on every reply, whether or not the report succeeded.
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datos), _nombreArchivoUltimosTecleados);



                // On success message carries a path appended to Tools.ServerUri(); otherwise it is
                // the text shown to the user.
                var r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (r.success)
                {
                    string ruta = Tools.ServerUri() + r.message;

                    // The new window is sized to the screen's available width and height as
                    // reported by the browser.
                    var width = decimal.Parse(HtmlPage.Window.Eval(("screen.availWidth")).ToString());
                    var height = decimal.Parse(HtmlPage.Window.Eval(("screen.availHeight")).ToString());

                    // The window is named OrdenDeTrabajo, so a later report loads into that same
                    // browser window instead of opening another.
                    HtmlPage.Window.Eval("window.open(\"" + ruta + "\",\"OrdenDeTrabajo\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                }
                else
                {
                    CajaAlerta.Mostrar(r.message, enumTipoAlerta.Exclamacion);
                }


            };

            ajax.Request();

        } //fin de ImprimirReporte

        /// <summary>
        /// Fills both combos with fixed options Id 1, 2 and 3; ImprimirReporte depends on these
        /// Ids, with 3 meaning no filter.
        /// </summary>
        private void cargarCombos()
        {
            var tipos = new ListaConsultaGenerica();

            tipos.Add(new ConsultaGenerica { Id = 1, Clave = "Con orden de servicio", Nombre = "Con orden de servicio", ClaveNombre = "Con orden de servicio" });
            tipos.Add(new ConsultaGenerica { Id = 2, Clave = "Sin orden de servicio", Nombre = "Sin orden de servicio", ClaveNombre = "Sin orden de servicio" });
            tipos.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });

            cboOrdenServicio.ItemsSource = tipos;


            var tipos2 = new ListaConsultaGenerica();

            tipos2.Add(new ConsultaGenerica { Id = 1, Clave = "Facturado", Nombre = "Facturado", ClaveNombre = "Facturado" });
            tipos2.Add(new ConsultaGenerica { Id = 2, Clave = "No Facturado", Nombre = "No Facturado", ClaveNombre = "No Facturado" });
            tipos2.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });

            cboEstado.ItemsSource = tipos2;

        }
    }
}//fin de VerificadorOrdenesTrabajo
