/*
 * Stores one menu's flags within a profile (Habilitado, Oculto, Mantenimiento and Consulta) and
 * refers to the menu both by IdMenu and as a MenuDTO. Setters assign the field and raise a change
 * notification named after the property.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class PerfilMenuCRM : PropertyChange
    {
        private bool _mantenimiento;
        private bool _consulta;
        private bool _habilitado;
        private bool _oculto;
        private int _idMenu;
        /// <summary>
        /// Menu and IdMenu are set independently, and neither setter updates the other, so they can
        /// disagree.
        /// </summary>
        private MenuDTO _menu;

        public bool Habilitado
        {
            get { return _habilitado; }
            set
            {
                _habilitado = value;
                RaisePropertyChange("Habilitado");
            }
        }

        public bool Oculto
        {
            get { return _oculto; }
            set
            {
                _oculto = value;
                RaisePropertyChange("Oculto");
            }
        }

        public bool Mantenimiento
        {
            get { return _mantenimiento; }
            set
            {
                _mantenimiento = value;
                RaisePropertyChange("Mantenimiento");
            }
        }

        public MenuDTO Menu
        {
            get { return _menu; }
            set
            {
                _menu = value;
                RaisePropertyChange("Menu");
            }
        }

        public bool Consulta
        {
            get { return _consulta; }
            set
            {
                _consulta = value;
                RaisePropertyChange("Consulta");
            }
        }

        public int IdMenu
        {
            get { return _idMenu; }
            set
            {
                _idMenu = value;
                RaisePropertyChange("IdMenu");
            }
        }

        public PerfilMenuCRM()
        {
        }

        /// <summary>
        /// Writes the backing fields directly, so no notifications fire during construction. Menu
        /// stays null, leaving only IdMenu to identify the menu until Menu is set.
        /// </summary>
        public PerfilMenuCRM(int id, bool mantenimiento, bool consulta, bool habilitado, bool oculto)
        {
            _idMenu = id;
            _mantenimiento = mantenimiento;
            _consulta = consulta;
            _habilitado = habilitado;
            _oculto = oculto;
        }
    }
}
