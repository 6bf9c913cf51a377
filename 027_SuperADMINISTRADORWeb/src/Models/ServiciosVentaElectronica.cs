/*
 * Turns ticket sale documents that are not yet marked as invoiced into invoices.
 * GenerarFacturasDesdeTiques first checks the client name when the company stamps CFDI 4.0, and
 * when a company setting asks for it, it recomputes the stored subtotal columns for the given ids.
 * It then runs one flat query that joins documents, detail lines, detail taxes and articles, and
 * passes the Venta list built from it to ObtenerFacturaGeneral. ObtenerVentasParaFacturar turns
 * those rows into a tree of documents, details and taxes, with help from ObtenerDetalleTique and
 * ObtenerPagosTique. Every mapping method reads columns by ordinal position, so the select list
 * and the indices must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;

using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;

using VelleLio.Infraestructure.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.CFD;

using System.Globalization;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta
    {
        /// <summary>
        /// Many filters are optional, but fechaEmision and horaEmision are read with .Value at the
        /// end, so a caller that leaves them null gets an InvalidOperationException after the query
        /// has already run. The caller must also pass either ids, or a client id together with
        /// folio, or the method throws.
        /// </summary>
        public IList<Venta> GenerarFacturasDesdeTiques(int idEmpresa, int idSucursal, int idTipoCompT, string serieT,
            int idTipocompF, string serieF, string folio, int idCliente, DateTime? fechaEmision = null, DateTime? horaEmision = null,
            bool esVistaPrevia = false, bool noAgruparArticulos = false, int idUsuarioElabora = 0, long lFolio = 0, string horaVistaPrevia = "",
            bool bIncluirFolios = false, string comentarioGlobal = "", int idTrabajador = 0, string jsonDetalle = "", long  _idVentaTicket = 0,
            string strDireccionFacturacion = "", string leyendaFactura = "", string jsonVentaPago = "", bool esMatrizPuntos = false, string ids="",
            int idPeriodo = 0, int idMes = 0, int anioPeriodo = 0)
        {
            // The database, company and comprobante-type services come from the Spring context by
            // object name, so these names must match the container configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicios = (IServiciosBaseDatos)((Spring.Objects.Factory.IObjectFactory)ctx).GetObject("ServiciosBaseDatos");
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)((Spring.Objects.Factory.IObjectFactory)ctx).GetObject("ServiciosEmpresa");
            IServiciosTipoComprobanteVenta _serviciosTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)((Spring.Objects.Factory.IObjectFactory)ctx).GetObject("ServiciosTipoComprobanteVenta");

            // The id list is normalized here because it is pasted directly into both the
            // recalculation updates and the select filter below.
            ids = LimpiarListaIds(ids);

            //Primero comparar si la empresa tiene timbrado de cfd versión 4.0
            var cfdi40 = _serviciosEmpresa.EmpresaUsaCfdiVersion40(idEmpresa);

            // Under CFDI 4.0, invoicing tickets is allowed only for a client whose stored name,
            // uppercased, is exactly PUBLICO EN GENERAL. Any other client aborts the whole process
            // with an exception.
            if (cfdi40)             
            {
                string strsql = string.Format("select nombre from tblClientes with(nolock) where id = {0}", idCliente);
                string nombreCliente = _servicios.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), strsql).ToString();

                if (nombreCliente.ToUpper() != "PUBLICO EN GENERAL") 
                {
                    throw new VelleLioException("Para la versión 4.0 del CFDI el Cliente debe de llamarse: PUBLICO EN GENERAL.", 0, "");
                }
            }

            // The setting comes back as an object and is parsed with Boolean.Parse, so only values
            // that read as True or False are accepted, in any letter case; anything else throws a
            // FormatException.
            bool recalculaDescFG = Boolean.Parse(this.ObtenerDiversosEmpresaSucursal(idEmpresa, idSucursal, "DiversosVentasRecalculaDescuentoFG",
                NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString());
            if (recalculaDescFG)
            {
                // The recalculation needs an explicit id list, so folio-based requests skip it
                // even when the setting is on.
                if (!string.IsNullOrEmpty(ids))
                {
                    // For each listed document, the first three updates store the sum of detail
                    // subtotal minus prorated global discount, split by tax type G, T and E, with
                    // 0 when nothing matches. The last three write the same kind of sums into the
                    // detail-level columns of detail rows joined to their documents, filtered by
                    // the same id list.
                    string actualiza = string.Format(@"
                    update doc
                    set TotalSubtotalParaIVASinFormula = isnull((select sum(d.subtotal) - sum(d.descuentoGlobalProrrateado) from tblDocumentosVentasEmitidosDetalle as d with(nolock) inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on i.idDocumentoVentaEmitidoDetalle = d.id where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G'),0)
                    from tbldocumentosventasemitidos doc with(rowlock) where doc.id in({0})

                    update doc
                    set TotalSubtotalParaTasaCeroSinFormula = isnull((select sum(d.subtotal) - sum(d.descuentoGlobalProrrateado) from tblDocumentosVentasEmitidosDetalle as d with(nolock) inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on i.idDocumentoVentaEmitidoDetalle = d.id where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='T'),0)
                    from tbldocumentosventasemitidos doc with(rowlock) where doc.id in({0})

                    update doc
                    set totalSubtotalExentoSinFormula = isnull((select sum(d.subtotal) - sum(d.descuentoGlobalProrrateado) from tblDocumentosVentasEmitidosDetalle as d with(nolock) inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on i.idDocumentoVentaEmitidoDetalle = d.id where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='E'),0)
                    from tbldocumentosventasemitidos doc with(rowlock) where  doc.id in({0})

                    update doc
                    set subTotalQueGravaIva = isnull((select sum(d.subtotal) - sum(d.descuentoGlobalProrrateado) from tblDocumentosVentasEmitidosDetalle as d with(nolock) inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on d.id = i.idDocumentoVentaEmitidoDetalle where d.id = doc.id and  i.tipo='G'),0)
                    from tblDocumentosVentasEmitidosDetalle doc with(rowlock) inner join tbldocumentosventasemitidos c with(rowlock) on c.id = doc.idDocumentoVentaEmitido 
                    where  doc.id in({0})

                    update doc
                    set totalSubtotalParaTasaCeroSinFormula = isnull((select sum(d.subtotal) - sum(d.descuentoGlobalProrrateado) from tblDocumentosVentasEmitidosDetalle as d with(nolock) inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on d.id = i.idDocumentoVentaEmitidoDetalle where d.id = doc.id and  i.tipo='T'),0)
                    from tblDocumentosVentasEmitidosDetalle doc with(rowlock)  inner join tbldocumentosventasemitidos c with(rowlock) on c.id = doc.idDocumentoVentaEmitido 
                    where  doc.id in({0})

                    update doc
                    set totalSubtotalExentoSinFormula = isnull((select sum(d.subtotal) - sum(d.descuentoGlobalProrrateado) from tblDocumentosVentasEmitidosDetalle as d with(nolock) inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on d.id = i.idDocumentoVentaEmitidoDetalle where d.id = doc.id and  i.tipo='E'),0)
                    from tblDocumentosVentasEmitidosDetalle doc with(rowlock) inner join tbldocumentosventasemitidos c with(rowlock) on c.id = doc.idDocumentoVentaEmitido 
                    where  doc.id in({0})", ids);

                    // This runs inside the current NHibernate transaction, before the select below
                    // is built and executed.
                    _servicios.ExecuteNonQuery(actualiza, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
            }
            

            List<Venta> lVentas = null;

            // The select list is positional: the --N markers in the SQL give the ordinals that the
            // mapping methods read. Column 40 is the constant 'A', used as TipoRenglon, and column
            // 42 sums the G-type tax amounts of the detail. Columns 60 and 62-65 come from the
            // document's highest-importe payment, and 61 repeats doc.id so ObtenerPagosTique can
            // match rows to a ticket.
            var query = new System.Text.StringBuilder();
            ProtegerTabla();
            //Tablas doc = Documento, det = Detalle, imp = Impuestos, art = Articulos 
            query.Append(@"
            select 
            doc.id,
            det.id,
            imp.id,
            --Cabecera
            doc.serie,
            doc.folio, 
            doc.idConductoEntrega,
            doc.idMoneda,
            doc.idVendedor,
            doc.idTrabajador, 
            doc.tipoPago,
            doc.idCuentaVenta,--10
            doc.idTipoEntregaCliente,
            det.aduana,
            det.aduanaFecha,
            det.aduanaPedimento,
            det.idArticulo,
            det.cantidad1,
            det.cantidad2,
            det.codigoBarra,
            det.costo,
            det.costoVenta,--20
            det.idCuentaInventario,
            det.cuentaPredial,
            det.descuentoGlobalProrrateado,
            det.descuentoUnidadMedida1,
            det.descuentoUnidadMedida2,
            det.descuentoUnidadMedidaTotal,
            det.numeroDecimalesPrecio,
            det.ordenCompraCliente,
            det.ordenCompraFecha,
            det.precioBase,--30
            det.precioBaseantesIva,
            det.series,
            det.subtotal,
            det.subTotalAntesIva,
            det.subTotalCompleto,
            det.subTotalIeps,
            --isnull((select sum(i.importe) from tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where i.idDocumentoVentaEmitidoDetalle = det.id and i.tipo='IT'),0) as IVA,
            det.subTotalQueGravaIva,
            det.tipoCambio,
            det.tipoIeps,
            'A',--40
            det.total,
            --isnull(det.importeIvaDetalle,0),
            isnull((select sum(i.importe) from tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where i.idDocumentoVentaEmitidoDetalle = det.id and i.tipo='G'),0),
            det.idUnidadMedida1,
            det.unidadMedida1Nombre,
            det.idUnidadMedida2,
            imp.base,
            imp.idImpuestoTipo,
            imp.importe,
            imp.idImpuesto,
            imp.impuestoId,--50
            imp.incluidoEnPrecio,
            imp.nombreImpuesto,
            imp.numero,
            imp.tasa,
            imp.tipo,
            art.nombre,
            art.nombreCorto,
            det.descripcion,
            isnull(det.costoLista,0),
            (select top 1 p.id from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id order by p.importe desc), --60
            doc.id, --61
            (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id order by p.importe desc), --62
            (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id order by p.importe desc), --63
            (select top 1 p.vencimiento from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id order by p.importe desc), --64
            (select top 1 p.importe from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id order by p.importe desc), --65
            isnull(doc.totalSubtotalParaIVASinFormula,0), --66
            isnull(doc.totalSubtotalParaTasaCeroSinFormula,0), --67
            isnull(doc.totalSubtotalExentoSinFormula,0),--68
            det.id,--69
            imp.id,
            doc.totalComprobante--71
            from tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK) inner join tblDocumentosVentasEmitidos doc WITH(NOLOCK) on det.idDocumentoVentaEmitido = doc.id
            inner join tblDocumentosVentasEmitidosDetalleImpuestos imp WITH(NOLOCK) on imp.idDocumentoVentaEmitidoDetalle = det.id
            inner join tblArticulos art WITH(NOLOCK) on art.id = det.idArticulo
            ");
            // Base filter: company, branch, the ticket comprobante type, and only documents whose
            // tiquetFacturado flag is 0.
            query.Append(string.Format(" where doc.idEmpresa = {0} and doc.idsucursal = {1} and doc.idDocumentoVenta = {2} and doc.tiquetFacturado = 0 ",
                idEmpresa, idSucursal, idTipoCompT));
            // An empty serieT matches documents with a null serie rather than an empty one; single
            // quotes are doubled before the value goes into the SQL.
            if (!string.IsNullOrEmpty(serieT))
            {
                query.Append(string.Format("and doc.serie = '{0}' ", serieT.Replace("'", "''")));
            }
            else
            {
                query.Append("and doc.serie is null ");
            }
            
            // Each of these three filters is added only when its value is positive, so 0 means no
            // restriction.
            if (idUsuarioElabora > 0)
            {
                query.Append("and doc.idUsuarioElabora = " + idUsuarioElabora + " ");
            }

            if (idTrabajador > 0)
            {
                query.Append("and doc.idTrabajador = " + idTrabajador + " ");
            }

            if (_idVentaTicket > 0)
            {
                query.Append("and doc.id = " + _idVentaTicket.ToString() + " ");
            }

            // An id list takes priority over folios and needs no client id; both this branch and
            // the folio branch also require doc.estado = 1.
            if (!string.IsNullOrEmpty(ids))
            {
                query.Append(string.Format(" and doc.estado = 1 and doc.id in({0})  ", ids));
            }
            else if (idCliente > 0 && !string.IsNullOrEmpty(folio))
            {
                // Each comma-separated folio item becomes one OR term. For example, "7-3,10" gives
                // (doc.folio between 3 and 7) or doc.folio = 10, because the two ends of a range
                // are sorted with Min and Max.
                StringBuilder sFolios = new StringBuilder();
                string[] folios = folio.Split(',');
                for (int i = 0; i < folios.Length; i++)
                {
                    string[] f = folios[i].Split('-');
                    // Only an item with a dash after its first character counts as a range, so
                    // "-5" goes to the single-value branch and parses as -5. Range ends use
                    // Int32.Parse and throw on text, and only the first two parts of the split are
                    // used.
                    if (folios[i].IndexOf('-') > 0)
                    {
                        int foliomin = Math.Min(Int32.Parse(f[0]), Int32.Parse(f[1]));
                        int foliomax = Math.Max(Int32.Parse(f[0]), Int32.Parse(f[1]));
                        sFolios.Append(string.Format(" (doc.folio between {0} and {1}) or", foliomin, foliomax));
                    }
                    else
                    {
                        long folioUnico;
                        // A single folio that does not parse as a long is skipped without any
                        // error.
                        if (long.TryParse(folios[i].Trim(), out folioUnico))
                        {
                            sFolios.Append(string.Format(" doc.folio = {0} or", folioUnico));
                        }
                    }
                }
                string foliosConsulta = sFolios.ToString();
                if (!string.IsNullOrEmpty(foliosConsulta))
                {
                    // Removes the trailing " or" (three characters) left by the last term.
                    foliosConsulta = foliosConsulta.Substring(0, foliosConsulta.Length - 3);
                }
                query.Append(string.Format(" and doc.estado = 1 and ({0})", foliosConsulta));
            }
            else
            {
                // Without ids, the method needs both a positive client id and a folio string.
                throw new VelleLioException("Debe de indicar todos los filtros.", 0, "");
            }

            // The ordering by document, detail and tax id is required: ObtenerVentasParaFacturar
            // groups rows by comparing each row with the previous one.
            query.Append(" order by doc.id, det.id, imp.id");

            // The query runs through the connection string in sm.cadenaConexion, not through the
            // transaction object used for the updates above.
            DataTable dt = _servicios.ObtenerDataTable(sm.cadenaConexion.ToString(), query.ToString());
            lVentas = this.ObtenerVentasParaFacturar(dt);
            // The grouped tickets are sorted by folio before they reach ObtenerFacturaGeneral.
            lVentas = lVentas.OrderBy(P => P.Folio).Cast<Venta>().ToList();

            bool ok = true;
            bool updInventario = true;
            IServiciosTipoComprobanteVenta servCV = _serviciosTipoComprobanteVenta;
            // The ticket comprobante type controls two flags passed on to ObtenerFacturaGeneral.
            // updInventario becomes false only when the type has both an inventory account and an
            // inventory concept, and ok becomes false only when it has both a receivable account
            // and a receivable concept.
            TipoComprobanteVenta tcv = servCV.FindById(idTipoCompT);
            if (tcv.CuentaInventario != null && tcv.ConceptoInventario != null)
                updInventario = false;
            if (tcv.CuentaxCobrar != null && tcv.ConceptoxCobrar != null)
                ok = false;

            // The positional argument 0 comes before idCliente, and fechaEmision and horaEmision
            // are unwrapped here, so both must have values.
            return this.ObtenerFacturaGeneral(lVentas, idEmpresa, idSucursal, idTipocompF, serieF, fechaEmision.Value, 0, idCliente,
                horaEmision.Value, esVistaPrevia, noAgruparArticulos, lFolio, updInventario, horaVistaPrevia, ok, bIncluirFolios, comentarioGlobal, jsonDetalle, 
                strDireccionFacturacion, leyendaFactura, jsonVentaPago, esMatrizPuntos, idPeriodo, idMes, anioPeriodo);
        }

        /// <summary>
        /// Keeps only the items that parse as long and writes them back in invariant format. For
        /// example, " 12, x,15" becomes "12,15", a null or empty input is returned unchanged, and a
        /// non-empty input with no valid number becomes "0", so the caller still takes its ids
        /// branch.
        /// </summary>
        private static string LimpiarListaIds(string ids)
        {
            if (string.IsNullOrEmpty(ids))
                return ids;

            var lista = new List<string>();
            foreach (string valor in ids.Split(','))
            {
                long numero;
                if (long.TryParse(valor.Trim(), out numero))
                    lista.Add(numero.ToString(CultureInfo.InvariantCulture));
            }
            return lista.Count > 0 ? string.Join(",", lista) : "0";
        }

        /// <summary>
        /// Builds the document, detail and tax tree from rows sorted by doc.id, det.id and imp.id.
        /// For example, rows (1,10,100), (1,10,101), (1,11,102) and (2,20,200) give Venta 1 with
        /// detail 10 holding taxes 100 and 101, detail 11 holding tax 102, and Venta 2 with detail
        /// 20. The direct casts unbox exact types, so columns read as long must be bigint, and a
        /// DBNull in a column that is not checked for it throws.
        /// </summary>
        private List<Venta> ObtenerVentasParaFacturar(DataTable dt)
        {
            var lVentas = new List<Venta>();
            // id and det hold the previous row's document and detail ids; the loop's branches
            // compare against them.
            long id = 0, det = 0, imp = 0;
            int indVenta = 0;

            foreach (DataRow dr in dt.Rows)
            {
                // A new document id starts a new Venta. Its first detail and first tax come from
                // this same row, and its payments are collected from the whole table.
                if (id != (long)dr[0])
                {
                    lVentas.Add(new Venta
                    {
                        Id = (long)dr[0],
                        TotalSubtotalParaIVASinFormula = (decimal)dr[66],
                        TotalSubtotalParaTasaCeroSinFormula = (decimal)dr[67],
                        TotalSubtotalExentoSinFormula = (decimal)dr[68],
                        TotalComprobante = (decimal)dr[71],
                        Serie = (dr[3] == DBNull.Value ? "" : dr[3].ToString()),
                        Folio = (long)dr[4],

                        Otros = new List<VentaOtro>
                        {
                            new VentaOtro { Etiqueta = "Otro 1", Tipo = 1,Valor=""},
                            new VentaOtro { Etiqueta = "Otro 2", Tipo = 1,Valor=""}
                        },

                        ConductoEntrega = (dr[5] == DBNull.Value ? null : new ConductoEntrega { Id = (int)dr[5] }),
                        Moneda = (dr[6] == DBNull.Value ? null : new Moneda { Id = (int)dr[6] }),
                        Vendedor = (dr[7] == DBNull.Value ? null : new UsuarioDTO { Id = (int)dr[7] }),
                        Trabajador = (dr[8] == DBNull.Value ? null : new UsuarioDTO { Id = (int)dr[8] }),
                        TipoPago = (int)dr[9],
                        CuentaVenta = (dr[10] == DBNull.Value ? null : new CuentaVenta { Id = (int)dr[10] }),
                        TipoEntrega = (dr[11] == DBNull.Value ? null : new TipoEntregaCliente { Id = (int)dr[11] }),

                        Detalle = new List<VentaDetalle> 
                        {
                            this.ObtenerDetalleTique(dr)
                        },

                        Pagos = this.ObtenerPagosTique(dt, (long) dr[0])
                    });

                    // indVenta counts the Ventas added, so indVenta - 1 always points to the Venta
                    // being filled.
                    indVenta++;
                }
                else
                {
                    // Same document with a new detail id: the detail is added with its first tax,
                    // unless a detail with that id is already in the list.
                    if (det != (long)dr[1])
                    {
                        if (lVentas[indVenta - 1].Detalle.Where(P => P.Id == (long)dr[1]).Count() == 0)
                        {
                            lVentas[indVenta - 1].Detalle.Add(this.ObtenerDetalleTique(dr));
                        }
                    }
                    else
                    {
                        // Same detail as the previous row: the tax is added to the last detail of
                        // the current Venta, unless a tax with that id already exists. Taxes added
                        // here also carry IdTemporal from column 70.
                        if (lVentas[indVenta - 1].Detalle[lVentas[indVenta - 1].Detalle.Count - 1].Impuestos.Where(P => P.Id == (long)dr[2]).Count() == 0)
                        {
                            lVentas[indVenta - 1].Detalle[lVentas[indVenta - 1].Detalle.Count - 1].Impuestos.Add(new VentaImpuesto
                            {
                                Base = (decimal)dr[46],
                                IdImpuesto = (int)dr[47],
                                Importe = (decimal)dr[48],
                                Impuesto = new ImpuestoTipo { Id = (int)dr[49] },
                                ImpuestoId = (int)dr[50],
                                IncluidoEnPrecio = (bool)dr[51],
                                NombreImpuesto = dr[52].ToString(),
                                Numero = (int)dr[53],
                                Tasa = (decimal)dr[54],
                                Tipo = dr[55].ToString(),
                                IdTemporal = (long)dr[70]
                            });
                        }
                    }
                }
                // The ids are recorded after each row so the next row is compared with this one.
                id = (long)dr[0];
                det = (long)dr[1];
                imp = (long)dr[2];
            }

            return lVentas;
        }

        /// <summary>
        /// Maps one row to a VentaDetalle holding a single tax. Nullable text columns become "",
        /// nullable ids become null, and Costo and CostoVenta fall back to 0. The detail Id is read
        /// from column 69, which is the same det.id as column 1.
        /// </summary>
        private VentaDetalle ObtenerDetalleTique(DataRow dr)
        {
            var VentaDetalle = new VentaDetalle
            {
                Id = (long)dr[69],
                Aduana = (dr[12] == DBNull.Value ? "" : dr[12].ToString()),
                AduanaFecha = (dr[13] == DBNull.Value ? (DateTime?)null : (DateTime?)dr[13]),
                AduanaPedimento = (dr[14] == DBNull.Value ? "" : dr[14].ToString()),
                Articulo = new ArticuloDTO
                {
                    Id = (long)dr[15],
                    Nombre = dr[56].ToString(),
                    NombreCorto = (dr[57] == DBNull.Value ? "" : dr[57].ToString())
                },
                Descripcion = (dr[58] == DBNull.Value ? "" : dr[58].ToString()),
                Cantidad1 = (decimal)dr[16],
                Cantidad2 = (decimal)dr[17],
                CodigoBarra = (dr[18] == DBNull.Value ? "" : dr[18].ToString()),
                Costo = dr[19] == DBNull.Value ? 0 : (decimal)dr[19],
                CostoVenta = dr[20] == DBNull.Value ? 0 : (decimal)dr[20],
                CuentaInventario = (dr[21] == DBNull.Value ? null : new CuentaInventarioDTO { Id = (int)dr[21] }),
                CuentaPredial = (dr[22] == DBNull.Value ? "" : dr[22].ToString()),
                DescuentoGlobalProrrateado = (decimal)dr[23],
                DescuentoUnidadMedida1 = (decimal)dr[24],
                DescuentoUnidadMedida2 = (decimal)dr[25],
                DescuentoUnidadMedidaTotal = (decimal)dr[26],
                NumeroDecimalesPrecio = (int)dr[27],
                OrdenCompraCliente = (dr[28] == DBNull.Value ? "" : dr[28].ToString()),
                OrdenCompraFecha = (dr[29] == DBNull.Value ? (DateTime?)null : (DateTime?)dr[29]),
                PrecioBase = (decimal)dr[30],
                PrecioBaseantesIva = (decimal)dr[31],
                Series = (dr[32] == DBNull.Value ? "" : dr[32].ToString()),
                Subtotal = (decimal)dr[33],
                SubTotalAntesIva = (decimal)dr[34],
                SubTotalCompleto = (decimal)dr[35],
                SubTotalIeps = (decimal)dr[36],
                SubTotalQueGravaIva = (decimal)dr[37],
                TipoCambio = (decimal)dr[38],
                TipoIeps = (dr[39] == DBNull.Value ? "" : dr[39].ToString()),
                TipoRenglon = dr[40].ToString(),
                Total = (decimal)dr[41],
                TotalDetalleIvaTrasladado = (decimal)dr[42],
                UnidadMedida1 = (dr[43] == DBNull.Value ? null : new UnidadMedida { Id = (int)dr[43] }),
                CostoLista = (decimal)dr[59],
                UnidadMedida1Nombre = (dr[44] == DBNull.Value ? "" : dr[44].ToString()),
                UnidadMedida2 = (dr[45] == DBNull.Value ? null : new UnidadMedida { Id = (int)dr[45] }),
                Impuestos = new List<VentaImpuesto>
                {
                    new VentaImpuesto
                    {
                        // This first tax is built from the same columns 46-55 as the extra taxes
                        // in ObtenerVentasParaFacturar, but without IdTemporal.
                        Base = (decimal)dr[46],
                        IdImpuesto = (int)dr[47],
                        Importe = (decimal)dr[48],
                        Impuesto = new ImpuestoTipo{ Id=(int) dr[49] },
                        ImpuestoId=(int)dr[50],
                        IncluidoEnPrecio= (bool)dr[51],
                        NombreImpuesto= dr[52].ToString(),
                        Numero= (int)dr[53],
                        Tasa=(decimal)dr[54],
                        Tipo= dr[55].ToString()
                    }
                }
            };

            return VentaDetalle;
        }

        /// <summary>
        /// Scans every row for those whose column 61 equals the ticket id, and removes duplicates
        /// by payment id. The payment columns come from top 1 subqueries that depend only on
        /// doc.id, so every row of a ticket carries the same payment, and the list holds at most
        /// one entry: the ticket's highest-importe payment. A ticket with no payments gets an empty
        /// list.
        /// </summary>
        private IList<VentaPago> ObtenerPagosTique(DataTable dt, long idTicket) 
        {
            IList<VentaPago> lVentasPago = new List<VentaPago>();
            foreach (DataRow r in dt.Rows)
            {
                // Column 60 is null when the ticket has no payment row; those rows are skipped
                // before any casts.
                if (r[60] != DBNull.Value)
                {
                    if ((long)r[61] == (long)idTicket)
                    {
                        if (lVentasPago.Where(P => P.Id == (long)r[60]).Count() == 0)
                        {
                            // Vencimiento is cast straight to DateTime, so a payment row with a
                            // null due date throws here.
                            lVentasPago.Add(new VentaPago { 
                                Id = (long)r[60],
                                Condicion = new FormaPago { Id = (int)r[62] },
                                Metodo = new MetodoPago { Id = (int)r[63] },
                                Vencimiento = new DateTime?((DateTime)r[64]),
                                Importe = (decimal)r[65]
                            });
                        }
                    }
                }
            }
            // This is called once for each new document, so the whole table is scanned once per
            // ticket.
            return lVentasPago;
        }
    }
}
