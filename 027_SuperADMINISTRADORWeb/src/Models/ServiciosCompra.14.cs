/*
 * Runs the report and lookup queries for purchase documents in this part of the purchase service.
 * Most methods build SQL text and run it through a database service fetched from the Spring
 * context, inside the transaction returned for sm.currentDataBase; the others run HQL through
 * _DAO. The request report reads one row per request detail line and runs a second query per row
 * to list the purchase orders copied from that request. It can also store the result in the
 * session for printing. The source-document lookup runs one filtered query per document-type list
 * and drops sources whose latest referencing document is not cancelled. The remaining methods are
 * single-record lookups that map columns by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Core = SuperADMINISTRADOR.Core;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections;
using System.Data;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{ 
    public partial class ServiciosCompra 
    {
        /// <summary>
        /// Returns one entity per detail line of purchase documents whose type class (ttc.Clave) is
        /// 1. Rows are filtered by the caller's where text, the emission date range and, when
        /// estadoSolicitud is not 0, the detail status. When serieSC or folioSC is given, only rows
        /// whose linked order list contains folioSC are kept. When ParametrosReporte is passed, it
        /// also receives the list and is saved in the session.
        /// </summary>
        public IList<rptSolicitudCompraEnt> ObtenerVerificadorSolicitudesCompras(string fInicio, string fFin, string where, string orderby, int estadoSolicitud, string serieSC = "", string folioSC = "", ParametrosReporteDTO ParametrosReporte = null)
        {
            IList<rptSolicitudCompraEnt> solCompra = new List<rptSolicitudCompraEnt>();
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();

            // The database service is looked up by name in the Spring context on every call; it is
            // not cached in a field.
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            // Both the main query and the per-row order lookups run on this transaction, so they
            // read within the same unit of work as the caller.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dtSolCompra;
            DataTable dtOrdenesCompra;
            IList<rptSolicitudCompraEnt> rsolCompra = new List<rptSolicitudCompraEnt>();

            // Below, every lowercase "where" in the caller's filter becomes "and", and a trailing
            // " and " is added, so the filter continues the fixed "where ttc.Clave = 1" clause and
            // the date condition follows it. For example, "where c.idEmpresa = 2" becomes "and
            // c.idEmpresa = 2 and ".
            string sqlstr = string.Empty;
            where = where.Replace("where", "and");
            where += " and ";
            
            DateTime f1;
            
            // Style 112 turns fechaEmision into a yyyymmdd string, and comparing those strings
            // matches date order. An empty fFin gives an open-ended "from fInicio on" filter;
            // otherwise both ends of the range are inclusive.
            if (fFin == "")
            {
                where += " convert(varchar,c.fechaEmision,112)>='";
                where += Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where += " ((( convert(varchar,c.fechaEmision,112) between ";
                where +=  string.Format("'{0}' and ", Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                where += string.Format("'{0}' ))) ", Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                f1 = Convert.ToDateTime(fInicio).AddDays(-1);
                fInicio = @"01/" + fInicio.Split('/')[1].ToString() + "/" + fInicio.Split('/')[0].ToString();
            }
            // A status of 0 means no status filter is applied.
            if (estadoSolicitud != 0)
                where += " and cd.estatusSolicitudCompra = " + estadoSolicitud + " ";

            // The positions read below follow this select list: 0 detail id, 7 and 8 serie and
            // folio, 9 and 10 emission and cancellation, 18 and 19 supplier, 20 document id, 21
            // detail description, 22 and 23 company and branch ids, 25 pending quantity, 26 and 27
            // destination branch.
            sqlstr = string.Format("select cd.id, e.clave,e.nombre,s.clave,s.nombre,tc.clave,tc.Nombre,c.serie,c.folio,c.fechaEmision,c.fechaCancelacion,"
                + "  c.estado, a.clave,a.nombre,cd.cantidad1, cd.costo,cd.estatusSolicitudCompra,cd.motivoEstatusSolicitudCompra "
                + ",p.clave,p.nombre,c.id, "
                + " cd.descripcion, e.id,s.id, cd.cantidadSurtida,cd.cantidadPendiente, sd.clave,sd.nombre "
                + " from tblDocumentosComprasEmitidosDetalle as cd "
                + " inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido "
                + " inner join tblEmpresas as e on e.id = c.idEmpresa " 
                + " inner join tblSucursales as s on s.id = c.idSucursal " 
                + " left join tblSucursales as sd on sd.id = c.idSucursalDestino " 
                + " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " 
                + " inner join tblTiposDocumentosCompras as ttc on ttc.id = tc.idComprobanteTipo " 
                + " inner join tblArticulos as a on a.id  = cd.idArticulo " 
                + " inner join tblNiveles as n on n.id  = a.idLinea " 
                + " inner join tblLineas as l on l.idNivel = n.id " 
                + " left join tblProveedores as p on p.id = c.idProveedor "
                + " left join tblCategoriasArticulos as ca on ca.id = a.idCategoria " 
                + " left join tblUsuarios as ue on ue.id = c.idUsuarioElabora " 
                + " where ttc.Clave = 1 ");
            sqlstr += where;
            // orderby is appended as given, so it must be a non-empty column list valid for this
            // select.
            sqlstr += " order by " + orderby;

           

            // The result set can be empty, in which case the loop is skipped and an empty list is
            // returned.
            dtSolCompra = iServiciosBaseDatos.ObtenerDataTable(transaction, sqlstr);

            if (dtSolCompra.Rows.Count > 0)
            {
                foreach (DataRow row in dtSolCompra.Rows)
                {
                    rptSolicitudCompraEnt _Solcompra = new rptSolicitudCompraEnt();
                    // Key and number columns are parsed with int.Parse or long.Parse, so a null
                    // value in any of them throws instead of being skipped.
                    _Solcompra.IdDetalle = long.Parse(row[0].ToString());
                    _Solcompra.EmpresaClave = int.Parse(row[1].ToString());
                    _Solcompra.EmpresaNombre = row[2].ToString();
                    _Solcompra.SucursalClave = int.Parse(row[3].ToString());
                    _Solcompra.SucursalNombre = row[4].ToString();
                    _Solcompra.TipoComprobanteClave = int.Parse(row[5].ToString());
                    _Solcompra.TipoComprobanteNombre = row[6].ToString();
                    _Solcompra.Serie = row[7].ToString();
                    _Solcompra.Folio = int.Parse(row[8].ToString());

                    // Finds documents of comprobante type 3 in the same company and branch (ids
                    // from columns 22 and 23) whose copy serie and folio equal this request's. The
                    // query runs once per detail line, so a request with several lines repeats the
                    // same lookup. Single quotes in the serie are doubled so it stays inside the
                    // SQL literal.
                    dtOrdenesCompra = iServiciosBaseDatos.ObtenerDataTable(transaction, @"select c.serie,c.folio " +
                                                                                    @"from tblDocumentosComprasEmitidos as c " +
                                                                                    @"inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                                                                    @"where tc.idComprobanteTipo =3 " +
                                                                                    @" and idEmpresa = " + row[22].ToString() +
                                                                                    @" and idSucursal = " + row[23].ToString() +
                                                                                    @" and serieDocumentoCopia ='" + _Solcompra.Serie.Replace("'", "''") + "' and folioDocumentoCopia =" + _Solcompra.Folio + "");

                    string ordenesCompra = "";

                    if (dtOrdenesCompra.Rows.Count > 0)
                    {
                        foreach (DataRow roworden in dtOrdenesCompra.Rows)
                        {
                            // Builds "serie folio" pairs joined by commas, with a comma added only
                            // before the second and later pairs. For example, orders ("A", 5) and
                            // ("B", 12) give "A 5,B 12".
                            ordenesCompra = ordenesCompra + (string.IsNullOrEmpty(ordenesCompra) ? "" : ",");
                            ordenesCompra = ordenesCompra + roworden[0].ToString() + " ";
                            ordenesCompra = ordenesCompra + int.Parse(roworden[1].ToString());
                        }
                    }

                    _Solcompra.OrdenesdeCompra = ordenesCompra;

                    // A null cancellation date becomes an empty string, so FechaCancelacion is
                    // only set for cancelled documents.
                    _Solcompra.FechaEmision = DateTime.Parse(row[9].ToString());
                    if (!string.IsNullOrEmpty(row[10].ToString()))
                    {
                        _Solcompra.FechaCancelacion = DateTime.Parse(row[10].ToString());
                    }
                    _Solcompra.Estado = bool.Parse(row[11].ToString());
                    _Solcompra.ArticuloClave = row[12].ToString();
                    // The article name shown is the detail line's own description (column 21), not
                    // the article catalog name selected at column 13.
                    _Solcompra.ArticuloNombre = row[21].ToString();
                    _Solcompra.Cantidad = decimal.Parse(row[14].ToString());
                    _Solcompra.Costo = decimal.Parse(row[15].ToString());
                    _Solcompra.EstadoSolicitudCompra = int.Parse(row[16].ToString());
                    _Solcompra.MotivoSolicitudCompra = row[17].ToString();
                    // The supplier comes from a left join; a document without a supplier leaves
                    // both supplier fields unset.
                    if (row[18] != null)
                    {
                        if (!string.IsNullOrEmpty(row[18].ToString()))
                        {
                            _Solcompra.ProveedorClave = int.Parse(row[18].ToString());
                            _Solcompra.ProveedorNombre = row[19].ToString();
                        }
                    }
                    _Solcompra.Id = long.Parse(row[20].ToString());

                    // When the pending quantity is null, CantidadPendiente keeps the value the new
                    // entity starts with.
                    if(!string.IsNullOrEmpty(row[25].ToString()))
                    _Solcompra.CantidadPendiente = decimal.Parse(row[25].ToString());

                    // The supplied quantity is computed here rather than read from column 24. For
                    // example, quantity 10 with 4 pending gives 6.
                    _Solcompra.CantidadSurtida = _Solcompra.Cantidad - _Solcompra.CantidadPendiente;

                    // Destination branch fields are filled only when the left join to the
                    // destination branch matched.
                    if (!string.IsNullOrEmpty(row[26].ToString()))
                        _Solcompra.SucursalClaveDest = int.Parse(row[26].ToString());

                    if (!string.IsNullOrEmpty(row[27].ToString()))
                        _Solcompra.SucursalNombreDest = row[27].ToString();

                    // The test is a plain substring search on the order list built above. A
                    // folioSC of "5" therefore also keeps a row whose list is "A 15". When only
                    // serieSC is given, folioSC is empty and IndexOf returns 0, so every row is
                    // kept.
                    if (!string.IsNullOrEmpty(serieSC) || !string.IsNullOrEmpty(folioSC))
                    {
                        if (ordenesCompra.IndexOf(folioSC) != -1)
                        {
                            //agregar solicitud de compra
                            rsolCompra.Add(_Solcompra);
                        }
                    }

                    else
                    {
                        //agregar solicitud de compra
                        rsolCompra.Add(_Solcompra);
                    }
                }
            }

            // The report parameters are stored in the session under "ImpresionParametros", with
            // the list attached, for a later print step to read.
            if (ParametrosReporte != null)
            {
                ParametrosReporte.ListObject = rsolCompra;
                HttpContext.Current.Session["ImpresionParametros"] = ParametrosReporte;
            }

            return rsolCompra;
        }

        /// <summary>
        /// Throws when an existing purchase matches the new entity on company, branch, type, total,
        /// creating user, emission day and supplier invoice, and was issued 0 to 3 minutes before
        /// it. Serie, account and supplier are compared only when the entity has them. FechaEmision
        /// must have a value, or .Value throws.
        /// </summary>
        private void ValidarComprobanteRepetido(Compra entity)
        {
            ICompraDAO iCompraDAO = _DAO;
           
            // The format placeholders are numbered to match the argument order below. Clauses for
            // {3}, {8} and {9} are included only when serie, account or supplier are present, so
            // unused arguments are ignored by string.Format.
            string query = @" select c.HoraEmision from Compra c where c.Empresa.Id = {0} and c.Sucursal.Id = {1} and c.TipoComprobanteCompra.Id = {2} " + (!string.IsNullOrEmpty(entity.Serie) ? " and c.Serie = '{3}'" : "") +
                (entity.CuentaCompra != null ? " and c.CuentaCompra.Id = {8}" : "") +
                @" and c.Total = {4} and c.UsuarioElabora.Id = {5} and convert(varchar,c.FechaEmision,112) = '{6}' and c.FacturaProveedor = '{7}' " +
                (entity.Proveedor != null ? " and c.Proveedor.Id = {9}" : "");


          
            // When the account or supplier is null, 0 is passed for {8} and {9}, but those clauses
            // are absent in that case. Quotes in serie and invoice are doubled to keep them inside
            // their literals.
            ArrayList listaCompraExistente = (ArrayList)iCompraDAO.FindObjectsByQuery(string.Format(query,
                                                                                entity.Empresa.Id,
                                                                                entity.Sucursal.Id,
                                                                                entity.TipoComprobanteCompra.Id,
                                                                                (entity.Serie ?? "").Replace("'", "''"),
                                                                                entity.Total,
                                                                                entity.UsuarioElabora.Id, 
                                                                                entity.FechaEmision.Value.ToString("yyyyMMdd"),
                                                                                (entity.FacturaProveedor ?? "").Replace("'", "''"),
                                                                                entity.CuentaCompra != null ? entity.CuentaCompra.Id : 0,
                                                                                entity.Proveedor != null ? entity.Proveedor.Id : 0
                                                                                ), 1);

            if (listaCompraExistente != null)
            {
                if (listaCompraExistente.Count > 0)
                {
                    for (int i = 0; i < listaCompraExistente.Count; i++)
                    {
                        // The query selects only HoraEmision, so each element is a DateTime rather
                        // than a Compra.
                        DateTime horEmi = (DateTime)listaCompraExistente[i];

                        TimeSpan difHorEmi = (TimeSpan)(entity.HoraEmision - horEmi);
                        // Only existing purchases issued up to 3 minutes before the new one count.
                        // With an existing time of 10:00, a new time of 10:02 gives 2 minutes and
                        // throws; 09:59 gives a negative difference and passes.
                        if (difHorEmi.TotalMinutes >= 0 && difHorEmi.TotalMinutes <= 3)
                        {
                            // Error code 123 is carried with the message so callers can tell this
                            // case apart.
                            throw new VelleLio.Base.Excepciones.VelleLioException("Se intento duplicar el Comprobante.", 123, "");
                        }
                    }
                }
            }
        }

        public MovimientoCXP ObtenerMovimientoCXPCompra(long idCompra)
        {
            ICompraDAO iCompraDAO = _DAO;
            // Uses a named HQL parameter bound to idCompra and returns the purchase's linked
            // payable movement, cast from the single result.
            string query = @"select c.MovimientoCXP from Compra c where c.Id=:id";
            return (MovimientoCXP)iCompraDAO.FindObjectByQuery(query,new string[]{"id"},idCompra);
        }

        /// <summary>
        /// Returns purchases of the given supplier, company and branch whose type key matches
        /// clavesDocumumentoCompra. Sources whose most recent referencing document is still active
        /// are left out. An empty key list returns an empty list without querying.
        /// </summary>
        private IList<Compra> ObtenerCotizacionesPedidosRemisionFactura(int idEmpresa,int idSucursal,int proveedor, string clavesDocumumentoCompra,string serie ="",long folio = 0,bool validarSerie = false)
        {
            StringBuilder query = new StringBuilder();
            IList<Compra> ldocFente = new List<Compra>().ToList();
            IList<Compra> ldocfinal = new List<Compra>().ToList();
            IList<Compra> lfacturadas = new List<Compra>().ToList();
            string sqlstr = string.Empty;

            if (clavesDocumumentoCompra != "")
            {
                query.Append(" from Compra as c where (");
                // The list is comma-separated, and each entry is either a single key or a range.
                // For example, "1,5-3" becomes "c...Clave = 1 or (c...Clave between 3 and 5) or".
                // Ranges are reordered with Min and Max, so "5-3" works like "3-5".
                string[] docs = clavesDocumumentoCompra.Split(',');
                for (int i = 0; i < docs.Length; i++)
                {
                    string[] valores = docs[i].Split('-');
                    // Only a dash after the first character marks a range; an entry such as "-3"
                    // goes to the equality branch.
                    if (docs[i].IndexOf('-') > 0)
                    {
                        int valor1 = Math.Min(int.Parse(valores[0]), int.Parse(valores[1]));
                        int valor2 = Math.Max(int.Parse(valores[0]), int.Parse(valores[1]));
                        query.Append(string.Format(" (c.TipoComprobanteCompra.Clave between {0} and {1}) or", valor1, valor2));
                    }
                    else
                    {
                        query.Append(string.Format(" c.TipoComprobanteCompra.Clave = {0} or", docs[i]));
                    }
                }
                // Cuts the trailing "or" left by the last entry and closes the parenthesis opened
                // before the loop.
                sqlstr = query.ToString().Substring(0, query.ToString().Length - 2) + ")";


                sqlstr = sqlstr + " and c.Proveedor.Id =" + proveedor + " and c.Empresa.Id=" + idEmpresa + " and c.Sucursal.Id=" + idSucursal + "";
                // With validarSerie set, the serie is always compared, even when empty, so an
                // empty serie matches only purchases whose serie is an empty string.
                if(validarSerie)
                {
                    sqlstr = sqlstr + " and c.Serie ='" + (serie ?? "").Replace("'", "''") + "'";
                }
                // A folio of 0 or less means no folio filter.
                if (folio > 0)
                {
                    sqlstr = sqlstr + " and c.Folio =" + folio + "";
                }
                ldocFente = ((IList)_DAO.FindObjectsByQuery(sqlstr, 1)).Cast<Compra>().ToList();

                foreach (Compra doc in ldocFente)
                {
                    Compra DocFuente = doc;

                    // Finds documents that name this purchase as their source, matched by serie,
                    // folio and type, in the same company and branch.
                    var sqlstr1 = "from Compra c where c.DocuFuenteSerie='" + (DocFuente.Serie ?? "").Replace("'", "''") + "' and c.DocuFuenteFolio=" + DocFuente.Folio + " and c.DocuFuenteTipo.Id=" + DocFuente.TipoComprobanteCompra.Id + " and c.Empresa.Id=" + idEmpresa + " and c.Sucursal.Id=" + idSucursal;

                    var ListDocs = ((IList)_DAO.FindObjectsByQuery(sqlstr1, 1)).Cast<Compra>().ToList();
                    if (ListDocs.Count > 0)
                    {
                        // Only the latest referencing document by emission date decides. If it is
                        // not cancelled, the source counts as used; if it is cancelled, the source
                        // stays available even when earlier ones are active.
                        ListDocs = ListDocs.OrderBy(p => p.FechaEmision).ToList();
                        if (ListDocs[ListDocs.Count - 1].FechaCancelacion == null)
                        {
                            lfacturadas.Add(DocFuente);
                        }
                    }
                }

                // Used sources are removed after the loop because removing from ldocFente while
                // iterating over it would break the enumeration.
                foreach (Compra CompraFactura in lfacturadas)
                {
                    Compra DocFuente = CompraFactura;
                    ldocFente.Remove(DocFuente);
                }
            }

            
            return ldocFente;
        }

        /// <summary>
        /// Each document-type list (quotes, orders, remissions, invoices) is queried separately
        /// with the same company, branch, supplier, serie and folio filters. An empty list string
        /// contributes nothing.
        /// </summary>
        public IList<Compra> ObtenerDocumentosFuente(int idEmpresa, int idSucursal, int proveedor, string cotizacion="", string pedido="", string remision="", string factura="",string serie = "", long folio=0, bool validarSerie = false)
        {
            IList<Compra> lcotizaciones = new List<Compra>().ToList();
            IList<Compra> lpedidos = new List<Compra>().ToList();
            IList<Compra> lremisiones = new List<Compra>().ToList();
            IList<Compra> lfacturas = new List<Compra>().ToList();
            lcotizaciones = ObtenerCotizacionesPedidosRemisionFactura(idEmpresa, idSucursal, proveedor, cotizacion, serie, folio, validarSerie);
            lpedidos = ObtenerCotizacionesPedidosRemisionFactura(idEmpresa, idSucursal,proveedor,pedido, serie, folio, validarSerie);
            lremisiones = ObtenerCotizacionesPedidosRemisionFactura(idEmpresa, idSucursal, proveedor, remision,serie, folio, validarSerie);
            lfacturas = ObtenerCotizacionesPedidosRemisionFactura(idEmpresa, idSucursal, proveedor, factura,serie, folio, validarSerie);

            // Union drops entries that compare equal under Compra's equality, so a purchase found
            // by more than one list appears once. The order is quotes, then orders, remissions and
            // invoices.
            return (lcotizaciones.Union(lpedidos).Union(lremisiones).Union(lfacturas)).Cast<Compra>().ToList();
        }



        /// <summary>
        /// Returns the print flag of the user's profile. It is false when the user or profile has
        /// no row or the flag is null.
        /// </summary>
        public bool obtenerImprimirComprobantes(int idUsuario)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            DataTable dt;
            string sqlstr = string.Empty;

            bool imprimirComprobantes = false;
            //aqui es donde se le pone el sqstr segun lo que necesito traer
            sqlstr = string.Format(@"select imprimirComprobantes from tblPerfiles where id =(select idPerfil from tblUsuarios where id = " + idUsuario + ") ");
            dt = iServiciosBaseDatos.ObtenerDataTable(transaction, sqlstr);
            // If the user id has no row, the subquery yields null, no profile row matches, and the
            // default false is returned.
            if (dt.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(dt.Rows[0][0].ToString()))
                {
                    // bool.Parse accepts the "True" or "False" text a bit column gives through
                    // ToString.
                    imprimirComprobantes = bool.Parse(dt.Rows[0][0].ToString());
                }
                else
                {
                    imprimirComprobantes = false;
                }
            }
            return imprimirComprobantes;
        }

        /// <summary>
        /// idTipoComprobante is the id of a row in tblDocumentosCompras. When no row is found, or
        /// its type key is null, a new empty TipoComprobanteCompra is returned.
        /// </summary>
        public TipoComprobanteCompra obtenerTipoComprobanteCompra(int idTipoComprobante)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            TipoComprobanteCompra tpc = new TipoComprobanteCompra();

            DataTable dt;
            string sqlstr = string.Empty;

            // Column order is 0 type key, 1 bank-data flag, 2 type name, 3 and 4 document key and
            // name, 5 print setting, 6 and 7 inventory account, 8 and 9 inventory concept. The
            // nolock hints read without taking shared locks, so rows being written by other
            // transactions can be seen.
            sqlstr = string.Format(@" select tdc.clave, dc.asignarDatosBancarioProv, tdc.nombre, dc.clave, dc.nombre, dc.Imprimir, ci.clave, ci.nombre, ces.clave, ces.nombre " +
                                   @" from tblDocumentosCompras as dc with(nolock) " +
                                   @" inner join tblTiposDocumentosCompras as tdc with(nolock) on tdc.id = dc.idComprobanteTipo " +
                                   @" left join tblCuentasInventario as ci with(nolock) on ci.id = dc.idCuentaInventario " +
                                   @" left join tblConceptoEntradaSalida as ces with(nolock) on ces.id = dc.idConceptoInventario " +
                                   @" where dc.id = " + idTipoComprobante + "");
            dt = iServiciosBaseDatos.ObtenerDataTable(transaction, sqlstr);
            
            if (dt.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(dt.Rows[0][0].ToString()))
                {

                    tpc.Tipo = new ComprobanteTipoCompra
                    {
                        Clave = int.Parse(dt.Rows[0][0].ToString()),
                        Nombre = dt.Rows[0][2].ToString()
                    };

                    // A null bank-data flag is treated as false.
                    if (!string.IsNullOrEmpty(dt.Rows[0][1].ToString()))
                    {
                        tpc.AsignarDatosBancarioProv = bool.Parse(dt.Rows[0][1].ToString());
                    }
                    else 
                    {
                        tpc.AsignarDatosBancarioProv = false;
                    }
                        
                    tpc.Clave = int.Parse(dt.Rows[0][3].ToString());
                    tpc.Nombre = dt.Rows[0][4].ToString();
                    // The print setting is kept as text, exactly as stored.
                    tpc.Imprimir = dt.Rows[0][5].ToString();

                    // The inventory account and concept come from left joins and are created only
                    // when their key is present; otherwise they keep the entity's initial value.
                    if (!string.IsNullOrEmpty(dt.Rows[0][6].ToString()))
                    {
                        tpc.CuentaInventario = new CuentaInventario{
                            Clave = int.Parse(dt.Rows[0][6].ToString()),
                            Nombre = dt.Rows[0][7].ToString()
                        };
                    }

                    if (!string.IsNullOrEmpty(dt.Rows[0][8].ToString()))
                    {
                        tpc.ConceptoInventario = new ConceptoEntradaSalida
                        {
                            Clave = int.Parse(dt.Rows[0][8].ToString()),
                            Nombre = dt.Rows[0][9].ToString()
                        };
                    }
                }
            }
            return tpc;
        }

        public string obtenerSerieFoliosCopias(string idCompras)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string foliosSerie = "";
            DataTable dt;
            string sqlstr = string.Empty;
            // Keeps only the comma-separated entries that parse as long after trimming. For
            // example, " 12, x,15" becomes "12,15". This ensures that only numbers reach the IN
            // list.
            string idsValidos = string.Join(",", (idCompras ?? "").Split(',').Select(id => id.Trim()).Where(id => { long valor; return long.TryParse(id, out valor); }).ToArray());

            //aqui es donde se le pone el sqstr segun lo que necesito traer
            sqlstr = string.Format(
            @" select Serie,folio " +
            @"  from tblDocumentosComprasEmitidos with(nolock) " +
            @" where id in("+idsValidos+") ");
            dt = iServiciosBaseDatos.ObtenerDataTable(transaction, sqlstr);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Serie and folio are joined with no separator, and every pair is followed by
                    // ", ", including the last. For example, ("A", 12) and ("B", 7) give "A12, B7,
                    // ". The row order is whatever the database returns, since no order by is
                    // given.
                    foliosSerie = foliosSerie + row[0].ToString() + row[1].ToString()+", ";
                }
            }

            return foliosSerie;
        }
        /// <summary>
        /// Returns the supplier's bank data as five "|"-separated groups: bank names, accounts,
        /// bank keys, branches and references. Each group holds up to three comma-separated
        /// entries, one per bank slot. A supplier with no row gives "||||".
        /// </summary>
        public string obtenerDatosBancosProveedor(int idProveedor)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            DataTable dt;
            string sqlstr = string.Empty;

            sqlstr = string.Format(
            @" select b1.nombre, b2.nombre,b3.nombre, " +
            @" p.cuenta1,p.cuenta2,p.banco3, " +
            @" p.claveBancaria1,p.claveBancaria2,p.claveBancaria3, " +
            @" p.sucursal1,p.sucursal2,p.sucursal3, " +
            @" p.referenciaBancaria1,p.referenciaBancaria2,p.referenciaBancaria3 " +
            @"  from tblProveedores as p with(nolock) " +
            @" left join tblBancos as b1 with(nolock) on b1.id = p.banco1 " +
            @" left join tblBancos as b2 with(nolock) on b2.id = p.banco2 " +
            @" left join tblBancos as b3 with(nolock) on b3.id = p.banco3 " +
            @" where p.id = " + idProveedor + "");

            dt = iServiciosBaseDatos.ObtenerDataTable(transaction, sqlstr);
            string banco = "";
            string cuenta = "";
            string claveBan = "";
            string suc = "";
            string refe = "";

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                { 
                    // Slot n of every group is written only when bank n's name is non-empty, so
                    // the five groups stay aligned. For example, with banks 1 and 3 set and bank 2
                    // missing, banks give "B1,B3" and accounts "c1,c3". If only bank 2 is set,
                    // each group starts with a comma.
                    banco = banco + (!string.IsNullOrEmpty(row[0].ToString()) ? row[0].ToString() : "") + (!string.IsNullOrEmpty(row[1].ToString()) ? "," + row[1].ToString() : "") + (!string.IsNullOrEmpty(row[2].ToString()) ? "," + row[2].ToString() : "");
                    cuenta = cuenta + (!string.IsNullOrEmpty(row[0].ToString()) ? row[3].ToString() : "") + (!string.IsNullOrEmpty(row[1].ToString()) ? "," + row[4].ToString() : "") + (!string.IsNullOrEmpty(row[2].ToString()) ? "," + row[5].ToString() : "");
                    claveBan = claveBan + (!string.IsNullOrEmpty(row[0].ToString()) ? row[6].ToString() : "") + (!string.IsNullOrEmpty(row[1].ToString()) ? "," + row[7].ToString() : "") + (!string.IsNullOrEmpty(row[2].ToString()) ? "," + row[8].ToString() : "");
                    suc = suc + (!string.IsNullOrEmpty(row[0].ToString()) ? row[9].ToString() : "") + (!string.IsNullOrEmpty(row[1].ToString()) ? "," + row[10].ToString() : "") + (!string.IsNullOrEmpty(row[2].ToString()) ? "," + row[11].ToString() : "");
                    refe = refe + (!string.IsNullOrEmpty(row[0].ToString()) ? row[12].ToString() : "") + (!string.IsNullOrEmpty(row[1].ToString()) ? "," + row[13].ToString() : "") + (!string.IsNullOrEmpty(row[2].ToString()) ? "," + row[14].ToString() : "");
                }
            }
            // Callers split on "|" and then on "," to recover the values per slot.
            return banco + "|" + cuenta + "|" + claveBan + "|" + suc + "|" + refe;
        }

        /// <summary>
        /// Returns true only when sm.nombreEmpresa equals one of a fixed list of company names
        /// exactly, including case, commas and periods; any other value returns false.
        /// </summary>
        public bool EsEvmevia()
        {
            if (sm.nombreEmpresa == "EMPRESA ALFA LTDA" || sm.nombreEmpresa == "EMPRESA ALFA, LTDA." || sm.nombreEmpresa == "EMPRESA ALFA, LTDA." || sm.nombreEmpresa == "LABORATORIO BETA, LTDA." || sm.nombreEmpresa == "COMERCIAL GAMMA, LTDA." || sm.nombreEmpresa == "DISTRIBUIDORA DELTA, LTDA." || sm.nombreEmpresa == "CONSULTORES EPSILON, LTDA." || sm.nombreEmpresa == "JUAN PEREZ EJEMPLO" || sm.nombreEmpresa == "ANA PEREZ EJEMPLO" || sm.nombreEmpresa == "LAURA GOMEZ EJEMPLO")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
