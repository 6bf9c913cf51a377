/*
 * Declares services for TipoComprobanteVenta keyed by int, adding lookups by id or key, a builder
 * from individual fields, and a per-user list of types. The builder takes every account and
 * concept id as a plain int and the dates as strings.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoComprobanteVenta:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoComprobanteVenta, int>
    {
        string ObtenerNombreImprimir(int idTipoComp);
        /// <summary>
        /// Returns a nullable int, so callers must handle the case with no value.
        /// </summary>
        int? ObtenerTipoDePoliza(int idTipoCom);
        TipoComprobanteVenta ObtenerTipoComprobanteParaMovimientoInventario(int id);
        TipoComprobanteVenta ObtenerTipoComprobanteCXC(int id);
        TipoComprobanteVenta ObtenerTipoComprobanteTraspaso(int id);
        TipoComprobanteVenta BuscarTipoComprobanteVentaPorClave(int clave);
        TipoComprobanteVenta ObtenerTipoComprobanteVenta(int id, int clave, string nombre, string nombreImprimir, int tipo, int efecto, int cuentaInventario, int conceptoInventario, int cuentaXCobrar, int conceptoCxC, int cuentaTesoreria, int contraMovimientoCuentaXCobrarPagoContado, int cuentaAnticipoCliente, int conceptoAnticipoCliente, int contraMovimientoCuentaXCobrarPagoAnticipado, int contracuentaInventario, int contracuentaConceptoInventario, int asientoContable, string comentarios, string fechaalta, string fechaBaja, string fechaCambio);
        /// <summary>
        /// comprobantesParaCopiar and esCotizaciones are optional, so the three-id call still
        /// compiles.
        /// </summary>
        IList<TipoComprobanteVenta> CargarTiposComprobantesPorPerfil(int idUsuario, int idEmpresa, int idSucursal,string comprobantesParaCopiar="",bool esCotizaciones=false);
        int ObtenerContraConceptoPagoContado(int idTipoComprobante);
    }
}
