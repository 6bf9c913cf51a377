/*
 * Models a record with an id, a numeric key and a name whose setters call RaisePropertyChange
 * after storing each value. ListaConceptoGastoEntradaVehiculo is an ObservableCollection of them,
 * which raises CollectionChanged when items are added or removed.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConceptoGastoEntradaVehiculo: PropertyChange
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        #endregion

        public ConceptoGastoEntradaVehiculo()
        { }
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                _id = value;
                // The string passed must match the property name exactly, so renaming the property
                // means renaming this literal too.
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
            set
            {
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }
    }

    public class ListaConceptoGastoEntradaVehiculo : ObservableCollection<ConceptoGastoEntradaVehiculo>
    { }
}
