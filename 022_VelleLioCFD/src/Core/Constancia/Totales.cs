/*
 * Maps the retenciones Totales element: four amount attributes, each a string written as given,
 * plus a list of ImpRetenidos entries. No totals are computed or checked here, so the amounts and
 * the list are only as consistent as the caller makes them.
 */
namespace VelleLio.CFD.Core.Constancia
{
    #region Namespaces


    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Representa el elemento Totales
    /// </summary>
    [XmlRoot(ElementName = "retenciones:Totales")]
    [System.Serializable]
    public partial class Totales
    {
        private string _montoTotOperacion;

        private string _montoTotGrav;

        private string _montoTotExent;

        private string _montoTotRet;

        /// <summary>
        /// The list has no initializer and starts null, so a caller must assign a list before
        /// adding entries.
        /// </summary>
        private List<ImpRetenidos> _impRetenidos;

        [XmlAttribute("MontoTotRet")]
        public string MontoTotRet
        {
            get { return _montoTotRet; }
            set { _montoTotRet = value; }
        }

        [XmlAttribute("MontoTotExent")]
        public string MontoTotExent
        {
            get { return _montoTotExent; }
            set { _montoTotExent = value; }
        }

        [XmlAttribute("MontoTotGrav")]
        public string MontoTotGrav
        {
            get { return _montoTotGrav; }
            set { _montoTotGrav = value; }
        }

        [XmlAttribute("MontoTotOperacion")]
        public string MontoTotOperacion
        {
            get { return _montoTotOperacion; }
            set { _montoTotOperacion = value; }
        }

        /// <summary>
        /// Because this property has no XmlElement attribute, XmlSerializer writes it as a wrapper
        /// element named ImpRetenidos with one child per entry. A null list is left out entirely.
        /// </summary>
        public List<ImpRetenidos> ImpRetenidos
        {
            get { return _impRetenidos; }
            set { _impRetenidos = value; }
        }
    }
}
