using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MotivoRegresoMaterial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMotivoRegresoMaterialDAO : IGenericDAO<MotivoRegresoMaterial, int>
    {
    }
}
