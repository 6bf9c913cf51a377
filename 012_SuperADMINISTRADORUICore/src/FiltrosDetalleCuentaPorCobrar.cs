/*
 * Holds a filter entry for receivable detail, with an id, a key and a name linked to a
 * ReporteCuentaPorCobrar, and defines an observable list of entries. Each setter calls
 * RaisePropertyChange with its name.
 */
using SuperADMINISTRADOR.UI.Core;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FiltrosDetalleCuentaPorCobrar : PropertyChange
    {
        public FiltrosDetalleCuentaPorCobrar() { }

        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private string _nombre;
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }

        /// <summary>
        /// The report reference starts null, and setting it raises "ReporteCuentaPorCobrar" for the
        /// reference itself.
        /// </summary>
        private ReporteCuentaPorCobrar _reporteCuentaPorCobrar;
        public ReporteCuentaPorCobrar ReporteCuentaPorCobrar { get { return _reporteCuentaPorCobrar; } set { _reporteCuentaPorCobrar = value; RaisePropertyChange("ReporteCuentaPorCobrar"); } }

    }

    public class ListaFiltrosDetalleCuentaPorCobrar : ObservableCollection<FiltrosDetalleCuentaPorCobrar>
    {
        public ListaFiltrosDetalleCuentaPorCobrar()
        { }
    }
}
