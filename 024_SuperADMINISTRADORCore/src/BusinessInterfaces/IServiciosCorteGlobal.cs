/*
 * Declares the global-cut contract for CorteGlobal keyed by int, covering previous balances,
 * lookup by date and company, and saving from a string.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCorteGlobal : IGenericServices<CorteGlobal, int>
    {
        /// <summary>
        /// Unlike BuscarCorteCajaGlobal, this method takes its date as a String.
        /// </summary>
        IList<SaldoAnteriorCorteGlobal> ObtenerSaldoAnterior(int idEmpresa, String fecha);
        CorteGlobal BuscarCorteCajaGlobal(DateTime fecha, int idEmpresa);
        CorteGlobal GuardarCorte(string srtJson, Int32 idUsuario);
    }

}
