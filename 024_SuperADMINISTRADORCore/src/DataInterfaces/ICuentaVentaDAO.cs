using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaVenta entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface ICuentaVentaDAO : IGenericDAO<CuentaVenta, Int32>
    {
    }
}
