/*
 * Defines the data-contract shapes for a CartaPorte location: a location with station type and
 * distance that points to an origin, a destination and an address, which DataContractSerializer
 * can write and read. Only members marked DataMember take part, so the back reference from a
 * location to its ComplementoCartaPorte is left out.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core.CartaPorte
{
    [DataContract]
    public class CartaPorteUbicacion
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_TipoEstacion TipoEstacion { get; set; }
        [DataMember]
        public decimal Distancia { get; set; }
        /// <summary>
        /// Origen and Destino are separate references that stay null until set, and nothing here
        /// requires either one.
        /// </summary>
        [DataMember]
        public CartaPorteUbicacionOrigen Origen { get; set; }
        [DataMember]
        public CartaPorteUbicacionDestino Destino { get; set; }
        [DataMember]
        public CartaPorteUbicacionDomicilio Domicilio { get; set; }
        /// <summary>
        /// Not a DataMember, so serialization skips it and it is null after reading; leaving it out
        /// also keeps the location-to-parent cycle out of the serialized graph.
        /// </summary>
        public ComplementoCartaPorte CartaPorte { get; set; }
    }
    [DataContract]
    public class CartaPorteUbicacionOrigen
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string IDOrigen { get; set; }
        [DataMember]
        public string RFCRemitente { get; set; }
        [DataMember]
        public string NombreRemitente { get; set; }
        [DataMember]
        public string NumRegIdTrib { get; set; }
        [DataMember]
        public c_Pais ResidenciaFiscal { get; set; }
        [DataMember]
        public cp_Estacion NumEstacion { get; set; }
        [DataMember]
        public string NombreEstacion { get; set; }
        [DataMember]
        public string NavegacionTrafico { get; set; }
        /// <summary>
        /// Nullable, so a missing departure time stays null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? FechaHoraSalida { get; set; }
    }
    [DataContract]
    public class CartaPorteUbicacionDestino
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string IDDestino { get; set; }
        [DataMember]
        public string RFCDestinatario { get; set; }
        [DataMember]
        public string NombreDestinatario { get; set; }
        [DataMember]
        public string NumRegIdTrib { get; set; }
        [DataMember]
        public c_Pais ResidenciaFiscal { get; set; }
        [DataMember]
        public cp_Estacion NumEstacion { get; set; }
        [DataMember]
        public string NombreEstacion { get; set; }
        [DataMember]
        public string NavegacionTrafico { get; set; }
        /// <summary>
        /// Uses the same nullable pattern as FechaHoraSalida, here for FechaHoraProgLlegada.
        /// </summary>
        [DataMember]
        public DateTime? FechaHoraProgLlegada { get; set; }
    }

    /// <summary>
    /// All address parts are strings, including Estado, Pais and CodigoPostal, with no catalog
    /// lookup here.
    /// </summary>
    [DataContract]
    public class CartaPorteUbicacionDomicilio
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Calle { get; set; }
        [DataMember]
        public string NumeroExterior { get; set; }
        [DataMember]
        public string NumeroInterior { get; set; }
        [DataMember]
        public string Colonia { get; set; }
        [DataMember]
        public string Localidad { get; set; }
        [DataMember]
        public string Referencia { get; set; }
        [DataMember]
        public string Municipio { get; set; }
        [DataMember]
        public string Estado { get; set; }
        [DataMember]
        public string Pais { get; set; }
        [DataMember]
        public string CodigoPostal { get; set; }
    }
}
