/*
 * Per-client due-date summary row made of auto-properties: an amount not yet due, four amounts V1
 * to V4, a total, a balance, serie-folio text and the company name, with no data-contract
 * attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ResumenVencimientoCliente
    {
        public string ClaveCliente { get; set; }
        public string NombreCliente { get; set; }
        public decimal NoVencidos { get; set; }
        public decimal V1 { get; set; }
        public decimal V2 { get; set; }
        public decimal V3 { get; set; }
        public decimal V4 { get; set; }
        public decimal Total { get; set; }
        public string SerieFolio { get; set; }
        public decimal Saldo { get; set; }
        public string EmpresaNombre { get; set; }
    }
}
