/*
 * Models a monthly bonus linked to a BonoAnual, identified by Id and Clave, with a list of detail
 * rows; each setter calls RaisePropertyChange with the property name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;

    public class BonoMensual : PropertyChange
    {
        public BonoMensual()
        {
            // A new instance always starts with an empty Detalle list, so callers can add rows
            // without a null check.
            if (Detalle == null)
            {
                Detalle = new ListaBonoMensualDetalle();
            }
        }

        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private BonoAnual _bonoAnual;
        public BonoAnual BonoAnual { get { return _bonoAnual; } set { _bonoAnual = value; RaisePropertyChange("BonoAnual"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private ListaBonoMensualDetalle _detalle;
        public ListaBonoMensualDetalle Detalle { get { return _detalle; } set { _detalle = value; RaisePropertyChange("Detalle"); } }

    }

    public class ListaBonoMensual : ObservableCollection<BonoMensual>
    {
        public ListaBonoMensual()
        {

        }
    }
}
