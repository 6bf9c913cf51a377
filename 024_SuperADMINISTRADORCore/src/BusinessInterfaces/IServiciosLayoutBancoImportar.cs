/*
 * Extends the generic int-keyed LayoutBancoImportar service with a lookup by two long ids, idCT
 * and idMovimientoBancario.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosLayoutBancoImportar : IGenericServices<LayoutBancoImportar, int>
    {
        LayoutBancoImportar ObtenerLayoutBancoImportar(long idCT, long idMovimientoBancario);
    }
}
