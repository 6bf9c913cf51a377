using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_Impuesto entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_ImpuestoDAO : IGenericDAO<c_Impuesto, int>
    {
    }
}
