/*
 * Declares the service for Vale entities keyed by int, adding movement and verifier queries over
 * date ranges passed as strings, a next-key query per company and branch, and a folio lookup.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosVale : IGenericServices<Vale, int>
    {
        List<Vale> ObtenerMovimientosVales(int iEmpresa, int iSucursal,string finicio,string ffin,string ids="");
        IList<rptVerificadorValeEnt> ObtenerVerificadorVales(string FechaInicio, string FechaFin, string where, string orderBy, string autorizado = "");
        int SiguienteClaveValeporEmpresaSucursal(int idEmpresa, int idSucursal);
        Vale BuscarValePorFolio(int idEmpresa, int idSucursal, int folio);
    }
}
