/*
 * Edits one profile (Perfil): which screens of the main menu and of the CRM menu it may open,
 * maintain, query or delete, plus a minimum process date per module. The constructor configures
 * the AdminP persistence manager, and the first Loaded event attaches the remaining handlers. When
 * the container's RequestManager reports FormComplete, the profile is fetched by key;
 * AdminP_ResultadoBusqueda downloads both menu catalogs once, copies the profile's saved flags
 * into them and binds them to two tree views. Before saving, AdminP_AntesGrabarEntidad reads the
 * trees and the date rows back into the Perfil and then calls EjecutarGrabar. A screen search box
 * can jump to a submenu; it works with imgClic_ImageOpened through the _buscando and _subMenuSel
 * fields.
 */
namespace SuperADMINISTRADOR.UI.Configuracion
{
    #region "Referencias"
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Imaging;
    using System.ComponentModel;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Base;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Home;
    using SuperADMINISTRADOR.UI.Servicios;
    using SuperADMINISTRADOR.UI.Catalagos.Contabilidad;
    using VelleLio.Base.Security;

    #endregion "Referencias"

    /// <summary>
    /// Pantalla de configuración de perfiles y sus menús.
    /// </summary>
    public partial class PerfilesMenus : PaginaBase
    {
        /// <summary>
        /// Profile key passed to the constructor; RequestManager_FormComplete passes it to
        /// ObtenerEntidad to load that profile.
        /// </summary>
        private int _idPerfil = 0;
        /// <summary>
        /// Set on the first Loaded event so the handlers in PerfilesMenus_Loaded are attached once,
        /// even when Loaded fires again.
        /// </summary>
        private bool _cargoPantalla = false;

        /// <summary>
        /// Main menu catalog from "Configuracion/BuscarMenusSL". It is downloaded only while both
        /// caches are empty. CargarMenu writes the profile's flags straight into these objects, and
        /// the tree binds to them.
        /// </summary>
        private ListaMenuPerfil _menu = new ListaMenuPerfil();
        /// <summary>
        /// CRM menu catalog from "Configuracion/BuscarMenusCRM", cached and filled by CargarMenuCRM
        /// in the same way as _menu.
        /// </summary>
        private ListaMenuPerfil _menuCrm = new ListaMenuPerfil();

        /// <summary>
        /// Ancestor of type Principal, found through AdministradorPersistencia.ObtenerPadre;
        /// FiltrarPantallas reads its ObtenerPantallas list of screens.
        /// </summary>
        public Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }

