/*
 * Declares one lookup from a DescuentoListaPrecio and a Cliente, and extends no base interface.
 */
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPorcentajeDescuento
    {
        PorcentajeDescuento ObtenerPorcentajeDescuento(DescuentoListaPrecio descuentoListaPrecio, Cliente cliente);
    }
}
