/*
 * Three plain data classes for pre-applied payments. The first is a pending payment row with
 * customer and account, the second a history entry with date, user name and amount. The third is a
 * processing record with source and final account ids, dates, user, total and an AnioMes integer.
 * All use automatic properties with empty constructors, and none has logic or serialization
 * attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class PreAplicacionPago
    {
        #region Propiedades
        public DateTime Fecha { get; set; }
        public long IdPago { get; set; }
        public string ClienteClave { get; set; }
        public string ClienteNombre { get; set; }
        public decimal Importe { get; set; }
        public int CuentaId { get; set; }
        public int CuentaClave { get; set; }
        public string CuentaNombre { get; set; }
        #endregion

        public PreAplicacionPago() { }
    }

    public class PreAplicacionPagoHistorico
    {
        #region Propiedades
        public int Id { get; set; }
        public DateTime Fecha { get; set; }
        public string UsuarioNombre { get; set; }
        public decimal Importe { get; set; }
        #endregion

        public PreAplicacionPagoHistorico() { }
    }

    public class ProcesarPreAplicacionPago
    {
        #region Propiedades
        public int Id { get; set; }
        public int IdCxcPrePago { get; set; }
        public int IdCxcFinal { get; set; }
        /// <summary>
        /// A single string rather than a collection; its format is set by whoever fills it and is
        /// not parsed here.
        /// </summary>
        public string IdsPagos { get; set; }
        public DateTime FechaAnterior { get; set; }
        public DateTime FechaFinal { get; set; }
        public DateTime FechaProceso { get; set; }
        public int IdUsuarioProcesa { get; set; }
        public decimal TotalProcesado { get; set; }
        public int AnioMes { get; set; }
        #endregion Propiedades

        public ProcesarPreAplicacionPago() { }
    }
}
