/*
 * Sets up keyboard navigation, required-field rules, tab focus and image file selection for a page
 * that configures sales series, folios and receipts. A scheme is looked up by id through an
 * asynchronous AjaxRequest. The response callback replaces the bound entity's scheme, and only
 * then runs helpers that read the new scheme key. The certificate helper marks certificate fields
 * required or optional from that key and the "use company" checkbox. When the tab changes, focus
 * moves to a control on the new tab. Three image buttons let the user pick a file, then store its
 * name on the bound entity and keep an open read stream in a page property for later use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Expression.Interactivity.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Exceptions;
using System.IO;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        /// <summary>
        /// When visibility is Collapsed, the last-folio field and the scheme combo are linked as
        /// each other's previous and next control. Otherwise only the last-folio field's previous
        /// control is reassigned.
        /// </summary>
        private void HabilitarFolios(Visibility visible)
        {
            if (visible.Equals(Visibility.Collapsed))
            {
                txtUltimofolioAsignado.ControlAnterior = cboEsquema;
                cboEsquema.ControlSiguiente = txtUltimofolioAsignado;
            }
            else
            {
                txtUltimofolioAsignado.ControlAnterior = txtUltimofolioAsignado;
            }
        }

        private void HabilitaDeshabilitaObligatoriosFolios(int claveEsquema) 
        {
            
        }

        private void BuscaEsquemaPorId(int id) 
        {
            // string.Format produces the same "Ventas/ObtenerEsquema" path that
            // BuscaEsquemaPorIdForFolios uses. The busy indicator passed to Request is shown while
            // the call runs.
            AjaxRequest ajax = new AjaxRequest();
            ajax.Params = new Dictionary<String, Object>();
            ajax.Params["id"] = id;
            ajax.Uri = string.Format("{0}/ObtenerEsquema", "Ventas");
            ajax.AjaxResponse += (s, a) => 
            {
                dynamic objetoRetorno = JsonManager.ConvertJsonToObject(typeof(EsquemaCFD),a.Result);
                // The scheme is stored before the two helpers run because both read Clave from
                // Pmanager.Entidad.Esquema. Calling them earlier would apply the previous scheme's
                // key.
                Pmanager.Entidad.Esquema = objetoRetorno;
                HabilitaDeshabilitaControlesporEsquema(Pmanager.Entidad.Esquema.Clave);
                HabilitaDeshabilitaObligatoriosCertificados(Pmanager.Entidad.Esquema.Clave);
            };
            ajax.Request(busy_series_folios_comprobantes_ventas);

        
        }

        /// <summary>
        /// Uses the same endpoint and id parameter as BuscaEsquemaPorId, but the callback only
        /// calls the folio helper, and it reads the key from the LayoutRoot_Fuente DataContext
        /// rather than from Pmanager.
        /// </summary>
        private void BuscaEsquemaPorIdForFolios(int id)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Ventas/ObtenerEsquema";
            ajax.Params = new Dictionary<String, Object>();
            ajax.Params["id"] = id;
            ajax.AjaxResponse += (s, a) =>
            {
                dynamic Esquema = JsonManager.ConvertJsonToObject(typeof(EsquemaCFD), a.Result);
                Pmanager.Entidad.Esquema = Esquema;
                HabilitaDeshabilitaObligatoriosFolios(((dynamic)LayoutRoot_Fuente.DataContext).Esquema.Clave);
            };
            ajax.Request(busy_series_folios_comprobantes_ventas);
        }

        

        /// <summary>
        /// There are two groups of certificate fields, current and previous, and both use the same
        /// key set {60, 61, 70, 71, 91} with the checkbox unchecked. For example, key 70 with the
        /// box unchecked and cFVigenteDesdeCA empty makes the current group required and the
        /// previous group optional. Key 10 makes both groups optional.
        /// </summary>
        private void HabilitaDeshabilitaObligatoriosCertificados(int claveEsquema)
        {
            Boolean esObligatorio = true;

            if ((claveEsquema == 60 || claveEsquema == 61 || claveEsquema == 70 || claveEsquema == 71  || claveEsquema == 91) && !chkUtilizarEmpresa.IsChecked)
            {
                cFVigenteHastaCS.EsObligatorio = txtContraseñaClavePrivadaCertificadosVigente.EsObligatorio = txtRutaClavePrivadaVigente.EsObligatorio = txtRutaCertificadoVigente.EsObligatorio = esObligatorio;
            }else
            {
                cFVigenteHastaCS.EsObligatorio = txtContraseñaClavePrivadaCertificadosVigente.EsObligatorio = txtRutaClavePrivadaVigente.EsObligatorio = txtRutaCertificadoVigente.EsObligatorio = false;
            }

             // The flag is reused for the previous-certificate group. That group can only become
             // required when its start-date field already holds text.
             esObligatorio = !string.IsNullOrEmpty(cFVigenteDesdeCA.Text);

             if ((claveEsquema == 60 || claveEsquema == 61 || claveEsquema == 70 || claveEsquema == 71 || claveEsquema == 91) && !chkUtilizarEmpresa.IsChecked)
             {
                 cFVigenteHastaCA.EsObligatorio = txtContraseñaClavePrivadaCertificadosAnterior.EsObligatorio = txtRutaClavePrivadaAnterior.EsObligatorio = txtRutaCertificadoAnterior.EsObligatorio = esObligatorio;
             }
             else 
             {
                 cFVigenteHastaCA.EsObligatorio = txtContraseñaClavePrivadaCertificadosAnterior.EsObligatorio = txtRutaClavePrivadaAnterior.EsObligatorio = txtRutaCertificadoAnterior.EsObligatorio = false;
             }

        }


        #region Control de Foco al cambiar Pestañas TAB
        /// <summary>
        /// The first call only arms _enviarFocoControlTab and moves no focus. Later calls focus a
        /// control chosen by the selected tab's Name. A tab name not in the switch gets no focus
        /// change.
        /// </summary>
        private void cambiarTab()
        {
            //Evitamos que al cambiar de pestaña por primera vez, el combo de esquemas mande mensaje de Focus
            if (_enviarFocoControlTab)
            {
                //Dependiendo de cuál pestaña se seleccione será donde recibirá el focus.
                switch (((TabItem)Tab1.SelectedItem).Name)
                {
                    case "tabFolios":
                        {
                            txtUltimofolioAsignado.Foco(70);
                            break;
                        }
                    case "tabCertificados":
                        {
                            txtContraseñaClavePrivadaCertificadosVigente.Foco(0);

                            break;
                        }
                    case "tabLogotipos":
                        {
                            btnLogotipo.Foco(0);
                            break;
                        }
                    case "tabDiversos":
                        {
                            txtFiltroSucursales.Foco(0);
                            break;
                        }
                    case "tabComplementos":
                        {
                            txtFiltroSucursales.Foco(0);
                            break;
                        }
                }
            }
            else 
            {
                _enviarFocoControlTab = true;
            }
        }

        #endregion


        /// <summary>
        /// If the dialog is cancelled, nothing changes. On confirm, one PNG is picked, and its name
        /// is shown and copied to the entity. The opened read stream is kept in ImagenLogotipo, and
        /// the button bar is marked as modified.
        /// </summary>
        private void btnLogotipo_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog opFileDialog = new OpenFileDialog();
            opFileDialog.Multiselect = false;
            opFileDialog.Filter="Logotipos PNG(*.png)|*.png";

            if (opFileDialog.ShowDialog().Value)
            {
                
                txtLogotipo.Text = opFileDialog.File.Name;
                Stream stream = opFileDialog.File.OpenRead();
                ((dynamic)LayoutRoot_Fuente.DataContext).NombreLogotipo = opFileDialog.File.Name;
                ImagenLogotipo =stream;
                this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        
        }


        /// <summary>
        /// Builds a 540 by 160 preview popup that shows the image decoded from the given stream,
        /// left-aligned inside a grid.
        /// </summary>
        private void MostrarImagenLocal(Stream stream)
        {
            Popup popUp = new Popup();
            popUp.Width = 540;
            popUp.Height = 160;
            popUp.Titulo = "Vista Previa";
            popUp.Icono = new Image
            {
                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/page_white_magnify.png", UriKind.RelativeOrAbsolute))
            };

            Image imageLocal = new Image() { HorizontalAlignment = HorizontalAlignment.Left };
            BitmapImage bmpLocal = new BitmapImage();
            bmpLocal.SetSource(stream);

            Grid gridContenedor = new Grid();
            gridContenedor.Children.Add(imageLocal);

            imageLocal.Source = bmpLocal;
            popUp.Content = gridContenedor;

            // SetSource has read the stream, so rewinding it lets the same stream be read again
            // from its start once the preview has been shown.
            stream.Position = 0;
            popUp.Show();
        }

        /// <summary>
        /// Follows the same steps as the logo button, but accepts BMP files and fills the
        /// ticket-printer logo text box, entity name and stream property.
        /// </summary>
        private void btnLogoTiquetera_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog opFileDialog = new OpenFileDialog();
            opFileDialog.Multiselect = false;
            opFileDialog.Filter = "Logotipos BMP(*.BMP)|*.BMP";
            if (opFileDialog.ShowDialog().Value)
            {
                txtLogotipoTiquetera.Text = opFileDialog.File.Name;
                Stream stream = opFileDialog.File.OpenRead();
                ((dynamic)LayoutRoot_Fuente.DataContext).NombreLogotipoTiquetera = opFileDialog.File.Name;
                ImagenLogotipoTiquetera = stream;
                this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        }

        /// <summary>
        /// Picks a PNG like the logo button, but updates no text box. It stores only the entity
        /// name and the stream in ImagenCedula before marking the bar as modified.
        /// </summary>
        private void btnCedula_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog opFileDialog = new OpenFileDialog();
            opFileDialog.Multiselect = false;
            opFileDialog.Filter = "Logotipos PNG(*.png)|*.png";
            if (opFileDialog.ShowDialog().Value)
            {
                Stream stream = opFileDialog.File.OpenRead();
                ((dynamic)LayoutRoot_Fuente.DataContext).NombreCedula = opFileDialog.File.Name;
                ImagenCedula = stream;
                this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        }

    }
}
