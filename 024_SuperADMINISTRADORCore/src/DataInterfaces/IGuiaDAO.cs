using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Guia entities keyed by int; only the generic operations.
    /// </summary>
    public interface IGuiaDAO : IGenericDAO<Guia, int>
    {
    }
}
