/*
 * Declares data access for ConfiguracionCargaEntrega, adding one lookup by company, branch and an
 * int tipo.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IConfiguracionCargaEntregaDAO : IGenericDAO<ConfiguracionCargaEntrega, int>
    {
        ConfiguracionCargaEntrega ObtenerConfiguracion(int idEmpresa, int idSucursal, int tipo);
    }
}
