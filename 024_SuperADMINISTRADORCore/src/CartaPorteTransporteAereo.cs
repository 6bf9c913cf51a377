/*
 * Carries a shipment's air-transport fields as a flat data contract: permit type and number,
 * aircraft registration, insurer and policy, guide number, contract place, and carrier and shipper
 * identifiers. Every property is a [DataMember] with no validation, so the RFC strings and other
 * codes keep whatever format the caller gave them.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CartaPorteTransporteAereo
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_TipoPermiso PermSCT { get; set; }
        [DataMember]
        public string NumPermisoSCT { get; set; }
        [DataMember]
        public string MatriculaAeroNave { get; set; }
        [DataMember]
        public string NombreAseg { get; set; }
        [DataMember]
        public string NumPolizaSeguro { get; set; }
        [DataMember]
        public string NumeroGuia { get; set; }
        [DataMember]
        public string LugarContrato { get; set; }
        [DataMember]
        public string RFCTransportista { get; set; }
        [DataMember]
        public cp_CodigoTransporteAereo CodigoTransportista { get; set; }
        [DataMember]
        public string RFCEmbarcador { get; set; }
        [DataMember]
        public string NumRegIdTribEmbarc { get; set; }
        [DataMember]
        public c_Pais ResidenciaFiscalEmbarc { get; set; }
        [DataMember]
        public string NombreEmbarcador { get; set; }
    }
}
