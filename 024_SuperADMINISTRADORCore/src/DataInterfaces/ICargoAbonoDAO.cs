using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CargoAbono entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICargoAbonoDAO : IGenericDAO<CargoAbono, int>
    {
    }
}
