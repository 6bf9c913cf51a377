/*
 * Opens a generic search window for an entity type and copies the picked entity back into the
 * caller's controls. FiltrarBusqueda reacts to F2 by building an AdministradorPersistencia for the
 * requested type. It hooks that manager's ResultadoBusqueda event to write the chosen entity's
 * value into a text box, then calls MostrarBusquedaGenerica. That static method gets the columns
 * and icons for the type, configures and shows a BusquedaGenerica window over the same manager,
 * and for ArticuloServicio adds an F8 shortcut that asks the server for the selected article's
 * image and shows it in a popup. The manager's Entidad holds the selection that every handler
 * reads.
 */
using System;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Utilerias;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public partial class ServiciosBusquedaGenerica
    {
        #region Métodos Estáticos
        /// <summary>
        /// Builds, shows and returns the search window; resultadoBusqueda receives the selected
        /// entity as its sender rather than the persistence manager.
        /// </summary>
        public static BusquedaGenerica MostrarBusquedaGenerica(AdministradorPersistencia _AP, string NombreArchivoExcel, string filtroEsp = "",
            EventHandler _cerrar = null, bool BuscarAlCargar = false, EventHandler resultadoBusqueda = null, string campoOrdenar = null, string busquedaInicial = "")
        {
            ListaColumnaBusqueda columnas = new ListaColumnaBusqueda();
            string iconoNombrePropio = "";
            string iconoEntidad = "";
            // The full type name is kept as a string so the ArticuloServicio check further down
            // can compare it by name.
            string tipoEntidad = _AP.TipoEntidad.ToString();
            // Fills the column list and the entity and proper-name icon values for the entity
            // type, passing filtroEsp along.
            ObtenerColumnasTipoLista(_AP.TipoEntidad, out columnas, out iconoEntidad, out iconoNombrePropio, filtroEsp);
            // When no proper-name icon value comes back, the filter text itself becomes the
            // window's FiltroTipo.
            if (string.IsNullOrEmpty(iconoNombrePropio))
                iconoNombrePropio = filtroEsp;
            if (_AP != null)
            {
                // Forwards the search result to the caller's resultadoBusqueda handler, passing
                // the selected Entidad as sender.
                _AP.ResultadoBusqueda += (s, a) =>
                {
                    if (resultadoBusqueda != null)
                        resultadoBusqueda(_AP.Entidad, new EventArgs());

                    // Clearing the captured delegate makes the forward happen at most once, even
                    // if the manager raises ResultadoBusqueda again.
                    resultadoBusqueda = null;
                };
            }
            BusquedaGenerica _ventanaBusqueda = new BusquedaGenerica(_AP, busquedaInicial);
            _ventanaBusqueda.CampoOrdenar = campoOrdenar;
            // The entity icon path is resolved as a relative URI.
            _ventanaBusqueda.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(iconoEntidad, UriKind.Relative)) };
            _ventanaBusqueda.NombreArchivoExcel = NombreArchivoExcel;
            _ventanaBusqueda.Columnas = columnas;
            _ventanaBusqueda.FiltroTipo = iconoNombrePropio;
            _ventanaBusqueda.BuscarAlCargar = BuscarAlCargar;

            // Only article searches get the F8 image preview.
            if (tipoEntidad == "SuperADMINISTRADOR.UI.Core.ArticuloServicio")
            {
                _ventanaBusqueda.GridKeyDown += (se, ar) =>
                {
                    // The GridKeyDown sender carries the pressed key, so it is cast to Key here.
                    if ((System.Windows.Input.Key)se == System.Windows.Input.Key.F8)
                    {
                        // The article key is captured now so the popup title can still show it
                        // when the asynchronous reply arrives.
                        string claveArticulo = (_ventanaBusqueda.Grid.ItemSeleccionado as ArticuloServicio).Clave;
                        // Articles with no first image path are skipped, and F8 does nothing for
                        // them.
                        if ((_ventanaBusqueda.Grid.ItemSeleccionado as ArticuloServicio).RutaImagen1 != null)
                        {
                            string rutaImagen = (_ventanaBusqueda.Grid.ItemSeleccionado as ArticuloServicio).RutaImagen1.ToString();
                            int idEmpresa = (_ventanaBusqueda.Grid.ItemSeleccionado as ArticuloServicio).Empresa.Id;
                            int idSucursal = (_ventanaBusqueda.Grid.ItemSeleccionado as ArticuloServicio).Sucursal.Id;
                            long idArticulo = (_ventanaBusqueda.Grid.ItemSeleccionado as ArticuloServicio).Id;
                            // A path that is present but empty also skips the request.
                            if (!string.IsNullOrEmpty(rutaImagen))
                            {
                                AjaxRequest _req = new AjaxRequest();
                                _req.Uri = "Inventarios/MostrarImagenArticulosSL";
                                _req.Params = new Dictionary<string, object>();
                                _req.Params.Add("nombre", rutaImagen);
                                _req.Params.Add("idEmpresa", idEmpresa);
                                _req.Params.Add("idSucursal", idSucursal);
                                _req.Params.Add("idArticulo", idArticulo);
                                _req.Params.Add("numero", 1);
                                _req.AjaxResponse += (s, a) =>
                                {
                                    // Failed requests and empty replies show nothing.
                                    if (a.Error == null && a.Result != "")
                                    {
                                        BitmapImage imgAGen = new BitmapImage();
                                       
                                        // Each '|' in the reply is swapped for '/' before the path
                                        // is appended to the server address; for example a|b.jpg
                                        // becomes a/b.jpg.
                                        string rutaParsearCaracteras = a.Result.Replace('|', '/');
                                        try
                                        {
                                            // If building the URI or image throws, the catch below
                                            // shows the popup with an empty image and a generic
                                            // title instead.
                                            imgAGen = new BitmapImage(new Uri(Tools.ServerUri() + rutaParsearCaracteras, UriKind.Relative));
                                            if (imgAGen != null)
                                            {
                                                var ventana = new Inventario.PopupImagenAsignadoMaximizar(imgAGen, "Seleccionado : " + claveArticulo);
                                                ventana.Show();
                                            }
                                        }
                                        catch
                                        {
                                            var ventana = new Inventario.PopupImagenAsignadoMaximizar(new BitmapImage(), "Articulo seleccionado");
                                            ventana.Show();
                                        }
                                    }
                                };
                                // Sends the request; the response handler above runs when the
                                // reply comes back.
                                _req.Request(null, null);
                            }
                        }
                    }
                };
            }
            // The window is shown before Closed is hooked, so _cerrar is attached only once the
            // window is already open.
            _ventanaBusqueda.Show();
            if (_cerrar != null)
            {
                _ventanaBusqueda.Closed += (s, a) =>
                {
                    _cerrar(s, a);
                };
            }
            return _ventanaBusqueda;
        }

        /// <summary>
        /// On F2, opens the generic search for tipo and writes the chosen entity's value into caja,
        /// either replacing or appending to its text; any other key does nothing. propiedad names
        /// the property read by reflection, nivel picks a space-separated segment for level-based
        /// types, and the delimiters wrap article values.
        /// </summary>
        public string FiltrarBusqueda(Key k, Type tipo, CajaTexto caja, bool concatenar = true, EventHandler callback = null, string propiedad = "Clave", int nivel = 0,
            string filtroEsp = "", bool BuscarAlCargar = false, string delimitadorIzq = "", string delimitadorDer = "", string campoOrdenar = null, string busquedaInicial = "")
        {
            string buscarEn = string.Empty;

            ListaColumnaBusqueda columnas = new ListaColumnaBusqueda();

            if (k.Equals(Key.F2))
            {
                // A fresh persistence manager is made on each F2 press, so each search keeps its
                // own Entidad and handlers.
                AdministradorPersistencia APGenerico = new AdministradorPersistencia()
                {
                    TipoEntidad = tipo,
                    TipoEntidadLista = ObtenerTipoLista(tipo),
                    PropiedadClave = propiedad
                };

                // Runs when the user picks an entity; it reads the entity's value by reflection
                // and writes it into caja.
                APGenerico.ResultadoBusqueda += (s, a) =>
                {
                    string filtro = string.Empty;
                    string nivelText = string.Empty;
                    // Types whose values are space-separated level codes; for these only one
                    // segment is written, chosen by nivel.
                    List<Type> tiposEspeciales = 
                        new List<Type>() { 
                            typeof(SuperADMINISTRADOR.UI.Core.CuentaTesoreriaNivel),
                            typeof(SuperADMINISTRADOR.UI.Core.Linea),
                            typeof(SuperADMINISTRADOR.UI.Core.CuentaContable),
                            typeof(SuperADMINISTRADOR.UI.Core.CentroCosto),
                            typeof(SuperADMINISTRADOR.UI.Core.ConceptoGasto),
                            typeof(SuperADMINISTRADOR.UI.Core.ActivoFijo),
                            typeof(SuperADMINISTRADOR.UI.Core.LineaComision),
                        };
                    
                    if (caja != null)
                    {
                        // Replaces the text when the box is empty or concatenar is false;
                        // otherwise the else branch below appends to it.
                        if (string.IsNullOrEmpty(caja.Text) || concatenar == false)
                        {
                            if (tiposEspeciales.Contains(tipo))
                            {
                                nivelText = APGenerico.Entidad.GetType().GetProperty(propiedad).GetValue(APGenerico.Entidad, null).ToString();
                                // With propiedad Nombre the whole value is used without splitting.
                                if (propiedad == "Nombre")
                                {
                                    caja.Text = nivelText;
                                }
                                else
                                {
                                    if (nivelText.Length > 0)
                                    {
                                        // Example: nivelText "3 12 5" with nivel 2 splits into
                                        // three parts, so the second part "12" is parsed and
                                        // written as 12; int.Parse also drops leading zeros, so
                                        // "007" becomes 7. A single segment with nivel 1 takes
                                        // this first branch.
                                        if (nivelText.TrimEnd().Split(new char[] { ' ' }).Length == 1 && nivel == 1)
                                        {
                                            caja.Text = int.Parse(nivelText.Split(new char[] { ' ' })[0]).ToString();
                                        }
                                        else
                                            if (nivelText.TrimEnd().Split(new char[] { ' ' }).Length >= nivel)
                                            {
                                                caja.Text = int.Parse(nivelText.Split(new char[] { ' ' })[nivel - 1]).ToString();
                                            }
                                    }
                                }
                            }
                            else if (tipo == typeof(ArticuloServicio))
                            {
                                // Article values are wrapped in the delimiters, so delimiters '
                                // and ' turn ABC into 'ABC'.
                                caja.Text =  delimitadorIzq + APGenerico.Entidad.GetType().GetProperty(propiedad).GetValue(APGenerico.Entidad, null).ToString() + delimitadorDer;
                            }
                            else if (tipo == typeof(SerieFolioDocumento))
                            {
                                // Series-folio documents and point cards write Serie or
                                // CodigoTarjeta, whatever propiedad says.
                                caja.Text = APGenerico.Entidad.GetType().GetProperty("Serie").GetValue(APGenerico.Entidad, null).ToString();
                            }
                            else if (tipo == typeof(TarjetaDePuntos))
                            {
                                caja.Text = APGenerico.Entidad.GetType().GetProperty("CodigoTarjeta").GetValue(APGenerico.Entidad, null).ToString();
                            }
                            else
                            {
                                caja.Text = APGenerico.Entidad.GetType().GetProperty(propiedad).GetValue(APGenerico.Entidad, null).ToString();
                            }
                        }
                        else
                        {
                            // Appending follows the replacing branch but joins with a comma, so
                            // existing text "3" plus level value 12 gives "3,12".
                            if (tiposEspeciales.Contains(tipo))
                            {
                                nivelText = APGenerico.Entidad.GetType().GetProperty(propiedad).GetValue(APGenerico.Entidad, null).ToString();
                                if (propiedad == "Nombre")
                                {
                                    caja.Text = nivelText;
                                }
                                else
                                {
                                    if (nivelText.Length > 0)
                                    {
                                        if (nivelText.TrimEnd().Split(new char[] { ' ' }).Length == 1 && nivel == 1)
                                        {
                                            caja.Text = caja.Text + "," + int.Parse(nivelText.Split(new char[] { ' ' })[0]).ToString();
                                        }
                                        else
                                            if (nivelText.TrimEnd().Split(new char[] { ' ' }).Length >= nivel)
                                            {
                                                caja.Text = caja.Text + "," +
                                                    int.Parse(nivelText.Split(new char[] { ' ' })[nivel - 1]).ToString();
                                            }
                                    }
                                }
                            }
                            else if(tipo == typeof(ArticuloServicio))
                            {
                                // Article values are appended with only the delimiters and no
                                // comma, so 'A' plus B with ' delimiters gives 'A''B'.
                                caja.Text = caja.Text + delimitadorIzq  + APGenerico.Entidad.GetType().GetProperty(propiedad).GetValue(APGenerico.Entidad, null).ToString()+delimitadorDer;
                            }
                            else if (tipo == typeof(SerieFolioDocumento))
                            {
                                // Point cards have no branch when appending, so they fall to the
                                // general case below and use propiedad.
                                caja.Text = caja.Text + "," + APGenerico.Entidad.GetType().GetProperty("Serie").GetValue(APGenerico.Entidad, null).ToString();
                            }
                            else
                            {
                                caja.Text = caja.Text + "," + APGenerico.Entidad.GetType().GetProperty(propiedad).GetValue(APGenerico.Entidad, null).ToString();
                            }
                            
                        }
                        // Focus goes back to the box once its text has been written.
                        caja.Foco(100);
                    }
                    // The callback receives the selected entity as its sender.
                    if (callback != null)
                    {
                        callback(APGenerico.Entidad, null);
                    }
                };
                // tipo.Name becomes the Excel file name. The close handler calls callback again
                // and refocuses the box, so a caller can be invoked both on selection and on
                // closing.
                MostrarBusquedaGenerica(APGenerico, tipo.Name, filtroEsp, (s, a) =>
                {
                    if (callback != null)
                    {
                        callback(APGenerico.Entidad, null);
                    }
                    if (caja != null)
                    {
                        caja.Foco(100);
                    }
                }, BuscarAlCargar, campoOrdenar: campoOrdenar,busquedaInicial: busquedaInicial);
            }
            return buscarEn;
        }
        #endregion
    }
}
