/*
 * Accumulated quantity of one article for a given company, branch, year and month. IdEmpresa,
 * IdSucursal, Anio, Mes and IdArticulo form the grouping key and Cantidad holds the amount, all
 * stored without validation.
 */
namespace SuperADMINISTRADOR.Core
{
	public class VentaCantidadAcumulada
	{
        private int _idEmpresa;
        private int _idSucursal;
        private int _anio;
        /// <summary>
        /// Mes is an unchecked int, so 0 or 13 are accepted here. However, new DateTime(Anio, Mes,
        /// 1) throws for any value outside 1 to 12.
        /// </summary>
        private int _mes;
        private long _idArticulo;
        private decimal _cantidad;
        
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        
        public long IdArticulo
        {
            get { return _idArticulo; }
            set { _idArticulo = value; }
        }
        
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
	}
}
