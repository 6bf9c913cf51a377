using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ControlDescuento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IControlDescuentoDAO : IGenericDAO<ControlDescuento, int>
    {
    }
}
