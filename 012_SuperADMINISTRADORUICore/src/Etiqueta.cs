/*
 * Plain data holder with an id, a name, an integer type and an integer order, plus a named
 * observable list of them. The setters only store the value, so a view bound to an item is not
 * told when that item's fields change later.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Etiqueta
    {
        private int _id;
        private string _nombre;
        private int _tipo;
        private int _orden;


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
    }

    public class ListaEtiqueta : ObservableCollection<Etiqueta>
    {
        public ListaEtiqueta()
        {
        }
    }
}
