using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_FiguraTransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_FiguraTransporteDAO : IGenericDAO<cp_FiguraTransporte, int>
    {
    }
}
