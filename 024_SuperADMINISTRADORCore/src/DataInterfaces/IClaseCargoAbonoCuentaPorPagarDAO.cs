using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseCargoAbonoCuentaPorPagar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseCargoAbonoCuentaPorPagarDAO : IGenericDAO<ClaseCargoAbonoCuentaPorPagar, int>
    {
    }
}
