/*
 * Lets the user pick a company and branch, narrow the product set with five line filters, an
 * article, a category and a special-list article, and then either apply loyalty flags to the
 * matching products or request a report of them. The constructor wires the search lookups and the
 * four checkboxes that exclude one another. The Loaded handler runs once: it sets up the shared
 * toolbar, subscribes to the form-complete and company-selection events, and fetches the key mask.
 * When the form completes, the connection's company is selected, its branches are reloaded and the
 * connection's branch is selected. Apply and print each build a positional string array from the
 * same controls and post it through AjaxRequest, showing the busy indicator until the response
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using System.Net;


namespace SuperADMINISTRADOR.UI.CRM.ProgramaLealtad
{
    public partial class AltaProductosAcumulanPuntosyCanjeables : PaginaBase
    {
        #region Constructor
        /// <summary>
        /// Set on the first Loaded so that a later Loaded does not subscribe the handlers or set up
        /// the toolbar a second time.
        /// </summary>
        private bool _cargoForma = false;
        /// <summary>
        /// Key mask returned asynchronously by ObtenerMascaraCapturaClave. It stays empty until
        /// that callback runs, so a navigation key pressed before then formats the article key with
        /// an empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        public AltaProductosAcumulanPuntosyCanjeables()
        {
            { 

                InitializeComponent();

                // One lookup service instance is captured by all three filter delegates below.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

                Loaded += new RoutedEventHandler(AltaProductosAcumulanPuntosyCanjeables_Loaded);
                this.txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
                {
                    // Each key press in the article filter is passed to the generic lookup over
                    // ArticuloServicio keyed on Clave. The same control gets a second KeyDown
                    // handler further down that formats the key.
                    sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), this.txtFiltroArticulo, true, null, "Clave", 0, "", false, "", "", null, "");
                });
                this.txtFiltroCategoria.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), this.txtFiltroCategoria, true, null, "Clave", 0, "", false, "", "", null, "");
                });
                this.txtFiltroListaEspecialArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ArticuloListaEspecialPTP), this.txtFiltroListaEspecialArticulo, true, null, "Clave", 0, "", false, "", "", null, "");
                });

                // The button action runs on mouse down, and the up event is only marked handled.
                // Cancel and Apply repeat this pattern.
                this.btnExportarXls.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a) { a.Handled = true; });
                this.btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_Boton_Click);

                this.btnCancelar.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a) { a.Handled = true; });
                this.btnCancelar.MouseLeftButtonDown += new MouseButtonEventHandler(btnCancelar_Boton_Click);

                this.btnAplicar.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a) { a.Handled = true; });
                this.btnAplicar.MouseLeftButtonDown += new MouseButtonEventHandler(btnAplicar_Boton_Click);
                // Second subscriber on the article filter: it applies the key mask when a
                // next-field navigation key is pressed.
                this.txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroArticulo_CajaTexto_KeyDown);
                // The four checkboxes share VerificaClicksenGrupo, each passing its own case
                // number.
                this.chkAcumulaPuntos.Click += new EventHandler(chkAcumulaPuntos_Click);
                this.chkEsCanjeableporPuntos.Click += new EventHandler(chkEsCanjeableporPuntos_Click);
                this.chkQuitarAcumulaPuntos.Click += new EventHandler(chkQuitarAcumulaPuntos_Click);
                this.chkQuitarEsCanjeableporPuntos.Click += new EventHandler(chkQuitarEsCanjeableporPuntos_Click);
                
            }
        }
        
        void chkQuitarEsCanjeableporPuntos_Click(object sender, EventArgs e)
        {
            VerificaClicksenGrupo(4);
        }

        void chkQuitarAcumulaPuntos_Click(object sender, EventArgs e)
        {
            VerificaClicksenGrupo(3);
        }
        void chkEsCanjeableporPuntos_Click(object sender, EventArgs e)
        {
            VerificaClicksenGrupo(2);
        }

        void chkAcumulaPuntos_Click(object sender, EventArgs e)
        {
            VerificaClicksenGrupo(1);
        }
        /// <summary>
        /// Keeps at most one of the four options checked and ties the points-value box to the
        /// redeemable option. Checking any box clears the other three. Only case 2 enables
        /// txtValorEnPuntosoBeneficios; every other checked option disables and empties it.
        /// Unchecking cases 1, 3 or 4 changes nothing else, while unchecking case 2 disables and
        /// empties the value box. Example: with redeemable checked and 500 typed, clicking
        /// remove-accumulates clears redeemable and blanks the 500.
        /// </summary>
        private void VerificaClicksenGrupo(int index)
        {
            switch (index)
            {
                case 1: //AcumulaPuntos
                    if (chkAcumulaPuntos.IsChecked == true)
                    {
                        // Chained assignment: the innermost assignment yields false, which is then
                        // assigned outward, so all three other boxes become false.
                        this.chkEsCanjeableporPuntos.IsChecked = ( this.chkQuitarEsCanjeableporPuntos.IsChecked = ( this.chkQuitarAcumulaPuntos.IsChecked = false));
                        this.txtValorEnPuntosoBeneficios.IsEnabled = false;
                        this.txtValorEnPuntosoBeneficios.Text = "";
                    }
                    break;
                case 2: //EsCanjeableporPuntos
                    if (chkEsCanjeableporPuntos.IsChecked == true)
                    {
                        this.chkAcumulaPuntos.IsChecked = (this.chkQuitarEsCanjeableporPuntos.IsChecked = (this.chkQuitarAcumulaPuntos.IsChecked = false));
                        // The points value can only be edited while the redeemable option is on.
                        this.txtValorEnPuntosoBeneficios.IsEnabled = true;
                    }
                    else
                    {
                        this.txtValorEnPuntosoBeneficios.IsEnabled = false;
                        this.txtValorEnPuntosoBeneficios.Text = "";
                    }                        
                    break;
                case 3: //QuitarAcumulaPuntos
                    if (chkQuitarAcumulaPuntos.IsChecked == true)
                    {
                        this.chkAcumulaPuntos.IsChecked = (this.chkQuitarEsCanjeableporPuntos.IsChecked = (this.chkEsCanjeableporPuntos.IsChecked = false));
                        this.txtValorEnPuntosoBeneficios.IsEnabled = false;
                        this.txtValorEnPuntosoBeneficios.Text = "";
                    }
                    break;
                case 4: //QuitarEsCanjeableporPuntos
                    if (chkQuitarEsCanjeableporPuntos.IsChecked == true)
                    {
                        this.chkAcumulaPuntos.IsChecked = (this.chkQuitarAcumulaPuntos.IsChecked = (this.chkEsCanjeableporPuntos.IsChecked = false));
                        this.txtValorEnPuntosoBeneficios.IsEnabled = false;
                        this.txtValorEnPuntosoBeneficios.Text = "";
                    }
                    break;
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Walks up to the Principal ancestor on every access. Its _datosConexion supplies the
        /// default company and branch ids.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }
        /// <summary>
        /// Resolves the hosting PaginaBase ancestor on each access. The toolbar, request manager
        /// and help page all come from it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        #endregion

        #region Events
        private void txtFiltroArticulo_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
            {
                // Rebuilds the typed value into a full key using the mask fetched at load time. It
                // writes the key back to both Text and Valor so the display and the value sent
                // with requests agree.
                string sSiguiente = ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
                this.txtFiltroArticulo.Text = sSiguiente;
                this.txtFiltroArticulo.Valor = sSiguiente;
            }
        }

        private void btnExportarXls_Boton_Click(object sender, EventArgs e)
        {
        }
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
        }
        private void btnAplicar_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            this.AplicarAccion();
        }
        /// <summary>
        /// Runs the one-time setup: subscriptions, toolbar layout, help page and key-mask fetch.
        /// </summary>
        private void AltaProductosAcumulanPuntosyCanjeables_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                _cargoForma = true;
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

                // Of the toolbar buttons listed here, only Imprimir is shown; the rest are hidden.
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Grabar, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.NuevoRegistro, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Cancelar, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.ConsultarFechas, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Exportar, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Importar, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Actualizar, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.EditarRegistro, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Filtrar, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Buscar, false);
                // Both the toolbar's print event and the page's print event call Imprimir.
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(AltaProductosAcumulanPuntosyCanjeables_btnImprimir_onClick);
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda02-26-3Ventas-RegistroProductos.htm";
                }
                // Moving on from the points-value box goes to the Apply button.
                txtValorEnPuntosoBeneficios.ControlSiguiente = btnAplicar;
                // Fetches the key mask asynchronously. The callback's sender carries the mask,
                // which is stored as text.
                ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                });
            }
        }
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
        void AltaProductosAcumulanPuntosyCanjeables_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSucursales();
        }
        /// <summary>
        /// When the form finishes loading, selects the company of the current connection and
        /// reloads its branches.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            RecargarSucursales();
        }
        /// <summary>
        /// Reloads the branch combo filtered to the selected company; for example, company id 3
        /// gives the filter "entidad.Empresa.Id =3". After the reload it selects the branch id from
        /// the connection data.
        /// </summary>
        private void RecargarSucursales()
        {
            cboSucursales.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId, new EventHandler(delegate(object s, EventArgs a)
            {
                cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
            }));
        }
        #endregion

        #region Metodos privados
        /// <summary>
        /// Checks company and branch, builds the 16-value parameter array and posts it to the
        /// register/modify endpoint, then shows the server's message in an alert.
        /// </summary>
        private void AplicarAccion()
        {
           
            // A SelectedId of 0 on either combo stops the request, shows an error and returns
            // focus to the company combo.
            if (cboEmpresas.SelectedId == 0 || cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar la Empresa y la Sucursal",
                           enumTipoAlerta.ErrorSimple,
                           enumTipoSecuenciaBotones.Aceptar,
                           new EventHandler(delegate(object se, EventArgs ar)
                           {
                               cboEmpresas.Foco(10);
                           }));
                return;
            }
            
            
            bool lineasValidas;
            // True when at least one of the five line filters has text. The five values are joined
            // and tested as a whole, so one non-empty entry is enough.
            lineasValidas= !String.IsNullOrEmpty(txtFiltroLineas.Text[0] + txtFiltroLineas.Text[1] + txtFiltroLineas.Text[2] + txtFiltroLineas.Text[3]
                                        + txtFiltroLineas.Text[4]);
           
            // Values are identified only by their position: company, branch, the five line
            // filters, article, category, special-list article, the line flag, the accumulate and
            // redeemable flags, the points value, then the two remove flags.
            string[] parametrosSL = {
                                      cboEmpresas.SelectedId.ToString(),cboSucursales.SelectedId.ToString(),
                                       txtFiltroLineas.Text[0],
                                      txtFiltroLineas.Text[1],
                                      txtFiltroLineas.Text[2],
                                      txtFiltroLineas.Text[3],
                                      txtFiltroLineas.Text[4],
                                      this.txtFiltroArticulo.Text,
                                      this.txtFiltroCategoria.Text,
                                      this.txtFiltroListaEspecialArticulo.Text,
                                       lineasValidas.ToString(),
                                       chkAcumulaPuntos.IsChecked.ToString(),
                                       chkEsCanjeableporPuntos.IsChecked.ToString(),
                                       this.txtValorEnPuntosoBeneficios.Valor.ToString(),
                                       chkQuitarAcumulaPuntos.IsChecked.ToString(),
                                       chkQuitarEsCanjeableporPuntos.IsChecked.ToString()
                                    
                                    };
        
            // The busy indicator is cleared in the response handler before the result is parsed.
            busyProductosAcumulan.IsBusy = true;
            AjaxRequest peticionGuardar = new AjaxRequest();
            peticionGuardar.Uri = "Ventas/RegistrarModificarArticulosAcumulanPuntosyCanjeables";
            peticionGuardar.Params = new Dictionary<string, object>();
            peticionGuardar.Params.Add("parametrosSL", parametrosSL);
            peticionGuardar.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                busyProductosAcumulan.IsBusy = false;
                // The response body is deserialized as ServerResult. Its success flag decides
                // whether message or ErrorMessage is shown.
                ServerResult response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                // Both outcomes use the same simple alert type; only the text differs.
                if (response.success)
                {
                    CajaAlerta.Mostrar(response.message.ToString(),
                               enumTipoAlerta.ErrorSimple,
                               enumTipoSecuenciaBotones.Aceptar);
                }
                else
                {
                    CajaAlerta.Mostrar(response.ErrorMessage.ToString(),
                               enumTipoAlerta.ErrorSimple,
                               enumTipoSecuenciaBotones.Aceptar);
                 
                }
            });
            peticionGuardar.Request();

        }
        /// <summary>
        /// Sends the same filters as AplicarAccion without the two remove flags, 14 values in the
        /// same order, to the report endpoint. It opens the report viewer once a response arrives.
        /// </summary>
        private void Imprimir()
        {
          
            bool lineasValidas;
            lineasValidas= !String.IsNullOrEmpty(txtFiltroLineas.Text[0] + txtFiltroLineas.Text[1] + txtFiltroLineas.Text[2] + txtFiltroLineas.Text[3]
                                        + txtFiltroLineas.Text[4]);
           
            string[] parametrosSL = {
                                      cboEmpresas.SelectedId.ToString(),cboSucursales.SelectedId.ToString(),
                                       txtFiltroLineas.Text[0],
                                      txtFiltroLineas.Text[1],
                                      txtFiltroLineas.Text[2],
                                      txtFiltroLineas.Text[3],
                                      txtFiltroLineas.Text[4],
                                      this.txtFiltroArticulo.Text,
                                      this.txtFiltroCategoria.Text,
                                      this.txtFiltroListaEspecialArticulo.Text,
                                       lineasValidas.ToString(),
                                       chkAcumulaPuntos.IsChecked.ToString(),
                                       chkEsCanjeableporPuntos.IsChecked.ToString(),
                                       this.txtValorEnPuntosoBeneficios.Valor.ToString(),
                                    };

            busyProductosAcumulan.IsBusy = true;
            AjaxRequest peticionGuardar = new AjaxRequest();
            peticionGuardar.Uri = "Crm/GenerarRelaciondeProductosQueAcumulanCanjeablesPorPuntos";
            peticionGuardar.Params = new Dictionary<string, object>();
            peticionGuardar.Params.Add("parametrosSL", parametrosSL);
            peticionGuardar.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                busyProductosAcumulan.IsBusy = false;
                
                // The response content is not read, so any completed request opens the viewer.
                Tools.AbrirVisualizadorReporte(true);
                                        
            });
            peticionGuardar.Request();
        }
        #endregion
    }
}
