/*
 * Builds the application's toolbar menu from a JSON menu definition fetched from the server, and
 * exposes it to bindings through MenuRoot. The constructor sends the request, and the response
 * handler deserializes the definition and walks the top-level modules in CrearMenuSistema.
 * CrearMenuSistema recurses through each module's groups in CrearSubMenus, which decides per
 * company which leaf options are shown and records leaves in pantallas. Once the menu is built,
 * the view's DataContext is reset to this object and the caller's callback receives pantallas. The
 * menu row height is then adapted to the grid width.
 */
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.ToolBar;
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Net;
using System.ComponentModel;

namespace SuperADMINISTRADOR.UI.ViewModels
{
    public class IniciarMenuUsuario : INotifyPropertyChanged
    {
        /// <summary>
        /// Deserialized menu definition, filled only inside the response handler; CrearMenuSistema
        /// iterates it.
        /// </summary>
        private ListaMenuSistema _menu;
        /// <summary>
        /// Flat list of leaf screens, each with its module path, handed to the constructor callback
        /// as the sender.
        /// </summary>
        private ListaConsultaGenericaBasica pantallas = new ListaConsultaGenericaBasica();
        /// <summary>
        /// When true, leaf items with idLink 71 or 73 are enabled regardless of activado.
        /// </summary>
        private bool _esSistemaRespaldo;

        private Principal _principal;

        /// <summary>
        /// Root that every top-level module is attached to, either directly or at the end of a
        /// level-1 CrearSubMenus call.
        /// </summary>
        private VelleLio.ToolBar.MenuItem menuRoot;

