/*
 * Holds one discount rule row: a Linea and TipoUsuario pairing with a minimum percentage, a base
 * percentage, a flag for selling below cost, and a link to the owning ControlDescuento. That link
 * has no [DataMember], so it is not serialized and is null after deserialization until code sets
 * it again.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ControlDescuentoDetalle
    {
        #region Atributos

        private int _id;
        private Linea _linea;
        private TipoUsuario _tipoUsuario;
        /// <summary>
        /// Neither percentage is range-checked, and a minimum above the base is accepted as stored.
        /// </summary>
        private decimal _porcentajeMinimo;
        private decimal _porcentajeBase;
        private bool _puedeVenderBajoCosto;
        private ControlDescuento _controlDescuento;

        #endregion
        #region Propiedades
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public Linea Linea { get { return _linea; } set { _linea = value; } }
        [DataMember]
        public TipoUsuario TipoUsuario { get { return _tipoUsuario; } set { _tipoUsuario = value; } }
        [DataMember]
        public decimal PorcentajeMinimo { get { return _porcentajeMinimo; } set { _porcentajeMinimo = value; } }
        [DataMember]
        public decimal PorcentajeBase { get { return _porcentajeBase; } set { _porcentajeBase = value; } }
        [DataMember]
        public bool PuedeVenderBajoCosto { get { return _puedeVenderBajoCosto; } set { _puedeVenderBajoCosto = value; } }
        public ControlDescuento ControlDescuento { get { return _controlDescuento; } set { _controlDescuento = value; } } 
        #endregion
    }
}
