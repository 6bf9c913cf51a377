/*
 * Extends the generic int-keyed InteresBancario service with a call that returns the next int
 * clave for a company and branch.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosInteresBancario : IGenericServices<InteresBancario, int>
    {        
        int SiguienteClaveInteresporEmpresaSucursal(int idEmpresa, int idSucursal);        
    }
}
