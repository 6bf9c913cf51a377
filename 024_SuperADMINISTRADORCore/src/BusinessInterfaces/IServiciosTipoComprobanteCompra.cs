/*
 * Declares services for TipoComprobanteCompra keyed by int, adding a builder from individual
 * fields and a list filtered by user, company and branch. In the builder most account and concept
 * ids are nullable ints while the dates come in as strings.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoComprobanteCompra:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoComprobanteCompra, int>
    {
        /// <summary>
        /// efecto and the account and concept ids are nullable here, unlike the sales builder,
        /// which takes plain ints.
        /// </summary>
        TipoComprobanteCompra ObtenerTipoComprobanteCompra(int id, int clave, string nombre, string nombreImprimir, int tipo, int? efecto, string cotizacion, string pedido, string remision, string factura, int? cxpSA, int? cuentaInventarioSA, int? inveConsCliente, bool trasSucursales, int? cuentaTesoreria, int? conceptoCXP, int? conceptoCXPAnticipoCliente, int? conceptoCXPAnticipo, int? conceptoCXPContado, int? conceptoInventario, int? concInveConsCliente, bool impObservacines, string observacines, int? asientoContable, string comentarios, string fechaalta, string fechaBaja, string fechaCambio);
        IList<TipoComprobanteCompra> CargarTiposComprobantesPorPerfil(int idUsuario, int idEmpresa, int idSucursal);
    }
}
