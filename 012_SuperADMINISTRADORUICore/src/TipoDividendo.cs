/*
 * Holds an Id, Clave and Nombre catalogue entry with change notification, together with its
 * observable collection type.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoDividendo : PropertyChange
    {
        public TipoDividendo()
        { }

        #region Propiedades

        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Clave is a string here, unlike the integer Clave of similar catalogue classes, so keys
        /// with leading zeros or letters are kept exactly as given.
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

    public class ListaTipoDividendo : ObservableCollection<TipoDividendo>
    {

    }

}
