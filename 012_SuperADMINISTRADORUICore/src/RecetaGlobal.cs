/*
 * Plain summary row with a fixed Detalle label and a formatted count for display; setters only
 * store values.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class RecetaGlobal
    {
        private string _sucursal;
        private string _serie;
        private int _totalRecetas;

        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }

        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public int TotalRecetas
        {
            get { return _totalRecetas; }
            set { _totalRecetas = value; }
        }

        public string Detalle
        {
            // Returns the same text whatever the row holds.
            get { return "Ver Detalle"; }
        }

        public string TotalRecetasRender
        {
            // Whole number with grouping: 12345 gives 12,345.
            get { return TotalRecetas.ToString("#,##0"); }
        }
    }
}
