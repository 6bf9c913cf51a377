/*
 * Loads the CRM menu definition from the server and turns it into a tree of MenuItem objects under
 * the root MenuCrm, which a view binds to through INotifyPropertyChanged. The request callback in
 * the constructor deserializes the list and runs CrearMenuSistema. That method walks the top-level
 * entries and hands those with children to the recursive CrearSubMenus; the callback then
 * publishes the root and resets the container's DataContext. Each item gets a tooltip with one
 * trailing period removed, and a name built from its text with slashes removed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;
using System.ComponentModel;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.Core;
using Lite.ExcelLibrary.Office.XLS;
using Lite.ExcelLibrary.SpreadSheet;
using Lite.ExcelLibrary;
using VelleLio.ToolBar;





using System.Linq.Expressions;

namespace SuperADMINISTRADOR.UI.ViewModels
{
    public class IniciarMenuCRM : INotifyPropertyChanged
    {
        /// <summary>
        /// Menu definition from the server. It is set only in the request callback, and
        /// CrearMenuSistema reads it from there.
        /// </summary>
        ListaMenuSistema _menu;
        MenuItem _mnucrm = new MenuItem() { Name = "MenuCrm" };
        public IniciarMenuCRM(Grid grdContenedor)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/CargarMenuCRM",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _menu = (ListaMenuSistema)JsonManager.ConvertJsonToObject(typeof(ListaMenuSistema), a.Result);
                    CrearMenuSistema();
                    MenuCrm = _mnucrm;
                    // Setting the DataContext to null before assigning this makes the grid's
                    // bindings read MenuCrm again.
                    grdContenedor.DataContext = null;
                    grdContenedor.DataContext = this;
                }
            }.Request();
        }
        /// <summary>
        /// Returns "" for null or empty text and drops one trailing period, so "Abrir clientes."
        /// becomes "Abrir clientes".
        /// </summary>
        string ObtenerToolTip(string tt)
        {
            if (!string.IsNullOrEmpty(tt))
            {
                if (tt.EndsWith("."))
                {
                    return tt.Substring(0, tt.Length - 1);
                }
                else
                {
                    return tt;
                }
            }
            else
            {
                return "";
            }

        }
        public void CrearMenuSistema()
        {

            foreach (MenuSistema _menuCreando in _menu)
            {
                MenuItem mnu = new MenuItem()
                {
                    ToolTip = ObtenerToolTip(_menuCreando.Ayuda),
                    Name = string.Format("mnu{0}", _menuCreando.text.Trim().Replace("/", "")),
                    Text = _menuCreando.text,
                    IsEnabled = _menuCreando.activado
                };

                // Three entries get fixed widths; the others keep the default width.
                switch (_menuCreando.text)
                {
                    case "Actividades":
                        mnu.Width = 250;
                        break;
                    case "Seguimientos":
                        mnu.Width = 280;
                        break;
                    case "Prospección":
                        mnu.Width = 300;
                        break;

                    default:
                        break;
                }

                // An entry with children is added to the root by CrearSubMenus at level 1, after
                // all its children are attached; a childless entry is added here.
                if (_menuCreando.menu != null)
                {
                    CrearSubMenus(_menuCreando.menu, mnu, 1);
                }
                else
                {
                    _mnucrm.Add(mnu);
                }
            }
        }
        /// <summary>
        /// nivel is 1 only in the top-level call. Recursive calls use the default 0, so deeper
        /// groups stay inside their parent and are not added to the root.
        /// </summary>
        public void CrearSubMenus(IList<MenuSistema> subMenu, MenuItem menuPadre, int nivel = 0)
        {
            foreach (MenuSistema _menuCreando in subMenu)
            {
                if (_menuCreando.menu != null)
                {
                    // Group items set no IsEnabled, Mantenimiento or link values; only leaves
                    // carry those.
                    menuPadre.Add(new MenuItem()
                    {
                        ToolTip = ObtenerToolTip(_menuCreando.Ayuda),
                        Name = string.Format("subMnu{0}", _menuCreando.text.Trim().Replace("/", "")),
                        Text = _menuCreando.text,
                    });
                    // Recurses into the group item just added, which is the last entry in
                    // menuPadre.MenuItems.
                    CrearSubMenus(_menuCreando.menu, menuPadre[menuPadre.MenuItems.Count - 1]);
                }
                else
                {
                    MenuItem mnu = new MenuItem()
                    {
                        ToolTip = ObtenerToolTip(_menuCreando.Ayuda),
                        Mantenimiento = _menuCreando.mantenimiento,
                        IsEnabled = _menuCreando.activado,
                        Name = string.Format("mnu{0}", _menuCreando.text.Trim().Replace("/", "")),
                        Text = _menuCreando.text,
                        NombreTab = _menuCreando.nombreTab,
                        idLink = _menuCreando.idLink
                    };
                    // The length check guards Substring. Any leaf whose text starts with "Guía "
                    // is enabled whatever its activado flag says.
                    if (mnu.Text.Length >= 5 && mnu.Text.Substring(0, 5) == "Guía ")
                    {
                        mnu.IsEnabled = true;
                    }

                    menuPadre.Add(mnu);
                }
            }
            if (nivel == 1)
            {
                _mnucrm.Add(menuPadre);
            }
        }
        public MenuItem MenuCrm
        {
            get { return _mnucrm; }
            // Raising PropertyChanged on assignment lets bound views pick up the root, even when
            // the same object is assigned again.
            set { _mnucrm = value; OnPropertyChanged("MenuCrm"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
