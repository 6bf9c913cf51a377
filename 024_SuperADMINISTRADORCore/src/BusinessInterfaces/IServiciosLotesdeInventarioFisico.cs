using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for LotesdeInventarioFisico entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosLotesdeInventarioFisico : IGenericServices<LotesdeInventarioFisico, Int32>
    {
    }
}
