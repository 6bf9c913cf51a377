using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PorcentajeDescuentoListaPrecio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPorcentajeDescuentoListaPrecioDAO : IGenericDAO<PorcentajeDescuentoListaPrecio, int>
    {
    }
}
