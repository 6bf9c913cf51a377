/*
 * Holds one bank movement as an id, an ordering number, an amount, a text concept and a date, with
 * plain get/set properties and no validation.
 */
namespace SuperADMINISTRADOR.Core
{


    public class BancoOtroMovimiento
    {

        #region Atributos

        private int _id;

        /// <summary>
        /// Orden is a separate int from Id, so movements can be ordered by it regardless of their
        /// ids; nothing here keeps its values unique.
        /// </summary>
        private int _orden;

        private decimal _importe;

        private string _concepto;

        /// <summary>
        /// Fecha is a non-nullable DateTime, so a movement whose date was never set carries
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime _fecha;

        #endregion

        #region Constructores

        public BancoOtroMovimiento()
        {

        }

        #endregion

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        public System.DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        #endregion
    }
}
