using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseUsuario entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosClaseUsuario : IGenericServices<ClaseUsuario, Int32>
    {
    }
}
