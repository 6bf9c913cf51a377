/*
 * Holds a record with an int Id, an int Clave, a Nombre and an int IdCliente. Each setter stores
 * the value and then calls RaisePropertyChange with the property's name. ListaDepartamentoCliente
 * is an ObservableCollection of these records.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DepartamentoCliente : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private int _idCliente;

        #region Get/Set
        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        /// <summary>
        /// Clave is an int here, unlike the string keys of similar records, so it defaults to 0 and
        /// cannot hold leading zeros or letters.
        /// </summary>
        public int Clave
        {
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
            get { return _clave; }
        }

        public string Nombre
        {
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
            get { return _nombre; }
        }

        public int IdCliente
        {
            set
            {
                _idCliente = value;
                RaisePropertyChange("IdCliente");
            }
            get { return _idCliente; }
        }
        #endregion


    }

    public class ListaDepartamentoCliente : ObservableCollection<DepartamentoCliente>
    {

    }
}
