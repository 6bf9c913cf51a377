/*
 * Extends the generic int-keyed service for MetodoPago with two lookups by id, one returning only
 * the name and one returning the whole entity.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMetodoPago : IGenericServices<MetodoPago, int>
    {
        string ObtenerNombreMetodoPago(int id);

        MetodoPago ObtenerMetodoPagoComprobante(int id);
    }
}
