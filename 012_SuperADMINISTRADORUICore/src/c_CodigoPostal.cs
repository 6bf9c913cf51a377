/*
 * Holds an Id, a Clave string and three place texts, Estado, Municipio and Localidad. Each setter
 * stores the value and then calls RaisePropertyChange with its own name. Listac_CodigoPostal
 * collects these in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class c_CodigoPostal : PropertyChange
    {
        private int _id;
        private string _clave;
        private string _estado;
        private string _municipio;
        private string _localidad;

        public c_CodigoPostal()
        {
            
        }
        #region Propiedades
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
        /// Clave is a string, so a value with leading zeros keeps them, which an int would drop.
        /// </summary>
        public string Clave
        {
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
            get { return _clave; }
        }

        /// <summary>
        /// Estado, Municipio and Localidad are independent texts; nothing here checks that they
        /// agree with each other or with Clave.
        /// </summary>
        public string Estado
        {
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
            get { return _estado; }
        }

        public string Municipio
        {
            set
            {
                _municipio = value;
                 RaisePropertyChange("Municipio");
            }
            get { return _municipio; }
        }

        public string Localidad
        {
            set
            {
                _localidad = value;
                RaisePropertyChange("Localidad");
            }
            get { return _localidad; }
        }
        #endregion
    }

    public class Listac_CodigoPostal : ObservableCollection<c_CodigoPostal>
    {
        
    }
}
