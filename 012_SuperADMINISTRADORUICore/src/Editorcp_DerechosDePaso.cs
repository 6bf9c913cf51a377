/*
 * Plain id, key and name record with no change notification, plus an ObservableCollection subclass
 * to hold a list of them.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_DerechosDePaso 
    {
        #region PROPIEDADES
        private int _id;
        /// <summary>
        /// Clave is text here, unlike the int keys of similar records, so "01" and "1" are
        /// different keys.
        /// </summary>
        private string _clave;
        private string _nombre;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
        #endregion  
    }

    public class Listacp_DerechosDePaso : ObservableCollection<cp_DerechosDePaso>
    {
    }
}
