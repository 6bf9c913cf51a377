/*
 * Payment-method catalog entry carried as a data contract: an int Id, a string Clave and a display
 * Nombre, all settable without checks.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region MetodoPagoSAT
    [DataContract]
    public class MetodoPagoSAT
    {
        #region Atributos
        private int _id;
        /// <summary>
        /// Clave is a string rather than an int like Id, so codes with leading zeros such as "01"
        /// keep them.
        /// </summary>
        private string _clave;
        private string _nombre;
        #endregion
        #region Constructor
        /// <summary>
        /// Leaves Id at 0 and Clave and Nombre null.
        /// </summary>
        public MetodoPagoSAT()
        {
        }
        #endregion
        #region Propiedades
        /// <summary>
        /// Id del método de pago
        /// </summary>
        [DataMember]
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
        /// <summary>
        /// Clave del método de pago
        /// </summary>
        [DataMember]
        public string Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }
        /// <summary>
        /// Nombre del método de pago
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
        #endregion
    }
    #endregion
}
