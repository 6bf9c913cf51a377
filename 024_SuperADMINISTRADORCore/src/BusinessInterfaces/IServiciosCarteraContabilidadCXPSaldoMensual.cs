/*
 * Declares the service contract for CarteraContabilidadCXPSaldoMensual records keyed by long,
 * adding one query that returns a list of them from a where string plus optional year, company,
 * supplier and nullable cut-off date filters.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// interfase de los serivicios para guardar carterasaldo
    /// </summary>
    public interface IServiciosCarteraContabilidadCXPSaldoMensual : IGenericServices<CarteraContabilidadCXPSaldoMensual, long>
    {

        List<CarteraContabilidadCXPSaldoMensual> ObtenerSaldosMensuales(string where, int anio = 0, int idEmpresa = 0, int idProveedor = 0, DateTime? fechaAl = null);

        
        
    }

}
