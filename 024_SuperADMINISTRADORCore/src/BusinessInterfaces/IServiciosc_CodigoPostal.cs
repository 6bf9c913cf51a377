/*
 * Service contract for c_CodigoPostal records keyed by int, adding one bool check on a postal
 * code.
 */
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosc_CodigoPostal : VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<c_CodigoPostal, int>
    {
        bool AplicaEstimuloFronterizo(string codigoPostal);
    }
}
