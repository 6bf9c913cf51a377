/*
 * Describes a ConceptoGasto that can point to a parent of the same type, carry a catalog number
 * and record a child count. Id is not declared here, so it comes from the Nivel base.
 */
using System.ServiceModel;
using System.Collections.ObjectModel;
using VelleLio.ComponentModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConceptoGasto : Nivel
    {
        private ConceptoGasto _padre;
        public ConceptoGasto Padre
        {
            get { return _padre; }
            set
            {
                _padre = value;
                RaisePropertyChange("Padre");
            }
        }
        
        private ConceptoGastoNumeroCatalogo _numeroCatalogo;
        public ConceptoGastoNumeroCatalogo NumeroCatalogo
        {
            get { return _numeroCatalogo; }
            set
            {
                // No change notification is raised here, unlike Padre and NumeroHijos.
                _numeroCatalogo = value;
            }
        }
        
        private int _numeroHijos;
        public int NumeroHijos
        {
            get { return _numeroHijos;}
            set
            {
                _numeroHijos = value;
                RaisePropertyChange("NumeroHijos");
            }
        }

        public ConceptoGasto()
        {
        }

        public ConceptoGasto(int id)
        {
            // Assigns the inherited Id, so an instance can be built from its key alone.
            Id = id;
        }
    }

    public class ListaConceptoGasto : ObservableCollection<ConceptoGasto> { }
}
