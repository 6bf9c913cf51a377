/*
 * Declares the contract for AsientoContablePoliza services keyed by int. It adds the entries of
 * one poliza and the ItemNivel list for a poliza being generated.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAsientoContablePoliza : IGenericServices<AsientoContablePoliza, int>
    {
        IList<AsientoContablePoliza> ObtenerAsientosContablesPorPoliza(int idPoliza);
        List<ItemNivel> ObtenerItemsNivel(int idPolizaGenerar);
    }
}
