/*
 * Extends the generic int-keyed EnvioPlataforma service with a long folio per company and branch,
 * and a lookup by that folio.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosEnvioPlataforma : IGenericServices<EnvioPlataforma, int>
    {
        long ObtenerFolioEnvio(int idEmpresa, int idSucursal);
        EnvioPlataforma ObtenerEnvioPlataforma(int idEmpresa, int idSucursal, long folio);
    }

}
