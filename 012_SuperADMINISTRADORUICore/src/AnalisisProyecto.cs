/*
 * Holds one Proyecto and its phase detail list on top of the AnalisisProyectoCalculo base. Both
 * setters store the value before they call RaisePropertyChange with the property name. The
 * constructor gives Detalle an empty list, so Detalle is not null after construction.
 * ListaAnalisisProyecto groups these entries in an ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class AnalisisProyecto : AnalisisProyectoCalculo
    {
        public AnalisisProyecto()
            : base()
        {
            Detalle = new ListaAnalisisProyectoFase();
        }
        private Proyecto _proyecto;
        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set
            {
                _proyecto = value;
                RaisePropertyChange("Proyecto");
            }
        }

        /// <summary>
        /// Returns an empty string while Proyecto is null. The setter discards any value it is
        /// given.
        /// </summary>
        public string NombreProyecto
        {
            get 
            {
                string proyecto = "";
                if (Proyecto != null)
                {
                    proyecto = Proyecto.Nombre;
                }
                return proyecto; 
            }
            set
            { }
        }

        private ListaAnalisisProyectoFase _detalle;
        public ListaAnalisisProyectoFase Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }
    }

    public class ListaAnalisisProyecto : System.Collections.ObjectModel.ObservableCollection<AnalisisProyecto>
    {

    }
}
