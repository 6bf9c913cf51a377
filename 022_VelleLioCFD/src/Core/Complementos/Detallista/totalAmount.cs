/*
 * Keeps the required total Amount as a string. The root and element names given to XmlSerializer
 * include the detallista: prefix as literal text.
 */
using System;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    /// <summary>
    /// Cara. Sop.Pag.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("detallista:totalAmount")]
    public class totalAmount
    {
        private string _amount;

        /// <summary>
        /// Requerido
        /// </summary>
        [System.Xml.Serialization.XmlElement("detallista:Amount")]
        public string Amount { get { return _amount; } set { _amount = value; } }
    }
}
