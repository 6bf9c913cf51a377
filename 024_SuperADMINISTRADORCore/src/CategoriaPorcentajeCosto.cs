/*
 * Pairs an article category with a decimal amount. Categoria stays null and Importe stays 0 until
 * assigned, and nothing links the two.
 */
namespace SuperADMINISTRADOR.Core
{
    public class CategoriaPorcentajeCosto
    {
        private CategoriaArticulo _categoria;
        public CategoriaArticulo Categoria
        {
            set { _categoria = value; }
            get { return _categoria; }
        }

        private decimal _importe;
        public decimal Importe
        {
            set { _importe = value; }
            get { return _importe; }
        }
    }
}
