using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    /// <summary>
    /// Persona a la que se embarca la mercancía (nodo PersonaEmbarcar de la addenda InformacionAdicionalPuntoDeVenta).
    /// </summary>
    [Serializable]
    public class PersonaEmbarcar
    {
        [XmlAttribute("rfc")]
        public string Rfc { get; set; }

        [XmlAttribute("nombre")]
        public string Nombre { get; set; }

        public t_Ubicacion Domicilio { get; set; }
    }
}
