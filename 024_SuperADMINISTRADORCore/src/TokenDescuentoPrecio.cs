/*
 * Holds a price discount token keyed by company, branch, client and article ids. It carries the
 * authorized price, token text, active flag, generating and using user ids, and when it was
 * generated and used.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// None of the auto-properties carries DataMember, so DataContractSerializer writes none of
    /// them despite the DataContract attribute.
    /// </summary>
    [DataContract]
    public class TokenDescuentoPrecio
    {
        #region Propiedades
        public int Id { get; set; }
        public int IdEmpresa { get; set; }
        public int IdSucursal { get; set; }
        public int IdCliente { get; set; }
        public long IdArticulo { get; set; }
        public decimal PrecioAutorizado { get; set; }
        public string Token { get; set; }
        public bool Activo { get; set; }
        public DateTime FechaGeneracion { get; set; }
        public int IdUsuarioGenero { get; set; }
        public int IdUsuarioUso { get; set; }
        /// <summary>
        /// FechaUso is nullable while FechaGeneracion is not, so readers must handle a null use
        /// date.
        /// </summary>
        public DateTime? FechaUso { get; set; }
        public String SerieFolio { get; set; }
        #endregion
    }
}
