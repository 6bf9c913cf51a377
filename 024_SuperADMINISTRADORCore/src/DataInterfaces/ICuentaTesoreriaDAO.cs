using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaTesoreria entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface ICuentaTesoreriaDAO : IGenericDAO<CuentaTesoreria, Int32>
    {
    }
}
