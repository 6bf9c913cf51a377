/*
 * Holds an Id, a Clave string and a Nombre, each setter calling RaisePropertyChange with its own
 * name after storing the value. ListaTipoImpRet is an ObservableCollection of these.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoImpRet:PropertyChange
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public TipoImpRet()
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
        /// Clave is a string, so a key with leading zeros keeps them; it starts as null, not as an
        /// empty string.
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
    }

    public class ListaTipoImpRet : ObservableCollection<TipoImpRet>
    {
        
    }
}
