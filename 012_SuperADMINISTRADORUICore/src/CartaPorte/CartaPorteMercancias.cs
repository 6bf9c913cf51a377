/*
 * Data contracts for the goods and transport sections of a Carta Porte, serialized by
 * DataContractSerializer. CartaPorteMercancias is the root. It holds totals, the list of goods and
 * one object for each transport mode: federal road, maritime, air and rail. Each mode nests its
 * own parts, such as vehicle identification and trailers, a rail car and its container, or a ship
 * container. The types only hold data; no property checks or computes anything, so totals are
 * whatever the caller sets. Only properties marked DataMember take part in serialization.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core.CartaPorte
{
    /// <summary>
    /// Root object. The four transport properties are independent of one another, and any of them
    /// can be left null.
    /// </summary>
    [DataContract]
   public class CartaPorteMercancias
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public decimal PesoBrutoTotal { get; set; }
        [DataMember]
        public cp_ClaveUnidadPeso UnidadPeso { get; set; }
        [DataMember]
        public decimal PesoNetoTotal { get; set; }
        /// <summary>
        /// Stored as given and not derived from the number of items in Mercancia.
        /// </summary>
        [DataMember]
        public int NumTotalMercancias { get; set; }
        [DataMember]
        public decimal CargoPorTrasacion { get; set; }
        /// <summary>
        /// A single ListaCartaPorteMercancia holds every goods line.
        /// </summary>
        [DataMember]
        public ListaCartaPorteMercancia Mercancia { get; set; }
        [DataMember]
        public CartaPorteAutoTransporteFederal AutoTransporteFederal { get; set; }
        [DataMember]
        public CartaPorteTransporteMaritimo TransporteMaritimo { get; set; }
        [DataMember]
        public CartaPorteTransporteAereo TransporteAereo { get; set; }
        [DataMember]
        public CartaPorteTransporteFerroviario TransporteFerroviario { get; set; }
    }

    /// <summary>
    /// Rail section: one DerechosDePaso object and one Carro object, not lists.
    /// </summary>
    [DataContract]
    public class CartaPorteTransporteFerroviario
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_TipoDeServicio TipoDeServicio { get; set; }
        [DataMember]
        public string NombreAseg { get; set; }
        [DataMember]
        public string NumPolizaSeguro { get; set; }
        [DataMember]
        public string Concesionario { get; set; }
        [DataMember]
        public CartaPorteDerechoDePaso DerechosDePaso { get; set; }
        [DataMember]
        public CartaPorteCarro Carro { get; set; }
    }
    /// <summary>
    /// A rail car nests at most one container, through its Contenedor property.
    /// </summary>
    [DataContract]
    public class CartaPorteCarro
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_TipoCarro  TipoCarro { get; set; }
        [DataMember]
        public string MatriculaCarro { get; set; }
        [DataMember]
        public string GuiaCarro { get; set; }
        [DataMember]
        public decimal ToneladasNetasCarro { get; set; }
        [DataMember]
        public CartaPorteContenedorCarro Contenedor { get; set; }
    }
    [DataContract]
    public class CartaPorteContenedorCarro
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_Contenedor TipoContenedor { get; set; }
        [DataMember]
        public decimal PesoContenedorVacio { get; set; }
        [DataMember]
        public decimal PesoNetoMercancia { get; set; }
    }
    [DataContract]
    public class CartaPorteDerechoDePaso
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_DerechosDePaso TipoDerechoDePaso { get; set; }
        [DataMember]
        public decimal KilometrajePagado { get; set; }
    }
    /// <summary>
    /// Air section. The transportista and the embarcador each have their own RFC, tax registration
    /// number and c_Pais residence fields.
    /// </summary>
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
        public string CodigoTransportista { get; set; }
        [DataMember]
        public string NumRegIdTribTranspor { get; set; }
        [DataMember]
        public c_Pais  ResidenciaFiscalTranspor { get; set; }
        [DataMember]
        public string NombreTransportista { get; set; }
        [DataMember]
        public string RFCEmbarcador { get; set; }
        [DataMember]
        public string NumRegIdTribEmbarc { get; set; }
        [DataMember]
        public c_Pais ResidenciaFiscalEmbarc { get; set; }
        [DataMember]
        public string NombreEmbarcador { get; set; }

    }
    /// <summary>
    /// Maritime section: vessel data, the shipping agent and one CartaPorteContenedor.
    /// </summary>
    [DataContract]
    public class CartaPorteTransporteMaritimo
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_TipoPermiso PermSCT { get; set; }
        [DataMember]
        public string NumPermisoSCT { get; set; }
        [DataMember]
        public string NombreAseg { get; set; }
        [DataMember]
        public string NumPolizaSeguro { get; set; }
        [DataMember]
        public cp_ConfigMaritima TipoEmbarcacion { get; set; }
        [DataMember]
        public string Matricula { get; set; }
        [DataMember]
        public string MatriculaDMI { get; set; }
        /// <summary>
        /// The year is a plain int with no range check.
        /// </summary>
        [DataMember]
        public int AnioEmbarcacion { get; set; }
        [DataMember]
        public string NombreEmbarc { get; set; }
        [DataMember]
        public c_Pais NacionalidadEmbarc { get; set; }
        [DataMember]
        public decimal UnidadesDeArqBruto { get; set; }
        [DataMember]
        public cp_ClaveTipoCarga TipoCarga { get; set; }
        [DataMember]
        public string NumCertITC { get; set; }
        [DataMember]
        public decimal Eslora { get; set; }
        [DataMember]
        public decimal Manga { get; set; }
        [DataMember]
        public decimal Calado { get; set; }
        [DataMember]
        public string LineaNaviera { get; set; }
        [DataMember]
        public string NombreAgenteNaviero { get; set; }
        [DataMember]
        public string NumAutorizacionNaviero { get; set; }
        [DataMember]
        public string NumViaje { get; set; }
        [DataMember]
        public string NumConocEmbarque { get; set; }
        [DataMember]
        public CartaPorteContenedor Contenedor { get; set; }
    }
    [DataContract]
    public class CartaPorteContenedor
    {
        public int Id { get; set; }
        public string MatriculaContenedor { get; set; }
        public cp_ContenedorMaritimo TipoContenedor { get; set; }
        public string NumPrecinto { get; set; }
    }
    [DataContract]
    public class CartaPorteAutoTransporteFederal
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_TipoPermiso PermSCT { get; set; }
        [DataMember]
        public string NumPermisoSCT { get; set; }
        [DataMember]
        public string NombreAseg { get; set; }
        [DataMember]
        public string NumPolizaSeguro { get; set; }
        [DataMember]
        public CartaPorteIdentificacionVehicular IdentificacionVehicular { get; set; }
        /// <summary>
        /// Trailers are held as a list. Each CartaPorteRemolque can also refer back to this object.
        /// </summary>
        [DataMember]
        public ListaCartaPorteRemolque  Remolques { get; set; }
    }
    [DataContract]
    public class CartaPorteRemolque
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_SubTipoRem SubTipoRem { get; set; }
        [DataMember]
        public string Placa { get; set; }
        /// <summary>
        /// No DataMember here, so the serializer skips this back-reference and a trailer inside
        /// Remolques does not write its parent again.
        /// </summary>
        public CartaPorteAutoTransporteFederal   CartaPorteAutoTransporteFederal { get; set; }
    }
   
    [DataContract]
    public class CartaPorteIdentificacionVehicular
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_ConfigAutotransporte ConfigVehicular { get; set; }
        [DataMember]
        public string PlacaVM { get; set; }
        [DataMember]
        public int AnioModeloVM { get; set; }
    }
    
    [DataContract]
    public class CartaPorteMercancia
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string ClaveArticuloInterno { get; set; }
        [DataMember]
        public cp_ClaveProdServCP BienesTransp { get; set; } 
        [DataMember]
        public cp_ClaveProdSTCC ClaveSTCC { get; set; }
        [DataMember]
        public decimal Cantidad { get; set; }
        /// <summary>
        /// ClaveUnidad and Unidad share the c_ClaveUnidad type and are set separately.
        /// </summary>
        [DataMember]
        public c_ClaveUnidad  ClaveUnidad { get; set; }
        [DataMember]
        public c_ClaveUnidad  Unidad { get; set; }
        [DataMember]
        public string Dimensiones { get; set; }
        /// <summary>
        /// This flag and CveMaterialPeligroso are independent properties; nothing here ties one to
        /// the other.
        /// </summary>
        [DataMember]
        public bool MaterialPeligroso { get; set; }
        [DataMember]
        public cp_MaterialPeligroso CveMaterialPeligroso { get; set; } 
        [DataMember]
        public cp_TipoEmbalaje Embalaje { get; set; }
        [DataMember]
        public string DescripEmbalaje { get; set; }
        [DataMember]
        public decimal PesoEnKG { get; set; }
        [DataMember]
        public decimal ValorMercancia { get; set; }
        [DataMember]
        public c_Moneda  Moneda { get; set; }
        [DataMember]
        public FraccionArancelaria FraccionArancelaria { get; set; }
        [DataMember]
        public string UUIDComercioExt { get; set; }
        [DataMember]
        public ListaCartaPorteCantidadTransporta DetalleCantidadTransporta { get; set; }
        /// <summary>
        /// Without DataMember, this detail stays in memory but is left out of the data contract.
        /// </summary>
        public CartaPorteDetalleMercancia DetalleMercancia { get; set; }
    }
}
