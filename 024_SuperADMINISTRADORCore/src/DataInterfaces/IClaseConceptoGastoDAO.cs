using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseConceptoGasto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseConceptoGastoDAO : IGenericDAO<ClaseConceptoGasto, int>
    {
    }
}
