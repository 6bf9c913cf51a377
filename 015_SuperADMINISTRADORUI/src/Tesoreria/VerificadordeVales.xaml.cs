/*
 * Collects the parameters for the "Verificador de Vales" report, sends them to the server, and
 * remembers what the user typed for the next visit. The constructor hooks the three lookup boxes
 * to a shared generic search. The Loaded handler runs its setup once: it attaches the print and
 * date handlers to the host page, fills the combos with defaults, and binds the form to values
 * restored from isolated storage. The print handler turns the combo selections and filter controls
 * into a positional string array and posts it. When the response arrives, it opens the report
 * viewer and saves the bound object back as JSON.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Windows.Controls.Data;
using SuperADMINISTRADOR.UI.Core.Utils;



namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class VerificadordeVales : PaginaBase
    {
        // Propiedades ------------------------------------------------------------------------------
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file that holds the form's last values as JSON; CargarUltimoTeclado
        /// reads it and the print response handler writes it.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "ProgramaciondePagos_rptVerificadordeVales.txt";
        /// <summary>
        /// Set asynchronously by the ServiciosArticulo callback in the Loaded handler; this page
        /// does not read it anywhere else.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Keeps the Loaded handler's setup to a single run, because Loaded can fire more than once
        /// and the handlers would otherwise be attached again.
        /// </summary>
        bool _loaded = false;
        /// <summary>
        /// True while a print request is outstanding, so further clicks send nothing until the
        /// response handler clears it.
        /// </summary>
        bool Imprimiendo;

        /// <summary>
        /// Looks up the hosting PaginaBase through AdministradorPersistencia on every read; the
        /// result can be null, and the Loaded handler checks for that.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        // Metodos y funciones ----------------------------------------------------------------------
        #region Constructor
        public VerificadordeVales()
        {
            //Se cargan los componentes del control
            InitializeComponent();
            _loaded = false;

            // A single search service instance is captured by all three key-down lambdas below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(VerificadordeCheques_Loaded);

            // Passes every key pressed in the empresa box to the generic search, which looks up
            // Empresa records by "Clave"; the two boxes below do the same for Sucursal and
            // TipoVale.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            };
           
            txtFiltroTipoVale.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoVale), txtFiltroTipoVale, true, null, "Clave", 0, "", false, "", "", null, "");
            };
        }

        void VerificadordeCheques_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (PaginaBase != null)
                {
                    //Se obtiene la barra de botones del la página
                    _br = PaginaBase.ObtenerBarraBotones();
                    // Attaching the print and LostFocus handlers only inside the _loaded guard
                    // means each fires once per click or focus loss, not once per Loaded event.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
                    cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);

                    PaginaBase.EsCatalogo = false;

                    //Se a asignan los datos de la página de ayuda y el titulo de la página
                    PaginaBase.AyudaPagina = "Ayuda07-23Tesoreria-VerificadorVales.htm";
                    PaginaBase.Titulo = "Verificador de Vales";
                }

                // The mask arrives whenever the service answers, possibly after the rest of this
                // method has already run.
                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                });

                // Combos get their items and default selections first; CargarUltimoTeclado then
                // replaces the DataContext, so values bound from the restored object are applied
                // after these defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();

                //Se pasa el foco al siguiente control
                txtNombreReporte.Foco(400);

                _loaded = true;
            }
        }
        #endregion

        #region Eventos
        // Metodos en pagina ------------------------------------------------------------------------
        #region Metodos
        private void CargarDatosIniciales()
        {
            // The combos need their ItemsSource before the SelectedId assignments below can select
            // anything.
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE VALES";
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// Fixed option lists; the print handler reads only the Id of each selected item, for
        /// example Id 1 of the first sort combo becomes "e.Clave*s.Clave".
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica listaContenido = new ListaConsultaGenerica();
            listaContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            cboContenido.ItemsSource = listaContenido;

            ListaConsultaGenerica listaOrdenadoPrimeroPor = new ListaConsultaGenerica();
            listaOrdenadoPrimeroPor.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            listaOrdenadoPrimeroPor.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = listaOrdenadoPrimeroPor;

            ListaConsultaGenerica listaOrdenadoDespuesPor = new ListaConsultaGenerica();
            listaOrdenadoDespuesPor.Add(new ConsultaGenerica() { Id = 1, Clave = "Tipo - Folio", Nombre = "Tipo - Folio", ClaveNombre = "Tipo - Folio" });
            cboOrdenadoDespuesPor.ItemsSource = listaOrdenadoDespuesPor;

            ListaConsultaGenerica listaAutorizado = new ListaConsultaGenerica();
            listaAutorizado.Add(new ConsultaGenerica() { Id = 1, Clave = "Todo", Nombre = "Todo", ClaveNombre = "Todo" });
            listaAutorizado.Add(new ConsultaGenerica() { Id = 2, Clave = "Si", Nombre = "Si", ClaveNombre = "Si" });
            listaAutorizado.Add(new ConsultaGenerica() { Id = 3, Clave = "No", Nombre = "No", ClaveNombre = "No" });
            cboAutorizado.ItemsSource = listaAutorizado;
        }

        /// <summary>
        /// Builds the object the form binds to, taking it from the stored JSON when possible and
        /// from defaults otherwise; dynamic lets properties be set by name on the created instance.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string ultimosDatos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            Type tipo = typeof(rptVerificadordeProgramaciondePagos);

            dynamic objeto = Activator.CreateInstance(tipo);
            // An empty file and a file that cannot be converted both end with the same defaults;
            // for example, in a 30-day month the range runs from day 1 to day 30, taking the day
            // count from Tools.DiasXMes.
            if (ultimosDatos != "")
            {
                try
                {
                    objeto = JsonManager.ConvertJsonToObject(tipo, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    //Por default la fecha inicio es el primero del mes y la fecha fin es el ultimo dia del mes
                    objeto = Activator.CreateInstance(tipo);
                    objeto.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    objeto.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));

                    objeto.Contenido = 1;
                    objeto.OrdenadoPor = 1;
                    objeto.Orden = 1;
                    objeto.NombreReporte = "VERIFICADOR DE VALES";
                    objeto.SaltoEmpresa = false;
                    objeto.SaltoSucursal = false;
                }
            }
            else
            {
                //Por default la fecha inicio es el primero del mes y la fecha fin es el ultimo dia del mes
                objeto.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                objeto.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));

                objeto.Contenido = 1;
                objeto.OrdenadoPor = 1;
                objeto.Orden = 1;
                objeto.NombreReporte = "VERIFICADOR DE VALES";
                objeto.SaltoEmpresa = false;
                objeto.SaltoSucursal = false;
            }

            // A stored FechaOrdenCompra equal to DateTime.MinValue counts as no date and is
            // cleared to null before binding.
            if (objeto.FechaOrdenCompra != null && ((DateTime?)objeto.FechaOrdenCompra).Value == DateTime.MinValue)
            {
                objeto.FechaOrdenCompra = null;
            }

            // Assigned last so the form binds to the finished object; the print response handler
            // serializes this same object back to storage.
            LayoutRoot_Fuente.DataContext = objeto;
        }
        #endregion

        private void txtFiltroCuenta_Loaded(object sender, RoutedEventArgs e)
        {
        }


        /// <summary>
        /// Only warns and puts focus back on the end date; it changes no value and does not stop
        /// printing.
        /// </summary>
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                // Se lanza la alerta
                CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                    (a, s) =>
                    {
                        cfFechaHasta.Foco(0);
                    });
            }

        }

        /// <summary>
        /// A start date later than the end date moves the end date forward, e.g. desde 15 and hasta
        /// 10 leaves both at 15, so the warning above fires only when hasta itself is edited below
        /// desde.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }
        }

        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            //Se modifica por sitaucion on premise
            if (cboOrdenadoDespuesPor.SelectedItem == null)
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }
            
            string nombreReporte = txtNombreReporte.Text.ToUpper();
            string contenido = "";

            // Without a contenido selection no request is sent; the else branch shows an alert
            // instead.
            if (cboContenido.SelectedItem != null)
            {
                var tipoContenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id;
                contenido = tipoContenido.ToString();

                var tipoOrdenadoPorPrimero = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                string ordenadoPorPrimero = tipoOrdenadoPorPrimero.ToString();

                // Id 1 ("Empresa - Sucursal") becomes the sort expression "e.Clave*s.Clave"; any
                // other Id, such as 2 ("Ninguno"), becomes "ninguno".
                if (ordenadoPorPrimero == "1")
                {
                    ordenadoPorPrimero = "e.Clave*s.Clave";
                }
                else
                {
                    ordenadoPorPrimero = "ninguno";
                }

                var tipoOrdenadoPorDespues = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id;
                string ordenadoPorDespues = tipoOrdenadoPorDespues.ToString();


                // Id 1 maps to "1" and Id 2 to " p.Clave "; any other Id keeps its number as text.
                // The combo lists only Id 1, so the value sent is "1".
                if (!string.IsNullOrEmpty(ordenadoPorDespues))
                {
                    int OrdenadoPorDespues = int.Parse(ordenadoPorDespues);

                    switch (OrdenadoPorDespues)
                    {
                        case 1:
                            ordenadoPorDespues = "1";
                            break;
                        case 2:
                            ordenadoPorDespues = " p.Clave ";
                            break;
                    }
                }

                // ObtenerFiltros builds the filter clause and its readable values from these four
                // controls, using VentaDetalle's type name.
                List<object> controles = new List<object>();

                controles.Add(txtFiltroEmpresa);
                controles.Add(txtFiltroSucursal);
                controles.Add(txtFiltroTipoVale);
                controles.Add(txtFiltroFolio);

                VentaDetalle detallePago = new VentaDetalle();

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

                string filtros;
                string valoresFiltro;
                sig.ObtenerFiltros(out filtros, out valoresFiltro, detallePago.GetType().Name, "", "", controles, true, "", "", true, 0, "", false, false, false);

                filtros = filtros.Replace("pcd.Usado = 'Usado'", " (pcd.Usado = 1) ");
                filtros = filtros.Replace("pcd.Usado = 'No usado'", "pcd.Usado = 0 ");
                filtros = filtros.Replace("where  ( pcd.Usado = 'Todos')", "");
                filtros = filtros.Replace("and  ( pcd.Usado = 'Todos')", "");
                filtros = filtros.Replace("'Todos'", "3");

                // Text describing the selected date range, sent as the eighth parameter.
                string rangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                // Nine positional values whose order the server relies on; the dates use the
                // yyyy/MM/dd format, and .Value requires both date controls to hold a date.
                string[] parametrosRep = { nombreReporte,
                                             cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),
                                             cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"), contenido, ordenadoPorPrimero, ordenadoPorDespues, filtros, rangoFechas, cboAutorizado.SelectedId.ToString()};

                // Set before the Imprimiendo check, so a repeated click leaves the indicator on
                // until the pending response clears it.
                busy_verificador_comprobantes_ventas.IsBusy = true;

                if (!Imprimiendo)
                {
                    Imprimiendo = true;

                    AjaxRequest ajax = new AjaxRequest
                    {
                        Uri = "Tesoreria/GuardarParametrosVerificadorVales",
                        Params = new Dictionary<string, object>
                        {
                            { "parametrosSL", parametrosRep }
                        }
                    };

                    // Runs whenever the request returns, without checking the response content: it
                    // resets the flag and indicator, opens the viewer, and saves the current form
                    // values.
                    ajax.AjaxResponse += (s, a) =>
                        {
                            Imprimiendo = false;
                            busy_verificador_comprobantes_ventas.IsBusy = false;

                            Tools.AbrirVisualizadorReporte(true);

                            var obj = (rptVerificadordeProgramaciondePagos)LayoutRoot_Fuente.DataContext;

                            IsolatedStorage.GrabarArchivo(
                                JsonManager.ConvertObjectToJSON(obj),
                                _nombreArchivoUltimosTecleados);
                        };

                    // Sends the parameters; everything after sending happens in the AjaxResponse
                    // handler above.
                    ajax.Request(null, null);
                }

            }
            else
            {
                // Se lanza la alerta
                CajaAlerta.Mostrar("Debe seleccionar un contenido.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                (ss, ee) =>
                {
                    // After the alert is accepted, focus goes back to the contenido combo so a
                    // content type can be chosen.
                    cboContenido.Foco(1);
                });
            }
        }
        #endregion
    }
}
