/*
 * Holds the analysis of one project phase on top of the AnalisisProyectoCalculo base. It adds the
 * phase itself and a detail list by account type, and provides an observable list of phase
 * analyses.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AnalisisProyectoFase : AnalisisProyectoCalculo
    {
        private FaseProyecto _proyectoFase;
        public FaseProyecto ProyectoFase
        {
            get { return _proyectoFase; }
            set
            {
                _proyectoFase = value;
                RaisePropertyChange("ProyectoFase");
            }
        }
        public String NombreProyectoFase
        {
            // Yields an empty string rather than null while no phase is set, so a bound column
            // shows blank text.
            get { 
				String retVal="";
				if (ProyectoFase != null) {
					retVal = ProyectoFase.Nombre;
				}
				return retVal;
			}
			set {

			}
        }

        private ListaAnalisisProyectoCuentaTipo _detalle;
        public ListaAnalisisProyectoCuentaTipo Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        public AnalisisProyectoFase()
        {
            // Starts with an empty detail list, assigned through the setter, so rows can be added
            // at once without a null check.
            Detalle = new ListaAnalisisProyectoCuentaTipo();
        }
    }

    public class ListaAnalisisProyectoFase : ObservableCollection<AnalisisProyectoFase>
    {
        public ListaAnalisisProyectoFase()
        {
        }
    }
}
