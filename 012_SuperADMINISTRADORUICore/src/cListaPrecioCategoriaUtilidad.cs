/*
 * Defines ListaPrecioCategoriaUtilidad, which links an Id, a CategoriaArticulo, a Utilidad text
 * value and a ListaDePrecio. Also defines ListadeListaPrecioCategoriaUtilidad, an
 * ObservableCollection of such rows.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPrecioCategoriaUtilidad : PropertyChange
    {
        private int _id;
        private CategoriaArticulo _categoria;
        private string _utilidad;
        private ListaDePrecio _listaPrecio;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set
            {
                _categoria = value;
                RaisePropertyChange("Categoria");
            }
        }

        /// <summary>
        /// Utilidad is held as a string, so any numeric parsing or formatting is left to the code
        /// that uses it.
        /// </summary>
        public string Utilidad
        {
            get { return _utilidad; }
            set
            {
                _utilidad = value;
                RaisePropertyChange("Utilidad");
            }
        }

        /// <summary>
        /// Unlike the other three properties, this setter only assigns and raises no notification.
        /// </summary>
        public ListaDePrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                _listaPrecio = value;
            }
        }
    }

    public class ListadeListaPrecioCategoriaUtilidad : ObservableCollection<ListaPrecioCategoriaUtilidad>
    {
        public ListadeListaPrecioCategoriaUtilidad()
        { }
    }

}
