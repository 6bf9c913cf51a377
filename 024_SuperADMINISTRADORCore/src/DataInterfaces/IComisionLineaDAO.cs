using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionLinea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionLineaDAO : IGenericDAO<ComisionLinea, int>
    {
    }
}
