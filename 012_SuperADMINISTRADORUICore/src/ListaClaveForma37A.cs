/*
 * Holds an Id, a Clave text and a Nombre, each marked [DataMember] and calling RaisePropertyChange
 * on set. ListaClaveForma37A is an ObservableCollection of them.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ClaveForma37A : PropertyChange
    {
        private int _id;
        private string _clave;
        private string _nombre;

        #region Get/Set
        [DataMember]
        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        [DataMember]
        public string Clave
        {
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
            get { return _clave; }
        }

        [DataMember]
        public string Nombre
        {
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
            get { return _nombre; }
        }
        #endregion

        public ClaveForma37A()
        {
            
        }

        /// <summary>
        /// Goes through the Id property, so RaisePropertyChange("Id") runs during construction.
        /// Clave and Nombre stay null: new ClaveForma37A(5) has Id 5 and no key or name.
        /// </summary>
        public ClaveForma37A(int id)
        {
            Id = id;
        }


    }

    public class ListaClaveForma37A : ObservableCollection<ClaveForma37A>
    {
        
    }

    
}
