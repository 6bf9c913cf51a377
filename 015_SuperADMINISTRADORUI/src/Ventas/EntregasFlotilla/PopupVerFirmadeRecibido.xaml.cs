/*
 * Fetches and shows the receipt signature image for a document identified by company, branch,
 * voucher type, series and folio. The constructor stores these values and sets the title from the
 * receiver's name. The Loaded handler then calls MostrarFirma. MostrarFirma sends the identifiers
 * to the server and gets back a path with '|' separators. It turns the '|' into '/' and loads a
 * BitmapImage from the server root plus that path.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class PopupVerFirmadeRecibido : VelleLio.Silverlight.Controls.Popup
    {
        private string _claveNombre;
               
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        public PopupVerFirmadeRecibido(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, string folio, string nombreRecibio)
        {
            InitializeComponent();
            _claveNombre = nombreRecibio;
            this.Loaded += new System.Windows.RoutedEventHandler(PopupImagenAsignadoMaximizar_Loaded);
            this.Titulo = "Recibio : " + _claveNombre;

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoComprobante = idTipoComprobante;
            _serie = serie;
            _folio = folio;


        }
        /// <summary>
        /// Defaults that the constructor overwrites with the given series and folio.
        /// </summary>
        string _serie = "";
        string _folio = "0";
        void PopupImagenAsignadoMaximizar_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MostrarFirma(_idEmpresa, _idSucursal, _idTipoComprobante, _serie, _folio);

        }

        /// <summary>
        /// The voucher type arrives as int from the Loaded handler and is widened to long here.
        /// </summary>
        private void MostrarFirma(int IdEmpresa, int IdSucursal, long IdTipoComprobante, string serie, string folio)
        {
            // No request is made when series and folio concatenated give an empty string.
            if (!String.IsNullOrEmpty(serie + folio.ToString()))
            {
                new AjaxRequest()
                {
                    // The image name joins type, series and folio with no separator, for example
                    // 1, "A", "25" → "1A25.png".
                    Uri = "Ventas/MostrarImagenFirmaSL",
                    Params = new Dictionary<string, object>() { { "nombre", IdTipoComprobante + serie + folio + ".png" }
                        , { "idEmpresa", IdEmpresa }
                        , { "idSucursal", IdSucursal }
                        , { "idTipodeComprobante", IdTipoComprobante }
                        , { "serie", serie }
                        , { "folio", folio }
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // An error or an empty result leaves the image blank and shows no alert.
                        if (a.Error == null && a.Result != "")
                        {
                            BitmapImage bi = new BitmapImage();
                            // The server returns '|' in place of '/', so the path is converted
                            // before being appended to the server root URI.
                            string a1 = a.Result.Replace('|', '/');
                            try
                            {

                                // UriKind.RelativeOrAbsolute allows the joined string to parse as
                                // either kind.
                                bi = new BitmapImage(new Uri(VelleLio.Silverlight.Base.Tools.ServerUri() + a1, UriKind.RelativeOrAbsolute));
                                if (bi != null)
                                {
                                    imgMaximizar.Source = bi;
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("No hay firma de  recibido para este documento o esta dañado ", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Centrado
                                      , (ee, rr) =>
                                      {
                                          throw new Exception("Error al Cargar la Imagen  de la firma");
                                      });
                                }
                            }
                            catch (Exception ex)
                            {
                                // Reached when building the Uri or BitmapImage throws; after the
                                // user dismisses the alert, its callback throws a new exception
                                // carrying the original message.
                                CajaAlerta.Mostrar("El Archivo de la imagen de la firma no se encontro o esta dañado ", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Centrado
                                      , (ee, rr) =>
                                      {
                                          throw new Exception("Error al Cargar la Imagen de la Firma " + ex.Message);
                                      });
                            }
                        }
                    }
                }.Request();
            
            }
        }

    }
}
