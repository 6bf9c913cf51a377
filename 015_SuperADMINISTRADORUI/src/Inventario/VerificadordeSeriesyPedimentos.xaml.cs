/*
 * Builds and sends a report request for series and pedimentos (selected by the user) and opens the
 * report viewer. The constructor wires catalog lookups on the filter boxes and may parse a
 * pipe-separated parameter string. The one-time Loaded handler hooks the host page's print button,
 * fills the combos, restores the last inputs from isolated storage, and applies any passed
 * parameters last so they win. Imprimir packs titles, dates, combo ids and filters into a
 * positional string array and posts it. Every response writes the bound DataContext back to the
 * same storage file, so the next load restores those inputs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI.Servicios;
using VelleLio;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Net.NetworkInformation;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Common;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Headers;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadordeSeriesyPedimentos : PaginaBase
    {
        /// <summary>
        /// Looks up the nearest ancestor of type PaginaBase on every access, so it is null when the
        /// page is not hosted inside one; Loaded checks for that before using it.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// Replaced by the host's button bar in Loaded; it stays a fresh local bar when no host
        /// page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();

        /// <summary>
        /// Isolated-storage file holding the JSON of the rptVerificadordeSeriesyPedimentos
        /// DataContext; written after each print response and read back by CargarUltimoTeclado.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VSP_rptVLO.txt";

        /// <summary>
        /// Set at the end of the first Loaded run so the setup never repeats, even if Loaded fires
        /// again before the handler is detached.
        /// </summary>
        private bool _cargoForma = false;
        /// <summary>
        /// These p* fields hold values parsed from the constructor argument; DesdeCapturaManual
        /// consumes them once after loading.
        /// </summary>
        private DateTime? pFecha = null;
        private int pEmpresa = 0;
        private int pSucursal = 0;
        private int pTipoSaldo = 0;
        private long pNumero = 0;
        /// <summary>
        /// Filled asynchronously by the callback in Loaded; until it arrives, article keys are
        /// rebuilt against an empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;

        /// <summary>
        /// pParametros is expected as five '|' separated parts: empresa, sucursal, tipo saldo,
        /// fecha, numero; fewer parts or non-numeric values throw during parsing.
        /// </summary>
        public VerificadordeSeriesyPedimentos(string pParametros = "")
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(VerificadordeSeriesyPedimentos_Loaded);
            // One search-service instance is shared by all six key-down lambdas below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Each lambda hands the pressed key, the catalog type to search, and the text box to
            // fill to FiltrarBusqueda.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta, true); };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true); };
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), txtFiltroConcepto, true); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true); };
            cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);

            // The default empty string skips parsing, leaving every p* value at zero or null.
            if (pParametros.Length > 0)
            {
                string[] valores = pParametros.Split('|');
                pEmpresa = int.Parse(valores.GetValue(0).ToString());
                pSucursal = int.Parse(valores.GetValue(1).ToString());
                pTipoSaldo = int.Parse(valores.GetValue(2).ToString());
                pFecha = Convert.ToDateTime(valores.GetValue(3).ToString());
                pNumero = long.Parse(valores.GetValue(4).ToString());
            }
        }

        /// <summary>
        /// Sort options with id 6 or 7 (the Proveedor orderings) are only kept when content id 3
        /// (Solo Pedimentos) is chosen; for example content 1 with sort 6 falls back to sort 1.
        /// </summary>
        private void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboOrdenadoPrimeroPor.SelectedId != 0)
            {
                if (cboOrdenadoPrimeroPor.SelectedId >= 6 && cboContenido.SelectedId != 3)
                    cboOrdenadoPrimeroPor.SelectedId = 1;
            }
        }

        /// <summary>
        /// Keeps the report title in step with the chosen content id; id 0 or any id outside 1 to 4
        /// leaves the current title untouched.
        /// </summary>
        private void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboContenido.SelectedId != 0)
            {
                switch (cboContenido.SelectedId)
                {
                    case 1:
                        txtNombreReporte.Text = "VERIFICADOR DE SERIES";
                        break;
                    case 2:
                        txtNombreReporte.Text = "VERIFICADOR DE SERIES (SOLO SERIES DISPONIBLES)";
                        break;
                    case 3:
                        txtNombreReporte.Text = "VERIFICADOR DE PEDIMENTOS ";
                        break;
                    case 4:
                        txtNombreReporte.Text = "VERIFICADOR DE PEDIMENTOS ( SOLO PEDIMENTOS DISPONIBLES)";
                        break;
                }
            }

        }

        /// <summary>
        /// Order matters: host setup, then defaults, then restored inputs, then passed parameters,
        /// so each later step overrides the earlier ones.
        /// </summary>
        private void VerificadordeSeriesyPedimentos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Series y Pedimentos";
                    PaginaBase.AyudaPagina = "Ayuda04-04Inventarios-SeriesArticulo-Pedimentos.htm";
                }

                // Defaults are set first; CargarUltimoTeclado then assigns the restored or default
                // object as LayoutRoot_Fuente's DataContext.
                CargarDatosIniciales();
                CargarUltimoTeclado();

                txtNombreReporte.Foco(400);

                _cargoForma = true;

                // The mask arrives in the callback's sender and is used by
                // txtFiltroArticulo_LostFocus.
                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) => { _mascaraCapturaClave = send.ToString(); });

                //Preferencias de Impresion
                this.ctrlPredefinidoImp.NombrePantalla = "VerificadordeSeriesyPedimentos";
                // The print-preferences control gets the same root element and report type as this
                // page, so saved presets apply to this report's data.
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadordeSeriesyPedimentos);

                // Detaching the handler stops the setup from running again if the page is reloaded
                // into the visual tree.
                this.Loaded -= new RoutedEventHandler(VerificadordeSeriesyPedimentos_Loaded);

                // Runs last so values passed in the constructor replace restored or default
                // filters and dates.
                DesdeCapturaManual();
            }
        }

        /// <summary>
        /// The three sort combos get their first item when empty so the casts to ConsultaGenerica
        /// below do not hit a null SelectedItem.
        /// </summary>
        private void Imprimir()
        {
            if (cboOrdenadoPrimeroPor.SelectedItem == null)
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();

            if (cboOrdenadoDespuesPor1.SelectedItem == null)
                cboOrdenadoDespuesPor1.SeleccionarPrimerItem();

            if (cboOrdenadoDespuesPor2.SelectedItem == null)
                cboOrdenadoDespuesPor2.SeleccionarPrimerItem();

            string clienteID = string.Empty;
            string impresoraID = string.Empty;

            // The twelve filter controls are handed to ObtenerFiltros, which returns the client id
            // and printer id through out parameters.
            IList<object> filtros = new List<object>();
            filtros.Add(this.txtFiltroEmpresa);
            filtros.Add(this.txtFiltroSucursal);
            filtros.Add(this.txtFiltroCuenta);
            filtros.Add(this.txtFiltroArticulo);
            filtros.Add(this.txtFiltroConcepto);
            filtros.Add(this.txtFiltroLinea);
            filtros.Add(this.txtFiltroSubLinea);
            filtros.Add(this.txtFiltroDocumento);
            filtros.Add(this.txtFiltroSerieDocumento);
            filtros.Add(this.txtFiltroProveedor);
            filtros.Add(this.txtFiltroIdentificador);
            filtros.Add(this.txtFiltroSerieArticulo);

            ServiciosImpresionGenerica serviciosImp = new ServiciosImpresionGenerica();
            serviciosImp.ObtenerFiltros(out clienteID, out impresoraID, pForma: "VerificaMovtoInventarios"
                , pBantallSL: filtros);

            string titulo = txtNombreReporte.Text.ToUpper();
            string contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            string ordenado2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            string ordenado1 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();
            string ordenado3 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // IsChecked is a bool?, so these strings are "True", "False", or empty when unset.
            string saltoCuenta = chkSaltoCuenta.IsChecked.ToString();
            string saltoEmpSuc = chkSaltoEmpresaSucursal.IsChecked.ToString();

            var rangoFechas = serviciosImp.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // Positions: 0 title, 1 and 2 the dates as eight-digit yyyyMMdd, 3 content, 4
            // DespuesPor2, 5 DespuesPor1, 6 PrimeroPor, 7 and 8 the two flags, 9 client id, 10
            // date range; Fecha.Value throws if either date picker is empty.
            string[] parametros = { titulo, cfFechaDesde.Fecha.Value.ToString("yyyyMMdd")
                ,cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"), contenido, ordenado2, ordenado1
                , ordenado3, saltoCuenta, saltoEmpSuc, clienteID, rangoFechas};
            // The busy indicator is only cleared inside the response handler.
            this.busy_Verificador_Movtos_Inventarios.IsBusy = true;
            AjaxRequest proxy = new AjaxRequest();
            proxy.Uri = "Inventarios/ObtenerListadeKardexSeriesyPedidmentos";
            proxy.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };

            proxy.AjaxResponse += (s, a) =>
            {
                // The raw response is parsed into ServerResult; a false success shows an alert,
                // otherwise the report viewer opens.
                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                this.busy_Verificador_Movtos_Inventarios.IsBusy = false;

                if (!resultado.success)
                    CajaAlerta.Mostrar("No se encontraron Registros con los filtros Indicados");
                else
                    Tools.AbrirVisualizadorReporte(true);

                // Saved whether or not records were found, so the next visit restores the inputs
                // of the last attempt.
                rptVerificadordeSeriesyPedimentos administrador = (rptVerificadordeSeriesyPedimentos)this.LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(administrador), _nombreArchivoUltimosTecleados);
            };
            proxy.Request();
        }

        /// <summary>
        /// Called from Loaded and again from CargarUltimoTeclado when no saved file exists, so on
        /// first use the combos are rebuilt twice.
        /// </summary>
        private void CargarDatosIniciales()
        {
            #region Combos

            cargarCombos();

            #endregion

            // Both ends of the range start at today; CargarUltimoTeclado's defaults use the
            // current month instead.
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;

            txtNombreReporte.Text = "VERIFICADOR DE SERIES Y PEDIMENTOS";

            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;

        }

        /// <summary>
        /// The content ids 1 to 4 match the cases in cboContenido_ElementoSeleccionado, and sort
        /// ids 6 and 7 are the ones cboOrdenadoPrimeroPor_ElementoSeleccionado restricts.
        /// </summary>
        private void cargarCombos()
        {
            var lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Solo Series", Nombre = "Solo Series", ClaveNombre = "Solo Series" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Solo Series Disponibles", Nombre = "Solo Series Disponibles", ClaveNombre = "Solo Series Disponibles" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Solo Pedimentos", Nombre = "Solo Pedimentos", ClaveNombre = "Solo Pedimentos" });
            lista.Add(new ConsultaGenerica { Id = 4, Clave = "Solo Pedimentos Disponibles", Nombre = "Solo Pedimentos Disponibles", ClaveNombre = "Solo Pedimentos Disponibles" });
            cboContenido.ItemsSource = lista;
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Artículo - Serie", Nombre = "Artículo - Serie", ClaveNombre = "Artículo - Serie" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Artículo - Pedimento", Nombre = "Artículo - Pedimento", ClaveNombre = "Artículo - Pedimento" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Fecha - Pedimento - Artículo", Nombre = "Fecha - Pedimento - Artículo", ClaveNombre = "Fecha - Pedimento - Artículo" });
            lista.Add(new ConsultaGenerica { Id = 4, Clave = "Documento - Artículo - Serie", Nombre = "Documento - Artículo - Serie", ClaveNombre = "Documento - Artículo - Serie" });
            lista.Add(new ConsultaGenerica { Id = 5, Clave = "Documento - Artículo - Pedimento", Nombre = "Documento - Artículo - Pedimento", ClaveNombre = "Documento - Artículo - Pedimento" });
            lista.Add(new ConsultaGenerica { Id = 6, Clave = "Proveedor - Documento - Artículo - Serie", Nombre = "Proveedor - Documento - Artículo - Serie", ClaveNombre = "Proveedor - Documento - Artículo - Serie" });
            lista.Add(new ConsultaGenerica { Id = 7, Clave = "Proveedor - Documento - Artículo - Pedimento", Nombre = "Proveedor - Documento - Artículo - Pedimento", ClaveNombre = "Proveedor - Documento - Artículo - Pedimento" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = lista;
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor2.ItemsSource = lista;
        }

        /// <summary>
        /// An empty file read means no saved inputs, so a default object is built instead of
        /// deserializing.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string datosip = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            rptVerificadordeSeriesyPedimentos objeto = new rptVerificadordeSeriesyPedimentos();
            if (datosip != "")
            {
                objeto = (rptVerificadordeSeriesyPedimentos)JsonManager.ConvertJsonToObject(typeof(rptVerificadordeSeriesyPedimentos),
                    IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The default range covers the whole current month: day 1 through the day count
                // from Tools.DiasXMes, for example day 31 in a 31-day month.
                objeto.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                objeto.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, (Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month)));
                objeto.Contenido = 1;
                objeto.Ordenado1 = 1;
                objeto.Ordenado2 = 1;
                objeto.Ordenado3 = 1;
                objeto.TipoPoliza = 1;
                objeto.NombreReporte = "VERIFICADOR DE SERIES Y PEDIMENTOS DE ARTÍCULOS";
                objeto.SaltoCuenta = false;
                objeto.SaltoEmpresaSucursal = false;
                objeto.AgruparFecha = false;
                // Resets the on-screen controls to today's dates and first options before the
                // default object is assigned below.
                CargarDatosIniciales();
            }

            // Whichever object was built or restored becomes the binding source for the form and
            // is what Imprimir later serializes.
            this.LayoutRoot_Fuente.DataContext = objeto;
        }

        /// <summary>
        /// Applies the constructor values only when both empresa and sucursal are non-zero; for
        /// example "1|0|..." applies nothing.
        /// </summary>
        private void DesdeCapturaManual()
        {
            if (this.pEmpresa != 0 && this.pSucursal != 0)
            {
                this.txtFiltroEmpresa.Text = pEmpresa.ToString();
                this.txtFiltroSucursal.Text = pSucursal.ToString();
                // Both dates take the single passed date, so the report covers just that day.
                this.cfFechaDesde.Fecha = pFecha;
                this.cfFechaHasta.Fecha = pFecha;
                this.txtFiltroIdentificador.Text = pNumero.ToString();

                // Zeroing these makes the check above fail on any later call, so the passed values
                // are applied once.
                this.pEmpresa = 0;
                this.pSucursal = 0;
            }
        }

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed article key into the masked format fetched in Loaded.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), this._mascaraCapturaClave);
        }

        /// <summary>
        /// Subscribed to the host page's print event in Loaded, only when a host page exists.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
    }
}
