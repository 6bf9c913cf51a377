using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PreguntaEncuestaSatisfaccionEntrega entities keyed by int: the members its callers use.
    /// </summary>
    public interface IServiciosPreguntaEncuestaSatisfaccionEntrega : IGenericServices<PreguntaEncuestaSatisfaccionEntrega, int>
    {
        PreguntaEncuestaSatisfaccionEntrega SaveSL(PreguntaEncuestaSatisfaccionEntrega entity);
    }
}
