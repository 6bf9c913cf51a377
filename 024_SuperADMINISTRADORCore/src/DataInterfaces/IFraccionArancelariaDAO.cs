using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for FraccionArancelaria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IFraccionArancelariaDAO : IGenericDAO<FraccionArancelaria, int>
    {
    }
}
