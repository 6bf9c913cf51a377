/*
 * Holds one extra-charge concept as a bindable object, plus an observable collection type for
 * lists of them. Each settable property writes its backing field and then calls the inherited
 * RaisePropertyChange with its own name, so that string must stay identical to the property name
 * if either is renamed. The two Render properties build display text on every read from the stored
 * values instead of keeping text of their own.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConceptoCargaAdicionalEntradaVehiculo : PropertyChange
    {
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        private int _id;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        private int _clave;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        private string _nombre;
        public decimal ImporteComision
        {
            get { return _importeComision; }
            set
            {
                _importeComision = value;
                RaisePropertyChange("ImporteComision");
            }
        }
        private decimal _importeComision;
        public string ImporteComisionRender
        {
            get
            {
                // Formats with group separators, at least two decimals and at most six, under the
                // current culture; with comma groups and period decimals, 1234.5 gives "1,234.50"
                // and 0.1234567 rounds to "0.123457".
                return ImporteComision.ToString("#,##0.00####");
            }
            set
            {
            }
        }
        public bool SoloChofer
        {
            get { return _soloChofer; }
            set
            {
                _soloChofer = value;
                RaisePropertyChange("SoloChofer");
            }
        }
        private bool _soloChofer;
        public string SoloChoferRender
        {
            get
            {
                // Reads the backing field directly: false gives "No" and true gives "Si".
                if (_soloChofer == false)
                {
                    return "No";
                }
                return "Si";
            }
            set
            {
            }
        }
    }
    public class ListaConceptoCargaAdicionalEntradaVehiculo : ObservableCollection<ConceptoCargaAdicionalEntradaVehiculo>
    {
    }
}
