using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Calibracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICalibracionDAO : IGenericDAO<Calibracion, int>
    {
    }
}
