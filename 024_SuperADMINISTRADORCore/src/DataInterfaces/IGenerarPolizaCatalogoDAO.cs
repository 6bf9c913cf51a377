using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for GenerarPolizaCatalogo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IGenerarPolizaCatalogoDAO : IGenericDAO<GenerarPolizaCatalogo, int>
    {
    }
}
