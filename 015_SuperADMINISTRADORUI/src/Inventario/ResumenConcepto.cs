/*
 * Holds one summary row per concept: an id, a key, a description, a record count and an amount,
 * each a plain get/set property over its own private field, plus a read-only text form of the
 * amount for display.
 */
namespace SuperADMINISTRADOR.UI.Inventario
{
    public class ResumenConcepto
    {
        long _idCon = 0;
        int _cuentaCon = 0;
        string _descripcionCon = null;
        int _registrosCon = 0;
        decimal _importeCon = 0;

        public long Id
        {
            get { return _idCon; }
            set
            {
                _idCon = value;
            }
        }

        /// <summary>
        /// The key is stored in the field _cuentaCon.
        /// </summary>
        public int ConceptoClave
        {
            get { return _cuentaCon; }
            set
            {
                _cuentaCon = value;
            }
        }

        public string Descripcion
        {
            get { return _descripcionCon; }
            set
            {
                _descripcionCon = value;
            }
        }

        public int Registros
        {
            get { return _registrosCon; }
            set
            {
                _registrosCon = value;
            }
        }

        public decimal Importe
        {
            get { return _importeCon; }
            set
            {
                _importeCon = value;
            }
        }
        /// <summary>
        /// Formats with thousands grouping and exactly two decimals in the current culture, for
        /// example 1234.5 gives "1,234.50" and 0 gives "0.00".
        /// </summary>
        public string ImporteRender
        {
            get { return  _importeCon.ToString("#,##0.00"); }
        }
    }

}
