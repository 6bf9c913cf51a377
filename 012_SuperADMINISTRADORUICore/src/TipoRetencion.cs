/*
 * Holds an Id, Clave and Nombre catalogue entry whose setters notify through RaisePropertyChange,
 * together with its observable collection type.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoRetencion : PropertyChange
    {
        public TipoRetencion()
        { }

        #region Propiedades

        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// A string Clave is compared as text, not as a number, so "01" and "1" are different keys.
        /// </summary>
        string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        #endregion
    }

    public class ListaTipoRetencion : ObservableCollection<TipoRetencion>
    {

    }
}
