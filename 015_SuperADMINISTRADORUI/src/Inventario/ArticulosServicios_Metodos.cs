/*
 * Helper routines for the article/service editing page: looking up component articles typed into
 * the kit grid, a search popup that feeds that lookup, server completion of multi-segment keys,
 * resolving the assigned supplier, and uploading and displaying up to three article images. The
 * server calls are asynchronous, so their results land later in callbacks that fill grid cells,
 * page controls or the edited entity. The flag _buscandoArticulo guards the grid lookup against
 * running twice at once. Each exit path of that lookup, and the search popup, clears it. The
 * ImagenArticulo1–3 streams are held until UploadFileImagenes sends them and releases them.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Media.Imaging;
using System.IO.IsolatedStorage;
namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {

        /// <summary>
        /// Resolves the key typed in grid column 1 of the selected kit row into an article. The
        /// result fills that row and the label cells beside it. Keys other than "0" are first
        /// normalised with the capture mask, then sent to the server with the selected company and
        /// branch. When the trimmed key is empty, nothing further runs.
        /// </summary>
        private void BusquedaArticuloGrid()
        {
            // A call made while a lookup is flagged as running does no lookup. It only clears the
            // flag, so the next call proceeds.
            if (_buscandoArticulo == false)
            {
                _buscandoArticulo = true;
                (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Text =
                    (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Text.Trim();
                // Trimming first means a key of only spaces counts as empty.
                if ((gridComponentes.ObtenerControlColumna(1) as CajaTexto).Text != "")
                {
                    // The mask is applied before sending, so the server and the duplicate check
                    // below compare keys in their formatted form.
                    if ((gridComponentes.ObtenerControlColumna(1) as CajaTexto).Text != "0" && (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Text != "")
                    {
                        (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Text =
                            ServiciosArticulo.ArmarClaveFromMascara((gridComponentes.ObtenerControlColumna(1) as CajaTexto).Text, _mascaraCapturaClave);
                        // The busy indicator stays on until one of the response branches below
                        // turns it off.
                        busy_articulos_servicios.IsBusy = true;
                        AjaxRequest Request = new AjaxRequest();
                        Request.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL";
                        Request.Params = new Dictionary<string, object>() { 
                        { "clave", 
                            (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Text },
                        { "empresa",cboEmpresas.SelectedId},
                        { "sucursal",cboSucursales.SelectedId},
                         { "idCliente",0},
                         { "esTraspaso",false }
                    };

                        // A non-empty reply is treated as the found article. An empty reply means
                        // the key was not found.
                        Request.AjaxResponse = (s, a) =>
                        {
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                // If the JSON does not parse into an article, o is null. The code
                                // then skips filling the row but still clears the flags and moves
                                // focus to column 3, without an alert.
                                ArticuloDTO o = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);
                                if (o != null)
                                {
                                    // no permitir clave igual a la del registro en edición
                                    if (o.Clave == (this.adminP.Entidad as ArticuloServicio).Clave)
                                    {
                                        // A kit cannot list the article being edited as its own
                                        // component. The selected row's quantity is zeroed, and
                                        // the flags are cleared only when the user accepts the
                                        // alert.
                                        CajaAlerta.Mostrar("Debe de capturar un Artículo diferente a actual [" + (this.adminP.Entidad as ArticuloServicio).Clave + "].", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ar, sw) =>
                                        {
                                            (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Foco();
                                            ObtenerItemSeleccionado().Cantidad = 0;
                                            _buscandoArticulo = false;
                                            busy_articulos_servicios.IsBusy = false;

                                        }));
                                        // Returning here keeps the rejected article off the
                                        // selected row.
                                        return;
                                    }
                                    // The article object itself goes on the selected ArticuloKIT
                                    // row. The grid cells get the name, the primary unit
                                    // abbreviation and the inventory account id.
                                    ObtenerItemSeleccionado().Articulo = o;
                                    (gridComponentes.ObtenerControlColumna(2) as Etiqueta).Text = o.Nombre;
                                    (gridComponentes.ObtenerControlColumna(4) as Etiqueta).Text = o.UnidadMedidaUno.Abreviacion;
                                    (gridComponentes.ObtenerControlColumna(5) as ComboText).SelectedId = o.CuentaSAInventario.Id;
                                    // verifica conversiones, con Cantidad Inicial en 0
                                    if (o.ActivarConversiones)
                                    {
                                        // The article is kept so the conversion panel's result can
                                        // be related back to it later.
                                        _articuloConversion = o;

                                        // deshabilita el whatch de los grids
                                        this.HabilitarEditores(false);

                                        // All numeric arguments are zero because the component
                                        // starts with no captured quantity.
                                        panelConversiones.ActivarConversiones(o, 0, 0,0, 0);
                                    }
                                }
                                // The lookup is done, so the flag and busy indicator are released
                                // and input moves on to column 3 of the row.
                                this._buscandoArticulo = false;
                                busy_articulos_servicios.IsBusy = false;
                                (gridComponentes.ObtenerControlColumna(3) as CajaTexto).Foco();
                                return;
                            }
                            busy_articulos_servicios.IsBusy = false;
                            // Reached only when the server returned an empty string, meaning no
                            // article matched the key for this company and branch.
                            CajaAlerta.Mostrar("La Clave del Artículo/Servicio no existe o no es válida.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ar, sw) =>
                            {
                                (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Foco();
                                ObtenerItemSeleccionado().Cantidad = 0;
                                _buscandoArticulo = false;
                                busy_articulos_servicios.IsBusy = false;

                            }));

                        };
                        // The request is sent only after AjaxResponse is attached, so the reply
                        // cannot arrive before the handler exists.
                        Request.Request(null, null);

                        Tools.TimerUnaSolaVez(
                    500, new
                                EventHandler(
                    (snd, argu) =>
                    {


                    }));
                        return;
                    }
                    else if ((gridComponentes.ObtenerControlColumna(2) as CajaTexto).Text != "")
                    {
                        // This branch runs when the key is "0" and column 2 already has text.
                        busy_articulos_servicios.IsBusy = false;
                        CajaAlerta.Mostrar("La Clave capturada del Artículo/Servicio no es válida.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ar, sw) =>
                        {
                            (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Foco();
                            ObtenerItemSeleccionado().Cantidad = 0;
                            _buscandoArticulo = false;

                        }));
                        return;

                    }
                    // Reached when the key is "0" and column 2 is empty. Column 1 is re-enabled
                    // and refocused once the user accepts.
                    busy_articulos_servicios.IsBusy = false;
                    (gridComponentes.ObtenerControlColumna(2) as CajaTexto).IsEnabled = false;
                    CajaAlerta.Mostrar("Debe capturar una clave de Artículo/Servicio.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ar, sw) =>
                    {
                        (gridComponentes.ObtenerControlColumna(1) as CajaTexto).IsEnabled = true;
                        (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Foco();
                        ObtenerItemSeleccionado().Cantidad = 0;
                        _buscandoArticulo = false;


                    }));
                }
            }
            else
            {
                _buscandoArticulo = false;
            }
        }
        /// <summary>
        /// The returned row is null if nothing is selected or the selected item is not an
        /// ArticuloKIT.
        /// </summary>
        private ArticuloKIT ObtenerItemSeleccionado()
        {
            return (gridComponentes.ItemSeleccionado as ArticuloKIT);
        }
        /// <summary>
        /// Turns the editable grid columns on or off together. These are 0, 1 and 3, which are text
        /// boxes, and 5 and 6, which are combos. Columns 2 and 4 are labels filled by the lookup,
        /// so they are left alone. This is called with false while the conversion panel is open.
        /// </summary>
        private void HabilitarEditores(bool habilitar)
        {
            (gridComponentes.ObtenerControlColumna(0) as CajaTexto).Habilitar = habilitar;
            (gridComponentes.ObtenerControlColumna(1) as CajaTexto).Habilitar = habilitar;
            (gridComponentes.ObtenerControlColumna(3) as CajaTexto).Habilitar = habilitar;
            (gridComponentes.ObtenerControlColumna(5) as ComboText).Habilitar = habilitar;
            (gridComponentes.ObtenerControlColumna(6) as ComboText).Habilitar = habilitar;
        }
        /// <summary>
        /// Opens a generic search over ArticuloServicio keyed by "Clave". When a row is picked, the
        /// grid lookup runs on it.
        /// </summary>
        private void ObtenerBusquedaArticulo()
        {
            // The persistence manager tells the popup which entity and list types to query. It
            // then holds the picked entity in Entidad.
            AdministradorPersistencia ApArticulo = new AdministradorPersistencia
            {
                TipoEntidad = typeof(ArticuloServicio),
                TipoEntidadLista = typeof(ListaArticuloServicio),
                PropiedadClave = "Clave"
            };
            ApArticulo.ResultadoBusqueda += (s, a) =>
            {
                // Entidad is read at result time; by then the popup has stored the chosen article
                // there.
                ArticuloServicio articulo = (ArticuloServicio)ApArticulo.Entidad;
                // The customs-info checkbox can only be edited when the picked article manages
                // customs information for non-sales.
                chkInfoAduanaNoVentas.IsEnabled = articulo.ManejoInfoAduaneraNoVentas;
                (gridComponentes.ObtenerControlColumna(0) as CajaTexto).Text = articulo.Clave.ToString();
                (gridComponentes.ObtenerControlColumna(0) as CajaTexto).Foco();

                // Both flags are cleared before BusquedaArticuloGrid runs, so its re-entry guard
                // does not skip the lookup.
                _buscandoArticulo = false;
                _EsBuscarArticuloLostFocus = false;
                BusquedaArticuloGrid();

            };
            BusquedaGenerica popup = new BusquedaGenerica(ApArticulo, "")
            {
                Icono = new Image()
                {
                    Source = new BitmapImage(
                        new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute))
                }
            };
            // Closing the popup without picking anything still releases the lookup guard.
            popup.Closed += (s, a) =>
            {
                this._buscandoArticulo = false;
            };
            popup.NombreArchivoExcel = "Articulo/Servicios";
            // Column definitions and headers shown by the popup, which also names its Excel export
            // "Articulo/Servicios".
            popup.Campos = new string[] { "Id,,,Id,10", "Empresa.Clave,,,Empresa,80", "Sucursal.Clave,,,Sucursal,80", "Clave,,,Artículo,85", "Nombre,,,Nombre,140", "NombreCorto,,,Nombre corto,140", "CodigosExtras,,,Códigos Extras,100" };
            popup.Show();
        }
        /// <summary>
        /// Asks the server to complete a key typed segment by segment. The next level is inserted
        /// after the typed segments and selected, so typing over it replaces it. Nothing happens
        /// when no capture mask is configured.
        /// </summary>
        private void AsignarSiguienteNivel(string claveSegment)
        {


            claveSegment = claveSegment.Trim();

            if (!string.IsNullOrEmpty(_mascaraCapturaClave))
            {
                // The typed key and the mask are both split on spaces. Only as many mask segments
                // as the key has are used to format it. For example, a three-segment mask and a
                // two-segment key yield the first two mask segments joined by one space.
                string[] claveFromC = claveSegment.Split(' ');
                string[] mascara = _mascaraCapturaClave.Split(' ');
                string mascaraRevisar = string.Empty;
                for (int i = 0; i <= claveFromC.Length - 1; i++)
                {
                    mascaraRevisar += mascara.GetValue(i) + " ";
                }
                // TrimEnd drops the trailing space the loop appends after the last segment.
                mascaraRevisar = mascaraRevisar.TrimEnd();
                string claveRevisarMascara = ServiciosArticulo.ArmarClaveFromMascara(claveSegment.ToString(), mascaraRevisar);


                AjaxRequest request = new AjaxRequest();
                request.Uri = "Inventarios/ObtenerListaArticulosClaveParcial";
                request.Params = new Dictionary<string, object>() { { "claveParcial", claveRevisarMascara },
                      {"idEmpresa",cboEmpresas.SelectedId},
                       {"idSucursal",cboSucursales.SelectedId}};
                request.AjaxResponse += (s, a) =>
                {
                    string resultado = a.Result;
                    if (!string.IsNullOrEmpty(resultado))
                    {
                        // Replies containing "ERROR" have the form text|message, and only the part
                        // after the first '|' is shown.
                        if (resultado.IndexOf("ERROR") == -1)
                        {
                            // Worked case: claveSegment "01 02" (length 5) and reply "003" give
                            // the text "01 02 003". The selection then starts at 6 and spans 3
                            // characters, which covers exactly "003".
                            txtClave.Text = claveSegment + " " + resultado;
                            txtClave.Seleccionar(claveSegment.Length + 1, resultado.Length);
                        }
                        else
                        {
                            string mensaje = resultado.Split('|')[1];
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
                                mensaje,
                                VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia);
                        }
                    }
                };
                request.Request(null, RequestManager);
            }
        }
        /// <summary>
        /// Resolves the supplier key typed in txtProveedorAsignado for the selected company and
        /// branch. The result is stored on the edited ArticuloServicio.
        /// </summary>
        private void ObtenerProveedorPorClave()
        {

            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL";
            Request.Params = new Dictionary<string, object>() { 
                {"claveProveedor" ,txtProveedorAsignado.Valor},
                        {"empresa",cboEmpresas.SelectedId},
                        {"sucursal",cboSucursales.SelectedId}
                    };

            Request.AjaxResponse += (sss, aaa) =>
            {
                if (!string.IsNullOrEmpty(aaa.Result))
                {
                    ProveedorDTO prveedorDTO = (ProveedorDTO)JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), aaa.Result);
                    // Only the supplier's Id and Clave are copied into a new ProveedorDTO. An
                    // empty reply or an unparseable one sets ProveedorAsignado to null.
                    if (prveedorDTO != null)
                    {
                        (this.adminP.Entidad as ArticuloServicio).ProveedorAsignado = new ProveedorDTO { Id = prveedorDTO.Id, Clave = prveedorDTO.Clave };

                    }
                    else
                    {
                        (this.adminP.Entidad as ArticuloServicio).ProveedorAsignado = null;
                    }
                }
                else
                {
                    (this.adminP.Entidad as ArticuloServicio).ProveedorAsignado = null;
                }
            };
            Request.Request(null, RequestManager);

        }
        /// <summary>
        /// Streams each pending image to the server after the article is saved. Image n is sent
        /// only when its path is set and its stream ImagenArticuloN is not null. The query carries
        /// company, branch, ArticuloActual.Id, the file name and the slot number.
        /// </summary>
        private void UploadFileImagenes(int idEmpresa, int idSucursal, long idArticulo)
        {
            // With all three paths empty there is nothing to upload, and _grabadoReciente is left
            // unchanged.
            if (string.IsNullOrEmpty(ArticuloActual.RutaImagen1) && string.IsNullOrEmpty(ArticuloActual.RutaImagen2) && string.IsNullOrEmpty(ArticuloActual.RutaImagen3))
            {
                return;
            }

            if (!string.IsNullOrEmpty(ArticuloActual.RutaImagen1) && ImagenArticulo1 != null)
            {

                Uri s = new Uri(Tools.ServerUri() + "Inventarios/RecuperaImagenesArticulo");
                UriBuilder uriBuilder = new UriBuilder(s);
                uriBuilder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idArticulo={2}&nombreImagen={3}&numero={4}",
                    idEmpresa, idSucursal, ArticuloActual.Id, ArticuloActual.RutaImagen1, 1);
                WebClient webClient = new WebClient();


                webClient.OpenWriteCompleted += new OpenWriteCompletedEventHandler((object sender, OpenWriteCompletedEventArgs e) =>
                {
                    // The local stream is copied into the request stream. The request stream is
                    // closed to finish the upload. The local stream is then closed and dropped, so
                    // the same image is not sent again.
                    PushDataL(ImagenArticulo1, e.Result);
                    e.Result.Close();
                    ImagenArticulo1.Close();
                    ImagenArticulo1 = null;
                });

                webClient.OpenWriteAsync(uriBuilder.Uri);
                // The flag is set as soon as the write is started, before the upload has
                // completed.
                _grabadoReciente = true;
            }

            if (!string.IsNullOrEmpty(ArticuloActual.RutaImagen2) && ImagenArticulo2 != null)
            {
                Uri s = new Uri(Tools.ServerUri() + "Inventarios/RecuperaImagenesArticulo");
                UriBuilder uriBuilder = new UriBuilder(s);
                uriBuilder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idArticulo={2}&nombreImagen={3}&numero={4}",
                    idEmpresa, idSucursal, ArticuloActual.Id, ArticuloActual.RutaImagen2, 2);
                WebClient webClient = new WebClient();

                webClient.OpenWriteCompleted += new OpenWriteCompletedEventHandler((object sender, OpenWriteCompletedEventArgs e) =>
                {
                    PushDataL(ImagenArticulo2, e.Result);
                    e.Result.Close();
                    ImagenArticulo2.Close();
                    ImagenArticulo2 = null;
                });

                webClient.OpenWriteAsync(uriBuilder.Uri);
                _grabadoReciente = true;
            }

            if (!string.IsNullOrEmpty(ArticuloActual.RutaImagen3) && ImagenArticulo3 != null)
            {

                Uri s = new Uri(Tools.ServerUri() + "Inventarios/RecuperaImagenesArticulo");
                UriBuilder uriBuilder = new UriBuilder(s);
                uriBuilder.Query = String.Format("idEmpresa={0}&idSucursal={1}&idArticulo={2}&nombreImagen={3}&numero={4}",
                    idEmpresa, idSucursal, ArticuloActual.Id, ArticuloActual.RutaImagen3, 3);
                WebClient webClient = new WebClient();
                webClient.OpenWriteCompleted += new OpenWriteCompletedEventHandler((object sender, OpenWriteCompletedEventArgs e) =>
                {
                    PushDataL(ImagenArticulo3, e.Result);
                    e.Result.Close();
                    ImagenArticulo3.Close();
                    ImagenArticulo3 = null;
                });

                webClient.OpenWriteAsync(uriBuilder.Uri);
                _grabadoReciente = true;
            }
        }
        /// <summary>
        /// Copies input to output in 4096-byte blocks until Read returns 0. Neither stream is
        /// closed here; callers do that.
        /// </summary>
        private void PushDataL(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];

            // The copy starts from the beginning even if the stream was already read, for example
            // to preview the image. The input stream must therefore support seeking.
            input.Position = 0;
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, read);
            }
        }
        /// <summary>
        /// Asks the server where image number numero of an article is stored. That image is then
        /// shown in the matching picture box. Nothing is requested when nombreArchivo is null or
        /// empty.
        /// </summary>
        private void MostrarImagen(string nombreArchivo, int IdEmpresa, int IdSucursal, long IdArticulo, int numero = 1)
        {

            if (!string.IsNullOrEmpty(nombreArchivo))
            {
                AjaxRequest Request = new AjaxRequest();
                Request.Uri = "Inventarios/MostrarImagenArticulosSL";
                Request.Params = new Dictionary<string, object>();
                Request.Params.Add("nombre", nombreArchivo);
                Request.Params.Add("idEmpresa", IdEmpresa);
                Request.Params.Add("idSucursal", IdSucursal);
                Request.Params.Add("idArticulo", IdArticulo);
                Request.Params.Add("numero", numero);
                Request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    if (a.Error == null && a.Result != "")
                    {
                        BitmapImage imagen = new BitmapImage();
                        // The server returns the path with '|' as the separator. It is turned into
                        // a URL path and appended to the server URI.
                        string RutaRecuperada = a.Result.Replace('|', '/');

                        try
                        {
                            imagen = new BitmapImage(new Uri(Tools.ServerUri() + RutaRecuperada, UriKind.RelativeOrAbsolute));

                            if (imagen != null)
                            {
                                // Only slots 1 to 3 have picture boxes; any other number loads
                                // nothing visible.
                                switch (numero)
                                {

                                    case 1:
                                        imgArticulo1.Source = imagen;
                                        break;
                                    case 2:
                                        imgArticulo2.Source = imagen;
                                        break;
                                    case 3:
                                        imgArticulo3.Source = imagen;
                                        break;

                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar("No se encontro el Archivo de la imagen # " + numero + "  o esta dañado ",
                                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ee, rr) =>
                                    {
                                        throw new Exception("Error al Cargar la Imagen Numero : " + numero.ToString());
                                    }));
                            }
                        }
                        catch (Exception ex)
                        {
                            // If building the image from the returned path fails, the user is
                            // warned. Accepting the warning then raises an exception carrying the
                            // image number and the original message.
                            CajaAlerta.Mostrar("El Archivo de la imagen # " + numero + " no se encontro o esta dañado ",
                                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ee, rr) =>
                                    {
                                        throw new Exception("Error al Cargar la Imagen Numero : " + numero.ToString() + " " + ex.Message);
                                    }));
                        }





                    }
                });
                Request.Request(null, null);
            }
        }
        /// <summary>
        /// Shows an image straight from a local stream in slot numero (1–3) without contacting the
        /// server. Decoding happens in SetSource.
        /// </summary>
        private void MostrarImagenLocal(Stream stream, int numero)
        {

            try
            {
                BitmapImage imagen = new BitmapImage();

                imagen.SetSource(stream);
                switch (numero)
                {
                    case 1:
                        imgArticulo1.Source = imagen;
                        break;
                    case 2:
                        imgArticulo2.Source = imagen;
                        break;
                    case 3:
                        imgArticulo3.Source = imagen;
                        break;
                }
            }
            catch
            {
                // Whatever failed is replaced by an exception naming only the image number.
                throw new Exception("Error al Cargar la Imagen Numero : " + numero.ToString());
            }


        }
        /// <summary>
        /// Opens the automatic production-series setup, which needs a saved article id. The link
        /// only acts while cajaCheck3 is checked.
        /// </summary>
        private void lnkConfiguracionSeries_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (cajaCheck3.IsChecked)
            {
                if (ArticuloActual.Id != 0)
                {
                    PopupConfigurarSeriesparaProduccion popSeries = new PopupConfigurarSeriesparaProduccion(ArticuloActual.Id, txtClave.Text, txtNombre.Text, cboEmpresas.SelectedId, cboSucursales.SelectedId, PaginaPrincipal.DatosConexion.idUsuario);
                    popSeries.Show();
                }
                else
                {
                    // An unsaved article has Id 0. The user is told to save first, and focus moves
                    // to the Save button.
                    CajaAlerta.Mostrar("Primero de guardar el Artículo, para definir la estructura de series automaticas para producción",
                 enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler((aa, rr) =>
                 {
                     this.ObtenerBarraBotones().FocoBoton = enumTipoBoton.Guardar;
                 }));
                }
            }
        }
        /// <summary>
        /// The series-configuration link is shown only while the checkbox is checked.
        /// </summary>
        private void cajaCheck3_Click(object sender, EventArgs e)
        {
            if (cajaCheck3.IsChecked)
            {
                lnkConfiguracionSeries.Visibility = Visibility.Visible;
            }
            else
            {
                lnkConfiguracionSeries.Visibility = Visibility.Collapsed;
            }
        }
        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {

        }
        private void txtNiveldeServiciodelProveedorAsignado_Loaded(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Opens the per-branch minimum/maximum/reorder-point capture for the current article. The
        /// abriendo flag blocks a second popup until the first one closes.
        /// </summary>
        private void lnkCapturadeMMPRPorArticulo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            //nuevo artículos minimomaximo por sucursal
            if (!abriendo)
            {
                abriendo = true;
                // Company and branch come from the session connection data, not from the page's
                // combo boxes.
                ArticulosMinimoMaximoPtoReordenPorSucursal popup = new ArticulosMinimoMaximoPtoReordenPorSucursal(
                    Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,
                    this.cboCuentaSA.SelectedId, this.ArticuloActual.Id, this.ArticuloActual.Clave, this.ArticuloActual.Nombre);
                popup.CerroVentana += new EventHandler((s, a) =>
                {
                    // The popup's sender text is written into txtMargenUtilidad, and the toolbar
                    // is marked as modified so the change can be saved.
                    this.txtMargenUtilidad.Text = s.ToString();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                });
                popup.Closed += new EventHandler((s, a) =>
                {
                    abriendo = false;
                });
                popup.Show();
            }
        }

        /// <summary>
        /// After a "Si" answer, image 1 is removed from the article. The path is cleared, a
        /// placeholder picture is shown and the toolbar is marked modified. Saving is what persists
        /// the removal.
        /// </summary>
        private void lnkLimpiaImagen1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("Quitar la imagen asignada"
                , enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Si_No, new EventHandler((js, rr) =>
                {
                    if (js.ToString() == "Si")
                    {
                        ArticuloActual.RutaImagen1 = "";
                        imgArticulo1.Source = new BitmapImage(new Uri(@"/SuperADMINISTRADOR.UI;component/Images/SinImagen4.png", UriKind.RelativeOrAbsolute));
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                }));
        }

    }
}
