/*
 * Handles scheme and image data for a purchase-voucher series and folios form. Two picker handlers
 * let the user choose a PNG, keep its open stream in ImagenLogotipo or ImagenCedula, write the
 * file name onto the bound data context and call ModificarBarra(true) on the button bar. The
 * preview link shows the locally picked logo from that stream when there is one, and otherwise
 * passes the scheme's ids to MostrarImagen. BuscaEsquemaPorIdForFolios loads a scheme by id from
 * the server into Pmanager.Entidad.Esquema, and cambiarTab moves focus for the selected tab.
 */
namespace SuperADMINISTRADOR.UI.Compras
{
    #region Using

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Collections.Generic;
    using System.Windows.Media.Imaging;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using System.Net;
    using SuperADMINISTRADOR.UI.Core;
    using System.IO;
    using Grid = System.Windows.Controls.Grid;
    using HorizontalAlignment = System.Windows.HorizontalAlignment;
    using Popup = VelleLio.Silverlight.Controls.Popup;
    #endregion

    public partial class SeriesFoliosComprobantesCompra
    {
        #region Eventos
        #region Funciones de Control Privadas

        /// <summary>
        /// The request is asynchronous, so Esquema is replaced only when the response arrives; code
        /// running right after this call still sees the previous value.
        /// </summary>
        void BuscaEsquemaPorIdForFolios(int id)
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Ventas/ObtenerEsquema";
            peticion.Params = new Dictionary<string, object>
                            {
                                {"id", id}
                            };
            peticion.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs result)
            {

                // The response text is deserialized as an Esquema and then assigned through
                // dynamic, because the result is typed only as object.
                Object v = JsonManager.ConvertJsonToObject(typeof(Esquema), result.Result);

                ((dynamic)Pmanager.Entidad).Esquema = v;
            };
            peticion.Request(busy_series_folios_comprobantes_ventas, null);
        }

        void cambiarTab()
        {
            // When the flag is false, this call sets it back to true and moves no focus, so
            // exactly one tab change goes without focusing a control.
            if (_enviarFocoControlTab)
            {
                switch (((TabItem)Tab1.SelectedItem).Name)
                {
                    case "tabLogotipos":
                        btnLogotipo.Foco(0);
                        break;
                    // tabDiversos and tabComplementos both focus the branch filter box, and any
                    // other tab name focuses nothing.
                    case "tabDiversos":
                        txtFiltroSucursales.Foco(0);
                        break;
                    case "tabComplementos":
                        txtFiltroSucursales.Foco(0);
                        break;
                }
            }
            else
            {
                _enviarFocoControlTab = true;
            }
        }

        private void btnLogotipo_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "Logotipos PNG(*.png)|*.png"; 

            Stream stream;
            // If the dialog is cancelled it returns false, and the text box, data context and
            // stored stream stay unchanged.
            if (openFileDialog.ShowDialog().Value)
            {               
                txtLogotipo.Text = openFileDialog.File.Name;
                // The stream is left open and kept for a later preview, and this handler does not
                // close it.
                stream = openFileDialog.File.OpenRead();
                ((dynamic)LayoutRoot_Fuente.DataContext).NombreLogotipo = openFileDialog.File.Name;
                ImagenLogotipo = stream;
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        }

        private void MostrarImagenLocal(Stream stream)
        {
            Popup ventana = new Popup();
            ventana.Width = 540;
            ventana.Height = 160;
            ventana.Titulo = "Vista Previa";
            ventana.Icono = new Image
            {
                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/page_white_magnify.png", UriKind.RelativeOrAbsolute))
            };

            var imagereal = new Image { HorizontalAlignment = HorizontalAlignment.Left };
            BitmapImage logo = new BitmapImage();
            logo.SetSource(stream);

            Grid grid = new Grid();
            grid.Children.Add(imagereal);
            imagereal.Source = logo;
            ventana.Content = grid;

            // The stream is rewound after the bitmap has read it, so a later preview can read the
            // same logo again from the start.
            stream.Position = 0;

            ventana.Show();            
        }

        private void btnCedula_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "Logotipos PNG(*.png)|*.png"; 

            Stream stream;
            if (openFileDialog.ShowDialog().Value)
            {
                // Unlike the logo handler, no text box is updated here; only the name on the data
                // context and ImagenCedula change.
                stream = openFileDialog.File.OpenRead();
                ((dynamic)LayoutRoot_Fuente.DataContext).NombreCedula = openFileDialog.File.Name;
                ImagenCedula = stream;
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        }

        private void txtVerLogotipo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            dynamic esquema = LayoutRoot_Fuente.DataContext;
            // The local stream is used only when a logo was picked in this session and the name is
            // not blank. Otherwise the image is requested with the scheme, company and branch ids
            // and the value 1.
            if (ImagenLogotipo != null && esquema.NombreLogotipo.Trim() != "")
                MostrarImagenLocal(ImagenLogotipo);
            else
                MostrarImagen(this, esquema.NombreLogotipo, esquema.Id, esquema.Empresa.Id, esquema.Sucursal.Id, 1); 
        }
        #endregion
        #endregion
    }
}
