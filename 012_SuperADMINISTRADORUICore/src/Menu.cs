/*
 * Holds a menu entry for a user profile as a bindable object with a name, an icon, an order, a
 * permission flag and a ListaSubMenuPerfil of children, plus an arrow image that follows whether
 * the children are shown. The Visible setter holds the only logic. After storing the new
 * Visibility, it swaps ImagenFlecha between two pack-URI image resources, so the arrow tracks the
 * expanded or collapsed state. Icono and Image read and write the same field.
 */
using System.Windows.Media;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MenuPerfil : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return this._id; }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Starts with the right-pointing arrow, which matches the Collapsed default of Visible
        /// below.
        /// </summary>
        private ImageSource _imagenFlecha = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/toolbar_right.png", System.UriKind.RelativeOrAbsolute));
        public ImageSource ImagenFlecha
        {
            get
            {
                return this._imagenFlecha;
            }
            set
            {
                this._imagenFlecha = value;
                RaisePropertyChange("ImagenFlecha");
            }
        }

        /// <summary>
        /// Starts Collapsed, so the sub-menu is hidden and the arrow points right until Visible is
        /// set.
        /// </summary>
        private System.Windows.Visibility _visible = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility Visible
        {
            get
            {
                return this._visible;
            }
            set
            {
                this._visible = value;
                RaisePropertyChange("Visible");
                // Only Visible shows the down arrow; Collapsed and Hidden both fall to the else
                // branch and show the right arrow. Each call builds a new BitmapImage even when
                // the value has not changed, and the ImagenFlecha setter then calls
                // RaisePropertyChange for the image.
                if (this._visible == System.Windows.Visibility.Visible)
                {
                    this.ImagenFlecha = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/toolbar_down.png", System.UriKind.RelativeOrAbsolute));
                }
                else
                {
                    this.ImagenFlecha = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/toolbar_right.png", System.UriKind.RelativeOrAbsolute));
                }
            }
        }

        private string _nombre;
        public string Nombre
        {
            get { return this._nombre; }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// No initializer or constructor fills SubMenu, so it is null until a caller assigns a
        /// list.
        /// </summary>
        private ListaSubMenuPerfil _subMenu;
        public ListaSubMenuPerfil SubMenu
        {
            get { return this._subMenu; }
            set
            {
                this._subMenu = value;
                RaisePropertyChange("SubMenu");
            }
        }

        private bool _tienePermiso;
        public bool TienePermiso
        {
            get { return this._tienePermiso; }
            set
            {
                this._tienePermiso = value;
                RaisePropertyChange("TienePermiso");
            }
        }

        private string _icono;
        public string Icono
        {
            get { return this._icono; }
            set
            {
                this._icono = value;
                RaisePropertyChange("Icono");
            }
        }

        /// <summary>
        /// Image is a second name for the field behind Icono: writing either changes what both
        /// return, but each setter calls RaisePropertyChange only with its own name.
        /// </summary>
        public string Image
        {
            get { return this._icono; }
            set
            {
                this._icono = value;
                RaisePropertyChange("Image");
            }
        }

        private int _orden;
        public int Orden
        {
            get { return this._orden; }
            set
            {
                this._orden = value;
                RaisePropertyChange("Orden");
            }
        }
    }

    /// <summary>
    /// Named ObservableCollection of MenuPerfil for binding a profile's menu list.
    /// </summary>
    public class ListaMenuPerfil : System.Collections.ObjectModel.ObservableCollection<MenuPerfil>
    {
        public ListaMenuPerfil()
        {
        }
    }
}
