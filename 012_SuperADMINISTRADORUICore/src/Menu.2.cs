/*
 * Models one entry of a menu tree as a bindable object holding Nombre, Url, Icono, Orden,
 * Mantenimiento and Consulta flags, a parent entry and a list of child entries. Setters store the
 * value and call RaisePropertyChange with the property name. Both constructors create an empty
 * SubMenu list. Only the parameterless one also gives the entry a placeholder parent, built with
 * Id 0 and both flags false.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Lists Menu itself as a known type for data-contract serialization of this class.
    /// </summary>
    [System.Runtime.Serialization.KnownType(typeof(Menu))]
    public class Menu : PropertyChange
    {
        private int _id;
        public int Id
        {
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
            get
            {
                return this._id;
            }
        }

        private string _nombre;
        public string Nombre
        {
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
            get
            {
                return this._nombre;
            }
        }

        private string _url;
        public string Url
        {
            set
            {
                this._url = value;
                RaisePropertyChange("Url");
            }
            get
            {
                return this._url;
            }
        }

        private string _icono;
        public string Icono
        {
            set
            {
                this._icono = value;
                RaisePropertyChange("Icono");
            }
            get
            {
                return this._icono;
            }
        }

        private Menu _padre;
        public Menu Padre
        {
            set
            {
                this._padre = value;
                RaisePropertyChange("Padre");
            }
            get
            {
                return this._padre;
            }
        }

        private int _orden;
        public int Orden
        {
            set
            {
                this._orden = value;
                RaisePropertyChange("Orden");
            }
            get
            {
                return this._orden;
            }
        }

        private bool _mantenimiento;
        public bool Mantenimiento
        {
            set
            {
                this._mantenimiento = value;
                RaisePropertyChange("Mantenimiento");
            }
            get
            {
                return this._mantenimiento;
            }
        }

        private bool _consulta;
        public bool Consulta
        {
            set
            {
                this._consulta = value;
                RaisePropertyChange("Consulta");
            }
            get
            {
                return this._consulta;
            }
        }

        /// <summary>
        /// SubMenu keeps the list it is handed; adding children to that list does not call this
        /// setter, and a plain List&lt;Menu&gt; raises no collection change events.
        /// </summary>
        private System.Collections.Generic.IList<Menu> _submenu;
        public System.Collections.Generic.IList<Menu> SubMenu
        {
            set
            {
                this._submenu = value;
                RaisePropertyChange("SubMenu");
            }
            get { return this._submenu; }
        }

        /// <summary>
        /// On a new object both checks find null, so the entry always gets an empty child list and
        /// a placeholder parent.
        /// </summary>
        public Menu()
        {
            if (this.SubMenu == null)
            {
                this.SubMenu = new System.Collections.Generic.List<Menu>();
            }

            if (this.Padre == null)
            {
                // The placeholder is built with the three-argument constructor, which creates no
                // Padre of its own; building it with the parameterless constructor would repeat
                // this step for every new parent without end.
                this.Padre = new Menu(0, false, false);
            }
        }

        /// <summary>
        /// Assigns Id and the two flags to the fields directly, so only SubMenu goes through its
        /// setter; Padre stays null for an entry built this way.
        /// </summary>
        public Menu(int id, bool mantenimiento, bool consulta)
        {
            _id = id;
            _mantenimiento = mantenimiento;
            _consulta = consulta;

            this.SubMenu = new System.Collections.Generic.List<Menu>();
        }
    }
}
