using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Contacto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IContactoDAO : IGenericDAO<Contacto, int>
    {
    }
}
