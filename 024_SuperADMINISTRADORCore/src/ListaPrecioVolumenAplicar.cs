 
/*
 * Groups a line id, article id, Kilos and two decimal prices; nothing here checks PrecioAplicar
 * against PrecioMinimo.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ListaPrecioVolumenAplicar
    {
        #region Atributos
		public int IdLinea
			{
				get;set;

			}

			public long IdArticulo
			{
				get;set;

			}

			public decimal Kilos
			{
				get;set;

			}

			public decimal PrecioAplicar
			{
				get;set;

			}

			public decimal PrecioMinimo
			{
				get;set;

			}
        #endregion 
    }
}
