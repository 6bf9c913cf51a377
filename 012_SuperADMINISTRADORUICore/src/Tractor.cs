/*
 * Plain record of id, integer key and name, with a named observable list. None of its setters
 * raises a change notification.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Tractor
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

        /// <summary>
        /// Sets only the id. Clave stays 0 and Nombre stays null until they are assigned, as with
        /// the parameterless constructor.
        /// </summary>
        public Tractor(int id)
        {
            this._id = id;
        }

        public Tractor()
        {
        }
    }

    public class ListaTractor : ObservableCollection<Tractor>
    {
        public ListaTractor()
        {
        }
    }

}
