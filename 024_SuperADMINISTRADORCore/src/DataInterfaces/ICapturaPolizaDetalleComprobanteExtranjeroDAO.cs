using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaPolizaDetalleComprobanteExtranjero entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface ICapturaPolizaDetalleComprobanteExtranjeroDAO : IGenericDAO<CapturaPolizaDetalleComprobanteExtranjero, Int32>
    {
    }
}
