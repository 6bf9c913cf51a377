/*
 * Holds the required entity type of a payment request. The root and element names passed to
 * XmlSerializer include the detallista: prefix as literal text.
 */
using System;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    /// <summary>
    /// Cara. Sop.Pag.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("detallista:requestForPaymentIdentification")]
    public class requestForPaymentIdentification
    {
        private string _entityType;

        /// <summary>
        /// Requerido
        /// </summary>
        [System.Xml.Serialization.XmlElement("detallista:entityType")]
        public string EntityType { get { return _entityType; } set { _entityType = value; } }
    }
}
