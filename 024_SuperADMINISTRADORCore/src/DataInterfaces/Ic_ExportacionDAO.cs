using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_Exportacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_ExportacionDAO : IGenericDAO<c_Exportacion, int>
    {
    }
}
