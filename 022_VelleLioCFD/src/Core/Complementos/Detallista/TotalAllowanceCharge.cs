/*
 * Maps a TotalAllowanceCharge element with an allowanceOrChargeType attribute plus
 * specialServicesType and Amount child elements. All three are strings, with no parsing.
 */
namespace VelleLio.CFD.Core.Complementos.Detallista
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    [XmlRoot(ElementName = "detallista:TotalAllowanceCharge")]
    [System.Serializable]
    public partial class TotalAllowanceCharge
    {
        private string _allowanceOrChargeType;

        private string _specialServicesType;

        private string _amount;

        /// <summary>
        /// This property is written as an attribute on the element itself, while the next two
        /// properties become child elements.
        /// </summary>
        [XmlAttribute("allowanceOrChargeType")]
        public string AllowanceOrChargeType
        {
            get { return _allowanceOrChargeType; }
            set { _allowanceOrChargeType = value; }
        }

        [XmlElement("detallista:specialServicesType")]
        public string SpecialServicesType
        {
            get { return _specialServicesType; }
            set { _specialServicesType = value; }
        }

        /// <summary>
        /// Amount is held as text, so its formatting, such as decimal places, is exactly what the
        /// caller assigned.
        /// </summary>
        [XmlElement("detallista:Amount")]
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
    }
}
