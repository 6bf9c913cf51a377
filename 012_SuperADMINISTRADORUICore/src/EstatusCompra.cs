/*
 * Represents a purchase status as a bindable Id, Clave and Nombre triple, with a collection type
 * for lists of statuses; each setter stores its field and then raises a change notification under
 * the property's name.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EstatusCompra : VelleLio.Silverlight.Base.PropertyChange
    {
        #region Atributos

        private int _id;
        private int _clave;
        private string _nombre;

        #endregion

        #region Propiedades

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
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
                RaisePropertyChange("Nombre");
            }
        }
        #endregion
    }
    /// <summary>
    /// Adds nothing to ObservableCollection, so the list itself only announces items being added,
    /// removed or replaced.
    /// </summary>
    public class ListaEstatusCompra : ObservableCollection<EstatusCompra>
    {

    }
}
