using System;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra
    {
        /// <summary>
        /// Saves a purchase document with its lines and their taxes and, for a document that is not a cancellation (CancelarCompra saves
        /// its reversal with the cancellation date and makes the payables and inventory reversals itself), its entry into
        /// inventory under its kind's inventory concept and account (tblDocumentosCompras) and its credit in the
        /// supplier's payables under its kind's concept and account.
        /// </summary>
        public override Compra Save(Compra entity)
        {
            if (entity.Detalle != null)
                foreach (CompraDetalle detalle in entity.Detalle)
                {
                    detalle.Compra = entity;
                    if (detalle.Impuestos != null)
                        foreach (CompraImpuesto impuesto in detalle.Impuestos)
                            impuesto.Detalle = detalle;
                }
            // The month and year the fuel yield (Vehiculos/ObtenerRendimientoVehiculo) groups by, as the suggested order's save sets them.
            if (entity.FechaEmision.HasValue)
            {
                entity.Mes = entity.FechaEmision.Value.Month;
                entity.Anio = entity.FechaEmision.Value.Year;
            }
            entity = _DAO.Save(entity);
            if (entity.FechaCancelacion.HasValue)
                return entity;

            var ctx = ContextRegistry.GetContext();
            IServiciosTipoComprobanteCompra servTipo = (IServiciosTipoComprobanteCompra)ctx.GetObject("ServiciosTipoComprobanteCompra");
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            TipoComprobanteCompra tipo = servTipo.FindById(entity.TipoComprobanteCompra.Id);
            entity.TipoComprobanteCompra = tipo;

            object idConcepto = servBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                "select isnull(idConceptoInventario,0) from tblDocumentosCompras with(nolock) where id = " + tipo.Id);
            if (Convert.ToInt32(idConcepto) > 0 && tipo.CuentaInventario != null && entity.Detalle != null && entity.Detalle.Count > 0)
                GuardarMovimientoInventario(entity, new ConceptoEntradaSalida { Id = Convert.ToInt32(idConcepto) }, tipo.CuentaInventario, false);

            if (entity.Proveedor != null && !entity.Proveedor.NoGeneraMovimientoCXP && tipo.ConceptoCXP != null && tipo.CXP != null)
                ModificarCarteraProveedores(entity, "");
            return entity;
        }
    }
}
