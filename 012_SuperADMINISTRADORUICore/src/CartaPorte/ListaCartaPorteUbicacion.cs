/*
 * Defines the data contracts for a transport complement: a root record holding trip-wide
 * attributes, the list of locations, the goods and the transport figure. The figure groups
 * operators, owners, lessees and notified parties, each with its own address record. Only members
 * marked DataMember take part in DataContract serialization, so the owner, lessee and notified
 * lists and every back-link from a party to its figure are kept in memory only. The Lista* classes
 * are ObservableCollection subclasses so bound views see items added or removed.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core.CartaPorte
{
    /// <summary>
    /// No constructor assigns anything, so Ubicaciones, Mercancias and FiguraTransporte stay null
    /// until a caller or the deserializer sets them; DataContract deserialization does not run
    /// constructors.
    /// </summary>
    [DataContract]
    public class ComplementoCartaPorte
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public Boolean TranspInternac { get; set; }
        
        [DataMember]
        public String EntradaSalidaMerc { get; set; }

        [DataMember]
        public cp_CveTransporte ViaEntradaSalida { get; set; }

        /// <summary>
        /// Held as decimal, so distances keep exact decimal fractions without binary rounding.
        /// </summary>
        [DataMember]
        public decimal TotalDistRec { get; set; }

        [DataMember]
        public ListaCartaPorteUbicacion Ubicaciones { get; set; }

        [DataMember]
        public CartaPorteMercancias Mercancias { get; set; }

        [DataMember]
        public CartaPorteFiguraTransporte FiguraTransporte { get;  set; }
        
        [DataMember]
        public string IdCCP { get; set; }
        
        [DataMember]
        public string RegimenAduanero { get; set; }
        
        [DataMember]
        public string RegistroISTMO { get; set; }
        
        [DataMember]
        public string UbicacionPoloOrigen { get; set; }
        
        [DataMember]
        public string UbicacionPoloDestino { get; set; }
    }

    /// <summary>
    /// Only Id, CveTransporte and Operadores carry DataMember, so DataContract serialization writes
    /// just those and leaves the other three lists null after a round trip.
    /// </summary>
    [DataContract]
    public class CartaPorteFiguraTransporte
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public cp_CveTransporte CveTransporte { get; set; }

        [DataMember]
        public ListaCartaPorteOperador Operadores { get; set; }

        public ListaCartaPortePropietario Propietarios { get; set; }

        public ListaCartaPorteArrendatario Arrendatarios { get; set; }

        public ListaCartaPorteNotificado Notificados { get; set; }
    }

    /// <summary>
    /// ResidenciaFiscalOperador is a c_Pais object rather than a code string, and Domicilio is the
    /// shared address contract.
    /// </summary>
    [DataContract]
    public class CartaPorteOperador
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public string RFCOperador { get; set; }

        [DataMember]
        public string NumLicencia { get; set; }

        [DataMember]
        public string NombreOperador { get; set; }

        [DataMember]
        public string NumRegIdTribOperador { get; set; }

        [DataMember]
        public c_Pais ResidenciaFiscalOperador { get; set; }

        [DataMember]
        public CartaPorteFiguraTransporteDomicilio Domicilio { get; set; }

        /// <summary>
        /// This back-link to the owning figure has no DataMember, so serializing a party does not
        /// walk back to its parent and form a cycle; it is null after deserialization.
        /// </summary>
        public CartaPorteFiguraTransporte CartaPorteFiguraTransporte { get; set;}
    }

    [DataContract]
    public class CartaPortePropietario
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public string RFCPropietario { get; set; }

        [DataMember]
        public string NombrePropietario { get; set; }

        [DataMember]
        public string NumRegIdTribPropietario { get; set; }

        [DataMember]
        public c_Pais ResidenciaFiscalPropietario { get; set; }

        [DataMember]
        public CartaPorteFiguraTransporteDomicilio Domicilio { get; set; }

        /// <summary>
        /// Back-link without DataMember, like the operator's, so it is null after deserialization.
        /// </summary>
        public CartaPorteFiguraTransporte CartaPorteFiguraTransporte { get; set; } 
    }

    [DataContract]
    public class CartaPorteArrendatario
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public string RFCArrendatario { get; set; }

        [DataMember]
        public string NombreArrendatario { get; set; }

        [DataMember]
        public string NumRegIdTribArrendatario { get; set; }

        [DataMember]
        public c_Pais ResidenciaFiscalArrendatario { get; set; }

        [DataMember]
        public CartaPorteFiguraTransporteDomicilio Domicilio { get; set; }

        /// <summary>
        /// Back-link without DataMember, like the operator's, so it is null after deserialization.
        /// </summary>
        public CartaPorteFiguraTransporte CartaPorteFiguraTransporte { get; set; }
    }

    [DataContract]
    public class CartaPorteNotificado
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public string RFCNotificadoo { get; set; }

        [DataMember]
        public string NombreNotificado { get; set; }

        [DataMember]
        public string NumRegIdTribNotificado { get; set; }

        [DataMember]
        public c_Pais ResidenciaFiscalNotificado { get; set; }

        [DataMember]
        public CartaPorteFiguraTransporteDomicilio Domicilio { get; set; }

        /// <summary>
        /// Back-link without DataMember, like the operator's, so it is null after deserialization.
        /// </summary>
        public CartaPorteFiguraTransporte CartaPorteFiguraTransporte { get; set; }    }


    /// <summary>
    /// Address contract shared by all four party types; every part is free text except Pais, which
    /// is a c_Pais object.
    /// </summary>
    [DataContract]
    public class CartaPorteFiguraTransporteDomicilio
    {
        [DataMember]
        public Int32 Id { get; set; }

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
        public c_Pais Pais { get; set; }

        [DataMember]
        public string CodigoPostal { get; set; }
    }



    /// <summary>
    /// The Lista* classes add nothing to ObservableCollection; they give each element type a named
    /// collection type for properties and bindings.
    /// </summary>
    public class ListaCartaPorteUbicacion : ObservableCollection<CartaPorteUbicacion>
    {
    }

    public class ListaCartaPorteOperador : ObservableCollection<CartaPorteOperador>
    {
    }

    public class ListaCartaPortePropietario : ObservableCollection<CartaPortePropietario>
    {
    }

    public class ListaCartaPorteArrendatario : ObservableCollection<CartaPorteArrendatario>
    {
    }

    public class ListaCartaPorteNotificado : ObservableCollection<CartaPorteNotificado>
    {
    }

}
