/*
 * Maintains delivery commissions for one company and branch: a header with a grid of article rows
 * that is loaded from, saved to and deleted on the server through AjaxRequest calls under
 * "Ventas/". Once the page's form completes, the latest commission is fetched; choosing a branch
 * fetches that company and branch's commission instead. Every fetch goes through
 * ResultadoBusqueda, which picks new-or-existing mode, then AsignarResultadoBusqueda, which
 * reloads the combos before binding the entity to LayoutRoot_Fuente and the grid. ctrlAP.Entidad
 * is the shared current record, and the save handler reads the bound DataContext back from it.
 * Grid rows get article keys typed through a capture mask or chosen from a generic search popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net;
using System.Windows.Threading;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class ComisionesEntrega : PaginaBase
    {
        /********************* DECLARACIONES *********************/
        #region
        private Boolean _loaded;
        /// <summary>
        /// Set while a save request is in flight so repeated AntesGrabarEntidad events do not send
        /// duplicate saves; cleared when the response arrives or when the empty-detail alert
        /// closes.
        /// </summary>
        private Boolean _estaGrabando;
        /// <summary>
        /// Raised when the article search popup opens and lowered when it closes.
        /// </summary>
        private Boolean _buscandoArticulos;
        /// <summary>
        /// Article key capture mask; empty until the asynchronous request started in
        /// RequestManager_FormComplete returns.
        /// </summary>
        private String _mascaraCapturaClave;
        #endregion
        /********************* EVENTOS *********************/
        #region
        public ComisionesEntrega()
        {
            InitializeComponent();
            _loaded = false;
            _estaGrabando = false;
            // Until the mask arrives, keys are armed with this empty mask.
            _mascaraCapturaClave = "";
            
            #region EVENTOS
            this.Loaded += new RoutedEventHandler(ComisionesEntrega_Loaded);
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                // Opens the shared generic search for this persistence control under the
                // "ComisionEntrega" catalog key.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "ComisionEntrega");
            };
            gridComisiones.InicioEdicion += new EventHandler(gridComisiones_InicioEdicion);
            gridComisiones.DespuesEliminarRegistro += new EventHandler(gridComisiones_DespuesEliminarRegistro);
            gridComisiones.FinEdicionCelda += new EventHandler(gridComisiones_FinEdicionCelda);
            
            // The grid builds new rows and its row list from these types, so rows read back by
            // ObtenerListaDatos are ComisionEntregaDetalle objects.
            gridComisiones.TipoEntidadCaptura = typeof(ComisionEntregaDetalle);
            gridComisiones.TipoEntidadCapturaLista = typeof(ListaComisionEntregaDetalle);
            gridComisiones.FinEdicionRenglon += delegate(object s, EventArgs a)
            {
            };
            gridComisiones.EditorKeyDown += new KeyEventHandler(gridComisiones_EditorKeyDown);
            // The grid does not propose a trailing blank row after the last one.
            gridComisiones.ProponerUltimoRenglon = false;

            lblEmpresa.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                PaginaPrincipal.AbrirPantalla("Empresas");
            };
            // Picking a company only reloads the branch list; the commission search waits for a
            // branch choice.
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            lblSucursal.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                PaginaPrincipal.AbrirPantalla("Sucursales");
            };
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            #endregion
            
        }
        #endregion
        /********************* METODOS *********************/
        #region
        private void ComisionesEntrega_Loaded(Object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page re-enters the tree, and this guard keeps the
            // handlers from being subscribed twice.
            if (!_loaded)
            {
                InicializarAP();

                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                if (PaginaBase != null)
                {
                    // FormComplete triggers the first data load; see RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.AyudaPagina = "Ayuda02-06-3Ventas-ConfigurarAsignarComisionesXEntregas.htm";
                }
                // Only Delete and Search stay visible on the shared button bar for this screen.
                BarraBotones barraBoton = PaginaBase.ObtenerBarraBotones();
                barraBoton.OcultarTodosLosBotones();
                barraBoton.MostrarBoton(enumTipoBoton.Eliminar);
                barraBoton.MostrarBoton(enumTipoBoton.Buscar);
                barraBoton.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
                
                PaginaBase.AyudaPagina = "Ayuda02-06-3Ventas-ConfigurarAsignarComisionesXEntregas.htm";
                _loaded = true;
            }
        }

        /// <summary>
        /// The editor passes the edited InformacionGenerica as the sender, and it is stored on the
        /// current entity.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((ComisionEntrega)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Prepares the generic-information editor before it opens: it gets the bound entity's
        /// InformacionGenerica, or a fresh empty one when the entity has none, plus the button bar
        /// and ctrlAP.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((ComisionEntrega)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((ComisionEntrega)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// Two independent requests start here. The mask callback is not awaited before the
        /// latest-commission search, so the mask may still be empty if a key is armed very early.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            //Obtenemos la mascara de captura para el articulo
            ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                }


                );

            BuscarUltimaComisionEntrega();
        }
        /// <summary>
        /// Loads the commission for a company and branch pair. A reply whose first '|' segment is
        /// "false" (for example "false|..." ) is ignored, leaving the current entity and screen
        /// untouched.
        /// </summary>
        private void BuscarComisionEntrega(int idEmpresa, int idSucursal)
        {
            AjaxRequest _factory = new AjaxRequest();

            _factory.Uri = "Ventas/BuscarComisionEntrega";

            _factory.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal } };
                            
            _factory.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                
                if (a.Result.Split('|')[0] != "false")
                {
                    //=== Se obtiene el objeto comisionEntrega =========
                    ctrlAP.Entidad = (ComisionEntrega)JsonManager.ConvertJsonToObject(typeof(ComisionEntrega), a.Result);
                    ResultadoBusqueda();


                    
                }
            };
            _factory.Request();
        }


        /// <summary>
        /// Same request and handling as BuscarComisionEntrega but with no parameters, asking the
        /// server for the latest commission; also used after a delete.
        /// </summary>
        private void BuscarUltimaComisionEntrega()
        {
            AjaxRequest _factory = new AjaxRequest();

            _factory.Uri = "Ventas/BuscarUltimaComisionEntrega";

            _factory.Params = new Dictionary<string, object>();

            _factory.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {

                if (a.Result.Split('|')[0] != "false")
                {
                    //=== Se obtiene el objeto comisionEntrega =========
                    ctrlAP.Entidad = (ComisionEntrega)JsonManager.ConvertJsonToObject(typeof(ComisionEntrega), a.Result);
                    ResultadoBusqueda();



                }
            };
            _factory.Request();
        }

        /// <summary>
        /// Chooses the screen mode from the fetched entity. Id 0 means nothing is saved yet, so the
        /// "new" state is shown; a positive Id hides it. The button bar is reset to unmodified
        /// first.
        /// </summary>
        private void ResultadoBusqueda()
        {
           
            PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
           
            // Example: with no rows in the database the server returns Id 0 and no Empresa, so the
            // company and branch are taken from the combos' current selections with an empty
            // detail list.
            if (((ComisionEntrega)ctrlAP.Entidad).Id == 0)
            {
                //Si no trajo la empresa y sucursal es porque no hay registros en bd
                if (((ComisionEntrega)ctrlAP.Entidad).Empresa == null)
                {
                    ((ComisionEntrega)ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = cboEmpresas.SelectedId };
                    ((ComisionEntrega)ctrlAP.Entidad).Sucursal = new SucursalDTO { Id = cboSucursales.SelectedId };
                    ((ComisionEntrega)ctrlAP.Entidad).Detalle = new ListaComisionEntregaDetalle();
                }

                // When both ids are still 0 (no combo selection either), a blank commission for
                // the connection's company and branch replaces the entity, and the combos are
                // pointed at it.
                if (((ComisionEntrega)ctrlAP.Entidad).Empresa.Id == 0 && ((ComisionEntrega)ctrlAP.Entidad).Sucursal.Id == 0)
                {
                    NuevaComision(true);
                    cboEmpresas.SelectedId = ((ComisionEntrega)ctrlAP.Entidad).Empresa.Id;
 
                    // The branch list must be reloaded for the company before the branch id can be
                    // selected in it.
                    cboSucursales.Recargar("entidad.Empresa.Id=" + ((ComisionEntrega)ctrlAP.Entidad).Empresa.Id, delegate(object ss, EventArgs aa)
                    {
                        cboSucursales.SelectedId = ((ComisionEntrega)ctrlAP.Entidad).Sucursal.Id;
                    });

                    AsignarResultadoBusqueda(delegate(object s, EventArgs a)
                    {
                        gridComisiones.Foco();
                    });
                }
                else
                {
                    // Id 0 but with a company or branch already set: a new commission for that
                    // pair is shown as is.
                    ctrlAP.MostrarNuevo();
                    AsignarResultadoBusqueda(delegate(object s, EventArgs a)
                   {
                       gridComisiones.Foco();
                   });
                   
                }
            }
            else
            {
                // Saved record: the "new" state is hidden and the modified flag is cleared again
                // after binding, since binding can raise edit events.
                ctrlAP.OcultarNuevo();

                AsignarResultadoBusqueda(delegate(object s, EventArgs a)
                {
                    gridComisiones.Foco();
                    PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
                });
            }
        }
        /// <summary>
        /// Binds the current entity only after RecargarCombos finishes, so the combos already hold
        /// the entity's company and branch. It then refreshes the record count, gives the detail
        /// list to the grid and runs the optional callback.
        /// </summary>
        private void AsignarResultadoBusqueda(EventHandler callback= null)
        {
            RecargarCombos(delegate(object s,EventArgs a)
            {
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                ctrlAP.TotalRegistros();
                gridComisiones.FuenteDatos = ((ComisionEntrega)ctrlAP.Entidad).Detalle;

                if (callback != null)
                {
                    callback(this, new EventArgs());
                }
            });
        }
        /// <summary>
        /// Only a saved entity (Id &gt; 0) drives the combos: company first, then the branch list
        /// reloaded for it and the branch selected once the reload returns. Unsaved entities skip
        /// straight to the callback.
        /// </summary>
        private void RecargarCombos(EventHandler _callBack = null)
        {
            if (((ComisionEntrega)ctrlAP.Entidad).Id > 0)
            {
                cboEmpresas.SelectedId = ((ComisionEntrega)ctrlAP.Entidad).Empresa.Id;

                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, delegate(object s, EventArgs a)
                {
                    cboSucursales.SelectedId = ((ComisionEntrega)ctrlAP.Entidad).Sucursal.Id;

                    if (_callBack != null)
                    {
                        _callBack(this, new EventArgs());
                    }
                });
            }
            else
            {
                if (_callBack != null)
                {
                    _callBack(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// With limpiando true the current entity is replaced by an empty one for the connection's
        /// company and branch. Otherwise the same entity is kept but the header and every detail
        /// row lose their ids, and rows drop their back-reference to the header.
        /// </summary>
        private void NuevaComision(Boolean limpiando)
        {
            ctrlAP.MostrarNuevo();

            if (limpiando)
            {
                ctrlAP.Entidad = new ComisionEntrega
                {
                    Empresa = new EmpresaDTO() { Id = PaginaPrincipal.DatosConexion.idEmpresa },
                    Sucursal = new SucursalDTO() { Id = PaginaPrincipal.DatosConexion.idSucursal },
                    Detalle = new ListaComisionEntregaDetalle()
                };
            }
            else
            {
                ((ComisionEntrega)ctrlAP.Entidad).Id = 0;
                foreach (ComisionEntregaDetalle grabajo in ((ComisionEntrega)ctrlAP.Entidad).Detalle)
                {
                    grabajo.Id = 0;
                    grabajo.ComisionEntrega = null;
                }
            }

            
        }
        #endregion
        /********************* EVENTOS CONTROLES DE USUARIO *********************/
        #region
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The empty callback means only the branch list changes; no commission is fetched
            // until a branch is picked.
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, delegate(object s, EventArgs a)
            {
            });
        }
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Every branch selection fetches the commission for the current company and branch
            // pair.
            BuscarComisionEntrega(cboEmpresas.SelectedId, cboSucursales.SelectedId);
        }
        
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            new PopupImpresionComisionEntrega().Show();
        }

        /// <summary>
        /// A finished cell edit marks the button bar as modified; a completed save clears it.
        /// </summary>
        private void gridComisiones_FinEdicionCelda(object sender, EventArgs e)
        {
            Barra.ModificarBarra(true);
        }
        private void gridComisiones_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }
        private void gridComisiones_InicioEdicion(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The sender carries the editor's column index as an Int32; only column 0, the article
        /// key, reacts to keys.
        /// </summary>
        private void gridComisiones_EditorKeyDown(object sender, KeyEventArgs e)
        {
            switch ((Int32)sender)
            {
                case 0:
                    CajaTexto txtArticulo = (CajaTexto)gridComisiones.ObtenerControlColumna(0);

                    // F2 opens the article search popup for this cell.
                    if (e.Key.Equals(Key.F2))
                    {
                        ObtenerBusquedaArticulos(txtArticulo);
                    }
                    // On a forward navigation key the typed value is expanded with the capture
                    // mask, written back to both Text and Valor, then looked up for the selected
                    // company and branch.
                    if (Tools.teclaNavegacionSiguiente(e))
                    {
                        String claveArmada = ServiciosArticulo.ArmarClaveFromMascara(txtArticulo.Valor.ToString(), _mascaraCapturaClave);
                        txtArticulo.Text = claveArmada;
                        txtArticulo.Valor = claveArmada;

                        Int32 idEmpresa = cboEmpresas.SelectedId;
                        Int32 idSucursal = cboSucursales.SelectedId;
                        String claveArticulo = claveArmada;

                        ServiciosArticulo.ObtenerPorClave(idEmpresa, idSucursal, claveArticulo, delegate(object s, EventArgs a)
                        {
                            // A found article fills the row; a null result shows an alert and
                            // returns focus to the key cell once it is dismissed.
                            if (s != null)
                            {
                                AsignarArticuloGrid((ArticuloServicio)s);
                            }
                            else
                            {
                                CajaAlerta.Mostrar("Artículo no encontrado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                                {
                                    txtArticulo.Foco(100);
                                });
                            }
                        });
                    }
                break;
            }

        }
        #endregion

        /// <summary>
        /// Sets up the persistence control for ComisionEntrega records keyed by Id, with the branch
        /// combo as both focus and key control, and hooks the pre-save event.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_comisiones;
            ctrlAP.TipoEntidad = typeof(ComisionEntrega);
            ctrlAP.TipoEntidadLista = typeof(ListaComisionEntrega);


            ctrlAP.ControlFoco = "cboSucursales";
            ctrlAP.PropiedadClave = "Id";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            
            ctrlAP.ControlClave = "cboSucursales";

            busy_comisiones.IsBusy = false;
            ctrlAP.TotalRegistros();
        }
        /// <summary>
        /// Runs when ctrlAP is about to save. The rows are read from the grid into the bound
        /// entity, and a save is sent only if at least one row exists.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!_estaGrabando)
            {
                _estaGrabando = true;
                ComisionEntrega _entity = (ComisionEntrega)LayoutRoot_Fuente.DataContext;
                _entity.Detalle = gridComisiones.ObtenerListaDatos();
                        

                if (_entity.Detalle.Count > 0)
                {
                    AjaxRequest _factory = new AjaxRequest();

                    _factory.Uri = "Ventas/GuardarActualizarComisionEntrega";

                    // The entity is serialized to JSON and then Base64-encoded under the "obj"
                    // parameter.
                    _factory.Params = new Dictionary<string, object> { { "obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_entity)) } };

                    // The server reply is the saved commission; it replaces the shared entity,
                    // becomes IdAnterior, is rebound to the form and grid, and leaves the record
                    // in saved mode with an unmodified bar.
                    _factory.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        _entity = (ComisionEntrega)JsonManager.ConvertJsonToObject(typeof(ComisionEntrega), a.Result);
                        ctrlAP.Entidad = _entity;
                        ctrlAP.IdAnterior = _entity.Id;
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        ctrlAP.OcultarNuevo();
                        PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                        // Releasing the guard here allows the next save.
                        _estaGrabando = false;
                        Barra.ModificarBarra(false);
                        ctrlAP.TotalRegistros();
                        gridComisiones.FuenteDatos = ((ComisionEntrega)LayoutRoot_Fuente.DataContext).Detalle;
                    };
                    _factory.Request();
                }
                else
                {
                    // An empty detail list blocks the save. The guard is released only after the
                    // alert closes, then editing restarts in the grid.
                    CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Importante, enumTipoSecuenciaBotones.Aceptar, delegate(object a, EventArgs s)
                    {
                        _estaGrabando = false;
                        this.gridComisiones.IniciarEdicion(1);
                    });
                }
            }
        }

        /// <summary>
        /// Searches made through ctrlAP take the same path as the server fetches.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ResultadoBusqueda();
        }












        /// <summary>
        /// The enclosing PaginaBase is resolved through AdministradorPersistencia.ObtenerPadre on
        /// every access, not cached.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }
        /// <summary>
        /// Resolved from cboEmpresas rather than from this page, then asks that page for its button
        /// bar.
        /// </summary>
        private BarraBotones Barra
        {
            get
            {
                PaginaBase _page = (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.cboEmpresas);
                BarraBotones barra = _page.ObtenerBarraBotones();
                return barra;
            }
        }
        /// <summary>
        /// The Principal page, which opens other screens and supplies the connection's company and
        /// branch ids.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }


        /// <summary>
        /// Builds a stand-alone persistence control for ArticuloServicio keyed by Clave; the
        /// search's result handler copies the chosen article into the current grid row.
        /// </summary>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo)
        {
            _buscandoArticulos = true;

            AdministradorPersistencia ApArticulo = new AdministradorPersistencia();
            ApArticulo.TipoEntidad = typeof(ArticuloServicio);
            ApArticulo.TipoEntidadLista = typeof(ListaArticuloServicio);
            ApArticulo.PropiedadClave = "Clave";
            ApArticulo.ResultadoBusqueda += new EventHandler(delegate(object s, EventArgs a)
            {
                AsignarArticuloGrid((ArticuloServicio)ApArticulo.Entidad);

            });

            BusquedaGenericaBase busqueda = new BusquedaGenericaBase(ApArticulo, "", false, false);

            // Closing the popup clears the searching flag and gives focus back to the key cell,
            // whether or not an article was chosen.
            busqueda.Closed += delegate(object s, EventArgs a)
            {
                _buscandoArticulos = false;
                txtArticulo.Foco();
            };
            //Icono
            Image imagen = new Image();
            imagen.Source = new BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute));
            busqueda.Icono = imagen;
            busqueda.NombreArchivoExcel = "Articulos/Servicios";
            busqueda.Columnas = new ListaColumnaBusqueda{
                                                  new ColumnaBusqueda{
                                                      // The Id column has width 0 and the Empresa and
                                                      // Sucursal columns have width 30, while the article,
                                                      // extra code and name columns are 100, 100 and 400
                                                      // wide.
                                                      PropiedadMapeo = "tblA.Id", Render = "tblAId",
                                                      Encabezado = "Id", TipoDato = enumTipoDatoColumna.Int , Ancho = 0,
                                                      Alineacion = TextAlignment.Left},
                                                  new ColumnaBusqueda{
                                                      PropiedadMapeo = "emp.clave", Render = "empclave",
                                                      Encabezado = "Empresa", TipoDato = enumTipoDatoColumna.Int , Ancho = 30,
                                                      Alineacion = TextAlignment.Left },
                                                  new ColumnaBusqueda{
                                                      PropiedadMapeo = "Sucursal.clave", Render = "succlave",
                                                      Encabezado = "Sucursal", TipoDato = enumTipoDatoColumna.Int , Ancho = 30,
                                                      Alineacion =TextAlignment.Left },
                                                  new ColumnaBusqueda{
                                                      PropiedadMapeo = "tblA.clave", Render = "tblAclave",
                                                      Encabezado = "Artículo/Servicio", Ancho = 100,
                                                      Alineacion = TextAlignment.Left},
                                                  new ColumnaBusqueda{
                                                      PropiedadMapeo = "tblA.codigosExtras", Render = "tblAcodigosExtras",
                                                      Encabezado = "Códigos Extras", Ancho = 100,
                                                      Alineacion = TextAlignment.Left},
                                                  new ColumnaBusqueda{
                                                      PropiedadMapeo = "tblA.nombre", Render = "tblAnombre",
                                                      Encabezado = "Nombre", Ancho = 400,
                                                      Alineacion = TextAlignment.Left}
                                     
                                              };

            busqueda.Show();

        }
        /// <summary>
        /// Fills the selected row: key in column 0, name in column 1, focus moved to column 2, and
        /// the article object set on the row entity so it is part of the saved detail.
        /// </summary>
        private void AsignarArticuloGrid(ArticuloServicio art)
        {
            ((CajaTexto)gridComisiones.ObtenerControlColumna(0)).Text = art.Clave;
            ((Etiqueta)gridComisiones.ObtenerControlColumna(1)).Text = art.Nombre;
            ((CajaTexto)gridComisiones.ObtenerControlColumna(2)).Foco(300);
            ((ComisionEntregaDetalle)gridComisiones.ItemSeleccionado).Articulo = art;
        }



        /// <summary>
        /// Delete is offered only for a saved commission (Id not 0); unsaved ones just get a
        /// notice.
        /// </summary>
        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            if (((ComisionEntrega)ctrlAP.Entidad).Id != 0)
            {
                CajaAlerta.Mostrar("¿Esta seguro que quiere eliminar la comisión?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNoCancelar, delegate(object s, EventArgs a)
                {
                    // Of Yes/No/Cancel only Yes sends the delete request.
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                    {
                        AjaxRequest _factory = new AjaxRequest();
                        _factory.Uri = "Ventas/EliminarComisionEntrega";
                        _factory.Params = new Dictionary<string, object> { { "id", ((ComisionEntrega)ctrlAP.Entidad).Id } };
                        _factory.AjaxResponse += delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            // After a delete with no transport error, the record count is
                            // refreshed and the latest remaining commission is loaded in its
                            // place.
                            if (aa.Error == null)
                            {
                                ctrlAP.TotalRegistros();
                                BuscarUltimaComisionEntrega();
                            }
                        };
                        _factory.Request();
                    }
                });
            }
            else
            {
                CajaAlerta.Mostrar("Debe guardar primero la Comisión.", enumTipoAlerta.Informacion);
            }
        }
    }
}
