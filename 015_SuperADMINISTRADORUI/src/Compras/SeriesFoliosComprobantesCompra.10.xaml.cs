/*
 * Handles the page's links for viewing the ticket-printer logo and for opening the fiscal-regime
 * catalog, and moves logo and cedula images between this page and the server. Viewing prefers an
 * image stream already picked on the page; otherwise an AJAX request asks the server for a path
 * and opens it in a browser window. Uploading picks one of three image streams by tipo (1 logo, 2
 * cedula, any other value ticket-printer logo), opens a write stream to the server with the ids
 * and file name in the query string, copies the bytes with PushDataL, then closes and clears the
 * local stream. The record bound to LayoutRoot_Fuente supplies names and ids, and the image
 * streams are shared state that a finished upload consumes.
 */
#region Importaciones usando espacios de nombre
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.ToolBar.Core;

using SuperADMINISTRADOR.UI.Core;
using System.Net;
using System.Windows.Browser;
using System.Windows;
using System.ServiceModel;

using VelleLio.Silverlight.Controls;
using System.Windows.Media.Imaging;
#endregion
namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Controles

        /// <summary>
        /// Chooses between previewing a ticket-printer logo just picked on this page and fetching
        /// the stored copy from the server. The local stream is used only when it exists and the
        /// bound name is not blank after trimming; otherwise the server request is built from the
        /// bound record's name and its company, branch and series ids, with tipo 1.
        /// </summary>
        private void txtVerLogotipoTicketera_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (ImagenLogotipoTiquetera != null && ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).NombreLogotipoTiquetera.Trim() != "")
                MostrarImagenLocal(ImagenLogotipoTiquetera);
            else
            {
                MostrarImagen(((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).NombreLogotipoTiquetera, 
                    ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).Empresa.Id, 
                    ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).Sucursal.Id, 
                    ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).Id, 
                    1);
            }

            
        }

        private void cboRegimen_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The link beside the regime combo opens the catalog where regimes can be added,
            // changed, removed or printed.
            this.AbrirCatalogoRegimenes();
        }


        #endregion

#region Abrir catálogos
        private void AbrirCatalogoRegimenes()
        {
            // Configures the generic catalog for RegimenFiscal entities and their list type,
            // sorted by key, with one column for the key and one for the name.
            ctrlCatalogoGenerico winCatalogo = new ctrlCatalogoGenerico(null)
            {
                Icono = new Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuTipos de Cambio.png", UriKind.Relative)),
                },
                Titulo = "Regímenes Fiscales (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                Width = 650,
                EtiquetaClave = "Régimen",
                EtiquetaTotales = "Regímenes",
                OrdenarPorClave = true,
                NombreArchivoExportar = "Regímenes Fiscales",
                AyudaGrid = "Regímenes Fiscales, seleccione con Enter o doble clic para editar.",
                TituloReporte = "Regímenes  Fiscales",
                TipoEntidad = typeof(Core.RegimenFiscal),
                TipoEntidadLista = typeof(Core.ListaRegimenFiscal),
                Columnas = new ListaColumnaGrid()
                {
                    new ColumnaGrid() { 
                        // Unico marks Clave as the unique key. It is required and typed as a
                        // positive, non-zero integer of at most four characters.
                        Unico = true,
                        TextoAyuda = "Clave del Régimen Fiscal (1-99) ", EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", 
                        PropiedadMapeo = "Clave", Width = 65, Encabezado = "Clave", TipoEditor = enumTipoEditor.TextBox, Longitud = 4, TipoDato=enumTipoDato.EnteroPositivoNoCero,
                    },
                    new ColumnaGrid() { 
                        TextoAyuda = "Nombre del Régimen Fiscal (100 caracteres) ", EsObligatorio = true, TextoObligatorio = "Debe de indicar el Nombre.", 
                        PropiedadMapeo = "Nombre", Width = 200, Encabezado = "Nombre", TipoEditor = enumTipoEditor.TextBox, Longitud = 150, TipoDato=enumTipoDato.Alfanumerico,
                    },
                }
            };
            // Regimes may have changed while the catalog was open, so the combo is reloaded when
            // the window closes. Focus and reselection happen in the callback passed to Recargar,
            // so they run after the reload finishes.
            winCatalogo.Closed += delegate
            {
                //Recargar el combo padre
                cboRegimen.Recargar("", delegate
                {
                    cboRegimen.Foco();
                    // Tries to reselect the entry whose Clave matches the text the combo currently
                    // shows.
                    cboRegimen.SelectByProperty("Clave", cboRegimen.Text, true);

                }, null, "0");
            };
            // Anything that must happen after the user is done with the catalog belongs in the
            // Closed handler above, not after this call.
            winCatalogo.Show();
        }
