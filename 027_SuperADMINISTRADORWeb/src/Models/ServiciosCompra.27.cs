/*
 * Builds the purchase verification report as a list of RptCompraVerificadorEnt, one per purchase
 * detail line. The caller's filter and sort text uses object paths such as
 * cd.Compra.Proveedor.Clave; the method rewrites these into SQL table aliases and adds an
 * emission-date range. It then runs one large raw SQL query over the current transaction and maps
 * each row to an entity by column position. For each row it runs two more queries, one for the
 * document's extra fields and one for identified serial numbers. Rows repeated by a join on the
 * same detail are merged into the entity already added. Before each entity is added, amounts can
 * be converted by the exchange rate and are zeroed when the user's profile hides costs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using Spring.Context;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de negocio para entidad Compra
    /// </summary>
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
#region IServiciosCompra Members
        /// <summary>
        /// Returns report rows ordered by the caller's sort and then by detail id. The where text
        /// must be empty or already start with its own "where" keyword, because this method only
        /// appends " and " or " where ". The orderBy text must already hold an "order by" clause
        /// with at least one column, because ",cd.id asc" is appended straight after it. fFin may
        /// be empty for an open-ended range. The contenido and ImporteCartera parameters are not
        /// read here.
        /// </summary>
        public List<RptCompraVerificadorEnt> ObtenerComprasVerificadorSQL(string fInicio, string fFin, String @where, String orderBy, bool isDetalle, string contenido, bool ImporteCartera = false, bool monedaNacional = false)
        {
            // The database service is resolved by name from the Spring application context rather
            // than injected, so an object called "ServiciosBaseDatos" must be registered there.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos myServicios = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            DataTable myTable;
            // Every query in this method is passed this transaction, so all reads run on the same
            // connection and transaction as the caller's current unit of work.
            SqlTransaction trx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string select = string.Empty;
            StringBuilder myStr = new StringBuilder();
            List<RptCompraVerificadorEnt> myCol = new List<RptCompraVerificadorEnt>();

            // Reads the noUsarCosto flag of the current user's profile. When it is true, the block
            // near the end of the loop sets every monetary field of each added entity to zero.
            bool verCosto = (bool)myServicios.ExecuteScalar(trx, "select noUsarCosto from tblUsuarios as u inner join tblPerfiles p on p.id = u.idPerfil where u.id = " + sm.idUsuario);


            // Each Replace is a plain substring swap, so a path prefix is rewritten wherever it
            // appears. For example, "cd.Compra.Empresa.Clave = 1" becomes "e.Clave = 1", and
            // "cd.Compra.Serie = 'A'" becomes "c.Serie = 'A'". The alias on the right must match
            // an alias declared in the FROM clause below.
            @where = @where.Replace("cd.Compra.Empresa", "e");
            @where = @where.Replace("cd.Compra.Sucursal", "s");
            @where = @where.Replace("cd.Compra.Serie", "c.Serie");
            @where = @where.Replace("cd.Compra.Folio", "c.Folio");
            @where = @where.Replace("cd.Articulo.Clave", "a.clave");
            @where = @where.Replace("cd.Compra.TipoComprobanteCompra.Clave", "tc.clave");
            @where = @where.Replace("cd.Compra.TipoComprobanteCompra.CuentaInventario.Clave", "ci.clave");
            // Both the article's assigned supplier and the document supplier map to the p alias,
            // which is the document's supplier join.
            @where = @where.Replace("cd.Articulo.ProveedorAsignado", "p.Clave");
            @where = @where.Replace("cd.Compra.Moneda.Clave", "m.clave");
            @where = @where.Replace("cd.Compra.Vendedor.Clave", "uv.clave");
            @where = @where.Replace("cd.Compra.Trabajador.Clave", "ut.clave");
            @where = @where.Replace("cd.Compra.UsuarioElabora.Clave", "ue.clave");
            @where = @where.Replace("cd.Compra.Proveedor.Clave", "p.clave");
            @where = @where.Replace("cd.Compra.Estado", "c.estado");
            @where = @where.Replace("cd.Compra.CuentaCompra.Clave", "cc.clave");
            @where = @where.Replace("cd.Compra.OrdenCompraCliente", "c.OrdenCompraCliente");
            @where = @where.Replace("cd.Compra.EsCompraGlobal", "c.EsCompraGlobal");
            @where = @where.Replace("cd.Compra.Operador.Clave", "op.Clave");
            @where = @where.Replace("cd.Compra.Tractor.Clave", "trac.clave");
            @where = @where.Replace("cd.Compra.FacturaProveedor", "c.FacturaProveedor");
            // Also maps category, line and the two extra-field values (otro1 and otro2). Those
            // joins add no selected columns; they exist so that the rewritten filters can refer to
            // them.
            @where = @where.Replace("cd.g.Clave", "g.clave");
            @where = @where.Replace("cd.gt.Clave", "gt.clave");
            @where = @where.Replace("cd.ca.Clave", "ca.clave");
            @where = @where.Replace("cd.OrigenDestino.Clave", "od.clave");
            @where = @where.Replace("cd.Compra.Vehiculo.Clave", "vehi.clave");
            @where = @where.Replace("cd.Compra.TipoMovimientoVehiculo.Clave", "tmv.clave");
            @where = @where.Replace("cd.Articulo.Linea", "Linea");
            @where = @where.Replace("cd.Compra.Otro1Nombre", "otro1.valor");
            @where = @where.Replace("cd.Compra.Otro2Nombre", "otro2.valor");





            // The sort text uses its own, shorter mapping. Here the bare TipoComprobanteCompra
            // path becomes tc, so "cd.Compra.TipoComprobanteCompra.Clave" becomes "tc.Clave".
            orderBy = orderBy.Replace("cd.Compra.Empresa", "e");
            orderBy = orderBy.Replace("cd.Compra.Sucursal", "s");
            orderBy = orderBy.Replace("cd.Compra.TipoComprobanteCompra", "tc");
            orderBy = orderBy.Replace("cd.Compra.Serie", "c.Serie");
            orderBy = orderBy.Replace("cd.Compra.Folio", "c.Folio");
            orderBy = orderBy.Replace("cd.Compra.Estado", "c.Estado");
            orderBy = orderBy.Replace("cd.Compra.FechaEmision", "c.FechaEmision");
            orderBy = orderBy.Replace("cd.Compra.Proveedor.Clave", "p.clave");
            orderBy = orderBy.Replace("cd.Compra.Vendedor.Clave", "uv.clave");
            orderBy = orderBy.Replace("cd.Compra.Trabajador.Clave", "ut.clave");
            orderBy = orderBy.Replace("cd.Compra.UsuarioElabora.Clave", "ue.clave");
            orderBy = orderBy.Replace("cd.Articulo.Clave", "a.clave");
            orderBy = orderBy.Replace("cd.Compra.CuentaCompra.PagoA", "cv.PagoA");
            orderBy = orderBy.Replace("cd.Compra.Vehiculo.Clave", "vehi.Clave");
            orderBy = orderBy.Replace("cd.OrigenDestino.Clave", "od.Clave");

            String Acondicion = @where;
            // Only spaces are trimmed for this emptiness test. A caller's filter that holds only
            // tabs or newlines is treated as non-empty and gets " and " appended.
            if (Acondicion.Trim(' ') != "")
            {
                @where += " and ";
            }
            else
            {
                @where += " where ";
            }
            // Style 112 turns FechaEmision into an eight-digit yyyymmdd text. The parsed inputs
            // are formatted the same way, so string comparison orders the values like the dates
            // and ignores the time of day. Convert.ToDateTime parses fInicio and fFin with the
            // current culture.
            if (fFin == "")
            {
                @where = @where + " convert(varchar,c.FechaEmision,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                // With both bounds, BETWEEN makes the range inclusive at both ends, so every
                // document emitted on the end day is included.
                @where = @where + " ((( convert(varchar,c.FechaEmision,112) between ";
                @where += string.Format("'{0}' and ", Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                @where += string.Format("'{0}' ))) ", Convert.ToDateTime(fFin).ToString("yyyyMMdd"));

                DateTime fechaInicio = Convert.ToDateTime(fInicio).AddDays(-1);
                fInicio = "01/" + (fInicio.Split('/')[1].ToString() + "/" + fInicio.Split('/')[0].ToString());
            }


            // The code below reads the result by column position, from 0 (cd.id) to 86
            // (c.facturaProveedor). Adding, removing or reordering any selected expression shifts
            // every later index that the mapping uses. Some values are selected twice: e.id at 42
            // and 69, and c.tipoCambio at 16 and 64. The two correlated subqueries at 65 and 66
            // sum subtotal and total over all detail lines of the same document. The left join on
            // ot is not limited by tipo, so a detail line appears once for each extra-field row of
            // its document.
            select = string.Format(
                @"
                select cd.id
                ,e.clave, e.nombre
                , s.clave, s.nombre
                , tc.clave, tc.Nombre
                , c.serie, c.folio
                , c.estado, c.fechaEmision,
                  horaEmision, p.clave, p.nombre, m.clave, m.nombre, c.tipoCambio, tipoPago, cd.total, cd.subtotal, um.nombre, 
                  cns.clave,cns.nombre,cd.unidadMedida1Nombre,c.textoComentario,cd.descripcion,c.fechaCancelacion, a.clave,a.nombre,cd.cantidad1,um.decimales,
                  cd.precioBase,cd.descuentoUnidadMedida1,ci.clave,ci.nombre,cd.cantidad2,cd.descuentoUnidadMedida2,c.id,uv.clave,uv.nombre,ut.clave, 
                  ut.nombre,e.id,c.descuentoGlobalProrrateado,ttc.clave,ttc.nombre,c.ordenCompraProveedor,c.ordenCompraFecha,tec.clave,tec.nombre,
                  cde.clave, cde.nombre, c.fechaEntrega,cd.cuentaPredial,um2.nombre, cd.series,cd.subTotalIeps,cc.pagoA,ue.clave,ue.nombre,
                  (select isnull(sum(isnull(i.importe,0)),0) from tblDocumentosComprasEmitidosDetalleImpuestos as i where i.idDocumentoCompraEmitidoDetalle = cd.id and i.tipo = 'G'), 
                  (select isnull(sum(isnull(i.tasa,0)),0) from tblDocumentosComprasEmitidosDetalleImpuestos as i where i.idDocumentoCompraEmitidoDetalle = cd.id and i.tipo = 'G'),
                  ot.etiqueta, ot.valor,
                  c.tipoCambio, 
                  (select sum(cds.subtotal) from tblDocumentosComprasEmitidos as cs 
                   inner join tblDocumentosComprasEmitidosDetalle as cds on cs.id = cds.idDocumentoCompraEmitido
                   where c.id = cs.id ), 
                  (select sum(cds.total) from tblDocumentosComprasEmitidos as cs 
                   inner join tblDocumentosComprasEmitidosDetalle as cds on cs.id = cds.idDocumentoCompraEmitido
                   where c.id = cs.id ), 
                   lp.clave, lp.nombre ,
                   e.id,
                  c.ordenCompraProveedor,
                    c.serieDocumentoCopia,
                    c.folioDocumentoCopia,
                    te.clave,
                    te.nombre,
                    vehi.clave,
                    vehi.nombre,
                    od.clave ,
                    od.nombre,
                    cd.costo,
                    cd.subtotalProrra,
                    ivaProrra, totalProrra,
                    isnull(cd.cuentacontable,''),
                    isnull(cd.centrodeCosto,''),
                    c.numPedimento,
                    c.facturaProveedor
                from tblDocumentosComprasEmitidosDetalle as cd 
                  inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido 
                  inner join tblEmpresas as e on e.id = c.idEmpresa 
                  inner join tblSucursales as s on s.id = c.idSucursal 
                  inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra 
                  inner join tblTiposDocumentos as ttc on ttc.id = tc.idComprobanteTipo 
                  left join tblProveedores as p  on p.id = c.idProveedor 
                  inner join tblMonedas  as m on m.id = c.idMoneda 
                  inner join tblUnidadesMedida as um on um.id = cd.idUnidadMedida1 
                  left join tblConsignadosA as cns on cns.id = c.idConsignadoA 
                  inner join tblArticulos as a on a.id = cd.idArticulo
                  left join tblNiveles as n WITH (NOLOCK) on a.idLinea = n.id
                  left join tblLineas linea WITH (NOLOCK) on linea.idNivel = a.idLinea
                  left join tblCategoriasArticulos as ca on ca.id = a.idCategoria
                  left join tblCuentasInventario as ci on ci.id = c.idCuentaInventario 
                  left join tblUsuarios as uv on uv.id = c.idVendedor 
                  left join tblUsuarios as ut on ut.id = c.idTrabajador 
                  left join tblTiposEntregaClientes as tec on tec.id = c.idTipoEntregaProveedor 
                  left join tblConductosEntrega as cde on cde.id = c.idConductoEntrega 
                  left join tblUnidadesMedida as um2 on um2.id = cd.idUnidadMedida2 
                  left join tblCuentaCompra as cc on cc.id = c.idCuentaCompra 
                  inner join tblUsuarios as ue on ue.id = c.idUsuarioElabora 
                  left join tblDocumentosComprasEmitidosOtros as ot on ot.idDocumentoCompraEmitido = c.id
                  left join tblTipoEntregaProveedor as te on te.id = c.idTipoEntregaProveedor
                  left join tblListaDePrecios as lp on lp.id = c.idListaPrecio 
                  left join tblVehiculos as vehi on vehi.id = c.idVehiculo 
                  left join tblOrigenesyDestinos as od on od.id = cd.idOrigenDestino   
                  left join tblDocumentosComprasEmitidosOtros as otro1 on otro1.idDocumentoCompraEmitido = c.id and otro1.tipo = 1
                  left join tblDocumentosComprasEmitidosOtros as otro2 on otro2.idDocumentoCompraEmitido = c.id and otro2.tipo = 2
 ");

            // Ending the sort with cd.id keeps every joined copy of the same detail line next to
            // each other. The merge check further down relies on that.
            select += @where + orderBy + ",cd.id asc";
            myTable = myServicios.ObtenerDataTable(trx, select);

            // x counts the entities actually added to myCol, so myCol[x - 1] is always the last
            // added entity and never a skipped duplicate row.
            int x = 0;
            if (myTable.Rows.Count > 0)
            {
                foreach (DataRow myRow in myTable.Rows)
            {
                    bool esDetalleAgregar = true;
                RptCompraVerificadorEnt myEnt = new RptCompraVerificadorEnt();
                myEnt.IdDetalle = long.Parse(myRow[0].ToString());
                myEnt.EmpresaClave = int.Parse(myRow[1].ToString());
                myEnt.EmpresaNombre = myRow[2].ToString();
                myEnt.SucursalClave = int.Parse(myRow[3].ToString());
                myEnt.SucursalNombre = myRow[4].ToString();
                myEnt.DocumentoClave = int.Parse(myRow[5].ToString());
                // SQL NULL comes back from a DataRow as DBNull.Value, not null. In the mapping
                // below, the real guard against missing values is the test for an empty
                // ToString(), not the null test.
                if (myRow[7] != null)
                {
                    myRow[7] = myRow[7].ToString().ToUpper();
                }
                String serie = myRow[7].ToString() + myRow[8].ToString();
                // Shortens the series so that series plus folio is at most 12 characters, keeping
                // the series' trailing characters. For example, series "ABCDEFGHIJ" with folio
                // "12345" makes 15 characters; Substring(3) keeps "DEFGHIJ", and with the folio
                // that gives 12.
                if (serie.Length > 12)
                {
                    String Uid = myRow[7].ToString().Substring(serie.Length - 12);
                            myRow[7] = Uid;
                }

                myEnt.CompraSerie = myRow[7].ToString();
                myEnt.CompraFolio = long.Parse(myRow[8].ToString());
                myEnt.CompraEstado = bool.Parse(myRow[9].ToString());
                if (myRow[10] != null)
                {
                    myEnt.CompraFecha = DateTime.Parse(myRow[10].ToString());
                }
                if (myRow[11] != null)
                {
                    myEnt.CompraHora = DateTime.Parse(myRow[11].ToString());
                }
                if(!(string.IsNullOrEmpty(myRow[12].ToString())))
                {
                    myEnt.CompraProveedorClave = int.Parse(myRow[12].ToString());
                    myEnt.CompraProveedorNombre = myRow[13].ToString();
                }
                myEnt.CompraMonedaClave = int.Parse(myRow[14].ToString());
                myEnt.CompraMonedaNombre = myRow[15].ToString();
                myEnt.CompraTipoCambio = decimal.Parse(myRow[16].ToString());
                myEnt.CompraTipoPago = decimal.Parse(myRow[17].ToString());
                myEnt.CompradetalleTotal = decimal.Parse(myRow[18].ToString());
                myEnt.CompradetalleSubtotal = decimal.Parse(myRow[19].ToString());
                // These are document-level totals taken from the subqueries at 65 and 66.
                // CompradetalleTotal and CompradetalleSubtotal above are the totals of this line
                // only.
                myEnt.CompraSubtotal = decimal.Parse(myRow[65].ToString());
                myEnt.CompraTotal = decimal.Parse(myRow[66].ToString());
                myEnt.ComDetUnidadMedida1Nombre = myRow[20].ToString();
                // Column 60 is the sum of this line's tax rows of type 'G'. isnull turns a line
                // with no such rows into 0 instead of NULL.
                myEnt.TotalIvaTrasladado = decimal.Parse(myRow[60].ToString());
                    myEnt.IvaProrra = decimal.Parse(myRow[81].ToString());
                    myEnt.TotalProrra = decimal.Parse(myRow[82].ToString());
                if (myRow[21] != null)
                {
                    if (myRow[21].ToString() != "")
                    {
                        myEnt.ConsignadoAClave = int.Parse(myRow[21].ToString());
                        myEnt.ConsignadoANombre = myRow[22].ToString();
                    }
                }
                myEnt.CompraTextoComentario = myRow[24].ToString();
                if (myRow[26] != null)
                {
                    if (myRow[26].ToString() != "")
                    {
                        myEnt.FechaCancelacion = DateTime.Parse(myRow[26].ToString());
                    }
                }
              
                myEnt.ArticuloClave = myRow[27].ToString();
                // The line's own description (column 25) wins over the article name (column 28).
                // In either case, the literal two-character text backslash-n is replaced by a
                // space; real newline characters are not touched.
                if (string.IsNullOrEmpty(myRow[25].ToString()))
                {
                    myRow[28] = myRow[28].ToString().Replace("\\n", " ");
                    myEnt.ArticuloNombre = myRow[28].ToString();
                    // Names longer than 36 characters are cut to their first 35 characters. A name
                    // of exactly 36 characters is kept whole.
                    if (myRow[28].ToString().Length > 36)
                    {
                        myEnt.ArticuloNombreSub = myRow[28].ToString().Substring(0, 35);
                    }
                    else
                    {
                        myEnt.ArticuloNombreSub = myEnt.ArticuloNombre;
                    }
                }
                else
                {
                    myRow[25] = myRow[25].ToString().Replace("\\n", " ");
                    myEnt.ArticuloNombre = myRow[25].ToString();

                    if (myRow[25].ToString().Length > 36)
                    {
                        myEnt.ArticuloNombreSub = myRow[25].ToString().Substring(0, 35);
                    }
                    else
                    {
                        myEnt.ArticuloNombreSub = myEnt.ArticuloNombre;
                    }
                }
                myEnt.CompraDetalleDescripcion = myEnt.ArticuloNombreSub;
                // Drops trailing zero decimals so the quantity keeps no scale. "5.0000" becomes 5,
                // while "5.2500" is parsed whole as 5.2500. The text must contain a '.'; otherwise
                // Split('.')[1] throws.
                if(myRow[29].ToString().Split('.')[1].Replace("0","") == "")
                {
                    myEnt.CompraDetalleCantidad1 = decimal.Parse(myRow[29].ToString().Split('.')[0].ToString());
                }
                else
                {
                    myEnt.CompraDetalleCantidad1 = decimal.Parse(myRow[29].ToString());
                }
                if (myRow[30] != null)
                {
                    if (myRow[30].ToString() != "")
                    {
                        myEnt.CompradetalleUnidad1 = int.Parse(myRow[30].ToString());
                    }
                }
                myEnt.CompraDetallePrecioBase = decimal.Parse(myRow[31].ToString());
                myEnt.DetalleDescuentoUnidadMedida1 = decimal.Parse(myRow[32].ToString());
                if (myRow[33] != null)
                {
                    if (myRow[33].ToString() != "")
                    {
                        myEnt.CuentaInvenClave = int.Parse(myRow[33].ToString());
                        myEnt.CuentaInvenNombre = myRow[34].ToString();
                    }
                }

                // The second quantity is shown only when it is non-zero, as a label such as
                // "Segunda Cantidad: 3.0000".
                if (decimal.Parse(myRow[35].ToString()) != 0)
                {
                    myEnt.CompraDetalleCantidad2 = "Segunda Cantidad: " + myRow[35].ToString();
                }
                myEnt.CompraDetalleDescuentoUnidadMedida2 = decimal.Parse(myRow[36].ToString());
                myEnt.IdCompra = long.Parse(myRow[37].ToString());
                if (myRow[38] != null)
                {
                    if (myRow[38].ToString() != "")
                    {
                        myEnt.CompraVendedorClave = int.Parse(myRow[38].ToString());
                        myEnt.CompraVendedorNombre = myRow[39].ToString();
                    }
                }
                if (myRow[40] != null)
                {
                    if (myRow[40].ToString() != "")
                    {
                        myEnt.CompraTrabajadorClave = int.Parse(myRow[40].ToString());
                        myEnt.CompraTrabajadorNombre = myRow[41].ToString();
                    }
                }
                //Lista de precios
                if (myRow[67] != null)
                {
                    if (myRow[67].ToString() != "")
                    {
                        myEnt.ListaPrecioClave = int.Parse(myRow[67].ToString());
                        myEnt.ListaPrecioNombre = myRow[68].ToString();
                    }
                }

                decimal esDetalle = decimal.Parse(myRow[19].ToString());
                myEnt.EsDetalle = isDetalle;

                // The text test skips only an exact "0"; a sum rendered as "0.0000" still enters
                // and sets IVATrasladado to 0. The rate uses the same trailing-zero trim as the
                // quantity, so "8.0000" becomes 8.
                if(myRow[60].ToString() != "0" && myRow[60].ToString() != "")
                {
                    myEnt.IVATrasladado = decimal.Parse(myRow[60].ToString());
                    if (myRow[61].ToString() != "")
                    {
                                if (myRow[61].ToString().Split('.')[1].Replace("0", "") == "")
                                {
                                    myEnt.IVATrasladadoTasa = decimal.Parse(myRow[61].ToString().Split('.')[0]);
                                }
                                else
                                {
                        myEnt.IVATrasladadoTasa = decimal.Parse(myRow[61].ToString());
                    }
                }
                }
                myEnt.IdEmpresa = int.Parse(myRow[69].ToString());
                myEnt.DescuentoGlobal = decimal.Parse(myRow[43].ToString());


                string cotPedRem = "";
                // The document type code is padded to two digits and joined to its name. For
                // example, code 5 with name N gives "Cotización: 05 N". Codes 21 to 23 all map to
                // the remission label; any other code leaves CotPedRem empty.
                string txt = int.Parse(myRow[44].ToString()).ToString("00") + " " + myRow[45].ToString();
                switch (int.Parse(myRow[44].ToString()))
                {
                    case 5:
                        cotPedRem = "Cotización: " + txt;
                        break;
                    case 10:
                        cotPedRem = "Pedido: " + txt;
                        break;
                    case 21:
                    case 22:
                    case 23:
                        cotPedRem = "Remisión: " + txt;
                        break;
                    default:
                        break;
                }

                myEnt.CotPedRem = cotPedRem;
                // The value comes from column 46, which is the document's ordenCompraProveedor.
                myEnt.OrdenCompraCliente = myRow[46] == null ? "" : myRow[46].ToString();
                if (myRow[47] != null)
                {
                    if (myRow[47].ToString() != "")
                    {
                        myEnt.OrdenCompraFecha = DateTime.Parse(myRow[47].ToString());
                    }
                }
                myEnt.Entrega = "";
                // Entrega is built here from the delivery type and channel, but the delivery date
                // below replaces it when present. Further down it is set again, unconditionally,
                // from columns 73 and 74.
                if (myRow[48] != null && myRow[49] != null)
                {
                    if (myRow[48].ToString() != "" && myRow[49].ToString() != "")
                    {
                        myEnt.Entrega = myRow[48].ToString() + " " + myRow[49].ToString() + " " + myRow[50].ToString() + " " + myRow[51].ToString();
                    }
                }
                if (myRow[52] != null)
                {
                    if (myRow[52].ToString() != "")
                    {
                        myEnt.Entrega = " " + DateTime.Parse(myRow[52].ToString());
                    }
                }

                // One extra query per detail line fetches the document's extra fields ordered by
                // their id. The first row fills the Otro1 fields and the second fills the Otro2
                // fields. Because of the left join from the document, a document with no extra
                // fields still returns one row with an empty value; the empty test skips it.
                string sql = string.Format(@"  select ot.etiqueta ,ot.valor from tblDocumentosComprasEmitidos as c 
                  left join tblDocumentosComprasEmitidosOtros as ot on ot.idDocumentoCompraEmitido = c.id  
  where c.id  = {0} order by ot.id", myEnt.IdCompra);
                DataTable dt = myServicios.ObtenerDataTable(trx, sql);
                if (dt.Rows.Count > 0)
                {
                    if (!String.IsNullOrEmpty(dt.Rows[0][1].ToString())) 

                    {
                        myEnt.OtroEtiqueta1 = dt.Rows[0][0].ToString();
                        myEnt.Otro1Nombre = dt.Rows[0][0].ToString();
                        myEnt.OtroValor1 = dt.Rows[0][1].ToString();
                        myEnt.Otro1Valor = dt.Rows[0][1].ToString();
                    }
                    if (dt.Rows.Count > 1)
                    {
                        if (!String.IsNullOrEmpty(dt.Rows[1][1].ToString()))
                        {
                            myEnt.OtroEtiqueta2 = dt.Rows[1][0].ToString();
                            myEnt.Otro2Nombre = dt.Rows[1][0].ToString();
                            myEnt.OtroValor2 = dt.Rows[1][1].ToString();
                            myEnt.Otro2Valor = dt.Rows[1][1].ToString();
                        }
                    }
                }

                string series_out = "";
                // One extra query per detail line collects its identified serial numbers. For
                // example, rows A1 and B2 give "Series: A1, B2" once the trailing ", " is removed.
                // With no rows, Series stays empty.
                sql = string.Format(@"select serie from tblArticuloIdentificado where idCompraDetalle = {0} ", myEnt.IdDetalle);
                DataTable dt_out = myServicios.ObtenerDataTable(trx, sql);
                if (dt_out.Rows.Count > 0)
                {
                    series_out = "Series: ";
                    foreach (DataRow myrow in dt_out.Rows)
                    {
                        series_out = series_out + myrow[0].ToString() + ", ";
                    }
                    series_out = series_out.Substring(0,series_out.Length - 2);
               }
                    myEnt.Series = series_out;

                // Otro2Valor is replaced by the value of the extra-field row joined into this
                // result row, over any value set from the per-line query above.
                myEnt.Otro2Valor = myRow[63].ToString();
                myEnt.TipoCambio = decimal.Parse(myRow[64].ToString());

                // A row whose detail id equals the last added entity's id is a repeat caused by
                // the extra-fields join. Its label and value are copied onto that entity as
                // Otro2Nombre and Otro2Valor, and this entity is not added. With three extra-field
                // rows, the last one processed is the one that remains.
                if (x > 0)
                {
                    if (long.Parse(myRow[0].ToString()) == myCol[x-1].IdDetalle)
                    {
                        myCol[x - 1].Otro2Nombre = myRow[62].ToString();
                        myCol[x - 1].Otro2Valor = myRow[63].ToString();
                        esDetalleAgregar = false;
                    }
                }
                myEnt.CuentaPredial = myRow[53].ToString();

                if (myRow[54] != null)
                {
                    if (myRow[54].ToString() != "")
                    {
                        myEnt.UnidadMedida2 = myRow[54].ToString();
                    }
                }

              
                myEnt.DocumentoNombre = myRow[6].ToString(); 

                // Column 57 is the purchase account's pagoA. 1 gives "Contado", 2 gives "Crédito",
                // and an empty value or any other number gives "Ninguno".
                int tipoCredito = 0;
                if(!string.IsNullOrEmpty(myRow[57].ToString()))
                    tipoCredito = int.Parse(myRow[57].ToString());

                switch (tipoCredito)
                {
                    case 1:
                        myEnt.PagoA = "Contado";
                        break;
                    case 2:
                        myEnt.PagoA = "Crédito";
                        break;
                    default:
                        myEnt.PagoA = "Ninguno";
                        break;
                }
                myEnt.UsuarioElaboraClave = int.Parse(myRow[58].ToString());
                myEnt.UsuarioElaboraNombre = myRow[59].ToString();
                if (myRow[12] != null)
                {
                    if (myRow[12].ToString() != "")
                    {
                        myEnt.CompraProveedorClave = int.Parse(myRow[12].ToString());
                        myEnt.CompraProveedorNombre = myRow[13].ToString();
                    }
                }

                myEnt.SerieDocumentoCopia = myRow[71].ToString();
                myEnt.FolioDocumentoCopia = int.Parse(myRow[72].ToString());                
                // Concatenates the delivery type's key and name with no separator, replacing any
                // Entrega value set earlier. When the left join finds no row, both parts are empty
                // and Entrega becomes "".
                myEnt.Entrega = myRow[73].ToString() + myRow[74].ToString();
                if (myRow[75] != null)
                {
                    if (myRow[75].ToString() != "")
                    {
                        myEnt.VehiculoClave = int.Parse(myRow[75].ToString());
                    }
                }
                
                if (myRow[76] != null)
                {
                    if (myRow[76].ToString() != "")
                    {
                        myEnt.VehiculoNombre = myRow[76].ToString();
                    }
                }

                if (myRow[77] != null)
                {
                    if (myRow[77].ToString() != "")
                    {
                        myEnt.OrigenDestinoClave = int.Parse(myRow[77].ToString());
                    }
                }
                // When the origin/destination name is empty, OrigenDestinoNombre is not assigned
                // here; it is set to "" only in the unreachable-by-DBNull null branch.
                if (myRow[78] != null)
                {
                    if (myRow[78].ToString() != "")
                    {
                        myEnt.OrigenDestinoNombre = myRow[78].ToString();
                    }
                }
                else
                {
                    myEnt.OrigenDestinoNombre = "";
                }
                if (myRow[79] != null)
                {
                    if (myRow[79].ToString() != "")
                    {
                        myEnt.Costo = decimal.Parse(myRow[79].ToString());
                    }
                }
                if (myRow[80] != null)
                {
                    if (myRow[80].ToString() != "")
                    {
                        myEnt.SubtotalProrra = decimal.Parse(myRow[80].ToString());
                    }
                }
                 
                    myEnt.CuentaContable = myRow[83].ToString();
                    myEnt.CentrodeCosto = myRow[84].ToString();
                    myEnt.NumeroPedimento = myRow[85].ToString();
                    myEnt.FacturaProveedor = myRow[86].ToString();

                    // Converts line amounts into national currency by multiplying by the document
                    // exchange rate from column 64. For example, a subtotal of 100 with rate 17.5
                    // becomes 1750. A rate of 0 leaves the amounts unchanged. CompraSubtotal,
                    // CompraTotal and TotalIvaTrasladado are not in this list, so they stay in the
                    // document currency.
                    if (monedaNacional == true)
                {
                    
                    if ((myEnt.TipoCambio != 0))
                    {
                        myEnt.SubTotalIeps = myEnt.SubTotalIeps * myEnt.TipoCambio;
                        myEnt.CompradetalleSubtotal = myEnt.CompradetalleSubtotal * myEnt.TipoCambio;
                        myEnt.CompradetalleTotal = myEnt.CompradetalleTotal * myEnt.TipoCambio;
                        myEnt.CompraDetallePrecioBase = myEnt.CompraDetallePrecioBase * myEnt.TipoCambio;
                        myEnt.IVATrasladadoExento = myEnt.IVATrasladadoExento * myEnt.TipoCambio;
                        myEnt.IVATrasladado = myEnt.IVATrasladado * myEnt.TipoCambio;
                        myEnt.IVATasa0 = myEnt.IVATasa0 * myEnt.TipoCambio;
                        myEnt.IVARetenido = myEnt.IVARetenido * myEnt.TipoCambio;
                        myEnt.ISRRetenido = myEnt.ISRRetenido * myEnt.TipoCambio;
                        myEnt.ImpuestoLocal = myEnt.ImpuestoLocal * myEnt.TipoCambio;
                        myEnt.IEPSTrasladado = myEnt.IEPSTrasladado * myEnt.TipoCambio;
                        myEnt.Costo = myEnt.Costo * myEnt.TipoCambio;
                        myEnt.SubtotalProrra = myEnt.SubtotalProrra * myEnt.TipoCambio;
                        myEnt.TotalProrra = myEnt.TotalProrra * myEnt.TipoCambio;
                        myEnt.IvaProrra = myEnt.IvaProrra * myEnt.TipoCambio;
                    }
                }
                    
                    // Merged repeat rows reach this point but are discarded. Only a new detail
                    // line is added and advances x.
                    if (esDetalleAgregar)
                    {
                        // Hiding costs runs after the currency conversion, so the zeroed fields
                        // end up 0 whether or not monedaNacional was requested. Other amounts,
                        // such as CompraSubtotal, CompraTotal and TotalIvaTrasladado, are left as
                        // read.
                        if (verCosto)
                        {
                            myEnt.SubTotalIeps = 0;
                            myEnt.CompradetalleSubtotal = 0;
                            myEnt.CompradetalleTotal = 0;
                            myEnt.CompraDetallePrecioBase = 0;
                            myEnt.IVATrasladadoExento = 0;
                            myEnt.IVATrasladado = 0;
                            myEnt.IVATasa0 = 0;
                            myEnt.IVARetenido = 0;
                            myEnt.ISRRetenido = 0;
                            myEnt.ImpuestoLocal = 0;
                            myEnt.IEPSTrasladado = 0;
                            myEnt.Costo = 0;
                            myEnt.SubtotalProrra = 0;
                            myEnt.TotalProrra = 0;
                            myEnt.IvaProrra = 0;

                        }
                myCol.Add(myEnt);
                        x++;
            }
                
            }           
            }

            // When the query returns no rows, the list is returned empty rather than null.
            return myCol;
        }
#endregion
    }
}
