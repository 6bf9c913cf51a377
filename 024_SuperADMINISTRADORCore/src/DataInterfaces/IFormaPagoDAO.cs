using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for FormaPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IFormaPagoDAO : IGenericDAO<FormaPago, int>
    {
    }
}
