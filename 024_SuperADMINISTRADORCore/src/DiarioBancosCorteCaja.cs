/*
 * One line of a daily bank report for a cash cut: branch, date, type, reference, and amounts
 * spread over six bank columns plus Ninguno. Total is stored rather than summed from those
 * columns, and ClaveNombreSucursal is not built from ClaveSucursal and NombreSucursal.
 */
using System;

namespace SuperADMINISTRADOR.Core {
    public class DiarioBancosCorteCaja {
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public string ClaveNombreSucursal { get; set; }
        public DateTime Fecha { get; set; }
        public string Tipo { get; set; }
        public string Referencia { get; set; }
        public decimal Banco1 { get; set; }
        public decimal Banco2 { get; set; }
        public decimal Banco3 { get; set; }
        public decimal Banco4 { get; set; }
        public decimal Banco5 { get; set; }
        public decimal Banco6 { get; set; }
        public decimal Ninguno { get; set; }
        public decimal Total { get; set; }
    }
}
