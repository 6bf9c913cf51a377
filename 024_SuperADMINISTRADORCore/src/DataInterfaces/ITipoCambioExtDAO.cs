using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCambioExt entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface ITipoCambioExtDAO : IGenericDAO<TipoCambioExt, Int32>
    {
    }
}