#endregion

        #region MostrarImagen
        /// <summary>
        /// Consulta el documento imagen en ajax y lo muestra en un browser window
        /// </summary>
        /// <param name="nombreArchivo">Nombre del archivo</param>
        /// <param name="IdEmpresa">Identificador de la empresa</param>
        private void MostrarImagen(string nombreArchivo, int IdEmpresa, int IdSucursal, int IdSerie, int tipo = 1)
        {
            // A null or empty name sends no request and opens no window.
            if (!String.IsNullOrEmpty(nombreArchivo))
            {
                AjaxRequest ar = new AjaxRequest();
                ar.Uri = "Compras/MostrarImagenSeriesSL";
                ar.Params = new Dictionary<string, object>();
                ar.Params.Add("nombre", nombreArchivo);
                ar.Params.Add("idEmpresa", IdEmpresa);
                ar.Params.Add("idSucursal", IdSucursal);
                ar.Params.Add("idSerie", IdSerie);
                ar.Params.Add("tipo", tipo);
                // The window is opened only when the request succeeded and returned a non-empty
                // path.
                ar.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null && a.Result != "")
                    {
                        // The server returns the path with '|' separators. Each Replace turns
                        // every pipe into a slash, so "a|b|c.png" becomes "a/b/c.png", which is
                        // then appended to the server root.
                        string result = a.Result.Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/');
                        // Calls the browser's window.open with a resizable 540x160 window that has
                        // a menu bar.
                        HtmlPage.Window.Invoke("open", Tools.ServerUri() + result, "", "menubar=1,resizable=1,width=540,height=160");
                    }
                };
                ar.Request();
            }
        }
