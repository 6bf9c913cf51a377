/*
 * Drives a page that looks up a fleet trip's suggested route and shows it on a map. When the host
 * form finishes loading, company and branch are preset from the connection data. That starts a
 * chain of reloads: branches, then voucher types, then the series for the chosen voucher. Entering
 * a folio sends all selections to the server. The server's origin and destination coordinates are
 * used to build a map page address, which is loaded into an embedded HTML host. The fields url and
 * _key are shared by the load handler and the route search.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using System.Net.Browser;
using System.Windows.Browser;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class CargaEntregaVisualizadorViajes : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Filled in the Loaded handler and appended as the key query parameter of the map address.
        /// </summary>
        private string _key = "";
        /// <summary>
        /// Rebuilt from the document URI on every route search, so query text from an earlier
        /// search is not carried over.
        /// </summary>
        private String url = System.Windows.Browser.HtmlPage.Document.DocumentUri.ToString();
        /// <summary>
        /// Recreated on every successful search and placed in scrollSugerido.
        /// </summary>
        Divelements.SilverlightTools.HtmlHost _divSugerido;
        Divelements.SilverlightTools.HtmlHost _divReal;

        #region Propiedades
        /// <summary>
        /// Runs the ancestor lookup again on each read. It can yield null, which
        /// RequestManager_FormComplete checks for.
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
            }

        }

        /// <summary>
        /// Same ancestor lookup as PaginaPrincipal, but for the enclosing page frame whose title,
        /// buttons and request manager this page configures.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        #endregion

        #region Constructor
        public CargaEntregaVisualizadorViajes()
        {
            InitializeComponent();
            // Setup that reaches PaginaBase runs from Loaded rather than here.
            this.Loaded += new RoutedEventHandler(LocalizarVehiculo_Loaded);
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Configures the host frame: it clears the record total, sets the title and help page, and
        /// hides the button bar and print option. It then wires the handlers. FormComplete is the
        /// entry point that starts the combo cascade.
        /// </summary>
        private void LocalizarVehiculo_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Text = "";
            PaginaBase.Titulo = "Localización de Vehículos";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.AyudaPagina = "Ayuda02-10-21Ventas-VisualizadorRutasViajes.htm";
            PaginaBase.OcultarImprimir();

            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
            cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
            txtFolio.OnControlAdelante += new EventHandler(txtFolio_OnControlAdelante);

            this._key = "YOUR_GOOGLE_MAPS_API_KEY";
        }
        /// <summary>
        /// Reloads the branch list filtered by the selected company, so company 3 gives the filter
        /// "entidad.Empresa.Id =3". It then re-selects the connection's branch, and once voucher
        /// types have reloaded it focuses that combo.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.cboSucursal.Recargar(String.Format("entidad.Empresa.Id ={0}", this.cboEmpresa.SelectedId), (s, a) =>
            {
                this.cboSucursal.SelectedId = this.PaginaPrincipal.DatosConexion.idSucursal;

                this.cboComprobante.Recargar("", (_s, _a) =>
                {
                    cboComprobante.Foco(1);
                });
            }, null, "0");
        }

        /// <summary>
        /// An empty folio or "0" does not trigger a search.
        /// </summary>
        private void txtFolio_OnControlAdelante(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtFolio.Text) && txtFolio.Text != "0")
            {
                buscarRutas();
            }
        }

        /// <summary>
        /// Sends company, branch, voucher, series text and folio to the server. An empty reply
        /// means no document was found.
        /// </summary>
        private void buscarRutas()
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerRutasdeViaje",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa",cboEmpresa.SelectedId},
                    {"idSucursal",cboSucursal.SelectedId},
                    {"idComprobante",cboComprobante.SelectedId},
                    {"serie", cboSerie.Text},
                    {"folio", txtFolio.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        var item = (ViajeSugeridoReal)JsonManager.ConvertJsonToObject(typeof(ViajeSugeridoReal), a.Result);
                        this.lblDistanciaSugerida.Text = item.DistanciaSugeridaCad;
                        this.lblTiempoSugerido.Text = item.DuracionSugeridaCad;
                        // When the URI contains "default.aspx" in any letter case, url stays the
                        // bare document URI and no coordinates are added.
                        url = System.Windows.Browser.HtmlPage.Document.DocumentUri.ToString();
                        if (url.ToLower().IndexOf("default.aspx") == -1)
                        {
                            url = url + "Tablero/mapasEnrutamiendoLatLng.html?origenLat=" +
                                item.LatitudOrigen +
                                "&origenLng=" + item.LongitudOrigen +
                                "&destinoLat=" + item.LatitudDestino +
                                "&destinoLng=" + item.LongitudDestino +
                                "&key=" + _key;
                        }
                        // Replaces any previous map host instead of updating it.
                        _divSugerido = new Divelements.SilverlightTools.HtmlHost();
                        _divSugerido.SourceUri = new Uri(url);
                        this.scrollSugerido.Content = _divSugerido;
                    }
                    else
                    {
                        // The callback returns focus to the folio box so another folio can be
                        // typed.
                        CajaAlerta.Mostrar("El documento seleccionado no se ha encontrados.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.SoloAceptar, (aa,ss) =>
                        {
                            this.txtFolio.Foco(0);
                        },"", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Reloads the series for the current company, branch and voucher. With exactly one series
        /// it is selected and focus skips to the folio box. Otherwise the series combo gets focus.
        /// The folio is cleared in both cases.
        /// </summary>
        private void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSeries(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, (_as, _ois) =>
            {
                // ItemsSource is enumerated into a list only to count the items.
                if (this.cboSerie.ItemsSource.Cast<object>().ToList().Count == 1)
                {
                    this.cboSerie.SelectedId = ((ListaConsultaGenerica)this.cboSerie.ItemsSource)[0].Id;
                    this.txtFolio.Foco(1);
                }
                else
                {
                    this.cboSerie.Foco(1);
                }
                this.txtFolio.Text = "";
            });
        }

        /// <summary>
        /// Fetches the series for the given ids and binds them as cboSerie's items. Only then is
        /// the optional callback invoked, with a null sender, so callers can rely on the new items
        /// being present.
        /// </summary>
        private void RecargarSeries(int idEmpresa, int idSucursal, int idDocto, EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerInformacionSerie",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    {"idSucursal", idSucursal},
                    {"idTipoDocto", idDocto}
                },
                AjaxResponse = (s, a) =>
                {
                    var item = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    this.cboSerie.ItemsSource = item;
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Uses company 0 when no Principal ancestor is found. The branch reload then filters by
        /// that company before selecting the connection's branch and reloading voucher types.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.cboEmpresa.SelectedId = this.PaginaPrincipal == null ? 0 : this.PaginaPrincipal.DatosConexion.idEmpresa;
            this.cboSucursal.Recargar(String.Format("entidad.Empresa.Id ={0}", (this.PaginaPrincipal == null ? 0 : this.PaginaPrincipal.DatosConexion.idEmpresa)), (s, a) =>
            {
                this.cboSucursal.SelectedId = this.PaginaPrincipal.DatosConexion.idSucursal;

                this.cboComprobante.Recargar("", (_s, _a) =>
                {
                    cboComprobante.Foco(1);
                });
            }, null, "0");
        }

        #endregion
    }
}
