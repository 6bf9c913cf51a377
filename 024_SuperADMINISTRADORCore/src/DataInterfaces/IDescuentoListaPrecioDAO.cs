/*
 * Declares data access for DescuentoListaPrecio, adding a parameterless BuscarUltimoDescuento
 * lookup and a lookup that takes a Linea.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IDescuentoListaPrecioDAO : IGenericDAO<DescuentoListaPrecio, int>
    {
        DescuentoListaPrecio BuscarUltimoDescuento();
        DescuentoListaPrecio ObtenerDescuentoListaPrecio(Linea linea);
    }
}
