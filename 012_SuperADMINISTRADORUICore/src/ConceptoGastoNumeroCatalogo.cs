/*
 * Stores an id, a numeric key and a name, notifying through RaisePropertyChange on every
 * assignment. ListaConceptoGastoNumeroCatalogo collects them in an ObservableCollection.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConceptoGastoNumeroCatalogo: PropertyChange
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        #endregion

        public ConceptoGastoNumeroCatalogo()
        { }
        public int Id
        {
            get
            {
                return this._id;
            }
            // No equality check comes before the notification, so assigning the same value again
            // still raises "Id". The Clave and Nombre setters behave the same way.
            set
            {
                _id = value;
                this.RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                _clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
               return this._nombre;
            }
            // Null or empty names are stored as given; nothing here validates them.
            set
            {
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }
    }

    public class ListaConceptoGastoNumeroCatalogo : ObservableCollection<ConceptoGastoNumeroCatalogo>
    { }
}
