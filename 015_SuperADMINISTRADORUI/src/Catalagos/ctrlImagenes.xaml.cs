/*
 * Shows a popup listing the images linked to one client key. Once the popup has loaded, it sends
 * the key to the server along with fixed company and branch values. It gets back a '|'-separated
 * list of paths, turns each path into a bitmap under the server address, and binds the result to
 * the Imagenes list. Closing the popup goes through FuncionAceptar.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlImagenes : Popup
    {
        /// <summary>
        /// Numeric client key, sent as the "clave" request parameter.
        /// </summary>
        int _claveCliente;

        public ctrlImagenes(string claveCliente)
        {
            InitializeComponent();
            // int.Parse throws on a null or non-numeric key, so the popup can only be built with a
            // numeric key.
            _claveCliente = int.Parse(claveCliente);
            this.Loaded += new RoutedEventHandler(ctrlContacto_Loaded);
        }

        private void ctrlContacto_Closed(object sender, EventArgs e)
        {
            FuncionAceptar();
        }

        private void ctrlContacto_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ctrlContacto_Loaded(object sender, RoutedEventArgs e)
        {

            // Company and branch are passed as fixed values, so only the client key changes from
            // one popup to the next.
            RutasImagenes(1, 14, this._claveCliente);
        }

        /// <summary>
        /// Obtiene la ruta de la imagen
        /// </summary>
        private void RutasImagenes(int IdEmpresa, int IdSucursal, int _claveCliente)
        {
            var ajax = new AjaxRequest();
            ajax.Uri = "CuentasPorCobrar/ObtenerRutasImagenes";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idEmpresa", IdEmpresa);
            ajax.Params.Add("idSucursal", IdSucursal);
            ajax.Params.Add("clave", _claveCliente);


            // The handler is attached before Request is sent. An error or an empty result leaves
            // the list unchanged. For example, "a.jpg|b.jpg" gives two items, each a BitmapImage
            // at the server URI followed by that path. Every piece of the split becomes an item,
            // including empty ones.
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null && a.Result != "")
                {
                    IList<Imagenes> imgs = new List<Imagenes>();
                    Imagenes img = new Imagenes();
                    string[] resp = a.Result.Split('|');
                    for (int i = 0; i < resp.Length; i++)
                    {
                        img = new Imagenes();
                        img.RutaImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(Tools.ServerUri() + resp[i]));
                        imgs.Add(img);
                    }
                    this.Imagenes.ItemsSource = imgs;
                }
            };
            ajax.Request(null);
        }

        #region Funciones
        private void FuncionAceptar()
        {
            this.Close(); 
        }
        #endregion
    }
}
/// <summary>
/// Item type bound by the image list; it holds only the image source built from a server path.
/// </summary>
internal class Imagenes
{
    private System.Windows.Media.ImageSource _rutaImage;
    public System.Windows.Media.ImageSource RutaImage
    {
        get { return _rutaImage; }
        set { this._rutaImage = value; }
    }
    
}
