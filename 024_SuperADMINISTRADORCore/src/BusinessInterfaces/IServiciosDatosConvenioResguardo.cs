/*
 * Declares the contract for DatosConvenioResguardo keyed by int, adding lookup by a long invoice
 * id.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDatosConvenioResguardo : IGenericServices<DatosConvenioResguardo , int>
    {
        DatosConvenioResguardo ObtenerConvenioPorIdFactura(long idFactura);
    }
}
