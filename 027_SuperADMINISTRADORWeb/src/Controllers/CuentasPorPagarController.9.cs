/*
 * Static key selectors that each return one field of an AnalisisSaldoCXPDTO, in the form a sort or
 * grouping call can take as a method group. They hold no state.
 */
using System;
using SuperADMINISTRADOR.Core;
namespace SuperADMINISTRADOR.Web.Controllers

{
    public partial class CuentasPorPagarController : SuperAdminController
    {
        /// <summary>
        /// The due date is nullable, so a row without one gives null, which the default comparer
        /// for DateTime? orders before any date.
        /// </summary>
        private static DateTime? ClaveFechaVencimiento(AnalisisSaldoCXPDTO p) => p.FechaVencimiento;
        /// <summary>
        /// Series values are strings, so the default string comparer orders them by culture, not by
        /// number.
        /// </summary>
        private static string ClaveSerie(AnalisisSaldoCXPDTO P) => P.DocuSerie;
        private static long ClaveNumero(AnalisisSaldoCXPDTO P) => P.DocuNumero;
        private static string ClaveProveedor(AnalisisSaldoCXPDTO P) => P.ProveedorClave;
        private static int ClaveDiasPorVencer(AnalisisSaldoCXPDTO p) => p.DiasPorVencer;
        private static int ClaveDiasVencido(AnalisisSaldoCXPDTO p) => p.DiasVencido;
        private static DateTime ClaveFecha(AnalisisSaldoCXPDTO p) => p.Fecha;
        /// <summary>
        /// Gives the same value as ClaveFechaVencimiento.
        /// </summary>
        private static DateTime? ClaveFechaVencimientoPorFecha(AnalisisSaldoCXPDTO p) => p.FechaVencimiento;
        private static string ClaveSeriePorFecha(AnalisisSaldoCXPDTO P) => P.DocuSerie;
        private static long ClaveNumeroPorFecha(AnalisisSaldoCXPDTO P) => P.DocuNumero;
    }
}
