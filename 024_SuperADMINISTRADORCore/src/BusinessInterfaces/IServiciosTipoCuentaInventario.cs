using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoCuentaInventario entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCuentaInventario : IGenericServices<SuperADMINISTRADOR.Core.TipoCuentaInventario, Int32>
    {
    }
}
