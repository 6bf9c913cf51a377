/*
 * Describes a postal address for XmlSerializer as ten string values, each written as an attribute
 * of a Domicilio element under the capitalized name given in its XmlAttribute. No value is
 * validated, formatted or required here. A property left null is omitted from the output, while an
 * empty string yields an empty attribute, so callers control which attributes appear by choosing
 * between null and empty.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.ComercioExterior
{
    [Serializable]
    [XmlRoot("Domicilio")]
    public class Domicilio
    {
        private string _calle;
        private string _noExterior;
        private string _noInterior;
        private string _colonia;
        private string _localidad;
        private string _referencia;
        private string _municipio;
        private string _estado;
        private string _pais;
        /// <summary>
        /// CodigoPostal is a string, so leading zeros in a code such as 01000 are kept, which an
        /// integer type would drop.
        /// </summary>
        private string _codigoPostal;

        [XmlAttribute("Calle")]
        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }

        /// <summary>
        /// NoExterior is a string, as is NoInterior, so mixed values such as 12-B are stored
        /// exactly as given.
        /// </summary>
        [XmlAttribute("NoExterior")]
        public string NoExterior
        {
            get { return _noExterior; }
            set { _noExterior = value; }
        }

        [XmlAttribute("NoInterior")]
        public string NoInterior
        {
            get { return _noInterior; }
            set { _noInterior = value; }
        }

        [XmlAttribute("Colonia")]
        public string Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }

        [XmlAttribute("Localidad")]
        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }

        /// <summary>
        /// Referencia is free text set beside the structured fields; nothing here links it to them.
        /// </summary>
        [XmlAttribute("Referencia")]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [XmlAttribute("Municipio")]
        public string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        [XmlAttribute("Estado")]
        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [XmlAttribute("Pais")]
        public string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        [XmlAttribute("CodigoPostal")]
        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal= value; }
        }
    }
}
