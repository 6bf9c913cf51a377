/*
 * Holds one concept line of twelve monthly decimal amounts plus an annual total, gathered by
 * ListaCostodeProduccionPorMesAnualizado. TotalAnual is its own stored field and is never summed
 * from Mes1 to Mes12. A caller that sets Mes1 = 10 and Mes2 = 5 still reads TotalAnual = 0 until
 * it assigns 15 itself.
 */
namespace SuperADMINISTRADOR.Core {
    public class CostodeProduccionPorMesAnualizado {
        #region Campos
			private int _id;
			private int _clave;
			private string _concepto;
			private decimal _mes1;
			private decimal _mes2;
			private decimal _mes3;
			private decimal _mes4;
			private decimal _mes5;
			private decimal _mes6;
			private decimal _mes7;
			private decimal _mes8;
			private decimal _mes9;
			private decimal _mes10;
			private decimal _mes11;
			private decimal _mes12;
			private decimal _totalAnual;

        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public CostodeProduccionPorMesAnualizado() { }
        /// <summary>
        /// Contructor por CostodeProduccionPorMesAnualizado
        /// </summary>
        public CostodeProduccionPorMesAnualizado(int clave) {
            // Assigns through the property setter, which stores the value in _clave unchanged; Id
            // and every month stay at zero and Concepto at null.
            Clave = clave;
        }
        #endregion

        #region Propiedades
        public int Id { get { return _id; } set { _id = value; } }

        public int Clave { get { return _clave; } set { _clave = value; } }


        public string Concepto { get { return _concepto; } set { _concepto = value; } }


        /// <summary>
        /// Months are separate properties, not an array, so code that walks all twelve must name
        /// Mes1 through Mes12 one by one.
        /// </summary>
        public decimal Mes1 { get { return _mes1; } set { _mes1 = value; } }


        public decimal Mes2 { get { return _mes2; } set { _mes2 = value; } }


        public decimal Mes3 { get { return _mes3; } set { _mes3 = value; } }


        public decimal Mes4 { get { return _mes4; } set { _mes4 = value; } }


        public decimal Mes5 { get { return _mes5; } set { _mes5 = value; } }


        public decimal Mes6 { get { return _mes6; } set { _mes6 = value; } }


        public decimal Mes7 { get { return _mes7; } set { _mes7 = value; } }


        public decimal Mes8 { get { return _mes8; } set { _mes8 = value; } }


        public decimal Mes9 { get { return _mes9; } set { _mes9 = value; } }


        public decimal Mes10 { get { return _mes10; } set { _mes10 = value; } }


        public decimal Mes11 { get { return _mes11; } set { _mes11 = value; } }


        public decimal Mes12 { get { return _mes12; } set { _mes12 = value; } }


        public decimal TotalAnual { get { return _totalAnual; } set { _totalAnual = value; } }
        #endregion
    } // !class (CostodeProduccionPorMesAnualizado)
} // !namespace (SuperADMINISTRADOR.Core)
