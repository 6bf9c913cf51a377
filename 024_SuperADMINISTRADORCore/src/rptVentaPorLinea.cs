/*
 * Holds one client's sales for a report: company, branch, seller and client identity, seven line
 * columns plus Otros, a Total and a Porcentaje. All are auto-properties with no serialization
 * attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    public class rptVentaPorLinea
    {
        #region Miembros
        #endregion

        #region Propiedades
        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public string NombreVendedor { get; set; }
        public int ClaveCliente { get; set; }
        public string NombreCliente { get; set; }
        public decimal Linea1 { get; set; }
        public decimal Linea2 { get; set; }
        public decimal Linea3 { get; set; }
        public decimal Linea4 { get; set; }
        public decimal Linea5 { get; set; }
        public decimal Linea6 { get; set; }
        public decimal Linea7 { get; set; }
        public decimal Otros { get; set; }
        /// <summary>
        /// Total and Porcentaje are plain stored values. Nothing here sums Linea1 to Linea7 and
        /// Otros or recomputes the percentage, so the caller must keep them consistent.
        /// </summary>
        public decimal Total { get; set; }
        public decimal Porcentaje { get; set; }
        #endregion

        #region Constructor
        public rptVentaPorLinea() { }
        #endregion

        #region Metodos
        #endregion
    }
}
