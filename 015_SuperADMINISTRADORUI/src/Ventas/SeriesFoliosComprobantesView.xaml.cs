/*
 * Shows, uploads and replaces the images tied to the series/folio record bound to
 * LayoutRoot_Fuente.DataContext, and opens the fiscal regime catalog. The tipo argument picks the
 * image: 1 is the logo, 2 is the cedula, and any other value is the ticket printer logo. The page
 * fields ImagenLogotipo, ImagenCedula and ImagenLogotipoTiquetera hold image streams kept on the
 * client. Viewing prefers such a stream and otherwise asks the server for a path to open in a
 * browser window. Uploading streams one into a WebClient request, then closes the stream and
 * clears its field.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using System.IO;
using System.Net;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        void txtVerLogotipoTicketera_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The bound entity is used through dynamic, so its members are resolved at run time.
            // This handler works with any bound type that has NombreLogotipoTiquetera, Empresa.Id,
            // Sucursal.Id and Id.
            dynamic entidad = LayoutRoot_Fuente.DataContext;
            // A local stream is shown only when the stored name is also non-blank. Otherwise the
            // server is asked for the saved file.
            if (ImagenLogotipoTiquetera != null && entidad.NombreLogotipoTiquetera.Trim() != "")
            {
                MostrarImagenLocal(ImagenLogotipoTiquetera);
            }
            else
                MostrarImagen(entidad.NombreLogotipoTiquetera, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Id, 1);
        }

        void cboRegimen_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirCatalogoRegimenes();
        }

        private void AbrirCatalogoRegimenes()
        {
            // Clave is required, unique, an integer and at most 4 characters long. Nombre is
            // required alphanumeric text of up to 150 characters. The grid sorts by Clave.
            ctrlCatalogoGenerico fpCatalogo = new ctrlCatalogoGenerico(null)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuTipos de Cambio.png", UriKind.Relative)) },
                Titulo = String.Format("Regímenes Fiscales (Altas, Bajas, Cambios, Consulta y/o Impresión)"),
                Width = 650,
                EtiquetaClave = "Régimen",
                EtiquetaTotales = "Regímenes",
                OrdenarPorClave = true,
                NombreArchivoExportar = "Regímenes Fiscales",
                AyudaGrid = "Regímenes Fiscales, seleccione con Enter o doble clic para editar.",
                TituloReporte = "Regímenes  Fiscales",
                TipoEntidad = typeof(RegimenFiscal),
                TipoEntidadLista = typeof(ListaRegimenFiscal),
                Columnas = new ListaColumnaGrid
                {
                    new ColumnaGrid { Unico= true,TextoAyuda= "Clave del Régimen Fiscal (1-99) ", EsObligatorio = true, TextoObligatorio="Debe de indicar la Clave.", PropiedadMapeo = "Clave", Width = 65, Encabezado = "Clave",  TipoEditor=enumTipoEditor.Texto, Longitud=4, TipoDato=enumTipoDato.entero},
                    new ColumnaGrid { TextoAyuda= "Nombre del Régimen Fiscal (100 caracteres) ", EsObligatorio = true,TextoObligatorio="Debe de indicar el Nombre.", PropiedadMapeo = "Nombre", Width = 200, Encabezado = "Nombre",  TipoEditor=enumTipoEditor.Texto,Longitud = 150, TipoDato=enumTipoDato.Alfanumerico },
                }
            };
            // The combo is reloaded after the catalog closes, so regimes added or edited there
            // appear in its list.
            fpCatalogo.Closed += (s, a) =>
            {
                cboRegimen.Recargar("", (ss, aa) =>
                {
                    // This runs after the reload has finished. It focuses the combo and selects
                    // the item whose Clave matches the combo's current text, so the earlier choice
                    // is kept.
                    cboRegimen.Foco(0);
                    cboRegimen.SelectByProperty("Clave", cboRegimen.Text, true);
                }, null, "0");
            }; // Cuando cierren el catalogo nos posicionamos con el cursor en su lugar.
            fpCatalogo.Show();
        }


        /// <summary>
        /// Nothing happens when nombreArchivo is null or empty. If the request fails or returns an
        /// empty result, no window opens.
        /// </summary>
        private void MostrarImagen(string nombreArchivo, int IdEmpresa, int IdSucursal, int IdSerie, int tipo = 1)
        {
            if (!string.IsNullOrEmpty(nombreArchivo))
            {
                AjaxRequest proxy = new AjaxRequest();
                proxy.Uri = "Ventas/MostrarImagenSeriesSL";
                proxy.Params = new Dictionary<string, object>();
                proxy.Params.Add("nombre", nombreArchivo);
                proxy.Params.Add("idEmpresa", IdEmpresa);
                proxy.Params.Add("idSucursal", IdSucursal);
                proxy.Params.Add("idSerie", IdSerie);
                proxy.Params.Add("tipo", tipo);

                proxy.AjaxResponse += (s, a) =>
                {
                    if (a.Error == null && a.Result != "")
                    {
                        // The server returns the path with '|' as the separator. Replace swaps
                        // every '|' for '/', so "img|3|logo.png" becomes "img/3/logo.png". The
                        // result is appended to the server root.
                        string fileName = a.Result.Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/').Replace('|', '/');
                        // This calls window.open in the browser with an empty target name and a
                        // window of 540 by 160 pixels with a menubar that can be resized.
                        HtmlPage.Window.Invoke("open", Tools.ServerUri() + fileName, "", "menubar=1,resizable=1,width=540,height=160");
                    }
                };
                proxy.Request();
            }
        }

        /// <summary>
        /// The upload goes ahead only when the bound SerieFolioDocumento has a file name for the
        /// chosen tipo and the matching field holds a stream. Otherwise the method returns without
        /// doing anything.
        /// </summary>
        private void UploadFileLogotiposCedulas(int tipo, int idEmpresa, int idSucursal, int idSerie)
        {
            SerieFolioDocumento entidad = (SerieFolioDocumento)LayoutRoot_Fuente.DataContext;

            if (tipo == 1)
            {
                if (string.IsNullOrEmpty(entidad.NombreLogotipo) || ImagenLogotipo == null)
                    return;
            }
            else if (tipo == 2)
            {
                if (string.IsNullOrEmpty(entidad.NombreCedula) || ImagenCedula == null)
                    return;
            }
            else
            {
                if (string.IsNullOrEmpty(entidad.NombreLogotipoTiquetera) || ImagenLogotipoTiquetera == null)
                    return;
            }
            UriBuilder uri = new UriBuilder(Tools.ServerUri() + "Ventas/RecuperarLogoCedulaSL");
            // For example, tipo 1 with company 3, branch 1 and series 7 builds the query
            // idEmpresa=3&idSucursal=1&idSerie=7&nombre=<NombreLogotipo>&tipo=1.
            if (tipo == 1)
                uri.Query = string.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioDocumento)LayoutRoot_Fuente.DataContext).NombreLogotipo, tipo);
            else if (tipo == 2)
                uri.Query = string.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioDocumento)LayoutRoot_Fuente.DataContext).NombreCedula, tipo);
            else
                uri.Query = string.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioDocumento)LayoutRoot_Fuente.DataContext).NombreLogotipoTiquetera, tipo);

            // OpenWriteAsync opens the request body. The completion handler fills it from the
            // chosen image stream, and closing e.Result ends the body.
            WebClient proxy = new WebClient();
            proxy.OpenWriteCompleted += (sender, e) =>
            {
                if (tipo == 1)
                    PushDataL(ImagenLogotipo, e.Result);
                else if (tipo == 2)
                    PushDataL(ImagenCedula, e.Result);
                else
                    PushDataL(ImagenLogotipoTiquetera, e.Result);
                // The source stream is then closed and its field set to null. A second call with
                // the same tipo returns early until a new stream is assigned.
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
            };

            proxy.OpenWriteAsync(uri.Uri);
        }

        /// <summary>
        /// This repeats the previous upload for a bound SerieFolioComprobanteCompra and posts to
        /// the Compras endpoint instead of the Ventas one. It uses the same tipo rules, guards and
        /// stream cleanup.
        /// </summary>
        private void UploadFileLogotiposCedulasCompra(int tipo, int idEmpresa, int idSucursal, int idSerie)
        {
            SerieFolioComprobanteCompra entidad = (SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext;

            if (tipo == 1)
            {
                if (string.IsNullOrEmpty(entidad.NombreLogotipo) || ImagenLogotipo == null)
                    return;
            }
            else if (tipo == 2)
            {
                if (string.IsNullOrEmpty(entidad.NombreCedula) || ImagenCedula == null)
                    return;
            }
            else
            {
                if (string.IsNullOrEmpty(entidad.NombreLogotipoTiquetera) || ImagenLogotipoTiquetera == null)
                    return;
            }
            UriBuilder uri = new UriBuilder(Tools.ServerUri() + "Compras/RecuperarLogoCedulaSL");
            if (tipo == 1)
                uri.Query = string.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).NombreLogotipo, tipo);
            else if (tipo == 2)
                uri.Query = string.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).NombreCedula, tipo);
            else
                uri.Query = string.Format("idEmpresa={0}&idSucursal={1}&idSerie={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, idSerie, ((SerieFolioComprobanteCompra)LayoutRoot_Fuente.DataContext).NombreLogotipoTiquetera, tipo);

            WebClient proxy = new WebClient();
            proxy.OpenWriteCompleted += (sender, e) =>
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
            };

            proxy.OpenWriteAsync(uri.Uri);
        }

        /// <summary>
        /// The copy runs in 4096-byte chunks from the input's current position until Read returns
        /// 0. A 10000-byte stream is written as 4096, 4096 and 1808 bytes. A stream that is already
        /// at its end writes nothing. Neither stream is closed here.
        /// </summary>
        void PushDataL(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

    }
}
