using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_DerechosDePaso entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_DerechosDePasoDAO : IGenericDAO<cp_DerechosDePaso, int>
    {
    }
}
