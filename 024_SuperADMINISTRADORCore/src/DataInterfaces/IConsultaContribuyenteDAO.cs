using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConsultaContribuyente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConsultaContribuyenteDAO : IGenericDAO<ConsultaContribuyente, int>
    {
    }
}
