/*
 * Extends the generic int-keyed FormaPago service with lookups, a builder and a cash-payment
 * check.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosFormaPago : IGenericServices<FormaPago, int>
    {
        TipoCondicionPago ObtenerTipoCondicionPago(int idCondicion);
        FormaPago ObtenerFormaPagoComprobante(int id);
        /// <summary>
        /// Takes the payment form plus company and branch DTOs and returns a bool.
        /// </summary>
        bool VerificarFormaPagoContado(FormaPago formaPago, EmpresaDTO empresa, SucursalDTO sucursal);
        FormaPago ObtenerFormaPago(int id, int clave, string nombre, int tipo, int numeroPagos, int numeroDias);
        /// <summary>
        /// Takes clave as a string and returns an int id, while ObtenerFormaPago takes clave as an
        /// int.
        /// </summary>
        int ObtenerIdPorClave(string clave);
    }
}
