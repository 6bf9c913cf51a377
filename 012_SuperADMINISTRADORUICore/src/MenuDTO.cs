/*
 * Carries the same menu-entry values as Menu (Id, Nombre, Url, Icono, Orden, Mantenimiento,
 * Consulta and a parent) in a bindable object that has no child list. Setters store the value and
 * call RaisePropertyChange with the property name. The two constructors differ: only the
 * three-argument one gives the entry a parent.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class MenuDTO : PropertyChange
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

        /// <summary>
        /// Padre refers to another MenuDTO; the parent chain ends where Padre is null.
        /// </summary>
        private MenuDTO _padre;
        public MenuDTO Padre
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
            get { return this._consulta; }
        }

        /// <summary>
        /// Leaves everything at default, including a null Padre, so an entry made this way has no
        /// parent unless a caller sets one.
        /// </summary>
        public MenuDTO()
        {
        }

        /// <summary>
        /// Gives the entry an empty parent first, through the Padre setter; that parent comes from
        /// the parameterless constructor, which adds no parent of its own, so the chain stops
        /// there. Id and the two flags then go straight to the fields without RaisePropertyChange
        /// calls. Example: new MenuDTO(5, true, false) has Id 5, Mantenimiento true, Consulta false
        /// and a Padre whose Id is 0.
        /// </summary>
        public MenuDTO(int id, bool mantenimiento, bool consulta)
        {
            if (this.Padre == null)
            {
                this.Padre = new MenuDTO();
            }

            _id = id;

            _mantenimiento = mantenimiento;

            _consulta = consulta;
        }
    }
}
