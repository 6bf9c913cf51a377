/*
 * Pairs a new account id with a current account id under a record id, with an optional display
 * object for the current account; all four properties are serialized.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CatalogoNuevoActual
    {
        private int _id;
        private int _idCuentaNueva;
        private int _idCuentaActual;

        /// <summary>
        /// Set separately from IdCuentaActual; nothing keeps this object and that id in agreement.
        /// </summary>
        private CuentaContableCombo _cuentaContableComboActual;

        public CatalogoNuevoActual()
        {

        }

        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }


        [DataMember]
        public int IdCuentaNueva
        {
            get { return this._idCuentaNueva; }
            set { this._idCuentaNueva = value; }
        }

        [DataMember]
        public int IdCuentaActual
        {
            get { return this._idCuentaActual; }
            set { this._idCuentaActual = value; }
        }

        [DataMember]
        public CuentaContableCombo CuentaContableComboActual
        {
            get { return this._cuentaContableComboActual; }
            set { this._cuentaContableComboActual = value; }
        }
    }
}
