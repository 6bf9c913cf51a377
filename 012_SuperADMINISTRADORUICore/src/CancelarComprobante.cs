/*
 * Carries the options for cancelling a voucher: a SAT cancellation reason id, a substitution UUID,
 * a zero-cancel flag and free-text observations. It does not derive from PropertyChange, so its
 * setters only store values and make no change-notification calls.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{

    public class CancelarComprobante
    {
        #region Constructor
        public CancelarComprobante()
        {
        }
        #endregion

        #region propiedades
        private bool _esCancelarCeros;
        private int _idMotivoCancelacionSAT;
        private string _observaciones = string.Empty;
        private string _uuidSustitucion = "";

        [DataMember()]
        public string UuidSustitucion
        {
            // Reads never return null: a null assignment is kept in the field but reported as an
            // empty string. Observaciones has no such guard and returns null if null was assigned.
            get { return _uuidSustitucion ?? ""; }
            set { _uuidSustitucion = value; }
        }

        [DataMember]
        public int IdMotivoCancelacionSAT
        {
            get { return _idMotivoCancelacionSAT; }
            set { _idMotivoCancelacionSAT = value; }
        }

        [DataMember()]
        public bool EsCancelarCeros
        {
            get { return _esCancelarCeros; }
            set { _esCancelarCeros = value; }
        }
        
        [DataMember()]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        #endregion
    }
}
