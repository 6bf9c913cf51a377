/*
 * Holds a CorteCajaChica record with an id, a key and a name, and defines an observable list of
 * them.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaChica : PropertyChange
    {

        #region Atributos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion
        
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        public CorteCajaChica() { }
        /// <summary>
        /// Sets Id through its setter, so RaisePropertyChange("Id") runs during construction, while
        /// Clave stays 0 and Nombre null.
        /// </summary>
        public CorteCajaChica(int id)
        {
            this.Id = id;
        }
    }

    public class ListaCorteCajaChica : ObservableCollection<CorteCajaChica>
    {
        public ListaCorteCajaChica()
        { }
    }

    
}
