/*
 * Links one invited user to a task and records whether it was sent to the screen. Id, Invitado and
 * EnviadoPantalla are DataMembers. The back-reference Tarea is not, so serializing a task does not
 * recurse from its invitees back into it, and Tarea is null in a deserialized copy.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TareaInvitado
    {
        #region Propiedades basicas

        private int _id;
        private UsuarioDTO _invitado;
        private bool _enviadoPantalla;
        private Tarea _tarea;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public UsuarioDTO Invitado
        {
            get { return _invitado; }
            set { _invitado = value; }
        }

        [DataMember]
        public bool EnviadoPantalla
        {
            get { return _enviadoPantalla; }
            set { _enviadoPantalla = value; }
        }

        /// <summary>
        /// Back-reference to the owning task; the caller must set it, since adding to
        /// Tarea.Invitados does not.
        /// </summary>
        public Tarea Tarea
        {
            get { return _tarea; }
            set { _tarea = value; }
        }

        #endregion
    }
}
