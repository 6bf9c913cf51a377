/*
 * Defines a bindable receivables detail entry (id, number, name and a linked report object) and an
 * observable collection type for lists of them. Each setter stores its value and then calls
 * RaisePropertyChange with the property name.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ContenidoDetalleCuentaPorCobrar : PropertyChange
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
        /// <summary>
        /// The property has the same name as its type, which C# allows. Only replacing the
        /// reference goes through this setter and raises a notice; edits made inside the linked
        /// report object do not.
        /// </summary>
        public ReporteCuentaPorCobrar ReporteCuentaPorCobrar
        {
            get { return _reporteCuentaPorCobrar; }
            set
            {
                _reporteCuentaPorCobrar = value;
                RaisePropertyChange("ReporteCuentaPorCobrar");
            }
        }
        private ReporteCuentaPorCobrar _reporteCuentaPorCobrar;
    }
    public class ListaContenidoDetalleCuentaPorCobrar : ObservableCollection<ContenidoDetalleCuentaPorCobrar>
    {
    }
}
