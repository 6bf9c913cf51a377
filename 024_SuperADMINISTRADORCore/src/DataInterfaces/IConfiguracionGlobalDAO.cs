/*
 * Declares data access for ConfiguracionGlobal. The per-company-and-branch query is overloaded to
 * take either EmpresaDTO and SucursalDTO objects or their int ids, and a third query filters by
 * one campo string.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IConfiguracionGlobalDAO : IGenericDAO<ConfiguracionGlobal, int>
    {
        IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalPorEmpresaSucursal(EmpresaDTO empresa, SucursalDTO sucursal);

        IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalPorEmpresaSucursal(int idEmpresa, int idSucursal);

        IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalporCampoValor(string campo);
    }
}
