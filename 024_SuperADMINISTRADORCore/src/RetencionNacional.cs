/*
 * Holds recipient data for a national retention: RFCRecep, NomDenRazSocR, CURPR and
 * DomicilioFiscalR as strings, plus an integer Id. All five are DataMembers. Nothing checks format
 * or length, and the empty constructor leaves every string null.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RetencionNacional
    {
        #region Members

        int _id;
		string _rFCRecep;
		string _nomDenRazSocR;
		string _cURPR;
		string _domicilioFiscalR;

        #endregion
        #region Constructor
        public RetencionNacional():base()
        {
        }
        #endregion
        #region Properties
        [DataMember]
		public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
		public string RFCRecep
        {
            get { return _rFCRecep; }
            set { _rFCRecep = value; }
        }
        [DataMember]
		public string NomDenRazSocR
        {
            get { return _nomDenRazSocR; }
            set { _nomDenRazSocR = value; }
        }
        [DataMember]
		public string CURPR
        {
            get { return _cURPR; }
            set { _cURPR = value; }
        }
        [DataMember]
		public string DomicilioFiscalR
        {
            get { return _domicilioFiscalR; }
            set { _domicilioFiscalR = value; }
        }
		#endregion 
    }
}
