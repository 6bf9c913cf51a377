/*
 * Maintains the detail rows of one price list in a Silverlight page: the user picks a list, loads
 * its articles with optional filters, edits company, branch, article key, cost and price per grid
 * row, and saves the rows back through AJAX calls. Row edits go through the grid's edit events
 * into TerminoEditarCelda, which resolves the article through BuscarArticuloEnListaPrecio and,
 * when the list has no entry for it, through BuscarArticulo. Bulk tools recalculate prices by
 * percentage, by amount or from a new cost; they also copy the rows to another list, import a
 * file, export to Excel and delete rows. Boolean fields guard against overlapping server calls,
 * and settings read once at load decide whether cost is editable and what happens to other lists
 * after a save.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Text;
using System.Linq;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class MantenimientoListaDePrecio : PaginaBase
    {
        #region --------Variables Privadas-----------
        /// <summary>
        /// Set at the end of the first Loaded pass so the event wiring below runs only once even if
        /// Loaded fires again.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// Filled by the asynchronous reply of ObtenerMascaraCapturaClave; until that reply arrives
        /// it stays empty and TerminoEditarCelda takes the branch that uses the typed key without
        /// masking.
        /// </summary>
        string _mascaraArticulo = "";
        /// <summary>
        /// Price the server returned for the row being edited; column 6 compares its edited text
        /// with this value formatted as "#,##0.00" to set the row's Editado flag.
        /// </summary>
        decimal _precio;
        /// <summary>
        /// Copied from the esCopia argument at the start of GrabarMantenimientoListaPrecio and read
        /// in the save reply to choose between the copy message and the other-lists flow.
        /// </summary>
        bool _copeandoLista;
        /// <summary>
        /// True from the Actualizar click until the timer callback has replaced the grid data; a
        /// second click in that window does nothing.
        /// </summary>
        bool _actualizando;
        /// <summary>
        /// Parsed from position 0 of the settings reply; when true, a successful save leads on to
        /// updating other price lists.
        /// </summary>
        bool _modifOtrasListas;
        /// <summary>
        /// Parsed from position 2 of the settings reply; picks the percentage-increment popup
        /// instead of the plain list popup in MotrarPantallaCambioOtraLista.
        /// </summary>
        bool _modifOtrasListasDifPrecio;
        /// <summary>
        /// Comma-separated list texts compared with the selected list's text to show or collapse
        /// btnEliminar; while it is empty the button's visibility is left as it is.
        /// </summary>
        string _modifListaParaEliminar = "";
        /// <summary>
        /// Parsed from position 1 of the settings reply; when true, column 5 (cost) becomes
        /// editable and receives focus after an article lookup instead of column 6.
        /// </summary>
        bool _modifCosto;
        /// <summary>
        /// Guards GrabarMantenimientoListaPrecio so a second save is ignored until the server reply
        /// clears it.
        /// </summary>
        bool _grabando;
        /// <summary>
        /// Set while BuscarArticuloEnListaPrecio waits for the server; blocks a new lookup and
        /// stops the price-versus-cost check in column 6 from running mid-lookup.
        /// </summary>
        bool _buscandoArticulo;
        bool _mostrarExistenciaConsultaporArticulos;
        /// <summary>
        /// Parsed from position 6 of the settings reply; when true the other-lists popup opens
        /// after every save without asking, and the flag is also passed into
        /// PopupListaPrecioModificar.
        /// </summary>
        bool _cambioPrecioOtraLPObligatorio;
        /// <summary>
        /// Parsed from position 4 of the settings reply when present; a non-zero value becomes the
        /// letter count passed to the article search in ObtenerBusquedaArticulos.
        /// </summary>
        int _cuentaInventarioExistenciaConsultaporArticulos = 0;
        #endregion

        #region --------Eventos Internos-----------
        /// <summary>
        /// Looks up the enclosing PaginaBase through the parent chain on each access, so it is null
        /// when the page is not hosted; the Loaded handler tests for that before wiring.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase { get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); } }
        /// <summary>
        /// Host shell found through the parent chain; supplies AbrirPantalla and the user's
        /// permission strings used in filters and lookups.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal { get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }
        #endregion

        #region --------Constructor-----------
        /// <summary>
        /// Only the filter search boxes and their focus chain are wired here; the grid, buttons and
        /// toolbar are wired in the Loaded handler, which relies on PaginaBase found through the
        /// parent chain.
        /// </summary>
        public MantenimientoListaDePrecio()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ListaDePrecio_Loaded);

            #region Busquedas Genericas
            // One generic search service is shared by the three filter boxes; each key press
            // passes the key, the entity type to search and the box that receives the choice.
            var busgen = new ServiciosBusquedaGenerica();
            txtFiltroProveedor.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                busgen.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true);
            };
            txtFiltroMoneda.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                busgen.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda, true);
            };
            txtFiltroCategoria.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                busgen.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria, true);
            };
            #endregion

            #region Linteo de Filtros
            // Builds the forward and backward focus chain: price list combo, then lines filter,
            // then tax filter, and back the same way.
            cboListadePrecio.ControlSiguiente = txtFiltroLineas;
            cboListadePrecio.OnControlAdelante += delegate(object s, EventArgs a) { txtFiltroLineas.Focus(); };
            txtFiltroLineas.TipoNivel = enumTipoNivel.Linea;
            txtFiltroLineas.ControlAnterior = cboListadePrecio;
            txtFiltroLineas.OnControlAtras += delegate(object s, EventArgs a) { cboListadePrecio.Foco(); };
            txtFiltroLineas.ControlSiguiente = txtFiltroImpuesto;
            txtFiltroLineas.AntesControlAdelante += delegate(object s, EventArgs a) { txtFiltroImpuesto.Focus(); };
            txtFiltroImpuesto.ControlAnterior = txtFiltroLineas;
            txtFiltroImpuesto.OnControlAtras += delegate(object s, EventArgs a) { txtFiltroLineas.Focus(); };
            #endregion

        }
        #endregion
        #region --------evento on loaded-----------

        /// <summary>
        /// The toolbar print button opens the price list verifier screen in the shell rather than
        /// printing this page.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e) { PaginaPrincipal.AbrirPantalla("Verificador de Listas de Precios"); }

            /// <summary>
            /// Runs the page setup once: hooks host page events, requests the article key mask,
            /// wires grid, button and focus handlers, configures the toolbar, fills the bulk combos
            /// and requests the global settings.
            /// </summary>
            private void ListaDePrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                #region <<-- Eventos de la página base
                if (PaginaBase != null)
                {
                    // When the host form finishes loading, RequestManager_FormComplete clears the
                    // grid and reloads the price list combo filtered by the user's permitted
                    // lists.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.AyudaPagina = "Ayuda02-17-1Ventas-Mmto-ListaPrecio.htm";
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                }
                #endregion
                #region funciones del inicio
                // The mask arrives asynchronously; key edits made before the reply are handled as
                // unmasked.
                ServiciosArticulo.ObtenerMascaraCapturaClave(
                     new EventHandler(delegate(object mascara, EventArgs aa)
                 {
                     _mascaraArticulo = mascara.ToString();
                 }));

                #endregion

                #region EVENTOS DE LA PANTALLA
                txtPrecioCostoPorc.LostFocus += new RoutedEventHandler(txtPrecioCostoPorc_LostFocus);
                txtPrecioCostoPesos.LostFocus += new RoutedEventHandler(txtPrecioCostoPesos_LostFocus);
                // Tells the grid which row and list types to create, so FuenteDatos and
                // ItemSeleccionado can be cast to these types throughout the page.
                gridDetalle.TipoEntidadCaptura = typeof(MantenimientoDetalleDeListaDePrecio);
                gridDetalle.TipoEntidadCapturaLista = typeof(ListaMantenimientoDetalleDeListaDePrecio);
                gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
                gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
                gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
                gridDetalle.EditorKeyDown += new KeyEventHandler(gridDetalle_EditorKeyDown);
                gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
                gridDetalle.HipervinculoColumnaClic += new EventHandler(gridDetalle_HipervinculoColumnaClic);
                gridDetalle.ElementoSeleccionadoCombo += new EventHandler(gridDetalle_ElementoSeleccionadoCombo);
                gridDetalle.CajaTexto_SeleccionListaCatalogo += new EventHandler(gridDetalle_CajaTexto_SeleccionListaCatalogo);
                cboListadePrecio.ElementoSeleccionado += new EventHandler(cboListadePrecio_ElementoSeleccionado);
                btnConsultar.Boton_Click += new EventHandler(btnConsultar_Boton_Click);
                btnActualizar.Boton_Click += new EventHandler(btnActualizar_Boton_Click);
                btnCopiar.Boton_Click += new EventHandler(btnCopiar_Boton_Click);
                txtArticuloNoEncontrados.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtArticuloNoEncontrados_CajaTexto_KeyDown);
                cboPrecioCostoPesos.ElementoSeleccionado += new EventHandler(cboPrecioCostoPesos_ElementoSeleccionado);
                cboListaPrecioCopia.ElementoSeleccionado += new EventHandler(cboListaPrecioCopia_ElementoSeleccionado);
                #endregion

                #region Eventos Foco
                // Forward navigation from the two bulk value boxes moves focus to the matching
                // Precio/Costo combo.
                txtPrecioCostoPorc.OnControlAdelante += new EventHandler(txtPrecioCostoPorc_OnControlAdelante);
                txtPrecioCostoPesos.OnControlAdelante += new EventHandler(txtPrecioCostoPesos_OnControlAdelante);

                #endregion

                // InicializarAP uses PaginaBase without a null test, so it depends on the page
                // already sitting inside its host.
                InicializarAP();   
                fileUploader.TerminoSubirArchivos += new EventHandler(fileUploader_TerminoSubirArchivos);
                CargarCombos();
                // The Up event is marked handled and the action is bound to the Down event, so a
                // click acts once on button press.
                btnExportarXls.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
                {
                    a.Handled = true;
                };
                btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_Boton_Click);
                btnEliminar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
                {
                    a.Handled = true;
                };
                btnEliminar.MouseLeftButtonDown += new MouseButtonEventHandler(btnEliminar_MouseLeftButtonDown);
                // Settings arrive asynchronously; until then every configuration flag keeps its
                // default of false or zero.
                BuscarOpcionesEspeciales();
                _loaded = true;
            }
        }

        /// <summary>
        /// The sender is an object array: element 0 is the column, element 1 the chosen catalog
        /// value. Only a pick from the article catalog starts a lookup, using the company in column
        /// 1 and the branch in column 2.
        /// </summary>
        private void gridDetalle_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            ColumnaGrid col = (ColumnaGrid)((object[])sender)[0];
            if (col.NombreEntidad == "tblArticulos")
            {
                string artiuclo = ((object[])sender)[1].ToString();
                BuscarArticuloEnListaPrecio(artiuclo, ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId);
            }
        }

        /// <summary>
        /// Branch id for which the column 3 article catalog was last reloaded; picking the same
        /// branch again skips the reload.
        /// </summary>
        int idultimasucursal = 0;
        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            if ((sender as ComboText).NombreEntidad == "Sucursal" && idultimasucursal != (sender as ComboText).SelectedId)
            {
                idultimasucursal = (sender as ComboText).SelectedId;
                // Scopes the article catalog in column 3 to the company and branch now chosen in
                // columns 1 and 2 before reloading it.
                gridDetalle.Columnas[3].IdEmpresa = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId;
                gridDetalle.Columnas[3].IdSucursal = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId;
                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).CargarCatalogo();
            }
        }
        #endregion

        #region --------Eventos de los controles-----------
        /// <summary>
        /// Deletes every loaded article from the selected list after two confirmations; the busy
        /// indicator turns on only after the second Yes, and the reply re-runs the query so the
        /// grid shows what remains.
        /// </summary>
        private void btnEliminar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            #region confirmacion
            CajaAlerta.Mostrar("¿Desea eliminar todos los registros cargados en pantalla?.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs ee)
            {
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                {
                    #region Listadetalles para eliminar
                    CajaAlerta.Mostrar("Se Perdera el precio de todos los articulo cargados en pantalla de esta lista ¿Desea Continuar?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, delegate(object sss, EventArgs eee)
                    {
                        if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Si))
                        {
                            busy_MantenimientoListaPrecio.IsBusy = true;
                            string Ids = "";
                            // Rows without an article are skipped; ids are joined with commas, so
                            // articles 5 and 9 produce "5,9," before trimming.
                            foreach (MantenimientoDetalleDeListaDePrecio aplicacion in ((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos))
                            {
                                if (aplicacion.Articulo != null)
                                {
                                    Ids = Ids + aplicacion.Articulo.Id.ToString() + ",";
                                }
                            }
                            // Drops the trailing comma, turning "5,9," into "5,9" for the ids
                            // parameter.
                            Ids = Ids.Substring(0, Ids.Length - 1);
                            AjaxRequest request = new AjaxRequest()
                            {
                                Uri = "Compras/EliminarlosDetallesMantenimientoListaPrecioSL",
                                Params = new Dictionary<string, object>() { { "ids", Ids }, { "idListaDePrecio", cboListadePrecio.SelectedId } }
                            };
                            request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                            {
                                busy_MantenimientoListaPrecio.IsBusy = false;
                                ObtenerDatos();
                            });
                            request.Request();
                        }
                        else if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.No))
                        {
                            busy_MantenimientoListaPrecio.IsBusy = false;
                        }
                    });
                    #endregion
                }
                else if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.No))
                {
                    busy_MantenimientoListaPrecio.IsBusy = false;
                }
            });
            #endregion
        }

        /// <summary>
        /// The sender is an array of editor and column index. Columns 1 and 2 are company and
        /// branch combos, 9 and 10 are date controls, and the rest are text boxes; the date control
        /// is not forwarded, and TerminoEditarCelda has no case for 9 or 10.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            CajaTexto CajaTextoGenerica = new CajaTexto();
            ComboText ComboBoxGenerica = new ComboText();
            ctrlFecha ctrlFechaGenerica = new ctrlFecha();

            if (int.Parse(((object[])sender)[1].ToString()) == 2 || int.Parse(((object[])sender)[1].ToString()) == 1)
            {
                ComboBoxGenerica = (ComboText)((object[])sender)[0];
            }
            else if (int.Parse(((object[])sender)[1].ToString()) == 10 || int.Parse(((object[])sender)[1].ToString()) == 9)
            {
                ctrlFechaGenerica = (ctrlFecha)((object[])sender)[0];
            }
            else
            {
                CajaTextoGenerica = (CajaTexto)((object[])sender)[0];
            }
            TerminoEditarCelda(CajaTextoGenerica, ComboBoxGenerica, int.Parse(((object[])sender)[1].ToString()));
        }

        /// <summary>
        /// Blocks committing a row unless company and branch are chosen, the article key is filled
        /// and the price text in column 6 is neither empty nor "0"; a price of "0.00" is a
        /// different string and passes this test.
        /// </summary>
        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            gridDetalle.CancelarEdicion = true;
            if (((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId != 0 && ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId != 0 && !string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text) && (!string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text) && ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text != "0"))
            {
                gridDetalle.CancelarEdicion = false;
            }
        }

        /// <summary>
        /// The sender carries the 1-based row number and the clicked column; column 0 deletes that
        /// row's article from the list, column 12 prepares and opens the price history report.
        /// </summary>
        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {

            busy_MantenimientoListaPrecio.IsBusy = true;
            // Converts the 1-based row number to the index into FuenteDatos, so row 1 reads
            // element 0.
            int renglon = int.Parse(((object[])sender)[0].ToString()) - 1;
            if (((object[])sender)[1].ToString() == "0")
            {
                // Two confirmations are needed before the server call; answering No to either
                // clears the busy indicator set above.
                CajaAlerta.Mostrar("Desea eliminar el registro", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs ee)
                {
                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                    {
                        #region Listadetalles para eliminar
                        CajaAlerta.Mostrar("Se Perdera el precio del articulo en esta lista ¿Desea Continuar?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, delegate(object sss, EventArgs eee)
                        {
                            if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Si))
                            {
                                AjaxRequest request = new AjaxRequest()
                                {
                                    Uri = "Compras/EliminarDetalleMantenimientoListaPrecioSL",
                                    Params = new Dictionary<string, object>() { { "idArticulo", ((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos)[renglon].Articulo.Id }, { "idListaDePrecio", cboListadePrecio.SelectedId } }
                                };
                                request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                                {
                                    busy_MantenimientoListaPrecio.IsBusy = false;
                                    // Reloads the list in query mode so the deleted row
                                    // disappears.
                                    ObtenerDatos(1);   
                                });
                                request.Request();
                            }
                            else
                            {
                                busy_MantenimientoListaPrecio.IsBusy = false;
                            }
                        });

                        #endregion
                    }
                    else
                    {
                        busy_MantenimientoListaPrecio.IsBusy = false;
                    }
                });
            }

            if (((object[])sender)[1].ToString() == "12")
            {
                // The server stores the article and list as report parameters; the viewer opens
                // only after that reply, so it reads them.
                AjaxRequest request = new AjaxRequest()
                {
                    Uri = "Compras/GuardarParametrosHistoricoPreciosSL",
                    Params = new Dictionary<string, object>() { { "idArticulo", ((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos)[renglon].Articulo.Id }, { "idListaDePrecio", cboListadePrecio.SelectedId } }
                };
                request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    Tools.AbrirVisualizadorReporte(true);
                    busy_MantenimientoListaPrecio.IsBusy = false;
                });
                request.Request();
            }
        }

        /// <summary>
        /// Prepares a new or edited row: requires a selected list, preselects company and branch
        /// when each combo has exactly one entry, reloads the branch combo, clears the label in
        /// column 8, stamps today's date in column 7, sets the promotion date columns and resets
        /// the row's Editado flag.
        /// </summary>
        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            if (cboListadePrecio.SelectedId != 0)
            {
                // With one company the user is sent straight on; with one branch as well focus
                // jumps to the article key, otherwise to the branch combo.
                if (((ComboText)gridDetalle.ObtenerControlColumna(1)).Count == 1)
                {
                    ((ComboText)gridDetalle.ObtenerControlColumna(1)).SeleccionarPrimerItem();
                    ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text = Tools.ObtenerValorPropiedad("Clave", ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem, false).ToString();
                    if (((ComboText)gridDetalle.ObtenerControlColumna(2)).Count == 1)
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).SeleccionarPrimerItem();
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).Text = Tools.ObtenerValorPropiedad("Clave", ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem, false).ToString();
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1);
                    }
                    else
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).Foco(1);
                    }
                }
                else
                {
                    ((ComboText)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                }
                #region recargar combosie
                ((ComboText)gridDetalle.ObtenerControlColumna(2)).Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", new EventHandler(delegate(object s, EventArgs a)
                {
                    // After the branch combo reloads, the company and branch shown in the combos
                    // are copied into the selected row's Empresa and Sucursal, creating them when
                    // null.
                    if (((ComboText)gridDetalle.ObtenerControlColumna(1)).Text != "" && gridDetalle.ItemSeleccionado != null)
                    {

                        if (((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa == null)
                        {
                            ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa = new EmpresaDTO();
                        }


                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem, false).ToString());
                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem, false).ToString());
                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa.Nombre = Tools.ObtenerValorPropiedad("Nombre", ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem, false).ToString();
                    }
                    if (((ComboText)gridDetalle.ObtenerControlColumna(2)).Text != "" && gridDetalle.ItemSeleccionado != null)
                    {

                        if (((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal == null)
                        {
                            ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal = new SucursalDTO();
                        }

                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem, false).ToString());
                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem, false).ToString());
                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal.Nombre = Tools.ObtenerValorPropiedad("Nombre", ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem, false).ToString();
                    }

                }), null, 0.ToString());
                #endregion
                ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(8)).Text = "";
                ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(7)).Text = DateTime.Now.ToShortDateString();
                // Lists whose Extra field reads "Promoción" get editable start and end dates in
                // columns 9 and 10; for other lists both date editors are disabled.
                if ("Promoción" == ((ConsultaGenerica)cboListadePrecio.SelectedItem).Extra)
                {
                    ((ctrlFecha)gridDetalle.ObtenerControlColumna(9)).Habilitar = true;
                    ((ctrlFecha)gridDetalle.ObtenerControlColumna(10)).Habilitar = true;
                }
                else
                {
                    ((ctrlFecha)gridDetalle.ObtenerControlColumna(9)).Habilitar = false;
                    ((ctrlFecha)gridDetalle.ObtenerControlColumna(10)).Habilitar = false;
                }
                if (((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado) != null)
                {
                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Editado = false;
                }
            }
            else
            {
                // Without a list the edit is refused and focus returns to the list combo once the
                // alert is closed.
                CajaAlerta.Mostrar("Debe de indicar la Lista de Precio.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    cboListadePrecio.Foco(0);
                });
                gridDetalle.TerminarEdicion(false);
            }
        }

        /// <summary>
        /// Column hyperlinks open the matching catalog screen through ClicColumnaGridDetalle.
        /// </summary>
        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {

            ClicColumnaGridDetalle(sender);
        }



        /// <summary>
        /// The sender is the column index; F2 in the article key column asks whether the row's
        /// branch shares its catalog and then opens the article search.
        /// </summary>
        void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (((int)sender).Equals(3))
            {
                if (((Key)e.Key).Equals(Key.F2))
                {
                    int Sucursal = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId;
                    VerificarComparteCatalogo(Sucursal);
                }
            }
        }
        #endregion

        #region --------Eventos de los botones-----------
        /// <summary>
        /// On a list change, promotion lists show the date columns at width 70 and others hide them
        /// at width 0; the delete button follows _modifListaParaEliminar, and the grid is emptied
        /// so rows loaded for the previous list are not kept under the new one.
        /// </summary>
        private void cboListadePrecio_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboListadePrecio.SelectedId != 0)
            {
                if ("Promoción" == ((ConsultaGenerica)cboListadePrecio.SelectedItem).Extra)
                {
                    ((gridDetalle.Columnas[9] as ColumnaGrid)).Width = 70;
                    ((gridDetalle.Columnas[10] as ColumnaGrid)).Width = 70;
                }
                else
                {
                    ((gridDetalle.Columnas[9] as ColumnaGrid)).Width = 0;
                    ((gridDetalle.Columnas[10] as ColumnaGrid)).Width = 0;
                }
            }
            if (!string.IsNullOrEmpty(_modifListaParaEliminar))
            {
                // Matches on the combo's displayed text, not its id; for "1,3" the button shows
                // only when the text is exactly "1" or "3".
                string[] listas = _modifListaParaEliminar.Split(',');
                bool mostrar = false;
                foreach (string i in listas)
                {
                    if (cboListadePrecio.Text == i)
                    {
                        mostrar = true;
                        break;
                    }
                }
                if (mostrar)
                {
                    btnEliminar.Visibility = Visibility.Visible;
                }
                else
                {
                    btnEliminar.Visibility = Visibility.Collapsed;
                }
            }
            gridDetalle.FuenteDatos = new ListaMantenimientoDetalleDeListaDePrecio();



        }

        /// <summary>
        /// Enter or Escape hides the not-found articles box and returns focus to the list combo.
        /// </summary>
        private void txtArticuloNoEncontrados_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Escape)
            {
                txtArticuloNoEncontrados.Visibility = Visibility.Collapsed;
                cboListadePrecio.Foco(1);
            }
        }

        /// <summary>
        /// After a file is uploaded, the server processes it into price lists; the reply's message
        /// lists articles it could not match, except for the fixed text the server sends when no
        /// file was chosen.
        /// </summary>
        private void fileUploader_TerminoSubirArchivos(object sender, EventArgs e)
        {
            busy_MantenimientoListaPrecio.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Compras/CargarListasDePrecio",
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_MantenimientoListaPrecio.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // The not-found box is shown on success or failure whenever the message
                    // carries articles.
                    if (!string.IsNullOrEmpty(result.message) && result.message!="No selecciono Archivo")
                    {
                        txtArticuloNoEncontrados.Visibility = Visibility.Visible;
                        txtArticuloNoEncontrados.Text = "Lista de Artículos NO Encontrados: " + result.message;
                    }
                    if (result.success)
                    {
                        // A successful import with unmatched articles offers to insert them; a
                        // successful import without them just confirms; a failed import shows the
                        // server message as an error.
                        if (!string.IsNullOrEmpty(result.message))
                        {
                            CajaAlerta.Mostrar("¿Desea Insertar los registros no encontrados en automatico?.", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs aa)
                            {
                                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                {
                                    new AjaxRequest()
                                    {
                                        // The unmatched list is sent back exactly as received in
                                        // the message.
                                        Uri = "Compras/InsertarArticulosNoEncontrados",
                                        Params = new Dictionary<string, object>() { { "ArtNoEncontrados", result.message } },
                                        AjaxResponse = delegate(object sss, UploadStringCompletedEventArgs aaa)
                                        {
                                            txtArticuloNoEncontrados.Foco(1);
                                        }
                                    }.Request();
                                }
                                else
                                {
                                    txtArticuloNoEncontrados.Foco(1);
                                }
                            });
                        }
                        else
                        {
                            CajaAlerta.Mostrar("La Lista de Artículos se Actualizo correctamente.", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                            {
                                cboListadePrecio.Foco(1);
                            });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                        {
                            cboListadePrecio.Foco(1);
                        });
                    }
                })
            }.Request();
        }

        private void cboLineas_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        private void cboPrecioCostoPesos_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Choosing Precio or Costo for the amount mode moves the user into grid editing.
            gridDetalle.IniciarEdicion(1);
        }
        #endregion

        #region Eventos foco
        /// <summary>
        /// With a percentage typed, focus goes to its Precio/Costo combo; otherwise it skips to the
        /// amount box.
        /// </summary>
        private void txtPrecioCostoPorc_OnControlAdelante(object sender, EventArgs e)
        {
            if (txtPrecioCostoPorc.Text != "")
            {
                cboPrecioCostoPorc.Foco(1);
            }
            else
            {
                txtPrecioCostoPesos.Foco(100);
            }
        }
        /// <summary>
        /// Normalizes the percentage to at least two decimals ("5" becomes "5.00", "1.125" stays
        /// "1.125") and disables the amount inputs so only one bulk mode is filled; clearing the
        /// box re-enables both modes and resets both combos.
        /// </summary>
        void txtPrecioCostoPorc_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtPrecioCostoPorc.Text != "")
            {
                txtPrecioCostoPorc.Text = decimal.Parse(txtPrecioCostoPorc.Text).ToString("0.00##");
                txtPrecioCostoPesos.IsEnabled = false;
                cboPrecioCostoPesos.IsEnabled = false;
            }
            else
            {
                txtPrecioCostoPorc.IsEnabled = true;
                cboPrecioCostoPorc.IsEnabled = true;
                cboPrecioCostoPorc.SelectedId = 0;
                txtPrecioCostoPesos.IsEnabled = true;
                cboPrecioCostoPesos.IsEnabled = true;
                cboPrecioCostoPesos.SelectedId = 0;
            }
        }
        /// <summary>
        /// Forward navigation from a filled amount box goes to its Precio/Costo combo.
        /// </summary>
        private void txtPrecioCostoPesos_OnControlAdelante(object sender, EventArgs e)
        {
            if (txtPrecioCostoPesos.Text != "")
            {
                cboPrecioCostoPesos.Foco(1);
            }
        }
        /// <summary>
        /// Same rule as the percentage box: a filled amount is formatted and disables the
        /// percentage inputs; an empty one re-enables everything and resets both combos.
        /// </summary>
        void txtPrecioCostoPesos_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtPrecioCostoPesos.Text != "")
            {
                txtPrecioCostoPesos.Text = decimal.Parse(txtPrecioCostoPesos.Text).ToString("0.00##");
                txtPrecioCostoPorc.IsEnabled = false;
                cboPrecioCostoPorc.IsEnabled = false;
            }
            else
            {
                txtPrecioCostoPesos.IsEnabled = true;
                cboPrecioCostoPesos.IsEnabled = true;
                cboPrecioCostoPesos.SelectedId = 0;
                txtPrecioCostoPorc.IsEnabled = true;
                cboPrecioCostoPorc.IsEnabled = true;
                cboPrecioCostoPorc.SelectedId = 0;
            }
        }
        #endregion

        /// <summary>
        /// Requires a list and at least one grid row; the row count comes from a cloned list, while
        /// the data actually sent is the grid list serialized by ObtenerCadenaDetalle.
        /// </summary>
        private void MantenimientoListaDePrecio_btnGrabar_onClick(object sender, EventArgs e)
        {
            ListaMantenimientoDetalleDeListaDePrecio mantDetalleDeLP = new ListaMantenimientoDetalleDeListaDePrecio();
            mantDetalleDeLP = obtenerDetalle(gridDetalle.ObtenerListaDatos());
            if (cboListadePrecio.SelectedId != 0)
            {
                if (mantDetalleDeLP.Count != 0)
                {
                    string strDetalle = "";
                    strDetalle = ObtenerCadenaDetalle();
                    GrabarMantenimientoListaPrecio(strDetalle, cboListadePrecio.SelectedId);
                }
                else
                {
                    // With no rows the alert puts the user back into grid editing.
                    CajaAlerta.Mostrar("Debe Capturar por lo menos un artículo a modificar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs ee) { gridDetalle.IniciarEdicion(1); });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar la lista de precio a modificar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs ee) { cboListadePrecio.Foco(1); });
            }
        }

        private void MantenimientoListaDePrecio_btnNuevo_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the grid and the bulk percentage and amount inputs; the selected list and filters
        /// are kept.
        /// </summary>
        private void MantenimientoListaDePrecio_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            ListaMantenimientoDetalleDeListaDePrecio mantDetalleDeLP = new ListaMantenimientoDetalleDeListaDePrecio();
            gridDetalle.FuenteDatos = new ListaMantenimientoDetalleDeListaDePrecio();
            cboPrecioCostoPesos.SelectedId = 0;
            cboPrecioCostoPorc.SelectedId = 0;
            txtPrecioCostoPesos.Text = "";
            txtPrecioCostoPorc.Text = "";
        }

        #region Metodos

        /// <summary>
        /// Serializes the grid rows to JSON, then replaces each "&amp;" with "_Ampersam" and each
        /// "%" with "_Porcent_"; for example a name "A&amp;B 10%" is sent as "A_AmpersamB
        /// 10_Porcent_", so the receiver sees these tokens in place of the characters.
        /// </summary>
        public string ObtenerCadenaDetalle()
        {
            StringBuilder sb = new StringBuilder();
            string jsonWL = string.Empty;
            object WLService;
            WLService = gridDetalle.ObtenerListaDatos();
            jsonWL = JsonManager.ConvertObjectToJSON(WLService);
            jsonWL = jsonWL.Replace("&", "_Ampersam");
            jsonWL = jsonWL.Replace("%", "_Porcent_");
            return jsonWL;
        }

        private bool LineasValidas(int numLineas)
        {
            bool esValido = true;
            return esValido;
        }

        /// <summary>
        /// The export button runs the same query in mode 2, which returns a file name instead of
        /// rows.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            ObtenerDatos(2);
        }

        private void btnConsultar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerDatos();
        }
        /// <summary>
        /// Set while a query is in flight so repeated clicks or exports do nothing until the reply
        /// arrives.
        /// </summary>
        bool _consultando = false;
        /// <summary>
        /// Builds a SQL filter from the category, provider, modification date and lines controls,
        /// adds the user's category permission and posts it with the list id. Mode 1 fills the grid
        /// and the record count; mode 2 opens the exported file; a failed reply empties the grid
        /// and count.
        /// </summary>
        private void ObtenerDatos(int tipo = 1) // cuando es 1 es consulta cuando es 2 es excel 
        {
            if (_consultando)
            {
                return;
            }
            if (cboListadePrecio.SelectedId != 0)
            {
                string strWhere = string.Empty;
                string lineasWhere = string.Empty;
                List<object> ctrlsGrid = new List<object>();
                ctrlsGrid.Add(txtFiltroCategoria);
                ctrlsGrid.Add(txtFiltroProveedor);
                ctrlsGrid.Add(cfFechaModificacion);
                ctrlsGrid.Add(txtFiltroLineas);
                ServiciosImpresionGenerica resultado = new ServiciosImpresionGenerica();
                // Uses the generic print filter builder under the "rptDiarioVentas" key; only
                // strWhere is used afterwards.
                resultado.ObtenerFiltros(out strWhere, out lineasWhere, "rptDiarioVentas", "", "", ctrlsGrid,true);

                // Every "where" becomes " and " so the clause can be appended to the server's own
                // condition, e.g. "where x = 1" becomes " and  x = 1".
                strWhere = strWhere.Replace("where", " and ");
                // With category permission "3,7" this appends " and ca.clave in(3,7) "; with none,
                // nothing is added.
                strWhere += string.IsNullOrEmpty(PaginaPrincipal.PermisosUsuario.CategoriasPermiso) ? "" : " and ca.clave in(" + PaginaPrincipal.PermisosUsuario.CategoriasPermiso + ") ";


                busy_MantenimientoListaPrecio.IsBusy = true;
                _consultando = true;
                new AjaxRequest()
                {
                    Uri = "Compras/BuscarDetalleListaDePrecio",
                    Params = new Dictionary<string, object>() 
                    {
                        {"idListaPrecio", cboListadePrecio.SelectedId},
                        {"where", strWhere },
                        {"l1", "" },
                        {"l2", "" },
                        {"l3", "" },
                        {"l4", "" },
                        {"l5", "" },
                        {"tipo", tipo }
                    },
                    AjaxResponse = delegate(object se, UploadStringCompletedEventArgs ar)
                    {
                        _consultando = false;
                        busy_MantenimientoListaPrecio.IsBusy = false;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                        if (result.success)
                        {
                            if (tipo == 1)
                            {
                                // In mode 1 the message holds Base64 text that decodes to the JSON
                                // list of rows.
                                ListaMantenimientoDetalleDeListaDePrecio listaMantenimientoDetalleDeListaDePrecio = (ListaMantenimientoDetalleDeListaDePrecio)JsonManager.ConvertJsonToObject(typeof(ListaMantenimientoDetalleDeListaDePrecio), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message));
                                gridDetalle.FuenteDatos = listaMantenimientoDetalleDeListaDePrecio;
                                lblNoRegistrosValor.Text = listaMantenimientoDetalleDeListaDePrecio.Count().ToString();
                            }
                            else
                            {
                                
                                // In mode 2 the message is a file name opened in a new browser
                                // window under the server's ListasPreciosExcel path.
                                HtmlPage.Window.Eval(@"window.open("""+Tools.ServerUri()+"ListasPreciosExcel/" + result.message + @""")");
                            }



                        }
                        else
                        {
                            gridDetalle.FuenteDatos = new ListaMantenimientoDetalleDeListaDePrecio();
                            lblNoRegistrosValor.Text = "";
                        }
                    }
                }.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar una lista de precio", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object a, EventArgs s) { cboListadePrecio.Foco(); });
            }
        }

        public void CargarLineas()
        {
        }

        /// <summary>
        /// Warns when the destination list equals the origin; the selection itself is not cleared.
        /// </summary>
        void cboListaPrecioCopia_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboListaPrecioCopia.SelectedId == cboListadePrecio.SelectedId)
            {
                CajaAlerta.Mostrar("La LISTA DE DESTINO no puede ser la misma que la LISTA DE ORIGEN.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs ee) { cboListaPrecioCopia.Foco(1); });
            }
        }
        /// <summary>
        /// Copies the grid rows to another list after checking origin, destination and that the
        /// grid holds more than one row; obtenerDetalle resets each clone's id and points it at the
        /// destination before the save call runs in copy mode.
        /// </summary>
        void btnCopiar_Boton_Click(object sender, EventArgs e)
        {
            if (cboListadePrecio.SelectedId != 0)
            {
                if (cboListaPrecioCopia.SelectedId != 0)
                {
                    if (((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos).Count > 1)
                    {

                        busy_MantenimientoListaPrecio.IsBusy = true;
                        ListaMantenimientoDetalleDeListaDePrecio mantDetalleDeLP = new ListaMantenimientoDetalleDeListaDePrecio();
                        mantDetalleDeLP = obtenerDetalle(gridDetalle.ObtenerListaDatos(), true);
                        busy_MantenimientoListaPrecio.IsBusy = false;
                        GrabarMantenimientoListaPrecio(JsonManager.ConvertObjectToJSON(mantDetalleDeLP), cboListaPrecioCopia.SelectedId, true);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe selecciona el listado de Artículos que se copiaran.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs ee) { gridDetalle.Foco(1); });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe selecciona una lista destino.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs ee) { cboListaPrecioCopia.Foco(1); });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe selecciona una lista Origen", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs ee) { cboListadePrecio.Foco(1); });
            }
        }

        /// <summary>
        /// Recalculates the loaded rows in memory without saving, using one of three inputs. A cost
        /// in txtCosto takes priority; otherwise the percentage or the amount is used. The work
        /// runs after a 200 ms one-shot timer.
        /// </summary>
        void btnActualizar_Boton_Click(object sender, EventArgs e)
        {
            if (cboListadePrecio.SelectedId != 0)
            {
                // At least one of amount, percentage or cost must be filled, otherwise the user is
                // told to enter data.
                if (!(txtPrecioCostoPesos.Text == "" && txtPrecioCostoPorc.Text == "" && string.IsNullOrEmpty(txtCosto.Text)))
                {
                    if (!_actualizando)
                    {
                        _actualizando = true;
                        int timer = 200;
                        Tools.TimerUnaSolaVez(timer, delegate(object s, EventArgs a)
                         {
                             ListaMantenimientoDetalleDeListaDePrecio mantDetalleDeLP = new ListaMantenimientoDetalleDeListaDePrecio();
                             mantDetalleDeLP = obtenerDetalle(gridDetalle.ObtenerListaDatos());
                             decimal valor = 0;
                             if (string.IsNullOrEmpty(txtCosto.Text))
                             {
                                 if (txtPrecioCostoPorc.Text != "")
                                 {
                                     if (cboPrecioCostoPorc.Text != "")
                                     {
                                         // Percentage mode: the value is divided by 100 and the
                                         // base times that ratio is added to the price. Base is
                                         // the price when combo Id 1 (Precio) is selected,
                                         // otherwise cost; price 100 at 10% gives 110, and cost 80
                                         // with Costo selected gives 100 + 8 = 108.
                                         valor = decimal.Parse(txtPrecioCostoPorc.Text);
                                         valor = valor / 100;
                                         for (int i = 0; i < mantDetalleDeLP.Count; i++)
                                         {
                                             mantDetalleDeLP[i].Precio += (cboPrecioCostoPorc.SelectedId == 1 ? mantDetalleDeLP[i].Precio : mantDetalleDeLP[i].Costo) * valor;
                                         }
                                     }
                                     else
                                     {
                                         // Without a Precio/Costo choice only the alert is shown;
                                         // the prices stay as they were while the grid is still
                                         // reassigned below.
                                         CajaAlerta.Mostrar("Seleccionar si afectara a Precio o costo.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object aa, EventArgs ss)
                                         {
                                             cboPrecioCostoPorc.Foco(1);
                                         });
                                     }
                                 }
                                 else
                                 {
                                     // Amount mode replaces the price with base plus amount; with
                                     // Costo (or no choice) selected, cost 80 and amount 15 give a
                                     // price of 95.
                                     valor = decimal.Parse(txtPrecioCostoPesos.Text);
                                     for (int i = 0; i < mantDetalleDeLP.Count; i++)
                                     {
                                         mantDetalleDeLP[i].Precio = (cboPrecioCostoPesos.SelectedId == 1 ? mantDetalleDeLP[i].Precio : mantDetalleDeLP[i].Costo)  + valor;
                                     }
                                 }

                                 gridDetalle.FuenteDatos = mantDetalleDeLP;
                                 _actualizando = false;
                             }
                             else
                             {
                                 // Cost mode: each row's cost becomes the entered cost times the
                                 // conversion factor, and when the article has a profit percentage
                                 // the price is cost divided by (1 - percentage/100).
                                 decimal Costo = decimal.Parse(txtCosto.Text);
                                 for (int i = 0; i < mantDetalleDeLP.Count; i++)
                                 {
                                     decimal conversion = 1;
                                     // Checks Conversion1 to Conversion3 through reflection and
                                     // takes the ValorConversion of the first unit whose type key
                                     // is 95; with no match the factor stays 1.
                                     for (int c = 1; c < 4; c++)
                                     {
                                         UnidadMedida uni = (UnidadMedida)mantDetalleDeLP[i].Articulo.GetType().GetProperty("Conversion" + c).GetValue(mantDetalleDeLP[i].Articulo, null);
                                         if (uni != null)
                                         {
                                             if (uni.Tipo != null)
                                             {
                                                 if (uni.Tipo.Clave == 95)
                                                 {
                                                     conversion = (decimal)mantDetalleDeLP[i].Articulo.GetType().GetProperty("ValorConversion" + c).GetValue(mantDetalleDeLP[i].Articulo, null);
                                                     break;
                                                 }
                                             }
                                         }
                                     }


                                     // With entered cost 10 and factor 12 the row cost is 120;
                                     // with profit 20 the price becomes 120 / 0.8 = 150.
                                     mantDetalleDeLP[i].Costo = Costo * conversion;
                                     if (!string.IsNullOrEmpty(mantDetalleDeLP[i].Articulo.PorcentajeUtilidad))
                                     {
                                         mantDetalleDeLP[i].Precio = (mantDetalleDeLP[i].Costo / (1 - decimal.Parse(mantDetalleDeLP[i].Articulo.PorcentajeUtilidad) / 100));
                                     }
                                 }
                                 gridDetalle.FuenteDatos = mantDetalleDeLP;
                                 _actualizando = false;
                             }
                         });


                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Seleccionar datos para calcular.", enumTipoAlerta.Advertencia);
                }

            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar la lista de precio.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object a, EventArgs s) { cboListadePrecio.Foco(0); });
            }

        }

        /// <summary>
        /// Returns a new list holding a deep copy of each row, made by a JSON round trip, so
        /// changes to the copies do not touch the grid's objects until the copy is assigned back.
        /// In copy mode each clone gets id 0 and a new ListaDePrecio with the destination id and a
        /// key parsed from the destination combo text, which must be an integer.
        /// </summary>
        public ListaMantenimientoDetalleDeListaDePrecio obtenerDetalle(object detalle, bool esCopia = false)
        {
            ListaMantenimientoDetalleDeListaDePrecio mantDetalleDeLP = new ListaMantenimientoDetalleDeListaDePrecio();
            ListaMantenimientoDetalleDeListaDePrecio mantDetalleDeLPCopia = new ListaMantenimientoDetalleDeListaDePrecio();
            mantDetalleDeLP = (ListaMantenimientoDetalleDeListaDePrecio)(detalle);


            for (int i = 0; i < mantDetalleDeLP.Count; i++)
            {
                string soyconcadena = "";
                soyconcadena = JsonManager.ConvertObjectToJSON(mantDetalleDeLP[i]);
                MantenimientoDetalleDeListaDePrecio detalleDeListaDePrecio = new MantenimientoDetalleDeListaDePrecio();
                detalleDeListaDePrecio = (MantenimientoDetalleDeListaDePrecio)JsonManager.ConvertJsonToObject(typeof(MantenimientoDetalleDeListaDePrecio), soyconcadena);
                if (esCopia)
                {
                    detalleDeListaDePrecio.Id = 0;
                    detalleDeListaDePrecio.ListaDePrecio = new ListaDePrecio();
                    detalleDeListaDePrecio.ListaDePrecio.Id = cboListaPrecioCopia.SelectedId;
                    detalleDeListaDePrecio.ListaDePrecio.Clave = int.Parse(cboListaPrecioCopia.Text);
                }
                mantDetalleDeLPCopia.Add(detalleDeListaDePrecio);
            }

            return mantDetalleDeLPCopia;
        }

        /// <summary>
        /// Posts the rows to GuardarListaDePrecio for the given list, ignoring the call while a
        /// save is pending. The reply restores the toolbar. A successful copy is confirmed. A
        /// successful save, when _modifOtrasListas is on, opens the other-lists flow, either
        /// straight away or after the user agrees. A failure shows the server message.
        /// </summary>
        private void GrabarMantenimientoListaPrecio(string strDetalle, int idListaPrecio, bool esCopia = false)
        {
            // The copy flag is stored before the guard, so it is updated even when an overlapping
            // call is ignored.
            _copeandoLista = esCopia;
            if (!_grabando)
            {
                _grabando = true;
                busy_MantenimientoListaPrecio.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Compras/GuardarListaDePrecio",
                    Params = new Dictionary<string, object>()
                {
                    {"idListaPrecio", idListaPrecio},
                    {"detalles", strDetalle},
                    {"esCopia", esCopia}
                },
                    AjaxResponse = delegate(object se, UploadStringCompletedEventArgs ar)
                    {
                        busy_MantenimientoListaPrecio.IsBusy = false;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        _grabando = false;
                        if (result.success)
                        {
                            if (_copeandoLista)
                            {
                                CajaAlerta.Mostrar("Se copió correctamente la Lista", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs ee) { cboListadePrecio.Foco(1); });
                            }
                            else
                            {
                                if (_modifOtrasListas)
                                {
                                    if (_cambioPrecioOtraLPObligatorio)
                                    {
                                        // When updating other lists is mandatory the popup opens
                                        // without asking; otherwise the user is asked first and No
                                        // ends the flow.
                                        MotrarPantallaCambioOtraLista(strDetalle);    
                                    }
                                    else
                                    {
                                            CajaAlerta.Mostrar("¿Del Listado de articulos Modificados, desea Afectar otras Listas de precios?", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs ee)
                                        {
                                            if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                            {
                                                MotrarPantallaCambioOtraLista(strDetalle);
                                            }
                                        });
                                    }
                                    
                                }
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs ee) { cboListadePrecio.Foco(1); });
                        }
                    }
                }.Request();
            }

        }
        /// <summary>
        /// Lets the user choose other price lists to receive the same detail JSON that was just
        /// saved. A null sender on close means nothing was chosen and no request is made. The
        /// percentage popup also sends the current list id; the plain popup receives the mandatory
        /// flag and current list when created.
        /// </summary>
        private void MotrarPantallaCambioOtraLista(string strDetalle)
        {
            if (_modifOtrasListasDifPrecio)
            {
                PopupListaPrecioModificarPorPorcInc popupLisPrecioMod = new PopupListaPrecioModificarPorPorcInc();
                popupLisPrecioMod.CerrarListado += delegate(object s, EventArgs a)
                {
                    if (s != null)
                    {
                        busy_MantenimientoListaPrecio.IsBusy = true;
                        new AjaxRequest()
                        {
                            Uri = "Tesoreria/ModificarListasPrecio",
                            Params = new Dictionary<string, object>()
                                                                            {
                                                                                {"Listas", JsonManager.ConvertObjectToJSON(s)}
                                                                                ,{"detalles", strDetalle}
                                                                                ,{"idlista", cboListadePrecio.SelectedId}
                                                                            },
                            AjaxResponse = delegate(object see, UploadStringCompletedEventArgs arr)
                            {
                                busy_MantenimientoListaPrecio.IsBusy = false;
                            }
                        }.Request();
                    }
                };
                popupLisPrecioMod.Show();
            }
            else
            {
                PopupListaPrecioModificar popupLisPrecioMod = new PopupListaPrecioModificar(_cambioPrecioOtraLPObligatorio, cboListadePrecio.SelectedId);
                popupLisPrecioMod.CerrarListado += delegate(object s, EventArgs a)
                {
                    if (s != null)
                    {
                        busy_MantenimientoListaPrecio.IsBusy = true;
                        new AjaxRequest()
                        {
                            Uri = "Compras/ModificarListas",
                            Params = new Dictionary<string, object>()
                                                                            {
                                                                                {"Listas", JsonManager.ConvertObjectToJSON(s)}
                                                                                ,{"detalles", strDetalle}
                                                                            },
                            AjaxResponse = delegate(object see, UploadStringCompletedEventArgs arr)
                            {
                                busy_MantenimientoListaPrecio.IsBusy = false;
                            }
                        }.Request();
                    }
                };
                popupLisPrecioMod.Show();
            }
        }
        /// <summary>
        /// Fallback lookup used when the article has no entry in the list: searches by key in the
        /// row's company and branch and fills the row with id, name, key, profit percentage and
        /// CostoProrra as cost, then clears the price cell and focuses cost or price.
        /// </summary>
        private void BuscarArticulo(int empresa, int sucursal, string articulo)
        {
            if (articulo != "")
            {
                new AjaxRequest()
                {
                    Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                    Params = new Dictionary<string, object>()
                        {
                            {"clave", articulo},
                            {"empresa", empresa },
                            {"sucursal", sucursal },
                            {"idCliente", 0 },
                            {"esTraspaso", true },
                            {"tipo", 2 },
                            {"costoEntreSucursales", true }
                        },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // Clears the lookup flag left set by BuscarArticuloEnListaPrecio when it
                        // handed over to this method.
                        _buscandoArticulo = false;
                        if (!(string.IsNullOrEmpty(a.Result)))
                        {
                            ArticuloServicio detalleOC = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                            if (((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo == null)
                            {
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo = new ArticuloDTO() { };
                            }
                            ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Id = detalleOC.Id;
                            ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Costo = detalleOC.CostoProrra;
                            ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).FechaModificacion = DateTime.Now;
                            ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Nombre = detalleOC.Nombre;
                            ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Clave = detalleOC.Clave;
                            ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.PorcentajeUtilidad = detalleOC.PorcentajeUtilidad;

                            ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text = detalleOC.Nombre;
                            // The cost cell takes CostoProrra when empty, zero or different from
                            // the row cost; since the row cost was just set to CostoProrra, a cell
                            // showing "12.5" against 10 becomes "10".
                            if (string.IsNullOrEmpty(((dynamic)gridDetalle.ObtenerControlColumna(5)).Text))
                            {
                                ((dynamic)gridDetalle.ObtenerControlColumna(5)).Text = detalleOC.CostoProrra.ToString();
                            }
                            else
                            {
                                decimal soyitemcosto = decimal.Parse(((dynamic)gridDetalle.ObtenerControlColumna(5)).Text);
                                if (soyitemcosto.Equals(0m)  || ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Costo != soyitemcosto)
                                {
                                    ((dynamic)gridDetalle.ObtenerControlColumna(5)).Text = detalleOC.CostoProrra.ToString();
                                }
                            }
                            ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = "";
                            ((dynamic)gridDetalle.ObtenerControlColumna(_modifCosto ? 5 : 6)).Foco(1);
                            
                        }
                        else
                        {
                            // An empty reply means no such article; after the alert focus returns
                            // to the key cell, but only if the grid is still editing.
                            CajaAlerta.Mostrar("El Artículo/Servicio indicado no existe.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                delegate(object sen, EventArgs arg)
                                {
                                    if (gridDetalle.EsEdicion)
                                    {
                                        ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(0);
                                    }
                                });
                        }
                        if (_modifCosto)
                        {
                            ((dynamic)gridDetalle.ObtenerControlColumna(5)).IsEnabled = true;
                        }
                    }
                }.Request();
            }
        }
        /// <summary>
        /// Fills both bulk combos with the same two entries; Id 1 means Precio and Id 2 means
        /// Costo, which btnActualizar_Boton_Click reads as the base of its calculation.
        /// </summary>
        public void CargarCombos()
        {
            ListaConsultaGenerica combo = new ListaConsultaGenerica();
            combo.Add(new ConsultaGenerica() { Id = 1, Clave = "Precio", Nombre = "Precio", ClaveNombre = "Precio" });
            combo.Add(new ConsultaGenerica() { Id = 2, Clave = "Costo", Nombre = "Costo", ClaveNombre = "Costo" });
            cboPrecioCostoPorc.ItemsSource = combo;
            cboPrecioCostoPesos.ItemsSource = combo;
        }

        /// <summary>
        /// Configures the persistence control for this row type and the busy indicator, then hides
        /// the standard toolbar buttons except Personalizada and hooks configuration, XML import,
        /// save and new.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_MantenimientoListaPrecio;
            ctrlAP.TipoEntidad = typeof(MantenimientoDetalleDeListaDePrecio);
            ctrlAP.TipoEntidadLista = typeof(ListaMantenimientoDetalleDeListaDePrecio);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Mantenimiento de Lista de Precio");
            };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ControlValidarDuplicado = "txtNombre";

            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Otro, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Inactiva, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Buscar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Cancelar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Exportar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Personalizada, true);

            PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(MantenimientoListaDePrecio_btnConfiguracion_onClick);
            // The XML button opens the file dialog; the upload itself is handled by
            // fileUploader_TerminoSubirArchivos.
            btlXML.MouseLeftButtonDown += new MouseButtonEventHandler(btlXML_MouseLeftButtonDown);
            PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += new EventHandler(MantenimientoListaDePrecio_btnGrabar_onClick);
            PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(MantenimientoListaDePrecio_btnNuevo_onClickNormal);
        }

        void btlXML_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            fileUploader.AbrirDialogoArchivo();
        }

        /// <summary>
        /// Runs when the host form finishes loading: empties the grid and, when the user has list
        /// permissions, reloads the list combo restricted to them, so "1,4" becomes the condition
        /// "entidad.Clave in( 1,4)".
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            gridDetalle.FuenteDatos = new ListaMantenimientoDetalleDeListaDePrecio();
            CargarLineas();
            if (!string.IsNullOrEmpty(PaginaPrincipal.PermisosUsuario.PermisoAListasDePrecio))
            {
                cboListadePrecio.Recargar("entidad.Clave in( " + PaginaPrincipal.PermisosUsuario.PermisoAListasDePrecio + ")",
                                       new EventHandler(delegate(object ss, EventArgs aa)
                                       {
                                           cboListadePrecio.Foco(1);
                                       }), null, 0.ToString());
            }
            else
            {
                cboListadePrecio.Foco(1);
            }
        }

        /// <summary>
        /// Opens the list price configuration popup.
        /// </summary>
        private void MantenimientoListaDePrecio_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupMantListaPrecioConfiguracion PopupActualizaPrecios = new PopupMantListaPrecioConfiguracion();
            PopupActualizaPrecios.Closed += delegate(object s, EventArgs a)
            {
            };
            PopupActualizaPrecios.Show();
        }

        /// <summary>
        /// Shows the persistence control's found entity in the page's data context after refreshing
        /// the record total.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }
        /// <summary>
        /// Requests seven global settings in one call; the reply is a JSON string whose values are
        /// separated by single spaces in the order requested. Positions 0 to 2 are always parsed as
        /// booleans, while positions 4 to 6 are parsed only when non-empty. A reply with fewer
        /// parts throws on indexing.
        /// </summary>
        private void BuscarOpcionesEspeciales()
        {
            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalEspecifica",
                Params = new Dictionary<string, object>() { { "campo", "DiversosListaPrecioModificarListas,DiversosListaPrecioModificarCosto,DiversosListaPrecioModificarListasDifPrec,DiversosListaPrecioPuedenEliminar,DiversosCuentaInventarioExistenciaConsultaporArticulos,DiversosMostrarExistenciaConsultaporArticulos,DiversosListaPrecioCambioOtraLpObligatoria" } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    string config = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
                    _modifOtrasListas = bool.Parse(config.Split(' ')[0].ToString());
                    _modifCosto = bool.Parse(config.Split(' ')[1].ToString());
                    _modifOtrasListasDifPrecio = bool.Parse(config.Split(' ')[2].ToString());
                    if (!string.IsNullOrEmpty(config.Split(' ')[4].ToString()))
                    {
                        _cuentaInventarioExistenciaConsultaporArticulos = int.Parse(config.Split(' ')[4].ToString());
                    }
                    if (!string.IsNullOrEmpty(config.Split(' ')[5].ToString()))
                    {
                        _mostrarExistenciaConsultaporArticulos = bool.Parse(config.Split(' ')[5].ToString());
                    }
                    if (!string.IsNullOrEmpty(config.Split(' ')[6].ToString()))
                    {
                        _cambioPrecioOtraLPObligatorio = bool.Parse(config.Split(' ')[6].ToString());
                    }
                    // When cost is editable, column 5 switches to an editable money editor and the
                    // grid is rebuilt so the change takes effect.
                    if (_modifCosto)
                    {
                        gridDetalle.Columnas[5].TipoEditor = enumTipoEditor.MonetarioGridEditable;
                        gridDetalle.IniciarGrid(true, true);
                    }
                }
            }.Request();
        }

        private void cboListadePrecio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Lista de Precio");
        }
        /// <summary>
        /// Applies a finished cell edit to the selected row according to the column: company and
        /// branch are copied from the combo, the article key is validated and looked up, cost
        /// recalculates price, and price checks the row before committing.
        /// </summary>
        private void TerminoEditarCelda(CajaTexto editorT, ComboText editorC, int indiceColumna)
        {
            string clave;
            bool repetido, mascSeCumple;
            int indice, valorMen;
            decimal Precio;
            decimal Costo;
            decimal valor;

            switch (indiceColumna)
            {
                #region Case Empresa
                // Copies the chosen company into the row, creating Empresa if needed, then reloads
                // the branch combo limited to that company.
                case 1:
                    if (((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa == null)
                    {
                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa = new EmpresaDTO();
                    }
                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", editorC.SelectedItem, false).ToString());
                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", editorC.SelectedItem, false).ToString());
                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Empresa.Nombre = Tools.ObtenerValorPropiedad("Nombre", editorC.SelectedItem, false).ToString();
                    ((VelleLio.Silverlight.Controls.ComboText)gridDetalle.ObtenerControlColumna(2)).Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id = " + ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, delegate(object ss, EventArgs aa) { }, null, 0.ToString());
                    break;
                #endregion
                #region Sucursal
                // Copies the chosen branch into the row, creating Sucursal if needed.
                case 2:
                    if (((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal == null)
                    {
                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal = new SucursalDTO();
                    }

                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", editorC.SelectedItem, false).ToString());
                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", editorC.SelectedItem, false).ToString());
                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Sucursal.Nombre = Tools.ObtenerValorPropiedad("Nombre", editorC.SelectedItem, false).ToString();


                    break;
                #endregion
                #region Case Clave Artículo
                // The article key needs company and branch first; the key is then masked when a
                // mask exists, checked against the user's main line, checked for duplicates and
                // looked up in the list.
                case 3:
                    clave = "";
                    if (((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                        {
                            ((ComboText)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                        });
                    }
                    else
                    {
                        if (((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId == 0)
                        {
                            CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { ((ComboText)gridDetalle.ObtenerControlColumna(2)).Foco(1); });
                        }
                        else
                        {
                            repetido = false;
                            if (!string.IsNullOrEmpty(_mascaraArticulo))
                            {
                                clave = ServiciosArticulo.ArmarClaveFromMascara(editorT.Text, _mascaraArticulo);
                                mascSeCumple = true;
                                #region verificacion de mascara de la linea mayor
                                if (!string.IsNullOrEmpty(PaginaPrincipal.PermisosUsuario.LineaMayorPermiso))
                                {
                                    // The line prefix length is the length of the mask's first
                                    // space-separated segment; if that segment is 3 characters,
                                    // the first 3 characters of the built key must equal
                                    // LineaMayorPermiso.
                                    int valorLinea1enMascara = _mascaraArticulo.Split(' ')[0].Length;
                                    string valorLineaEnClave = clave.Substring(0, valorLinea1enMascara);
                                    if (valorLineaEnClave != PaginaPrincipal.PermisosUsuario.LineaMayorPermiso)
                                    {
                                        mascSeCumple = false;
                                    }
                                }
                                #endregion
                                if (mascSeCumple)
                                {
                                    ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = clave;
                                    for (indice = 0; indice < ((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos).Count; indice++)
                                    {
                                        if (((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos)[indice].ClaveArticuloRender == clave)
                                        {
                                            // IndiceSeleccionado is 1-based, so the current row
                                            // itself is excluded from the duplicate test and
                                            // re-entering its own key is not reported.
                                            if (gridDetalle.IndiceSeleccionado - 1 != indice)
                                            {
                                                repetido = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (repetido)
                                    {
                                        CajaAlerta.Mostrar("El artículo ya fue capturado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                                        { ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1); });
                                    }
                                    else
                                    {
                                        BuscarArticuloEnListaPrecio(clave, ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId);
                                    }
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("El artículo pertenece a una linea que no tiene acceso.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1); });
                                }
                            }
                            else
                            {
                                // Without a mask the typed text is used as the key, with the same
                                // duplicate check but no line permission check.
                                clave = editorT.Text;
                                for (indice = 0; indice < ((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos).Count; indice++)
                                {
                                    if (((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos)[indice].ClaveArticuloRender == clave)
                                    {
                                        if (gridDetalle.IndiceSeleccionado - 1 != indice)
                                        {
                                            repetido = true;
                                            break;
                                        }
                                    }
                                }
                                if (repetido)
                                {
                                    CajaAlerta.Mostrar("El artículo ya fue capturado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1); });
                                }
                                else
                                {
                                    BuscarArticuloEnListaPrecio(clave, ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId);
                                    
                                }
                            }
                        }
                    }
                    break;
                #endregion


                #region DiversosListaPrecioModificarCosto
                // Editing cost recomputes price from the article's profit percentage: cost 80 with
                // 20% gives 80 / 0.8 = 100, shown as "100.00"; without a percentage the price is
                // left unchanged.
                case 5:
                    Precio = 0;
                    valorMen = 0;

                    valor = decimal.Parse(((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text);
                    if (!string.IsNullOrEmpty(((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.PorcentajeUtilidad))
                    {
                        ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Precio = (valor / (1 - decimal.Parse(((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.PorcentajeUtilidad) / 100));
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Precio.ToString("#,##0.00");
                    }
                    break;
                #endregion

                // Editado is set when the typed text differs from the loaded price formatted as
                // "#,##0.00"; with a loaded price of 1234.5, typing "1234.50" still counts as
                // edited because it is compared to "1,234.50".
                case 6:
                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Editado = (editorT.Text != _precio.ToString("#,##0.00")) ? true : false;
                    #region DiversosListaPrecioModificarCosto
                    Precio = 0;
                    Costo = 0;
                    // The check runs only for non-promotion lists with company and branch chosen
                    // and no lookup in progress; otherwise the row is not finished here.
                    if (((ConsultaGenerica)cboListadePrecio.SelectedItem).Extra != "Promoción" && ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId != 0 && ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId != 0 && !_buscandoArticulo)
                    {
                        if (!string.IsNullOrEmpty(((dynamic)gridDetalle.ObtenerControlColumna(5)).Text))
                        {
                            // The variable named Precio takes column 5 and Costo takes column 6;
                            // when the column 5 value is positive and larger, the row is held open
                            // behind a Yes/No alert, otherwise it is committed directly.
                            Precio = decimal.Parse(((dynamic)gridDetalle.ObtenerControlColumna(5)).Text);

                        }
                        if (!string.IsNullOrEmpty(((dynamic)gridDetalle.ObtenerControlColumna(6)).Text))
                        {
                            Costo = decimal.Parse(((dynamic)gridDetalle.ObtenerControlColumna(6)).Text);
                        }
                        if (Precio > 0)
                        {
                            if (Precio > Costo)
                            {
                                // CancelarEdicion stays true while the alert is open; Yes commits
                                // the row, No returns focus to the price cell, and both release
                                // the flag.
                                gridDetalle.CancelarEdicion = true;
                                CajaAlerta.Mostrar("El precio no puede ser menor que el costo, ¿desea continuar?.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, delegate(object sss, EventArgs aaa)
                                {
                                    if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Si))
                                    {
                                        gridDetalle.FinalizarEdicionRenglon(true);
                                        gridDetalle.CancelarEdicion = false;
                                    }
                                    else
                                    {
                                        ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(10);
                                        gridDetalle.CancelarEdicion = false;
                                    }

                                });


                            }
                            else
                            {
                                gridDetalle.FinalizarEdicionRenglon(true);
                            }
                        }
                        else
                        {
                            gridDetalle.FinalizarEdicionRenglon(true);
                        }
                    }
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Opens the generic article search limited to the row's company and branch; a chosen
        /// article is checked for duplicates and then looked up in the list, and closing the search
        /// returns focus to the key box.
        /// </summary>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo, bool comparte=false)
        {
            string where = "";
            int cuentaLetraBusqueda = 0;
            // A letter count is passed only when existence display is on and the configured count
            // is non-zero; the search's counting option is enabled exactly when this count is
            // non-zero.
            if (_mostrarExistenciaConsultaporArticulos)
            {
                if (_cuentaInventarioExistenciaConsultaporArticulos != 0)
                {
                    if (cuentaLetraBusqueda == 0)
                    {
                        cuentaLetraBusqueda = _cuentaInventarioExistenciaConsultaporArticulos; 
                    }
                }
            }
            int idEmpresa = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId;
            int idSucursal = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId;
            where = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", idEmpresa, idSucursal);
            EventHandler resultado;
            resultado = new EventHandler(delegate(object s, EventArgs a)
            {

                ArticuloServicio detalleOC = (ArticuloServicio)s;
                txtArticulo.Text = detalleOC.Clave;
                bool repetido = false;
                for (int indice = 0; indice < ((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos).Count; indice++)
                {
                    if (((ListaMantenimientoDetalleDeListaDePrecio)gridDetalle.FuenteDatos)[indice].ClaveArticuloRender == detalleOC.Clave)
                    {
                        if (gridDetalle.IndiceSeleccionado - 1 != indice)
                        {
                            repetido = true;
                            break;
                        }
                    }
                }
                if (repetido)
                {

                    CajaAlerta.Mostrar("El artículo ya fue capturado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                    {
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1);
                    });
                }
                else
                {
                    BuscarArticuloEnListaPrecio(detalleOC.Clave, ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId);
                }
            });
            EventHandler retorno;
            retorno = new EventHandler(delegate(object s, EventArgs a)
            {
                txtArticulo.Foco(1);
            });
         
            // Packs the search parameters with "|" separators; company 2 and branch 5 give
            // "2|5|0|False| and (tblA.idEmpresa = 2 and tblA.idSucursal = 5)".
            var paramsss = idEmpresa + "|" + idSucursal + "|" + 0 + "|" + false + "|" + where;
           
            ServiciosArticulo.BusquedaGenericaSQL(resultado, retorno, paramsss, false, txtArticulo.Valor, cuentaLetraBusqueda == 0 ? false : true, idEmpresa, idSucursal, cuentaLetraBusqueda);
        }
        /// <summary>
        /// Asks the server for the article's existing entry in the selected list, limited by
        /// company, branch and the user's category permission. When an entry comes back, the row
        /// gets its id, article data, conversions, previous price, cost, dates and price. When none
        /// does, the search falls back to BuscarArticulo.
        /// </summary>
        private void BuscarArticuloEnListaPrecio(string clave, int empresa, int sucursal)
        {
            // A lookup already in flight makes further calls return at once.
            if (!_buscandoArticulo)
            {
                _buscandoArticulo = true;

                new AjaxRequest()
                {
                    Uri = "Compras/BuscarArticuloEnListaPrecio",
                    Params = new Dictionary<string, object>() 
                    {
                        {"idLista", cboListadePrecio.SelectedId},
                        {"clave", clave},
                        {"empresa", empresa},
                        {"sucursal", sucursal},
                        {"categoriaPermiso",PaginaPrincipal.PermisosUsuario.CategoriasPermiso}
                    
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {

                        if (!(string.IsNullOrEmpty(a.Result)))
                        {
                            MantenimientoDetalleDeListaDePrecio detalleOC = (MantenimientoDetalleDeListaDePrecio)JsonManager.ConvertJsonToObject(typeof(MantenimientoDetalleDeListaDePrecio), a.Result);
                            // A reply without Articulo means the article is not in this list yet,
                            // so the general article search is used instead.
                            if (detalleOC.Articulo != null)
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(6)).IsEnabled = true;
                                if (_modifCosto)
                                {
                                    ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(5)).IsEnabled = true;
                                }
                                if (((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo == null)
                                {
                                    ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo = new ArticuloDTO() { };
                                }
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Id = detalleOC.Articulo.Id;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Id = detalleOC.Id;

                                ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text = detalleOC.Articulo.Nombre;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Nombre = detalleOC.Articulo.Nombre;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Clave = detalleOC.Articulo.Clave;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.PorcentajeUtilidad = detalleOC.Articulo.PorcentajeUtilidad;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Conversion1 = detalleOC.Articulo.Conversion1;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Conversion2 = detalleOC.Articulo.Conversion2;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Conversion3 = detalleOC.Articulo.Conversion3;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.Conversion4 = detalleOC.Articulo.Conversion4;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.ValorConversion1 = detalleOC.Articulo.ValorConversion1;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.ValorConversion2 = detalleOC.Articulo.ValorConversion2;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.ValorConversion3 = detalleOC.Articulo.ValorConversion3;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Articulo.ValorConversion4 = detalleOC.Articulo.ValorConversion4;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).PrecioAnterior = detalleOC.Precio;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).TipoModificacion = false;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).FechaModificacion = DateTime.Now;
                                ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(8)).Text = "";
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).Costo = detalleOC.Costo;
                                ((dynamic)gridDetalle.ObtenerControlColumna(5)).Text = detalleOC.Costo.ToString();
                                // The loaded cost is also kept as CostoAnt on the row, alongside
                                // PrecioAnterior, so both the old cost and old price travel with
                                // the saved row.
                                detalleOC.CostoAnt = detalleOC.Costo;
                                ((MantenimientoDetalleDeListaDePrecio)gridDetalle.ItemSeleccionado).CostoAnt = detalleOC.CostoAnt;

                                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = detalleOC.Precio.ToString();

                                ((ctrlFecha)gridDetalle.ObtenerControlColumna(9)).Text = detalleOC.FechaInicio.ToString();
                                ((ctrlFecha)gridDetalle.ObtenerControlColumna(9)).Fecha = detalleOC.FechaInicio;
                                ((ctrlFecha)gridDetalle.ObtenerControlColumna(10)).Text = detalleOC.FechaFin.ToString();
                                ((ctrlFecha)gridDetalle.ObtenerControlColumna(10)).Fecha = detalleOC.FechaFin;
                                // The flag is cleared here only on this path; on the fallback path
                                // BuscarArticulo clears it in its own reply.
                                _buscandoArticulo = false;
                                // Stored for the Editado comparison made when the price cell is
                                // finished.
                                _precio = detalleOC.Precio;
                                ((dynamic)gridDetalle.ObtenerControlColumna(_modifCosto ? 5 : 6)).Foco();

                            }
                            else
                            {

                                // The lookup flag stays set while the fallback search runs.
                                BuscarArticulo(empresa,sucursal,clave);
                            }
                            ((dynamic)gridDetalle.ObtenerControlColumna(_modifCosto ? 5 : 6)).Foco();
                        }
                    }
                }.Request();


            }
        }
        /// <summary>
        /// The sender is the clicked column index; columns 1, 2 and 3 open the company, branch and
        /// article catalog screens.
        /// </summary>
        private void ClicColumnaGridDetalle(object sender)
        {
            switch ((int)sender)
            {
                case 1:
                    PaginaPrincipal.AbrirPantalla("Empresas",null,null,"",false,true,null,0,1,false);
                    break;
                case 2:
                    PaginaPrincipal.AbrirPantalla("Sucursales");
                    break;
                case 3:
                    PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
                    break;
            }
        }
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
        }
        /// <summary>
        /// Asks the server whether the branch shares its catalog, parses the plain boolean reply
        /// and opens the article search with that value.
        /// </summary>
        private void VerificarComparteCatalogo(int idSucursal)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarComparteCatalogo",
                Params = new Dictionary<string, object>() { { "idSucursal", idSucursal } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    bool es = bool.Parse(a.Result);
                    ObtenerBusquedaArticulos((VelleLio.Silverlight.Controls.CajaTexto)this.gridDetalle.ObtenerControlColumna(3), es);
                }
            }.Request();
        }
        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {
           
        }
        #endregion

    }
}
