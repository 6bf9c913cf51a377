using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The generation of an entry from a module's documents by a template (015 GeneracionPoliza): the module's source
    /// query (the select list that ObtenerRegistros reads for that module) over the documents of the period that the
    /// screen's filters leave, then each of the template's rules (tblAsientosContablePoliza, by their order) gives a
    /// line on its account with the document's subtotal, VAT (TipoImporte 45) or total (49) as a charge or a credit.
    /// The first element is the entry's header (concept, kind, number), as GenerarPolizaGeneracionPolizas reads it.
    /// The sales (1), receivables payments (2), purchases (4), payables payments (5) and inventory movements (12) modules have
    /// their source queries here.
    /// </summary>
    public partial class ServiciosPolizaGenerar
    {
        private IList<Poliza> GenerarPolizaPorModulo(rptGenerarPolizaBaseUI parametros, int consecutivoPoliza)
        {
            PolizaGenerar plantilla = _DAO.FindById(parametros.IdPolizaGenerar);
            if (plantilla == null)
                throw new Exception("No existe la póliza a generar con el id: " + parametros.IdPolizaGenerar);
            int modulo = parametros.idModuloGenerar > 0 ? parametros.idModuloGenerar : (plantilla.Modulo != null ? plantilla.Modulo.Id : 0);
            IList<ResultadoConsulta> registros = ObtenerRegistros(ConsultaModulo(modulo, parametros), consecutivoPoliza, modulo, plantilla.ConsiderarCargos) ?? new List<ResultadoConsulta>();

            DateTime fechaPoliza = DateTime.ParseExact(parametros.FechaPolizaRender, "yyyyMMdd", CultureInfo.InvariantCulture);
            List<Poliza> polizas = new List<Poliza>
            {
                new Poliza { ConceptoGeneral = parametros.ConceptoGeneral, TipoPoliza = parametros.TipoPoliza, NumeroPoliza = parametros.NumeroPoliza, FechaPoliza = fechaPoliza }
            };
            List<AsientoContablePoliza> reglas = (plantilla.AsientosContables ?? new List<AsientoContablePoliza>()).OrderBy(r => r.Orden).ToList();
            foreach (ResultadoConsulta registro in registros)
            {
                foreach (AsientoContablePoliza regla in reglas)
                {
                    int clave = regla.TipoImporte != null ? regla.TipoImporte.Clave : 0;
                    // An inventory movement (12) carries no VAT: its cost is its subtotal.
                    decimal importe = clave == (int)TipoImporte.Enum.IVA ? registro.Iva : clave == (int)TipoImporte.Enum.Total || modulo == 12 ? registro.Total : registro.Subtotal;
                    if (importe == 0 || string.IsNullOrEmpty(regla.CodigoContable) || regla.TipoMovimiento == null || regla.TipoMovimiento.Clave > 2)
                        continue;
                    bool cargo = regla.TipoMovimiento.Clave == (int)TipoMovimiento.Enum.Cargo;
                    string cuenta = regla.CodigoContable.Trim();
                    string concepto = parametros.ConsolidarCuentas ? parametros.ConceptoRenglon
                        : string.Format("{0} {1}{2} {3}", parametros.ConceptoRenglon, registro.Serie, registro.Folio, registro.NombreClienteProveedor).Trim();
                    Poliza linea = parametros.ConsolidarCuentas ? polizas.FirstOrDefault(p => p.CuentaSubcuenta == cuenta && p.TipoMovimientoGenerico == (cargo ? 1 : 2)) : null;
                    if (linea == null)
                    {
                        linea = new Poliza
                        {
                            Cuenta = cuenta, CuentaSubcuenta = cuenta, CuentaSubcuentaAgrupador = cuenta, ConceptoRenglon = concepto,
                            TipoMovimiento = cargo ? "1" : "2", TipoMovimientoGenerico = cargo ? 1 : 2, FechaPoliza = fechaPoliza, FechaEmision = registro.FechaEmision,
                            TipoPoliza = parametros.TipoPoliza, NumeroPoliza = parametros.NumeroPoliza, ConceptoGeneral = parametros.ConceptoGeneral,
                            Empresa = registro.Empresa, EmpresaNombre = registro.EmpresaNombre, IdEmpresa = registro.IdEmpresa, Sucursal = registro.Sucursal,
                            SucursalNombre = registro.SucursalNombre, TipoImporte = clave, OrdenAsiento = regla.Orden
                        };
                        polizas.Add(linea);
                    }
                    linea.Importe += importe;
                }
            }
            return polizas;
        }

        /// <summary>
        /// The HQL of a module's documents in the period, with the screen's filters (its Where, written over the aliases
        /// that the screen's filters name: v, emp, suc, tc, cliente or proveedor, moneda), in the column order that
        /// ObtenerRegistros reads for that module; a column that no mapped property gives is a constant.
        /// </summary>
        private string ConsultaModulo(int modulo, rptGenerarPolizaBaseUI parametros)
        {
            string filtro = (parametros.Where ?? "").Trim();
            if (filtro.StartsWith("where", StringComparison.OrdinalIgnoreCase))
                filtro = "and " + filtro.Substring(5);
            string inicio = DateTime.ParseExact(parametros.FechaInicioRender, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
            string fin = DateTime.ParseExact(parametros.FechaFinRender, "yyyyMMdd", CultureInfo.InvariantCulture).AddDays(1).ToString("yyyy-MM-dd");
            switch (modulo)
            {
                case 1:
                    return "select emp.Id, emp.Clave, emp.Nombre, suc.Id, suc.Clave, suc.Nombre, " +
                        "v.TotalSubtotalSinFormula, v.TotalIvaTrasladadoSinFormula, v.Total, tc.Clave, tc.Nombre, v.Serie, v.Folio, v.Estado, " +
                        "coalesce(cv.Clave, 0), v.FechaEmision, v.Id, cliente.Nombre, v.AfectaSerie, v.AfectaFolio, '', v.TotalSubtotalParaIVASinFormula, " +
                        "v.TotalSubtotalParaTasaCeroSinFormula, '', v.SubtotalAnticipoComprobanteSinFormula, v.TotalIvaTrasladadoAnticipoSinFormula, " +
                        "v.TotalSinAnticipoSinFormula, v.SubtotalAnticipoAplicadoSinFormula, v.TotalIvaTrasladadoAnticipoAplicadoSinFormula, " +
                        "v.TotalIvaTrasladadoAnticipoFacturadoSinFormula, v.SubtotalAnticipoFacturadoSinFormula, 0, coalesce(v.TipoCambio, 1), " +
                        "v.TotalSubtotalParaIVASinFormula, moneda.Clave, v.FechaEmision, '', v.TotalIvaRetenidoSinFormula, '', 0, 0, '', '', '', " +
                        "coalesce(v.TipoNotaCredito, 0), '' " +
                        "from Venta v inner join v.Empresa emp inner join v.Sucursal suc inner join v.TipoComprobanteVenta tc left join v.CuentaVenta cv " +
                        "left join v.Cliente cliente left join v.Moneda moneda " +
                        "where v.FechaEmision >= '" + inicio + "' and v.FechaEmision < '" + fin + "' " + filtro + " order by v.FechaEmision, v.Serie, v.Folio";
                case 4:
                    // A purchase's subtotal is the sum of its lines' subtotals and its VAT the rest of its total.
                    string subtotal = "(select coalesce(sum(d.Subtotal), 0) from CompraDetalle d where d.Compra = v)";
                    return "select emp.Id, emp.Clave, emp.Nombre, suc.Id, suc.Clave, suc.Nombre, " +
                        subtotal + ", v.Total - " + subtotal + ", v.Total, tc.Clave, tc.Nombre, v.Serie, v.Folio, v.Estado, 0, v.FechaEmision, v.Id, " +
                        "proveedor.Nombre, v.FacturaProveedor, '', coalesce(v.TipoCambio, 1), 0, 0, " + subtotal + ", proveedor.Rfc, '', '', '', v.Id, proveedor.Id, proveedor.Clave " +
                        "from Compra v inner join v.Empresa emp inner join v.Sucursal suc inner join v.TipoComprobanteCompra tc left join v.Proveedor proveedor " +
                        "left join v.Moneda moneda " +
                        "where v.FechaEmision >= '" + inicio + "' and v.FechaEmision < '" + fin + "' " + filtro + " order by v.FechaEmision, v.Serie, v.Folio";
                case 2:
                    // The receivables payments (credits in force of the period): the amount paid, its VAT as the payment
                    // recorded it and the rest as its subtotal.
                    return "select emp.Id, emp.Clave, emp.Nombre, sucursal.Id, sucursal.Clave, sucursal.Nombre, " +
                        "det.ImporteAbono - coalesce(det.Iva, 0), coalesce(det.Iva, 0), det.ImporteAbono, coalesce(concepto.Clave, 0), coalesce(det.DocuSerie, ''), " +
                        "det.DocuNumero, 1, 0, mov.Fecha, coalesce(concepto.Nombre, ''), det.ImporteAbono, coalesce(det.Diferencia, 0), '', '', 0, 0, " +
                        "det.FechaCancelacion, det.Id, mov.Fecha, coalesce(concepto.Clave, 0) " +
                        "from MovimientoCXCDetalle det inner join det.MovimientoCXC mov inner join mov.Empresa emp inner join mov.Sucursal sucursal " +
                        "left join det.ConceptoCargoAbonoCXC concepto left join det.Cliente cliente left join det.Moneda moneda " +
                        "where det.CargoAbono = 'A' and det.FechaCancelacion is null and mov.Fecha >= '" + inicio + "' and mov.Fecha < '" + fin + "' " + filtro +
                        " order by mov.Fecha, det.DocuSerie, det.DocuNumero";
                case 5:
                    // The payables payments (credits in force of the period), as the receivables' ones; the payment's folio
                    // that the screen filters by is the movement's number.
                    return "select emp.Id, emp.Clave, emp.Nombre, suc.Id, suc.Clave, suc.Nombre, det.ImporteAbono, coalesce(det.DocuSerie, ''), det.DocuNumero, 0, " +
                        "movPagCXP.Fecha, det.ImporteAbono, coalesce(banco.Id, 0), coalesce(proveedor.Rfc, ''), '', det.ImporteAbono - coalesce(det.Iva, 0), coalesce(det.Iva, 0), " +
                        "coalesce(det.TipoCambio, 1), 0, '', coalesce(det.FormaPago, ''), coalesce(moneda.ClaveEstandarMoneda, ''), coalesce(moneda.ClaveEstandarMoneda, ''), coalesce(det.TipoCambio, 1), " +
                        "coalesce(concepto.Clave, 0), coalesce(det.FacturaProveedor, '') " +
                        "from MovimientoCXPDetalle det inner join det.MovimientoCXP movPagCXP inner join movPagCXP.Empresa emp inner join movPagCXP.Sucursal suc " +
                        "left join det.ConceptoCargoAbonoCXP concepto left join det.Proveedor proveedor left join det.Moneda moneda left join det.Banco banco " +
                        "where det.CargoAbono = 'A' and det.FechaCancelacion is null and movPagCXP.Fecha >= '" + inicio + "' and movPagCXP.Fecha < '" + fin + "' " +
                        filtro.Replace("movPagCXP.Folio", "movPagCXP.Clave") + " order by movPagCXP.Fecha, movPagCXP.Clave, det.DocuNumero";
                case 12:
                    // The inventory movements in force of the period, a row per line: its cost (entry or exit) with its
                    // article, quantity and the account of its concept.
                    return "select emp.Id, emp.Clave, emp.Nombre, suc.Id, suc.Clave, suc.Nombre, det.ImporteCargo + det.ImporteAbono, coalesce(det.ComprobanteSerie, ''), " +
                        "coalesce(det.ComprobanteFolio, 0), movimiento.FechaCancelado, movimiento.Fecha, det.ImporteAbono, movimiento.FechaCancelado, coalesce(categoria.Id, 0), " +
                        "'', '', coalesce(movimiento.Observaciones, ''), '', det.CantidadCompra, coalesce(articulo.Nombre, ''), coalesce(det.Referencia, ''), movimiento.Clave, " +
                        "'', 0, '', coalesce(articulo.Clave, ''), '', '', coalesce(concepto.CuentaContable, ''), '', '', '', '', '', '', '', coalesce(concepto.Clave, 0), 0, '' " +
                        "from MovimientoInventarioDetalle det inner join det.MovimientoInventario movimiento inner join movimiento.Empresa emp inner join movimiento.Sucursal suc " +
                        "left join det.ArticuloServicio articulo left join articulo.Categoria categoria left join det.ConceptoEntradaSalida concepto " +
                        "where movimiento.FechaCancelado is null and movimiento.Fecha >= '" + inicio + "' and movimiento.Fecha < '" + fin + "' " + filtro +
                        " order by movimiento.Fecha, movimiento.Clave, det.Orden";
                default:
                    throw new Exception("El módulo " + modulo + " no tiene consulta de origen para generar la póliza.");
            }
        }
    }
}
