/*
 * Serializable types for a VelleLio addenda: Otros is a named List of Otro items, and Moneda keeps
 * six string values, each written as an XML attribute. Nothing is parsed or checked, so any text
 * set is written unchanged, and a null value drops its attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    /// <summary>
    /// Empty subclass that gives List&lt;Otro&gt; its own type name and adds no behavior.
    /// </summary>
    [Serializable]
    public class Otros : List<Otro>
    {
    }

    [Serializable, XmlRoot("The (DI)_MONEDA")]
    public class Moneda
    {
        private string _tipoCambio;
        private string _nombre;
        private string _textoCentavos;
        private string _clave;
        private string _totalLetra;
        private string _tipoMoneda;

        /// <summary>
        /// TipoCambio is a string, so "17.5" and "17.50" serialize as different text; no numeric
        /// normalization happens here.
        /// </summary>
        [XmlAttribute("tipoCambio")]
        public string TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [XmlAttribute("nombre")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [XmlAttribute("textoCentavos")]
        public string TextoCentavos
        {
            get { return _textoCentavos; }
            set { _textoCentavos = value; }
        }

        [XmlAttribute("clave")]
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [XmlAttribute("totalLetra")]
        public string TotalLetra
        {
            get { return _totalLetra; }
            set { _totalLetra = value; }
        }

        [XmlAttribute("tipoMoneda")]
        public string TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }
    }
}
