/*
 * Plain record of an id, an integer key and a name, with a named ObservableCollection subclass for
 * lists. The setters only store values and raise no notifications, so edits to an item already on
 * screen are not pushed to bound views.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class UbicacionEntregadoPor
    {
        private int _id;
        private int _clave;
        private string _nombre;

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        #endregion


    }

    public class ListaUbicacionEntregadoPor : ObservableCollection<UbicacionEntregadoPor>
    {
        public ListaUbicacionEntregadoPor()
        {
        }
    }
}
