/*
 * Declares data access for ComisionEntrega, adding a single-entity lookup by company and branch
 * and a parameterless BuscarUltima lookup.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IComisionEntregaDAO : IGenericDAO<ComisionEntrega, int>
    {
        ComisionEntrega BuscarComisionEntrega(int idEmpresa, int idSucursal);
        ComisionEntrega BuscarUltimaComisionEntrega();
    }
}