#endregion

        #region Adjuntar imagen

        /// <summary>
        /// Sends the chosen image stream to the Ventas endpoint, reading names from the DataContext
        /// as a SerieFolioDocumento. The method returns without doing anything when the matching
        /// name is empty or no stream is pending. For example, tipo 2 with a null ImagenCedula
        /// returns at once.
        /// </summary>
        private void UploadFileLogotiposCedulas(int tipo, int idEmpresa, int idSucursal, int idSerie)
        {
            SerieFolioDocumento sf = (SerieFolioDocumento)LayoutRoot_Fuente.DataContext;
            if (tipo == 1)
            {
                if (String.IsNullOrEmpty(sf.NombreLogotipo) || ImagenLogotipo == null)
                    return;
            }
            else if (tipo == 2)
            {
                if (String.IsNullOrEmpty(sf.NombreCedula) || ImagenCedula == null)
                    return;
            }
            else
            {
                if (String.IsNullOrEmpty(sf.NombreLogotipoTiquetera) || ImagenLogotipoTiquetera == null)
                    return;
            }

            string uri;
            // The query carries the ids, the file name matching tipo, and tipo itself, so the
            // server can tell which image it receives.
            uri = Tools.ServerUri() + "Ventas/RecuperarLogoCedulaSL";
            UriBuilder builder = new UriBuilder(uri);
            if (tipo == 1)
                builder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioDocumento)LayoutRoot_Fuente.DataContext).NombreLogotipo, tipo);
            else if (tipo == 2)
                builder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioDocumento)LayoutRoot_Fuente.DataContext).NombreCedula, tipo);
            else
                builder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioDocumento)LayoutRoot_Fuente.DataContext).NombreLogotipoTiquetera, tipo);
            WebClient client = new WebClient();

            // Runs once the server side gives a writable stream. The bytes are copied, and the
            // request stream is closed to finish the upload. The local stream is then closed and
            // set to null, so a later call returns early until a new image is picked.
            client.OpenWriteCompleted += new OpenWriteCompletedEventHandler((sender, e) =>
            {
                if (tipo == 1)
                    PushDataL(ImagenLogotipo, e.Result);

                else if (tipo == 2)
                    PushDataL(ImagenCedula, e.Result);
                else
                    PushDataL(ImagenLogotipoTiquetera, e.Result);
                e.Result.Close();

                if (tipo == 1)
                {
                    ImagenLogotipo.Close();
                    ImagenLogotipo = null;
                }
                else if (tipo == 2)
                {
                    ImagenCedula.Close();
                    ImagenCedula = null;
                }
                else
                {
                    ImagenLogotipoTiquetera.Close();
                    ImagenLogotipoTiquetera = null;
                }
            });
            // Only starts the upload. All copying and cleanup happen in the handler above.
            client.OpenWriteAsync(builder.Uri);
        }

        /// <summary>
        /// Same flow as UploadFileLogotiposCedulas, but it reads names from the DataContext as a
        /// SerieFolioComprobanteCompra and posts to the Compras endpoint.
        /// </summary>
        private void UploadFileLogotiposCedulasCompra(int tipo, int idEmpresa, int idSucursal, int idSerie)
        {
            SerieFolioComprobanteCompra sf = (SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext;
            if (tipo == 1)
            {
                if (String.IsNullOrEmpty(sf.NombreLogotipo) || ImagenLogotipo == null)
                    return;
            }
            else if (tipo == 2)
            {
                if (String.IsNullOrEmpty(sf.NombreCedula) || ImagenCedula == null)
                    return;
            }
            else
            {
                if (String.IsNullOrEmpty(sf.NombreLogotipoTiquetera) || ImagenLogotipoTiquetera == null)
                    return;
            }

            string uri;
            uri = Tools.ServerUri() + "Compras/RecuperarLogoCedulaSL";
            UriBuilder builder = new UriBuilder(uri);
            if (tipo == 1)
                builder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).NombreLogotipo, tipo);
            else if (tipo == 2)
                builder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).NombreCedula, tipo);
            else
                builder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).NombreLogotipoTiquetera, tipo);
            WebClient client = new WebClient();

            // Copies the chosen stream into the request, closes the request to complete it, then
            // closes and clears the local stream so the same image is not sent twice.
            client.OpenWriteCompleted += new OpenWriteCompletedEventHandler((sender, e) =>
            {
                if (tipo == 1)
                    PushDataL(ImagenLogotipo, e.Result);

                else if (tipo == 2)
                    PushDataL(ImagenCedula, e.Result);
                else
                    PushDataL(ImagenLogotipoTiquetera, e.Result);
                e.Result.Close();

                if (tipo == 1)
                {
                    ImagenLogotipo.Close();
                    ImagenLogotipo = null;
                }
                else if (tipo == 2)
                {
                    ImagenCedula.Close();
                    ImagenCedula = null;
                }
                else
                {
                    ImagenLogotipoTiquetera.Close();
                    ImagenLogotipoTiquetera = null;
                }
            });
            // Only starts the upload. The result is handled in OpenWriteCompleted.
            client.OpenWriteAsync(builder.Uri);
        }
        #endregion

        #region Apoyo

        /// <summary>
        /// Copies input to output in 4096-byte chunks until Read returns 0. For example, 10,000
        /// bytes are written as 4096, 4096 and 1808. Neither stream is closed here, so callers
        /// close both.
        /// </summary>
        private void PushDataL(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }
        #endregion


    }
}
