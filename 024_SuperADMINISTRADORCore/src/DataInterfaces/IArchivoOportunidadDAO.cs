using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArchivoOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArchivoOportunidadDAO : IGenericDAO<ArchivoOportunidad, int>
    {
    }
}
