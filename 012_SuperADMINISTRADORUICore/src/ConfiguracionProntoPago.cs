/*
 * Holds an id and two decimal percentages, PorcentajeSaldo and PorcentajeMargen, as a plain object
 * with no change notification.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionProntoPago
    {
        #region Atributos
        private int _id;
        /// <summary>
        /// No range or scale is enforced here, so 5 and 0.05 are both accepted; callers must agree
        /// on which form is meant.
        /// </summary>
        private decimal _porcentajeSaldo;
        private decimal _porcentajeMargen;
        #endregion

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public decimal PorcentajeSaldo
        {
            get
            {
                return _porcentajeSaldo;
            }
            set
            {
                _porcentajeSaldo = value;
            }
        }

        public decimal PorcentajeMargen
        {
            get
            {
                return _porcentajeMargen;
            }
            set
            {
                _porcentajeMargen = value;
            }
        }
    }
}
