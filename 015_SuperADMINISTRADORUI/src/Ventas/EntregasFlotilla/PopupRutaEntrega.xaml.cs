/*
 * Shows, inside the popup, an HTML map page with the delivery route between an origin and a
 * destination address. On Loaded it asks the server for the company's map API key. If the key is
 * empty, it warns the user and closes, reporting false; otherwise it builds a Tablero/mapas.html
 * address carrying the encoded addresses and the key and hosts it in an HtmlHost. Aceptar and
 * Cancelar close the popup and raise CerroVentana with true or false as the sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using Divelements.SilverlightTools;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    /// <summary>
    /// La clase PopupRutaEntrega se encarga de mostrar en un mapa la ruta de entrega entre una dirección de origen y una de destino
    /// </summary>    
    public partial class PopupRutaEntrega : Popup
    {
        #region Eventos

        /// <summary>
        /// The sender is true after Aceptar, and false after Cancelar or when no key is configured.
        /// </summary>
        public event EventHandler CerroVentana;

        #endregion

        #region Propiedades
        private HtmlHost _div;
        private Int32 _idEmpresa;        
        private FacturasDireccionRutas _direccionOrigen;
        private FacturasDireccionRutas _direccionDestino;
        /// <summary>
        /// Stays empty until the key request returns a non-empty result.
        /// </summary>
        private String _key = "";
        #endregion

        #region Constructores
        /// <summary>
        /// Método constructor del popup
        /// </summary>               
        public PopupRutaEntrega(Int32 idEmpresa, FacturasDireccionRutas direccionOrigen, FacturasDireccionRutas direccionDestino)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupRutaEntrega_Loaded);
            _direccionOrigen = direccionOrigen;
            _direccionDestino = direccionDestino;
            _idEmpresa = idEmpresa;
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
          
        }
        #endregion

        #region Eventos

        void PopupRutaEntrega_Loaded(object sender, RoutedEventArgs e)
        {            
            // The map is not built here; ObtenerDireccionesEntregar runs only from the key
            // response.
            ObtenerKey();            
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {            
            // The popup is closed before the event is raised, so subscribers run after it has
            // closed.
            Close();
            CerroVentana(true, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            CerroVentana(false, new EventArgs());
        }

        /// <summary>
        /// Obtiene la ApiKey de mapas configurada para la empresa y, si existe, muestra la ruta        
        /// </summary>        
        private void ObtenerKey()
        {
            var obtenerClave = new AjaxRequest
            {
                Uri = "Vehiculos/ObtenerApiKeyEmpresa",
                Params = new Dictionary<String, Object>
                {
                   { "idEmpresa", _idEmpresa }
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty result counts as no key configured, and the popup closes only after
                    // the alert is accepted.
                    if (String.IsNullOrEmpty(a.Result))
                    {
                        CajaAlerta.Mostrar("Para poder ver las rutas de entrega, debe de configurar la ApiKey de Google en el catálogo de Empresas.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                            (ss, aa) =>
                            {
                                CerroVentana(false, new EventArgs());
                                Close();
                                return;
                            });
                    }
                    else
                    {
                        // The key is stored before the address is built because it goes into the
                        // map page's query string.
                        _key = a.Result;
                        ObtenerDireccionesEntregar();
                    }
                }
            };
            obtenerClave.Request();
        }



        private void ObtenerDireccionesEntregar()
        {
            String origen = ServiciosVenta.ObtenerDireccionFormatoTexto(_direccionOrigen);
            String destino = ServiciosVenta.ObtenerDireccionFormatoTexto(_direccionDestino);

            // UrlEncode writes spaces as "+", and they are then replaced with "%20", so "two
            // words" becomes "two%20words".
            origen = HttpUtility.UrlEncode(origen).Replace("+", "%20");
            destino = HttpUtility.UrlEncode(destino).Replace("+", "%20");

            String url = HtmlPage.Document.DocumentUri.ToString();
            // When the current page address contains default.aspx, that segment is replaced by the
            // map page path in a lowercased copy of the address; otherwise the path is appended to
            // the address as it is.
            if (url.ToLower().IndexOf("default.aspx") != -1)
            {

                url = url.ToLower().Replace("default.aspx", "Tablero/mapas.html?origen=" + origen + "&destino=" + destino + "&key=" + _key + "&escargaEntrega=false");

            }
            else
                url = url + "Tablero/mapas.html?origen=" + origen + "&destino=" + destino + "&key=" + _key + "&escargaEntrega=false";

            _div = new HtmlHost();
            // The host is sized to the scroll area's height minus 20 and to the popup's width, and
            // it replaces whatever the scroll area held.
            _div.Height = scroll.Height - 20;
            _div.Width = Width;
            _div.SourceUri = new Uri(url);
            scroll.Content = _div;

        }
        #endregion
    }
}
