/*
 * Holds one detail line with an id, a key, a name and an amount as a bindable object. Each setter
 * stores its value and then calls RaisePropertyChange with the property's own name, and
 * ImporteRender formats the amount for display. The list class is an ObservableCollection of these
 * lines with nothing added.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class ActivoFijoDesgloseDepreciacionDetalle : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private decimal _importe;

        public ActivoFijoDesgloseDepreciacionDetalle()
        {
        }


        public int Id
        { 
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); } 
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }
        
        /// <summary>
        /// Computed on each read, so 1234.5 shows as 1,234.50 under comma-grouping cultures.
        /// Changing Importe raises a notice only for "Importe", and the empty setter drops any
        /// value written here.
        /// </summary>
        public string ImporteRender
        {
            get { return this.Importe.ToString("#,##0.00"); }
            set { }
        }

    }

    public class ListaActivoFijoDesgloseDepreciacionDetalle : ObservableCollection<ActivoFijoDesgloseDepreciacionDetalle>
    {

    }
}
