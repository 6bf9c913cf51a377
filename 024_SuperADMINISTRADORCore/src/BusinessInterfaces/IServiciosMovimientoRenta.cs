/*
 * Declares the service contract for MovimientoRenta keyed by long, adding a decimal quantity per
 * invoice and article, an invoice check with an esSalida flag, and deletion by invoice id.
 */
#region

using VelleLio.Infraestructure.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoRenta : IGenericServices<MovimientoRenta, long>
    {
        decimal CantidadSalida(long idFactura, long idArticulo);
        bool EsFacturaValida(long idFactura, bool esSalida);
        void EliminarMovimientosRentaSalidas(long idFactura);
        
    }
}
