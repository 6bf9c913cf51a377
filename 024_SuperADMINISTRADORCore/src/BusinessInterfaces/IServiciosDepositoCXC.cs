/*
 * Declares the contract for DepositoCXC keyed by long, with a save from a JSON string and a lookup
 * by company, branch and date.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDepositoCXC : IGenericServices<DepositoCXC, long>
    {
        DepositoCXC GuardarDeposito(string strJson);
        DepositoCXC ObtenerDepositoCXCPorParametros(int idEmpresa, int idSucursal, DateTime fecha);
    }
}
