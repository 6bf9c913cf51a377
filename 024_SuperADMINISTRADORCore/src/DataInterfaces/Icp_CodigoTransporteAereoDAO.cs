using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_CodigoTransporteAereo entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_CodigoTransporteAereoDAO : IGenericDAO<cp_CodigoTransporteAereo, int>
    {
    }
}
