using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Constancia
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot(ElementName = "retenciones:Periodo")]
    public class Periodo
    {
        /// <summary>
        /// All three values are strings, written as the Ejerc, MesFin and MesIni attributes. This
        /// class does not check the month range.
        /// </summary>
        private string _mesIni;
        private string _mesFin;
        private string _ejerc;

        /// <summary>
        /// Requerida. Atributo condicional para registrar el ejercicio al que corresponde el
        /// DPAISR, conforme el artículo 84 de la LIF vigente.
        /// </summary>
        [XmlAttribute("Ejerc")]
        public string Ejerc { get { return _ejerc; } set { _ejerc = value; } }
        /// <summary>
        /// Requerida. Atributo requerido para registrar el mes del último periodo por el que se
        /// realizó la retención y pago de Intereses, conforme el artículo 87 último párrafo de la LISR vigente.
        /// </summary>
        [XmlAttribute("MesFin")]
        public string MesFin { get { return _mesFin; } set { _mesFin = value; } }
        /// <summary>
        /// Requerida. Atributo condicional para registrar el mes inicial del periodo por el que
        /// se realizó la retención y pago de Intereses.
        /// </summary>
        [XmlAttribute("MesIni")]
        public string MesIni { get { return _mesIni; } set { _mesIni = value; } }
    }
}
