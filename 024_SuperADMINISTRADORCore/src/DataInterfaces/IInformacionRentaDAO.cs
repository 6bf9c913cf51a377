using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionRenta entities keyed by Int64; only the generic operations.
    /// </summary>
    public interface IInformacionRentaDAO : IGenericDAO<InformacionRenta, Int64>
    {
    }
}
