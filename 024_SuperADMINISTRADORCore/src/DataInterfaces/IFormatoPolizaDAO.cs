using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for FormatoPoliza entities keyed by int; only the generic operations.
    /// </summary>
    public interface IFormatoPolizaDAO : IGenericDAO<FormatoPoliza, int>
    {
    }
}
