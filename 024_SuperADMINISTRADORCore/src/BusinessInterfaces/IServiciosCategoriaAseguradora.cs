using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.CategoriaAseguradora entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosCategoriaAseguradora : IGenericServices<Core.CategoriaAseguradora, Int32>
    {
    }
}
