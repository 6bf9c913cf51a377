/*
 * Represents one budget row with an id, key, name, twelve monthly decimal amounts and notes, each
 * stored through a setter that calls RaisePropertyChange. Get-only Render properties format each
 * month and the yearly total as text with up to two decimals, computed on every read.
 * ListaTablaPresupuestoAnual gathers rows in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TablaPresupuestoAnual : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Monthly amounts default to 0 and accept any decimal, including negatives; nothing here
        /// limits or rounds the stored value.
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
        private string _observaciones;

        public TablaPresupuestoAnual() { }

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
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Each month setter announces only its own name. The matching Render property and
        /// TotalRender are not announced, so a view showing them needs its own refresh after an
        /// amount changes.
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

        public decimal Diciembre
        {
            get { return _diciembre; }
            set
            {
                _diciembre = value;
                RaisePropertyChange("Diciembre");
            }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }


        /// <summary>
        /// The "0.##" pattern keeps at least one integer digit and up to two decimals, drops
        /// trailing zeros and adds no group separator. For example, 1500.50 shows as 1500.5, 1500
        /// as 1500, and 0.346 as 0.35; the decimal mark follows the current culture.
        /// </summary>
        public string EneroRender { get { return Enero.ToString("0.##"); } }
        public string FebreroRender { get { return Febrero.ToString("0.##"); } }
        public string MarzoRender { get { return Marzo.ToString("0.##"); } }
        public string AbrilRender { get { return Abril.ToString("0.##"); } }
        public string MayoRender { get { return Mayo.ToString("0.##"); } }
        public string JunioRender { get { return Junio.ToString("0.##"); } }
        public string JulioRender { get { return Julio.ToString("0.##"); } }
        public string AgostoRender { get { return Agosto.ToString("0.##"); } }
        public string SeptiembreRender { get { return Septiembre.ToString("0.##"); } }
        public string OctubreRender { get { return Octubre.ToString("0.##"); } }
        public string NoviembreRender { get { return Noviembre.ToString("0.##"); } }
        public string DiciembreRender { get { return Diciembre.ToString("0.##"); } }
        /// <summary>
        /// Adds the twelve unrounded amounts and formats only the result, so the total can differ
        /// from the sum of the shown monthly strings. For example, twelve months of 0.004 each
        /// display as 0, but the total is 0.048 and shows as 0.05. A sum beyond decimal's range
        /// throws OverflowException on read.
        /// </summary>
        public string TotalRender { get { return (Enero + Febrero + Marzo + Abril + Mayo + Junio + Julio + Agosto + Septiembre + Octubre + Noviembre + Diciembre).ToString("0.##"); } }
    }

    /// <summary>
    /// Collection events fire for added or removed rows; edits to a row's months come only from
    /// that row's own notifications.
    /// </summary>
    public class ListaTablaPresupuestoAnual : ObservableCollection<TablaPresupuestoAnual> { }
}
