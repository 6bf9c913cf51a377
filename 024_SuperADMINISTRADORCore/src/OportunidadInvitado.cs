using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Almacena la referencia de los usuarios invitados a participar en una oportunidad
    /// de venta.  Estos usuarios tienen acceso de solo consulta a la oportunidad.
    /// </summary>    
    [DataContract]
    public class OportunidadInvitado
    {
        #region Variables Locales
        /// <summary>
        /// Backing fields; only Id and Invitado are data members.
        /// </summary>
        int _id;
        UsuarioDTO _invitado;
        Oportunidad _oportunidad;
        #endregion

        #region Constructor
        public OportunidadInvitado() 
        {
        }
        #endregion

        #region Props
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// User who is given read-only access to the opportunity.
        /// </summary>
        [DataMember]
        public UsuarioDTO Invitado { get { return _invitado; } set { _invitado = value; } }

        /// <summary>
        /// Back-reference to the opportunity. It is not a data member, so it arrives as null on the
        /// other side of the service and must be set again by the receiver.
        /// </summary>
        public Oportunidad Oportunidad { get { return _oportunidad; } set { _oportunidad = value; } }
        #endregion
    }
}
