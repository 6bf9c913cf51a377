/*
 * Provides two ways to build the purchase price verifier report and a printed-document check for
 * purchases. The plain ObtenerCompraVerificadorPrecio and EsDocumentoEmitidoImpreso forward to
 * _DAO. ObtenerCompraVerificadorPrecioSQL rewrites the caller's entity-path filter and ordering
 * into table aliases and appends branch and date conditions. It then runs one SQL query inside the
 * current transaction and issues a second query per detail row for its tax rate. From that rate
 * and the cost it computes a sale price with tax and a profit percentage.
 */
using System.Linq;
using System.Collections.Generic;
using System;

using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using Spring.Transaction.Interceptor;
using NHibernate;


using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Collections;
using System.Data;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using Spring.Objects.Factory;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Security.Principal;
using System.Web.Mvc;
using System.Web;
using System.Security.Cryptography;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data.SqlTypes;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        #region  Servicios
        #region Sucursales
        /// <summary>
        /// The purchase verifier by price as the DAO reads it (IServiciosCompra); ObtenerCompraVerificadorPrecioSQL
        /// below builds the same report with raw SQL.
        /// </summary>
        public IList<VerificadorCompra> ObtenerCompraVerificadorPrecio(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, string contenido, bool ImporteCartera = false)
        {
            // Passes every argument, including the ImporteCartera default, straight to the DAO and
            // returns its list as is.
            return _DAO.ObtenerCompraVerificadorPrecio(FechaInicio, FechaFin, where, orderBy, isDetalle, contenido, ImporteCartera);
        }

        /// <summary>
        /// Delegates to the DAO; no checks are made here on idCompra.
        /// </summary>
        public bool EsDocumentoEmitidoImpreso(long idCompra)
        {
            return _DAO.EsDocumentoEmitidoImpreso(idCompra);
        }

        /// <summary>
        /// Builds VerificadorCompra rows from raw SQL. A non-empty where must already start with
        /// the where keyword, because only " and " is appended to it.
        /// </summary>
        public IList<VerificadorCompra> ObtenerCompraVerificadorPrecioSQL(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, String contenido, bool ImporteCartera = false)
        {

            // The database service is looked up by the object name "ServiciosBaseDatos" in the
            // Spring context, and the result is cast to IServiciosBaseDatos.
            IApplicationContext contexto = (IApplicationContext)ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)((IObjectFactory)contexto).GetObject("ServiciosBaseDatos");

            // Both the main query and every per-row tax query run on this transaction, the one
            // NHibernateHelper returns for sm.currentDataBase.
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IList<VerificadorCompra> Verificador = new List<VerificadorCompra>();
            // The replacements below turn entity paths into the SQL aliases of the query. For
            // example, "cd.Compra.Folio = 5" becomes "c.folio = 5". Longer paths are listed before
            // the paths they contain, such as Sucursal.Clave before nothing shorter, so partial
            // matches do not occur.
            string consulta = string.Empty;

            where = where.Replace("cd.Compra.Empresa.Clave", "e.clave");
            where = where.Replace("cd.Compra.Sucursal.Clave", "s.clave");
            where = where.Replace("cd.Compra.TipoComprobanteCompra.Clave", "tc.clave");
            where = where.Replace("cd.Compra.Folio", "c.folio");
            where = where.Replace("cd.Compra.Serie", "c.serie");
            where = where.Replace("cd.Compra.Estado", "c.estado");
            where = where.Replace("cd.Compra.Proveedor.Clave", "p.clave");
            where = where.Replace("cd.Compra.Moneda.Clave", "m.clave");
            where = where.Replace("cd.Articulo.Clave", "a.clave");
            where = where.Replace("cd.Compra.FacturaProveedor", "c.facturaProveedor");
            where = where.Replace("cd.Compra.Vehiculo.Clave", "v.clave");
            where = where.Replace("cd.Compra.UsuarioElabora", "ue.clave");
            where = where.Replace("cd.Compra.TipoMovimientoVehiculo.Clave", "tcv.clave");
            where = where.Replace("cd.Compra.Comprador.Clave", "uc.clave");
            where = where.Replace("cd.OrigenDestino.Clave", "od.clave");
            where = where.Replace("cd.Venta.CuentaVenta.Clave", "cc.clave");

            // orderBy maps only these eight paths. It also maps FechaEmision, which the filter
            // does not map, so other paths reach SQL unchanged.
            orderBy = orderBy.Replace("cd.Compra.Empresa.Clave", "e.clave");
            orderBy = orderBy.Replace("cd.Compra.Sucursal.Clave", "s.clave");
            orderBy = orderBy.Replace("cd.Compra.TipoComprobanteCompra.Clave", "tc.clave");
            orderBy = orderBy.Replace("cd.Compra.Folio", "c.folio");
            orderBy = orderBy.Replace("cd.Compra.Serie", "c.serie");
            orderBy = orderBy.Replace("cd.Compra.Estado", "c.estado");
            orderBy = orderBy.Replace("cd.Compra.Proveedor.Clave", "p.clave");
            orderBy = orderBy.Replace("cd.Compra.FechaEmision", "c.fechaEmision");

            // Result column positions are fixed. The loop reads them by index (0 = c.Id … 32 =
            // cd.id), so reordering this select list requires updating every row[n] below.
            consulta = @"select c.Id,e.Id,e.Clave,e.Nombre,s.Clave,s.Nombre,tc.Clave,tc.Nombre,c.Serie,c.Folio,p.Clave,p.Nombre,c.Estado,m.Clave,c.TipoCambio,a.Clave, a.Nombre, 
                        cd.Cantidad1, cd.UnidadMedida1Nombre, cd.PrecioBase, cd.SubtotalProrra,
                        cd.PrecioVentaSugerido,a.CodigoEspecialProveedor,a.CodigosExtras,c.FacturaProveedor,c.estadoProcesado,cd.costo,c.porcientoIVA,
                        s.id,tc.Id, c.fechaEmision, c.horaEmision,cd.id 

                        from tblDocumentosComprasEmitidosDetalle  as cd

                        inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido
                        inner join tblDocumentosCompras as tc on tc.id  = c.idDocumentoCompra
                        inner join tblEmpresas as e on e.id = c.idEmpresa
                        inner join tblMonedas as m on m.id  = c.idMoneda
                        inner join tblSucursales as s on s.id = c.idSucursal
                        inner join tblArticulos as a on a.id = cd.idArticulo
                        left join tblProveedores as p on p.id = c.idProveedor
                        left join tblVehiculos as v on v.id = c.idVehiculo
                        left join tblUsuarios as ue on ue.id = c.idUsuarioElabora
                        left join tblTipoCompraVehiculos as tcv  on tcv.id = c.idTipoCompraVehiculos
                        left join tblUsuarios as uc on uc.id = c.idVendedor
                        left join tblOrigenesyDestinos as od on od.id = cd.idOrigenDestino 
                        left join tblCuentaCompra as cc on cc.id = c.idCuentaCompra
            ";

            // Joins the caller's filter to the conditions built below: an empty filter gets the
            // where keyword, a non-empty one gets " and ".
            if (where == "")
                where = " where ";
            else
                where += " and ";
            // With no end date, only documents emitted or cancelled on FechaInicio match. With an
            // end date, the range also excludes prorrateable articles. Dates go through style 112,
            // which gives a fixed-width yyyyMMdd, so comparing the strings matches date order. The
            // branch list is spliced in after "s.id in".
            if (FechaFin == "")
            {
                where += "(s.id in " + PermisoEmpresa.ScriptPermisoNuevoSql + ") and (convert(varchar,c.fechaEmision,112) = '" + Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd") + "' or convert(varchar,c.fechaCancelacion,112) = '" + Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd") + "') ";
            }
            else
            {
                where += " (s.Id in " + PermisoEmpresa.ScriptPermisoNuevoSql + ") and a.EsProrrateable = 0 and  ((convert(varchar,c.FechaEmision,112)>='" + Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd") + "' and convert(varchar,c.FechaEmision,112)<='" + Convert.ToDateTime(FechaFin).ToString("yyyyMMdd") + "') or  (convert(varchar,c.FechaCancelacion,112)>='" + Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd") + "' and convert(varchar,c.FechaCancelacion,112)<='" + Convert.ToDateTime(FechaFin).ToString("yyyyMMdd") + "')) ";
            }
            // The final statement is select, then joins, then filter, then orderBy, concatenated
            // in that order.
            consulta = consulta + where + orderBy;


            DataTable documentosdet = ServiciosBaseDatos.ObtenerDataTable(currentTransaction, consulta);



            // With no rows, the method returns an empty list.
            if (documentosdet.Rows.Count > 0)
            {

                foreach (DataRow row in documentosdet.Rows)
                {
                    VerificadorCompra VerificadorDoc = new VerificadorCompra();
                    // Each numeric field is parsed from its text. DBNull becomes an empty string,
                    // and Int32.Parse of that throws FormatException. For example, a purchase
                    // without a provider leaves row[10] (from a left join) empty.
                    VerificadorDoc.IdCompra = Int32.Parse(row[0].ToString());
                    VerificadorDoc.IdEmpresa = Int32.Parse(row[1].ToString());
                    VerificadorDoc.EmpresaClave = Int32.Parse(row[2].ToString());
                    VerificadorDoc.EmpresaNombre = row[3].ToString();
                    VerificadorDoc.SucursalClave = Int32.Parse(row[4].ToString());
                    VerificadorDoc.SucursalNombre = row[5].ToString();
                    VerificadorDoc.DocumentoClave = Int32.Parse(row[6].ToString());
                    VerificadorDoc.DocumentoNombre = row[7].ToString();
                    // Serie is assigned only when the column holds non-empty text, so a blank
                    // series keeps the VerificadorCompra default.
                    if (row[8] != DBNull.Value)
                        if (row[8].ToString() != "")
                            VerificadorDoc.Serie = row[8].ToString();

                    VerificadorDoc.Folio = Int32.Parse(row[9].ToString());
                    VerificadorDoc.ProveedorClave = Int32.Parse(row[10].ToString());
                    VerificadorDoc.ProveedorNombre = row[11].ToString();
                    VerificadorDoc.Estado = bool.Parse(row[12].ToString());
                    VerificadorDoc.MonedaClave = row[13].ToString();
                    VerificadorDoc.TipoCambioClave = decimal.Parse(row[14].ToString());
                    VerificadorDoc.ArticuloClave = (row[15].ToString());
                    VerificadorDoc.ArticuloNombre = (row[16].ToString());
                    VerificadorDoc.Cantidad = decimal.Parse(row[17].ToString());
                    VerificadorDoc.UnidadMedida = (row[18].ToString());
                    // CostoProrrateado comes from cd.SubtotalProrra (column 20), and Costo comes
                    // from cd.costo (column 26).
                    VerificadorDoc.CostoProrrateado = decimal.Parse(row[20].ToString());
                    VerificadorDoc.FacturaProveedor = (row[24].ToString());
                    VerificadorDoc.Costo = decimal.Parse(row[26].ToString());
                    VerificadorDoc.IdComprobante = int.Parse(row[29].ToString());
                    VerificadorDoc.Fecha = DateTime.Parse(row[30].ToString());
                    VerificadorDoc.HoraEmision = DateTime.Parse(row[31].ToString());

                    // Fetches the rates of the detail's 'G'-type taxes, keyed by the detail id in
                    // column 32.
                    String consulta_imp = "select tasa from tblDocumentosComprasEmitidosDetalleImpuestos as cdi " +
                            "inner join tblDocumentosComprasEmitidosDetalle as cd " +
                            "on cd.id = cdi.idDocumentoCompraEmitidoDetalle " +
                            "where cdi.tipo = 'G' and cd.id = " + long.Parse(row[32].ToString()) + "";

                    DataTable documentos_imp = ServiciosBaseDatos.ObtenerDataTable(currentTransaction, consulta_imp);
                    decimal iva = 0;
                    if (documentos_imp.Rows.Count > 0)
                        foreach (DataRow rowi in documentos_imp.Rows)
                        {
                            // When several rates come back, the loop keeps only the last one. With
                            // none, iva stays 0.
                            iva = decimal.Parse(rowi[0].ToString());
                        }


                    // Sale price = suggested price × (1 + iva/100), rounded to two decimals by
                    // formatting and re-parsing. For example, 100 with iva 16 gives 116.00. When
                    // iva is 0 the added term is 0.
                    if (row[21] != DBNull.Value)
                        VerificadorDoc.PrecioVenta = decimal.Parse((decimal.Parse(row[21].ToString()) + (decimal.Parse(row[21].ToString()) * (iva == 0 ? iva : iva / 100))).ToString("#,##0.00"));

                    // Margin on the taxed price. For example, Costo 80 and PrecioVenta 116 give (1
                    // − 0.6897) × 100 = 31.03. The guard avoids dividing by zero.
                    if (VerificadorDoc.PrecioVenta != 0)
                        VerificadorDoc.PorcUtilidad = decimal.Parse(((1 - (VerificadorDoc.Costo / VerificadorDoc.PrecioVenta)) * 100).ToString("#0.00"));
                    VerificadorDoc.DireccionProveedor = "";



                    // The provider code comes from the article's CodigoEspecialProveedor, and the
                    // bar code comes from CodigosExtras.
                    if (row[22] != DBNull.Value)
                        // buscar codigo proveedor
                        VerificadorDoc.CodigoProveedor = row[22].ToString();
                    if (row[23] != DBNull.Value)
                        VerificadorDoc.CodigoBarra = row[23].ToString();
                    // Overwrites the FacturaProveedor set earlier only when the column is not
                    // null; otherwise the earlier empty string stays.
                    if (row[24] != DBNull.Value)
                        VerificadorDoc.FacturaProveedor = row[24].ToString();
                    // bool.Parse accepts "True" or "False" text, which is how a SQL bit converts
                    // through ToString.
                    VerificadorDoc.EstadoProcesado = bool.Parse(row[25].ToString());

                    Verificador.Add(VerificadorDoc);
                }
            }


            // The caller's orderBy only decides ties. LINQ OrderBy is stable, so rows are
            // regrouped by branch key, series and folio while equal keys keep the SQL order.
            Verificador = Verificador.OrderBy(p => p.SucursalClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();

            IList<VerificadorCompra> regreso = Verificador;

            return regreso;
        }
        #endregion
        #endregion
    }
}
