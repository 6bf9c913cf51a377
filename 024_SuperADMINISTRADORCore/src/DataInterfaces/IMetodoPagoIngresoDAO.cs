using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MetodoPagoIngreso entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IMetodoPagoIngresoDAO : IGenericDAO<MetodoPagoIngreso, Int32>
    {
    }
}
