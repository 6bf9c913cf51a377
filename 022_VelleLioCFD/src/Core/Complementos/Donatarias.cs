/*
 * Serializable Donatarias element with four string attributes, rooted in the namespace named in
 * its XmlRoot. The parameterless constructor leaves every value null for XmlSerializer. The second
 * constructor fills the values and builds the legend: a fixed Spanish notice replaces a null or
 * empty legend, and esCovid then appends a suffix.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos
{
    [Serializable, XmlRoot(ElementName = "Donatarias", Namespace = "http://www.sat.gob.mx/donat")]
    public class Donatarias : BaseEntity
    {
        private string _version;
        private string _numeroAutorizacion;
        private string _fechaAutorizacion;
        private string _leyenda;

        [XmlAttribute("version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// NumeroAutorizacion is written under the attribute name noAutorizacion, so the XML name
        /// differs from the property name.
        /// </summary>
        [XmlAttribute("noAutorizacion")]
        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value; }
        }

        [XmlAttribute("fechaAutorizacion")]
        public string FechaAutorizacion
        {
            get { return _fechaAutorizacion; }
            set { _fechaAutorizacion = value; }
        }

        [XmlAttribute("leyenda")]
        public string Leyenda
        {
            get { return _leyenda; }
            set { _leyenda = value; }
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to create instances when reading XML;
        /// this one leaves all four values null.
        /// </summary>
        public Donatarias()
        {
            
        }

        public Donatarias(string version, string numeroAutorizacion, string fecha, string leyenda = "",
            bool esCovid = false)
        {
            Version = version;
            NumeroAutorizacion = numeroAutorizacion;
            FechaAutorizacion = fecha;
            // IsNullOrEmpty sends both null and "" to the fixed notice, while a legend made only
            // of spaces is kept as given.
            if (string.IsNullOrEmpty(leyenda))
            {
                Leyenda =
                    "Este comprobante ampara un donativo, el cual será destinado por la donataria a los fines propios de su objeto social. En el caso de que los bienes donados hayan sido deducidos previamente para los efectos del impuesto sobre la renta, este donativo no es deducible. La reproducción no autorizada de este comprobante constituye un delito en los términos de las disposiciones fiscales.";
            }
            else
            {
                Leyenda = leyenda;
            }

            // The suffix is added after the legend is chosen, so it applies to either text:
            // leyenda "ABC" with esCovid true gives "ABC COVID-19".
            if (esCovid)
            {
                Leyenda = Leyenda + " COVID-19";
            }
        }
    }
}
