/*
 * Serializable types for the ComercioExterior complement: Receptor holds two string attributes and
 * a Domicilio child element, and DescripcionesEspecificas holds four string attributes.
 * ListDescripcionesEspecificas collects these.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.ComercioExterior
{
    [Serializable, XmlRoot(ElementName = "Receptor")]
    public class Receptor
    {
        [XmlAttribute("Curp")]
        public string Curp { get; set; }

        [XmlAttribute("NumRegIdTrib")]
        public string NumRegIdTrib { get; set; }

        //Nodo que expresa la descripción del domicilio Fiscal del cliente.
        public Domicilio Domicilio { get; set; }
    }

    [Serializable, XmlRoot(ElementName = "DescripcionesEspecificas")]
    public class DescripcionesEspecificas
    {
        [XmlAttribute("Marca")]
        public string Marca { get; set; }

        [XmlAttribute("Modelo")]
        public string Modelo { get; set; }

        [XmlAttribute("SubModelo")]
        public string SubModelo { get; set; }

        [XmlAttribute("NumeroSerie")]
        public string NumeroSerie { get; set; }
    }

    /// <summary>
    /// As an ObservableCollection, this list raises change notifications when descriptions are
    /// added or removed.
    /// </summary>
    public class ListDescripcionesEspecificas : System.Collections.ObjectModel.ObservableCollection<DescripcionesEspecificas>
    {

    }
}
