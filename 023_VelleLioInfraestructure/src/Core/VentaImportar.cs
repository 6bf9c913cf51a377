namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Company, branch, voucher type and series each appear twice, as an Id and as a Clave or text.
    /// Nothing here keeps each pair consistent, so set both members of a pair together.
    /// </summary>
    public class VentaImportar : EntidadBaseImportar
    {
        #region Atributos Públicos
        /// <summary>
        /// Empresa Id
        /// </summary>
        public int EmpresaId { get; set; }
        /// <summary>
        /// Clave de la empresa
        /// </summary>
        public int EmpresaClave { get; set; }
        /// <summary>
        /// Sucursal Id
        /// </summary>
        public int SucursalId { get; set; }
        /// <summary>
        /// Clave de la sucursal
        /// </summary>
        public int SucursalClave { get; set; }
        /// <summary>
        /// Id Tipo de Comprobante
        /// </summary>
        public int TipoComprobanteId { get; set; }
        /// <summary>
        /// Clave del Tipo de Comprobante
        /// </summary>
        public int TipoComprobanteClave { get; set; }
        /// <summary>
        /// Serie Id
        /// </summary>
        public int SerieId { get; set; }
        /// <summary>
        /// La serie
        /// </summary>
        public string Serie { get; set; }
        /// <summary>
        /// Folio
        /// </summary>
        public long Folio { get; set; } 
        #endregion
    }
}
