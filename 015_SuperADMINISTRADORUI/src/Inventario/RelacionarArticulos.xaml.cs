/*
 * A Silverlight page for linking one main article or service to a grid of related articles, per
 * company and branch. Loading happens in steps. Loaded configures the grid and waits for the
 * page's FormComplete event. That handler hides the Edit and Save buttons, hooks the New button,
 * reloads branches, loads entity 0 through ctrlAP, and then fetches the article key mask. A key
 * typed in txtArticulo, or picked in the F2 search window, goes through BuscarArticulo and then
 * DespuesBuscarArticulo, which loads any stored relation for that article. Before saving, the
 * combo ids and the grid rows are copied into the RelacionArticulo bound to LayoutRoot_Fuente.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Data;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class RelacionarArticulos : PaginaBase
    {
        /// <summary>
        /// Set to true when the article search window opens. Set back to false when the window
        /// closes or when a result is handled without a callback.
        /// </summary>
        bool _buscandoArticulos = false;
        /// <summary>
        /// Last article accepted by DespuesBuscarArticulo. It is set to null when a lookup finds no
        /// article or finds one whose removal date has passed.
        /// </summary>
        private ArticuloServicio _articulo;
        /// <summary>
        /// PaginaBase and Pbase both walk up the visual tree on every access to find the nearest
        /// PaginaBase ancestor. Neither caches the result.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Ancestor Principal page, whose _datosConexion supplies the connection's company and
        /// branch ids, used as defaults for new entities and for the branch filter.
        /// </summary>
        private Home.Principal Principal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
            }
        }
        /// <summary>
        /// Article key mask, filled in asynchronously after FormComplete. While it is empty,
        /// BuscarArticulo sends the typed text unchanged.
        /// </summary>
        private string _mascaraArticulo = "";

        /// <summary>
        /// The constructor only wires handlers and configures ctrlAP; grid setup and data loading
        /// wait for Loaded and FormComplete.
        /// </summary>
        public RelacionarArticulos()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(RelacionarArticulos_Loaded);
            this.ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            this.gridDetalle.EditorKeyDown += new System.Windows.Input.KeyEventHandler(gridDetalle_EditorKeyDown);
            this.gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            // Leaving the header key box forward looks the key up in header mode (esGrid false). A
            // found, active article then loads its relation through DespuesBuscarArticulo.
            this.txtArticulo.OnControlAdelante += (s, a) =>
                {
                    BuscarArticulo((ss, aa) =>
                    {
                        DespuesBuscarArticulo((ArticuloServicio)ss);
                    },false, this.txtArticulo.Text);
                };
            // F2 opens the search window with no callback, so the chosen key is fed back through
            // BuscarArticulo and DespuesBuscarArticulo like a typed key.
            this.txtArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                if (a.Key.Equals(Key.F2))
                    ObtenerBusquedaArticulos(txtArticulo);
            };
            this.InicializarAP();
        }

        /// <summary>
        /// When editing starts on a row that has no Articulo yet, the key editor and name label are
        /// blanked. This keeps them from showing values left over from the previously edited row.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            if (((RelacionArticuloDetalle)this.gridDetalle.ItemSeleccionado).Articulo == null)
            {
                ((CajaTexto)this.gridDetalle.ObtenerControlColumna(0)).Text = "";
                ((Etiqueta)this.gridDetalle.ObtenerControlColumna(1)).Text = "";
            }
        }

        /// <summary>
        /// F2 inside the grid opens the search window with a callback. The chosen article's Id,
        /// Clave and Nombre are written straight into the selected row and its editors, and the row
        /// edit is committed, without the server lookup BuscarArticulo makes.
        /// </summary>
        void gridDetalle_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                this.ObtenerBusquedaArticulos((CajaTexto)this.gridDetalle.ObtenerControlColumna(0), true, (s, a) =>
                    {
                        ArticuloServicio articulo = (ArticuloServicio)s;
                        ((RelacionArticuloDetalle)this.gridDetalle.ItemSeleccionado).Articulo = new ArticuloRelacion() { Id = articulo.Id, Clave = articulo.Clave, Nombre = articulo.Nombre };
                        ((CajaTexto)this.gridDetalle.ObtenerControlColumna(0)).Text = articulo.Clave;
                        ((Etiqueta)this.gridDetalle.ObtenerControlColumna(1)).Text = articulo.Nombre;
                        this.gridDetalle.FinalizarEdicionRenglon(true);
                    }
                );
                // Return here so an F2 press is not also treated as a navigation key below.
                return;
            }
            // A navigation key on an empty key cell lets the user leave the grid. The cell's
            // required flag is dropped so the edit can end on a blank row.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                CajaTexto ct = (CajaTexto)this.gridDetalle.ObtenerControlColumna(0);
                if (string.IsNullOrEmpty(ct.Text))
                {
                    ct.EsObligatorio = false;
                    this.gridDetalle.TerminarEdicion();
                    // After 500 ms the required flag is restored and focus moves to the button
                    // bar, so the next row still demands a key.
                    int tiempoBotones = 500;
                    Tools.TimerUnaSolaVez(tiempoBotones, (ss, aa) =>
                    {
                        ct.EsObligatorio = true;

                        //mover el foco a la barra de botones
                        this.Pbase.ObtenerBarraBotones().EnviarFoco();
                    });
                }
            }
        }

        /// <summary>
        /// Runs before ctrlAP saves. It stores the selected company and branch as DTOs holding only
        /// ids, and puts the grid's data list into Detalle. The dynamic cast defers the list
        /// conversion to runtime. Only then is EjecutarGrabar called.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ((RelacionArticulo)this.LayoutRoot_Fuente.DataContext).Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId };
            ((RelacionArticulo)this.LayoutRoot_Fuente.DataContext).Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId };
            ((RelacionArticulo)this.LayoutRoot_Fuente.DataContext).Detalle = (dynamic)this.gridDetalle.ObtenerListaDatos();
            this.ctrlAP.EjecutarGrabar();
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // For this event, sender is an object array: element 0 is the cell's CajaTexto editor
            // and element 1 is the column index.
            CajaTexto ct = (CajaTexto)(((Object[])sender)[0]);
            int indice = int.Parse(((Object[])sender)[1].ToString());
            // Only column 0, the article key, triggers a server lookup; other columns finish
            // editing normally.
            if (indice == 0)
            {
                // CancelarEdicion keeps the row in edit mode while the asynchronous lookup runs.
                // The callback sets it back to false when an article comes back.
                this.gridDetalle.CancelarEdicion = true;
                this.BuscarArticulo((s, a) =>
                {
                    this.gridDetalle.CancelarEdicion = false;
                    ArticuloServicio articulo = (ArticuloServicio)s;
                    // The selected row may be gone by the time the response arrives, in which case
                    // the result is dropped. Only Id and Nombre are copied here, not Clave.
                    if (this.gridDetalle.ItemSeleccionado != null)
                    {
                        ((RelacionArticuloDetalle)this.gridDetalle.ItemSeleccionado).Articulo = new ArticuloRelacion() { Id = articulo.Id, Nombre = articulo.Nombre };
                        this.gridDetalle.FinalizarEdicionRenglon(true);
                    }

                }, true, ct.Text);
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Runs once the page's request manager reports the form complete; everything that
            // depends on the surrounding page and server starts here.
            this.ctrlAP.TotalRegistros();

            //Ocultar Botones
            this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Editar, false);
            // Edit and Save stay hidden. Saving goes through ctrlAP's AntesGrabarEntidad instead.
            this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar, false);

            //Nuevo: Click
            this.Pbase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(RelacionarArticulos_btnNuevo_onClickNormal);

            // Branches are reloaded for the connection's company first, so cboSucursales has
            // values before entity 0 is requested from ctrlAP.
            RecargarSucursales(this.Principal._datosConexion.idEmpresa, (s, a) =>
            {
                //Obtenemos la referencia actual
                ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.ID, 0/*id*/, "", this.busy,
                    (ss, aa) =>
                    {
                        this.txtArticulo.Foco();
                        // The mask is requested only after the entity load completes. A key typed
                        // before it arrives is sent without mask formatting.
                        ServiciosArticulo.ObtenerMascaraCapturaClave((mascara, args) =>
                        {
                            _mascaraArticulo = mascara.ToString();
                        });
                    }, 0);
            });
        }

        /// <summary>
        /// Starts a new relation. It clears ctrlAP's cached id, empties the grid, shows New mode,
        /// and binds a fresh RelacionArticulo set to the connection's company and branch. It then
        /// clears and focuses the header article fields.
        /// </summary>
        void RelacionarArticulos_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            ctrlAP.IdAnterior = 0;//limpiar la cache de la referencia
            this.gridDetalle.FuenteDatos = new ListaRelacionArticuloDetalle();
            this.ctrlAP.MostrarNuevo();
            this.LayoutRoot_Fuente.DataContext = new RelacionArticulo() { Empresa = new EmpresaDTO() { Id = this.Principal._datosConexion.idEmpresa }, Sucursal = new SucursalDTO() { Id = this.Principal._datosConexion.idSucursal } };
            this.txtArticulo.Text = "";
            this.lblNombreArticulo.Text = "";
            this.txtArticulo.Foco();
        }

        void RelacionarArticulos_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid needs the row and list types to create empty RelacionArticuloDetalle rows
            // and an empty ListaRelacionArticuloDetalle as its source.
            this.gridDetalle.TipoEntidadCaptura = typeof(RelacionArticuloDetalle);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaRelacionArticuloDetalle);
            this.gridDetalle.FuenteDatos = new ListaRelacionArticuloDetalle();


            // The remaining setup is deferred to FormComplete on the parent page's request
            // manager.
            this.Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            if (this.PaginaBase != null)
            {
                // Name of the help file the parent page shows for this screen.
                PaginaBase.AyudaPagina = "Ayuda04-01-2Inventarios-RelacionarArticulos-Servicios.htm";
            }
        }

        private void RecargarSucursales(int idEmpresa, EventHandler cb)
        {
            // The filter is a text expression. For idEmpresa 5 it becomes "Empresa.Id = 5"; cb
            // runs after the combo has reloaded.
            cboSucursales.Recargar("Empresa.Id = " + idEmpresa, cb, null);
        }

        #region Métodos de Artículos

        /// <summary>
        /// A null article is ignored. Otherwise the article is stored, its name shown, and its
        /// relation requested.
        /// </summary>
        void DespuesBuscarArticulo(ArticuloServicio s)
        {
            if (s != null)
            {
                this._articulo = s;
                this.lblNombreArticulo.Text = this._articulo.Nombre;

                //Obtenemos la relación del artículo
                ObtenerRelacionArticulo();
            }
        }


        /// <summary>
        /// Método que obtiene la relación de un artículo
        /// </summary>
        private void ObtenerRelacionArticulo()
        {
            // The request uses txtArticulo.Text, not _articulo. In header mode BuscarArticulo has
            // already rewritten that text with the mask, so the query uses the normalized key.
            busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Crm/ObtenerRelacionArticuloPorArticulo"
                ,
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa",  cboEmpresas.SelectedId}
                    ,{"idSucursal",  cboSucursales.SelectedId}
                    ,{"claveArticulo",  txtArticulo.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // Any grid edit is closed before the grid's data source is replaced below.
                    gridDetalle.TerminarEdicion();

                    // A non-empty result means a relation already exists. Its id is cached in
                    // IdAnterior, it is bound with its detail rows, New is hidden, and the first
                    // row is selected.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        RelacionArticulo entidad = (RelacionArticulo)JsonManager.ConvertJsonToObject(typeof(RelacionArticulo), a.Result);
                        this.ctrlAP.IdAnterior = entidad.Id;
                        this.LayoutRoot_Fuente.DataContext = entidad;
                        this.gridDetalle.FuenteDatos = entidad.Detalle;
                        this.ctrlAP.OcultarNuevo();
                        this.gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
                    }
                    else
                    {
                        // An empty result means the article has no relation yet. The cached id is
                        // reset, the grid is emptied, New mode is shown, and editing starts on row
                        // 1 so related articles can be entered at once.
                        this.ctrlAP.IdAnterior = 0;//limpiar la cache de la referencia
                        this.gridDetalle.FuenteDatos = new ListaRelacionArticuloDetalle();
                        this.ctrlAP.MostrarNuevo();
                        this.gridDetalle.IniciarEdicion(1);
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Método que busca un artículo/servicio por su clave y entrega el resultado al callback.
        /// </summary>
        private void BuscarArticulo(EventHandler cb = null, bool esGrid = false, string articulo = "")
        {
            // Exceptions raised while preparing or sending the request are caught and discarded,
            // and cb is not called in that case.
            try
            {
                // An empty key does nothing: no request, no alert, no callback.
                if (string.IsNullOrEmpty(articulo))
                {
                    return;
                }

                // With a mask, the typed key is reformatted by ArmarClaveFromMascara and written
                // back to the editor it came from: grid column 0 or txtArticulo.
                if (!string.IsNullOrEmpty(_mascaraArticulo))
                {
                    articulo = ServiciosArticulo.ArmarClaveFromMascara(articulo, _mascaraArticulo);
                    if (esGrid)
                    {
                        ((CajaTexto)this.gridDetalle.ObtenerControlColumna(0)).Text = articulo;
                    }
                    else
                    {
                        this.txtArticulo.Text = articulo;
                    }
                }

                // The busy indicator stays on until the response handler below runs.
                this.busy.IsBusy = true;
                //preparar el request ajax
                new AjaxRequest()
                {
                    // Before sending, '+' and '&' in the key are replaced with tokens. For
                    // example, "A+B&C" is sent as "A_mas_B_ampersam_C". The client id is 0 and all
                    // cost and transfer flags are false.
                    Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL"
                    ,
                    Params = new Dictionary<string, object>()
                    {
                        {"clave",  articulo.Replace("+","_mas_").Replace("&","_ampersam_")}
                        ,{"empresa",  this.cboEmpresas.SelectedId}
                        ,{"sucursal",  this.cboSucursales.SelectedId}
                        ,{"idCliente",  0}
                        ,{"esTraspaso",false}
                        ,{"obtenerCosto",false}
                        ,{"noTraerCostoCero", false}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        this.busy.IsBusy = false;
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            ArticuloServicio articuloEncontrado = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                            // Any found article re-enables the button bar through
                            // ModificarBarra(true), even one rejected just below.
                            Pbase.ObtenerBarraBotones().ModificarBarra(true);
                            //si esta dado de baja mostrar alerta
                            if (articuloEncontrado.InformacionGenerica.Baja != null)
                            {
                                // An article counts as removed only when today is strictly later
                                // than its Baja date; on the Baja date itself it is still
                                // accepted.
                                if (System.DateTime.Today > articuloEncontrado.InformacionGenerica.Baja.Value)
                                {
                                    // The alert text has the record's optional comment appended.
                                    // Closing the alert returns focus to whichever editor started
                                    // the lookup.
                                    string haceQue = "El Artículo indicado se encuentra dado de baja, Consulte a su Administrador del Sistema." + (articuloEncontrado.InformacionGenerica.Comentario == null ? "" : articuloEncontrado.InformacionGenerica.Comentario);
                                    string queHago = "";
                                    CajaAlerta.Mostrar(haceQue, enumTipoAlerta.error, enumTipoSecuenciaBotones.SoloAceptar, (sen, arg) =>
                                    {
                                        if (!esGrid)
                                        {
                                            this.txtArticulo.Foco();
                                        }
                                        else
                                        {
                                            ((CajaTexto)this.gridDetalle.ObtenerControlColumna(0)).Foco();
                                        }
                                    }, queHago);

                                    // A removed article clears _articulo and returns before cb, so
                                    // no relation is loaded and no row is filled.
                                    _articulo = null;
                                    return;
                                }
                            }

                            // Without cb the found article is discarded. In header mode the bound
                            // entity's ArticuloGlobal is set to the found id before cb runs; in
                            // grid mode the row update is left to cb.
                            if (cb != null)
                            {
                                if (!esGrid)
                                {
                                    ((RelacionArticulo)this.LayoutRoot_Fuente.DataContext).ArticuloGlobal = new ArticuloRelacion { Id = articuloEncontrado.Id };
                                }
                                cb.Invoke(articuloEncontrado, new EventArgs());
                            }

                        }
                        else
                        {
                            //aqui mostrar un mensaje de que no exite Articulo
                            string haceQue = "El Artículo/Servicio " + articulo + " no existe.";
                            // Not-found alert. Closing it clears _articulo and the editor that
                            // started the lookup, and refocuses that editor, so a new key can be
                            // typed.
                            string queHago = "";
                            CajaAlerta.Mostrar(haceQue, enumTipoAlerta.error, enumTipoSecuenciaBotones.SoloAceptar, (sen, arg) =>
                            {
                                _articulo = null;
                                if (!esGrid)
                                {
                                    this.txtArticulo.Text = "";
                                    this.txtArticulo.Foco(1);
                                }
                                else
                                {
                                    ((Etiqueta)this.gridDetalle.ObtenerControlColumna(1)).Text = "";
                                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(0)).Text = "";
                                    ((CajaTexto)this.gridDetalle.ObtenerControlColumna(0)).Foco();
                                }

                            }, queHago);
                        }
                    }
                }.Request();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Método que muestra la ventana de búsqueda de un artículo/servicio
        /// </summary>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo, bool esGrid = false, EventHandler callback = null)
        {
            // Builds a search window over ArticuloServicio keyed by Clave.
            this._buscandoArticulos = true;
            AdministradorPersistencia ApArticulo = new AdministradorPersistencia()
            {
                TipoEntidad = typeof(ArticuloServicio)
                ,
                TipoEntidadLista = typeof(ListaArticuloServicio)
                ,
                PropiedadClave = "Clave"
            };
            
            // A selection with an empty Clave is ignored. Without callback, the key is put in the
            // given box and looked up through BuscarArticulo, passing esGrid through. With
            // callback, the selected entity is handed over as is.
            ApArticulo.ResultadoBusqueda += (s, a) =>
            {
                var articulo = (ArticuloServicio)ApArticulo.Entidad;
                if (!string.IsNullOrEmpty(articulo.Clave))
                {
                    if (callback == null)
                    {
                        this._buscandoArticulos = false;
                        txtArticulo.Text = articulo.Clave;

                        this.BuscarArticulo((ss, aa) =>
                        {
                            DespuesBuscarArticulo((ArticuloServicio)ss);
                        }, esGrid, articulo.Clave);
                    }
                    else
                    {
                        callback.Invoke(articulo, new EventArgs());
                    }
                }
            };

            // The window lists articles filtered by a pipe-separated string of company id, branch
            // id, 0 and false. For company 1 and branch 3 that string is "1|3|0|false".
            BusquedaGenericaBase c = new BusquedaGenericaBase(ApArticulo)
            {
                Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute)) }
                ,
                NombreArchivoExcel = "Articulos/Servicios"
                ,
                Columnas = new ListaColumnaBusqueda()
                {
                    #region Columnas
                    
                    new ColumnaBusqueda()
                    {
                        // Width 0 hides the Id column while still carrying the id in each result
                        // row.
                        PropiedadMapeo = "tblA.Id", Render = "tblAId", Encabezado = "Id", TipoDato = enumTipoDatoColumna.Int, Ancho = 0, Alineacion =  TextAlignment.Left
                    }
                    ,new ColumnaBusqueda()
                    {
                        PropiedadMapeo = "emp.clave", Render = "empclave", Encabezado = "Empresa", TipoDato = enumTipoDatoColumna.Int, Ancho = 30, Alineacion =  TextAlignment.Left
                    }
                    ,new ColumnaBusqueda()
                    {
                        PropiedadMapeo = "suc.clave", Render = "succlave", Encabezado = "Sucursal", TipoDato = enumTipoDatoColumna.Int, Ancho = 30, Alineacion =  TextAlignment.Left
                    }
                    ,new ColumnaBusqueda()
                    {
                        PropiedadMapeo = "tblA.clave", Render = "tblAclave", Encabezado = "Artículo/Servicio", Ancho = 100, Alineacion =  TextAlignment.Left
                    }
                    ,new ColumnaBusqueda()
                    {
                        PropiedadMapeo = "tblA.codigosExtras", Render = "tblAcodigosExtras", Encabezado = "Códigos Extras", Ancho = 100, Alineacion =  TextAlignment.Left
                    }
                    ,new ColumnaBusqueda()
                    {
                        PropiedadMapeo = "tblA.nombre", Render = "tblAnombre", Encabezado = "Nombre", Ancho = 250, Alineacion =  TextAlignment.Left
                    }
                    ,new ColumnaBusqueda()
                    {
                        PropiedadMapeo = "mon.nombre", Render = "monnombre", Encabezado = "Moneda del precio", Ancho = 50, Alineacion =  TextAlignment.Left
                    }
                    ,new ColumnaBusqueda()
                    {
                        PropiedadMapeo = "tblA.localizacion", Render = "tblAlocalizacion", Encabezado = "Localización dentro del almacén", Ancho = 100, Alineacion =  TextAlignment.Left
                    }
                    #endregion
                }, 
                FiltroWhere = this.cboEmpresas.SelectedId + "|" + this.cboSucursales.SelectedId + "|0|false"
            };
            // Closing the window, with or without a choice, clears the search flag and returns
            // focus to the box it was opened for.
            c.Closed += (s, a) =>
            {
                this._buscandoArticulos = false;
                txtArticulo.Foco(1);
            };
            c.Show();
        }
        #endregion

        #region Métodos auxiliares
        /// <summary>
        /// Método que configura el AdministradorPersistencia
        /// </summary>
        private void InicializarAP()
        {
            // ctrlAP uses the page's busy indicator and handles RelacionArticulo entities, whose
            // key path is ArticuloGlobal.Clave.
            ctrlAP.Busy = this.busy;
            ctrlAP.TipoEntidad = typeof(RelacionArticulo);
            ctrlAP.TipoEntidadLista = typeof(ListaRelacionArticulo);
            ctrlAP.PropiedadClave = "ArticuloGlobal.Clave";
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ControlValidarDuplicado = "txtNombre";
        }

        /// <summary>
        /// Handles entities loaded through ctrlAP. An entity with Id 0 means no record exists: New
        /// mode is shown, a fresh entity with the connection's company and branch is bound, and the
        /// grid is emptied. Otherwise the global article's key and name fill the header and its
        /// detail rows fill the grid.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            //Al no existir el registro actual creamos uno nuevo
            this.LayoutRoot_Fuente.DataContext = ((RelacionArticulo)ctrlAP.Entidad);
            if (((RelacionArticulo)ctrlAP.Entidad).Id == 0)
            {
                this.ctrlAP.MostrarNuevo();
                this.LayoutRoot_Fuente.DataContext = new RelacionArticulo() { Empresa = new EmpresaDTO() { Id = this.Principal._datosConexion.idEmpresa }, Sucursal = new SucursalDTO() { Id = this.Principal._datosConexion.idSucursal } };
                this.gridDetalle.FuenteDatos = new ListaRelacionArticuloDetalle();
            }
            else
            {
                this.txtArticulo.Text = ((RelacionArticulo)ctrlAP.Entidad).ArticuloGlobal.Clave;
                this.lblNombreArticulo.Text = ((RelacionArticulo)ctrlAP.Entidad).ArticuloGlobal.Nombre;
                this.gridDetalle.FuenteDatos = ((RelacionArticulo)ctrlAP.Entidad).Detalle;
            }
        }
        #endregion
    }
}
