/*
 * Flat row of customer history data: company, branch, customer, document, author and article
 * columns, plus quantity, unit, base price and discount. Every member is an auto-property with no
 * behavior and no serialization attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;

    public class HistoricoCliente
    {
        #region Public Properties

        public int EmpresaClave { get; set; }
        public string EmpresaNombre { get; set; }
        public int SucursalClave { get; set; }
        public string SucursalNombre { get; set; }
        public int ClienteClave { get; set; }
        public string ClienteNombre { get; set; }
        public string Serie { get; set; }
        public long Folio { get; set; }
        public DateTime Emision { get; set; }
        public int ElaboraClave { get; set; }
        public string ElaboraNombre { get; set; }
        public string ArticuloClave { get; set; }
        public string ArticuloNombre { get; set; }
        public decimal Cantidad { get; set; }
        public string UnidadMedida { get; set; }
        public decimal PrecioBase { get; set; }
        public decimal Descuento { get; set; }
        /// <summary>
        /// SerieFolio is stored separately, so changing Serie or Folio does not update it. Whoever
        /// fills the row must keep the three values consistent.
        /// </summary>
        public string SerieFolio { get; set; }

        #endregion

    }
}
