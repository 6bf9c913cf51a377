using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCuentaCompra entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface ITipoCuentaCompraDAO : IGenericDAO<TipoCuentaCompra, Int32>
    {
    }
}
