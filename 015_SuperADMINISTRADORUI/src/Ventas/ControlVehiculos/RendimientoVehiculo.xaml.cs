/*
 * Runs a Silverlight page that collects options and filters for the "Rendimiento de Vehículos"
 * report and asks the server to build it. The constructor routes key presses in the company,
 * branch and vehicle filter boxes to a shared search service. The Loaded handler attaches to the
 * parent page's toolbar, fills the combos and restores the last used model from isolated storage
 * into LayoutRoot_Fuente's DataContext. Printing packs the screen state into a twelve-item string
 * array and posts it to "Vehiculos/ObtenerRendimientoVehiculo". When the response arrives, it
 * opens the report viewer and saves the current model, so the next load restores it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Utilerias;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Reportes;

using System.Windows.Controls.DataVisualization.Charting;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class RendimientoVehiculo : PaginaBase
    {

        /// <summary>
        /// Finds the nearest ancestor of the base PaginaBase type through
        /// AdministradorPersistencia.ObtenerPadre; the "as" cast yields null when none is found, so
        /// callers must check before use.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this) as VelleLio.Silverlight.Controls.PaginaBase; }
        }

        /// <summary>
        /// This default instance is replaced by the parent page's toolbar in the Loaded handler,
        /// but only when a parent page is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// The same isolated-storage file is read by CargarUltimoTeclado and written after each
        /// print response, which is how the last inputs survive between sessions.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "RendimientoVehiculo_rptRendimientoVehiculo.txt";
        /// <summary>
        /// Filled later by the callback passed to ServiciosArticulo.ObtenerMascaraCapturaClave,
        /// using the sender's ToString.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Set while a report request is in flight and cleared in its response handler, so repeated
        /// clicks don't start a second request.
        /// </summary>
        private bool Imprimiendo;
        /// <summary>
        /// Guards the Loaded handler; it becomes true only when the one-shot timer started at the
        /// end of that handler calls back.
        /// </summary>
        private bool _loaded;

        public RendimientoVehiculo()
        {
            InitializeComponent();
            _loaded = false;
            
            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica serviciosImpresion = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
            // One search service instance is captured by all three key-down delegates below.
            ServiciosBusquedaGenerica servicioBusqueda = new ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(VerificadordeComprobantes_Loaded);

            // Each filter box passes the pressed key, the entity type to search (Empresa, Sucursal
            // or Vehiculo) and the box itself to FiltrarBusqueda.
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, System.Windows.Input.KeyEventArgs args)
            {
                servicioBusqueda.FiltrarBusqueda(args.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, System.Windows.Input.KeyEventArgs args)
            {
                servicioBusqueda.FiltrarBusqueda(args.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal);
            };

            txtFiltroVehiculo.CajaTexto_KeyDown += delegate (object s, System.Windows.Input.KeyEventArgs args)
            {
                servicioBusqueda.FiltrarBusqueda(args.Key, typeof(SuperADMINISTRADOR.UI.Core.Vehiculo), txtFiltroVehiculo);
            };
        }

        #region VerificadordeComprobantes_Loaded

        void VerificadordeComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page is re-attached; this check keeps handlers from
            // being subscribed twice once the timer has set _loaded.
            if (!_loaded)
            {
                #region Barra de Botones
                ////////// BARRA DE BOTONES //////////

                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // The print button and both date handlers are wired only inside this null
                    // check, so without a parent page nothing on this screen reacts to printing or
                    // to date focus changes.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
                    cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.AyudaPagina = "Ayuda02-10-20Ventas-RendimientoVehiculos.htm";
                    PaginaBase.Titulo = "Rendimiento de Vehículos";
                }
                #endregion





                #region
                // The mask arrives asynchronously, so the field may still be empty while the rest
                // of the load continues.
                EventHandler MascaraCapturaClaveRecibida = delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                };
                ServiciosArticulo.ObtenerMascaraCapturaClave(MascaraCapturaClaveRecibida);
                #endregion




                // CargarUltimoTeclado runs second, so the model it sets as DataContext comes after
                // the hard-coded defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                // Configures the predefined-print control with a screen name, the layout holding
                // the model and the model's type.
                this.ctrlPredefinidoImp.NombrePantalla = "VerificadorComprobantesVentas";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesVentas);








                #region TimerUnaSolaVez
                // TimerUnaSolaVez fires timerFinalizo once after timerValor; only then is _loaded
                // set.
                int timerValor = 1800;
                EventHandler timerFinalizo = delegate(object eee, EventArgs sss)
                {
                    _loaded = true;
                };
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(timerValor, timerFinalizo);
                #endregion

            }
        }

        /// <summary>
        /// Combos are filled before their SelectedId is set, because SelectedId = 1 can only match
        /// an item once ItemsSource holds the lists.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "RENDIMIENTO DE VEHÍCULOS";
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// Builds three fixed lists. Contenido has Id 1 (detail) and 2 (totals), the first ordering
        /// has 1 and 2, and the second ordering has only Id 1. These Ids are sent as text when
        /// printing.
        /// </summary>
        private void cargarCombos()
        {
            #region Contenido
            ListaConsultaGenerica contenido = new ListaConsultaGenerica();
            contenido.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "A detalle",
                Nombre = "A detalle",
                ClaveNombre = "A detalle"
            });
            contenido.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "A Totales",
                Nombre = "A Totales",
                ClaveNombre = "A Totales"
            });

            cboContenido.ItemsSource = contenido;
            #endregion
            #region Ordenado por
            ListaConsultaGenerica ordenadoPrimero = new ListaConsultaGenerica();
            ordenadoPrimero.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Empresa - Sucursal",
                Nombre = "Empresa - Sucursal",
                ClaveNombre = "Empresa - Sucursal"
            });
            ordenadoPrimero.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Ninguno",
                Nombre = "Ninguno",
                ClaveNombre = "Ninguno"
            });

            cboOrdenadoPrimeroPor.ItemsSource = ordenadoPrimero;
            #endregion
            #region Ordenado después
            ListaConsultaGenerica ordenadoDespues = new ListaConsultaGenerica();
            ordenadoDespues.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Vehículo",
                Nombre = "Vehículo",
                ClaveNombre = "Vehículo"
            });

            cboOrdenadoDespuesPor.ItemsSource = ordenadoDespues;
            #endregion
        }

        /// <summary>
        /// Restores the last report model. An empty file or text that fails to parse both fall back
        /// to the same defaults. Those defaults span the current month: for a 30-day month,
        /// FechaInicio is day 1 and FechaFin is day 30 via DiasXMes. They also set detail content,
        /// the first ordering and five blank filter lines.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string json = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type type = typeof(rptVerificadorComprobantesVentas);
            dynamic modelo = Activator.CreateInstance(type);
            if (json != "")
            {
                try
                {
                    // Reads and parses the file again rather than reusing json; any exception is
                    // swallowed by the catch below.
                    modelo = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(type, VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    modelo = Activator.CreateInstance(type);
                    modelo.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    modelo.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    modelo.Contenido = 1; //vamos a detalle
                    modelo.OrdenadoPor = 1;
                    modelo.Orden = 1;
                    modelo.NombreReporte = "RENDIMIENTO DE VEHÍCULOS";
                    modelo.SaltoEmpresa = false;
                    modelo.SaltoSucursal = false;
                    modelo.LineasFiltro = new List<string>() { "", "", "", "", "" };
                }
            }
            else
            {
                modelo.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                modelo.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                modelo.Contenido = 1; //vamos a detalle
                modelo.OrdenadoPor = 1;
                modelo.Orden = 1;
                modelo.NombreReporte = "RENDIMIENTO DE VEHÍCULOS";
                modelo.SaltoEmpresa = false;
                modelo.SaltoSucursal = false;
                modelo.LineasFiltro = new List<string>() { "", "", "", "", "" };
            }


            // A stored minimum date is treated as "no date" by setting FechaOrdenCompra to null.
            if (modelo.FechaOrdenCompra != null)
            {
                if (modelo.FechaOrdenCompra.Value == DateTime.MinValue)
                {
                    modelo.FechaOrdenCompra = null;
                }
            }

            // A model restored from an older file may lack filter lines; five blanks are supplied
            // so bindings to LineasFiltro have entries.
            if (modelo.LineasFiltro == null)
            {
                modelo.LineasFiltro = new List<string>() { "", "", "", "", "" };
            }

            // All bindings under LayoutRoot_Fuente read from this model, and the print response
            // later serializes this same object.
            LayoutRoot_Fuente.DataContext = modelo;
        }

        /// <summary>
        /// Leaving the end date with a range that runs backwards leaves the values unchanged; it
        /// only alerts and returns focus to the end date.
        /// </summary>
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde.", enumTipoAlerta.Restriccion, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                {
                    cfFechaHasta.Foco();
                });
            }
        }

        /// <summary>
        /// Leaving the start date instead pushes the end date forward: start 10, end 5 becomes
        /// start 10, end 10.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }
        }
        #endregion

        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The second ordering is cast below without a null check, so its first item is
            // selected when nothing is chosen.
            if (cboOrdenadoDespuesPor.SelectedItem == null)
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }

            string nombreReporte = txtNombreReporte.Text.ToUpper();
            string corte = "";
            string ordenarPor = "";
            string ordenadoPor = "";

            // Only the content combo is checked here; without a selection, the else branch shows
            // an alert and nothing is sent.
            if (cboContenido.SelectedItem != null)
            {
                corte = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                ordenarPor = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                ordenadoPor = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString();

                // ObtenerFiltros reads these three filter boxes to build the filter parameter sent
                // to the server.
                List<dynamic> controles = new List<dynamic>();
                controles.Add(txtFiltroEmpresa);
                controles.Add(txtFiltroSucursal);
                controles.Add(txtFiltroVehiculo);

                new VentaDetalle();
                SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica ServicioImpresion = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                string lblCriteriosSeleccion = "";
                string parametroRPT = "";
                ServicioImpresion.ObtenerFiltros(out lblCriteriosSeleccion, out parametroRPT, "VentaDetalle", "", "", controles, true);

                // IsChecked is a nullable bool, so ToString gives "True", "False" or an empty
                // string when unset.
                string refSucursal = chkSucursal.IsChecked.ToString();
                string refEmpresa = chkEmpresa.IsChecked.ToString();
                string rangoFechas = ServicioImpresion.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
                // Both dates must have a value because .Value is read; they are sent as yyyyMMdd
                // text.
                string fechaInicial = cfFechaDesde.Fecha.Value.ToString("yyyyMMdd");
                string fechaFinal = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd");

                // The server reads these by position: name, start, end, content Id, first and
                // second ordering Ids, company and branch flags, filter parameter, range text,
                // loads flag and open-vouchers flag. Reordering breaks the request.
                string[] parametrosSL = new string[12] {
                    nombreReporte,
                    fechaInicial,
                    fechaFinal,
                    corte,
                    ordenarPor,
                    ordenadoPor,
                    refEmpresa,
                    refSucursal,
                    parametroRPT,
                    rangoFechas,
                    chlCargasConsumos.IsChecked.ToString(),
                    chkNoValesAbiertos.IsChecked.ToString(), };


                // The busy indicator is raised before the in-flight check, so a click during a
                // pending request keeps it shown until that request's response clears it.
                busy_verificador_comprobantes_ventas.IsBusy = true;
                if (!Imprimiendo)
                {
                    Imprimiendo = true;

                    VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
                    ajax.Uri = "Vehiculos/ObtenerRendimientoVehiculo";
                    ajax.Params = new Dictionary<string, dynamic>();
                    ajax.Params.Add("parametrosSL", parametrosSL);
                    // The response handler clears the flag and busy state, opens the report viewer
                    // and writes the DataContext model as JSON to the last-inputs file.
                    ajax.AjaxResponse += delegate (object s, UploadStringCompletedEventArgs a)
                    {
                        Imprimiendo = false;
                        busy_verificador_comprobantes_ventas.IsBusy = false;

                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                        
                        rptVerificadorComprobantesVentas rpt = (rptVerificadorComprobantesVentas)LayoutRoot_Fuente.DataContext;
                        VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(rpt), _nombreArchivoUltimosTecleados);
                    };
                    ajax.Request();
                }
            }
            else
            {
                // Reached when no content is selected; accepting the alert moves focus back to the
                // content combo.
                string textoVentana = "Debe seleccionar un contenido.";
                EventHandler aceptarVentana = delegate(object ss, EventArgs ee)
                {
                    cboContenido.Foco(1);
                };
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(textoVentana, enumTipoAlerta.Restriccion, enumTipoSecuenciaBotones.Aceptar, aceptarVentana);
            }
        }
    }
}
