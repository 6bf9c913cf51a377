/*
 * Holds a commission scheme line with a name, a detail list and one decimal value for each month
 * from Enero to Diciembre. The months are twelve separate properties rather than a collection, so
 * any code that walks the year must name all twelve. Every setter except Detalle raises a change
 * notification with the matching property name. Nothing here sums or checks the monthly values.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class LineaComisionEsquemaParcial : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// There is no constructor, so this list is null until a caller assigns one.
        /// </summary>
        private ListaLineaComisionEsquemaParcialDetalle _detalle;
        /// <summary>
        /// The twelve monthly fields all start at 0, and any decimal value is accepted, including
        /// negative ones.
        /// </summary>
        private decimal _enero;
        private decimal _febrero;
        private decimal _marzo;
        private decimal _abril;
        private decimal _mayo;
        private decimal _junio;
        private decimal _julio;
        private decimal _agosto;
        private decimal _septiembre;
        private decimal _octubre;
        private decimal _noviembre;
        private decimal _diciembre;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        /// <summary>
        /// This setter raises no change notification, so a view bound to Detalle does not see a
        /// newly assigned list.
        /// </summary>
        public ListaLineaComisionEsquemaParcialDetalle Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
            }
        }

        /// <summary>
        /// Changing one month raises a notification for that month only. No total or other month is
        /// refreshed.
        /// </summary>
        public decimal Enero
        {
            get { return _enero; }
            set
            {
                _enero = value;
                RaisePropertyChange("Enero");
            }
        }

        public decimal Febrero
        {
            get { return _febrero; }
            set
            {
                _febrero = value;
                RaisePropertyChange("Febrero");
            }
        }

        public decimal Marzo
        {
            get { return _marzo; }
            set
            {
                _marzo = value;
                RaisePropertyChange("Marzo");
            }
        }

        public decimal Abril
        {
            get { return _abril; }
            set
            {
                _abril = value;
                RaisePropertyChange("Abril");
            }
        }

        public decimal Mayo
        {
            get { return _mayo; }
            set
            {
                _mayo = value;
                RaisePropertyChange("Mayo");
            }
        }

        public decimal Junio
        {
            get { return _junio; }
            set
            {
                _junio = value;
                RaisePropertyChange("Junio");
            }
        }

        public decimal Julio
        {
            get { return _julio; }
            set
            {
                _julio = value;
                RaisePropertyChange("Julio");
            }
        }

        public decimal Agosto
        {
            get { return _agosto; }
            set
            {
                _agosto = value;
                RaisePropertyChange("Agosto");
            }
        }

        public decimal Septiembre
        {
            get { return _septiembre; }
            set
            {
                _septiembre = value;
                RaisePropertyChange("Septiembre");
            }
        }

        public decimal Octubre
        {
            get { return _octubre; }
            set
            {
                _octubre = value;
                RaisePropertyChange("Octubre");
            }
        }

        public decimal Noviembre
        {
            get { return _noviembre; }
            set
            {
                _noviembre = value;
                RaisePropertyChange("Noviembre");
            }
        }

        /// <summary>
        /// This is the last of the twelve monthly properties, and it follows the same
        /// store-then-notify pattern as the others.
        /// </summary>
        public decimal Diciembre
        {
            get { return _diciembre; }
            set
            {
                _diciembre = value;
                RaisePropertyChange("Diciembre");
            }
        }
    }

    public class ListaLineaComisionEsquemaParcial : System.Collections.ObjectModel.ObservableCollection<LineaComisionEsquemaParcial>
    {
    }
}
