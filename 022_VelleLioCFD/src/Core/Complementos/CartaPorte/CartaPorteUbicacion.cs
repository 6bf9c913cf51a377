 using System;
 using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.CartaPorte
{
    /// <summary>
    /// Carta Porte v2.0
    /// </summary>
    public class CartaPorteUbicacion
    {
        /// <summary>
        /// Requerida. Atributo definido como Opcional, requerido para Tipo de Ubicación 'OR', 'DE'
        /// </summary>   
        public bool EsAltura { get; set; }
        /// <summary>
        /// Requerida. Atributo definido como Opcional, requerido para Tipo de Ubicación 'OR', 'DE'
        /// </summary>   
        public bool EsCabotaje { get; set; }
        /// <summary>
        /// Requerida. Tipo de Ubicacion.
        /// </summary>
        public string TipoUbicacion { get; set; }
        /// <summary>
        /// Opcional. Id Ubicación.
        /// </summary>
        public string IDUbicacion { get; set; }
        /// <summary>
        /// Requerida. Atributo definido como Opcional, requerido cuando el atributó Tipo de Ubicación sea igual a 'DE'
        /// </summary>
        public string RFCRemitenteDestinatario { get; set; }
        /// <summary>
        /// Requerida. Atributo definido como Opcional, requerido cuando el atributó Tipo de Ubicación sea igual a 'DE'
        /// </summary>
        public string NombreRemitenteDestinatario { get; set; }
        /// <summary>
        /// Requerida. Atributo definido como Opcional
        /// </summary>
        public string NumRegIdTrib { get; set; }
        /// <summary>
        /// Requerida. Cuando el atributo NumRegIdTrib se precise y dicha Ubicación sea en un país diferente a México
        /// </summary> 
        public string ResidenciaFiscal { get; set; }
        /// <summary>
        /// Atributo definido como Opcional, requerido cuando el atributó usoCFDI sea distinto de “EG01”.
        /// </summary>
        public string NumEstacion { get; set; }
        /// <summary>
        /// The station name goes with NumEstacion.
        /// </summary>
        public string NombreEstacion { get; set; }
        /// <summary>
        /// Atributo definido como Requerido, Se debe registrar Nacional o Internacional
        /// </summary>
        public string NavegacionTrafico { get; set; }
        /// <summary>
        /// Atributo definido como Requerido. Se debe registrar la fecha y hora de salida y de llegada de las mercancías.
        /// </summary>
        public string FechaHoraSalidaLlegada { get; set; }
        /// <summary>
        /// Atributo definido como Requerido. Se debe registrar Nacional o Internacional.
        /// </summary>
        public string TipoEstacion { get; set; }
        /// <summary>
        /// Atributo definido como Opcional. Se permite hasta 4 dígitos, y a dos decimales, representar la distancia recorrida de cada origen a destino.
        /// </summary>
        public decimal DistanciaRecorrida { get; set; }
        /// <summary>
        /// Requerida.
        /// </summary>
        public CartaPorteUbicacionDomicilio Domicilio { get; set; }
    }

    /// <summary>
    /// Carta Porte v2.0
    /// </summary>
    // Ubicación Domicilio
    public class CartaPorteUbicacionDomicilio
    {
        /// <summary>
        /// Opcional. Calle del Domicilio.
        /// </summary>
        public string Calle { get; set; }
        /// <summary>
        /// Opcional. Núm. Ext. del Domicilio.
        /// </summary>
        public string NumeroExterior { get; set; }
        /// <summary>
        /// Opcional. Núm. Int. del Domicilio.
        /// </summary>
        public string NumeroInterior { get; set; }
        /// <summary>
        /// Opcional. Col. del Domicilio.
        /// </summary>
        public string Colonia { get; set; }
        /// <summary>
        /// Opcional. Localida del Domicilio.
        /// </summary>
        public string Localidad { get; set; }
        /// <summary>
        /// Opcional. Referencia del Domicilio.
        /// </summary>
        public string Referencia { get; set; }
        /// <summary>
        /// Requerida. Clave del Municipio según Catálogo.
        /// </summary>
        public string Municipio { get; set; }
        /// <summary>
        /// Requerida. Clave del estado según Catálogo.
        /// </summary>
        public string Estado { get; set; }
        /// <summary>
        /// Requerida. Clave del País según Catálogo. 
        /// </summary>
        public string Pais { get; set; }
        /// <summary>
        /// Requerida. Si se precisa el atributo Calle, este atributo es requerido. Código Ostal del Domicilio.
        /// </summary>
        public string CodigoPostal { get; set; }
        /// <summary>
        /// Builds a one-line address for reports, in the order country, postal code, state,
        /// municipality, locality, neighbourhood, street, exterior number, interior number. Empty
        /// fields are skipped.
        /// </summary>
        public string Reporte
        {
            get
            {
                string s = "";
                if (!String.IsNullOrEmpty(Pais))
                {
                    s = s + "País: " + Pais;
                }
                if (!String.IsNullOrEmpty(CodigoPostal))
                {
                    // Every part after the country starts with ", ", so when there is no country
                    // the text begins with a comma.
                    s = s + ", CP: " + CodigoPostal;
                }
                if (!String.IsNullOrEmpty(Estado))
                {
                    s = s + ", Estado: " + Estado;
                }
                if (!String.IsNullOrEmpty(Municipio))
                {
                    s = s + ", Municipio: " + Municipio;
                }
                if (!String.IsNullOrEmpty(Localidad))
                {
                    s = s + ", Localidad: " + Localidad;
                }
                if (!String.IsNullOrEmpty(Colonia))
                {
                    s = s + ", Colonia: " + Colonia;
                }
                if (!String.IsNullOrEmpty(Calle))
                {
                    s = s + ", Calle: " + Calle;
                }
                if (!String.IsNullOrEmpty(NumeroExterior))
                {
                    s = s + ", Núm Ext: " + NumeroExterior;
                }
                if (!String.IsNullOrEmpty(NumeroInterior))
                {
                    s = s + ", Núm Int: " + NumeroInterior;
                }
                return s;
            }
        }
    }
}
