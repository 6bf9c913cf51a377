using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CategoriaArticulo entities keyed by Int32: the members its callers use.
    /// </summary>
    public interface IServiciosCategoriaArticulo : IGenericServices<CategoriaArticulo, Int32>
    {
        CategoriaArticulo SaveSL(CategoriaArticulo entity);
    }
}