        public IniciarMenuUsuario(Principal principal, EventHandler cb, bool esSistemaRespaldo = false)
        {
            _principal = principal;
            _esSistemaRespaldo = esSistemaRespaldo;
            menuRoot = new VelleLio.ToolBar.MenuItem();
            menuRoot.Name = "MnuRoot";

            
                // The request is asynchronous, so the constructor returns before the menu exists;
                // everything that depends on the menu runs in the response handler.
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Configuracion/CargarMenuSL";

                ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    _menu =
                        (ListaMenuSistema)
                        JsonManager.ConvertJsonToObject(typeof (ListaMenuSistema), a.Result);
                    CrearMenuSistema();
                    MenuRoot = menuRoot;

                    // Clearing and then reassigning DataContext makes the view's bindings re-read
                    // every property, including the newly filled MenuRoot.
                    _principal.DataContext = null;
                    _principal.DataContext = this;

                    // pantallas travels in the sender argument of the callback.
                    if (cb != null)
                        cb(pantallas, new EventArgs());

                    // The menu is resized, and the first layout row set to the menu's resulting
                    // height, only when the menu grid has a measured width.
                    if (!double.IsNaN(_principal.gridMenu.ActualWidth))
                    {
                        _principal.mnuMenuSistema.CambiarAncho(_principal.gridMenu.ActualWidth);
                        _principal.LayoutRoot.RowDefinitions[0].Height = new GridLength(_principal.mnuMenuSistema.ObtenerAltoMenu());
                        _principal.LayoutRoot.UpdateLayout();
                    }
                });
                ajax.Request();
        }

        public VelleLio.ToolBar.MenuItem MenuRoot
        {
            get { return menuRoot; }
            set
            {
                menuRoot = value;
                OnPropertyChanged("MenuRoot");
            }
        }

        /// <summary>
        /// Returns empty for null or empty help text and strips one trailing period, e.g. "Captura
        /// de pedidos." becomes "Captura de pedidos".
        /// </summary>
        string ObtenerToolTip(string tt)
        {
            if (!String.IsNullOrEmpty(tt))
            {
                if (tt.EndsWith("."))
                    return tt.Substring(0, tt.Length-1);
                return tt;
            }
            return "";
        }

        public void CrearMenuSistema()
        {
            VelleLio.ToolBar.MenuItem menuModulos;
            // Top-level items take IsEnabled from activado directly, while leaves in CrearSubMenus
            // take its negation.
            foreach (MenuSistema item in _menu)
            {
                // The name is the trimmed text with slashes removed, e.g. "Comisiones Vend/Trab"
                // gives "mnuComisiones VendTrab".
                menuModulos = new VelleLio.ToolBar.MenuItem()
                {
                    ToolTip = ObtenerToolTip(item.Ayuda),
                    Name = "mnu" + item.text.Trim().Replace(@"/", ""),
                    Text = item.text,
                    IsEnabled = item.activado
                };

                // Known module names get a fixed width; any other text keeps the MenuItem default
                // width.
                switch (item.text)
                {
                    case "Configuración":
                        menuModulos.Width = 330;
                        break;
                    case "Ventas":
                        menuModulos.Width = 400;
                        break;
                    case "Comisiones Vend/Trab":
                        menuModulos.Width = 270;
                        break;
                    case "Cuentas por Cobrar":
                        menuModulos.Width = 350;
                        break;
                    case "Inventarios":
                        menuModulos.Width = 430;
                        break;
                    case "Compras":
                        menuModulos.Width = 380;
                        break;
                    case "Cuentas por Pagar":
                        menuModulos.Width = 340;
                        break;
                    case "Fiscal":
                        menuModulos.Width = 460;
                        break;
                    case "Tesorería":
                        menuModulos.Width = 350;
                        break;
                    case "Utilerías":
                        menuModulos.Width = 220;
                        break;
                    case "Administración de Proyectos":
                        menuModulos.Width = 250;
                        break;
                    case "Producción":
                        menuModulos.Width = 300;
                        break;
                    case "Contabilidad":
                        menuModulos.Width = 335;
                        break;
                }

                // A module with children is passed at level 1, so CrearSubMenus attaches it to the
                // root after filling it; a childless module is attached here at once.
                if (item.menu != null)
                {
                    CrearSubMenus(item.menu, menuModulos, 1, item.text);
                }
                else
                {
                    menuRoot.Add(menuModulos);
                }
            }
        }

        /// <summary>
        /// Mientras exista el grupo "root" sólo se pueden añadir los menúes si son mayores a 1
        /// </summary>
        public void CrearSubMenus(IList<MenuSistema> subMenu, VelleLio.ToolBar.MenuItem menuPadre, int nivel = 0, string nombreModulo = "")
        {
            
            // Recurses depth-first. A group item is added to menuPadre and then filled by a nested
            // call on that same child at level 0. Leaves are filtered per company and added, and
            // only the level-1 call attaches menuPadre to the root.
            VelleLio.ToolBar.MenuItem menu;

            foreach (MenuSistema item in subMenu)
            {
                if (item.menu != null)
                {
                    menuPadre.Add(
                        new VelleLio.ToolBar.MenuItem()
                        {
                            ToolTip = ObtenerToolTip(item.Ayuda),
                            Name = "subMnu" + item.text.Trim().Replace(@"/", ""),
                            Text = item.text,
                        });
                    
                    // Extends the module path shown in pantallas, e.g. "Compras -> Reportes".
                    string nombreModuloTemp = nombreModulo + " -> " + item.text;

                    // The group just added is the last entry of menuPadre, so it is fetched back
                    // by index to become the parent for the nested call.
                    CrearSubMenus(item.menu, menuPadre[menuPadre.MenuItems.Count - 1], 0, nombreModuloTemp);
                }
                else
                {
                    menu = new VelleLio.ToolBar.MenuItem()
                    {
                        ToolTip = ObtenerToolTip(item.Ayuda),
                        Eliminar = item.eliminar,
                        Mantenimiento = item.mantenimiento,
                        IsEnabled = !item.activado,
                        Name = "mnu" + item.text.Trim().Replace(@"/", ""),
                        Text = item.text,
                        NombreTab = item.nombreTab,
                        idLink = item.idLink
                    };

                    // Items whose text starts with "Guía " are enabled whatever activado says.
                    if (menu.Text.Length >= 5 && menu.Text.Substring(0, 5) == "Guía ")
                    {
                        menu.IsEnabled = true;
                    }

                    // Current company name; each visibility rule below compares it with fixed
                    // names.
                    var x = _principal._datosConexion.NombreEmpresaActual;

                    // Stays true unless one of the text-based rules below assigns false; each rule
                    // overwrites rather than combines, so unmatched texts stay visible.
                    bool mostrarOpcMenu = true;

                    List<string> listaEmpresasNoAuxiliares = new List<string>()
                                {
                                    "ALFA SERVICIOS LTDA",
                                    "BETA MERCANTIL LTDA",
                                    "GAMMA INSUMOS LTDA"
                                };


                    //# Opciones del menú deshabilitadas
                    List<string> listaMenusDeshabilitados = new List<string>()
                    {
                        "Auxiliares",
                        "Balanza Comprobación"
                    };



                    bool disableAux =  listaEmpresasNoAuxiliares.Contains(x);

                    bool esEmpresaProd = x == "DELTA METALES LTDA";

                    bool maximo = x == "EPSILON AGRICOLA LTDA";

                    // # Mostrar pantallas de cálculo para la empresa habilitada
                    List<string> empHabilitaCalc = new List<string>()
                    {
                        "ZETA QUIMICOS LTDA"
                    };

                    // # Opciones sólo para la empresa habilitada
                    List<string> listaOpcCalcIxvitec = new List<string>()
                    {
                        "Cálculo de Pronósticos sobre Ventas",
                        "Cálculo del Modelo de Asignación",
                        "Documentos de Operación en Proceso",
                    };

                    bool esIxvitec = empHabilitaCalc.Contains(x);

                    //# Se identifica el menú a ocultar
                    //# Solo si son las empresas indicadas se muestran
                    if (listaMenusDeshabilitados.Contains(menu.Text))
                    {
                        // Options in listaMenusDeshabilitados show only for companies in
                        // listaEmpresasNoAuxiliares, whereas "Balanza de Comprobación" below shows
                        // only for companies outside that list.
                        mostrarOpcMenu = disableAux;
                    }

                    if (menu.Text == "Balanza de Comprobación")
                    {
                        mostrarOpcMenu = !disableAux;
                    }

                    if (menu.Text == "Análisis de Bancos")
                    {
                        mostrarOpcMenu = esEmpresaProd;
                    }

                    if (menu.Text == "Generar Póliza de Ventas por Dispersion")
                    {
                        mostrarOpcMenu = maximo;
                    }

                    if (listaOpcCalcIxvitec.Contains(menu.Text))
                    {
                        mostrarOpcMenu = esIxvitec;
                    }

                    // Hidden options are simply not added; they still go through the idLink check
                    // and are still recorded in pantallas.
                    if (mostrarOpcMenu)
                    {
                        menuPadre.Add(menu);
                    }

                    //Habilitar mantenimiento del sistema de respaldo
                    if ((menu.idLink == 71) || (menu.idLink == 73)) {
                        // This runs after Add, but menu is the same object already placed in
                        // menuPadre, so enabling it here still takes effect.
                        if (_esSistemaRespaldo)
                        {
                            menu.IsEnabled = true;
                        }
                    }

                    // Entries containing "titulo" or consisting only of "-" are skipped. The
                    // module path is padded to 20 characters, e.g. "Compras" plus 13 spaces, then
                    // ": " and the item text.
                    if (menu.Text.IndexOf("titulo") == -1 && menu.Text.Trim() != "-" )
                    {
                        pantallas.Add(
                            new ConsultaGenericaBasica()
                            {
                                Id = 0,
                                Clave = "",
                                ClaveNombre = string.Format("{0}: {1}", nombreModulo.PadRight(20, ' '), menu.Text),
                                Ayuda = menu.ToolTip
                            });
                    }
                    
                }
            }

            // Only the call from CrearMenuSistema uses level 1; nested calls pass 0, so sub-groups
            // stay inside their parent instead of joining the root.
            if (nivel == 1)
            {
                menuRoot.Add(menuPadre);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for bindings; the MenuRoot setter is its only caller here.
        /// </summary>
        void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


}
