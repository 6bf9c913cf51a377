using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PolizaConceptoEspecial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPolizaConceptoEspecialDAO : IGenericDAO<PolizaConceptoEspecial, int>
    {
    }
}
