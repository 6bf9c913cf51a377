/*
 * The keys, person type, region, country and state are ints, and the remaining fields are strings.
 * No property has any logic, so all checking is left to the code that fills the object.
 */
namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Consignatario de un cliente importado, con su dirección (país y estado por su clave numérica).
    /// </summary>
    public class ConsignadoClienteImportar : EntidadBaseImportar
    {
        /// <summary>
        /// An unset int property stays 0, which cannot be told apart from a real key of 0.
        /// </summary>
        public int Clave { get; set; }
        public int ClienteClave { get; set; }
        public string Nombre { get; set; }
        public string NombreCorto { get; set; }
        public string RFC { get; set; }
        public string CURP { get; set; }
        public int TipoPersona { get; set; }
        public int Region { get; set; }
        public string CodigoContable { get; set; }
        public string CentroCosto { get; set; }
        /// <summary>
        /// Pais and Estado are held as numbers, while Ciudad and Municipio are free text.
        /// </summary>
        public int Pais { get; set; }
        public string CP { get; set; }
        public string Calle { get; set; }
        public string NoInterior { get; set; }
        public string NoExterior { get; set; }
        public string Colonia { get; set; }
        public string Ciudad { get; set; }
        public string Municipio { get; set; }
        public int Estado { get; set; }
        public string Telefonos { get; set; }
        public string Internet { get; set; }
    }
}
