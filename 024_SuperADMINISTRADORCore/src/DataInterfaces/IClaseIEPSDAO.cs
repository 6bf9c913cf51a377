using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseIEPS entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseIEPSDAO : IGenericDAO<ClaseIEPS, int>
    {
    }
}
