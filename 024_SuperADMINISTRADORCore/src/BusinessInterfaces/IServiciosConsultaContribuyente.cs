using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConsultaContribuyente entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosConsultaContribuyente : IGenericServices<ConsultaContribuyente, Int32>
    {
    }
}
