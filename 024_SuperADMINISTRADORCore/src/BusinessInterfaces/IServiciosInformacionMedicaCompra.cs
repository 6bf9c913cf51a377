/*
 * Extends the generic int-keyed InformacionMedicaCompra service with one void report call that
 * takes an rptInformacionMedicaCompraUI object.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosInformacionMedicaCompra : IGenericServices<InformacionMedicaCompra, int>
    {
        void ObtenerInformacionMedicaCompras(rptInformacionMedicaCompraUI parametros);
    }
}
