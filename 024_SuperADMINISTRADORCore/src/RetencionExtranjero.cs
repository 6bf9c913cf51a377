/*
 * Holds an Id and two free-text fields, NumRegIdTrib and NomDenRazSocR, all serialized as data
 * members. The class does not check length, format or null, so whatever is set is written as is.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RetencionExtranjero
    {
        #region Miembros
        private int _id;
        private string _numRegIdTrib;
        private string _nomDenRazSocR;
        #endregion

        #region Constructor
        public RetencionExtranjero()
        { }
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string NumRegIdTrib
        {
            get { return _numRegIdTrib; }
            set { _numRegIdTrib = value; }
        }
        [DataMember]
        public string NomDenRazSocR
        {
            get { return _nomDenRazSocR; }
            set { _nomDenRazSocR = value; }
        }
        #endregion

    }
}
