using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ModelodeAsignacionPorPronostico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IModelodeAsignacionPorPronosticoDAO : IGenericDAO<ModelodeAsignacionPorPronostico, int>
    {
    }
}
