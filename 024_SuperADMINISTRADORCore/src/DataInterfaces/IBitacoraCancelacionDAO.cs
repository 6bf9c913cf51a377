using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BitacoraCancelacion entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IBitacoraCancelacionDAO : IGenericDAO<BitacoraCancelacion, Int32>
    {
    }
}
