/*
 * Holds two data types for invoice complements. t_Ubicacion is an address whose properties
 * XmlSerializer writes as attributes of one element. ImpuestoRetencionLocal is a plain
 * rate-and-amount pair for a local withholding. In t_Ubicacion, null properties are omitted from
 * the serialized element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using VelleLio.CFD;
using VelleLio.CFD.Documentos;

namespace VelleLio.CFD.Core
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot("The (DI)_UBICACION")]
    public class t_Ubicacion
    {
        string _calle;
        string _noExterior;
        string _noInterior;
        string _colonia;
        string _localidad;
        string _referencia;
        string _municipio;
        string _estado;
        string _pais;
        string _codigoPostal;

        /// <summary>
        /// Auto-property, so unlike the other address parts it has no named backing field; it still
        /// serializes as the telefono attribute.
        /// </summary>
        [XmlAttribute("telefono")]
        public string Telefono { get; set; }

        [XmlAttribute("calle")]
        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }


        [XmlAttribute("noExterior")]
        public string NoExterior
        {
            get { return _noExterior; }
            set { _noExterior = value; }
        }

        [XmlAttribute("noInterior")]
        public string NoInterior
        {
            get { return _noInterior; }
            set { _noInterior = value; }
        }

        [XmlAttribute("colonia")]
        public string Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }

        [XmlAttribute("localidad")]
        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }

        [XmlAttribute("referencia")]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [XmlAttribute("municipio")]
        public string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        [XmlAttribute("estado")]
        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [XmlAttribute("pais")]
        public string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        [XmlAttribute("codigoPostal")]
        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }
    }

    /// <summary>
    /// Carries a withholding rate and amount as decimals with no XML mapping attributes; Importe is
    /// stored as given and is not computed from Tasa.
    /// </summary>
    public class ImpuestoRetencionLocal
    {
        decimal _importe;

        decimal _tasa;

        public decimal Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
