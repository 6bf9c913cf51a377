/*
 * Holds an assignment record keyed by Anio and a Mes value in Clave, and carries a list of detail
 * rows; every setter stores the value and then calls RaisePropertyChange with the property's own
 * name as a string.
 */
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{	
	public class AsignacionPoliza : PropertyChange
	{	
		public AsignacionPoliza()
		{
		}

		private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

		private int _anio;
        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        private Mes _clave;
        public Mes Clave
		{
            get { return _clave; }
            set
			{
                _clave = value;
                RaisePropertyChange("Clave");
			}
		}

        /// <summary>
        /// The detail list is not created by the constructor, so it stays null until a caller
        /// assigns one; assigning a new list raises a notification, but adding rows to it raises
        /// only the collection's own events.
        /// </summary>
        private ListaAsignacionPolizaDetalle _AsignacionPolizaDetalles;
        public ListaAsignacionPolizaDetalle AsignacionPolizaDetalles
		{
			get { return _AsignacionPolizaDetalles; }
			set
			{
				_AsignacionPolizaDetalles = value;
				RaisePropertyChange("AsignacionPolizaDetalles");
			}
		}
	}
}
