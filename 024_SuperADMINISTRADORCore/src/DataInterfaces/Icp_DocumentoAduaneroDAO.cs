using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_DocumentoAduanero entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_DocumentoAduaneroDAO : IGenericDAO<cp_DocumentoAduanero, int>
    {
    }
}