        /// <summary>
        /// Ancestor PaginaBase that hosts this page, found through ObtenerPadre; it hides the
        /// inherited type name. RequestManager, the help page, the print button and most
        /// ModificarBarra calls go through this container, while the SeleccionarDeseleccionar
        /// methods call base.ObtenerBarraBotones on this page itself.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Constructor de clase PerfilesMenus
        /// </summary>
        public PerfilesMenus(int idPerfil)
        {
            // Stored here and read later, when the container's RequestManager raises FormComplete.
            _idPerfil = idPerfil;

            InitializeComponent();

            // Has to run after InitializeComponent, because it reads busy_perfiles, cboPerfil.Name
            // and txtNombre.Name from the loaded XAML.
            IniciaAdministrador();

            this.Loaded += new RoutedEventHandler(PerfilesMenus_Loaded);
            txtTipos.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTipos_CajaTexto_KeyDown);
        }

        private void PerfilesMenus_Loaded(object sender, RoutedEventArgs e)
        {
            // Attach handlers only the first time, so repeated Loaded events do not add them
            // twice.
            if (!_cargoPantalla)
            {
                _cargoPantalla = true;

                AdminP.TotalRegistros();

                chkPedidos.Click += new EventHandler(chkPedidos_Click);
                // These two checkboxes exclude each other: a click on either sets the other to the
                // opposite value. Checking chkSoloPorAutorizar unchecks chkListosParaAutorizar;
                // unchecking it checks the other.
                chkSoloPorAutorizar.Click += (s, a) => { this.chkListosParaAutorizar.IsChecked = !chkSoloPorAutorizar.IsChecked; };
                chkListosParaAutorizar.Click += (s, a) => { this.chkSoloPorAutorizar.IsChecked = !chkListosParaAutorizar.IsChecked; };

                // One search service instance is shared by the TipoPoliza and CuentaVenta filter
                // lambdas below.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

                this.txtTiposPolizaPermisos.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoPoliza), txtTiposPolizaPermisos, true);
                };
                txtPantalla.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtBuscador_CajaTexto_KeyDown);
                txtPantalla.CajaTexto_TextChanged += new EventHandler(txtPantalla_CajaTexto_TextChanged);
                labelMenuCRM.Hipervinculo_onClick += new EventHandler(labelMenuCRM_Hipervinculo_onClick);
                labelMantenimientoCRM.Hipervinculo_onClick += new EventHandler(labelMantenimientoCRM_Hipervinculo_onClick);
                // FormComplete on the container's RequestManager is where loading the profile
                // record starts.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.AyudaPagina = "Ayuda01-0601Configuracion-Usuarios_Vendedores-Trabajadores-Perfiles.htm";
                this.txtCuentasVentas.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtCuentasVentas, true); };
                // Print opens PopupImpresionPerfil built with a null argument.
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            }
        }

        /// <summary>
        /// Handler for the container's print button; it only shows the profile print popup.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionPerfil conf = new PopupImpresionPerfil(null);
            conf.Show();
        }

        /// <summary>
        /// Enlaza la herramienta de ayuda del TreeView.
        /// </summary>
        private void txtItem_Loaded(object sender, RoutedEventArgs e)
        {
            // In the designer no binding is added, so the TreeView template renders without data.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                TextBlock t = (TextBlock)sender;

                // The tree item text shows ClaveNombre and its tooltip shows Ayuda, both from the
                // item's DataContext.
                t.SetBinding(TextBlock.TextProperty, new Binding("ClaveNombre"));
                t.SetBinding(ToolTipService.ToolTipProperty, new Binding("Ayuda"));
            }
        }

        /// <summary>
        /// Mostrar la pantalla de CtrlPermisosTreeview
        /// </summary>
        /// <param name="tipo">Tipo de catalago</param>
        /// <param name="permisos">Cadena de id's existentes si es que la tuvo.</param>
        private void AbrirPermisosCatalogo(int tipo, string permisos)
        {
            // Opens ctrlPermisosTreeview for a catalog type together with the existing permission
            // ids; saving in that popup marks the button bar modified through
            // ModificarBarra(true).
            ctrlPermisosTreeview ctrl = new ctrlPermisosTreeview(tipo, permisos);
            ctrl.Click_Guardar += (ss, aa) =>
            {
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            };
            ctrl.Show();
        }

        /// <summary>
        /// Mouse selection of a screen in the search popup; it ends in MostrarPantallaSeleccionada,
        /// like Enter in txtBuscador_CajaTexto_KeyDown.
        /// </summary>
        private void stackLista_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (lstItems.SelectedItem != null)
            {
                // Row text comes from the first TextBlock of the clicked StackPanel, in the form
                // "key: name".
                string pantallaBuscar = ((TextBlock)((StackPanel)sender).Children[0]).Text;
                // Empty the list and close the popup before jumping, so the old results do not
                // show again.
                lstItems.ItemsSource = new ListaConsultaGenericaBasica();

                lstPantallas.IsOpen = false;
                txtPantalla.Text = "";

                // Keep the part after the first colon, trimmed; the empty char array makes
                // TrimStart/TrimEnd strip whitespace. "15: Clientes" becomes "Clientes". Text
                // without a colon raises an IndexOutOfRangeException here.
                pantallaBuscar = pantallaBuscar.Split(':')[1].TrimStart(new char[] { }).TrimEnd(new char[] { });
                MostrarPantallaSeleccionada(pantallaBuscar);
            }
        }

        private void stackLista_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press is marked handled so it does not travel to parent elements; the action
            // runs on button up.
            e.Handled = true;
        }

        #region TextoBox

        private void txtBuscador_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Set on every key; FiltrarPantallas sets it back to false when the text is numeric.
            this.txtPantalla.CancelarNavegacion = true;
            // Up and PageUp move the highlight toward the top; Escape falls into this branch but
            // changes nothing.
            if (e.Key.Equals(Key.Escape) || e.Key.Equals(Key.Up) || e.Key.Equals(Key.PageUp))
            {
                // Up moves one row and stops at 0. PageUp moves five rows, clamped at 0: index 8
                // goes to 3, index 3 goes to 0.
                if ((lstPantallas.IsOpen) && (e.Key.Equals(Key.Up))) { if (lstItems.SelectedIndex > 0) { lstItems.SelectedIndex--; } }
                else
                    if ((lstPantallas.IsOpen) && (e.Key.Equals(Key.PageUp)) && (lstItems.SelectedIndex >= 0)) { if ((lstItems.SelectedIndex - 5) >= 0) { lstItems.SelectedIndex = (lstItems.SelectedIndex - 5); } else { lstItems.SelectedIndex = 0; } }
            }
            else if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab) || e.Key.Equals(Key.PageDown))
            {
                // Down moves one row and stops at the last item; this step assumes ItemsSource is
                // an IList<ConsultaGenericaBasica>.
                if ((lstPantallas.IsOpen) && (e.Key.Equals(Key.Down))) { if (lstItems.SelectedIndex < ((IList<ConsultaGenericaBasica>)lstItems.ItemsSource).Count - 1) { lstItems.SelectedIndex++; } }

                // PageDown moves five rows, clamped at the end: with 10 items, index 2 goes to 7
                // and index 7 goes to 9.
                if ((lstPantallas.IsOpen) && (e.Key.Equals(Key.PageDown))) { if ((lstItems.SelectedIndex >= 0)) { if ((lstItems.SelectedIndex + 5) <= (lstItems.Items).Count - 1) { lstItems.SelectedIndex = (lstItems.SelectedIndex + 5); } else { lstItems.SelectedIndex = (lstItems.Items).Count - 1; } } }
                else
                    if ((lstPantallas.IsOpen) && (e.Key.Equals(Key.Enter)))
                    {
                        // Enter closes the popup and jumps to the highlighted screen.
                        // FiltrarPantallas selects index 0 whenever it opens the list, so a row is
                        // normally selected here.
                        lstPantallas.IsOpen = false;
                        txtPantalla.Text = "";

                        // Same "key: name" parsing as in stackLista_MouseLeftButtonUp.
                        string pantallaBuscar = ((ConsultaGenericaBasica)lstItems.SelectedItem).ClaveNombre.Split(':')[1].TrimStart(new char[] { }).TrimEnd(new char[] { });
                        MostrarPantallaSeleccionada(pantallaBuscar);
                    }
            }
        }

        /// <summary>
        /// Refilters the screen list on every change of txtPantalla.
        /// </summary>
        private void txtPantalla_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            // The typed text is taken from sender.ToString().
            string valor = sender.ToString();

            if (valor.Length >= 0)
            {
                // Make the popup visible again, since FiltrarPantallas collapses it when nothing
                // matches.
                if (lstPantallas.Visibility == Visibility.Collapsed) { lstPantallas.Visibility = Visibility.Visible; }

                FiltrarPantallas(valor);
            }
            else
            {
                lstPantallas.Visibility = Visibility.Collapsed;
            }
        }

        private void txtTipos_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // On the control's next-navigation key, focus moves into the permissions tree by
            // selecting its first module.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                TreeViewItem item0 = (TreeViewItem)trvPerfiles.ItemContainerGenerator.ContainerFromIndex(0);
                item0.IsSelected = true;
            }
        }

        #endregion TextoBox

        #region Metodos

        /// <summary>
        /// Evento llamado desde RequestManagerRequhest despues que es procesada.
        /// Por requerimiento particular se hace cuando se sabe que los combos cargaron.
        /// </summary>
        private void RequestManager_FormComplete(object sender, System.EventArgs e)
        {
            // Fetch the profile whose Clave matches _idPerfil, with busy_perfiles as the busy
            // indicator. Per AdminP_ResultadoBusqueda's own summary, AdminP raises that event once
            // it has the record.
            this.AdminP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_perfiles, (s, a) =>
            {
                this.cboPerfil.Foco();
                // After 300 ms, one time only, the combo's dropdown list is hidden again; it
                // opened when the combo took focus.
                Tools.TimerUnaSolaVez(300, delegate(object ss, EventArgs aa)
                {
                    this.cboPerfil.OcultarLista();
                });
            }, this._idPerfil);

            // Creates an orange focus message with a 350 left margin in LayoutRoot_Fuente, stores
            // it in AdminP.MensajeNuevo and hides it at once.
            AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("", this.LayoutRoot_Fuente, new Thickness(350, 0, 0, 0), enumColorMensajeFoco.Naranja);
            AdminP.MensajeNuevo.Visibility = Visibility.Collapsed; ;
        }

        /// <summary>
        /// Evento llamado desde el AdministradorPersistencia antes de ejecutar el guardado para pasar datos a disco.
        /// </summary>
        private void AdminP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Rebuilds the permission lists entirely from the bound tree objects, so any flag
            // changed in the UI is saved.
            IList<PerfilMenu> menu = new List<PerfilMenu>();
            IList<PerfilMenuCRM> menuCrm = new List<PerfilMenuCRM>();
            foreach (MenuPerfil p in trvPerfiles.ItemsSource)
            {
                foreach (SubMenuPerfil sm in p.SubMenu)
                {
                    // One PerfilMenu per submenu; the fifth argument is always false here.
                    menu.Add(new PerfilMenu(sm.Id, sm.Mantenimiento, sm.Consulta, sm.TienePermiso, false, sm.Eliminar));
                    // For the submenu with id 810: if it is granted and neither XML flag on the
                    // profile is set, SoloRelacionarMisXMLS is turned on. If
                    // RelacionarXmlsDeCualquiera is already true, nothing changes.
                    if (sm.Id == 810 && sm.TienePermiso && !((Perfil)AdminP.Entidad).SoloRelacionarMisXMLS && !((Perfil)AdminP.Entidad).RelacionarXmlsDeCualquiera)
                    {
                        ((Perfil)AdminP.Entidad).SoloRelacionarMisXMLS = true;
                    }
                }
            }

            // CRM entries are built the same way, without the Eliminar flag.
            foreach (MenuPerfil p in trvPerfilesCRM.ItemsSource)
            {
                foreach (SubMenuPerfil sm in p.SubMenu)
                {
                    menuCrm.Add(new PerfilMenuCRM(sm.Id, sm.Mantenimiento, sm.Consulta, sm.TienePermiso, false));
                }
            }

            ((Perfil)AdminP.Entidad).Menus = menu;
            ((Perfil)AdminP.Entidad).MenusCRM = menuCrm;
            ((Perfil)AdminP.Entidad).FechasMinimoProceso = ObtenerFechasMinimasProceso();
            // Called only after Menus, MenusCRM and FechasMinimoProceso are set on the entity, so
            // the save includes them.
            AdminP.EjecutarGrabar();
        }

        /// <summary>
        /// Evento llamado desde el AdministradorPersistencia despues de obtener el registro a modificar.
        /// </summary>
        private void AdminP_ResultadoBusqueda(object sender, System.EventArgs e)
        {
            // First load: both catalogs are fetched, one after the other. The CRM request starts
            // only inside the callback of the main one, and binding happens only after both have
            // arrived. Later loads reuse the cached objects.
            if (_menu.Count == 0 && _menuCrm.Count == 0)
            {
                new AjaxRequest()
                {
                    Uri = "Configuracion/BuscarMenusSL",
                    AjaxResponse = (s, a) =>
                    {
                        // Replace the empty cache with the downloaded catalog before merging the
                        // profile's flags into it.
                        _menu = (ListaMenuPerfil)JsonManager.ConvertJsonToObject(typeof(ListaMenuPerfil), a.Result);
                        CargarMenu(((Perfil)AdminP.Entidad).Menus);
                        new AjaxRequest()
                        {
                            Uri = "Configuracion/BuscarMenusCRM",
                            AjaxResponse = (ss, aa) =>
                            {
                                _menuCrm = (ListaMenuPerfil)JsonManager.ConvertJsonToObject(typeof(ListaMenuPerfil), aa.Result);
                                CargarMenuCRM(((Perfil)AdminP.Entidad).MenusCRM);
                                // The form is bound only after both trees are built from this
                                // profile.
                                LayoutRoot_Fuente.DataContext = (Perfil)AdminP.Entidad;

                                // The two dependent checkboxes follow
                                // VerPedidosFacturasPorVencerVigencia, the same rule
                                // chkPedidos_Click applies on click.
                                chkSoloPorAutorizar.IsEnabled = chkListosParaAutorizar.IsEnabled = (((Perfil)AdminP.Entidad).VerPedidosFacturasPorVencerVigencia);
                                if (!((Perfil)AdminP.Entidad).VerPedidosFacturasPorVencerVigencia)
                                {
                                    chkSoloPorAutorizar.IsChecked = chkListosParaAutorizar.IsChecked = false;
                                }

                                // Drawn last; it makes a request of its own for the module list.
                                DibujarFechasMinimaProceso(((Perfil)AdminP.Entidad).FechasMinimoProceso);
                            }
                        }.Request(busy_perfiles);
                    }
                }.Request(busy_perfiles);

            }
            else
            {
                // Cached catalogs: CargarMenu and CargarMenuCRM overwrite only the submenus whose
                // id appears in this profile's lists, and the other objects keep their current
                // flags.
                CargarMenu(((Perfil)AdminP.Entidad).Menus);
                CargarMenuCRM(((Perfil)AdminP.Entidad).MenusCRM);
                LayoutRoot_Fuente.DataContext = (Perfil)AdminP.Entidad;

                DibujarFechasMinimaProceso(((Perfil)AdminP.Entidad).FechasMinimoProceso);
            }
        }

        /// <summary>
        /// Dibuja las fechas mínimas de cada módulo para realizar procesos.
        /// </summary>
        /// <param name="fechas">Cadena codificada con las fechas mínimas de cada módulo.</param>
        private void DibujarFechasMinimaProceso(string fechas, System.EventHandler callback = null)
        {
            // Clear any rows left from a previously loaded profile before drawing again.
            spFechasMinimas.Children.Clear();
            // The stored value is Base64 text; ObtenerFechasMinimasProceso produces the same
            // encoding.
            fechas = EncryptionHelper.Base64Decode(fechas);

            new AjaxRequest()
            {
                // The server returns the list of modules; one row is drawn for each module,
                // whether or not it has a saved date.
                Uri = "Contabilidad/ObtenerFechasMinimaProcesoItem",
                AjaxResponse = (s, a) =>
                {
                    ListaItemNivel lista = (ListaItemNivel)JsonManager.ConvertJsonToObject(typeof(ListaItemNivel), a.Result);

                    Dictionary<int, DateTime> itemFechas = new Dictionary<int, DateTime>();
                    // Decoded format: groups joined by "|", each "id¬yyyyMMdd". For "4¬" followed
                    // by eight digits, id 4 maps to the year in digits 1-4, the month in 5-6 and
                    // the day in 7-8. A group whose id is not an integer is skipped. A repeated id
                    // makes Dictionary.Add throw.
                    if (!string.IsNullOrEmpty(fechas))
                    {
                        string[] grupos = fechas.Split('|');
                        foreach (string gp in grupos)
                        {
                            int id = 0;
                            if (int.TryParse(gp.Split('¬')[0], out id))
                            {
                                // The date part is cut by fixed positions, so it must be exactly
                                // in yyyyMMdd layout.
                                DateTime fecha = new DateTime(Convert.ToInt32(gp.Split('¬')[1].Substring(0, 4)), Convert.ToInt32(gp.Split('¬')[1].Substring(4, 2)), Convert.ToInt32(gp.Split('¬')[1].Substring(6, 2)));
                                itemFechas.Add(id, fecha);
                            }
                        }
                    }

                    foreach (ItemNivel item in lista)
                    {
                        StackPanel sp = new StackPanel();
                        sp.Orientation = Orientation.Horizontal;
                        sp.Margin = new Thickness(0, 2, 0, 0);

                        ctrlFecha fecha = new ctrlFecha();
                        fecha.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        fecha.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        fecha.WidthEtiqueta = 0;
                        fecha.Width = 90;
                        // The control name holds the module id; ObtenerFechasMinimasProceso splits
                        // it on '_', so this "ctrlFecha_{id}" format must stay in step with that
                        // method.
                        fecha.Name = string.Format("ctrlFecha_{0}", item.Id);
                        // A module with no saved date keeps an empty date control.
                        if (itemFechas.ContainsKey(item.Id)) { fecha.Fecha = itemFechas[item.Id]; }
                        sp.Children.Add(fecha);

                        TextBlock txtMsg = new TextBlock();
                        // The module's label, shown after the date control.
                        txtMsg.Text = item.ToolTipRender;
                        sp.Children.Add(txtMsg);

                        spFechasMinimas.Children.Add(sp);
                    }
                }
            }.Request(busy_perfiles);
        }

        /// <summary>
        /// Obtiene las fechas mínimas de los módulos.
        /// </summary>
        /// <returns></returns>
        private string ObtenerFechasMinimasProceso()
        {
            List<string> fsRetorno = new List<string>();
            // Expects each child to be a row built by DibujarFechasMinimaProceso, with the
            // ctrlFecha first.
            foreach (StackPanel sp in spFechasMinimas.Children)
            {
                ctrlFecha ft = (ctrlFecha)sp.Children[0];
                if (ft.Fecha != null)
                {
                    // The module id is read back from the control name set when the row was drawn.
                    int idItem = Convert.ToInt32(ft.Name.Split('_')[1]);
                    // Writes "id¬yyyyMMdd", the reverse of the parsing in
                    // DibujarFechasMinimaProceso.
                    fsRetorno.Add(string.Format("{0}¬{1}", idItem, ft.Fecha.Value.ToString("yyyyMMdd")));
                }
            }

            // With no dates set, the joined text is empty and is returned as "" without encoding;
            // DibujarFechasMinimaProceso reads an empty value as no dates.
            string ret = string.Join("|", fsRetorno.ToArray());

            if (!string.IsNullOrEmpty(ret))
            {
                ret = EncryptionHelper.Base64Encode(ret);
            }

            return ret;
        }

        /// <summary>
        /// Evento Click del check chkPedidos
        /// </summary>
        private void chkPedidos_Click(object sender, EventArgs e)
        {
            // The two authorization checkboxes are usable only while chkPedidos is checked, and
            // unchecking it clears both.
            chkSoloPorAutorizar.IsEnabled = chkListosParaAutorizar.IsEnabled = chkPedidos.IsChecked;
            if (!chkPedidos.IsChecked)
            {
                chkSoloPorAutorizar.IsChecked = chkListosParaAutorizar.IsChecked = false;
            }
        }

        /// <summary>
        /// Selecciona/Deselecciona todos los items de Mantenimientos dle modulo CRM
        /// </summary>
        private void labelMantenimientoCRM_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The link's own text holds its state: "Deseleccionar..." means the next click clears,
            // anything else means it selects.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);

            bool Seleccion = true;

            if (labelMantenimientoCRM.Text == "Deseleccionar Mantenimientos")
                Seleccion = false;

            // Passing false changes Mantenimiento on each CRM submenu;
            // SeleccionarDeseleccionarModuloCRM also sets each CRM module's TienePermiso to the
            // same value.
            SeleccionarDeseleccionarModuloCRM(Seleccion, false);
            
            if (Seleccion == false)
                labelMantenimientoCRM.Text = "Seleccionar Mantenimientos";
            else
                labelMantenimientoCRM.Text = "Deseleccionar Mantenimientos";
        }

        /// <summary>
        /// Selecciona/Deselecciona todos los items del modulo CRM
        /// </summary>
        private void labelMenuCRM_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);

            bool Seleccion = true;

            if (labelMenuCRM.Text == "Deseleccionar Menús")
                Seleccion = false;

            // Passing true changes TienePermiso on each CRM module and submenu.
            SeleccionarDeseleccionarModuloCRM(Seleccion, true);

            if (Seleccion == false)
                labelMenuCRM.Text = "Seleccionar Menús";
            else
                labelMenuCRM.Text = "Deseleccionar Menús";
        }

        private void Popup_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Selecciona los mantenimientos de todos los sub items al seleccionar.
        /// </summary>
        private void CheckBox_Click_1(object sender, RoutedEventArgs e)
        {
            // Sets Mantenimiento on every submenu of one module. The tree is found from the
            // focused checkbox, not the sender: its parent StackPanel's parent StackPanel must
            // hold that module's TreeView as its second child.
            bool Seleccion = false;
            Seleccion = ((ToggleButton)sender).IsChecked ?? false;

            TreeView arbol = (TreeView)((StackPanel)((StackPanel)((CheckBox)FocusManager.GetFocusedElement()).Parent).Parent).Children[1];
            // The item list is rebuilt with Cast/ToList on each pass; the objects are the bound
            // SubMenuPerfil items, so changes reach the UI through them.
            int totalIt = arbol.Items.Cast<SubMenuPerfil>().ToList().Count;
            for (int c = 0; c < totalIt; c++)
            {
                SubMenuPerfil itvsitm = arbol.Items.Cast<SubMenuPerfil>().ToList()[c];
                itvsitm.Mantenimiento = Seleccion;
            }
        }

        /// <summary>
        /// Restablece el "Seleccionar Menús" al deseleccionar.
        /// </summary>
        private void CheckBox_Click_2(object sender, RoutedEventArgs e)
        {
            // Unchecking a module puts the menus link back to "Seleccionar Menús", so its next
            // click selects everything again.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);

            bool Seleccion = false;
            Seleccion = ((ToggleButton)sender).IsChecked ?? false;

            if (Seleccion == false)
            {
                labelMenu.Text = "Seleccionar Menús";
            }

            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }

        /// <summary>
        /// Deshabilita el "Seleccionar Mantenimientos" al deseleccionar item.
        /// </summary>
        private void CheckBox_Click_3(object sender, RoutedEventArgs e)
        {
            // Unchecking a submenu puts the maintenance link back to "Seleccionar Mantenimientos".
            bool Seleccion = false;
            Seleccion = ((ToggleButton)sender).IsChecked ?? false;

            if (Seleccion == false)
            {
                labelMantenimiento.Text = "Seleccionar Mantenimientos";
            }

            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }

        /// <summary>
        /// Deselecciona el seleccionar del Mantenimiento al deseleccionar, proviniente del tree perfilado.
        /// </summary>
        private void CheckBox_Click_4(object sender, RoutedEventArgs e)
        {
            // Same reset as CheckBox_Click_3, for checkboxes inside the submenu tree.
            bool Seleccion = false;
            Seleccion = ((ToggleButton)sender).IsChecked ?? false;

            if (Seleccion == false)
            {
                labelMantenimiento.Text = "Seleccionar Mantenimientos";
            }

            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }

        /// <summary>
        /// Fills the search popup with screens from Principal.ObtenerPantallas whose name holds
        /// every typed word.
        /// </summary>
        private void FiltrarPantallas(string filtro = "")
        {
            // An empty filter closes the popup and clears the results.
            if (!string.IsNullOrEmpty(filtro))
            {
                //si es un número no se busca
                if (Tools.IsNumeric(filtro))
                {
                    // Numeric text is not searched; navigation is handed back to the text box and
                    // the popup closes.
                    txtPantalla.CancelarNavegacion = false;
                    this.lstPantallas.IsOpen = false;
                    return;
                }

                List<ConsultaGenericaBasica> lista;
                if (Principal.ObtenerPantallas.Count > 0)
                {
                    // Upper case with the acute accents removed from vowels, the same step filtrar
                    // applies to screen names, so "línea" and "LINEA" match.
                    filtro = filtro.ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
                    //Hago la lista de palabras que tengo que buscar
                    string[] palabrasAux = filtro.Split(' ');
                    IList<string> listaSeparada = (from P in palabrasAux where !string.IsNullOrEmpty(P.ToString()) select P).ToList();

                    // At most 20 matches, in the order of ObtenerPantallas.
                    lista = (from l in Principal.ObtenerPantallas where (filtrar(l, listaSeparada)) select l).Take(20).ToList();
                    if (lista.Count() > 0)
                    {
                        lstItems.ItemsSource = lista.Cast<object>();
                        // The first match is highlighted so Enter always has a row to open.
                        lstItems.SelectedIndex = 0;
                        if (lstPantallas.IsOpen == false) { lstPantallas.IsOpen = true; }
                    }
                    else
                    {
                        // With no match, the popup container is collapsed instead of closed; the
                        // next text change makes it visible again.
                        lstPantallas.Visibility = Visibility.Collapsed;
                        return;
                    }
                }
            }
            else
            {
                lstPantallas.IsOpen = false;
                lstItems.ItemsSource = new ListaConsultaGenericaBasica();
            }
        }

        /// <summary>
        /// True only if every word is found in the name part (after the first colon) of
        /// ClaveNombre. "VENTAS DIARIAS" matches "12: Ventas diarias por cliente" but not "13:
        /// Ventas mensuales". An empty word list returns false.
        /// </summary>
        private bool filtrar(ConsultaGenericaBasica l, IList<string> cadenas)
        {
            bool tieneEncontrado = false;

            foreach (string str in cadenas)
            {
                tieneEncontrado = l.ClaveNombre.Split(':')[1].ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U").Contains(str);
                if (!tieneEncontrado)
                {
                    return tieneEncontrado;
                }
            }

            return tieneEncontrado;
        }

        /// <summary>
        /// Inicia la configuración del AdministradorPersistencia.
        /// </summary>
        private void IniciaAdministrador()
        {
            // Links AdminP to this page's busy indicator, entity types and controls; AdminP's
            // events drive loading and saving.
            AdminP.Busy = busy_perfiles;
            AdminP.TipoEntidad = typeof(Perfil);
            AdminP.TipoEntidadLista = typeof(ListaPerfil);
            // Records are found and matched by their Clave property.
            AdminP.PropiedadClave = "Clave";
            AdminP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // When AdminP returns a generic search, the shared search popup opens under the
                // "Configuracion-PerfilesMenu" key.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Configuracion-PerfilesMenu", "", null, false, null, null, "");
            };
            AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            // AdminP refers to these controls by name for the key, the initial focus and the
            // duplicate check.
            AdminP.ControlClave = cboPerfil.Name;
            AdminP.ControlFoco = txtNombre.Name;
            AdminP.ControlValidarDuplicado = txtNombre.Name;
            AdminP.AntesGrabarEntidad += new EventHandler(AdminP_AntesGrabarEntidad);
        }

        /// <summary>
        /// Carga el menú a mostrar
        /// </summary>
        /// <param name="_menuParametro">Lista de id para seleccionar los ítems.</param>
        private void CargarMenu(IList<PerfilMenu> _menuParametro = null)
        {
            // tieneFalso feeds each module's TienePermiso; tieneModuloTodo and
            // tieneMantenimientosTodo decide whether the two links switch to their "Deseleccionar"
            // text.
            bool tieneFalso = true;
            bool tieneModuloTodo = true;
            bool tieneMantenimientosTodo = true;

            if (_menu != null)
            {
                int contMenu = 0, contSub = 0;
                bool pasar = false;
                // Sort each module's submenus by Nombre. The collection is cleared and refilled,
                // not replaced, so existing bindings keep the same instance.
                foreach (MenuPerfil men in _menu)
                {
                    IList<SubMenuPerfil> lista = men.SubMenu.OrderBy(P => P.Nombre).ToList();
                    men.SubMenu.Clear();
                    foreach (SubMenuPerfil item in lista)
                    {
                        men.SubMenu.Add(item);
                    }
                }

                // For each saved permission, scan the modules in order until a submenu with the
                // same id is found. contMenu and contSub track the position so the match is
                // written by index.
                foreach (PerfilMenu temp in _menuParametro)
                {
                    pasar = false;
                    foreach (MenuPerfil p in _menu)
                    {
                        foreach (SubMenuPerfil s in p.SubMenu)
                        {
                            if (temp.IdMenu == s.Id)
                            {
                                // The saved flags overwrite the catalog object, which is what the
                                // tree shows.
                                _menu[contMenu].SubMenu[contSub].Mantenimiento = temp.Mantenimiento;
                                _menu[contMenu].SubMenu[contSub].Consulta = temp.Consulta;
                                _menu[contMenu].SubMenu[contSub].TienePermiso = temp.Habilitado;
                                _menu[contMenu].SubMenu[contSub].Eliminar = temp.Eliminar;

                                if (temp.Habilitado == false)
                                {
                                    tieneFalso = false;
                                    tieneModuloTodo = false;
                                }
                                if (temp.Mantenimiento == false)
                                {
                                    tieneMantenimientosTodo = false;
                                }

                                pasar = true;
                                break;
                            }
                            contSub += 1;
                        }
                        // Each module scanned before and up to the match gets TienePermiso =
                        // tieneFalso. That value starts true and stays false for the rest of the
                        // call once any saved permission is disabled.
                        _menu[contMenu].TienePermiso = tieneFalso;
                        contMenu += 1;
                        contSub = 0;
                        if (pasar)
                        {
                            break;
                        }
                    }
                    contMenu = 0;
                }

                // The labels switch to "Deseleccionar" only when every saved entry was enabled (or
                // had maintenance); otherwise they keep their current text.
                if (tieneModuloTodo)
                {
                    labelMenu.Text = "Deseleccionar Menús";
                }

                if (tieneMantenimientosTodo)
                {
                    labelMantenimiento.Text = "Deseleccionar Mantenimientos";
                }

                // Submenus named "-" or containing "titulo-" are dropped before the tree binds.
                EliminarSeparadores();
                trvPerfiles.ItemsSource = _menu;
            }
        }

        /// <summary>
        /// Carga el menú a mostrar del modulo CRM
        /// </summary>
        /// <param name="_menuParametro">Lista de id para seleccionar los ítems.</param>
        /// <param name="_perfil">Nulo sin se debe obtener los permisos del parámetro, si no los del perfil pasado</param>
        private void CargarMenuCRM(IList<PerfilMenuCRM> _menuParametro = null, Perfil _perfil = null)
        {
            // CRM version of CargarMenu: it fills _menuCrm and trvPerfilesCRM, does not copy
            // Eliminar and does not touch the link texts.
            bool tieneFalso = true;

            if (_menu != null)
            {
                // A passed profile wins; its MenusCRM list is used instead of _menuParametro.
                IList<PerfilMenuCRM> _menuParamCrm = _perfil != null ? _perfil.MenusCRM : _menuParametro;
                int contMenu = 0, contSub = 0;
                bool pasar = false;

                if (_menuParamCrm != null)
                {
                    #region PASAR PERMISOS EN_FALSO
                    // An empty saved list clears every CRM submenu flag. Each module still gets
                    // TienePermiso = true, because tieneFalso is still true at this point.
                    if (_menuParamCrm.Count == 0)
                    {
                        foreach (MenuPerfil men in _menuCrm)
                        {
                            foreach (SubMenuPerfil s in men.SubMenu)
                            {
                                _menuCrm[contMenu].SubMenu[contSub].Mantenimiento = false;
                                _menuCrm[contMenu].SubMenu[contSub].Consulta = false;
                                _menuCrm[contMenu].SubMenu[contSub].TienePermiso = false;
                                contSub += 1;
                            }
                            _menuCrm[contMenu].TienePermiso = tieneFalso;
                            contMenu += 1;
                            contSub = 0;
                        }
                    } 
                    #endregion PASAR PERMISOS EN_FALSO

                    // Same id matching and index walk as in CargarMenu.
                    foreach (PerfilMenuCRM temp in _menuParamCrm)
                    {
                        pasar = false;
                        foreach (MenuPerfil p in _menuCrm)
                        {
                            foreach (SubMenuPerfil s in p.SubMenu)
                            {
                                if (temp.IdMenu == s.Id)
                                {
                                    _menuCrm[contMenu].SubMenu[contSub].Mantenimiento = temp.Mantenimiento;
                                    _menuCrm[contMenu].SubMenu[contSub].Consulta = temp.Consulta;
                                    _menuCrm[contMenu].SubMenu[contSub].TienePermiso = temp.Habilitado;

                                    if (temp.Habilitado == false)
                                    {
                                        tieneFalso = false;
                                    }

                                    pasar = true;
                                    break;
                                }
                                contSub += 1;
                            }
                            _menuCrm[contMenu].TienePermiso = tieneFalso;
                            contMenu += 1;
                            contSub = 0;
                            if (pasar)
                            {
                                break;
                            }
                        }
                        contMenu = 0;
                    }
                }

                // EliminarSeparadores filters _menu only; the CRM catalog is bound as it is.
                EliminarSeparadores();
                trvPerfilesCRM.ItemsSource = _menuCrm;
            }
        }

        /// <summary>
        /// Elimina los submenús con guión.
        /// </summary>
        private void EliminarSeparadores()
        {
            // Replaces each module's SubMenu with a new ListaSubMenuPerfil that leaves out
            // separator ("-") and "titulo-" entries.
            if (_menu != null)
            {
                foreach (MenuPerfil mp in _menu)
                {
                    if (mp.SubMenu != null)
                    {
                        mp.SubMenu = Convertir(
                            (from P in mp.SubMenu
                             where P.Nombre != "-" && !P.Nombre.Contains("titulo-")
                             select P).Select(P => P).ToList());
                    }
                }
            }
        }

        /// <summary>
        /// Muestra la pantalla seleccionada en la jerarquía
        /// </summary>
        /// <param name="pantallaBuscar">Nombre de la pantalla a buscar.</param>
        private void MostrarPantallaSeleccionada(string pantallaBuscar)
        {
            // _buscando stays true after a match so imgClic_ImageOpened can focus the submenu once
            // its module shows; it is reset below only when nothing matches.
            _buscando = true;
            IList<MenuPerfil> lista = (IList<MenuPerfil>)trvPerfiles.ItemsSource;

            for (int t = 0; t < lista.Count; t++)
            {
                // Every module is collapsed first, so only the module holding the match is left
                // visible.
                lista[t].Visible = Visibility.Collapsed;
            }

            for (int i = 0; i < lista.Count; i++)
            {
                // The generated container for module i; it is selected when one of its submenus
                // matches.
                DependencyObject obj = trvPerfiles.ItemContainerGenerator.ContainerFromIndex(i);

                for (int x = 0; x < lista[i].SubMenu.Count; x++)
                {
                    // Exact comparison with the name taken from the text after the colon of the
                    // search result.
                    if (lista[i].SubMenu[x].Nombre == pantallaBuscar)
                    {
                        ((TreeViewItem)obj).IsSelected = true;
                        //Mostramos todos los ítem del padre
                        lista[i].Visible = Visibility.Visible;
                        // Kept for imgClic_ImageOpened, which selects and focuses this submenu
                        // inside its module tree.
                        _subMenuSel = lista[i].SubMenu[x];
                        return;
                    }
                }
            }

            _subMenuSel = null;
            _buscando = false;
        }

        /// <summary>
        /// Convierte lista de SubMenuPerfil a ListaSubMenuPerfil.
        /// </summary>
        private ListaSubMenuPerfil Convertir(IList<SubMenuPerfil> lista)
        {
            // Copies the items, in order, into the ListaSubMenuPerfil collection type that
            // MenuPerfil.SubMenu holds.
            ListaSubMenuPerfil retorno = new ListaSubMenuPerfil();
            foreach (var item in lista)
            {
                retorno.Add(item);
            }

            return retorno;
        }

        /// <summary>
        /// Selecciona el primer ítem del árbol.
        /// </summary>
        public void SeleccionarItemTreeView(SubMenuPerfil SubPerfilMenu)
        {
            // Selects the container of the first module in trvPerfiles.
            TreeViewItem item0 = (TreeViewItem)trvPerfiles.ItemContainerGenerator.ContainerFromIndex(0);
            item0.IsSelected = true;
        }

        /// <summary>
        /// Selecciona/Deselecciona todos los items del tree de acuerdo a Módulos.
        /// </summary>
        private void Etiqueta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Toggles TienePermiso on every main module and submenu, using the link text as the
            // current state.
            bool Seleccion = true;

            if (labelMenu.Text == "Deseleccionar Menús")
                Seleccion = false;

            SeleccionarDeseleccionarModulo(Seleccion);

            if (Seleccion == false)
                labelMenu.Text = "Seleccionar Menús";
            else
                labelMenu.Text = "Deseleccionar Menús";
        }

        /// <summary>
        /// Selecciona/Deselecciona todos los items de Mantenimientos.
        /// </summary>
        private void Etiqueta_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
            // Toggles Mantenimiento on every main submenu; the module permissions are left
            // unchanged.
            bool Seleccion = true;

            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);

            if (labelMantenimiento.Text == "Deseleccionar Mantenimientos")
                Seleccion = false;

            SeleccionarDeseleccionarMantenimiento(Seleccion);

            if (Seleccion == false)
                labelMantenimiento.Text = "Seleccionar Mantenimientos";
            else
                labelMantenimiento.Text = "Deseleccionar Mantenimientos";
        }

        /// <summary>
        /// Selecciona/Deselecciona todos los modulos del grid.
        /// </summary>
        private void SeleccionarDeseleccionarModulo(bool Seleccion)
        {
            // Marks this page's button bar modified, then sets the permission on every module and
            // on each of its submenus.
            base.ObtenerBarraBotones().ModificarBarra(true);

            // The bound objects are changed in place and the same list is assigned back to
            // ItemsSource.
            IList<MenuPerfil> menus = (IList<MenuPerfil>)trvPerfiles.ItemsSource;
            for (int i = 0; i < menus.Count; i++)
            {
                menus[i].TienePermiso = Seleccion;
                for (int i2 = 0; i2 < menus[i].SubMenu.Count; i2++)
                {
                    menus[i].SubMenu[i2].TienePermiso = Seleccion;
                }
            }
            trvPerfiles.ItemsSource = menus;
        }

        /// <summary>
        /// Selecciona/Deselecciona todos los modulos del grid CRM
        /// </summary>
        private void SeleccionarDeseleccionarModuloCRM(bool Seleccion, bool esModulo)
        {
            // esModulo true sets the submenu TienePermiso; false sets the submenu Mantenimiento.
            // Either way each module's TienePermiso becomes Seleccion.
            base.ObtenerBarraBotones().ModificarBarra(true);

            IList<MenuPerfil> menus = (IList<MenuPerfil>)trvPerfilesCRM.ItemsSource;
            for (int i = 0; i < menus.Count; i++)
            {
                menus[i].TienePermiso = Seleccion;
                for (int i2 = 0; i2 < menus[i].SubMenu.Count; i2++)
                {
                    if (esModulo)
                        menus[i].SubMenu[i2].TienePermiso = Seleccion;
                    else
                        menus[i].SubMenu[i2].Mantenimiento = Seleccion;
                }
            }
            trvPerfilesCRM.ItemsSource = menus;
        }

        /// <summary>
        /// Selecciona/Deselecciona todos los mantenimientos del grid.
        /// </summary>
        private void SeleccionarDeseleccionarMantenimiento(bool Seleccion)
        {
            // No ModificarBarra here; the caller Etiqueta_Hipervinculo_onClick_1 does it before
            // calling.
            IList<MenuPerfil> menus = (IList<MenuPerfil>)trvPerfiles.ItemsSource;
            for (int i = 0; i < menus.Count; i++)
            {
                for (int i2 = 0; i2 < menus[i].SubMenu.Count; i2++)
                {
                    menus[i].SubMenu[i2].Mantenimiento = Seleccion;
                }
            }

            trvPerfiles.ItemsSource = menus;
        }

        /// <summary>
        /// Selecciona/Deselecciona todos los items del tree.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Checking a module grants or removes both permission and maintenance on all its
            // submenus. The tree is found from the focused checkbox, with the same layout rule as
            // CheckBox_Click_1.
            bool Seleccion = false;
            Seleccion = ((ToggleButton)sender).IsChecked ?? false;

            TreeView arbol = (TreeView)((StackPanel)((StackPanel)((CheckBox)FocusManager.GetFocusedElement()).Parent).Parent).Children[1];
            int totalIt = arbol.Items.Cast<SubMenuPerfil>().ToList().Count;
            for (int c = 0; c < totalIt; c++)
            {
                SubMenuPerfil itvsitm = arbol.Items.Cast<SubMenuPerfil>().ToList()[c];
                itvsitm.TienePermiso = Seleccion;
                itvsitm.Mantenimiento = Seleccion;
            }

            base.ObtenerBarraBotones().ModificarBarra(true);
        }

        /// <summary>
        /// Muestra/Oculta los ítems del menú.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Expand/collapse arrow of a module: the icon switches between toolbar_right and
            // toolbar_down, and the module's submenu TreeView (second child of the grandparent
            // StackPanel) is shown or collapsed to match.
            Image imgClic = (Image)sender;

            if (((BitmapImage)imgClic.Source).UriSource.ToString().EndsWith("toolbar_right.png"))
            {
                // The new Source raises ImageOpened on this image, where imgClic_ImageOpened can
                // finish a pending screen search.
                imgClic.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/toolbar_down.png", UriKind.RelativeOrAbsolute));
                ((TreeView)((StackPanel)((StackPanel)imgClic.Parent).Parent).Children[1]).Visibility = Visibility.Visible;
            }
            else
            {
                imgClic.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/toolbar_right.png", UriKind.RelativeOrAbsolute));
                ((TreeView)((StackPanel)((StackPanel)imgClic.Parent).Parent).Children[1]).Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// True from a successful MostrarPantallaSeleccionada until imgClic_ImageOpened has focused
        /// the found submenu.
        /// </summary>
        private bool _buscando = false;
        /// <summary>
        /// Submenu found by the screen search, waiting to be selected and focused in its module
        /// tree.
        /// </summary>
        private SubMenuPerfil _subMenuSel = null;

        /// <summary>
        /// Enfocar el ítem a buscar.
        /// </summary>
        private void imgClic_ImageOpened(object sender, RoutedEventArgs e)
        {
            // Does anything only while a screen search is waiting to be shown.
            if (_buscando && _subMenuSel != null)
            {
                Image imgClic = (Image)sender;

                // Only the expanded icon counts, because then the submenu tree is visible and has
                // containers.
                if (((BitmapImage)imgClic.Source).UriSource.ToString().EndsWith("toolbar_down.png"))
                {
                    try
                    {
                        TreeView tree = ((TreeView)((StackPanel)((StackPanel)imgClic.Parent).Parent).Children[1]);
                        // The container may not exist yet; if it is null, the search state is kept
                        // so a later ImageOpened can try again.
                        DependencyObject obj = tree.ItemContainerGenerator.ContainerFromItem(_subMenuSel);
                        tree.SelectItem(_subMenuSel);
                        if (obj != null)
                        {
                            ((TreeViewItem)obj).Focus();
                            // Scroll the outer tree so the found submenu comes into view, then
                            // clear the search state.
                            trvPerfiles.GetScrollHost().ScrollIntoView((TreeViewItem)obj);
                            _buscando = false;
                            _subMenuSel = null;
                        }
                    }
                    catch { }
                }
            }
        }


        private void cajaCheck42_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion Metodos
    }
}
