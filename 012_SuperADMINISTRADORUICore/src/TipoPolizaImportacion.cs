/*
 * Holds an Id, a Clave string and a Nombre for one entry, each setter storing the value and then
 * calling RaisePropertyChange with its own name. ListaTipoPolizaImportacion gathers these entries
 * in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoPolizaImportacion : PropertyChange
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public TipoPolizaImportacion()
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
        /// Clave and Nombre start null until set, and nothing here checks that Clave is unique
        /// within a list.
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

    public class ListaTipoPolizaImportacion : ObservableCollection<TipoPolizaImportacion>
    {
    }
}
