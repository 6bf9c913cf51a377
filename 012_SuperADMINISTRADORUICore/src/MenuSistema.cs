/*
 * MenuSistema describes one menu entry: link id, level, image, caption, tab name, help text and
 * flags named consulta, mantenimiento, eliminar, activado and oculto. Its menu property holds a
 * ListaMenuSistema of child entries, so entries nest into a tree of any depth. It does not derive
 * from PropertyChange, and its setters only store the value, so changes made after binding send no
 * notice. Only adds and removes on the child lists are observable.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MenuSistema
    {
        private int _idLink;
        private int _nivel;
        private string _imagen;
        private string _text;
        private string _nombreTab;
        /// <summary>
        /// Null until assigned, and nothing here creates it, so code walking the tree has to handle
        /// an entry with no child list.
        /// </summary>
        private ListaMenuSistema _menu;

        private bool _consulta;
        private bool _mantenimiento;        
        private bool _activado;
        private bool _oculto;
        private string _ayuda;
        private bool _eliminar;

        public string Ayuda
        {
            get { return _ayuda; }
            set { _ayuda = value; }
        }

        public bool consulta
        {
            get { return _consulta; }
            set { _consulta = value; }
        }

        public bool mantenimiento
        {
            get { return _mantenimiento; }
            set { _mantenimiento = value; }
        }

        public bool eliminar
        {
            get { return _eliminar; }
            set { _eliminar = value; }
        }

        public bool activado
        {
            get { return _activado; }
            set { _activado = value; }
        }

        public bool oculto
        {
            get { return _oculto; }
            set { _oculto = value; }
        }

        public int idLink
        {
            get { return _idLink; }
            set { _idLink = value; }
        }

        public int nivel
        {
            get { return _nivel; }
            set { _nivel = value; }
        }

        public string imagen
        {
            get { return _imagen; }
            set { _imagen = value; }
        }

        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        public string nombreTab
        {
            get { return _nombreTab; }
            set { _nombreTab = value; }
        }

        public ListaMenuSistema menu
        {
            get { return _menu; }
            set { _menu = value; }
        }
    }
    /// <summary>
    /// Reports adds and removes of entries; property edits on an entry are not reported.
    /// </summary>
    public class ListaMenuSistema : ObservableCollection<MenuSistema> { }
}
