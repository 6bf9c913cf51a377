using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SuperADMINISTRADOR.Core.SoporteTecnico entities keyed by Int64; only the generic operations.
    /// </summary>
    public interface ISoporteTecnicoDAO : IGenericDAO<SuperADMINISTRADOR.Core.SoporteTecnico, Int64>
    {
    }
}
