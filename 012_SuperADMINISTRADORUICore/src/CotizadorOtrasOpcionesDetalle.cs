/*
 * Describes one extra-option row of a quote: an id, an order position, a SubModulo, a Moneda and
 * an amount. Each stored property passes its own name to RaisePropertyChange when set.
 * SubModuloNombre, MonedaNombre and ImporteRender are computed on each read from those values.
 * Setting SubModulo, Moneda or Importe raises only that property's name, not the name of the text
 * derived from it.
 */
using VelleLioSilverlight.Infraestructure.Extensions;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CotizadorOtrasOpcionesDetalle : PropertyChange
    {
        private int _id;
        private int _orden;
        private SubModulo _subModulo;
        private Moneda _moneda;
        private decimal _importe;

        public CotizadorOtrasOpcionesDetalle()
        {
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        public SubModulo SubModulo
        {
            get { return _subModulo; }
            set { _subModulo = value; RaisePropertyChange("SubModulo"); }
        }

        public string SubModuloNombre
        {
            get
            {
                // Falls back to an empty string while no SubModulo is set, so reading never
                // dereferences null.
                string nombre = "";
                if (this.SubModulo != null)
                {
                    nombre = this.SubModulo.Nombre;
                }
                return nombre;
            }
            // Assignments are discarded; the value is always derived from SubModulo.
            set
            {
            }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        public string MonedaNombre
        {
            get
            {
                string nombre = "";
                if (this.Moneda != null)
                {
                    nombre = this.Moneda.Nombre;
                }
                return nombre;
            }
            set
            {
            }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }

        public string ImporteRender
        {
            // Uses group separators and two decimals, so 1234.5 gives "1,234.50" under a culture
            // with comma grouping and a point decimal.
            get { return Importe.ToString("#,##0.00"); }
            set
            {
            }
        }

    }

    public class ListaCotizadorOtrasOpcionesDetalle : ObservableCollection<CotizadorOtrasOpcionesDetalle>
    {
        public ListaCotizadorOtrasOpcionesDetalle() : base() { }
    }
}
