using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    /// <summary>
    /// Datos del emisor que la addenda InformacionAdicionalPuntoDeVenta lleva para el formato impreso y que el CFDI no
    /// tiene (nodo Emisor): CURP, página de internet, teléfonos y eslogan. Los llenan el servicio web de documentos y las
    /// compras impresas.
    /// </summary>
    [Serializable]
    public class Emisor
    {
        [XmlAttribute("curp")]
        public string Curp { get; set; }

        [XmlAttribute("internet")]
        public string Internet { get; set; }

        [XmlAttribute("telefono")]
        public string Telefono { get; set; }

        [XmlAttribute("telefonoDomicilioExpedicion")]
        public string TelefonoDomicilioExpedicion { get; set; }

        [XmlAttribute("eslogan")]
        public string Eslogan { get; set; }
    }
}
