using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for InformacionRenta entities keyed by Int64; only the generic operations.
    /// </summary>
    public interface IServiciosInformacionRenta : IGenericServices<InformacionRenta, Int64>
    {
    }
}
