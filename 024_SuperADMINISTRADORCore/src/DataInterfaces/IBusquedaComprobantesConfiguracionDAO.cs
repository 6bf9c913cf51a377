using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BusquedaComprobantesConfiguracion entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IBusquedaComprobantesConfiguracionDAO : IGenericDAO<BusquedaComprobantesConfiguracion, Int32>
    {
    }
}
