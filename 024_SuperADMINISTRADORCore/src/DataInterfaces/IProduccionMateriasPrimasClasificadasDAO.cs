using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProduccionMateriasPrimasClasificadas entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProduccionMateriasPrimasClasificadasDAO : IGenericDAO<ProduccionMateriasPrimasClasificadas, int>
    {
    }
}
