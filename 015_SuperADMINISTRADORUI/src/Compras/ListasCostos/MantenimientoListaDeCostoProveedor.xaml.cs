/*
 * Drives a screen for keeping a supplier's cost list per company and branch: the user picks a
 * company, branch, supplier and list key, loads the rows into gridDetalle, edits or adds article
 * costs, and saves them back to the server. Each server exchange is an AjaxRequest whose response
 * callback updates the bound entity in LayoutRoot_Fuente.DataContext, the grid's selected row or
 * the grid data source, and clears the busy indicator. Setup runs once on Loaded: it wires the
 * grid, toolbar and upload events, then reads global settings whose answer sets the private flags
 * and only then starts the grid. Saving can go on to offer changes to other price lists, depending
 * on those flags. Bulk actions (delete everything for the supplier and list, delete the rows on
 * screen, import from files, export to a spreadsheet) each end by reloading or reporting the
 * server's message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;


namespace SuperADMINISTRADOR.UI.Compras.ListasCostos
{
    public partial class MantenimientoListaDeCostoProveedor : PaginaBase
    {

        /// <summary>
        /// Looked up through AdministradorPersistencia.ObtenerPadre for the type PaginaBase each
        /// time it is read; nothing is cached, so each use of the toolbar below repeats the lookup.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// Resolved the same way as PaginaBase; it supplies user permissions (categories and the
        /// allowed top line) and opens other screens by title.
        /// </summary>
        Home.Principal PaginaPrincipal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }

        /// <summary>
        /// Set at the end of the first Loaded pass so that the event wiring in ListaDeCosto_Loaded
        /// runs once even if Loaded is raised again.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Holds the cost of the last article that BuscarArticuloEnListaCosto found in the list.
        /// </summary>
        private decimal _costo = 0;

        /// <summary>
        /// Records whether the save in progress is a copy, so the save response knows which success
        /// message to show.
        /// </summary>
        private bool _copeandoLista = false;

        /// <summary>
        /// Set by the supplier box's key handler when the key is a backward navigation key;
        /// txtProveedor_LostFocus reads it to skip the supplier lookup once and then resets it.
        /// </summary>
        private bool _navegarAtrasProv = false;

        /// <summary>
        /// Filled from the global settings: when true, a successful save goes on to offer or force
        /// changes in other lists.
        /// </summary>
        private bool _modifOtrasListas = false;
        /// <summary>
        /// Filled from the global settings: picks which popup and endpoint
        /// MotrarPantallaCambioOtraLista uses.
        /// </summary>
        private bool _modifOtrasListasDifCosto = false;

        /// <summary>
        /// Guards GrabarMantenimientoListaCosto so that a second save click while one is pending
        /// sends nothing; the save response clears it.
        /// </summary>
        private bool _grabando = false;

        /// <summary>
        /// Set while BuscarArticuloEnListaCosto has a request pending so repeated triggers from the
        /// grid do not send duplicate lookups.
        /// </summary>
        private bool _buscandoArticulo = false;

        /// <summary>
        /// Article key mask fetched asynchronously on first load; while it is still empty, keys
        /// typed in the grid are used as typed, without the mask and without the line permission
        /// check.
        /// </summary>
        private string _mascaraArticulo = "";

        /// <summary>
        /// Together with _cuentaInventarioExistenciaConsultaporArticulos, decides whether the
        /// article search asks for stock figures.
        /// </summary>
        private bool _mostrarExistenciaConsultaporArticulos = false;

        /// <summary>
        /// Filled from the global settings: when true, the other-lists popup opens right after a
        /// save without asking, and it is passed to PopupListaPrecioModificar.
        /// </summary>
        private bool _cambioCostoOtraLPObligatorio = false;

        /// <summary>
        /// Stays 0 unless the settings give a value; a nonzero value is passed to the article
        /// search as its stock parameter.
        /// </summary>
        private int _cuentaInventarioExistenciaConsultaporArticulos = 0;

        public MantenimientoListaDeCostoProveedor()
        {
            // The constructor only wires controls that exist right after InitializeComponent;
            // everything that needs the parent page is deferred to the Loaded handler.
            InitializeComponent();

            this.Loaded += ListaDeCosto_Loaded;

            // One ServiciosBusquedaGenerica instance is captured by both filter lambdas below, so
            // the supplier and category filters share it.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
            {
                // Each key pressed in the supplier filter box goes to FiltrarBusqueda with the
                // Proveedor entity type and "Clave" as the key property; the category filter below
                // does the same with CategoriaArticulo.
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true, null, "Clave");
            };

            btnEliminarRegistros.Boton_Click += btnEliminarRegistros_Boton_Click;

            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria, true, null, "Clave");
            };


            // Choosing a company reloads the branch combo with only that company's branches whose
            // two catalogue-code fields are null, then focuses it from the reload callback.
            cboEmpresas.ElementoSeleccionado += (s, a) => cboSucursales.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", cboEmpresas.SelectedId), (ss, aa) =>
            {
                cboSucursales.Foco(0);
                //Si el combo trae un solo elemento hacer la seleccion automaticamente
                if (cboSucursales.NumeroRegistros == 1)
                {
                    // With exactly one branch returned, its Id is read from the first
                    // ListaConsultaGenerica item and selected, so the user does not have to pick
                    // the only option.
                    int id = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                    cboSucursales.SelectedId = id;
                }
            });
        }


        /// <summary>
        /// Checks in order company, branch, supplier text and list text, showing a message for the
        /// first one missing; only when all four are present does it ask twice for confirmation
        /// before sending the delete request.
        /// </summary>
        private void btnEliminarRegistros_Boton_Click(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    if (!string.IsNullOrEmpty(txtProveedor.Text))
                    {
                        if (!string.IsNullOrEmpty(txtListaCosto.Text))
                        {
                            // The first "Si" only opens the second confirmation; a "No" or close
                            // at either step ends the flow with nothing sent.
                            CajaAlerta.Mostrar("Se Eliminaran Todos los costos del proveedor: " + txtProveedor.Text + " y de la lista de costos: " + txtListaCosto.Text +" ¿Desea Continuar?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                                {
                                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                    {
                                        CajaAlerta.Mostrar("Esta seguro de eliminar TODOS los costos del proveedor: " + txtProveedor.Text + " y de la lista de costos: " + txtListaCosto.Text + " ¿Desea Continuar?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, (ssa, aas) =>
                                        {

                                            if (((enumTipoBotonAlerta)ssa).Equals(enumTipoBotonAlerta.Si))
                                            {

                                                // The list key text goes through int.Parse, so a
                                                // non-numeric list key throws here before the
                                                // request is built; the supplier key goes as the raw
                                                // text.
                                                new AjaxRequest
                                                {
                                                    Uri = "Compras/EliminarDetallesListaCostoProveedor",
                                                    Params = new Dictionary<string, object>
                                                    {
                                                            {"idEmpresa", cboEmpresas.SelectedId},
                                                            {"idSucursal", cboSucursales.SelectedId},
                                                            {"claveProveedor",txtProveedor.Text},
                                                            {"claveListaDeCosto",int.Parse(txtListaCosto.Text)},                                                      
                                                        
                                                    },
                                                    AjaxResponse = (s, a) =>
                                                    {
                                                        busy_MantenimientoListaCosto.IsBusy = false;
                                                        // The grid is reloaded from the server after the
                                                        // delete, which also refreshes the row count label.
                                                        ObtenerDatos();                                                       

                                                    }

                                                }.Request(null);

                                            }


                                        },
                                        "", "_Aceptar", "_Si", "_No", "_Cancelar");

                                    }

                                },
                                "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe Seleccionar la Lista de costo del Proveedor.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar);
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe Seleccionar el Proveedor de la Lista de costo.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar);
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Seleccionar la sucursal de la Lista de costo del proveedor.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar);
                    
                }

            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar la Empresa de la Lista de costo del proveedor.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar);

            }
        }

        /// <summary>
        /// The print button of the parent page is reused to open the cost list verifier screen by
        /// its title.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Verificador de Listas de Costos");
        }

        void ListaDeCosto_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once for the same element, so the flag keeps handlers from
            // being attached twice, which would run each handler twice per event.
            if (!_loaded)
            {
                //Obtener la informacion de los componentes del request manager
                if (PaginaBase != null)
                {
                    // FormComplete from the parent's RequestManager is where the bound entity and
                    // empty grid are created, see RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
                    PaginaBase.AyudaPagina = "Ayuda02-17-1Ventas-Mmto-ListaCosto.htm";
                    PaginaBase.btnImprimir_onClick +=new EventHandler(PaginaBase_btnImprimir_onClick);

                }
                // The mask arrives later through the callback; edits made before it arrives take
                // the unmasked path in TerminoEditarCelda.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((mascara, aa) =>
                {
                    _mascaraArticulo = mascara.ToString();
                });

                txtProveedor.CajaTexto_KeyDown += txtProveedor_CajaTexto_KeyDown;

                // Supplier lookup happens when the box loses focus, not on each key, so the key
                // handler only records navigation direction and handles F2.
                txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);

                //gridDetalle
                gridDetalle.TipoEntidadCaptura = typeof(MantenimientoDetalleDeListaDeCosto);
                gridDetalle.TipoEntidadCapturaLista = typeof(ListaMantenimientoDetalleDeListaDeCosto);

                gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
                gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;
                gridDetalle.ImagenCeldaClic += gridDetalle_ImagenCeldaClic;
                gridDetalle.EditorKeyDown += gridDetalle_EditorKeyDown;
                gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                gridDetalle.HipervinculoColumnaClic += gridDetalle_HipervinculoColumnaClic;
                gridDetalle.ElementoSeleccionadoCombo += gridDetalle_ElementoSeleccionadoCombo;
                gridDetalle.CajaTexto_SeleccionListaCatalogo +=gridDetalle_CajaTexto_SeleccionListaCatalogo;

                btnConsultar.Boton_Click +=btnConsultar_Boton_Click;
                btnCopiar.Boton_Click +=btnCopiar_Boton_Click;
                txtArticuloNoEncontrados.CajaTexto_KeyDown +=txtArticuloNoEncontrados_CajaTexto_KeyDown;

                
                //inicializar el apersistencia
                InicializarAP();

                fileUploader.TerminoSubirArchivos +=fileUploader_TerminoSubirArchivos;
                fileUploaderExcel.TerminoSubirArchivos +=fileUploaderExcel_TerminoSubirArchivos;

                // The button-up is marked handled so it does not bubble further; the export itself
                // runs on button-down, and the delete button below is wired the same way.
                btnExportarXls.MouseLeftButtonUp += (s, a) =>
                {
                    a.Handled = true;
                };

                btnExportarXls.MouseLeftButtonDown += btnExportarXls_Boton_Click;

                btnEliminar.MouseLeftButtonUp += (s, a) =>
                {
                    a.Handled = true;
                };

                btnEliminar.MouseLeftButtonDown += btnEliminar_MouseLeftButtonDown;

                // Called last: its response sets the option flags, switches column 5 to a text box
                // editor and only then calls IniciarGrid, so the grid starts after the settings
                // are known.
                BuscarOpcionesEspeciales();
              
                _loaded = true;
            }
        }

        /// <summary>
        /// Configures the persistence control for the detail entity and adjusts the parent toolbar:
        /// it hides Eliminar, Guardar, Movimientos, Ejecutar, Verificador, Cancelar and Imprimir
        /// and shows Configuracion, while the save and new buttons are hooked to this screen's
        /// handlers.
        /// </summary>
        private void InicializarAP()
        {

            // The persistence control shares this screen's busy indicator, so its own requests
            // show the same overlay.
            ctrlAP.Busy = busy_MantenimientoListaCosto;
            ctrlAP.TipoEntidad = typeof(MantenimientoDetalleDeListaDeCosto);
            ctrlAP.TipoEntidadLista = typeof(ListaMantenimientoDetalleDeListaDeCosto);           
            ctrlAP.ControlFoco = "txtNombre";

            //Evento que se dispara cuando te regresas de buscar
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // Returning from a search reopens the generic search with this screen's title.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Mantenimiento de Lista de Costo");
            };

            //Al dar Foco en uno de los catalagos de la busqueda generica se reincia la entidad El foco siempre es en los botones de barra
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;

            // Duplicate validation and focus are both keyed to the control named "txtNombre".
            ctrlAP.ControlValidarDuplicado = "txtNombre";
                     


            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Movimientos, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Ejecutar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Verificador, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Cancelar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, true);
            PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += MantenimientoListaDeCosto_btnConfiguracion_onClick;

            btlImportar.MouseLeftButtonDown +=btlImportar_MouseLeftButtonDown;
            btnImportarExcel.MouseLeftButtonDown +=btnImportarExcel_MouseLeftButtonDown;

            // Saving goes through MantenimientoListaDeCosto_btnGrabar_onClick even though the
            // toolbar's Guardar button is hidden above.
            PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += MantenimientoListaDeCosto_btnGrabar_onClick;
          
            PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += MantenimientoListaDeCosto_btnNuevo_onClickNormal;

        }

        /// <summary>
        /// The sender is an object array of column and typed text; only a selection from the
        /// article catalogue (entity name "tblArticulos") triggers the list lookup, using the
        /// company and branch selected in columns 1 and 2.
        /// </summary>
        void gridDetalle_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            ColumnaGrid columna = (ColumnaGrid)((object[])sender)[0];
            if (columna.NombreEntidad == "tblArticulos")
            {
                var text = ((object[])sender)[1];
                BuscarArticuloEnListaCosto(text.ToString(), ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId);
            }
        }
       
        /// <summary>
        /// Remembers the last branch id seen so that picking the same branch again does not reload
        /// the article catalogue.
        /// </summary>
        private int idultimasucursal;
        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            // Only the branch combo of the grid is handled; when its selection really changes, the
            // article column is given the current company and branch and its catalogue is loaded,
            // so column 3 lookups stay within that branch.
            if (((ComboText)sender).NombreEntidad == "Sucursal" && idultimasucursal != ((ComboText)sender).SelectedId)
            {
                idultimasucursal = ((ComboText)sender).SelectedId;
                gridDetalle.Columnas[3].IdEmpresa = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId;
                gridDetalle.Columnas[3].IdSucursal = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId;
                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).CargarCatalogo();
            }
               

        }

        /// <summary>
        /// Compares the current text with ValorAnterior to tell a real edit from a plain pass
        /// through the field.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {


            // Changed and not leaving backwards with a non-empty key: look the supplier up.
            // Leaving backwards skips the lookup once and clears the flag for the next exit.
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString())
            {
                if (!_navegarAtrasProv)
                {
                    if (!string.IsNullOrEmpty(txtProveedor.Text))
                    {
                        BuscarProveedor();
                    }
                }
                else
                {
                    _navegarAtrasProv = false;
                }
            }
            else
            {
                // When the text is unchanged and a supplier with a nonzero Id is bound, the
                // toolbar is put into modify mode; in every unchanged case the name label and the
                // bound Proveedor are then cleared.
                if (((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor != null && ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Id != 0)
                {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                }
                lblNombreProveedor.Text = "";
                ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor = null;

            }

        }

        /// <summary>
        /// Sends the supplier key together with the selected company and branch; the box's
        /// navigation is cancelled so focus stays put until the answer decides where it goes.
        /// </summary>
        private void BuscarProveedor()
        {
            txtProveedor.CancelarNavegacion = true;

            new AjaxRequest
            {
                Uri = "CuentasPorPagar/BuscarProveedorPorClaveCompletoSL",
                Params = new Dictionary<string, object>
                {
                    {"claveProveedor",int.Parse(txtProveedor.Valor)},
                    {"idEmpresa",cboEmpresas.SelectedId},
                    {"idSucursal",cboSucursales.SelectedId}
                },

                AjaxResponse = (s, a) =>
                {
                    // A reply whose first pipe-separated part is "false" means no supplier
                    // matched; any other reply is taken as the supplier's JSON.
                    if (a.Result.Split('|')[0] == "false")
                    {
                        CajaAlerta.Mostrar("El Proveedor indicado no existe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => {
                            ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor = new ProveedorDTO();
                            txtProveedor.Foco(100);
                        });
                    }
                    else
                    {
                        var proveedor = (ProveedorDTO)JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), a.Result);
                        ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor = proveedor;
                        lblNombreProveedor.Text = proveedor.Nombre;
                        // A found supplier moves the cursor on to the list key field, the next
                        // value the screen needs.
                        txtListaCosto.Foco(1);
                    }
                   
                }


            }.Request(null, RequestManager);


        }

        /// <summary>
        /// After two confirmations, joins the Id of every grid row that has an article into a comma
        /// list and asks the server to delete those details from the list.
        /// </summary>
        void btnEliminar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            CajaAlerta.Mostrar("¿Desea eliminar todos los registros cargados en pantalla?.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, (ss, ee) =>
            {
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                {
                    CajaAlerta.Mostrar("Se Perdera el Costo de todos los articulo cargados en pantalla de esta lista ¿Desea Continuar?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, (sss, eee) =>
                    {
                        if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Si))
                        {
                            busy_MantenimientoListaCosto.IsBusy = true;
                            string ids = "";
                            // Rows with no Article are skipped; for articles 12, 7 and 30 the loop
                            // builds "12,7,30," and the Substring below drops the last comma to
                            // give "12,7,30".
                            foreach (MantenimientoDetalleDeListaDeCosto item in ((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos))
                            {
                                if (item.Articulo != null)
                                {
                                    ids += item.Articulo.Id + ",";
                                }
                            }

                            // When no row carries an article the string is empty and Substring is
                            // called with length -1, which throws ArgumentOutOfRangeException.
                            ids = ids.Substring(0, ids.Length - 1);

                            new AjaxRequest
                            {
                                Uri = "Compras/EliminarlosDetallesMantenimientoListaCostoSL",
                                Params = new Dictionary<string, object>
                                {
                                    {"ids",ids},
                                    {"idListaDeCosto", int.Parse(txtListaCosto.Text)}
                                },
                                AjaxResponse = (s, a) =>
                                {
                                    busy_MantenimientoListaCosto.IsBusy = false;
                                    ObtenerDatos();
                                }

                            }.Request(null);

                        }
                        else if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.No))
                        {

                            busy_MantenimientoListaCosto.IsBusy = false;

                        }
                    }
                    , "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
                else if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.No))
                {
                    busy_MantenimientoListaCosto.IsBusy = false;
                }
            }

            , "", "_Aceptar", "_Si", "_No", "_Cancelar");
        }

        /// <summary>
        /// Records whether the key moves focus backwards so the following LostFocus can skip the
        /// lookup; F2 opens the supplier search instead.
        /// </summary>
        void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionAnterior(e))
                _navegarAtrasProv = true;
            else
                _navegarAtrasProv = false;

            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaProveedor();
            }
        }


        /// <summary>
        /// Builds a throwaway persistence object keyed by "Clave" for the Proveedor catalogue and
        /// opens the SQL-backed generic search with it and an empty filter.
        /// </summary>
        private void ObtenerBusquedaProveedor()
        {

            AdministradorPersistencia ApProveedor = new AdministradorPersistencia()
            {
                TipoEntidad = (typeof(Proveedor)),
                TipoEntidadLista = (typeof(ListaProveedor)),                
                PropiedadClave = ("Clave")
            };

            // On a pick, the key is written to the box and Id, Clave and Nombre are copied into
            // the bound ProveedorDTO, creating it when null; the toolbar is switched to modify
            // mode.
            ApProveedor.ResultadoBusqueda += (s, a) =>
            {
                Proveedor registro = ((Proveedor)ApProveedor.Entidad);

                txtProveedor.Text = registro.Clave.ToString();
                if (((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor == null)
                {
                    ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor = new ProveedorDTO();
                }
                ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Id = registro.Id;
                ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Clave = registro.Clave;
                ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Nombre = registro.Nombre;
                //Habilida la modificacion del proveedor si es que se hace una busqueda en el encabezado
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);                
                lblNombreProveedor.Text = registro.Nombre;

            };


            string where = "";
                
            SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApProveedor, "Cuenta Por Pagar - Proveedores", "", null, where);
        }

        /// <summary>
        /// The sender is an object array of editor and column index; columns 1 and 2 are combos, 9
        /// and 10 date controls, and any other column a text box.
        /// </summary>
        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            CajaTexto editorT = new CajaTexto();
            ComboText editorC = new ComboText();
            ctrlFecha editorF = new ctrlFecha();

            // Only the matching editor is replaced with the real one; the other stays a fresh
            // empty instance and is passed to TerminoEditarCelda unchanged.
            if (int.Parse(((object[])sender)[1].ToString()) == 2 || int.Parse(((object[])sender)[1].ToString()) == 1)
            {
                editorC = (ComboText)((object[])sender)[0];
            }
            else if (int.Parse(((object[])sender)[1].ToString()) == 10 || int.Parse(((object[])sender)[1].ToString()) == 9)
            {
                editorF = (ctrlFecha)((object[])sender)[0];
            }
            else
            {
                editorT = (CajaTexto)((object[])sender)[0];
            }

            TerminoEditarCelda(editorT, editorC, int.Parse(((object[])sender)[1].ToString()));
        }

        /// <summary>
        /// Ending a row is refused unless company (column 1), branch (column 2) and article key
        /// (column 3) are all filled; CancelarEdicion starts as true and is cleared only when all
        /// three hold.
        /// </summary>
        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            gridDetalle.CancelarEdicion = true;

            if (((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId != 0 && ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId != 0 && !string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text))
            {
                gridDetalle.CancelarEdicion = false;
            }
        }

        /// <summary>
        /// The sender is an object array of row number and column index; the row number is 1-based,
        /// so row 3 reads item 2 of the data source.
        /// </summary>
        void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The overlay is raised first and cleared on each outcome of the delete dialogs and in
            // the report request's response.
            busy_MantenimientoListaCosto.IsBusy = true;
            int renglon = int.Parse(((object[])sender)[0].ToString()) -1 ;
            // Column 0 deletes the row's article from this supplier's list after two
            // confirmations; column 8 stores the history-report parameters and then opens the
            // report viewer.
            if (((object[])sender)[1].ToString() == "0")
            {
                CajaAlerta.Mostrar("Desea eliminar el registro", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, (ss, ee) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                        {
                            CajaAlerta.Mostrar("Se Perdera el Costo del articulo en esta lista ¿Desea Continuar?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo, (sss, eee) =>
                            {
                                if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Si))
                                {
                                    new AjaxRequest
                                    {
                                        Uri = "Compras/EliminarDetalleMantenimientoListaCostoSL",
                                        Params = new Dictionary<string, object>
                                        {
                                                {"idArticulo", ((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos)[renglon].Articulo.Id},
                                                {"idProveedor", ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Id},
                                                {"claveListaDeCosto",int.Parse(txtListaCosto.Text)}
                                        },
                                        AjaxResponse = (s, a) =>
                                        {
                                            busy_MantenimientoListaCosto.IsBusy = false;
                                            ObtenerDatos();
                                        }

                                    }.Request();
                                }
                                else
                                {
                                    busy_MantenimientoListaCosto.IsBusy = false;
                                }
                            }
                            , "", "_Aceptar", "_Si", "_No", "_Cancelar");

                        }
                        else
                        {
                            busy_MantenimientoListaCosto.IsBusy = false;
                        }

                    }
            , "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
            else if (((object[])sender)[1].ToString() == "8")//Parametros Historico
            {
                //imprime el reporte de costos
                new AjaxRequest
                {
                    Uri = "Compras/GuardarParametrosHistoricoCostosSL",
                    Params = new Dictionary<string, object>
                        {
                             {"idArticulo", ((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos)[renglon].Articulo.Id},
                             {"idProveedor", ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Id},
                             {"claveListaDeCosto",int.Parse(txtListaCosto.Text)}
                                                    
                        },
                    AjaxResponse = (s, a) =>
                    {
                        // The report viewer is opened only after the server has stored the
                        // parameters, since the report reads them.
                        Tools.AbrirVisualizadorReporte(true);
                        busy_MantenimientoListaCosto.IsBusy = false;

                       
                    }


                }.Request();


            }

        }

        /// <summary>
        /// Before a row can be edited both supplier and list key must be filled; otherwise an alert
        /// points to the list key and the edit is ended.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtProveedor.Text) && !string.IsNullOrEmpty(txtListaCosto.Text))
            {

                ((ComboText)gridDetalle.ObtenerControlColumna(1)).SeleccionarPrimerItem();
                // With a single company, its key is shown and, if there is also a single branch,
                // focus jumps straight to the article key; otherwise focus stops at the first
                // combo that needs a choice.
                if (((ComboText)gridDetalle.ObtenerControlColumna(1)).Count == 1)
                {
                    ((ComboText)gridDetalle.ObtenerControlColumna(1)).SeleccionarPrimerItem();
                    ((ComboText)gridDetalle.ObtenerControlColumna(1)).Text = Tools.ObtenerValorPropiedad("Clave", ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem).ToString();

                    if (((ComboText)gridDetalle.ObtenerControlColumna(2)).Count == 1)
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).SeleccionarPrimerItem();
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).Text = Tools.ObtenerValorPropiedad("Clave", ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem).ToString();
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

                //Cargar el combo de sucursales
                ((ComboText)gridDetalle.ObtenerControlColumna(2)).Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", (s, a) =>
                {
                    if (((ComboText)gridDetalle.ObtenerControlColumna(1)).Text != "" && gridDetalle.ItemSeleccionado != null)
                    {
                        if (((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa == null)
                        {
                            ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa = new EmpresaDTO();
                        }
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem).ToString());
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem).ToString());
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa.Nombre = Tools.ObtenerValorPropiedad("Nombre", ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem).ToString();
                    }
                    if (((ComboText)gridDetalle.ObtenerControlColumna(2)).Text != "" && gridDetalle.ItemSeleccionado != null)
                    {
                        if (((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal == null)
                        {
                            ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal = new SucursalDTO();
                        }
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem).ToString());
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem).ToString());
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal.Nombre = Tools.ObtenerValorPropiedad("Nombre", ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem).ToString();
                    }
                }, null, "0");

                //Limpiar campos

                ((Etiqueta)gridDetalle.ObtenerControlColumna(7)).Text = "";

                ((Etiqueta)gridDetalle.ObtenerControlColumna(6)).Text = DateTime.Now.ToShortDateString();

                if ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado != null)
                {
                    ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Editado = false;
                }

             

            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar la Lista de Costo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtListaCosto.Foco();
                    }

                    );
                gridDetalle.TerminarEdicion(false);
            }
        }

        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {            
           ClicColumnaGridDetalle(sender);            
        }

        /// <summary>
        /// The sender is the column index; F2 on the article column (3) first asks whether the
        /// branch shares its catalogue and then opens the article search.
        /// </summary>
        void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (((int)sender).Equals((int)3) && ((Key)e.Key).Equals(Key.F2))
            {

                int idSucursal = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId;
                VerificarComparteCatalogo(idSucursal);
                
            }
        }

       
        

        /// <summary>
        /// Enter or Escape hides the box that lists articles not found in an import.
        /// </summary>
        private void txtArticuloNoEncontrados_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Escape)
            {
                txtArticuloNoEncontrados.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Al cargar el excel valido si muestra el error o los que no encontro y manda a guardar la lista sin costo.
        /// </summary>
        private void fileUploaderExcel_TerminoSubirArchivos(object sender, EventArgs e)
        {
            // The uploaded file is processed on the server; an empty parameter set is sent.
            busy_MantenimientoListaCosto.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Compras/CargarCostosPorProveedordesdeExcel",
                Params = new Dictionary<string, object>
                        {
                           
                        },
                AjaxResponse = (s, a) =>
                {
                    busy_MantenimientoListaCosto.IsBusy = false;
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The message is shown in the not-found box unless it is empty or exactly "No
                    // selecciono Archivo", which is treated as no file chosen rather than a result
                    // to display.
                    if (!string.IsNullOrEmpty(result.message) && result.message != "No selecciono Archivo")
                    {
                        txtArticuloNoEncontrados.Visibility = Visibility.Visible;
                        txtArticuloNoEncontrados.Text = result.message;
                    }
                    // On success a message means some articles were not found, so focus goes to
                    // that list; no message means a clean update and a confirmation alert.
                    if (result.success)
                    {
                        if (!string.IsNullOrEmpty(result.message))
                        {
                            txtArticuloNoEncontrados.Foco(1);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("La Lista de Artículos se Actualizo correctamente.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                {
                                    txtFiltroProveedor.Focus();
                                });
                        }
                    }
                    else
                    {                                                
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                txtFiltroProveedor.Focus();
                            });
                    }
                }

            }.Request();
           
        }

        /// <summary>
        /// Al cargar el excel valido si muestra el error o los que no encontro y manda a guardar la lista.
        /// </summary>

        private void fileUploader_TerminoSubirArchivos(object sender, EventArgs e)
        {
            // Same flow as the spreadsheet import but against the cost list loader; here a success
            // with a message offers to insert the articles that were not found.
            busy_MantenimientoListaCosto.IsBusy = true;
            new AjaxRequest
                    {
                        Uri = "Compras/CargarListasDeCosto",                        
                        AjaxResponse = (s, a) =>
                        {
                            busy_MantenimientoListaCosto.IsBusy = false;
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (!string.IsNullOrEmpty(result.message) && result.message != "No selecciono Archivo")
                            {
                                txtArticuloNoEncontrados.Visibility = Visibility.Visible;
                                // The same server message is shown with a prefix here and sent
                                // unchanged below as ArtNoEncontrados when the user agrees to
                                // insert them.
                                txtArticuloNoEncontrados.Text = "Lista de Artículos NO Encontrados: " + result.message;
                            }
                            if (result.success)
                            {
                                if (!string.IsNullOrEmpty(result.message))
                                {                                   

                                    CajaAlerta.Mostrar("¿Desea Insertar los registros no encontrados en automatico?.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                                        {
                                            if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                            {

                                                new AjaxRequest
                                                {
                                                    Uri = "Compras/InsertarArticulosNoEncontrados",
                                                    Params = new Dictionary<string, object>
                                                {
                                                        {"ArtNoEncontrados", result.message}
                                                    },
                                                    AjaxResponse = (sss, aaa) =>
                                                    {
                                                        // Whether the insert is accepted or declined, focus
                                                        // ends in the not-found box so the user can read and
                                                        // close it.
                                                        txtArticuloNoEncontrados.Foco(1);

                                                    }
                                                }.Request();

                                            }
                                            else
                                            {
                                                txtArticuloNoEncontrados.Foco(1);
                                            }

                                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("La Lista de Artículos se Actualizo correctamente.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                         {
                                             txtListaCosto.Foco(1);
                                         });
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                     {
                                         txtListaCosto.Foco(1);
                                     });
                            }
                        }

                    }.Request();
           
        }

        /// <summary>
        /// Checks supplier and list key, then requires at least one grid row before saving; the
        /// count comes from a copy made by obtenerDetalle, while the data actually sent is
        /// serialized straight from the grid by ObtenerCadenaDetalle.
        /// </summary>
        void MantenimientoListaDeCosto_btnGrabar_onClick(object sender, EventArgs e)
        {
            ListaMantenimientoDetalleDeListaDeCosto NuevaListaDetalle = new ListaMantenimientoDetalleDeListaDeCosto();

            NuevaListaDetalle = obtenerDetalle(gridDetalle.ObtenerListaDatos());

            if (!string.IsNullOrEmpty(txtProveedor.Text))
            {
                if (!string.IsNullOrEmpty(txtListaCosto.Text))
                {
                    if (NuevaListaDetalle.Count != 0)
                    {
                        string strDetalle = ""; strDetalle = ObtenerCadenaDetalle();
                        // The supplier Id comes from the bound entity, not from the text box, so
                        // it must have been filled by the supplier lookup or search.
                        GrabarMantenimientoListaCosto(((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Id, int.Parse(txtListaCosto.Text), strDetalle);

                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe Capturar por lo menos un artículo a modificar.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, ee) =>
                        {
                            gridDetalle.IniciarEdicion(1);
                        });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Seleccionar la lista de costo a modificar.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, ee) =>
                    {
                        txtListaCosto.Foco(1);
                    });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar la lista de costo a modificar.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, ee) =>
                {
                    txtProveedor.Foco(1);
                });
            }
        }                    

        /// <summary>
        /// Starting a new entry only empties the grid; header fields and bound supplier stay as
        /// they are.
        /// </summary>
        void MantenimientoListaDeCosto_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            ListaMantenimientoDetalleDeListaDeCosto Detalle = new ListaMantenimientoDetalleDeListaDeCosto();
                       
            gridDetalle.FuenteDatos = new ListaMantenimientoDetalleDeListaDeCosto();

        }

        /// <summary>
        /// Serializes the grid's current list to JSON for the save request.
        /// </summary>
        public string ObtenerCadenaDetalle()
        {
            StringBuilder csvFile = new StringBuilder();
            string data = string.Empty;

            var listaDetalle = (gridDetalle.ObtenerListaDatos());

            data = JsonManager.ConvertObjectToJSON(typeof(VelleLio.Silverlight.Base.JsonManager), listaDetalle);

            // Every & becomes _Ampersam and every % becomes _Porcent_, so neither character
            // appears literally in the parameter sent; "A&B 5%" becomes "A_AmpersamB 5_Porcent_".
            data = data.Replace("&", "_Ampersam").Replace("%", "_Porcent_");

            return data;
        }

        /// <summary>
        /// Type 2 makes the server build a spreadsheet and return its file name instead of the
        /// rows.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            ObtenerDatos(2);
        }      

        private void btnConsultar_Boton_Click(object sender, EventArgs e)
        {            
            ObtenerDatos(1);                
        }

        private bool _consultando=false;

        /// <summary>
        /// Type 1 loads the rows into the grid; type 2 asks for an export file. _consultando drops
        /// any call made while one is pending, including the reloads that the delete actions
        /// trigger.
        /// </summary>
        private void ObtenerDatos(int tipo = 1)
        {
            if (_consultando)
            {
                return;
            }
            // A bound supplier object is enough to pass this check, even one created empty after a
            // failed lookup, whose Id is then sent unchanged.
            if (((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor != null)
            {
                if (!string.IsNullOrEmpty(txtListaCosto.Text))
                {
                    string where = string.Empty;
                    string tipos = string.Empty;
                    IList<object> listafiltros = new List<object>();

                    // Category, supplier and modification-date filters are turned into a SQL
                    // condition by ObtenerFiltros.
                    listafiltros.Add(txtFiltroCategoria);
                    listafiltros.Add(txtFiltroProveedor);                    
                    listafiltros.Add(cfFechaModificacion);                   
  

                    ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();

                    si.ObtenerFiltros(out where, out tipos, "rptDiarioVentas", "", "", listafiltros, true);
                    where = where.Replace("where", " and ");
                    where += string.IsNullOrEmpty(PaginaPrincipal.PermisosUsuario.CategoriasPermiso) ? "" : " and ca.clave in(" + PaginaPrincipal.PermisosUsuario.CategoriasPermiso + ") ";
                    busy_MantenimientoListaCosto.IsBusy = true;
                    _consultando = true;
                    new AjaxRequest
                    {
                        Uri = "Compras/BuscarDetalleListaDeCosto",
                        Params = new Dictionary<string, object>
                    {                     
                        {"idProveedor", ((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Id},
                        {"idListaCosto",int.Parse(txtListaCosto.Text)},
                        {"where", where},
                        {"tipo",tipo}
                    },
                        AjaxResponse = (se, ar) =>
                        {
                            _consultando = false;
                            busy_MantenimientoListaCosto.IsBusy = false;
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                            if (result.success)
                            {                               
                                if (tipo == 1)
                                {
                                    // The rows arrive as Base64 inside result.message and are
                                    // decoded before being deserialized into the list type bound
                                    // to the grid.
                                    ListaMantenimientoDetalleDeListaDeCosto listaDetalle = (ListaMantenimientoDetalleDeListaDeCosto)JsonManager.ConvertJsonToObject(typeof(ListaMantenimientoDetalleDeListaDeCosto), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message));
                                    gridDetalle.FuenteDatos = listaDetalle;
                                    lblNoRegistrosValor.Text = listaDetalle.Count().ToString();
                                }
                                else
                                {
                                    // For the export, result.message is appended to the server
                                    // base URI plus "ListasCostosExcel/" and opened in a new
                                    // browser window.
                                    System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + VelleLio.Silverlight.Base.Tools.ServerUri() + "ListasCostosExcel/" + result.message + "\")");
                                }
                            }
                            else
                            {
                                // Any failure empties the grid and the count label rather than
                                // leaving old rows shown.
                                gridDetalle.FuenteDatos = new ListaMantenimientoDetalleDeListaDeCosto();
                                lblNoRegistrosValor.Text = "";
                            }

                        }

                    }.Request(null, null);
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar una lista de costo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                    {
                            txtListaCosto.Foco(1);
                    });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar un Proveedor.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                    {
                        txtProveedor.Foco(1);
                    });
            }

        }

        public void CargarLineas()
        {
           
        }

        private void btnCopiar_Boton_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Makes independent copies of the rows by serializing each one to JSON and back; with
        /// esCopia each copy's Id is set to 0, so the copies no longer carry the Ids of the rows
        /// they came from.
        /// </summary>
        public ListaMantenimientoDetalleDeListaDeCosto obtenerDetalle(object detalle, bool esCopia = false)
        {
            ListaMantenimientoDetalleDeListaDeCosto detalles = new ListaMantenimientoDetalleDeListaDeCosto();
            ListaMantenimientoDetalleDeListaDeCosto detallesFin = new ListaMantenimientoDetalleDeListaDeCosto();

            // The argument must be a ListaMantenimientoDetalleDeListaDeCosto or the cast throws;
            // an empty list returns an empty list.
            detalles = (ListaMantenimientoDetalleDeListaDeCosto)detalle;

            for (int i = 0; i < detalles.Count; i++)
            {
                string json = "";
                json = JsonManager.ConvertObjectToJSON(detalles[i]);
                MantenimientoDetalleDeListaDeCosto itemAux = new MantenimientoDetalleDeListaDeCosto();
                itemAux = (MantenimientoDetalleDeListaDeCosto)JsonManager.ConvertJsonToObject(typeof(MantenimientoDetalleDeListaDeCosto), json);

                if (esCopia)
                {
                    itemAux.Id = 0;
                }
                detallesFin.Add(itemAux);
            }

            return detallesFin;
        }

        /// <summary>
        /// Sends supplier, list key, serialized details and the copy flag; the reply's success and
        /// the option flags decide what happens next.
        /// </summary>
        private void GrabarMantenimientoListaCosto(int idProveedor, int claveListaCosto, string strDetalle, bool esCopia = false)
        {
            // Set before the busy check, so a call rejected by _grabando still overwrites the copy
            // flag the pending response will read.
            _copeandoLista = esCopia;

            if (!_grabando)
            {
                _grabando = true;

                busy_MantenimientoListaCosto.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "Compras/GuardarListaDeCosto",
                    Params = new Dictionary<string, object>
                        {
                             {"idProveedor", idProveedor},
                             {"claveListaCosto",claveListaCosto},                            
                             {"detalles", strDetalle},
                             {"esCopia", esCopia}
                        },
                    AjaxResponse = (se, ar) =>
                    {
                        busy_MantenimientoListaCosto.IsBusy = false;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                        // Whatever the outcome, the toolbar leaves modify mode and the guard is
                        // released so another save can start.
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        _grabando = false;
                        if (result.success)
                        {
                            // A copy only confirms; otherwise, if other lists may be changed, the
                            // popup opens at once when that is mandatory or after a yes to the
                            // question. With the option off, a successful save shows nothing.
                            if (_copeandoLista)
                            {
                                CajaAlerta.Mostrar("Se copió correctamente la Lista", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                    {
                                        txtListaCosto.Foco(1);
                                    });
                            }
                            else if (_modifOtrasListas)
                            {
                                if (_cambioCostoOtraLPObligatorio)
                                {
                                    MotrarPantallaCambioOtraLista(strDetalle);
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("¿Del Listado de articulos Modificados, desea Afectar otras Listas de costos?", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.SiNo, (j, v) =>
                                    {
                                        if (((enumTipoBotonAlerta)j).Equals(enumTipoBotonAlerta.Si))
                                        {
                                            MotrarPantallaCambioOtraLista(strDetalle);
                                        }
                                    });
                                }
                            }
                        }
                        else
                        {
                            // A failed save shows the server's message, focusing the list key
                            // afterwards.
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                {
                                    txtListaCosto.Foco(1);
                                });
                        }
                    }


                }.Request();
            }
        }

        /// <summary>
        /// Opens one of two popups: with _modifOtrasListasDifCosto the percentage-based one, whose
        /// selection goes to Tesoreria/ModificarListasPrecio with the current list key; otherwise
        /// PopupListaPrecioModificar, whose selection goes to Compras/ModificarListas.
        /// </summary>
        private void MotrarPantallaCambioOtraLista(string strDetalle)
        {
            if (_modifOtrasListasDifCosto)
            {
                PopupListaPrecioModificarPorPorcInc popupLP = new PopupListaPrecioModificarPorPorcInc();
                popupLP.CerrarListado += (s, a) =>
                {
                    // A null sender on close means nothing was chosen, so no request is sent;
                    // otherwise the selection is serialized with the same detail string that was
                    // just saved.
                    if (s != null)
                    {
                        //Enviar la lista de articulos seleccionados para modificarlos
                        busy_MantenimientoListaCosto.IsBusy = true;
                        new AjaxRequest
                        {
                            Uri = "Tesoreria/ModificarListasPrecio",
                            Params = new Dictionary<string, object>
                                {
                                     {"Listas", JsonManager.ConvertObjectToJSON(s)},
                                     {"detalles", strDetalle},
                                     {"idlista",int.Parse(txtListaCosto.Text)}
                                },
                            AjaxResponse = (see, arr) =>
                            {
                                busy_MantenimientoListaCosto.IsBusy = false;
                            }

                        }.Request();
                    }
                };
                popupLP.Show();
            }
            else
            {
                PopupListaPrecioModificar popupLP = new PopupListaPrecioModificar(_cambioCostoOtraLPObligatorio, int.Parse(txtListaCosto.Text));
                popupLP.CerrarListado += (s, a) =>
                {
                    if (s != null)
                    {
                        //Enviar la lista de articulos seleccionados para modificarlos
                        busy_MantenimientoListaCosto.IsBusy = true;
                        new AjaxRequest
                        {
                            Uri = "Compras/ModificarListas",
                            Params = new Dictionary<string, object>
                                {
                                     {"Listas", JsonManager.ConvertObjectToJSON(s)},
                                     {"detalles", strDetalle}
                                },
                            AjaxResponse = (see, arr) =>
                            {
                                busy_MantenimientoListaCosto.IsBusy = false;
                            }

                        }.Request();
                    }
                };
                popupLP.Show();
            }
        }

        /// <summary>
        /// Fallback used when the article is not yet in this supplier's list: loads the article for
        /// the company and branch and fills the selected row with its data and CostoProrra as cost.
        /// </summary>
        private void BuscarArticulo(int empresa, int sucursal, string articulo)
        {

            // An empty key sends nothing, and in that case _buscandoArticulo is not cleared here.
            if (articulo != "")
            {                
                new AjaxRequest
                {
                    Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                    Params = new Dictionary<string, object>
                {
                    {"clave",articulo},
                    {"empresa",empresa},
                    {"sucursal",sucursal},
                    {"idCliente",0},
                    {"esTraspaso",true},
                    {"tipo",2},
                    {"costoEntreSucursales",true}
                },
                    AjaxResponse = (s, a) =>
                    {
                        // Clears the lookup guard set by BuscarArticuloEnListaCosto, whatever the
                        // reply.
                        _buscandoArticulo = false;
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            var registro = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                            if (((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo == null)
                            {
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo = new ArticuloDTO();
                            }
                            ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Id = registro.Id;
                            ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Costo = registro.CostoProrra;
                            ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).FechaModificacion = System.DateTime.Now;

                            ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Nombre = registro.Nombre;
                            ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Clave = registro.Clave;
                            ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.PorcentajeUtilidad = registro.PorcentajeUtilidad;

                            ((Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text = registro.Nombre;
                            // Costo was just set to CostoProrra, so the cost box is rewritten
                            // unless it already shows that same nonzero value: with CostoProrra 42
                            // and the box at "50", 42 differs from 50 and the box becomes "42".
                            if (string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text))
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text = registro.CostoProrra.ToString();
                            }
                            else if (decimal.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text) == 0 || ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Costo != decimal.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text))
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text = registro.CostoProrra.ToString();
                            }

                            ((Etiqueta)gridDetalle.ObtenerControlColumna(6)).Text = "";    
                            // A found article moves focus to the cost column so the user can
                            // adjust the new cost.
                            gridDetalle.ObtenerControlColumna(5).Foco(1);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("El Artículo/Servicio indicado no existe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (sen, arg) =>
                            {
                                // Focus returns to the article key only while the grid is still
                                // editing.
                                if (gridDetalle.EsEdicion)
                                {
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco();
                                }
                            });
                        }

                        // The cost column is enabled whether or not the article was found.
                        gridDetalle.ObtenerControlColumna(5).IsEnabled = true;

                    }

                }.Request();
            }
        }

       
        /// <summary>
        /// Buscar si la sucursal de comparte con la sucursal del parametro de busqueda.
        /// </summary>
        private void VerificarComparteCatalogo( int idSucursal)
        {
            // The server answers "true" or "false" for the branch; the parsed flag is passed on to
            // the article search for the grid's article box.
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarComparteCatalogo",
                Params = new Dictionary<string, object>
                {
                    {"idSucursal", idSucursal}                                        
                },

                AjaxResponse = (s, a) =>
                {
                    // bool.Parse throws FormatException if the reply is anything other than a
                    // boolean string.
                    var compartecatalogo = bool.Parse(a.Result);
                    ObtenerBusquedaArticulos((CajaTexto)gridDetalle.ObtenerControlColumna(3),compartecatalogo);
                }

            }.Request();
        }
        private void btlImportar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the file dialog; the upload's completion raises TerminoSubirArchivos, handled
            // by fileUploader_TerminoSubirArchivos.
            fileUploader.AbrirDialogoArchivo();
        }

        

        private void btnImportarExcel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            fileUploaderExcel.AbrirDialogoArchivo();
        }

        /// <summary>
        /// Runs when the parent's request manager finishes loading the form: binds a fresh detail
        /// entity to the header, empties the grid and selects the first company so the branch
        /// reload starts.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ctrlAP.Entidad = new MantenimientoDetalleDeListaDeCosto();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            gridDetalle.FuenteDatos = new ListaMantenimientoDetalleDeListaDeCosto();
            cboEmpresas.Foco(1);
            cboEmpresas.SeleccionarPrimerItem();
        }

        void MantenimientoListaDeCosto_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // The configuration popup is shown with an empty Closed handler, so closing it changes
            // nothing on this screen.
            PopupMantListaPrecioConfiguracion popuP = new PopupMantListaPrecioConfiguracion();
            popuP.Closed += (s, a) =>
            {
            };

            popuP.Show();
        }

        /// <summary>
        /// After a search result the record total is refreshed and the header is rebound to the
        /// entity the persistence control now holds.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();

            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

        }

        //si _cuentaInventarioExistenciaConsultaporArticulos != 0 entonces hay cuenta para averiguar la exitencia
        private void BuscarOpcionesEspeciales()
        {
            // Requests seven global settings in one call; the reply is a JSON string of values
            // separated by spaces, read by position.
            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalEspecifica",
                Params = new Dictionary<string, object>
                {
                    {"campo","DiversosListaPrecioModificarListas,DiversosListaPrecioModificarCosto,DiversosListaPrecioModificarListasDifPrec,DiversosListaPrecioPuedenEliminar,DiversosCuentaInventarioExistenciaConsultaporArticulos,DiversosMostrarExistenciaConsultaporArticulos,DiversosListaPrecioCambioOtraLpObligatoria"}
                },
                AjaxResponse = (s, a) =>
                {

                    var result = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);                                                            

                    // Position 0 sets _modifOtrasListas and position 2 _modifOtrasListasDifCosto;
                    // these are parsed without an empty check, so a missing or non-boolean value
                    // throws and the grid below is not started.
                    _modifOtrasListas = bool.Parse(result.Split(' ')[0].ToString());                   
                    _modifOtrasListasDifCosto = bool.Parse(result.Split(' ')[2].ToString());
                    // Positions 4, 5 and 6 are parsed only when not empty, so an empty value keeps
                    // the field's initial value (0 or false).
                    if (!string.IsNullOrEmpty(result.Split(' ')[4].ToString()))
                    {
                        _cuentaInventarioExistenciaConsultaporArticulos = int.Parse(result.Split(' ')[4].ToString());
                    }
                    if (!string.IsNullOrEmpty(result.Split(' ')[5].ToString()))
                    {
                        _mostrarExistenciaConsultaporArticulos = bool.Parse(result.Split(' ')[5].ToString());

                    }
                    if (!string.IsNullOrEmpty(result.Split(' ')[6].ToString()))
                    {
                        _cambioCostoOtraLPObligatorio = bool.Parse(result.Split(' ')[6].ToString());
                    }

                    ((VelleLio.Silverlight.Controls.Core.ColumnaGrid)gridDetalle.Columnas[5]).TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja;
                    gridDetalle.IniciarGrid(true, true, null);

                }
            }.Request();
        }

        /// <summary>
        /// Applies the value just edited in a cell to the selected row; the column index picks the
        /// action, and columns 4 and 6 to 8 need nothing here.
        /// </summary>
        private void TerminoEditarCelda(CajaTexto editorT, ComboText editorC, int indiceColumna)
        {
            decimal Costo;

            switch (indiceColumna)
            {

                case 1:// empresa
                    // Copying the company into the row also reloads the branch combo filtered by
                    // that company, so the branch choices match it.
                    if (((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa == null)
                    {
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa = new EmpresaDTO();
                    }
                    ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", editorC.SelectedItem).ToString());
                    ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", editorC.SelectedItem).ToString());
                    ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Empresa.Nombre = Tools.ObtenerValorPropiedad("Nombre", editorC.SelectedItem).ToString();
                    ((ComboText)gridDetalle.ObtenerControlColumna(2)).Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id = " + ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, (s, a) =>
                    {
                    });
                    break;

                case 2:// sucursal                    
                    if (((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal == null)
                    {
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal = new SucursalDTO();
                    }
                    ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", editorC.SelectedItem).ToString());
                    ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", editorC.SelectedItem).ToString());
                    ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Sucursal.Nombre = Tools.ObtenerValorPropiedad("Nombre", editorC.SelectedItem).ToString();


                    break;

                // The article key is accepted only after company and branch are chosen; it is then
                // checked for duplicates in the grid and looked up in the supplier's list.
                case 3://EDITOR ArticuloServicio 

                    string clave = "";

                    if (((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            ((ComboText)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                        });
                    }
                    else if (((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            ((ComboText)gridDetalle.ObtenerControlColumna(2)).Foco(1);
                        });
                    }
                    else
                    {
                        Boolean enc = false;                        

                        if (!string.IsNullOrEmpty(_mascaraArticulo))
                        {
                            // With a mask, the typed text is expanded into a full key first; the
                            // duplicate check and lookup then use the expanded key, which is also
                            // written back to the cell.
                            clave = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(editorT.Text, _mascaraArticulo);

                            bool puedeCapturar = true;
                            if (!string.IsNullOrEmpty(PaginaPrincipal.PermisosUsuario.LineaMayorPermiso))
                            {
                                // The line is the first space-separated part of the mask: for a
                                // mask whose first part is three characters long, the first three
                                // characters of the built key must equal the user's
                                // LineaMayorPermiso when one is set.
                                int posLinea = _mascaraArticulo.Split(' ')[0].Length;
                                string ldesde = clave.Substring(0, posLinea);
                                if (ldesde != PaginaPrincipal.PermisosUsuario.LineaMayorPermiso)
                                {
                                    puedeCapturar = false;
                                }
                            }
                            if (puedeCapturar)
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = clave;

                                for (int i = 0; i < ((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos).Count; i++)
                                {
                                    // IndiceSeleccionado is 1-based, so the row being edited is
                                    // skipped as i == IndiceSeleccionado - 1: editing row 3
                                    // ignores index 2 and only other rows count as duplicates.
                                    if (((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos)[i].ClaveArticuloRender == clave && ((int)(gridDetalle.IndiceSeleccionado - 1)) != i)
                                    {
                                        enc = true;
                                        break;
                                    }
                                }
                                if (enc)
                                {
                                    CajaAlerta.Mostrar("El artículo ya fue capturado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                                    {
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1);
                                    });
                                }
                                else
                                {

                                    BuscarArticuloEnListaCosto(clave, ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId);
                                }

                            }
                            else
                            {
                                CajaAlerta.Mostrar("El artículo pertenece a una linea que no tiene acceso.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, ss) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1); });
                            }

                        }
                        else
                        {
                            // Without a mask the key is used exactly as typed, with no line
                            // permission check.
                            clave = editorT.Text;

                            for (int i = 0; i < ((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos).Count; i++)
                            {
                                if (((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos)[i].ClaveArticuloRender == clave && ((int)(gridDetalle.IndiceSeleccionado - 1)) != i)
                                {
                                    enc = true;
                                    break;
                                }
                            }
                            if (enc)
                            {
                                CajaAlerta.Mostrar("El artículo ya fue capturado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                                {
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1);
                                });
                            }
                            else
                            {

                                BuscarArticuloEnListaCosto(clave, ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId);
                            }
                        }

                    }

                    break;

                case 4://EDITOR Etiqueta

                    break;

                // The typed cost is turned into the stored cost by dividing by (1 -
                // PorcentajeUtilidad / 100) when the article has a percentage: 80 with "20" gives
                // 80 / 0.8 = 100, shown as "100.00".
                case 5://editor Costo
                    // decimal.Parse throws on an empty or non-numeric cost; with no percentage the
                    // typed value is left as is in the box.
                    Costo = decimal.Parse((((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text));
                    if (!string.IsNullOrEmpty(((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.PorcentajeUtilidad))
                    {
                        ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Costo = (Costo) / (1 - decimal.Parse(((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.PorcentajeUtilidad) / 100);
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text = ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Costo.ToString("#,##0.00");
                    }

                    break;

                case 6://SA
                    break;

                case 7://EDITOR Folio                
                    break;

                case 8://EDITOR BTN IMAGEN parametros historico costo
                    break;               

            }

        }

        /// <summary>
        /// The sender is the column index of the clicked link; columns 1, 2 and 3 open the company,
        /// branch and article screens, any other column does nothing.
        /// </summary>
        private void ClicColumnaGridDetalle(object sender)
        {
            switch ((int)sender)
            {
                case 1://EDITOR Etiqueta
                    PaginaPrincipal.AbrirPantalla("Empresas");
                    break;

                case 2://EDITOR ComboBox
                    PaginaPrincipal.AbrirPantalla("Sucursales");
                    break;

                case 3://EDITOR ArticuloServicio
                    PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Looks the key up in this supplier's list for the company and branch; when the reply has
        /// no Article, it falls back to BuscarArticulo for the plain article. _buscandoArticulo
        /// stops overlapping lookups and is cleared here when the row is filled, or by
        /// BuscarArticulo's response on the fallback path.
        /// </summary>
        private void BuscarArticuloEnListaCosto(string clave, int empresa, int sucursal)
        {
            if (!_buscandoArticulo)
            {
                _buscandoArticulo = true;

                new AjaxRequest
                {
                    Uri = "Compras/BuscarArticuloEnListaCosto",
                    Params = new Dictionary<string, object>
                {
                    {"idProveedor",((MantenimientoDetalleDeListaDeCosto)LayoutRoot_Fuente.DataContext).Proveedor.Id},
                    {"lista",int.Parse(txtListaCosto.Text)},
                    {"clave",clave},
                    {"empresa",empresa},
                    {"sucursal",sucursal},
                    {"categoriaPermiso",PaginaPrincipal.PermisosUsuario.CategoriasPermiso}
                  },
                    AjaxResponse = (s, a) =>
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            // An empty reply leaves the row and the lookup flag unchanged.
                            var registro = (MantenimientoDetalleDeListaDeCosto)JsonManager.ConvertJsonToObject(typeof(MantenimientoDetalleDeListaDeCosto), a.Result);
                            if (registro.Articulo != null)
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).IsEnabled = true;
                                if (((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo == null)
                                {
                                    ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo = new ArticuloDTO();
                                }
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Id = registro.Articulo.Id;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Id = registro.Id;                             
                                ((Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text = registro.Articulo.Nombre;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Nombre = registro.Articulo.Nombre;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Clave = registro.Articulo.Clave;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.PorcentajeUtilidad = registro.Articulo.PorcentajeUtilidad;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Conversion1 = registro.Articulo.Conversion1;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Conversion2 = registro.Articulo.Conversion2;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Conversion3 = registro.Articulo.Conversion3;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.Conversion4 = registro.Articulo.Conversion4;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.ValorConversion1 = registro.Articulo.ValorConversion1;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.ValorConversion2 = registro.Articulo.ValorConversion2;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.ValorConversion3 = registro.Articulo.ValorConversion3;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Articulo.ValorConversion4 = registro.Articulo.ValorConversion4;

                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).CostoAnt = registro.Costo;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).TipoModificacion = false;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).FechaModificacion = System.DateTime.Now;

                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).Costo = registro.Costo;
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text = registro.Costo.ToString();
                                // CostoAnt is set equal to Costo, so right after the lookup the
                                // previous and current costs match until the user edits column 5.
                                registro.CostoAnt = registro.Costo;
                                ((MantenimientoDetalleDeListaDeCosto)gridDetalle.ItemSeleccionado).CostoAnt = registro.CostoAnt;

                                _buscandoArticulo = false;
                                _costo = registro.Costo;

                                ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Foco();
                            }
                            else
                            {
                                BuscarArticulo(empresa, sucursal, clave);
                            }

                            ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Foco();
                        }
                    }

                }.Request();
            }
        }

        /// <summary>
        /// Opens the SQL-backed article search limited to the grid's company and branch; when the
        /// settings enable stock display with a nonzero count, that count is passed as tip and
        /// stock is requested.
        /// </summary>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo,bool comparte = false)
        {
            int tip = 0;

            if (this._mostrarExistenciaConsultaporArticulos && this._cuentaInventarioExistenciaConsultaporArticulos != 0 && tip == 0)
            {
                tip = this._cuentaInventarioExistenciaConsultaporArticulos;
            }

            int idempresa = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId;
            int idSucursal = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId;

            // Extra condition for the search: for company 2 and branch 5 it is " and
            // (tblA.idEmpresa = 2 and tblA.idSucursal = 5)".
            string whereFinal = " and (tblA.idEmpresa = " + idempresa + " and tblA.idSucursal = " + idSucursal + ")";

            ServiciosArticulo.BusquedaGenericaSQL(delegate(object sen, EventArgs arg)
            {
                ArticuloServicio registro = (ArticuloServicio)sen;
                txtArticulo.Text = registro.Clave;
                bool enc = false;

                for (int i = 0; i < ((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos).Count; i++)
                {
                    // Same duplicate rule as in TerminoEditarCelda: any other row with the picked
                    // key blocks it, the row being edited is ignored.
                    if (((ListaMantenimientoDetalleDeListaDeCosto)gridDetalle.FuenteDatos)[i].ClaveArticuloRender == registro.Clave && ((int)(gridDetalle.IndiceSeleccionado - 1)) != i)
                    {
                        enc = true;
                        break;
                    }
                }
                if (enc)
                {
                    CajaAlerta.Mostrar("El artículo ya fue capturado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1);
                    });
                }
                else
                {
                    BuscarArticuloEnListaCosto(registro.Clave, ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId);
                }

            },
                delegate(object sen, EventArgs arg)
                {
                    // Runs as the second callback passed to the search and puts focus back in the
                    // article box.
                    txtArticulo.Foco(1);
                },
                idempresa + "|" + idSucursal + "|" + 0 + "|" + false + "|" + whereFinal,
                false,
                txtArticulo.Valor,
                (tip == 0 ? false : true),
                idempresa,
                idSucursal,
                tip
               );

        }

    }
}
