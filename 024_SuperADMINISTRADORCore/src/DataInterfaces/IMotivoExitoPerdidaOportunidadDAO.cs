using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MotivoExitoPerdidaOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMotivoExitoPerdidaOportunidadDAO : IGenericDAO<MotivoExitoPerdidaOportunidad, int>
    {
    }
}
