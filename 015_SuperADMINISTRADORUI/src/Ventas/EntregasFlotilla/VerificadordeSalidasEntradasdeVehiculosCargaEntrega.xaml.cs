/*
 * Collects the filters for a report that checks vehicle exits and entries, and sends them to the
 * server before opening the report viewer. On load it hooks up the parent page's print button, the
 * search-as-you-type filter boxes and the content combo. It then fills the combos and restores the
 * last-used values from isolated storage as the data context. BloquearControles enables either the
 * invoice filters or the state combo, depending on whether content 3 is chosen. Imprimir builds a
 * pipe-separated parameter string and posts it to one of two endpoints. When the response arrives,
 * it saves the current data context back to the same storage file for the next visit.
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
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class VerificadordeSalidasEntradasdeVehiculosCargaEntrega : PaginaBase
    {
        /// <summary>
        /// Each read looks up the nearest PaginaBase ancestor through
        /// AdministradorPersistencia.ObtenerPadre; it hides the inherited member of the same name
        /// because of the new modifier.
        /// </summary>
        private new PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// The Principal ancestor is resolved the same way; Imprimir reads the current user id from
        /// its _datosConexion.
        /// </summary>
        private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }
        #region Initialize
        /// <summary>
        /// Isolated storage file name; CargarUltimoTeclado reads it on load and the Imprimir
        /// response callback writes it.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "VERIFICADOR_SALIDAS_Y_ENTRADAS_DE_VEHÍCULOS";
        public VerificadordeSalidasEntradasdeVehiculosCargaEntrega()
        {        
            InitializeComponent();
            // The rest of the setup runs in the Loaded handler, which reaches the parent page
            // through the PaginaBase property.
            this.Loaded += new RoutedEventHandler(VerificadordeSalidasEntradasdeVehiculosCargaEntrega_Loaded);
        }
            
        private void VerificadordeSalidasEntradasdeVehiculosCargaEntrega_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            // Printing requires a nonzero SelectedId on both cboContenido and
            // cboOrdenadoPrimeroPor; otherwise an alert names the missing choice.
            PaginaBase.btnImprimir_onClick += new EventHandler((s, a) =>
            {
                if (cboContenido.SelectedId != 0)
                {
                    if (cboOrdenadoPrimeroPor.SelectedId != 0)
                    {
                            Imprimir();
                    }
                    else
                    {
                        // The alert's callback moves focus back to the combo that still needs a
                        // value.
                        CajaAlerta.Mostrar("Debe seleccionar el Ordenado", enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Cancelar, new EventHandler ((aa, ss) => {
                                        	cboOrdenadoPrimeroPor.Foco();
                                        }), "");
                    }                        
                }else
                    CajaAlerta.Mostrar("Debe seleccionar el Contenido", enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Cancelar, new EventHandler ((aa, ss) => {
                                    	cboContenido.Foco();
                                    }), "");
            });
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            // One search service instance is shared by all five key handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => {
                                              	sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            }); 
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => {
                                              	sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            });            
            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true);
            });
            txtVehiculo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtVehiculo, true);
            });
            txtVendedorFiltro.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => {
                // The vendor lookup passes extra arguments, including a where clause that limits
                // results to users with EsVendedor = 1.
                sbg.FiltrarBusqueda(a.Key, typeof (Usuario), txtVendedorFiltro, true, null, "Clave", 0, " where obj.EsVendedor = 1");
            });

            this.cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);

            // Moving forward from the last filter box calls Imprimir directly, without the combo
            // checks that the print button performs.
            txtFiltroFolioComprobanteOrigen.OnControlAdelante += new EventHandler((s, a) =>
                                                                {
                                                                    Imprimir();
                                                             });
            // The combos are filled before the saved values are restored and assigned as the data
            // context.
            this.CargarCombos();
            this.CargarUltimoTeclado();
            PaginaBase.AyudaPagina = "Ayuda02-10-18Ventas-VerificadorSalidasEntradasVehiculos.htm";
            txtNombreReporte.Foco();
        }

        /// <summary>
        /// Re-applies the enable/disable rules each time a content option is chosen.
        /// </summary>
        void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
            BloquearControles();
        }

        /// <summary>
        /// When the stored JSON is non-empty, it is deserialized into rptDiarioEntregas. Otherwise
        /// defaults are used: today for both dates, the default report name, and Contenido and
        /// Ordenado set to 1.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            String json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas ult = new rptDiarioEntregas();
            if (json != "")
                ult = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                ult.FechaInicio = DateTime.Now;
                ult.FechaFin = DateTime.Now; ;
                ult.NombreReporte = "VERIFICADOR DE SALIDAS Y ENTRADAS DE VEHÍCULOS";
                ult.Contenido = 1;
                ult.Ordenado = 1;
            }

            // Imprimir later serializes this same DataContext object, so the values saved are
            // whatever the bindings have written into it by then.
            LayoutRoot_Fuente.DataContext = ult;

            // BloquearControles reads cboContenido after a one-shot 500 ms delay instead of at
            // once.
            Tools.TimerUnaSolaVez(500, new EventHandler((aa, ss) => {
                                                            BloquearControles();
                                                        }));
        }

        private void BloquearControles()
        {
            // Id 3 ("A detalle Facturas") enables the client, vendor and invoice serie/folio
            // filters and disables cboEstado; any other id does the reverse. This matches
            // Imprimir, which ignores cboEstado when content is 3.
            if (cboContenido.SelectedId == 3)//Si se selecciono Facturas habilita los filtros de factura
            {
                txtCliente.IsEnabled = true;
                txtFiltroSerieComprobante.IsEnabled = true;
                txtFiltroFolioComprobante.IsEnabled = true;
                txtFiltroSerieComprobanteOrigen.IsEnabled = true;
                txtFiltroFolioComprobanteOrigen.IsEnabled = true;
                txtVendedorFiltro.IsEnabled = true;
                cboEstado.IsEnabled = false;
            }
            else
            {
                txtCliente.IsEnabled = false;
                txtFiltroSerieComprobante.IsEnabled = false;
                txtFiltroFolioComprobante.IsEnabled = false;
                txtFiltroSerieComprobanteOrigen.IsEnabled = false;
                txtFiltroFolioComprobanteOrigen.IsEnabled = false;
                txtVendedorFiltro.IsEnabled = false;
                cboEstado.IsEnabled = true;
            }
        }

        #endregion
        #region Funciones
        /// <summary>
        /// Imprimir and BloquearControles depend on these ids: ordering 1–5, content 1–3 (3 means
        /// invoices) and state 1–4. Each combo starts on id 1.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica lsOrdenado = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            lsOrdenado.Add(new ConsultaGenerica() { Id = 1, Clave = "Ningúno", Nombre = "Ningúno", ClaveNombre = "Ningúno" });
            lsOrdenado.Add(new ConsultaGenerica() { Id = 2, Clave = "Vehículo", Nombre = "Vehículo", ClaveNombre = "Vehículo" });
            lsOrdenado.Add(new ConsultaGenerica() { Id = 3, Clave = "Cliente", Nombre = "Cliente", ClaveNombre = "Cliente" });
            lsOrdenado.Add(new ConsultaGenerica() { Id = 4, Clave = "Vendedor", Nombre = "Vendedor", ClaveNombre = "Vendedor" });
            lsOrdenado.Add(new ConsultaGenerica() { Id = 5, Clave = "Vehículo - Toneladas", Nombre = "Vehículo - Toneladas", ClaveNombre = "Vehículo - Toneladas" });
            cboOrdenadoPrimeroPor.ItemsSource = lsOrdenado;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            ListaConsultaGenerica lstInformacion = new ListaConsultaGenerica();
            lstInformacion.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle Artículos Extras", Nombre = "A detalle Artículos Extras", ClaveNombre = "A detalle Artículos Extras" });
            lstInformacion.Add(new ConsultaGenerica() { Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            lstInformacion.Add(new ConsultaGenerica() { Id = 3, Clave = "A detalle Facturas", Nombre = "A detalle Facturas", ClaveNombre = "A detalle Facturas" });
            cboContenido.ItemsSource = lstInformacion;
            cboContenido.SelectedId = 1;
            ListaConsultaGenerica lstEstado = new ListaConsultaGenerica();
            lstEstado = new ListaConsultaGenerica();
            lstEstado.Add(new ConsultaGenerica() { Id = 1, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            lstEstado.Add(new ConsultaGenerica() { Id = 2, Clave = "Sin Entrada", Nombre = "Sin Entrada", ClaveNombre = "Sin Entrada" });
            lstEstado.Add(new ConsultaGenerica() { Id = 3, Clave = "Con Entrada Completa", Nombre = "Con Entrada Completa", ClaveNombre = "Con Entrada Completa" });
            lstEstado.Add(new ConsultaGenerica() { Id = 4, Clave = "Con Entrada Parcial", Nombre = "Con Entrada Parcial", ClaveNombre = "Con Entrada Parcial" });
            cboEstado.ItemsSource = lstEstado;
            cboEstado.SelectedId = 1;
        }

        /// <summary>
        /// Set when a print starts and cleared only in the response callback, so extra clicks while
        /// a request is pending are ignored.
        /// </summary>
        bool _imprimiendo;
        private void Imprimir()
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;
            string filtro = string.Empty;
            string ordenado = string.Empty;
            // ObtenerFiltros builds the filtro and ordenado strings from the values in these
            // controls.
            IList<object> misControles = new List<object>();
            misControles.Add(txtFiltroEmpresa);
            misControles.Add(txtFiltroSucursal);
            misControles.Add(txtFolioFiltro);
            misControles.Add(txtCliente);
            misControles.Add(txtVendedorFiltro);
            misControles.Add(txtVehiculo);
            misControles.Add(txtFiltroSerieComprobante);
            misControles.Add(txtFiltroFolioComprobante);
            misControles.Add(txtFiltroSerieComprobanteOrigen);
            misControles.Add(txtFiltroFolioComprobanteOrigen);
            ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();
            // Passes the report key "DoctosSalidasyEntradas" and the current user's id along with
            // the controls.
            si.ObtenerFiltros(out filtro, out ordenado, "DoctosSalidasyEntradas", "", "", misControles, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario);

            string nombreReporte = txtNombreReporte.Text.ToUpper();
            // The casts rely on a selected item being present; the print button checks SelectedId
            // before calling this method.
            int orden = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
            int ordenado2 = ((ConsultaGenerica)cboContenido.SelectedItem).Id; 
            string Ordenado1 = orden.ToString();
            string Ordenado2 = ordenado2.ToString();
            string RangoFechas = si.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

            if (cboContenido.SelectedId != 3)
            {
                switch (cboEstado.SelectedId)
                {                
                    // Estado 2 keeps rows whose entry date and entry time are both null or empty.
                    case 2:
                        if (string.IsNullOrEmpty(filtro))
                            filtro = " where isnull(sev.fechaEntrada,'') = '' and isnull(sev.horaEntrada,'') = ''  ";
                        else
                            filtro += " and isnull(sev.fechaEntrada,'') = '' and isnull(sev.horaEntrada,'') = ''  ";
                        break;
                    // Estado 3 keeps rows whose entry quantity equals their exit quantity, with
                    // nulls treated as 0. For example, salida 10 and entrada 10 match.
                    case 3:
                        if (string.IsNullOrEmpty(filtro))
                            filtro = " where isnull(sevd.cantidadEntrada,0) = isnull(sevd.cantidadSalida,0) ";
                        else
                            filtro += " and isnull(sevd.cantidadEntrada,0) = isnull(sevd.cantidadSalida,0) ";
                        break;
                    // Estado 4 keeps partial entries, where both quantities are positive and
                    // salida is greater. Salida 10 with entrada 4 matches; entrada 0 does not.
                    case 4:
                        if (string.IsNullOrEmpty(filtro))
                            filtro = " where  (isnull(sevd.cantidadSalida,0)> isnull(sevd.cantidadEntrada,0) and isnull(sevd.cantidadSalida,0)>0 and isnull(sevd.cantidadEntrada,0)>0) "; 
                        else
                            filtro += " and (isnull(sevd.cantidadSalida,0)> isnull(sevd.cantidadEntrada,0) and isnull(sevd.cantidadSalida,0)>0 and isnull(sevd.cantidadEntrada,0)>0) ";
                        break;
                }
            }

            // Fields in order: end date as yyyyMMdd, report name, ordering id, filtro, date-range
            // text, start date, estado id, content id, and 1 or 0 for chkFechaEntrada. For
            // example, ordering 2, estado 1, content 3 and the box checked end in "|2|…|1|3|1".
            string parametrosEnvio = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") + "|" + nombreReporte + "|" + Ordenado1 + "|" + filtro + "|" + RangoFechas + "|" +
                    cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" + cboEstado.SelectedId + "|" + Ordenado2 + "|" + (chkFechaEntrada.IsChecked ? 1 : 0);

            String path = "GuardarParametrosSalidasyEntradasVehiculoCargaEntrega";
            // Invoice content (id 3) goes to a separate endpoint; all other content uses the
            // default path.
            if(Ordenado2 == "3")
                path = "GuardarParametrosSalidayEntradaVehiculoCEFacturas";
            
            // The busy indicator stays on until the response callback clears it.
            busy_entregas.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Ventas/" + path,
                Params = new Dictionary<string, object>() { { "parametrosSL", parametrosEnvio } },
                AjaxResponse = (s, a) =>
                {
                    // The response content is not read here. The callback hides the busy
                    // indicator, opens the report viewer, saves the data context as JSON and then
                    // clears _imprimiendo.
                    busy_entregas.IsBusy = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    object model = LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(model), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                },
            };
            ajax.Request();

        }
                
        #endregion       

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
