/*
 * Serializable set of three discount percentages, for clients, sales and jobs, each a DataMember
 * decimal with a plain get/set.
 */
using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PorcentajeDescuento
    {
        #region Atributos
        /// <summary>
        /// None of the three has a range check, so negative values or values above 100 are
        /// accepted. Whether 10 means ten percent or a factor is not fixed by this class.
        /// </summary>
        private decimal _porcentajeClientes;

        private decimal _porcentajeVentas;

        private decimal _porcentajeTrabajos;
        #endregion

        #region Propiedades
        [DataMember]
        public decimal PorcentajeClientes
        {
            get { return _porcentajeClientes; }
            set { _porcentajeClientes = value; }
        }
        [DataMember]
        public decimal PorcentajeVentas
        {
            get { return _porcentajeVentas; }
            set { _porcentajeVentas = value; }
        }
        [DataMember]
        public decimal PorcentajeTrabajos
        {
            get { return _porcentajeTrabajos; }
            set { _porcentajeTrabajos = value; }
        }
        #endregion
    }
}
