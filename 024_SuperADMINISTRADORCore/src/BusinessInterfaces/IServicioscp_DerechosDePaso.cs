using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_DerechosDePaso entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServicioscp_DerechosDePaso : IGenericServices<cp_DerechosDePaso, Int32>
    {
    }
}
