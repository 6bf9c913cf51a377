/*
 * Groups a grossAmount and a netAmount; they are written as GrossAmount and NetAmount elements
 * named after the properties, and either one is omitted when null.
 */
using System;
using System.Xml.Serialization;


namespace VelleLio.CFD.Core.Addendas.Wellario
{
    [Serializable]
    [XmlRoot(ElementName = "totalLineAmount")]
    public class totalLineAmount
    {
        private grossAmount _grossAmount;
        private netAmount _netAmount;

        public grossAmount GrossAmount
        {
            get { return _grossAmount; }
            set { _grossAmount = value; }
        }

        public netAmount NetAmount
        {
            get { return _netAmount; }
            set { _netAmount = value; }
        }       
    }
}
