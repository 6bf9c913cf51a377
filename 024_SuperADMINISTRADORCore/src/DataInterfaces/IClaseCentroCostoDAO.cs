using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseCentroCosto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseCentroCostoDAO : IGenericDAO<ClaseCentroCosto, int>
    {
    }
}
