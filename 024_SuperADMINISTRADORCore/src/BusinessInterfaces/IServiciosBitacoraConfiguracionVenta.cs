/*
 * Declares the contract for BitacoraConfiguracionVenta services keyed by int, adding a FindAll
 * scoped to one empresa and sucursal.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBitacoraConfiguracionVenta : IGenericServices<BitacoraConfiguracionVenta, int>
    {
        IList<BitacoraConfiguracionVenta> FindAll(int idEmp, int idSuc);
    }
}
