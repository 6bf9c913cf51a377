using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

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
