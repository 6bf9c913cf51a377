/*
 * Models one line of a quote's other options, with an order, a submodule, a currency and an
 * amount. Read-only text forms of these values are exposed for display. SubModuloNombre and
 * MonedaNombre fall back to an empty string when their object is null. ImporteRender formats
 * Importe with group separators and two decimals.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CotizadorSNOtrasOpcionesDetalle : PropertyChange
    {
        private int _id;
        private int _orden;
        private SubModulo _subModulo;
        private Moneda _moneda;
        private decimal _importe;
        public CotizadorSNOtrasOpcionesDetalle() { }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        public SubModulo SubModulo
        {
            get { return _subModulo; }
            set
            {
                _subModulo = value;
                RaisePropertyChange("SubModulo");
            }
        }
        public string SubModuloNombre
        {
            get
            {
                // Starts as an empty string rather than null, so the displayed text is never null
                // when no submodule is set.
                string x = "";
                if (this.SubModulo != null)
                    x = this.SubModulo.Nombre;
                return x;
            }
            // The setter discards any value, so the text always comes from SubModulo.Nombre.
            set
            {

            }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
        public string MonedaNombre
        {
            get
            {
                string x = "";
                // Same null fallback as SubModuloNombre, reading from Moneda instead.
                if (this.Moneda != null)
                    x = this.Moneda.Nombre;
                return x;
            }
            set
            {

            }
        }
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }
        public string ImporteRender
        {
            get
            {
                // "#,##0.00" turns 1234.5 into 1,234.50 and 0 into 0.00; the group and decimal
                // separators follow the current culture.
                return Importe.ToString("#,##0.00");
            }
            // Assignments are ignored; the text depends only on Importe.
            set
            {

            }
        }
        
    }
    public class ListaCotizadorSNOtrasOpcionesDetalle : ObservableCollection<CotizadorSNOtrasOpcionesDetalle> { }
}
