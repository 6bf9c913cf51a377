/*
 * Holds a control's identifier and help text as two string properties for data-contract
 * serialization; both start as null and accept any value without checks.
 */
namespace SuperADMINISTRADOR.Web.Controllers
{
  /// <summary>
  /// Only the DataMember-marked properties are serialized, not the backing fields.
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute()]
    class Control
    {
        string _idControl;
        string _ayudaControl;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdControl
        {
            get { return _idControl; }
            set {  _idControl = value; }
        } 
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AyudaControl
        {
            get { return _ayudaControl; }
            set { _ayudaControl= value; }
        }
    }
}
