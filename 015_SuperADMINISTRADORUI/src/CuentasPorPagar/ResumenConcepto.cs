/*
 * Holds one summary row for a payable concept: id, key, description, record count and amount.
 * ImporteRender gives that amount as display text.
 */
namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public class ResumenConcepto
    {
		private long _idCon;
		private int _cuentaCon;
		private string _descripcionCon; 
		private int _registrosCon;
		private decimal _importeCon;

		public long Id
		{
			get { return _idCon; }
			set { _idCon = value; }
		}
		public int ConceptoClave
		{
			get { return _cuentaCon; }
			set { _cuentaCon = value; }
		}
		public string Descripcion
		{
			get { return _descripcionCon; }
			set { _descripcionCon = value; }
		}
		public int Registros
		{
			get { return _registrosCon; }
			set { _registrosCon = value; }
		}
		public decimal Importe
		{
			get { return _importeCon; }
			set { _importeCon = value; }
		}

        /// <summary>
        /// Read-only text form of Importe, with group separators and exactly two decimals. Under a
        /// culture that groups with commas, 1234.5 becomes "1,234.50" and 0 becomes "0.00".
        /// </summary>
        public string ImporteRender
        {
            get { return _importeCon.ToString("#,##0.00"); }
        }
    }
}
