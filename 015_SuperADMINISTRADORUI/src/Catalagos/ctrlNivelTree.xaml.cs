/*
 * Shows a hierarchical catalog (accounting accounts, cost centers, fixed assets, treasury
 * accounts, policies or commission lines) in a TreeView and lets the user add, rename, delete,
 * search, save, undo and print its nodes. Loading takes two server requests in order: first the
 * level structure, kept in _estructura for digit counts and maximum depth, then the node list.
 * After that the search box catalog is filled and the root is selected and expanded. Every toolbar
 * button and context-menu entry first checks for a public Click_* handler and, when none is
 * attached, does the default work itself through PManager, the ctrlNivelTreeAlta dialog or AJAX
 * calls. Selection passes through BuscarEntidadItem, which raises ItemSeleccionado and records
 * _ultimoItemSeleccionado; the save-before-leaving prompt reads that field together with the
 * Grabar flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlNivelTree : UserControl
    {
        /// <summary>
        /// Raised by BuscarEntidadItem with the processed ItemNivel as sender; the sender is null
        /// when the node has an Id of 0 or less or is of type Nivel.
        /// </summary>
        public event EventHandler ItemSeleccionado;
        /// <summary>
        /// When a Click_* handler is attached, the matching button or menu entry raises it with the
        /// selected ItemNivel as sender and skips the built-in behavior. The *Despues events are
        /// raised after the action; Click_BajaDespues passes this control as sender instead of the
        /// item.
        /// </summary>
        public event EventHandler Click_Alta;
        public event EventHandler Click_AltaDespues;
        public event EventHandler Click_Baja;
        public event EventHandler Click_BajaDespues;
        public event EventHandler Click_Cambio;
        public event EventHandler Click_CambioDespues;
        public event EventHandler Click_Buscar;
        public event EventHandler Click_Grabar;
        public event EventHandler Click_Deshacer;
        public event EventHandler Click_Imprimir;
        
        /// <summary>
        /// Passed on to every ctrlNivelTreeAlta dialog, and its CuentasEmpresas cache is replaced
        /// with an empty dictionary before a node is deleted.
        /// </summary>
        private Home.Principal _principal;
        public Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Defaults are set before InitializeComponent: batches of 10 children for lazy filling,
        /// type Nivel and read mode. All six _mostrarBoton* flags start true, so every toolbar
        /// button is visible unless its property is changed before Loaded runs.
        /// </summary>
        public ctrlNivelTree()
        {
            this._itemsToload = 10;
            this._tipoNivel = enumTipoNivel.Nivel;
            this._modalidad = enumModalidad.Lectura; 
            InitializeComponent();

            _grabar = false;
            _bussyIndicator = null;
            // The button visibility flags are applied only once, in the Loaded handler, so setting
            // MostrarBoton* after the control has loaded has no visible effect.
            this.Loaded += new RoutedEventHandler(ctrlNivelTree_Loaded);

            #region Eventos Botones

            // Any focus loss or stray click on the control closes an open context menu;
            // CerrarContextMenu does nothing when no menu is open.
            this.LostFocus += (s, a) =>
                {
                    CerrarContextMenu();
                };

            chkExpandNuevo.Click += (s, a) =>
            {
                this.ExpandCollapse(true);
            };
            chkCollapseNuevo.Click += (s, a) =>
            {
                this.ExpandCollapse(false);
            };

            // Each toolbar button marks its left-button press as handled and acts on the release.
            // Marking the press handled keeps it from bubbling up to the control-level
            // MouseLeftButtonDown handler further below.
            btn_Alta.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btn_Alta.MouseLeftButtonUp += (s, a) =>
            {
                this.Click_AltaItem();
            };

            _mostrarBotonNuevo = true;

            btn_Baja.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btn_Baja.MouseLeftButtonUp += (s, a) =>
            {
                this.Click_BajaItem();
            };

            _mostrarBotonEliminar = true;


            btn_Cambio.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btn_Cambio.MouseLeftButtonUp += (s, a) =>
            {
                this.Click_CambioItem();
            };

            btn_Buscar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btn_Buscar.MouseLeftButtonUp += (s, a) =>
            {
                this.Click_BuscarItem();
            };

            _mostrarBotonBuscar = true;

            btn_Grabar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            // Saving first shows and focuses the hidden txtFocus box, which takes focus from
            // whatever editor currently has it; a TextBox with a default binding pushes its value
            // to the source on LostFocus. The box is hidden again and the save runs 100 ms later.
            btn_Grabar.MouseLeftButtonUp += (s, a) =>
            {
                this.txtFocus.Visibility = Visibility.Visible;
                this.txtFocus.Focus();

                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                    this.txtFocus.Visibility = Visibility.Collapsed;
                    this.Click_GrabrarItem();
                });
            };

            _mostrarBotonGuardar = true;

            btn_Deshacer.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btn_Deshacer.MouseLeftButtonUp += (s, a) =>
            {
                this.Click_DeshacerItem();
            };

            _mostrarBotonDeshacer = true;

            btn_Imprimir.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btn_Imprimir.MouseLeftButtonUp += (s, a) =>
            {
                this.Click_ImprimirItem();

            };

            _mostrarBotonImprimir = true;

            // Both key handlers are empty and do nothing.
            TreeViewNivel.KeyDown += (s, a) =>
            {
            };

            TreeViewNivel.KeyUp += (s, a) =>
            {
            };

            TreeViewNivel.MouseLeftButtonDown += (s, a) =>
            {
                CerrarContextMenu();
            };

            // The right-clicked element's DataContext is cast to ItemNivel and selected, so this
            // handler assumes the hit element belongs to a tree node template.
            TreeViewNivel.MouseRightButtonDown += (s, a) =>
            {
                CerrarContextMenu();
                ItemNivel itemSeleccionado = (ItemNivel)(((FrameworkElement)a.OriginalSource).DataContext);
                TreeViewNivel.SelectItem(itemSeleccionado);
            };
            #endregion

            // Match list and cursor for the text search: filtrarLista fills filtroList and
            // BuscarSiguiente steps through it with indexFiltro.
            this.filtroList = new ListaItemNivel();
            this.indexFiltro = 0;

            this.btn_buscar_filtro.MouseLeftButtonUp += (s, a) =>
                {
                    this.BuscarSiguiente();
                };

            this.MouseLeftButtonDown += (s, a) =>
                {
                    CerrarContextMenu();
                };

            this.MouseRightButtonDown += (s, a) =>
            {
                CerrarContextMenu();
            };

            // Guards Grid_MouseRightButtonUp against starting a second menu while the deferred
            // selection for the first one is still running.
            this._abriendoContextMenu = false;

            #region Eventos General

            // Picking an entry from txtBuscar's catalog list clears the box and takes the
            // ConsultaGenericaBasica stored at index 2 of the sender array. Its Id is loaded
            // through PManager, and an ItemNivel built from the loaded entity's Id, Clave, Nombre
            // and this control's type is located in the tree and selected. Types other than the
            // four listed, or a null PManager, do nothing.
            this.txtBuscar.CajaTexto_SeleccionListaCatalogo += (s, a) =>
                {
                    txtBuscar.Text = "";
                    object[] _values = (object[])s;
                    ConsultaGenericaBasica _consulta = (ConsultaGenericaBasica)_values[2];
                    switch (this.TipoNivel)
                    {
                        case enumTipoNivel.Cuenta:
                            if (this.PManager != null)
                            {
                                this.PManager.BuscarEntidadPorId(_consulta.Id, false, new EventHandler((ss, aa) =>
                                {
                                    CuentaContable _cuenta = (CuentaContable)(this.PManager.Entidad);
                                    // BuscarItemTreeview with id 0 requires Id, Clave, Nombre and
                                    // Tipo to match together. If the tree node's name differs from
                                    // the loaded entity, no node is found, SelectItem receives
                                    // null and the selection does not change.
                                    ItemNivel itemCuenta = this.BuscarItemTreeview(new ItemNivel { Id = _cuenta.Id, Clave = _cuenta.Clave, Nombre = _cuenta.Nombre, Tipo = this._tipoNivel }, 0);
                                    this.SelectItem(itemCuenta);

                                }));
                            }
                            break;
                        case enumTipoNivel.CentroCosto:
                            if (this.PManager != null)
                            {
                                this.PManager.BuscarEntidadPorId(_consulta.Id, false, new EventHandler((ss, aa) =>
                                {
                                    CentroCosto _centroCosto = (CentroCosto)(this.PManager.Entidad);
                                    ItemNivel itemCentroCosto = this.BuscarItemTreeview(new ItemNivel { Id = _centroCosto.Id, Clave = _centroCosto.Clave, Nombre = _centroCosto.Nombre, Tipo = this._tipoNivel }, 0);
                                    this.SelectItem(itemCentroCosto);

                                }));
                            }
                            break;
                        case enumTipoNivel.ActivoFijo:
                            if (this.PManager != null)
                            {
                                this.PManager.BuscarEntidadPorId(_consulta.Id, false, new EventHandler((ss, aa) =>
                                {
                                    ActivoFijo _activoFijo = (ActivoFijo)(this.PManager.Entidad);
                                    ItemNivel itemActivoFijo = this.BuscarItemTreeview(new ItemNivel { Id = _activoFijo.Id, Clave = _activoFijo.Clave, Nombre = _activoFijo.Nombre, Tipo = this._tipoNivel }, 0);
                                    this.SelectItem(itemActivoFijo);

                                }));
                            }
                            break;
                        case enumTipoNivel.CuentaTesoreria:
                            if (this.PManager != null)
                            {
                                this.PManager.BuscarEntidadPorId(_consulta.Id, false, new EventHandler((ss, aa) =>
                                {
                                    CuentaTesoreriaNivel _cuenta = (CuentaTesoreriaNivel)(this.PManager.Entidad);
                                    ItemNivel itemCuenta = this.BuscarItemTreeview(new ItemNivel { Id = _cuenta.Id, Clave = _cuenta.Clave, Nombre = _cuenta.Nombre, Tipo = this._tipoNivel }, 0);
                                    this.SelectItem(itemCuenta);

                                }));
                            }
                            break;
                    }
                };

            #endregion

        }

        private void ctrlNivelTree_Loaded(object sender, RoutedEventArgs e)
        {
            btn_Alta.Visibility = this._mostrarBotonNuevo ? Visibility.Visible : Visibility.Collapsed;
            btn_Baja.Visibility = this._mostrarBotonEliminar ? Visibility.Visible : Visibility.Collapsed;
            btn_Buscar.Visibility = this._mostrarBotonBuscar ? Visibility.Visible : Visibility.Collapsed;
            btn_Grabar.Visibility = this._mostrarBotonGuardar ? Visibility.Visible : Visibility.Collapsed;
            btn_Deshacer.Visibility = this._mostrarBotonDeshacer ? Visibility.Visible : Visibility.Collapsed;
            btn_Imprimir.Visibility = this._mostrarBotonImprimir ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The selection is captured now, but the work runs 100 ms later. If PuedeDarAltaSubNivel
        /// refuses the captured node, nothing happens. An attached Click_Alta handler receives the
        /// tree's SelectedItem at timer time rather than the captured item.
        /// </summary>
        private void Click_AltaItem()
        {
            ItemNivel _itemSeleccionado = (ItemNivel)(TreeViewNivel.SelectedItem);
            Tools.TimerUnaSolaVez(100, delegate(object ss, EventArgs aa)
            {

                if (this.PuedeDarAltaSubNivel(_itemSeleccionado))
                {
                    if (Click_Alta != null)
                    {
                        Click_Alta((ItemNivel)TreeViewNivel.SelectedItem, new EventArgs());
                    }
                    else
                    {
                        if (this.PuedeDarAltaSubNivel(_itemSeleccionado) && (Estructura != null))
                        {
                            // The digit count defaults to 8. Otherwise it is read from
                            // NombresNiveles at the parent's NumeroNivel. For example, a parent at
                            // level 2 reads NombresNiveles[2], the entry after the one that
                            // Click_CambioItem uses for the parent's own level. For the checked
                            // types, PuedeDarAltaSubNivel has already required NumeroNivel + 1 <=
                            // Count, so the index stays in range.
                            int _numeroDigitos = 8;
                            if (Estructura != null)
                            {
                                if (Estructura.NombresNiveles != null)
                                {
                                    _numeroDigitos = Estructura.NombresNiveles[_itemSeleccionado.NumeroNivel].NumeroDigitos;
                                }
                            }

                            // Before the dialog opens, a treasury root node is given the control's
                            // current branch Id, so the new top-level account is created under
                            // that branch.
                            if (this.TipoNivel == enumTipoNivel.CuentaTesoreria && _itemSeleccionado.Tipo == enumTipoNivel.Raiz)
                            {
                                // Modificar el Id de Sucursal
                                _itemSeleccionado.IdSucursal = this.IdSucursal;
                            }
                            ctrlNivelTreeAlta _ctrlNivelTreeAlta = new ctrlNivelTreeAlta(this._tipoNivel, _itemSeleccionado, _numeroDigitos, false, this.EsCheque, this.Principal);

                            // The dialog's sender is the newly saved item. It is appended to the
                            // parent's Detalle, the siblings are re-sorted by Clave and the new
                            // item is reselected, its entity is loaded, and finally
                            // Click_AltaDespues is raised.
                            _ctrlNivelTreeAlta.DespuesGuardar += (s, a) =>
                            {
                                ItemNivel newItem = (ItemNivel)s;
                                // Agrgar nuevo registro al arbosl
                                ((ItemNivel)_itemSeleccionado).Detalle.Add(newItem);
                                OrdenarSubNiveles(_itemSeleccionado, newItem);
                                BuscarEntidadItem(newItem);
                                if (Click_AltaDespues != null)
                                {
                                    Click_AltaDespues(newItem, new EventArgs());
                                }

                            };

                            // When the dialog reports the item already exists, the whole tree is
                            // reloaded from the server.
                            _ctrlNivelTreeAlta.ItemExistente += (se, ae) =>
                                {
                                    this.Recargar();
                                };

                            _ctrlNivelTreeAlta.Show();
                        }

                    }
                }

            });
        }

        /// <summary>
        /// With a Click_Baja handler attached, Click_Baja and Click_BajaDespues are raised back to
        /// back with no confirmation. Otherwise the user must confirm with Sí before the server is
        /// called.
        /// </summary>
        private void Click_BajaItem()
        {
            ItemNivel _itemSeleccionado = (ItemNivel)(TreeViewNivel.SelectedItem);

            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                if (Click_Baja != null)
                {
                    Click_Baja(_itemSeleccionado, new EventArgs());
                    if (Click_BajaDespues != null)
                    {
                        Click_BajaDespues(this, new EventArgs());
                    }
                }
                else
                {
                    string mensaje = "¿Esta Seguro de Eliminar: " + _itemSeleccionado.ToolTipRender + "?";

                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs aa)
                    {
                        if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.BotonSi)
                        {
                            // ItemPadre points to the node whose Detalle contains this item.
                            // Clearing it and ItemHijoExpandir keeps the JSON serializer from
                            // following those links back up or across the tree; only the node and
                            // its subtree are sent.
                            _itemSeleccionado.ItemPadre = null;
                            _itemSeleccionado.ItemHijoExpandir = null;

                            if (this.Principal != null)
                            {
                                this.Principal.CuentasEmpresas = new Dictionary<int, ListaCuentaContableCombo>();
                            }

                            // The node is sent to Control/EliminarNivelTree as Base64-encoded JSON
                            // in the strNivelTree parameter. The busy indicator is switched off in
                            // both the success and the failure branch.
                            string _strNivelTree = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_itemSeleccionado));

                            if (this.BussyIndicator != null)
                            {
                                this.BussyIndicator.IsBusy = true;
                            }

                            AjaxRequest _ajaxRequest = new AjaxRequest()
                            {
                                Uri = "Control/EliminarNivelTree",
                                Params = new Dictionary<string, Object>() { 
                            { "strNivelTree",_strNivelTree }
                        },
                                AjaxResponse = (sss, aaa) =>
                                {
                                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);
                                    if (_result.success)
                                    {

                                        // On success the node is removed from its parent's
                                        // Detalle, and the parent becomes the selection and loaded
                                        // entity. On failure the tree is left unchanged and the
                                        // server's message is shown in an error alert.
                                        ItemNivel itemParent = (ItemNivel)TreeViewNivel.GetParentItem(_itemSeleccionado);
                                        itemParent.Detalle.Remove(_itemSeleccionado);
                                        SelectItem(itemParent);
                                        this.BuscarEntidadItem(itemParent);

                                        if (this.BussyIndicator != null)
                                        {
                                            this.BussyIndicator.IsBusy = false;
                                        }

                                        if (this.Click_BajaDespues != null)
                                        {
                                            this.Click_BajaDespues(this, new EventArgs());
                                        }

                                    }
                                    else
                                    {
                                        if (this.BussyIndicator != null)
                                        {
                                            this.BussyIndicator.IsBusy = false;
                                        }

                                        CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                                    }
                                }
                            };

                            _ajaxRequest.Request();
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Uses the same handler-or-default pattern as the add action, but any attached
        /// Click_Cambio handler is always raised, with no depth check, and Click_CambioDespues
        /// follows at once.
        /// </summary>
        private void Click_CambioItem()
        {
            ItemNivel _itemSeleccionado = (ItemNivel)(TreeViewNivel.SelectedItem);

            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                if (Click_Cambio != null)
                {
                    Click_Cambio(_itemSeleccionado, new EventArgs());
                    if (Click_CambioDespues != null)
                    {
                        Click_CambioDespues(_itemSeleccionado, new EventArgs());
                    }
                }
                else
                {
                    // Here the index is the item's own NumeroNivel minus one, so a node at level 3
                    // reads NombresNiveles[2]. The dialog opens in edit mode (true) and always
                    // with false for the cheque flag.
                    int _numeroDigitos = 8;
                    if (Estructura != null)
                    {
                        if (Estructura.NombresNiveles != null)
                        {
                            _numeroDigitos = Estructura.NombresNiveles[_itemSeleccionado.NumeroNivel - 1].NumeroDigitos;
                        }
                    }

                    ctrlNivelTreeAlta _ctrlNivelTreeAlta = new ctrlNivelTreeAlta(this._tipoNivel, _itemSeleccionado, _numeroDigitos, true, false, this.Principal);
                    
                    // A renamed node may have a new Clave, so the siblings under its parent are
                    // re-sorted before the item is selected and reloaded again.
                    _ctrlNivelTreeAlta.DespuesGuardar += (ss, aa) =>
                        {
                            this.OrdenarSubNiveles((ItemNivel)(TreeViewNivel.GetParentItem(_itemSeleccionado)), _itemSeleccionado);
                            BuscarEntidadItem(_itemSeleccionado);
                            if (Click_CambioDespues != null)
                            {
                                Click_CambioDespues(_itemSeleccionado, new EventArgs());
                            }
                        };

                    _ctrlNivelTreeAlta.ItemExistente += (sss, ae) =>
                    {
                        this.Recargar();
                    };

                    _ctrlNivelTreeAlta.Show();
                }
            });
        }

        /// <summary>
        /// Unlike the other actions, search runs at once with no timer delay. The filter always
        /// limits results to the current company, and for treasury accounts also to the current
        /// branch. Other types pass empty entity and filter strings.
        /// </summary>
        private void Click_BuscarItem()
        {
            if (Click_Buscar != null)
            {
                Click_Buscar((ItemNivel)TreeViewNivel.SelectedItem, new EventArgs());
            }
            else
            {
                if (this.PManager != null)
                {
                    string entidadBusqueda = "";
                    string filtroExtra = "";

                    switch (this.TipoNivel)
                    {
                        case enumTipoNivel.Cuenta:
                            entidadBusqueda = "Contabilidad - CuentasContrables";
                            filtroExtra = "obj.Empresa.Id=" + this.IdEmpresa.ToString();
                            break;
                        case enumTipoNivel.CentroCosto:
                            entidadBusqueda = "Contabilidad - Centro de Costos";
                            filtroExtra = "obj.Empresa.Id=" + this.IdEmpresa.ToString();
                            break;
                        case enumTipoNivel.CuentaTesoreria:
                            entidadBusqueda = "Tesorería - Cuentas";
                            filtroExtra = "obj.Empresa.Id=" + this.IdEmpresa.ToString() + " and obj.Sucursal.Id=" + this.IdSucursal.ToString();
                            break;

                    }

                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica(this.PManager, entidadBusqueda, filtroExtra, null, false, new EventHandler((s, a) =>
                        {
                            // The search result is read dynamically; it must expose Id, Clave and
                            // Nombre that can be cast to int, int and string.
                            dynamic _itemRetun = s;

                            ItemNivel _itembuscarTreeView = new ItemNivel
                            {
                                Id = (int)_itemRetun.Id,
                                Clave = (int)_itemRetun.Clave,
                                Nombre = (string)_itemRetun.Nombre,
                                Tipo = _tipoNivel
                            };


                            ItemNivel itemCuenta = this.BuscarItemTreeview(_itembuscarTreeView, 0);

                            this.SelectItem(itemCuenta);
                        })); 
                }
            }
        }

        /// <summary>
        /// The default save calls PManager.Grabar directly, so this path requires PManager to be
        /// set.
        /// </summary>
        private void Click_GrabrarItem()
        {
            ItemNivel _itemSeleccionado = (ItemNivel)(TreeViewNivel.SelectedItem);

            Tools.TimerUnaSolaVez(100, (s, a) =>
            {
                if (Click_Grabar != null)
                {
                    Click_Grabar(_itemSeleccionado, new EventArgs());
                }
                else
                {
                    this.PManager.Grabar();
                }
            });
        }

        /// <summary>
        /// Undo with no handler reloads the captured item's entity, discarding unsaved edits in the
        /// editor bound to PManager.
        /// </summary>
        private void Click_DeshacerItem()
        {
            ItemNivel _itemSeleccionado = (ItemNivel)(TreeViewNivel.SelectedItem);

            Tools.TimerUnaSolaVez(100, (s, a) =>
            {
                if (Click_Deshacer != null)
                {
                    Click_Deshacer(_itemSeleccionado, new EventArgs());
                }
                else
                {
                    this.BuscarEntidadItem(_itemSeleccionado);
                }
            });
        }

        /// <summary>
        /// Print has no built-in behavior; without a Click_Imprimir handler the button does
        /// nothing.
        /// </summary>
        private void Click_ImprimirItem()
        {
            ItemNivel _itemSeleccionado = (ItemNivel)(TreeViewNivel.SelectedItem);

            Tools.TimerUnaSolaVez(100, (s, a) =>
            {
                if (Click_Imprimir != null)
                {
                    Click_Imprimir(_itemSeleccionado, new EventArgs());
                }

            });
        }

        #region Eventos TreeView

        private void Grid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private bool _abriendoContextMenu;

        /// <summary>
        /// The menu is built only after SeleccionarItemClick has finished selecting and loading the
        /// item. _abriendoContextMenu is cleared only inside that callback. If BuscarEntidadItem
        /// never invokes the callback (Id 0 or less, type Nivel, or the user answers Sí or Cancelar
        /// to the save prompt), the flag stays true and later right-clicks open no menu.
        /// </summary>
        private void Grid_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            CerrarContextMenu();
            e.Handled = true;
            
            if (!this._abriendoContextMenu)
            {
                this._abriendoContextMenu = true;
                SeleccionarItemClick(new EventHandler(delegate(object st, EventArgs at)
                {
                    TreeView _treeView = TreeViewNivel;
                    if (_treeView != null)
                    {
                        if (_treeView.SelectedItem != null)
                        {
                            ItemNivel _itemSeleccionado = (ItemNivel)(((FrameworkElement)_treeView.GetContainerFromItem(_treeView.SelectedItem)).DataContext);
                            _contextMenu = new MenuClickDerecho { Visibility = Visibility.Visible, Fondo = null, FocoItem = null };
                            ListaClickDerechoItem _menuItems = new ListaClickDerechoItem();

                            #region MEN CONTEXTUAL PARA CADA UNO DE LOS ITEMSTYPE
                            // Menu entries depend on both the control's TipoNivel and the node's
                            // own Tipo. Leaf-type nodes get add (only when depth allows), rename,
                            // search and delete, with a different delete label when they have
                            // children. Root nodes get add, search and delete-catalog. Policy
                            // nodes skip the depth check, and the Nivel and Activa types produce
                            // an empty menu.
                            switch (this.TipoNivel)
                            {
                                case enumTipoNivel.Cuenta:
                                    if (_itemSeleccionado.Tipo == enumTipoNivel.Cuenta)
                                    {
                                        if (this.PuedeDarAltaSubNivel(_itemSeleccionado))
                                        {
                                            _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de SubCuenta Contable ", "Nuevo"));
                                        }
                                        _menuItems.Add(ObtenerContextMenu("cambio_cuenta", "Cambio de Nombre de Cuenta Contable ", "Cambio"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Cuenta Contable ", "buscar"));

                                        if (_itemSeleccionado.Detalle.Count > 0)
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Cuenta Contable y SubCuentas ", "Eliminar"));
                                        }
                                        else
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Cuenta Contable ", "Eliminar"));
                                        }
                                    }
                                    else if (_itemSeleccionado.Tipo == enumTipoNivel.Raiz)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de Cuenta Contable Mayor ", "Nuevo"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Cuenta Contable ", "buscar"));
                                        _menuItems.Add(ObtenerContextMenu("eliminar_catalogo_cuentas", "Eliminar Catálogo de Cuentas ", "Eliminar"));
                                    }

                                    break;
                                case enumTipoNivel.CentroCosto:
                                    if (_itemSeleccionado.Tipo == enumTipoNivel.CentroCosto)
                                    {
                                        if (this.PuedeDarAltaSubNivel(_itemSeleccionado))
                                        {
                                            _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de SubCentro Costo ", "Nuevo"));
                                        }
                                        _menuItems.Add(ObtenerContextMenu("cambio_cuenta", "Cambio de Nombre de Centro Costo ", "Cambio"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Centro Costo ", "buscar"));

                                        if (_itemSeleccionado.Detalle.Count > 0)
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Centro Costo y SubCentros ", "Eliminar"));
                                        }
                                        else
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Centro Costo ", "Eliminar"));
                                        }
                                    }
                                    else if (_itemSeleccionado.Tipo == enumTipoNivel.Raiz)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de Centro Costo Primer Nivel ", "Nuevo"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Centro Costo ", "buscar"));
                                        _menuItems.Add(ObtenerContextMenu("eliminar_catalogo_cuentas", "Eliminar Catálogo de Centro Costos ", "Eliminar"));
                                    }

                                    break;
                                case enumTipoNivel.ActivoFijo:
                                    if (_itemSeleccionado.Tipo == enumTipoNivel.ActivoFijo)
                                    {
                                        if (this.PuedeDarAltaSubNivel(_itemSeleccionado))
                                        {
                                            _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de SubCuenta de Activo Fijo ", "Nuevo"));
                                        }
                                        _menuItems.Add(ObtenerContextMenu("cambio_cuenta", "Cambio de Nombre de Activo Fijo ", "Cambio"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Activo Fijo ", "buscar"));

                                        if (_itemSeleccionado.Detalle.Count > 0)
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Activo Fijo y SubCuentas ", "Eliminar"));
                                        }
                                        else
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Activo Fijo ", "Eliminar"));
                                        }
                                    }
                                    else if (_itemSeleccionado.Tipo == enumTipoNivel.RaizActivoFijo)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de Activo Fijo ", "Nuevo"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Activo Fijo ", "buscar"));
                                        _menuItems.Add(ObtenerContextMenu("eliminar_catalogo_cuentas", "Eliminar Catálogo de Activos Fijos ", "Eliminar"));
                                    }
                                    break;
                                case enumTipoNivel.Poliza:
                                    if (_itemSeleccionado.Tipo == enumTipoNivel.Poliza)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("cambio_cuenta", "Cambio de Código Contable de Asiento Contable ", "Cambio"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Asiento Contable ", "buscar"));
                                        _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Asiento Contable ", "Eliminar"));
                                    }
                                    else if (_itemSeleccionado.Tipo == enumTipoNivel.PolizaIngreso)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de Asiento Contable ", "Nuevo"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Asiento Contable ", "buscar"));
                                    }

                                    break;
                                case enumTipoNivel.PolizaGenerar:
                                    if (_itemSeleccionado.Tipo == enumTipoNivel.PolizaGenerar)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("cambio_cuenta", "Cambio de Nombre de Póliza Generar ", "Cambio"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Póliza Generar ", "buscar"));
                                        _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Póliza Generar ", "Eliminar"));
                                    }
                                    else if (_itemSeleccionado.Tipo == enumTipoNivel.PolizaGenerarIngreso)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de Póliza Generar ", "Nuevo"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Póliza Generar ", "buscar"));
                                    }

                                    break;
                                case enumTipoNivel.LineaComision:
                                    if (_itemSeleccionado.Tipo == enumTipoNivel.LineaComision)
                                    {
                                        if (this.PuedeDarAltaSubNivel(_itemSeleccionado))
                                        {
                                            _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de SubLinea Comisión ", "Nuevo"));
                                        }
                                        _menuItems.Add(ObtenerContextMenu("cambio_cuenta", "Cambio de Nombre de Linea Comisión ", "Cambio"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Linea Comisión ", "buscar"));

                                        if (_itemSeleccionado.Detalle.Count > 0)
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Linea Comisión y SubLineas ", "Eliminar"));
                                        }
                                        else
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Linea Comisión ", "Eliminar"));
                                        }
                                    }
                                    else if (_itemSeleccionado.Tipo == enumTipoNivel.RaizLineaComision)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de Linea Comisión Mayor ", "Nuevo"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Linea Comisión ", "buscar"));
                                        _menuItems.Add(ObtenerContextMenu("eliminar_catalogo_cuentas", "Eliminar Catálogo de Lineas Comisión ", "Eliminar"));
                                    }

                                    break;
                                case enumTipoNivel.CuentaTesoreria:
                                    if (_itemSeleccionado.Tipo == enumTipoNivel.CuentaTesoreria)
                                    {
                                        if (this.PuedeDarAltaSubNivel(_itemSeleccionado))
                                        {
                                            _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de SubCuenta ", "Nuevo"));
                                        }
                                        _menuItems.Add(ObtenerContextMenu("cambio_cuenta", "Cambio de Nombre de Cuenta ", "Cambio"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Cuenta ", "buscar"));

                                        if (_itemSeleccionado.Detalle.Count > 0)
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Cuenta y SubCuentas ", "Eliminar"));
                                        }
                                        else
                                        {
                                            _menuItems.Add(ObtenerContextMenu("eliminar_cuenta", "Eliminar Cuenta ", "Eliminar"));
                                        }
                                    }
                                    else if (_itemSeleccionado.Tipo == enumTipoNivel.Raiz)
                                    {
                                        _menuItems.Add(ObtenerContextMenu("alta_cuenta", "Alta de Cuenta Mayor ", "Nuevo"));
                                        _menuItems.Add(ObtenerContextMenu("buscar_cuenta", "Buscar Cuenta Tesorería ", "buscar"));
                                        _menuItems.Add(ObtenerContextMenu("eliminar_catalogo_cuentas", "Eliminar Catálogo de Tesorería ", "Eliminar"));
                                    }

                                    break;
                                case enumTipoNivel.Nivel:
                                    break;
                                case enumTipoNivel.Activa:
                                    break;
                            }
                            #endregion

                            _contextMenu.Items = _menuItems;
                            _contextMenu.ClickMenu += (s, a) =>
                            {
                                if (_treeView.SelectedItem != null)
                                {
                                    // The cases compare against the Nombre values given to
                                    // ObtenerContextMenu once the "itemMenu" prefix is removed
                                    // from the sender's text. The entries then run the same
                                    // actions as the toolbar buttons.
                                    switch (s.ToString().Replace("itemMenu", ""))
                                    {
                                        case "alta_cuenta":
                                            this.Click_AltaItem();
                                            break;
                                        case "cambio_cuenta":
                                            this.Click_CambioItem();
                                            break;
                                        case "eliminar_cuenta":
                                            this.Click_BajaItem();
                                            break;
                                        case "buscar_cuenta":
                                            this.Click_BuscarItem();
                                            break;
                                        case "eliminar_catalogo_cuentas":
                                            // Whole-catalog deletion goes through a service per
                                            // type and then reloads the tree. The fixed-asset
                                            // service also receives the branch Id. Types without a
                                            // case here, including CuentaTesoreria, do nothing for
                                            // this entry.
                                            switch (this.TipoNivel)
                                            {
                                                case enumTipoNivel.Cuenta:
                                                    ServiciosCuentaContable.EliminarCatalogo(IdEmpresa, new EventHandler((ss, aa) =>
                                                       {
                                                           this.Recargar();
                                                       }), true);

                                                    break;
                                                case enumTipoNivel.CentroCosto:
                                                    ServiciosCentroCosto.EliminarCatalogo(IdEmpresa, new EventHandler((ss, aa) =>
                                                        {
                                                            this.Recargar();
                                                        }), true);
                                                    break;
                                                case enumTipoNivel.ActivoFijo:
                                                    ServiciosActivoFijo.EliminarCatalogo(IdEmpresa,IdSucursal, new EventHandler((ss, aa) =>
                                                    {
                                                        this.Recargar();
                                                    }), true);
                                                    break;
                                                case enumTipoNivel.LineaComision:
                                                    ServiciosLineaComision.EliminarCatalogo(new EventHandler((ss, aa) =>
                                                    {
                                                        this.Recargar();
                                                    }), true);
                                                    break;
                                                default:
                                                    break;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            };

                            // GetPosition(null) gives the pointer position relative to the
                            // application root, which is where the menu is placed.
                            _contextMenu.PosicionarXY(e.GetPosition(null).X, e.GetPosition(null).Y);
                            _contextMenu.Mostrar(true);
                            _contextMenu.LostFocus += new RoutedEventHandler(delegate(object s, RoutedEventArgs a)
                            {
                                CerrarContextMenu();
                            });
                        }
                    }
                    this._abriendoContextMenu = false;
                }));
            }
        }

        /// <summary>
        /// Pressing the left button closes any menu and gives the tree focus. Releasing it runs the
        /// deferred selection and entity load.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CerrarContextMenu();
            TreeViewNivel.Focus();
        }

        private void Grid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SeleccionarItemClick();
        }

        /// <summary>
        /// The last item handled by BuscarEntidadItem, which may be null. The save prompt returns
        /// the selection to this item when there are unsaved changes.
        /// </summary>
        private ItemNivel _ultimoItemSeleccionado;

        /// <summary>
        /// Seleccionar el Item cuando se le da Click en el TreeView
        /// </summary>
        private void SeleccionarItemClick(EventHandler callback = null)
        {
            // Runs 100 ms after the click so it reads the tree's updated selection. When Grabar is
            // set and a PManager exists, the selection is moved back to the previous item and the
            // user is asked whether to save. Sí saves without invoking callback, No reloads the
            // previous item's entity (dropping the edits) and passes on callback, and Cancelar
            // does nothing. In every one of these cases the newly clicked item is not loaded.
            Tools.TimerUnaSolaVez(100, new EventHandler(delegate(object s, EventArgs a)
                {
                    ItemNivel _itemSelectedTree = (ItemNivel)(TreeViewNivel.SelectedItem);
                    if (this._ultimoItemSeleccionado != null)
                    {
                        if (this.Grabar && this.PManager != null)
                        {
                            this.SelectItem(this._ultimoItemSeleccionado);
                            string _mensaje = "¿Deseas guardar el registro?";
                            enumTipoAlerta _tipo = enumTipoAlerta.Pregunta;
                            enumTipoSecuenciaBotones _secuencias = enumTipoSecuenciaBotones.SiNoCancelar;
                            CajaAlerta.Mostrar(_mensaje, _tipo, _secuencias, delegate(object ss, EventArgs aa)
                            {
                                switch ((enumTipoBotonAlerta)ss)
                                {
                                    case enumTipoBotonAlerta.BotonSi:
                                        Click_GrabrarItem();

                                        break;
                                    case enumTipoBotonAlerta.BotonNo:

                                        this.BuscarEntidadItem(this._ultimoItemSeleccionado, callback);
                                        break;
                                    default:
                                        break;
                                }
                            });
                        }
                        else
                        {
                            this.BuscarEntidadItem(_itemSelectedTree, callback);
                        }
                    }
                    else
                    {
                        this.BuscarEntidadItem(_itemSelectedTree, callback);
                    }
                }));
        }

        #endregion

        #region Buscar

        private ListaItemNivel filtroList;
        private int indexFiltro;

        /// <summary>
        /// Starts a new search from the root at ItemsSource[0] and resets the cursor. The root node
        /// itself can also be a match.
        /// </summary>
        private void filtrarLista(string textoFiltrar)
        {
            this.filtroList = new ListaItemNivel();
            this.indexFiltro = 0;
            this.filtrarListaSubNivel(textoFiltrar, this.ItemsSource[0]);
        }

        private void filtrarListaSubNivel(string textoFiltrar, ItemNivel item)
        {
            // The comparison is a case-insensitive substring test on ToolTipRender, with the
            // lowercase accented vowels á, é, í, ó and ú folded on both sides. For example, a
            // search for "Credito" becomes "credito", and a node text "Crédito" becomes "crédito"
            // and then "credito", so it matches. Matches are collected depth-first, with each
            // parent before its children.
            if (item.ToolTipRender.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u").Contains(textoFiltrar.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u")))
            {
                this.filtroList.Add(item);
            }

            foreach (ItemNivel _subItem in item.Detalle)
            {
                this.filtrarListaSubNivel(textoFiltrar, _subItem);
            }
        }

        /// <summary>
        /// The cursor advances before it is used and wraps after the last match. With 3 matches and
        /// indexFiltro at 0 after filtrarLista, successive calls show indexes 1, 2, 0, 1 and so on.
        /// An empty list sets the index to 0 and selects nothing; the record count is refreshed
        /// either way.
        /// </summary>
        private void BuscarSiguiente()
        {
            if (this.indexFiltro < this.filtroList.Count - 1)
            {
                this.indexFiltro++;
            }
            else
            {
                this.indexFiltro = 0;
            }

            if (this.filtroList.Count > 0)
            {
                BuscarEntidadItem(this.filtroList[this.indexFiltro]);
                this.SelectItem(this.filtroList[this.indexFiltro]);
            }
            MostrarTotalRegristros();
        }

        #endregion

        #region Load

        /// <summary>
        /// Number of children FillTreeviewItemDetail adds per timer tick when a large node is
        /// expanded.
        /// </summary>
        private int _itemsToload;

        public void Recargar(EventHandler callBack = null)
        {
            this.ObtenerNivelesTree(callBack);
        }

        /// <summary>
        /// Cargar el TreeView con el Nivel
        /// </summary>
        private void ObtenerNivelesTree(EventHandler callBack = null)
        {

            // The structure request comes first so that Estructura is in place before the nodes
            // and any add action arrive. If either server response reports failure, nothing
            // further happens and callBack is never invoked.
            ObtenerEstructuraNivelTree(new EventHandler(delegate(object sa, EventArgs cv)
            {
                AjaxRequest _ajaxRequest = new AjaxRequest
                {
                    Uri = "Control/ObtenerNivelesTree",
                    Params = new Dictionary<string, Object>() { 
                            { "tipo",(int)this.TipoNivel }
                            ,{ "idEmpresa",this.IdEmpresa }
                            ,{ "idSucursal",this.IdSucursal }
                            ,{ "esCheque",(this.EsCheque?1:0) }
                            ,{ "idPolizaGenerar",this.IdPolizaGenerar }
                        },
                    AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_result.success)
                        {
                            // The server sends the node list as Base64-encoded JSON in message.
                            // Element 0 is the root, and every later step (search, count,
                            // selection) starts from it.
                            ListaItemNivel _list = (ListaItemNivel)JsonManager.ConvertJsonToObject(typeof(ListaItemNivel), Security.Base64Decode(_result.message));
                            ItemsSource = _list;

                            // For the four searchable types, the search box is pointed at its
                            // catalog table, company and, where needed, branch. The tree is
                            // finished only after that catalog has loaded; other types finish at
                            // once.
                            switch (this.TipoNivel)
                            {
                                case enumTipoNivel.Cuenta:
                                    this.txtBuscar.NombreEntidad = "tblCuentasContables";
                                    this.txtBuscar.IdEmpresa = this.IdEmpresa;
                                    this.txtBuscar.CargarCatalogo(new EventHandler((ss, aa) =>
                                    {
                                        this.ObtenerNivelesTreeDespues(_list, callBack);
                                    }));
                                    break;
                                case enumTipoNivel.CentroCosto:
                                    this.txtBuscar.NombreEntidad = "tblCentrosCostos";
                                    this.txtBuscar.IdEmpresa = this.IdEmpresa;
                                    this.txtBuscar.CargarCatalogo(new EventHandler((ss, aa) =>
                                    {
                                        this.ObtenerNivelesTreeDespues(_list, callBack);
                                    }));
                                    break;
                                case enumTipoNivel.ActivoFijo:
                                    this.txtBuscar.NombreEntidad = "tblActivosFijos";
                                    this.txtBuscar.IdEmpresa = this.IdEmpresa;
                                    this.txtBuscar.IdSucursal = this.IdSucursal;
                                    this.txtBuscar.CargarCatalogo(new EventHandler((ss, aa) =>
                                    {
                                        this.ObtenerNivelesTreeDespues(_list, callBack);
                                    }));
                                    break;
                                case enumTipoNivel.CuentaTesoreria:
                                    this.txtBuscar.NombreEntidad = "tblCuentasTesoreriaNivel";
                                    this.txtBuscar.IdEmpresa = this.IdEmpresa;
                                    this.txtBuscar.IdSucursal = this.IdSucursal;
                                    this.txtBuscar.CargarCatalogo(new EventHandler((ss, aa) =>
                                    {
                                        this.ObtenerNivelesTreeDespues(_list, callBack);
                                    }));
                                    break;
                                default:
                                    this.ObtenerNivelesTreeDespues(_list, callBack);
                                    break;
                            }
                        }
                    })
                };

                _ajaxRequest.Request();
            }));
        }

        /// <summary>
        /// After 100 ms the root is selected, and every node is given its depth and the Expanded
        /// handler. The tree is then expanded or collapsed to match the Expand checkbox, and
        /// callBack runs after that. The list must contain at least one element.
        /// </summary>
        public void ObtenerNivelesTreeDespues(ListaItemNivel _list, EventHandler callBack)
        {
            Tools.TimerUnaSolaVez(100, new EventHandler((ss, aa) =>
            {
                TreeViewNivel.SelectItem(_list[0]);
                AsignarEventoTreeViewItem(_list[0], 0);

                this.ExpandCollapse(chkExpandNuevo.IsChecked, callBack);
                this.MostrarTotalRegristros();

            }));
        }

        /// <summary>
        /// Cargar la Estructura del Nivel de Cuentas o CentroCosto
        /// </summary>
        private void ObtenerEstructuraNivelTree(EventHandler callBack = null)
        {
            AjaxRequest _ajaxRequest = new AjaxRequest
            {
                Uri = "Control/ObtenerEstructuraNivelTree",
                Params = new Dictionary<string, Object>() { 
                            { "tipo",(int)this.TipoNivel }
                            ,{ "idEmpresa",this.IdEmpresa }
                            ,{ "idSucursal",this.IdSucursal }
                        },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (_result.success)
                    {
                        this._estructura = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), Security.Base64Decode(_result.message));

                        if (callBack != null)
                        {
                            callBack(null, new EventArgs());
                        }
                    }
                })
            };

            _ajaxRequest.Request();
        }

        /// <summary>
        /// Expandir o Contraer todo el TreeView
        /// </summary>
        /// <param name="Expand">Expandir</param>
        private void ExpandCollapse(bool Expand, EventHandler callBack = null)
        {
            // Both checkboxes are set so exactly one stays checked. Expanding stops at depth 1
            // rather than opening every level, and callBack runs after a further 100 ms.
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {

                chkExpandNuevo.IsChecked = Expand;
                chkCollapseNuevo.IsChecked = !Expand;

                if (Expand)
                {
                    TreeViewNivel.ExpandToDepth(1);
                }
                else
                {
                    TreeViewNivel.CollapseAll();
                }

                Tools.TimerUnaSolaVez(100, new EventHandler((ss, aa) =>
                {
                    if (callBack != null)
                    {
                        callBack(null, new EventArgs());
                    }
                }));
            });
        }

        /// <summary>
        /// Records the depth on each node (root 0, its children 1, and so on) and subscribes
        /// item_Expanded on every node of the subtree.
        /// </summary>
        private void AsignarEventoTreeViewItem(ItemNivel itemRoot, int nivelTree)
        {
            if (itemRoot != null)
            {
                itemRoot.NivelTree = nivelTree;
                itemRoot.Expanded += new RoutedEventHandler(item_Expanded);

                if (itemRoot.Detalle.Count > 0)
                {
                    foreach (ItemNivel _subItemRoot in itemRoot.Detalle)
                    {
                        this.AsignarEventoTreeViewItem(_subItemRoot, nivelTree + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Only nodes with more than 100 children that have not yet been loaded are filled lazily;
        /// smaller nodes expand normally. The children are cloned, the container's list is cleared,
        /// and the clones are added back in batches with a progress bar. CargoHijos is set only
        /// after the last batch.
        /// </summary>
        private void item_Expanded(object sender, RoutedEventArgs e)
        {
            CerrarContextMenu();
            ItemNivel _item = (ItemNivel)(sender);

            TreeViewItem _tvi = this.TreeViewNivel.GetContainerFromItem(sender);
            if (_tvi != null)
            {
                if (_tvi.HasItems)
                {
                    if (!_item.CargoHijos && _item.Detalle.Count > 100)
                    {
                        if (!_item.CargoHijos)
                        {
                            ListaItemNivel _listaCopia = new ListaItemNivel();
                            foreach (ItemNivel _itemAux in _item.Detalle)
                            {
                                _listaCopia.Add(_itemAux.Clonar());
                            }

                            ((ListaItemNivel)_tvi.ItemsSource).Clear();

                            this.progressBar.Visibility = Visibility.Visible;
                            this.progressBar.TituloProgreso = "Cargando...";
                            this.progressBar.ValorProgreso = 0;

                            this.FillTreeviewItemDetail(_tvi, _listaCopia, new EventHandler((s, a) =>
                            {
                                _item.CargoHijos = true;
                                this.progressBar.Visibility = Visibility.Collapsed;

                            }), _listaCopia.Count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each call moves the first _itemsToload items from List into the container and removes
        /// them from List, updates the progress, then calls itself again 100 ms later. Once List
        /// holds no more than one batch, the rest is added and callback runs. For example, 250
        /// children in batches of 10 take 24 timed rounds (progress 10*100/250 = 4 after the first)
        /// and a final call that adds the last 10. totalItems must be nonzero whenever List exceeds
        /// one batch.
        /// </summary>
        private void FillTreeviewItemDetail(TreeViewItem _tvi, ListaItemNivel List, EventHandler callback = null, int totalItems = 0)
        {
            if (List.Count > this._itemsToload)
            {
                ListaItemNivel ItemsLoadedList = new ListaItemNivel();
                for (int i = 0; i < this._itemsToload; i++)
                {
                    ((ListaItemNivel)_tvi.ItemsSource).Add(List[i]);
                    ItemsLoadedList.Add(List[i]);
                }
                foreach (ItemNivel _itemItemsLoadsList in ItemsLoadedList)
                {
                    List.Remove(_itemItemsLoadsList);
                }

                this.progressBar.MensajeProgreso = string.Format("Cargando {0}/{1}...", ((ListaItemNivel)_tvi.ItemsSource).Count, totalItems);
                this.progressBar.ValorProgreso = ((((ListaItemNivel)_tvi.ItemsSource).Count) * 100) / totalItems;

                int _timerWaitNextItems = 100;
                Tools.TimerUnaSolaVez(_timerWaitNextItems, new EventHandler((s, a) =>
                {
                    this.FillTreeviewItemDetail(_tvi, List, callback, totalItems);
                }));
            }
            else
            {
                foreach (ItemNivel _itemItemsLoadsList in List)
                {
                    ((ListaItemNivel)_tvi.ItemsSource).Add(_itemItemsLoadsList);
                }
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
        }

        #endregion

        #region Controles

        public void CerrarContextMenu()
        {
            if (this._contextMenu != null)
            {
                this._contextMenu.Mostrar(false);
                this._contextMenu = null;
            }
        }

        private MenuClickDerecho _contextMenu;

        /// <summary>
        /// Builds a context-menu entry whose icon is the PNG named by nombreIcono in the control's
        /// icon folder; for example, "Nuevo" loads Nuevo.png.
        /// </summary>
        private ClickDerechoItem ObtenerContextMenu(string nombre, string texto, string nombreIcono)
        {
            return new ClickDerechoItem
            {
                Nombre = nombre,
                Texto = texto,
                Icono = new Image
                {
                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/ctrlNivelTree/" + nombreIcono + ".png", UriKind.Relative))
                }
            };
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Policy node types always allow adding. Other types need a loaded _estructura with a
        /// nonzero Id, and one more level must fit in NombresNiveles. For example, with 4 level
        /// names a node at level 3 passes (4 &gt; 4 is false) but a node at level 4 is refused (5
        /// &gt; 4).
        /// </summary>
        private bool PuedeDarAltaSubNivel(ItemNivel _itemSeleccionado)
        {
            bool _ret = true;

            if (_itemSeleccionado.Tipo != enumTipoNivel.PolizaGenerar && (_itemSeleccionado.Tipo != enumTipoNivel.PolizaIngreso && _itemSeleccionado.Tipo != enumTipoNivel.PolizaGenerarIngreso))
            {
                if (_estructura.Id == 0)
                {
                    return false;
                }
                else
                {

                    if (_itemSeleccionado.NumeroNivel + 1 > this._estructura.NombresNiveles.Count)
                    {
                        return false;
                    }
                }
            }
            return _ret;
        }



        /// <summary>
        /// Walks down from the top ancestor by following ItemHijoExpandir, expanding each node on
        /// the way. A node with more than 100 unloaded children is expanded first and the walk
        /// continues on its ExpandedEnd. At that point the child is looked up again by its fields,
        /// because the lazy fill replaced the children with clones. If SelectItem fails, the walk
        /// stops.
        /// </summary>
        private void ExpandirTreeToItem(ItemNivel itemPadre)
        {
            CerrarContextMenu();
            bool _select = this.TreeViewNivel.SelectItem(itemPadre);
            if (_select)
            {
                TreeViewItem _tviSelected = TreeViewNivel.GetContainerFromItem(this.TreeViewNivel.SelectedItem);

                if (itemPadre.Detalle.Count > 100 && !itemPadre.CargoHijos)
                {
                    itemPadre.ExpandedEnd += new RoutedEventHandler(delegate(object s, RoutedEventArgs a)
                    {
                        if (itemPadre.ItemHijoExpandir != null)
                        {
                            this.ExpandirTreeToItem(this.BuscarItemTreeview(itemPadre.ItemHijoExpandir, 0));
                        }
                    });
                    _tviSelected.IsExpanded = true;
                }
                else
                {
                    _tviSelected.IsExpanded = true;

                    // Only nodes expanded directly are scrolled into view here.
                    ScrollViewerExtensions.ScrollIntoView(TreeViewNivel.GetScrollHost(), _tviSelected);

                    if (itemPadre.ItemHijoExpandir != null)
                    {
                        this.ExpandirTreeToItem(itemPadre.ItemHijoExpandir);
                    }
                }


            }
        }

        /// <summary>
        /// Searches the root's descendants depth-first; the root itself is never returned. With an
        /// id above 0 only Id is compared; otherwise CompararItems is used. Along every path it
        /// visits, each child's ItemPadre is set to the node that holds it.
        /// </summary>
        private ItemNivel BuscarItemTreeview(ItemNivel item, int id = 0)
        {
            ItemNivel result = null;
            ItemNivel _itemRoot = ItemsSource[0];

            result = BuscarSubItemTreeview(item, _itemRoot, id);

            return result;
        }

        private ItemNivel BuscarSubItemTreeview(ItemNivel item, ItemNivel itemPadre, int id = 0)
        {
            ItemNivel result = null;
            foreach (ItemNivel _itemSub in itemPadre.Detalle)
            {
                _itemSub.ItemPadre = itemPadre;
                // The first match ends the loop at every level of the recursion, so with duplicate
                // keys the earliest node in depth-first order wins.
                if (id > 0)
                {
                    if (_itemSub.Id == id)
                    {
                        result = _itemSub;
                    }
                    else
                    {
                        result = BuscarSubItemTreeview(item, _itemSub, id);
                    }
                }
                else if (CompararItems(item, _itemSub))
                {
                    result = _itemSub;
                }
                else
                {
                    result = BuscarSubItemTreeview(item, _itemSub, id);
                }

                if (result != null)
                {
                    break;
                }
            }
            return result;
        }

        private bool CompararItems(ItemNivel _item1, ItemNivel _item2)
        {
            if (_item1 == null || _item2 == null)
            {
                return false;
            }
            // Two items match only when Id, Clave, Nombre and Tipo are all equal; a null on either
            // side never matches.
            return ((_item1.Id == _item2.Id) && (_item1.Clave == _item2.Clave) && (_item1.Nombre == _item2.Nombre) && (_item1.Tipo == _item2.Tipo));
        }

        /// <summary>
        /// Children are sorted by Clave and copied with Clonar into a new list, and the old list is
        /// emptied. The new list is assigned 100 ms later, and the optional item is selected after
        /// another 100 ms. Because the tree then holds copies, SelectItem finds itemSeleccionar by
        /// field comparison rather than by reference.
        /// </summary>
        public void OrdenarSubNiveles(ItemNivel itemParent, ItemNivel itemSeleccionar = null)
        {
            ListaItemNivel _detalle = new ListaItemNivel();
            foreach (ItemNivel _item in itemParent.Detalle.OrderBy(f => f.Clave))
            {
                _detalle.Add(_item.Clonar());
            }
            itemParent.Detalle.Clear();

            Tools.TimerUnaSolaVez(100, new EventHandler(delegate(object s, EventArgs a)
            {
                itemParent.Detalle = _detalle;
                if (itemSeleccionar != null)
                {
                    Tools.TimerUnaSolaVez(100, new EventHandler(delegate(object ss, EventArgs aa)
                        {
                            this.SelectItem(itemSeleccionar);
                        }));
                }
            }));
        }

        /// <summary>
        /// Finds the node by fields and clears its ItemHijoExpandir so the downward walk stops at
        /// it. Expansion then starts from the ancestor returned by ObtenerPadreMayor. A null or
        /// unmatched item leaves the tree as it is.
        /// </summary>
        public void SelectItem(ItemNivel itemSeleccionar)
        {
            ItemNivel _item = this.BuscarItemTreeview(itemSeleccionar, 0);

            if (_item != null)
            {
                _item.ItemHijoExpandir = null;
                ItemNivel _padreMayor = _item.ObtenerPadreMayor();
                this.ExpandirTreeToItem(_padreMayor);
            }
        }

        /// <summary>
        /// Same as SelectItem but matches on Id alone, which must be greater than 0 to find
        /// anything.
        /// </summary>
        public void SelectId(int id)
        {
            ItemNivel _item = this.BuscarItemTreeview(null, id);

            if (_item != null)
            {
                _item.ItemHijoExpandir = null;
                ItemNivel _padreMayor = _item.ObtenerPadreMayor();
                this.ExpandirTreeToItem(_padreMayor);
            }
        }

        /// <summary>
        /// Non-root, non-Nivel nodes with an Id above 0 are loaded through PManager, or the
        /// callback runs directly when there is no PManager. An Id of 0 or less, or type Nivel,
        /// turns the item into null and skips the callback. Raiz and RaizActivoFijo only run the
        /// callback. In every case ItemSeleccionado is raised and _ultimoItemSeleccionado is set to
        /// the resulting item, which may be null.
        /// </summary>
        public void BuscarEntidadItem(ItemNivel _itemSeleccionado, EventHandler callback = null)
        {
            if (_itemSeleccionado.Tipo != enumTipoNivel.Raiz && _itemSeleccionado.Tipo != enumTipoNivel.RaizActivoFijo && _itemSeleccionado.Tipo != enumTipoNivel.Nivel)
            {
                if (_itemSeleccionado.Id > 0)
                {
                    if (this.PManager != null)
                    {
                        this.PManager.BuscarEntidadPorId(_itemSeleccionado.Id, true, callback);
                    }
                    else
                    {
                        if (callback != null)
                        {
                            callback(_itemSeleccionado, new EventArgs());
                        }
                    }
                }
                else
                {
                    _itemSeleccionado = null;
                }
            }
            else if (_itemSeleccionado.Tipo == enumTipoNivel.Raiz || _itemSeleccionado.Tipo == enumTipoNivel.RaizActivoFijo)
            {
                if (callback != null)
                {
                    callback(_itemSeleccionado, new EventArgs());
                }
            }
            else
            {
                _itemSeleccionado = null;
            }

            if (this.ItemSeleccionado != null)
            {
                this.ItemSeleccionado(_itemSeleccionado, new EventArgs());
            }
            this._ultimoItemSeleccionado = _itemSeleccionado;
        }

        /// <summary>
        /// Shows the descendant count of the root, with the root itself excluded. For example, 1234
        /// becomes "Registros: 1,234", with a culture-dependent group separator.
        /// </summary>
        private void MostrarTotalRegristros()
        {
            this._totalCount = this.Count;
            this.lblRegistros.Text = "Registros:";
            this.lblRegistros.Text += " " + this._totalCount.ToString("#,##0");
        }

        #endregion

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #region Propiedades

        public void Foco()
        {
        }

        /// <summary>
        /// The company, branch and policy Ids are sent with the server requests and used in search
        /// filters; they must be set before Recargar.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        private int _idSucursal;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        private int _idPolizaGenerar;
        public int IdPolizaGenerar
        {
            get { return _idPolizaGenerar; }
            set { _idPolizaGenerar = value; }
        }

        private enumTipoNivel _tipoNivel;
        public enumTipoNivel TipoNivel
        {
            get { return _tipoNivel; }
            set { _tipoNivel = value; }
        }

        private bool _autoCargar;
        public bool AutoCargar
        {
            get { return _autoCargar; }
            set { _autoCargar = value; }
        }

        private UIElement _controlAnterior;
        public UIElement ControlAnterior
        {
            get { return _controlAnterior; }
            set { _controlAnterior = value; }
        }

        private UIElement _controlSiguiente;
        public UIElement ControlSiguiente
        {
            get { return _controlSiguiente; }
            set { _controlSiguiente = value; }
        }

        private enumModalidad _modalidad;
        public enumModalidad Modalidad
        {
            get { return _modalidad; }
            set { _modalidad = value; }
        }

        /// <summary>
        /// Each assignment hooks the new manager's events. A finished search clears Grabar and
        /// refreshes the count, and any entity change sets Grabar, which arms the save prompt in
        /// SeleccionarItemClick.
        /// </summary>
        private AdministradorPersistencia _pManager;
        public AdministradorPersistencia PManager
        {
            get { return this._pManager; }
            set
            {
                this._pManager = value;
                if (this._pManager != null)
                {
                    this._pManager.ResultadoBusqueda += new EventHandler((s, a) =>
                        {
                            this.Grabar = false;
                            this.MostrarTotalRegristros();
                        });
                    this._pManager.ModificoEntidad += new EventHandler((s, a) =>
                        {
                            this.Grabar = true;
                        });
                }
            }
        }

        /// <summary>
        /// Returns the tree's selection cast to ItemNivel, or null; the setter ignores its value.
        /// </summary>
        public ItemNivel SelectedItem
        {
            get
            {
                ItemNivel _ret = null;
                if (TreeViewNivel.SelectedItem != null)
                {
                    _ret = (ItemNivel)TreeViewNivel.SelectedItem;
                }
                return _ret;
            }
            set
            {
            }
        }

        private EstructuraNivel _estructura;
        public EstructuraNivel Estructura
        {
            get { return _estructura; }
            set { _estructura = value; }
        }

        /// <summary>
        /// Besides holding the unsaved-changes flag, the setter switches the save button's icon and
        /// tooltip between "grabar" (save) and "otro" (new record).
        /// </summary>
        private bool _grabar;
        public bool Grabar
        {
            get { return _grabar; }
            set
            {
                _grabar = value;
                btn_Grabar.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/ctrlNivelTree/" + ((this._grabar) ? "grabar" : "otro") + ".png", UriKind.Relative));
                ToolTipService.SetToolTip(btn_Grabar, ((this._grabar) ? "Grabar registro" : "Otro registro"));
            }
        }

        /// <summary>
        /// Reads and writes the TreeView's own ItemsSource, so replacing it rebinds the whole tree.
        /// </summary>
        public ListaItemNivel ItemsSource
        {
            get
            {
                return (ListaItemNivel)TreeViewNivel.ItemsSource;
            }
            set
            {
                TreeViewNivel.ItemsSource = value;
            }
        }

        private int _totalCount;
        /// <summary>
        /// Recounted on every read as all descendants of the root. For example, a root with 2
        /// children, one of which has 3 children, gives 2 + 3 = 5. The setter ignores its value.
        /// </summary>
        public int Count
        {
            get
            {
                this._totalCount = 0;
                if (this.ItemsSource != null)
                {
                    this._totalCount = this.TotalCountSubItem(this.ItemsSource[0]);
                }
                return this._totalCount;
            }
            set
            {
            }
        }

        private int TotalCountSubItem(ItemNivel itemParent)
        {
            int _total = itemParent.Detalle.Count;
            foreach (ItemNivel _item in itemParent.Detalle)
            {
                _total += this.TotalCountSubItem(_item);
            }
            return _total;
        }

        private bool _mostrarBotonNuevo;
        public bool MostrarBotonNuevo
        {
            get { return _mostrarBotonNuevo; }
            set { _mostrarBotonNuevo = value; }
        }

        private bool _mostrarBotonEliminar;
        public bool MostrarBotonEliminar
        {
            get { return _mostrarBotonEliminar; }
            set { _mostrarBotonEliminar = value; }
        }

        private bool _mostrarBotonBuscar;
        public bool MostrarBotonBuscar
        {
            get { return _mostrarBotonBuscar; }
            set { _mostrarBotonBuscar = value; }
        }

        private bool _mostrarBotonGuardar;
        public bool MostrarBotonGuardar
        {
            get { return _mostrarBotonGuardar; }
            set { _mostrarBotonGuardar = value; }
        }

        private bool _mostrarBotonDeshacer;
        public bool MostrarBotonDeshacer
        {
            get { return _mostrarBotonDeshacer; }
            set { _mostrarBotonDeshacer = value; }
        }

        private bool _mostrarBotonImprimir;
        public bool MostrarBotonImprimir
        {
            get { return _mostrarBotonImprimir; }
            set { _mostrarBotonImprimir = value; }
        }

        /// <summary>
        /// Optional; when set, it is shown busy only while a delete request is pending.
        /// </summary>
        private BusyIndicator _bussyIndicator;
        public BusyIndicator BussyIndicator
        {
            get { return _bussyIndicator; }
            set { _bussyIndicator = value; }
        }

        /// <summary>
        /// Sent to the server as 1 or 0 when loading nodes, and passed to the add dialog.
        /// </summary>
        private bool _esCheque;
        public bool EsCheque
        {
            get { return _esCheque; }
            set { _esCheque = value; }
        }

        #endregion
    }
}
