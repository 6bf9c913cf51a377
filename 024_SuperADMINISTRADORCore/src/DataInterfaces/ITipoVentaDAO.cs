using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoVenta entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface ITipoVentaDAO : IGenericDAO<TipoVenta, Int32>
    {
    }
}
