/*
 * Reads and updates purchase data (Compra, CompraDetalle and related records) through NHibernate
 * for reports, duplicate checks, accounting text exports and status flags. Several report methods
 * build an HQL string from a clause supplied by the caller, the company permission fragment and a
 * date range, and run it through the inherited FindObjectsByQuery. They then copy each result into
 * a fixed-position object array, which VelleLio.Base.Utils.Tools.GetDynamicObjects turns into
 * dynamic objects using a parallel array of field names. The lookup and flag methods instead use
 * ICriteria projections or bulk HQL update and delete statements on the current session. Report
 * dates are compared as eight-digit yyyyMMdd text produced by SQL Server's convert style 112.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using NHibernate;
using NHibernate.Criterion;

using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access object for Compra keyed by long, built on the generic NHibernate DAO and exposed
    /// through ICompraDAO. The criteria and bulk statements here run in the session returned by
    /// _sf.GetCurrentSession(), so they share that session's unit of work.
    /// </summary>
    public class CompraDAO : GenericNHibernateDAO<Compra, long>, ICompraDAO
    {
        /// <summary>
        /// Session handle assigned by ObtenerCompraVerificador,
        /// EliminarMovimientoCXPDetalleComprobante and ObtenerOrdenCompraPendDeSurtirSL. Each of
        /// them reassigns it from _sf.GetCurrentSession() before use, so no value carries meaning
        /// from one call to the next.
        /// </summary>
        private ISession db;
        /// <summary>
        /// One PermisoEmpresa instance per DAO. Its ScriptPermiso text is spliced into the report
        /// filters right after a company Id column and right before the date test, so the generated
        /// HQL depends on that text joining the two into a valid condition.
        /// </summary>
        private PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();
        /// <summary>
        /// Passes sf to the generic base constructor; the inherited _sf member used throughout this
        /// class comes from there.
        /// </summary>
        public CompraDAO(string sf)
            : base(sf)
        {
        }
        /// <summary>
        /// Returns rows of sales joined to their accounting-entry detail (accounting code, charge
        /// flag, account type, entry keys) as dynamic objects. When nombreArchivo is not empty, it
        /// also writes the same rows to a text file under the application's base directory. fecha
        /// and numero do not filter the query; they are only copied into every written line.
        /// isDetalle adds the document key, series, folio and a cancellation flag to each written
        /// line.
        /// </summary>
        public IList<object> ObtenerGeneralPoliza(string fecha, string where, bool isDetalle, StringBuilder consultaGeneral,
            string nombreArchivo, string numero, bool tipoArchivo)
        {
            string select = string.Empty;
            // Joins Venta, DocumentoVenta, VentaDetalle and the three accounting entry tables by
            // Id equality in the where clause, and distinct collapses repeated projections. The
            // file writers below read columns by position: 0 code, 1 company key, 3 branch key, 5
            // entry-sale name, 6 entry-sale key, 8 EsCargo, 10 series, 11 folio, 12 document key,
            // 16 entry key, 19 Estado.
            select = "Select distinct acvd.CodigoContable, v.Empresa.Clave, v.Empresa.Nombre, v.Sucursal.Clave," +
                     "v.Sucursal.Nombre,acv.Nombre,acv.Clave, v.FechaEmision, acvd.EsCargo, acvd.CuentaTipo, v.Serie, " +
                     "v.Folio, dv.Clave, v.TotalSubtotal, v.Total, ac.Nombre, ac.Clave, vd.Id, v.Id, v.Estado " +
                     " from Venta as v, DocumentoVenta as dv, VentaDetalle as vd, AsientoContableVentaDetalle as" +
                     " acvd, AsientoContableVenta as acv, AsientoContable as ac " +
                     " where v.DocumentoVenta.Id = dv.Id and vd.Venta.Id = v.Id and dv.AsientoContable.Id = " +
                     " ac.Id and acv.Asiento.Id = ac.Id and acvd.AsientoContableVenta.Id = acv.Id ";
            // The caller's clause is expected to start with the word where; replacing it with '
            // and ' chains it onto the fixed join conditions. Every lowercase occurrence of that
            // text is replaced, not only the first. An empty string adds nothing to the query.
            if (where != "")
            {
                where = where.Replace("where", " and ") + " ";
            }
            select += where;
            // Each element of the list is an object[] whose order follows the select list above,
            // which is what the casts and indexes in the loops rely on.
            ArrayList obj = (ArrayList)FindObjectsByQuery(select, 1);

            // Field names for GetDynamicObjects, written in the same order as the select columns,
            // so the n-th name labels the n-th value of each row.
            string[] query;
            if (isDetalle)
            {
                query = new string[] { "CodigoContable", "EmpresaClave", "EmpresaNombre", "SucursalClave", 
                "SucursalNombre", "AsientoContableVentaNom", "AsientoContableVentaClave", "VentaFecha", 
                "EsCargo", "CuentaTipo", "VentaSerie", "VentaFolio", "DocumentoVentaClave", 
                "VentaTotalDescuento", "VentaTotal", "AsientoContableNombre", "AsientoContableClave", 
                "DetalleId", "VentaId", "VentaEstado" };
            }
            else
            {
                query = new string[] { "CodigoContable", "EmpresaClave", "EmpresaNombre", "SucursalClave", 
                "SucursalNombre", "AsientoContableVentaNom", "AsientoContableVentaClave", "VentaFecha", 
                "EsCargo", "CuentaTipo", "VentaSerie", "VentaFolio", "DocumentoVentaClave", 
                "VentaTotalDescuento", "VentaTotal", "AsientoContableNombre", "AsientoContableClave", 
                "DetalleId", "VentaId", "VentaEstado" };
            }
            // No file is written when nombreArchivo is empty; the dynamic-object result is
            // returned in both cases.
            if (nombreArchivo != "")
            {
                // tipoArchivo false selects the pipe-delimited layout; true selects the
                // fixed-width layout, written to a file whose name gets a leading 2.
                if (!tipoArchivo)
                {
                    // The path is the base directory plus Poliza\ plus the name and .txt. The
                    // Poliza folder must already exist for the StreamWriter to open. This
                    // constructor does not append, so an existing file of the same name is
                    // overwritten.
                    var poliza = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory.ToString()
                                       + @"Poliza\" + nombreArchivo + ".txt");
                    for (int x = 0; x < obj.Count; x++)
                    {
                        // EsCargo arrives as a boxed bool whose text is True or False, so a charge
                        // writes 1 and anything else writes 0.
                        string tipoMovimiento = "0";
                        if (((object[])obj[x])[8].ToString() == "True")
                        {
                            tipoMovimiento = "1";
                        }
                        if (isDetalle)
                        {
                            int cancelado = 0;
                            // cancelado is 1 when Estado reads False and 0 when it reads True.
                            if (((object[])obj[x])[19].ToString() == "False")
                            {
                                cancelado = 1;
                            }
                            string escuentaTipo = "";
                            // Column 10 may be null; in that case an empty field is written in its
                            // place.
                            if (((object[])obj[x])[10] != null)
                            {
                                escuentaTipo = ((object[])obj[x])[10].ToString();
                            }

                            // Detail layout, fields joined by |: company key, branch key, the
                            // literal D, numero, fecha, entry key, entry-sale key, movement flag,
                            // accounting code, entry-sale name, document key, escuentaTipo, folio,
                            // cancelado. For example, company 1, branch 2 and numero 15 give a
                            // line starting 1|2|D|15|.
                            poliza.WriteLine(((object[])obj[x])[1].ToString() + "|" + ((object[])obj[x])[3].ToString()
                                + "|D|" + numero + "|" + fecha + "|" + ((object[])obj[x])[16].ToString() + "|"
                                + ((object[])obj[x])[6].ToString() + "|" + tipoMovimiento + "|" + ((object[])obj[x])[0].ToString()
                                + "|" + ((object[])obj[x])[5].ToString() + "|" + ((object[])obj[x])[12].ToString() + "|"
                                + escuentaTipo + "|" + ((object[])obj[x])[11].ToString() + "|" + cancelado.ToString());
                        }
                        else
                        {
                            // Summary layout: the first ten fields of the detail layout, ending at
                            // the entry-sale name.
                            poliza.WriteLine(((object[])obj[x])[1].ToString() + "|" + ((object[])obj[x])[3].ToString() + "|D|" + numero +
                                        "|" + fecha.ToString() + "|" + ((object[])obj[x])[16].ToString() + "|"
                                        + ((object[])obj[x])[6].ToString() + "|" + tipoMovimiento + "|" +
                                        ((object[])obj[x])[0].ToString() + "|" + ((object[])obj[x])[5].ToString());
                        }
                    }
                    // Close flushes the buffered text to disk and releases the file.
                    poliza.Close();
                }
                else
                {
                    // Fixed-width variant: ponerEspacios left-pads each field with spaces to a
                    // minimum width, and the fields are concatenated without separators.
                    var miPoliza2 = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory.ToString()
                                       + @"Poliza\2" + nombreArchivo + ".txt");
                    for (int x = 0; x < obj.Count; x++)
                    {
                        int cancelado = 0;
                        if (((object[])obj[x])[19].ToString() == "False")
                        {
                            cancelado = 1;
                        }

                        // Widths are company 3, branch 3, numero 5, entry key 2, entry-sale key 2,
                        // code 9, entry-sale name 30, document key 2, series 10 and folio 10.
                        // ponerEspacios never truncates, so a longer value widens its field and
                        // moves every later field to the right.
                        string s = ponerEspacios(((object[])obj[x])[1].ToString(), 3);
                        string s1 = ponerEspacios(((object[])obj[x])[3].ToString(), 3);
                        string s2 = ponerEspacios(numero, 5);
                        string s3 = ponerEspacios(((object[])obj[x])[16].ToString(), 2);
                        string s4 = ponerEspacios(((object[])obj[x])[6].ToString(), 2);
                        string s5 = "0";
                        if (((object[])obj[x])[8].ToString() == "True")
                        {
                            s5 = "1";
                        }
                        string s6 = ponerEspacios(((object[])obj[x])[0].ToString(), 9);
                        string s7 = ponerEspacios(((object[])obj[x])[5].ToString(), 30);
                        string s8 = ponerEspacios(((object[])obj[x])[12].ToString(), 2);
                        string s9 = "";
                        if (((object[])obj[x])[10] != null)
                        {
                            s9 = ponerEspacios(((object[])obj[x])[10].ToString(), 10);
                        }
                        string s10 = ponerEspacios(((object[])obj[x])[11].ToString(), 10);
                        if (isDetalle)
                        {

                            // With company 1 and branch 2 the record starts '  1  2D', followed by
                            // numero, fecha as given, the padded keys, the movement flag, code,
                            // name, document key, series, folio and cancelado.
                            miPoliza2.WriteLine(s + s1 + "D" + s2 + fecha + s3 + s4 + s5 + s6 + s7 + s8 + s9 + s10 + cancelado.ToString());
                        }
                        else
                        {
                            // The summary record stops after the 30-wide entry-sale name.
                            miPoliza2.WriteLine(s + s1 + "D" + s2 + fecha + s3 + s4 + s5 + s6 + s7);
                        }
                    }
                    miPoliza2.Close();
                }

            }
            // Converts the raw rows into dynamic objects named after the query array, with the
            // type label Venta.
            object ret = VelleLio.Base.Utils.Tools.GetDynamicObjects(obj, query, "Venta");

            return (IList<object>)ret;
        }

        /// <summary>
        /// Sets ArticuloCostoIdentificadoUtilizado on one CompraDetalle with a bulk HQL update,
        /// writing 1 when marcar is true and 0 otherwise. Bulk statements go straight to the
        /// database, so a CompraDetalle already loaded in the session keeps its old value in
        /// memory.
        /// </summary>
        public void ActualizarCompraArticuloIdentificado(long idDetalle, bool marcar)
        {
            _sf.GetCurrentSession()
                .CreateQuery(string.Format(" update CompraDetalle det set det.ArticuloCostoIdentificadoUtilizado = {0} where det.Id = {1}", marcar ? "1" : "0", idDetalle))
                .ExecuteUpdate();
        }
        /// <summary>
        /// Left-pads dato with spaces to at least longitud characters. For example,
        /// ponerEspacios("7", 3) returns "  7", while a value that is already longer, such as
        /// "12345" with 3, comes back unchanged. A null dato throws on Length.
        /// </summary>
        public string ponerEspacios(string dato, int longitud)
        {
            /*Pone espacios a la izquierda hasta lograr la longitud indicada*/
            string espacio = " ";
            int longDato = dato.Length;
            // A zero or negative difference makes the loop run no times, which is why long values
            // are never cut.
            int difLong = longitud - longDato;
            for (int x = 0; x < difLong; x++)
            {
                dato = espacio + dato;
            }
            return dato;
        }
        /// <summary>
        /// Returns rows of (Orden, CantidadCompra, ArticuloServicio Id) from inventory movement
        /// details that reference the given document folio and document type Id. Only details
        /// linked to a purchase detail whose purchase has no cancellation date are included.
        /// </summary>
        public ArrayList ObtenerMovimientosDeEntradaPorOrdenDeCompra(int idTipoComprobante, string serie, long folio)
        {
            StringBuilder hql = new StringBuilder();
            hql.Append(string.Format("select d.Orden, d.CantidadCompra, d.ArticuloServicio.Id from MovimientoInventarioDetalle d inner join d.ComprobanteCompraDetalle det where d.ComprobanteAfectaFolio={0} and d.TipoComprobanteAfecta.Id = {1} and det.Compra.FechaCancelacion is null ", folio, idTipoComprobante));
            // An empty or null serie matches only movements whose affected series is null.
            // Otherwise single quotes are doubled, so a series like O'B stays one HQL string
            // literal, 'O''B'.
            if (string.IsNullOrEmpty(serie))
                hql.Append(" and d.ComprobanteAfectaSerie is null");
            else
                hql.Append(string.Format(" and d.ComprobanteAfectaSerie = '{0}'", serie.Replace("'", "''")));
            return (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

        }
        /// <summary>
        /// Counts the purchases of a company, branch and document type whose Total is zero or more.
        /// A null or empty serie counts only rows whose Serie is null; any other serie is quoted
        /// the same way as in the movement query above.
        /// </summary>
        public long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoComprobante, string serie)
        {
            StringBuilder hql = new StringBuilder();
            hql.Append(string.Format("select count(c.Id) from Compra c where Total >= 0 and c.Empresa.Id = {0} and c.Sucursal.Id = {1} and c.TipoComprobanteCompra.Id = {2} ", idEmpresa, idSucursal, idTipoComprobante));
            if (string.IsNullOrEmpty(serie))
                hql.Append(" and c.Serie is null");
            else
                hql.Append(string.Format(" and c.Serie = '{0}'", serie.Replace("'", "''")));
            ArrayList aDatos = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);
            // An HQL count without grouping yields one row holding a boxed long, even when nothing
            // matches (count 0). The unboxing cast to long matches that type.
            return (long)aDatos[0];
        }
        /// <summary>
        /// Right-pads dato with spaces to at least longitud characters, the mirror of
        /// ponerEspacios. For example, ("AB", 4) gives "AB  ", and longer values are returned
        /// unchanged.
        /// </summary>
        public string ponerEspaciosLet(string dato, int longitud)
        {
            /*Pone espacios a la derecha hasta lograr la longitud indicada*/
            string espacio = " ";
            int longDato = dato.Length;
            int difLong = longitud - longDato;
            for (int x = 0; x < difLong; x++)
            {
                dato += espacio;
            }
            return dato;
        }
        /// <summary>
        /// Searches other purchases from the same supplier and company that carry the given
        /// supplier invoice number on the header or on any detail line. It excludes idCompra and
        /// purchases with a cancellation date, and keeps document types whose type key is 30 or 35.
        /// It returns one row per matching detail line (company key, branch key, folio, document
        /// type name and key, series or empty text), so a purchase can appear several times.
        /// </summary>
        public IList BuscarFolioFacturaProveedorSL(int idProveedor, string FolioProveedor, int idCompra, int idEmpresa)
        {
            // Flushes pending session changes first, so the HQL also sees purchases saved earlier
            // in the same session.
            _sf.GetCurrentSession().Flush();
            _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            Venta venta = new Venta();
            // A null FolioProveedor is treated as empty text and its quotes are doubled. The same
            // value is compared with both the header invoice field and the detail invoice field.
            // The three Ids are numeric format arguments.
            string select = string.Format(" select c.Empresa.Clave,  c.Sucursal.Clave,  c.Folio,  c.TipoComprobanteCompra.Nombre,  c.TipoComprobanteCompra.Clave,  coalesce(c.Serie,'')  from CompraDetalle as cd  inner join cd.Compra as c  where 1=1  and (c.TipoComprobanteCompra.Tipo.Clave = 30 or c.TipoComprobanteCompra.Tipo.Clave = 35)  and c.Proveedor.Id = {0} and (c.FacturaProveedor = '{1}' or cd.FacturaProveedor = '{1}' ) and FechaCancelacion = null  and (c.id !={2} )  and c.Empresa.Id = {3}", idProveedor, (FolioProveedor ?? "").Replace("'", "''"), idCompra, idEmpresa);
            return FindObjectsByQuery(select, 1);
        }

        /// <summary>
        /// Same search as BuscarFolioFacturaProveedorSL, but each matching detail line yields only
        /// the company key, branch key, folio and document type name.
        /// </summary>
        public IList BuscarFolioFacturaProveedorCargo(int idProveedor, string FolioProveedor, int idCompra, int idEmpresa)
        {
            // Flushes for the same reason as the SL variant, so purchases pending in the session
            // are included.
            _sf.GetCurrentSession().Flush();
            _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            Venta venta = new Venta();
            string select = string.Format(@"select c.Empresa.Clave, c.Sucursal.Clave, c.Folio, c.TipoComprobanteCompra.Nombre " +
                              "from CompraDetalle as cd " +
                              "inner join cd.Compra as c " +
                              "where (c.TipoComprobanteCompra.Tipo.Clave = 30 or c.TipoComprobanteCompra.Tipo.Clave = 35) " +
                              " and c.Proveedor.Id = {0} and (c.FacturaProveedor = '{1}' or cd.FacturaProveedor = '{1}' ) " +
                              " and FechaCancelacion = null and (c.id !={2} ) and c.Empresa.Id = {3}"
                              , idProveedor, (FolioProveedor ?? "").Replace("'", "''"), idCompra, idEmpresa);
            return FindObjectsByQuery(select, 1);
        }
        /// <summary>
        /// Builds price-verification rows, one per purchase detail line in the date range,
        /// combining supplier, article, quantity and cost. Each row also gets the suggested sale
        /// price grossed up by the tax rate configured for the purchase's series, plus the margin.
        /// Every row triggers a separate query for that rate, so the number of database round trips
        /// grows with the number of lines.
        /// </summary>
        public IList<VerificadorCompra> ObtenerCompraVerificadorPrecio(string fInicio, string fFin, string where, string orderBy, bool isDetalle, string contenido, bool ImporteCartera = false)
        {
            IList<VerificadorCompra> verificadorCompra = new List<VerificadorCompra>();
            string query = string.Empty;
            // Projection of 33 columns read back by index below: 0 purchase Id, 1 company Id, 9
            // folio, 17 quantity, 20 prorated subtotal, 21 suggested sale price, 22 supplier
            // address entity, 25 supplier invoice, 27 cost, 29 branch Id, 30 document type Id, 31
            // emission date, 32 emission time. The left join keeps suppliers that have no address.
            query = "select c.Id,c.Empresa.Id,c.Empresa.Clave,c.Empresa.Nombre,c.Sucursal.Clave,c.Sucursal.Nombre,c.TipoComprobanteCompra.Clave,c.TipoComprobanteCompra.Nombre,c.Serie,c.Folio,p.Clave,p.Nombre,c.Estado,c.Moneda.Clave,c.TipoCambio,cd.Articulo.Clave, a.Nombre, cd.Cantidad1, cd.UnidadMedida1Nombre, cd.PrecioBase, cd.SubtotalProrra,cd.PrecioVentaSugerido,p.Direccion,a.CodigoEspecialProveedor,a.CodigosExtras,c.FacturaProveedor,c.EstadoProcesado,cd.Costo,c.PorcientoIVA,c.Sucursal.Id,c.TipoComprobanteCompra.Id, c.FechaEmision, c.HoraEmision "
                    + " from CompraDetalle as cd inner join cd.Articulo as a inner join cd.Compra as c inner join c.Proveedor as p left join p.Direccion as dp";
            // An empty caller clause becomes ' where '; otherwise ' and ' is appended, so the
            // generated filter can be attached after it either way.
            if (where == "")
            {
                where = " where ";
            }
            else { where += " and "; }
            // An empty fFin selects one day: emission or cancellation on fInicio. Otherwise the
            // range applies to either date, and articles marked prorrateable are excluded only in
            // this range branch. Dates pass through Convert.ToDateTime and yyyyMMdd to match the
            // convert(...,112) text, so the string comparison orders the same way as the dates.
            if (fFin == "")
            {
                where = (where + "(cd.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " (convert(varchar,cd.Compra.FechaEmision,112) = '"
                         + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' or convert(varchar,cd.Compra.FechaCancelacion,112) = '"
                         + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "') ");
            }
            else
            {
                where = (where + " (cd.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " a.EsProrrateable = 0 and " +
                         " ((convert(varchar,cd.Compra.FechaEmision,112)>='" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd")
                         + "' and convert(varchar,cd.Compra.FechaEmision,112)<='" + System.Convert.ToDateTime(fFin).ToString("yyyyMMdd")
                         + "') or  (convert(varchar,cd.Compra.FechaCancelacion,112)>='" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd")
                         + "' and convert(varchar,cd.Compra.FechaCancelacion,112)<='" + System.Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "')) ");
            }
            // orderBy is appended as given, but the list is re-sorted in memory before it is
            // returned.
            query = query + where + orderBy;

            ArrayList obj = (ArrayList)FindObjectsByQuery(query, 1);
            for (int x = 0; x < obj.Count; x++)
            {
                VerificadorCompra verificador = new VerificadorCompra();
                // Values are read by position and converted through their text, so int.Parse,
                // decimal.Parse and bool.Parse throw if the column they read is null.
                verificador.IdCompra = int.Parse(((object[])obj[x]).GetValue(0).ToString());
                verificador.IdEmpresa = int.Parse(((object[])obj[x]).GetValue(1).ToString());
                verificador.EmpresaClave = int.Parse(((object[])obj[x]).GetValue(2).ToString());
                verificador.EmpresaNombre = ((object[])obj[x]).GetValue(3).ToString();
                verificador.SucursalClave = int.Parse(((object[])obj[x]).GetValue(4).ToString());
                verificador.SucursalNombre = ((object[])obj[x]).GetValue(5).ToString();
                verificador.DocumentoClave = int.Parse(((object[])obj[x]).GetValue(6).ToString());
                verificador.DocumentoNombre = ((object[])obj[x]).GetValue(7).ToString();
                if (((object[])obj[x]).GetValue(8) != null)
                {
                    verificador.Serie = ((object[])obj[x]).GetValue(8).ToString();
                }
                verificador.Folio = int.Parse(((object[])obj[x]).GetValue(9).ToString());
                verificador.ProveedorClave = int.Parse(((object[])obj[x]).GetValue(10).ToString());
                verificador.ProveedorNombre = ((object[])obj[x]).GetValue(11).ToString();
                verificador.Estado = bool.Parse(((object[])obj[x]).GetValue(12).ToString());
                verificador.MonedaClave = ((object[])obj[x]).GetValue(13).ToString();
                verificador.TipoCambioClave = decimal.Parse(((object[])obj[x]).GetValue(14).ToString());
                verificador.ArticuloClave = ((object[])obj[x]).GetValue(15).ToString();
                verificador.ArticuloNombre = ((object[])obj[x]).GetValue(16).ToString();
                verificador.Cantidad = decimal.Parse(((object[])obj[x]).GetValue(17).ToString());
                verificador.UnidadMedida = ((object[])obj[x]).GetValue(18).ToString();
                verificador.FacturaProveedor = ((object[])obj[x]).GetValue(25).ToString();
                verificador.Costo = decimal.Parse(((object[])obj[x]).GetValue(27).ToString());
                verificador.CostoProrrateado = decimal.Parse(((object[])obj[x]).GetValue(20).ToString());
                int idComprobante = int.Parse(((object[])obj[x]).GetValue(30).ToString());
                verificador.IdComprobante = idComprobante;

                // Both the emission date and the emission time are parsed into DateTime;
                // HoraEmision carries the time part.
                verificador.Fecha = System.DateTime.Parse(((object[])obj[x]).GetValue(31).ToString());
                verificador.HoraEmision = System.DateTime.Parse(((object[])obj[x]).GetValue(32).ToString());
                // Looks up the tax rate of the series configuration by company, branch (column
                // 29), series and document type Id. A null series is compared as empty text, with
                // quotes doubled.
                string query2 = @" select imp.Tasa " +
                @" from SerieFolioComprobanteCompra as sf " +
                @" inner join sf.Impuesto as imp " +
                @" inner join sf.Empresa as e " +
                @" inner join sf.Sucursal as s " +
                @" inner join sf.TipoComprobante as c " +
                  @" where e.Id =" + verificador.IdEmpresa + @" and s.Id =  " + int.Parse(((object[])obj[x]).GetValue(29).ToString()) + @" and sf.Serie = '" + (verificador.Serie ?? "").Replace("'", "''") + @"' " +
                  @" and c.Id = " + idComprobante + @" ";

                // When the lookup returns at least one row, the first rate is parsed; with no row,
                // tasa stays 0.
                IList aux = FindObjectsByQuery(query2, 1);
                decimal tasa = 0;
                if (aux.Count > 0)
                {
                    tasa = decimal.Parse(((ArrayList)FindObjectsByQuery(query2, 1))[0].ToString());
                }

                if (((object[])obj[x]).GetValue(21) != null)
                {
                    // The sale price is the suggested price plus its tax, formatted to two
                    // decimals and parsed back. A suggested price of 100 with tasa 16 becomes 100
                    // + 100 × 0.16 = 116.00. A null suggested price leaves PrecioVenta at its
                    // default.
                    verificador.PrecioVenta = decimal.Parse((decimal.Parse(((object[])obj[x]).GetValue(21).ToString()) + (decimal.Parse(((object[])obj[x]).GetValue(21).ToString()) * (tasa == 0 ? 1 : tasa / 100))).ToString("#,##0.00"));
                }

                if (verificador.PrecioVenta != 0)
                {
                    // Margin percentage from cost over sale price, computed only when the price is
                    // not zero. Cost 87 and price 116 give (1 - 0.75) × 100 = 25.00.
                    verificador.PorcUtilidad = decimal.Parse(((1 - (verificador.Costo / verificador.PrecioVenta)) * 100).ToString("#0.00"));
                }
                // Column 22 holds the supplier's Direccion entity; its report-formatted text is
                // what gets stored.
                verificador.DireccionProveedor = ((Direccion)((object[])obj[x]).GetValue(22)).DireccionFormatoReporteSilver;
                if (((object[])obj[x]).GetValue(23) != null)
                {
                    verificador.CodigoProveedor = ((object[])obj[x]).GetValue(23).ToString();
                }
                if (((object[])obj[x]).GetValue(24) != null)
                {
                    verificador.CodigoBarra = ((object[])obj[x]).GetValue(24).ToString();
                }
                if (((object[])obj[x]).GetValue(25) != null)
                {
                    verificador.FacturaProveedor = ((object[])obj[x]).GetValue(25).ToString();
                }
                verificador.EstadoProcesado = bool.Parse(((object[])obj[x]).GetValue(26).ToString());
                verificadorCompra.Add(verificador);
            }
            // Final order is branch key, then series, then folio, regardless of the orderBy passed
            // in.
            verificadorCompra = verificadorCompra.OrderBy(p => p.SucursalClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();
            return verificadorCompra;
        }
        /// <summary>
        /// Runs an update that writes ComentariosVisita back to itself on the purchase with the
        /// smallest Id, so no data changes but a row is still updated. Under SQL Server, which the
        /// convert(..., 112) calls in this class target, that row stays locked until the
        /// surrounding transaction ends. With no purchases, nothing is updated.
        /// </summary>
        public void ProtegerTabla()
        {
            _sf.GetCurrentSession().CreateQuery(" update Compra set ComentariosVisita = ComentariosVisita where Id = (select min(c.Id) from Compra c)").ExecuteUpdate();
        }
        /// <summary>
        /// Returns purchase detail report rows as dynamic objects. It loads CompraDetalle entities
        /// for the date range, optionally drops some cancelled purchases, and copies each line into
        /// a positional array. That array has 74 slots when isDetalle is false and 100 when true,
        /// each paired with its own field-name list. monedaNacional multiplies the monetary slots
        /// by the exchange rate, and ImporteCartera recomputes the main VAT amount in the detail
        /// layout.
        /// </summary>
        public IList<object> ObtenerCompraVerificador(string fInicio, string fFin, string where, string orderBy, bool isDetalle, string contenido, bool ImporteCartera = false, bool monedaNacional = false)

        {
            string query = string.Empty;
            where = where.Replace("cd.TipoArticulo.Clave", "cd.Articulo.TipoArticulo.Clave");
            db = _sf.GetCurrentSession();
            // Selecting the entity itself returns CompraDetalle objects rather than object[] rows,
            // which is why the loops cast each element to CompraDetalle.
            query = " from CompraDetalle as cd";
            if (where == "")
            {
                where = " where ";
            }
            else
            {
                where = where.Replace("cd.Categoria.Clave", "cd.Articulo.Categoria.Clave");
                where += " and ";
            }

            // Same single-day or range filter as ObtenerCompraVerificadorPrecio, without the
            // prorrateable-article exclusion.
            if (fFin == "")
            {
                where = (where + "(cd.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " (convert(varchar,cd.Compra.FechaEmision,112) = '"
                + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' or convert(varchar,cd.Compra.FechaCancelacion,112) = '"
                + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "') ");
            }
            else
            {
                where = (where + "(cd.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cd.Compra.FechaEmision,112)>='"
                + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,cd.Compra.FechaEmision,112)<='"
                + System.Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "') or  (convert(varchar,cd.Compra.FechaCancelacion,112)>='"
                + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,cd.Compra.FechaCancelacion,112)<='" +
                System.Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "')) ");
            }

            // isDetalle uses the caller's orderBy. The summary layout always orders by company,
            // branch, document type, series, folio, Estado and emission date.
            if (isDetalle)
            {
                query = query + where + orderBy;
            }
            else
            {
                query = query + where + "  order by cd.Compra.Empresa.Clave asc, cd.Compra.Sucursal.Clave asc, cd.Compra.TipoComprobanteCompra.Clave asc, cd.Compra.Serie asc, cd.Compra.Folio asc, cd.Compra.Estado asc, cd.Compra.FechaEmision asc";
            }

            ArrayList obj = (ArrayList)FindObjectsByQuery(query, 1);

            IList<int> quitar = new List<int>();
            // contenido "4" keeps every returned line. Any other value removes the lines of
            // purchases cancelled after their emission that meet one of the two rules below.
            if (contenido != "4")
            {
                for (int i = 0; i < obj.Count; i++)
                {
                    if (((CompraDetalle)obj[i]).Compra.FechaCancelacion != null)
                    {
                        if (((CompraDetalle)obj[i]).Compra.FechaEmision != null)
                        {
                            DateTime fCancelacion = DateTime.Parse(((CompraDetalle)obj[i]).Compra.FechaCancelacion.ToString());
                            DateTime fEmision = DateTime.Parse(((CompraDetalle)obj[i]).Compra.FechaEmision.ToString());
                            // First rule: a purchase cancelled after emission and emitted before
                            // fInicio, with an emission time recorded, is dropped. The continue
                            // then skips the second test for that line.
                            if (fCancelacion > fEmision && fEmision < DateTime.Parse(fInicio))
                            {
                                if (((CompraDetalle)obj[i]).Compra.HoraEmision != null)
                                {
                                    if (!quitar.Contains(i))
                                    {
                                        quitar.Add(i);
                                    }
                                    continue;
                                }
                            }

                            // Second rule: a purchase cancelled after emission, whose cancellation
                            // falls after fFin and which has no emission time, is also dropped. So
                            // a purchase emitted inside the range and cancelled after fFin is
                            // removed only when HoraEmision is null.
                            if (fCancelacion > fEmision && fCancelacion > DateTime.Parse(fFin))
                            {
                                if (((CompraDetalle)obj[i]).Compra.HoraEmision == null)
                                {
                                    if (!quitar.Contains(i))
                                    {
                                        quitar.Add(i);
                                    }
                                }
                            }
                        }
                    }
                }

                // Indices were collected in ascending order, so removing from the last one back
                // keeps the earlier indices pointing at the right elements.
                for (int i = quitar.Count - 1; i >= 0; i--)
                {
                    obj.RemoveAt(quitar[i]);
                }
            }

            // esprimero ends up in the first row's ExisteComision slot; only the detail branch can
            // set it to true.
            bool esprimero = false;
            // Collects one object[] per detail line for GetDynamicObjects.
            ArrayList liCategorias = new ArrayList();
            // Holds the folio of the last row that received the general discount. It starts at the
            // first line's folio, and the discount slot is filled only on a row whose folio
            // differs from the one held.
            long comprobanteAct = 0;
            if (obj.Count != 0)
            {
                comprobanteAct = ((CompraDetalle)obj[0]).Compra.Folio;

            }
            if (!isDetalle)
            {
                // Both counters are written into slots 42 and 43 and reset to 0 on every line.
                int lineasPorFactura = 0;
                int LineasMayores = 0;
                for (int x = 0; x < obj.Count; x++)
                {
                    // The summary layout has 74 slots, and this branch's campos lists 74 names in
                    // the same order, e.g. 16 CompradetalleTotal, 28 IVATrasladado, 57
                    // SubtotalProrra, 73 SerieFoliosCopiados. Slots that are never assigned stay
                    // null.
                    object[] lin = new object[74];
                    lin.SetValue("", 0);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Empresa.Clave, 0);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Empresa.Nombre, 1);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Sucursal.Clave, 2);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Sucursal.Nombre, 3);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.TipoComprobanteCompra.Clave, 4);
                    // The series is upper-cased on the loaded entity itself, not on a copy.
                    if (((CompraDetalle)obj[x]).Compra.Serie != null)
                    {
                        ((CompraDetalle)obj[x]).Compra.Serie = ((CompraDetalle)obj[x]).Compra.Serie.ToUpper();
                    }
                    // Series plus folio is limited to 12 characters by keeping only the tail of
                    // the series. Series ABCDEFGHIJ with folio 12345 is 15 characters, so
                    // Substring(3) keeps DEFGHIJ and the pair becomes 12 characters. The shortened
                    // value is written back to the entity.
                    string parteDoc = ((CompraDetalle)obj[x]).Compra.Serie + ((CompraDetalle)obj[x]).Compra.Folio;
                    if (parteDoc.Length > 12)
                    {
                        string serieTemp = ((CompraDetalle)obj[x]).Compra.Serie.Substring(parteDoc.Length - 12);
                        ((CompraDetalle)obj[x]).Compra.Serie = serieTemp;
                    }
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Serie, 5);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Folio, 6);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Estado, 7);
                    // The emission date and time slots are set only when present, converted from
                    // their text into DateTime; otherwise they stay null.
                    if (((CompraDetalle)obj[x]).Compra.FechaEmision != null)
                    {
                        lin.SetValue(Convert.ToDateTime(((CompraDetalle)obj[x]).Compra.FechaEmision.ToString()), 8);
                    }
                    if (((CompraDetalle)obj[x]).Compra.HoraEmision != null)
                    {
                        lin.SetValue(Convert.ToDateTime(((CompraDetalle)obj[x]).Compra.HoraEmision.ToString()), 9);
                    }
                    if (((CompraDetalle)obj[x]).Compra.Proveedor != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[x]).Compra.Proveedor.Clave, 10);
                        lin.SetValue(((CompraDetalle)obj[x]).Compra.Proveedor.Nombre, 11);
                    }
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Moneda.Clave, 12);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Moneda.Nombre, 13);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.TipoCambio, 14);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.TipoPago, 15);
                    // Line amounts go in slots 16 and 17, prorated line amounts in 57 to 59, and
                    // purchase-level totals in 18 and 19.
                    lin.SetValue(((CompraDetalle)obj[x]).Total, 16);
                    lin.SetValue(((CompraDetalle)obj[x]).Subtotal, 17);
                    lin.SetValue(((CompraDetalle)obj[x]).SubtotalProrra, 57);
                    lin.SetValue(((CompraDetalle)obj[x]).IvaProrra, 58);
                    lin.SetValue(((CompraDetalle)obj[x]).TotalProrra, 59);

                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Total, 18);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.TotalSubtotal, 19);
                    if (((CompraDetalle)obj[x]).UnidadMedida1 != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[x]).UnidadMedida1.Nombre, 20);
                    }
                    if (((CompraDetalle)obj[x]).Compra.ConsignadoA != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[x]).Compra.ConsignadoA.Clave, 21);
                        lin.SetValue(((CompraDetalle)obj[x]).Compra.ConsignadoA.Nombre, 22);
                    }
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.TextoComentario, 23);
                    lin.SetValue(((CompraDetalle)obj[x]).Descripcion, 24);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.FechaCancelacion, 25);
                    // SubTotalImpuestos starts from the line subtotal and is reduced by iva × rate
                    // when a 'G' entry is met. iva holds the 'IT' amounts seen earlier in the same
                    // list, so the order of the tax entries changes the result.
                    decimal SubTotalImpuestos = ((CompraDetalle)obj[x]).Subtotal;
                    decimal iva = 0;
                    // Each tax entry type fills one amount slot and one rate slot: E 26/44, T
                    // 27/45, G 28/46 plus base 51, IT 29/47, ILT 30/48, ISR 31/49, IVA 32/50. A
                    // later entry of the same type overwrites an earlier one.
                    for (int count = 0; count < ((CompraDetalle)obj[x]).Impuestos.Count; count++)
                    {
                        if (((CompraDetalle)obj[x]).Impuestos[count].Tipo == "E")
                        {
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Importe, 26);
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Tasa, 44);
                        }
                        if (((CompraDetalle)obj[x]).Impuestos[count].Tipo == "T")
                        {
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Importe, 27);
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Tasa, 45);
                        }
                        if (((CompraDetalle)obj[x]).Impuestos[count].Tipo == "G")
                        {
                            SubTotalImpuestos = SubTotalImpuestos - (iva * (((CompraDetalle)obj[x]).Impuestos[count].Tasa / 100));
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Importe, 28);
                            var tasa = ((CompraDetalle)obj[x]).Impuestos[count].Tasa;
                            // A rate with only zeros after the decimal point is stored as its
                            // integer text, so 16.00 becomes "16" while 10.50 stays the decimal
                            // 10.50. This expects the rate's text to contain a '.'.
                            if (tasa.ToString().Split('.')[1].Replace("0", "") == "")
                                lin.SetValue(tasa.ToString().Split('.')[0], 46);
                            else
                                lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Tasa, 46);
                            // For prices entered with VAT included, the taxable amount is backed
                            // out of SubTotalImpuestos and the VAT is the difference from the line
                            // subtotal. Subtotal 116 with rate 16 and no earlier IT amount gives
                            // 116 / 1.16 = 100.00 in slot 17 and 16.00 in slot 28.
                            if (((CompraDetalle)obj[x]).Compra.IvaIncluido)
                            {
                                var calcImporte = Math.Round(SubTotalImpuestos / (1 + (((CompraDetalle)obj[x]).Impuestos[count].Tasa / 100)), 2);
                                var calcIva = ((CompraDetalle)obj[x]).Subtotal - calcImporte;
                                lin.SetValue(calcImporte, 17);
                                lin.SetValue(calcIva, 28);

                            }
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Base, 51);
                        }
                        if (((CompraDetalle)obj[x]).Impuestos[count].Tipo == "IT")
                        {
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Importe, 29);
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Tasa, 47);
                            // SubTotalIeps goes to slot 52 only for lines whose TipoIeps is the
                            // text IEPS.
                            if (((CompraDetalle)obj[x]).TipoIeps == "IEPS")
                                lin.SetValue(((CompraDetalle)obj[x]).SubTotalIeps, 52);
                            // IT amounts whose Impuesto Id is not 2 accumulate into iva, which a
                            // later 'G' entry on the same line uses to reduce SubTotalImpuestos.
                            if (((CompraDetalle)obj[x]).Impuestos[count].Impuesto.Id != 2)
                            {
                                iva = iva + ((CompraDetalle)obj[x]).Impuestos[count].Importe;
                            }
                        }
                        if (((CompraDetalle)obj[x]).Impuestos[count].Tipo == "ILT")
                        {
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Importe, 30);
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Tasa, 48);
                        }
                        if (((CompraDetalle)obj[x]).Impuestos[count].Tipo == "ISR")
                        {
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Importe, 31);
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Tasa, 49);
                        }
                        if (((CompraDetalle)obj[x]).Impuestos[count].Tipo == "IVA")
                        {
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Importe, 32);
                            lin.SetValue(((CompraDetalle)obj[x]).Impuestos[count].Tasa, 50);
                        }
                    }
                    lin.SetValue(((CompraDetalle)obj[x]).Id, 33);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Id, 34);
                    // Slot 35 (EsDetalle) is 0 in this layout.
                    lin.SetValue(0, 35);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Empresa.Id, 36);
                    // Up to two Otros entries fill the label and value pairs in slots 37 to 40;
                    // further entries do not appear.
                    if (((CompraDetalle)obj[x]).Compra.Otros.Count != 0)
                    {
                        lin.SetValue(((CompraDetalle)obj[x]).Compra.Otros[0].Etiqueta, 37);
                        lin.SetValue(((CompraDetalle)obj[x]).Compra.Otros[0].Valor, 38);
                        if (((CompraDetalle)obj[x]).Compra.Otros.Count > 1)
                        {
                            lin.SetValue(((CompraDetalle)obj[x]).Compra.Otros[1].Etiqueta, 39);
                            lin.SetValue(((CompraDetalle)obj[x]).Compra.Otros[1].Valor, 40);
                        }
                    }
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.TotalIvaTrasladado, 41);

                    lin.SetValue(lineasPorFactura, 42);
                    lin.SetValue(LineasMayores, 43);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.DescuentoGlobalProrrateado, 53);
                    string numeroPago = string.Empty;
                    // Slot 60 (FormaPago) gets the condition name of the first payment, or empty
                    // text when the purchase has no payments.
                    if ((((CompraDetalle)obj[x]).Compra.Pagos.Count()) != 0)
                    {
                        numeroPago = ((CompraDetalle)obj[x]).Compra.Pagos[0].Condicion.Nombre;
                    }
                    lin.SetValue(numeroPago, 60);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.FacturaProveedor, 61);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.TipoComprobanteCompra.Nombre, 62);
                    lineasPorFactura = 0;
                    LineasMayores = 0;
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.SerieDocumentoCopia, 63);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.FolioDocumentoCopia, 64);
                    if (((CompraDetalle)obj[x]).Compra.TipoComprobanteCompraCopia != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[x]).Compra.TipoComprobanteCompraCopia.Clave, 65);
                    }
                    if (((CompraDetalle)obj[x]).OrigenDestino != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[x]).OrigenDestino.Clave, 66);
                        lin.SetValue(((CompraDetalle)obj[x]).OrigenDestino.Nombre, 67);
                    }
                    // Only a row whose folio differs from comprobanteAct gets ImporteDescuentoGen
                    // in slot 68, and comprobanteAct then moves to that folio. With a start of 7
                    // and folios 7, 7, 9, 9, only the first 9 line gets the value.
                    if (comprobanteAct != ((CompraDetalle)obj[x]).Compra.Folio)
                    {
                        //Obtengo el descuento general
                        comprobanteAct = ((CompraDetalle)obj[x]).Compra.Folio;
                        lin.SetValue(((CompraDetalle)obj[x]).Compra.ImporteDescuentoGen, 68);
                    }
                    lin.SetValue(((CompraDetalle)obj[x]).CuentaContable, 69);
                    lin.SetValue(((CompraDetalle)obj[x]).TotalKilos, 70);
                    // Purchases without a vehicle get key 0 and an empty name instead of null.
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Vehiculo == null ? (object)0 : ((CompraDetalle)obj[x]).Compra.Vehiculo.Clave, 71);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.Vehiculo == null ? (object)"" : ((CompraDetalle)obj[x]).Compra.Vehiculo.Nombre, 72);
                    lin.SetValue(((CompraDetalle)obj[x]).Compra.SerieFoliosCopiados == null ? "" : ((CompraDetalle)obj[x]).Compra.SerieFoliosCopiados, 73);


                    // Converts to national currency by multiplying the monetary slots by
                    // TipoCambio; this is skipped when the rate is 0. Values are parsed from their
                    // text, so a subtotal of 100 at rate 17.5 becomes 1750. Rates and keys are
                    // left untouched.
                    if (monedaNacional && ((CompraDetalle)obj[x]).Compra.TipoCambio != 0)//Se va a pasar en Moneda Nacional
                    {
                        lin.SetValue((decimal.Parse(lin.GetValue(16).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 16); // CompradetalleTotal
                        lin.SetValue((decimal.Parse(lin.GetValue(17).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 17); // CompradetalleSubtotal
                        lin.SetValue((decimal.Parse(lin.GetValue(18).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 18); // CompraTotal
                        lin.SetValue((decimal.Parse(lin.GetValue(19).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 19); // CompraSubtotal
                        if (lin.GetValue(26) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(26).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 26); } // IVATrasladadoExento
                        if (lin.GetValue(27) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(27).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 27); } // IVATasa0
                        lin.SetValue((decimal.Parse(lin.GetValue(28).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 28); // IVATrasladado
                        if (lin.GetValue(29) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(29).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 29); } // IEPSTrasladado
                        if (lin.GetValue(31) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(31).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 31); } // ISRRetenido
                        if (lin.GetValue(32) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(32).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 32); } // IVARetenido
                        lin.SetValue((decimal.Parse(lin.GetValue(41).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 41); // TotalIvaTrasladado
                        lin.SetValue((decimal.Parse(lin.GetValue(51).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 51); // ImporteGravado
                        if (lin.GetValue(52) != null) { lin.SetValue((decimal.Parse(lin.GetValue(52).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 52); }  // SubTotalIeps
                        lin.SetValue((decimal.Parse(lin.GetValue(57).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 57); // SubtotalProrra
                        lin.SetValue((decimal.Parse(lin.GetValue(58).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 58); // IvaProrra
                        lin.SetValue((decimal.Parse(lin.GetValue(59).ToString()) * ((CompraDetalle)obj[x]).Compra.TipoCambio), 59); // TotalProrra
                    }
                    liCategorias.Add(lin);
                }

                // Stores esprimero, which is false in this branch, in the first row's slot 54.
                if (liCategorias.Count != 0)
                {
                    ((object[])liCategorias[0]).SetValue(esprimero, 54);
                }
            }
            else
            {
                // The detail layout has 100 slots, matching the 100 names in the isDetalle campos,
                // e.g. 0 IdDetalle, 29 ArticuloNombre, 80 ArticuloNombreSub, 82 Costo, 99
                // PrecioBaseDescuento.
                for (int count = 0; count < obj.Count; count++)
                {

                    object[] lin = new object[100];
                    lin.SetValue("", 0);
                    lin.SetValue(((CompraDetalle)obj[count]).Id, 0);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Empresa.Clave, 1);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Empresa.Nombre, 2);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Sucursal.Clave, 3);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Sucursal.Nombre, 4);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Clave, 5);
                    if (((CompraDetalle)obj[count]).Compra.Serie != null)
                    {
                        ((CompraDetalle)obj[count]).Compra.Serie = ((CompraDetalle)obj[count]).Compra.Serie.ToUpper();
                    }
                    string parteDoc = ((CompraDetalle)obj[count]).Compra.Serie + ((CompraDetalle)obj[count]).Compra.Folio;
                    if (parteDoc.Length > 12)
                    {
                        string serieTemp = ((CompraDetalle)obj[count]).Compra.Serie.Substring(parteDoc.Length - 12);
                        ((CompraDetalle)obj[count]).Compra.Serie = serieTemp;
                    }
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Serie, 6);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Folio, 7);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Estado, 8);
                    if (((CompraDetalle)obj[count]).Compra.FechaEmision != null)
                    {
                        lin.SetValue(Convert.ToDateTime(((CompraDetalle)obj[count]).Compra.FechaEmision.ToString()), 9);
                    }
                    if (((CompraDetalle)obj[count]).Compra.HoraEmision != null)
                    {
                        lin.SetValue(Convert.ToDateTime(((CompraDetalle)obj[count]).Compra.HoraEmision.ToString()), 10);
                    }
                    if (((CompraDetalle)obj[count]).Compra.Proveedor != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.Proveedor.Clave, 11);
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.Proveedor.Nombre, 12);
                    }
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Moneda.Clave, 13);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Moneda.Nombre, 14);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.TipoCambio, 15);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.TipoPago, 16);
                    lin.SetValue(((CompraDetalle)obj[count]).Total, 17);
                    lin.SetValue(((CompraDetalle)obj[count]).Subtotal, 18);
                    // Prorated values fall back to the plain ones. A SubtotalProrra of 0 uses
                    // Subtotal, and a TotalProrra that is 0 or equal to IvaProrra uses Total.
                    lin.SetValue(((CompraDetalle)obj[count]).SubtotalProrra != 0 ? ((CompraDetalle)obj[count]).SubtotalProrra : ((CompraDetalle)obj[count]).Subtotal, 83);
                    lin.SetValue(((CompraDetalle)obj[count]).IvaProrra, 84);
                    lin.SetValue(((CompraDetalle)obj[count]).TotalProrra != 0 && ((CompraDetalle)obj[count]).TotalProrra != ((CompraDetalle)obj[count]).IvaProrra ? ((CompraDetalle)obj[count]).TotalProrra : ((CompraDetalle)obj[count]).Total, 85);

                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Total, 19);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.TotalSubtotal, 20);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.TotalIvaTrasladado, 21);
                    lin.SetValue(((CompraDetalle)obj[count]).UnidadMedida1Nombre, 22);
                    if (((CompraDetalle)obj[count]).Compra.ConsignadoA != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.ConsignadoA.Clave, 23);
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.ConsignadoA.Nombre, 24);
                    }
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.TextoComentario, 25);
                    // Slot 26 receives the text from character 45 onward, taken from the
                    // description or from the article name when the description is empty; slot 80
                    // below gets the first 44 characters. A 50-character text puts its last 5
                    // characters in 26 and its first 44 in 80. A text of 45 characters or fewer
                    // goes whole to 80 and leaves 26 empty.
                    if (((CompraDetalle)obj[count]).Descripcion != "")
                    {
                        string segundoConcepto = "";
                        if (((CompraDetalle)obj[count]).Descripcion.Length > 45)
                        {
                            segundoConcepto = ((CompraDetalle)obj[count]).Descripcion.Substring(45, ((CompraDetalle)obj[count]).Descripcion.Length - 45);
                        }
                        lin.SetValue(segundoConcepto, 26);
                    }
                    else
                    {
                        string segundoConcepto = "";
                        if (((CompraDetalle)obj[count]).Articulo.Nombre.Length > 45)
                        {
                            segundoConcepto = ((CompraDetalle)obj[count]).Articulo.Nombre.Substring(45, ((CompraDetalle)obj[count]).Articulo.Nombre.Length - 45);
                        }
                        lin.SetValue(segundoConcepto, 26);
                    }
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.FechaCancelacion, 27);
                    lin.SetValue(((CompraDetalle)obj[count]).Articulo.Clave, 28);
                    if (((CompraDetalle)obj[count]).Descripcion != "")
                    {
                        ((CompraDetalle)obj[count]).Descripcion = ((CompraDetalle)obj[count]).Descripcion.Replace("\\n", " ");
                        lin.SetValue(((CompraDetalle)obj[count]).Descripcion, 29);
                        if (((CompraDetalle)obj[count]).Descripcion.Length > 45)
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Descripcion.Substring(0, 44), 80);
                        }
                        else
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Descripcion, 80);
                        }
                    }
                    else
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).Articulo.Nombre.Replace("\\n", " "), 29);
                        if (((CompraDetalle)obj[count]).Articulo.Nombre.Length > 45)
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Articulo.Nombre.Substring(0, 44), 80);
                        }
                        else
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Articulo.Nombre, 80);
                        }
                    }
                    // The quantity is stored as integer text when its decimals are all zeros, so
                    // 3.000 becomes "3"; otherwise it is stored as the decimal. It has the same
                    // '.' expectation as the rate formatting.
                    var cantidadArt = ((CompraDetalle)obj[count]).Cantidad1;
                    if (cantidadArt.ToString().Split('.')[1].Replace("0", "") == "")
                        lin.SetValue(cantidadArt.ToString().Split('.')[0].ToString(), 30);
                    else
                        lin.SetValue(((CompraDetalle)obj[count]).Cantidad1, 30);
                    if (((CompraDetalle)obj[count]).UnidadMedida1 != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).UnidadMedida1.Decimales, 31);
                    }
                    lin.SetValue(((CompraDetalle)obj[count]).PrecioBase, 32);
                    lin.SetValue(((CompraDetalle)obj[count]).PrecioBaseDesc, 99);
                    // Slot 82 (Costo) falls back to the base price when the recorded cost is 0.
                    lin.SetValue(((CompraDetalle)obj[count]).Costo == 0 ? ((CompraDetalle)obj[count]).PrecioBase : ((CompraDetalle)obj[count]).Costo, 82);

                    lin.SetValue(((CompraDetalle)obj[count]).DescuentoUnidadMedida1, 33);

                    if (((CompraDetalle)obj[count]).CuentaInventario != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).CuentaInventario.Clave, 36);
                        lin.SetValue(((CompraDetalle)obj[count]).CuentaInventario.Nombre, 37);
                    }
                    // A zero second quantity is stored as the number 0; any other value is stored
                    // as the text 'Segunda Cantidad: ' followed by the number.
                    if (((CompraDetalle)obj[count]).Cantidad2 == 0)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).Cantidad2, 38);
                    }
                    else
                    {
                        lin.SetValue("Segunda Cantidad: " + ((CompraDetalle)obj[count]).Cantidad2, 38);
                    }
                    lin.SetValue(((CompraDetalle)obj[count]).DescuentoUnidadMedida2, 39);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Id, 40);
                    // Slots 41 and 42 take the buyer's key and name; the names list labels them
                    // CompraVendedorClave and CompraVendedorNombre.
                    if (((CompraDetalle)obj[count]).Compra.Comprador != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.Comprador.Clave, 41);
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.Comprador.Nombre, 42);
                    }
                    // Same SubTotalImpuestos reduction as in the summary layout, but here iva
                    // collects IT amounts whose Impuesto Id equals 2.
                    decimal SubTotalImpuestos = ((CompraDetalle)obj[count]).Subtotal;
                    decimal iva = 0;

                    // Tax slots in this layout: E 45/46, T 47/48, G 49/50 plus base 76, IT 51/52,
                    // ILT 53/54, ISR 55/56, IVA 57/58.
                    for (int count2 = 0; count2 < ((CompraDetalle)obj[count]).Impuestos.Count; count2++)
                    {
                        if (((CompraDetalle)obj[count]).Impuestos[count2].Tipo == "E")
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Importe, 45);
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Tasa, 46);
                        }
                        if (((CompraDetalle)obj[count]).Impuestos[count2].Tipo == "T")
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Importe, 47);
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Tasa, 48);
                        }
                        if (((CompraDetalle)obj[count]).Impuestos[count2].Tipo == "G")
                        {
                            SubTotalImpuestos = SubTotalImpuestos - (iva * (((CompraDetalle)obj[count]).Impuestos[count2].Tasa / 100));
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Importe, 49);
                            var tasa = ((CompraDetalle)obj[count]).Impuestos[count2].Tasa;
                            if (tasa.ToString().Split('.')[1].Replace("0", "") == "")
                                lin.SetValue(tasa.ToString().Split('.')[0], 50);
                            else
                                lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Tasa, 50);
                            // With ImporteCartera, the G amount is recomputed as subtotal × rate /
                            // 100, so 200 at 16 gives 32. A purchase with IvaIncluido then
                            // overwrites slot 49 again, so that branch's value is the one kept.
                            if (ImporteCartera)
                            {
                                decimal chImporte = ((CompraDetalle)obj[count]).Subtotal * (((CompraDetalle)obj[count]).Impuestos[count2].Tasa / 100);
                                lin.SetValue(chImporte, 49);
                            }
                            // VAT-included lines also get a net unit price in slot 32: base price
                            // 58 at rate 16 becomes 58 / 1.16 = 50.00.
                            if (((CompraDetalle)obj[count]).Compra.IvaIncluido)
                            {
                                var calcImporte = Math.Round(SubTotalImpuestos / (1 + (((CompraDetalle)obj[count]).Impuestos[count2].Tasa / 100)), 2);
                                var calcIva = ((CompraDetalle)obj[count]).Subtotal - calcImporte;
                                var calcPU = Math.Round((((CompraDetalle)obj[count]).PrecioBase) / (1 + (((CompraDetalle)obj[count]).Impuestos[count2].Tasa / 100)), 2);
                                lin.SetValue(calcImporte, 18);
                                lin.SetValue(calcIva, 49);
                                lin.SetValue(calcPU, 32);
                            }
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Base, 76);
                        }
                        if (((CompraDetalle)obj[count]).Impuestos[count2].Tipo == "IT")
                        {
                            if (((CompraDetalle)obj[count]).TipoIeps == "IEPS")
                                lin.SetValue(((CompraDetalle)obj[count]).SubTotalIeps, 78);
                            if (((CompraDetalle)obj[count]).Impuestos[count2].Impuesto.Id == 2)
                                iva = iva + ((CompraDetalle)obj[count]).Impuestos[count2].Importe;
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Importe, 51);
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Tasa, 52);
                        }
                        if (((CompraDetalle)obj[count]).Impuestos[count2].Tipo == "ILT")
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Importe, 53);
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Tasa, 54);
                        }
                        if (((CompraDetalle)obj[count]).Impuestos[count2].Tipo == "ISR")
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Importe, 55);
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Tasa, 56);
                        }
                        if (((CompraDetalle)obj[count]).Impuestos[count2].Tipo == "IVA")
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Importe, 57);
                            lin.SetValue(((CompraDetalle)obj[count]).Impuestos[count2].Tasa, 58);
                        }
                    }
                    // Otros pairs go in slots 59 to 62. When any exist, slot 63 (EsDetalle) is set
                    // to 1 and slot 64 to the company Id; otherwise both stay null.
                    if (((CompraDetalle)obj[count]).Compra.Otros.Count != 0)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.Otros[0].Etiqueta, 59);
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.Otros[0].Valor, 60);
                        if (((CompraDetalle)obj[count]).Compra.Otros.Count > 1)
                        {
                            lin.SetValue(((CompraDetalle)obj[count]).Compra.Otros[1].Etiqueta, 61);
                            lin.SetValue(((CompraDetalle)obj[count]).Compra.Otros[1].Valor, 62);
                        }
                        lin.SetValue(1, 63);
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.Empresa.Id, 64);
                    }
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.DescuentoGlobalProrrateado, 65);

                    string cotPedRemi = "";
                    // Slot 66 gets a label from the document type key: 5 Cotización, 10 Pedido, 21
                    // to 23 Remisión, each followed by the two-digit key and the type name, for
                    // example 'Pedido: 10 ' plus the name. Any other key leaves it empty.
                    if (((((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Clave == 5)))
                    {
                        cotPedRemi = "Cotización: " + ((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Clave.ToString("00") + " " + ((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Nombre;
                    }
                    if ((((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Clave == 10))
                    {
                        cotPedRemi = "Pedido: " + ((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Clave.ToString("00") + " " + ((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Nombre;
                    }
                    if ((((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Clave == 21) ||
                            (((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Clave == 22) ||
                            (((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Clave == 23))
                    {
                        cotPedRemi = "Remisión: " + ((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Clave.ToString("00") + " " + ((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Tipo.Nombre;
                    }
                    lin.SetValue(cotPedRemi, 66);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.OrdenCompraProveedor, 67);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.OrdenCompraFecha, 68);

                    string numeroPago = string.Empty;
                    if ((((CompraDetalle)obj[count]).Compra.Pagos.Count()) != 0)
                    {
                        numeroPago = ((CompraDetalle)obj[count]).Compra.Pagos[0].Condicion.Nombre;
                    }
                    lin.SetValue(numeroPago, 69);
                    string entrega = "";
                    // The delivery text is built only when both TipoEntrega and ConductoEntrega
                    // are set. FechaEntrega.Value is then read too, so it must hold a value in
                    // that case.
                    if (((CompraDetalle)obj[count]).Compra.TipoEntrega != null && ((CompraDetalle)obj[count]).Compra.ConductoEntrega != null)
                    {
                        entrega = ((CompraDetalle)obj[count]).Compra.TipoEntrega.Clave
                                        + " " + ((CompraDetalle)obj[count]).Compra.TipoEntrega.Nombre + " "
                                        + ((CompraDetalle)obj[count]).Compra.ConductoEntrega.Clave
                                        + " " + ((CompraDetalle)obj[count]).Compra.ConductoEntrega.Nombre + " "
                                        + ((CompraDetalle)obj[count]).Compra.FechaEntrega.Value.ToShortDateString();
                    }
                    lin.SetValue(entrega, 70);
                    string subtotalesOtros = "";
                    // Each matching Otros entry replaces subtotalesOtros instead of adding to it,
                    // so only the last entry with a non-empty value remains.
                    for (int Datos = 0; Datos < ((CompraDetalle)obj[count]).Compra.Otros.Count; Datos++)
                    {
                        if (((CompraDetalle)obj[count]).Compra.Otros[Datos].Valor != "")
                        {
                            subtotalesOtros = ((CompraDetalle)obj[count]).Compra.Otros[Datos].Etiqueta + ": " +
                            ((CompraDetalle)obj[count]).Compra.Otros[Datos].Valor + "  ";
                        }
                    }
                    lin.SetValue(subtotalesOtros, 71);
                    string cuentaPredial = ((CompraDetalle)obj[count]).CuentaPredial;
                    lin.SetValue(cuentaPredial, 72);
                    string um2 = "";
                    if (((CompraDetalle)obj[count]).UnidadMedida2 != null)
                    {
                        um2 = ((CompraDetalle)obj[count]).UnidadMedida2.Nombre;
                    }

                    lin.SetValue(um2, 73);

                    string vendedores = "";
                    string trabajadores = "";

                    // Any line with commissions sets esprimero, which is finally stored in the
                    // first row's ExisteComision slot, so the flag stands for the whole result.
                    if (((CompraDetalle)obj[count]).Comisiones.Count > 0)
                    {
                        esprimero = true;
                    }
                    // Commissions of type 1 are appended to vendedores and all others to
                    // trabajadores, each as ' key amount percent%' with the user key padded to
                    // seven digits. User 42, amount 1234.5 and 3 percent give ' 0000042 1,234.50
                    // 3.0%' where the current culture groups with commas.
                    for (int cont = 0; cont < ((CompraDetalle)obj[count]).Comisiones.Count; cont++)
                    {
                        if (((CompraDetalle)obj[count]).Comisiones[cont].TipoComision == 1)
                        {
                            vendedores = vendedores + " " + (((CompraDetalle)obj[count]).Comisiones[cont].Usuario != null ? ((CompraDetalle)obj[count]).Comisiones[cont].Usuario.Clave.ToString("0000000") : "") + " "
                                        + ((CompraDetalle)obj[count]).Comisiones[cont].Importe.ToString("#,##0.00") + " "
                                        + ((CompraDetalle)obj[count]).Comisiones[cont].Porcentaje.ToString("#0.0") + "%";
                        }
                        else
                        {
                            trabajadores = trabajadores + " " + (((CompraDetalle)obj[count]).Comisiones[cont].Usuario != null ? ((CompraDetalle)obj[count]).Comisiones[cont].Usuario.Clave.ToString("0000000") : "") + " "
                                        + ((CompraDetalle)obj[count]).Comisiones[cont].Importe.ToString("#,##0.00") + " "
                                        + ((CompraDetalle)obj[count]).Comisiones[cont].Porcentaje.ToString("#0.0") + "%";
                        }
                    }
                    lin.SetValue(vendedores, 74);
                    lin.SetValue(trabajadores, 75);

                    lin.SetValue(((CompraDetalle)obj[count]).Series, 77);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.TipoComprobanteCompra.Nombre, 79);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.FacturaProveedor, 86);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.SerieDocumentoCopia, 87);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.FolioDocumentoCopia == 0 ? "" : ((CompraDetalle)obj[count]).Compra.FolioDocumentoCopia.ToString(), 88);
                    if (((CompraDetalle)obj[count]).Compra.TipoComprobanteCompraCopia != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.TipoComprobanteCompraCopia.Clave, 89);
                    }
                    // The line's OrigenDestino takes priority over the purchase's. Whichever is
                    // used also replaces slot 26 with 'key name', overwriting the second part of
                    // the description.
                    if (((CompraDetalle)obj[count]).OrigenDestino != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).OrigenDestino.Clave, 90);
                        lin.SetValue(((CompraDetalle)obj[count]).OrigenDestino.Nombre, 91);
                        lin.SetValue(((CompraDetalle)obj[count]).OrigenDestino.Clave + " " + ((CompraDetalle)obj[count]).OrigenDestino.Nombre, 26);
                    }
                    else if (((CompraDetalle)obj[count]).Compra.OrigenDestino != null)
                    {
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.OrigenDestino.Clave, 90);
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.OrigenDestino.Nombre, 91);
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.OrigenDestino.Clave + " " + ((CompraDetalle)obj[count]).Compra.OrigenDestino.Nombre, 26);
                    }
                    // Same folio-change rule as the summary layout, here writing the discount into
                    // slot 92.
                    if (comprobanteAct != ((CompraDetalle)obj[count]).Compra.Folio)
                    {
                        //Obtengo el descuento general
                        comprobanteAct = ((CompraDetalle)obj[count]).Compra.Folio;
                        lin.SetValue(((CompraDetalle)obj[count]).Compra.ImporteDescuentoGen, 92);
                    }
                    lin.SetValue(((CompraDetalle)obj[count]).CuentaContable == null ? "" : ((CompraDetalle)obj[count]).CuentaContable, 93);
                    lin.SetValue(((CompraDetalle)obj[count]).CentrodeCosto == null ? "" : ((CompraDetalle)obj[count]).CentrodeCosto, 97);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.SerieFoliosCopiados == null ? "" : ((CompraDetalle)obj[count]).Compra.SerieFoliosCopiados, 98);
                    lin.SetValue(((CompraDetalle)obj[count]).TotalKilos, 94);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Vehiculo == null ? (object)0 : ((CompraDetalle)obj[count]).Compra.Vehiculo.Clave, 95);
                    lin.SetValue(((CompraDetalle)obj[count]).Compra.Vehiculo == null ? (object)"" : ((CompraDetalle)obj[count]).Compra.Vehiculo.Nombre, 96);


                    // National-currency conversion in this layout also covers the base price (32),
                    // the cost (82) and the prorated slots 83 to 85, each only when the rate is
                    // not 0.
                    if (monedaNacional && ((CompraDetalle)obj[count]).Compra.TipoCambio != 0)//Se va a pasar en Moneda Nacional
                    {
                        lin.SetValue((decimal.Parse(lin.GetValue(17).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 17); // CompradetalleTotal
                        lin.SetValue((decimal.Parse(lin.GetValue(18).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 18); // CompradetalleSubtotal
                        lin.SetValue((decimal.Parse(lin.GetValue(19).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 19); // CompraTotal
                        lin.SetValue((decimal.Parse(lin.GetValue(20).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 20); // CompraSubtotal
                        lin.SetValue((decimal.Parse(lin.GetValue(21).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 21); // TotalIvaTrasladado
                        lin.SetValue((decimal.Parse(lin.GetValue(32).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 32); // PrecioBase
                        if (lin.GetValue(45) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(45).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 45); } // IVATrasladadoExento
                        if (lin.GetValue(47) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(47).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 47); } // IVATasa0
                        if (lin.GetValue(49) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(49).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 49); } // IVATrasladado
                        if (lin.GetValue(51) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(51).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 51); } // IEPSTrasladado
                        if (lin.GetValue(53) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(53).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 53); } // ImpuestoLocal
                        if (lin.GetValue(55) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(55).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 55); } // ISRRetenido
                        if (lin.GetValue(57) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(57).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 57); } // IVARetenido
                        if (lin.GetValue(76) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(76).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 76); } // ImporteGravado
                        if (lin.GetValue(78) != null)
                        { lin.SetValue((decimal.Parse(lin.GetValue(78).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 78); } // SubTotalIeps
                        lin.SetValue((decimal.Parse(lin.GetValue(82).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 82); // Costo
                        lin.SetValue((decimal.Parse(lin.GetValue(83).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 83); // SubtotalProrra
                        lin.SetValue((decimal.Parse(lin.GetValue(84).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 84); // IvaProrra
                        lin.SetValue((decimal.Parse(lin.GetValue(85).ToString()) * ((CompraDetalle)obj[count]).Compra.TipoCambio), 85); // TotalProrra
                    }
                    liCategorias.Add(lin);
                }

                if (liCategorias.Count != 0)
                {
                    ((object[])liCategorias[0]).SetValue(esprimero, 81);
                }
            }
            // The names are positional: each index in campos labels the slot with the same index
            // in the row arrays built above. Adding a slot therefore means inserting its name at
            // the matching position.
            string[] campos;
            if (isDetalle)
            {
                campos = new string[]{"IdDetalle", "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre",
                                    "DocumentoClave", "CompraSerie", "CompraFolio", "CompraEstado", "CompraFecha",
                                    "CompraHora", "CompraProveedorClave", "CompraProveedorNombre", "CompraMonedaClave",
                                    "CompraMonedaNombre", "CompraTipoCambio", "CompraTipoPago", "CompradetalleTotal",
                                    "CompradetalleSubtotal", "CompraTotal", "CompraSubtotal", "TotalIvaTrasladado",
                                    "ComDetUnidadMedida1Nombre", "consignadoAClave", "ConsignadoANombre",
                                    "CompraTextoComentario", "CompraDetalleDescripcion", "FechaCancelacion", "ArticuloClave",
                                    "ArticuloNombre", "CompraDetalleCantidad1", "CompradetalleUnidad1",
                                    "CompraDetallePrecioBase", "DetalleDescuentoUnidadMedida1", "ListaPrecioClave",
                                    "ListaPrecioNombre", "CuentaInvenClave", "CuentaInvenNombre", "CompraDetalleCantidad2",
                                    "CompraDetalleDescuentoUnidadMedida2", "IdCompra", "CompraVendedorClave",
                                    "CompraVendedorNombre", "CompraTrabajadorClave", "CompraTrabajadorNombre",
                                    "IVATrasladadoExento", "IVATrasladadoExentoTasa", "IVATasa0", "IVATasa0Tasa",
                                    "IVATrasladado", "IVATrasladadoTasa", "IEPSTrasladado", "IEPSTrasladadoTasa", "ImpuestoLocal",
                                    "ImpuestoLocalTasa", "ISRRetenido", "ISRRetenidoTasa", "IVARetenido", "IVARetenidoTasa",
                                    "otroEtiqueta1", "otroValor1", "otroEtiqueta2", "otroValor2", "EsDetalle", 
                                    "IdEmpresa", "DescuentoGlobal", "CotPedRem", "OrdenCompraCliente", "OrdenCompraFecha",
                                    "FormaPago", "Entrega", "Otros", "cuentaPredial", "UnidadMedida2", "Vendedores", "Trabajadores",
                                    "ImporteGravado", "Series", "SubTotalIeps", "DocumentoNombre", "ArticuloNombreSub",
                                    "ExisteComision", "Costo", "SubtotalProrra", "IvaProrra", "TotalProrra", "FacturaProveedor"
                                    ,"SerieDocumentoCopia","FolioDocumentoCopia","TipoComprobanteCompraCopia","OrigenDestinoClave",
                                    "OrigenDestinoNombre",
                                    "DescuentoGlobalPorImporte" //Obtiene el descuento global que se distribuye en los precios del reporte
                                    ,"CuentaContable","TotalKilos","VehiculoClave","VehiculoNombre","CentrodeCosto","SerieFoliosCopiados"
                                    ,"PrecioBaseDescuento"
                };
            }
            else
            {
                campos = new string[]{"EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", 
                                        "DocumentoClave", "CompraSerie", "CompraFolio", "CompraEstado", "CompraFecha",
                                        "CompraHora", "CompraProveedorClave", "CompraProveedorNombre", "CompraMonedaClave",
                                        "CompraMonedaNombre", "CompraTipoCambio", "CompraTipoPago", "CompradetalleTotal",
                                        "CompradetalleSubtotal", "CompraTotal", "CompraSubtotal",
                                        "ComDetUnidadMedida1Nombre", "consignadoAClave", "ConsignadoANombre",
                                        "CompraTextoComentario", "CompraDetalleDescripcion", "FechaCancelacion",
                                        "IVATrasladadoExento", "IVATasa0", "IVATrasladado", "IEPSTrasladado", 
                                        "ImpuestoLocal", "ISRRetenido", "IVARetenido", "IdDetalle", "IdCompra",
                                        "EsDetalle", "IdEmpresa", "otroEtiqueta1", "otroValor1", "otroEtiqueta2", "otroValor2",  
                                        "TotalIvaTrasladado","ComTrabajador","ComVendedor", "IVATrasladadoExentoTasa", "IVATasa0Tasa",
                                        "IVATrasladadoTasa", "IEPSTrasladadoTasa", "ImpuestoLocalTasa", "ISRRetenidoTasa",
                                        "IVARetenidoTasa", "ImporteGravado", "SubTotalIeps", "DescuentoGlobal", "ExisteComision",
                                        "ListaPrecioClave", "ListaPrecioNombre", "SubtotalProrra", "IvaProrra", "TotalProrra",
                                        "FormaPago", "FacturaProveedor", "DocumentoNombre", "SerieDocumentoCopia",
                                        "FolioDocumentoCopia","TipoComprobanteCompraCopia","OrigenDestinoClave","OrigenDestinoNombre",
                                        "DescuentoGlobalPorImporte" //Obtiene el descuento global que se distribuye en los precios del reporte
                                        ,"CuentaContable","TotalKilos","VehiculoClave","VehiculoNombre","SerieFoliosCopiados"
                };
            }
            object ret;

            if (isDetalle)
            {
                // Rows become dynamic objects labelled Compra.
                ret = Tools.GetDynamicObjects(liCategorias, campos, "Compra");
            }
            else
            {
                ret = Tools.GetDynamicObjects(liCategorias, campos, "Compra");
            }

            //OBTENEMOS EL REGRESO DEL MÉTODO GetDynamicObjects
            return (IList<object>)ret;
        }
        /// <summary>
        /// Finds a purchase by company, branch, document type, series and folio. An empty or null
        /// serie also matches rows whose Serie is null. When several rows match, the one with the
        /// lowest Id is returned; when none match, null is returned.
        /// </summary>
        public Compra BuscarCompraPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, long folio)
        {
            ICriteria criterio = _sf.GetCurrentSession().CreateCriteria(typeof(Compra))
            .Add(Restrictions.In("Folio", new long[] { folio }))
            .Add(Restrictions.Eq("Empresa.Id", empresa))
            .Add(Restrictions.Eq("Sucursal.Id", sucursal))
            .Add(Restrictions.Eq("TipoComprobanteCompra.Id", comprobante));

            if (string.IsNullOrEmpty(serie))
                criterio.Add(Restrictions.Or(Restrictions.Eq("Serie", "''"), Restrictions.IsNull("Serie")));
            else
                criterio.Add(Restrictions.Eq("Serie", serie));

            // All matches are loaded and then sorted in memory by Id.
            IList<Compra> comp = criterio.List().Cast<Compra>().ToList();
            if (comp.Count > 0)
            {
                comp = comp.OrderBy(P => P.Id).ToList();
                return comp[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same lookup without the document type. UniqueResult throws when more than one purchase
        /// matches and returns null when none does.
        /// </summary>
        public Compra BuscarCompraPorEmpresaSucursal(int empresa, int sucursal, string serie, long folio)
        {
            ICriteria criterio = _sf.GetCurrentSession().CreateCriteria(typeof(Compra))
            .Add(Restrictions.In("Folio", new long[] { folio }))
            .Add(Restrictions.Eq("Empresa.Id", empresa))
            .Add(Restrictions.Eq("Sucursal.Id", sucursal));

            if (string.IsNullOrEmpty(serie))
                criterio.Add(Restrictions.Or(Restrictions.Eq("Serie", ""), Restrictions.IsNull("Serie")));
            else
                criterio.Add(Restrictions.Eq("Serie", serie));

            return (Compra)criterio.UniqueResult();
        }
        /// <summary>
        /// True when at least one purchase has the given folio together with the company, branch,
        /// document type and series of the supplied series configuration. The count uses a RowCount
        /// projection. oSfd and its Empresa, Sucursal and TipoComprobante must be non-null.
        /// </summary>
        public bool ExisteFolioEnCompra(long lFolio, SerieFolioComprobanteCompra oSfd)
        {
            bool bExisteFolio = false;
            ICriteria criterioComprobante = _sf.GetCurrentSession().CreateCriteria(typeof(Compra))
                .Add(Restrictions.In("Folio", new long[] { lFolio }))
                .Add(Restrictions.Eq("Empresa.Id", oSfd.Empresa.Id))
                .Add(Restrictions.Eq("Sucursal.Id", oSfd.Sucursal.Id))
                .Add(Restrictions.Eq("TipoComprobanteCompra.Id", oSfd.TipoComprobante.Id))
                .Add(Restrictions.Eq("Serie", oSfd.Serie));
            ICriteria cat = criterioComprobante.SetProjection(Projections.ProjectionList()
                .Add(Projections.RowCount()));
            // RowCount comes back as a boxed number, which Convert.ToInt32 accepts whatever its
            // exact numeric type.
            int nCantidad = Convert.ToInt32(cat.UniqueResult());
            if (nCantidad > 0)
                bExisteFolio = true;
            return bExisteFolio;
        }
        /// <summary>
        /// Same count without the folio: true when the series has been used at least once for that
        /// company, branch and document type.
        /// </summary>
        public bool ExisteSerieEnCompra(SerieFolioComprobanteCompra oSfd)
        {
            bool bExisteSerie = false;
            ICriteria criterioComprobante = _sf.GetCurrentSession().CreateCriteria(typeof(Compra))
                .Add(Restrictions.Eq("Empresa.Id", oSfd.Empresa.Id))
                .Add(Restrictions.Eq("Sucursal.Id", oSfd.Sucursal.Id))
                .Add(Restrictions.Eq("TipoComprobanteCompra.Id", oSfd.TipoComprobante.Id))
                .Add(Restrictions.Eq("Serie", oSfd.Serie))
                .SetProjection(Projections.ProjectionList()
                .Add(Projections.RowCount()));
            int nCantidad = Convert.ToInt32(criterioComprobante.UniqueResult());
            if (nCantidad > 0)
                bExisteSerie = true;
            return bExisteSerie;
        }
        /// <summary>
        /// Reads RutaReporte and NombreReporte for one purchase and joins them, with a null part
        /// counted as empty; route R and name C give RC. The two-property projection comes back as
        /// an object array, read here as System.Array.
        /// </summary>
        public string ObtenerNombreReporte(long idCompra)
        {
            string nombreReporte = "";
            ICriteria criterioComprobante = _sf.GetCurrentSession().CreateCriteria(typeof(Compra));
            criterioComprobante.Add(Restrictions.Eq("Id", idCompra))
                .SetProjection(Projections.ProjectionList()
                                    .Add(Projections.Property("RutaReporte"))
                                    .Add(Projections.Property("NombreReporte")));
            System.Array nombre = criterioComprobante.UniqueResult() as System.Array;
            string ruta = nombre.GetValue(0) != null ? nombre.GetValue(0).ToString() : "";
            string nombreRep = nombre.GetValue(1) != null ? nombre.GetValue(1).ToString() : "";
            nombreReporte = ruta + nombreRep;
            return nombreReporte;
        }
        /// <summary>
        /// Reads the Impreso flag of one purchase. Convert.ToBoolean turns a null result, such as
        /// one from an unknown Id, into false.
        /// </summary>
        public bool EsDocumentoEmitidoImpreso(long idCompra)
        {
            ICriteria criterioComprobante = _sf.GetCurrentSession().CreateCriteria(typeof(Compra));
            criterioComprobante.Add(Restrictions.Eq("Id", idCompra)).SetProjection(Projections.ProjectionList()
                                    .Add(Projections.Property("Impreso")));
            bool emitidoImpreso = Convert.ToBoolean(criterioComprobante.UniqueResult());
            return emitidoImpreso;
        }

        /// <summary>
        /// Obtiene los datos de los comrpobantes de compra de acuerdo a los valores indicados
        /// en los diferentes parametros
        /// </summary>
        /// <param name="fInicio">Fecha desde</param>
        /// <param name="fFin">Fecha hasta</param>
        /// <param name="where">Condición de la consulta, por medio de esta consulat se puede hacer una busqueda
        /// por empresa, sucursal, proveedor, etc...</param>
        /// <param name="orderBy">Ordanamiento por los campos que se aplican al where</param>
        /// <param name="sinCargos">Indica si el reporte debe incluir los datos
        /// de los articulos de costo prorrateado (Cargos)</param>
        /// <param name="monedaNacional">Indica la moneda en la que se pasaran los reportes </param>
        public IList<object> ObtenerComprasDiarias(string fInicio, string fFin, string where, string orderBy, string sinCargos, string orden, bool monedaNacional, string filtrosPermisosPerfil = "")
        {
            // Builds the daily purchases report with one row per Compra. It filters by the
            // caller's clause, filtrosPermisosPerfil, the company permission fragment and the
            // dates, then drops some cancelled purchases. It sums each purchase's tax entries
            // across its detail lines, applies sign and currency rules, and returns dynamic
            // objects, optionally re-sorted by orden. sinCargos must be text that bool.Parse
            // accepts, true or false in any case.
            System.Text.StringBuilder hql = new StringBuilder();
            // Running maximum of tax entries per detail line over all purchases, stored in the
            // first row.
            int nLinea = 0;
            System.Text.StringBuilder hql2 = new StringBuilder();
            hql.Append(" from Compra as c ");
            // Removes sorting by purchase account key from orderBy; only that exact text,
            // including its trailing comma, is removed.
            orderBy = orderBy.Replace("c.CuentaCompra.Clave asc,", "");
            if (where.Trim(' ') != "")
            {
                hql2.Append(where + " and ");
            }
            else
            {
                hql2.Append(" where ");
            }
            // filtrosPermisosPerfil is inserted verbatim between the where or and and the company
            // condition, so its text must let '(c.Empresa.Id' follow it directly.
            hql2.Append(filtrosPermisosPerfil);
            hql2.Append("(c.Empresa.Id " + PermisoEmpresa.ScriptPermiso);
            // An empty fFin means everything emitted or cancelled on or after fInicio. Otherwise a
            // purchase qualifies when either date is on or after fInicio and either date is on or
            // before fFin, so the two bounds may be met by different dates.
            if (fFin == "")
            {
                hql2.Append(" convert(varchar,c.FechaEmision,112)>='" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' "
                + "or convert(varchar,c.FechaCancelacion,112)>='" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "'");
            }
            else
            {
                hql2.Append(" (( convert(varchar,c.FechaEmision,112)>='" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' "
                               + "or convert(varchar,c.FechaCancelacion,112)>='" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "') "
                               + "and (convert(varchar,c.FechaEmision,112)<='" + System.Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "' "
                               + "or convert(varchar,c.FechaCancelacion,112)<='" + System.Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "' ))");
            }
            hql.Append(hql2.ToString() + orderBy);
            IList<int> quitar = new List<int>();
            ArrayList obj = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

            // Same two cancellation rules and reverse-order removal as in
            // ObtenerCompraVerificador, applied here to whole purchases and with no contenido
            // switch.
            for (int i = 0; i < obj.Count; i++)
            {
                if (((Compra)obj[i]).FechaCancelacion != null)
                {
                    if (((Compra)obj[i]).FechaEmision != null)
                    {
                        DateTime fCancelacion = DateTime.Parse(((Compra)obj[i]).FechaCancelacion.ToString());
                        DateTime fEmision = DateTime.Parse(((Compra)obj[i]).FechaEmision.ToString());
                        if (fCancelacion > fEmision && fEmision < DateTime.Parse(fInicio))
                        {
                            if (((Compra)obj[i]).HoraEmision != null)
                            {
                                if (!quitar.Contains(i))
                                {
                                    quitar.Add(i);
                                }
                                continue;
                            }
                        }

                        if (fCancelacion > fEmision && fCancelacion > DateTime.Parse(fFin))
                        {
                            if (((Compra)obj[i]).HoraEmision == null)
                            {
                                if (!quitar.Contains(i))
                                {
                                    quitar.Add(i);
                                }
                            }
                        }
                    }
                }
            }

            for (int i = quitar.Count - 1; i >= 0; i--)
            {
                obj.RemoveAt(quitar[i]);
            }

            // Collects one object[] per purchase for GetDynamicObjects.
            ArrayList comprasdiarias = new ArrayList();
            Decimal tasa;
            Decimal tasa2;
            Decimal tasa3;
            tasa = 0;
            tasa2 = 0;
            tasa3 = 0;
            for (int count = 0; count < obj.Count; count++)
            {
                // 54-slot row whose positions match the names in query below, e.g. 12 Total, 18
                // SubTotal, 30 to 36 the signed Tot columns, 42 NumImpuestos, 50
                // DescuentoGlobalPorImporte.
                object[] compras = new object[54];
                Compra compra = new Compra();
                compra = ((Compra)obj[count]);
                compras.SetValue("", 0);
                compras.SetValue(compra.Empresa.Clave, 0);
                compras.SetValue(compra.Empresa.Nombre, 1);
                compras.SetValue(compra.Sucursal.Clave, 2);
                compras.SetValue(compra.Sucursal.Nombre, 3);
                if (compra.Proveedor != null)
                {
                    compras.SetValue(compra.Proveedor.Clave, 4);
                    compras.SetValue(compra.Proveedor.Nombre, 5);
                }
                if (compra.FechaEmision != null)
                {
                    compras.SetValue(Convert.ToDateTime(compra.FechaEmision.ToString()), 6);
                }
                if (compra.Serie != null)
                {
                    // Upper-cases the series on the entity; the same 12-character
                    // series-plus-folio limit as in the detail report follows.
                    compra.Serie = compra.Serie.ToUpper().ToUpper();
                }
                string parteDoc = compra.Serie + compra.Folio;
                if (parteDoc.Length > 12)
                {
                    string serieTemp = compra.Serie.Substring(parteDoc.Length - 12);
                    compra.Serie = serieTemp;
                }
                compras.SetValue(compra.Serie, 7);
                compras.SetValue(compra.Folio, 8);
                compras.SetValue(compra.Estado, 9);
                // Slot 9 reports true when the purchase has Estado false but has an emission time
                // and a positive Total.
                if (!compra.Estado && compra.HoraEmision != null && compra.Total > 0)
                {
                    compras.SetValue(true, 9);
                }
                compras.SetValue(compra.DocumentoAfectaCxpSerie, 10);
                compras.SetValue(compra.DocumentoAfectaCxpFolio, 11);
                // The Total slot holds the plain Total when sinCargos is true. Otherwise it holds
                // TotalProrra, except when a prorated total or prorated subtotal rounds to zero
                // while Total does not, or when the prorated subtotal equals the plain one. Total
                // 116 with TotalProrra 0 reports 116. Amounts are rounded to two decimals by
                // formatting with 0.00 and parsing back.
                if (bool.Parse(sinCargos))
                {
                    compras.SetValue(decimal.Parse((compra.Total).ToString("0.00")), 12);
                }
                else
                {
                    if (((decimal.Parse(compra.TotalProrra.ToString("0.00")) == 0 || decimal.Parse(compra.TotalSubtotalProrra.ToString("0.00")) == 0)
                        && decimal.Parse(compra.Total.ToString("0.00")) != 0) || (compra.TotalSubtotalProrra == compra.TotalSubtotal))
                    {
                        compras.SetValue(decimal.Parse((compra.Total).ToString("0.00")), 12);
                    }
                    else
                    {
                        compras.SetValue(decimal.Parse((compra.TotalProrra).ToString("0.00")), 12);
                    }
                }
                if (compra.FechaCancelacion != null)
                {
                    compras.SetValue(Convert.ToDateTime(compra.FechaCancelacion.ToString()), 13);
                }
                if (compra.HoraEmision != null)
                {
                    compras.SetValue(Convert.ToDateTime(compra.HoraEmision.ToString()), 14);
                }
                compras.SetValue(compra.TipoComprobanteCompra.Clave, 15);
                int tipocomprobante = compra.TipoComprobanteCompra.Clave;
                if (compra.Moneda != null)
                {
                    compras.SetValue(compra.Moneda.Clave, 16);
                }
                compras.SetValue(compra.TipoCambio, 17);
                // Per-purchase accumulators, reset to zero for each purchase.
                decimal subtotal = 0;
                decimal iva = 0;
                decimal ieps = 0;
                decimal ilt = 0;
                decimal isr = 0;
                decimal ivaRetenido = 0;
                decimal iepsTot = 0;
                // The subtotal follows the same choice as the total, using TotalSubtotal and
                // TotalSubtotalProrra.
                if (bool.Parse(sinCargos))
                {
                    decimal porcentajeAplicado = decimal.Parse(compra.TotalSubtotal.ToString("0.00"));
                    subtotal = decimal.Parse(porcentajeAplicado.ToString("0.00"));
                }
                else
                {
                    if (decimal.Parse(compra.TotalSubtotalProrra.ToString("0.00")) == 0 && decimal.Parse(compra.TotalSubtotal.ToString("0.00")) != 0 ||
                            (compra.TotalSubtotalProrra == compra.TotalSubtotal))
                    {
                        decimal porcentajeAplicado = decimal.Parse(compra.TotalSubtotal.ToString("0.00"));
                        subtotal = decimal.Parse(porcentajeAplicado.ToString("0.00"));
                    }
                    else
                    {
                        decimal porcentajeAplicado = decimal.Parse(compra.TotalSubtotalProrra.ToString("0.00"));
                        subtotal = decimal.Parse(porcentajeAplicado.ToString("0.00"));
                    }
                }
                // lineasMayores becomes the largest number of tax entries on any detail line of
                // this purchase, starting from the first line's count; it feeds NumImpuestos.
                int lineasMayores = 0;
                if (compra.Detalle.ToString() != "")
                {
                    lineasMayores = compra.Detalle[0].Impuestos.Count;
                }
                for (int count2 = 0; count2 < compra.Detalle.Count; count2++)
                {
                    for (int count3 = 0; count3 < compra.Detalle[count2].Impuestos.Count; count3++)
                    {
                        if (compra.Detalle[count2].Impuestos.Count > lineasMayores)
                        {
                            lineasMayores = compra.Detalle[count2].Impuestos.Count;
                        }
                        // G entries add to the purchase's VAT: the plain amount when sinCargos is
                        // true. Otherwise only lines whose article is not prorrateable count,
                        // using IvaProrra unless it rounds to zero while the entry's amount does
                        // not. tasa3 keeps the rate of the last G entry seen.
                        if (compra.Detalle[count2].Impuestos[count3].Tipo == "G")
                        {

                            if (bool.Parse(sinCargos))
                            {
                                iva = iva + compra.Detalle[count2].Impuestos[count3].Importe;
                            }
                            else
                            {
                                if (!compra.Detalle[count2].Articulo.EsProrrateable)
                                {
                                    if (decimal.Parse(compra.Detalle[count2].IvaProrra.ToString("0.00")) == 0 && decimal.Parse(compra.Detalle[count2].Impuestos[count3].Importe.ToString("0.00")) != 0)
                                    {
                                        iva = iva + decimal.Parse(compra.Detalle[count2].Impuestos[count3].Importe.ToString("0.00"));
                                    }
                                    else
                                    {
                                        iva = iva + decimal.Parse(compra.Detalle[count2].IvaProrra.ToString("0.00"));
                                    }
                                }
                            }
                            tasa3 = decimal.Round(compra.Detalle[count2].Impuestos[count3].Tasa, 2);
                        }
                        // ieps accumulates IT amounts, plus SubTotalIeps when TipoIeps is IEPS,
                        // across all lines of the purchase, and iepsTot is built from them with
                        // signs set by type keys 50 and 51. One line with amount 8, TipoIeps IEPS,
                        // SubTotalIeps 100, Impuesto Id other than 2 and a key outside 50/51 gives
                        // ieps 108 and iepsTot -8 + 108 + 100 = 200. Slots 26 to 28 and 38 keep
                        // the last IT line's values.
                        if (compra.Detalle[count2].Impuestos[count3].Tipo == "IT")
                        {
                            compras.SetValue(decimal.Round(compra.Detalle[count2].Impuestos[count3].Tasa, 2), 38);
                            ieps = ieps + compra.Detalle[count2].Impuestos[count3].Importe;
                            iepsTot = iepsTot + (compra.Detalle[count2].Impuestos[count3].Importe * -1);
                            if (compra.Detalle[count2].TipoIeps == "IEPS")
                            {
                                ieps = ieps + compra.Detalle[count2].SubTotalIeps;
                            }
                            compras.SetValue(compra.Detalle[count2].TipoIeps, 26);
                            compras.SetValue(compra.Detalle[count2].SubTotalIeps, 27);
                            // When the IT entry's Impuesto Id is 2, its SubTotalIeps is taken out
                            // of the subtotal instead of ieps being added to iepsTot at this step.
                            if (compra.Detalle[count2].Impuestos[count3].Impuesto.Id == 2)
                            {
                                subtotal = subtotal - compra.Detalle[count2].SubTotalIeps;
                            }
                            else if (compra.TipoComprobanteCompra.Tipo.Clave == 50 || compra.TipoComprobanteCompra.Tipo.Clave == 51)
                            {
                                iepsTot = iepsTot + (ieps * -1);
                            }
                            else
                            {
                                iepsTot = iepsTot + ieps;
                            }
                            if (compra.TipoComprobanteCompra.Tipo.Clave == 50 || compra.TipoComprobanteCompra.Tipo.Clave == 51)
                                iepsTot = iepsTot + (compra.Detalle[count2].SubTotalIeps * -1);
                            else
                            {
                                iepsTot = iepsTot + compra.Detalle[count2].SubTotalIeps;
                            }
                            compras.SetValue(compra.Detalle[count2].SubTotalQueGravaIva, 28);
                        }
                        if (compra.Detalle[count2].Impuestos[count3].Tipo == "ILT")
                        {
                            ilt = ilt + compra.Detalle[count2].Impuestos[count3].Importe;
                            compras.SetValue(compra.Detalle[count2].Impuestos[count3].Tasa, 39);
                        }
                        // ISR and retained VAT amounts are summed. tasa, tasa2 and tasa3 are
                        // declared outside the purchase loop and assigned only when a matching
                        // entry is found, so each holds the last value seen, possibly from an
                        // earlier purchase.
                        if (compra.Detalle[count2].Impuestos[count3].Tipo == "ISR")
                        {
                            isr = isr + compra.Detalle[count2].Impuestos[count3].Importe;
                            tasa = compra.Detalle[count2].Impuestos[count3].Tasa;
                        }
                        if (compra.Detalle[count2].Impuestos[count3].Tipo == "IVA")
                        {
                            ivaRetenido = ivaRetenido + compra.Detalle[count2].Impuestos[count3].Importe;
                            tasa2 = compra.Detalle[count2].Impuestos[count3].Tasa;
                        }
                    }
                }
                compras.SetValue(lineasMayores, 42);
                compras.SetValue(decimal.Round(tasa3, 2), 37);
                compras.SetValue(tasa, 40);
                compras.SetValue(tasa2, 41);
                compras.SetValue(decimal.Parse(subtotal.ToString("0.00")), 18);
                compras.SetValue(decimal.Parse(iva.ToString("0.00")), 19);
                compras.SetValue(ieps, 20);
                compras.SetValue(ilt, 21);
                compras.SetValue(isr, 22);
                compras.SetValue(ivaRetenido, 23);
                compras.SetValue(compra.Id, 24);
                compras.SetValue(compra.Empresa.Id, 25);
                // Slot 30 is first set to the negated subtotal and replaced in the ordinary branch
                // below, so only type keys 50 and 51 keep negative Tot columns. Those types also
                // get a name suffix ' (-)' and the others ' (+)'. Slot 31 holds iepsTot for 50/51
                // and ieps otherwise.
                compras.SetValue(decimal.Parse(subtotal.ToString("0.00")) * -1, 30);
                compras.SetValue(iepsTot, 31);
                if (compra.TipoComprobanteCompra.Tipo.Clave == 50 || compra.TipoComprobanteCompra.Tipo.Clave == 51)
                {
                    compras.SetValue(decimal.Parse(iva.ToString("0.00")) * -1, 32);
                    compras.SetValue(ilt * -1, 33);
                    compras.SetValue(isr * -1, 34);
                    compras.SetValue(ivaRetenido * -1, 35);
                    if (bool.Parse(sinCargos))
                    {
                        compras.SetValue(decimal.Parse((compra.Total).ToString("0.00")) * -1, 36);
                    }
                    else
                    {
                        if (decimal.Parse(compra.TotalProrra.ToString("0.00")) * -1 == 0 && decimal.Parse(compra.Total.ToString("0.00")) != 0)
                        {
                            compras.SetValue(decimal.Parse((compra.Total).ToString("0.00")) * -1, 36);
                        }
                        else
                        {
                            compras.SetValue(decimal.Parse((compra.TotalProrra).ToString("0.00")) * -1, 36);
                        }
                    }
                    compras.SetValue(compra.TipoComprobanteCompra.Nombre + " (-)", 29);
                }
                else
                {
                    compras.SetValue(decimal.Parse(subtotal.ToString("0.00")), 30);
                    compras.SetValue(ieps, 31);
                    compras.SetValue(decimal.Parse(iva.ToString("0.00")), 32);
                    compras.SetValue(ilt, 33);
                    compras.SetValue(isr, 34);
                    compras.SetValue(ivaRetenido, 35);
                    if (bool.Parse(sinCargos))
                    {
                        compras.SetValue(decimal.Parse((compra.Total).ToString("0.00")), 36);
                    }
                    else
                    {
                        if (decimal.Parse(compra.TotalProrra.ToString("0.00")) == 0 && decimal.Parse(compra.Total.ToString("0.00")) != 0)
                        {
                            compras.SetValue(decimal.Parse((compra.Total).ToString("0.00")), 36);
                        }
                        else
                        {
                            compras.SetValue(decimal.Parse((compra.TotalProrra).ToString("0.00")), 36);
                        }
                    }
                    compras.SetValue(compra.TipoComprobanteCompra.Nombre + " (+)", 29);
                }
                if (compra.FacturaProveedor != null)
                {
                    compras.SetValue(compra.FacturaProveedor, 43);
                }
                // PagoA comes from the purchase account, and is the constant 3 when the purchase
                // has none.
                if (compra.CuentaCompra != null)
                {
                    compras.SetValue(compra.CuentaCompra.PagoA, 44);
                }
                else
                {
                    compras.SetValue(3, 44);
                }
                if (compra.Comprador != null)
                {
                    compras.SetValue(compra.Comprador.Clave, 45);
                    compras.SetValue(compra.Comprador.Nombre, 46);
                }
                if (compra.CuentaCompra != null)
                {
                    compras.SetValue(compra.CuentaCompra.Abreviacion, 47);
                }
                if (compra.CuentaCompra != null)
                {
                    compras.SetValue(compra.CuentaCompra.Clave, 48);
                }
                if (compra.CuentaCompra != null)
                {
                    compras.SetValue(compra.CuentaCompra.Nombre, 49);
                }

                if (compra.TotalCantidadKilos != 0)
                {
                    compras.SetValue(compra.TotalCantidadKilos, 51);
                }
                if (compra.Vehiculo != null)
                {
                    compras.SetValue(compra.Vehiculo.Clave, 52);
                    compras.SetValue(compra.Vehiculo.Nombre, 53);
                }

                // tipocomprobante is the document type's own Clave, not the Tipo.Clave tested
                // above. Key 50 negates Total, the component amounts and the Tot columns, and also
                // the SubTotalIEPS and SubTotalQueGravaIva slots when they are set.
                if (tipocomprobante == 50) //Devolución: se aplica el signo negativo
                {
                    compras.SetValue(decimal.Parse(compras.GetValue(12).ToString()) * -1, 12); // Total
                    compras.SetValue(decimal.Parse(compras.GetValue(18).ToString()) * -1, 18); // SubTotal
                    compras.SetValue(decimal.Parse(compras.GetValue(19).ToString()) * -1, 19); // IVA
                    compras.SetValue(decimal.Parse(compras.GetValue(20).ToString()) * -1, 20); // ieps
                    compras.SetValue(decimal.Parse(compras.GetValue(21).ToString()) * -1, 21); // ilt
                    compras.SetValue(decimal.Parse(compras.GetValue(22).ToString()) * -1, 22); // isr
                    compras.SetValue(decimal.Parse(compras.GetValue(23).ToString()) * -1, 23); // ivaRetenido
                    if (compras.GetValue(27) != null)
                    {
                        compras.SetValue(decimal.Parse(compras.GetValue(27).ToString()) * -1, 27); // SubTotalIEPS
                    }
                    if (compras.GetValue(28) != null)
                    {
                        compras.SetValue(decimal.Parse(compras.GetValue(28).ToString()) * -1, 28); // SubTotalQueGravaIva
                    }
                    compras.SetValue(decimal.Parse(compras.GetValue(30).ToString()) * -1, 30); // SubTotalTot
                    compras.SetValue(decimal.Parse(compras.GetValue(31).ToString()) * -1, 31); // IEPSTrasladadoTot
                    compras.SetValue(decimal.Parse(compras.GetValue(32).ToString()) * -1, 32); // IVATot
                    compras.SetValue(decimal.Parse(compras.GetValue(33).ToString()) * -1, 33); // ImpuestoLocalTot
                    compras.SetValue(decimal.Parse(compras.GetValue(34).ToString()) * -1, 34); // ISRRetenidoTot
                    compras.SetValue(decimal.Parse(compras.GetValue(35).ToString()) * -1, 35); // IVARetenidoTot
                    compras.SetValue(decimal.Parse(compras.GetValue(36).ToString()) * -1, 36); // TotalTot
                }

                // Currency conversion runs after any sign change: every monetary slot is
                // multiplied by TipoCambio when it is not 0.
                if (monedaNacional && compra.TipoCambio != 0)//Se va a pasar en Moneda Nacional
                {
                    compras.SetValue((decimal.Parse(compras.GetValue(12).ToString()) * compra.TipoCambio), 12); // Total
                    compras.SetValue((decimal.Parse(compras.GetValue(18).ToString()) * compra.TipoCambio), 18); // SubTotal
                    compras.SetValue((decimal.Parse(compras.GetValue(19).ToString()) * compra.TipoCambio), 19); // IVA
                    compras.SetValue((decimal.Parse(compras.GetValue(20).ToString()) * compra.TipoCambio), 20); // IEPS
                    compras.SetValue((decimal.Parse(compras.GetValue(21).ToString()) * compra.TipoCambio), 21); // ILT
                    compras.SetValue((decimal.Parse(compras.GetValue(22).ToString()) * compra.TipoCambio), 22); // ISR
                    compras.SetValue((decimal.Parse(compras.GetValue(23).ToString()) * compra.TipoCambio), 23); // IVARetenido
                    if (compras.GetValue(27) != null)
                    { compras.SetValue((decimal.Parse(compras.GetValue(27).ToString()) * compra.TipoCambio), 27); }// SubTotalIEPS
                    if (compras.GetValue(28) != null)
                    { compras.SetValue((decimal.Parse(compras.GetValue(28).ToString()) * compra.TipoCambio), 28); }// SubTotalQueGravaIva
                    compras.SetValue((decimal.Parse(compras.GetValue(30).ToString()) * compra.TipoCambio), 30); // SubTotalTot
                    compras.SetValue((decimal.Parse(compras.GetValue(31).ToString()) * compra.TipoCambio), 31); // IEPSTrasladadoTot
                    compras.SetValue((decimal.Parse(compras.GetValue(32).ToString()) * compra.TipoCambio), 32); // IVATot
                    compras.SetValue((decimal.Parse(compras.GetValue(33).ToString()) * compra.TipoCambio), 33); // ImpuestoLocalTot
                    compras.SetValue((decimal.Parse(compras.GetValue(34).ToString()) * compra.TipoCambio), 34); // ISRRetenidoTot
                    compras.SetValue((decimal.Parse(compras.GetValue(35).ToString()) * compra.TipoCambio), 35); // IVARetenidoTot
                    compras.SetValue((decimal.Parse(compras.GetValue(36).ToString()) * compra.TipoCambio), 36); // TotalTot
                }
                // Writing nLinea into the first row on every pass leaves the overall maximum there
                // once the loop ends.
                if (nLinea < lineasMayores)
                {
                    nLinea = lineasMayores;
                }
                // The general discount is filled only when it is not zero; otherwise slot 50 stays
                // null.
                if (compra.ImporteDescuentoGen != 0)
                {
                    compras.SetValue(compra.ImporteDescuentoGen, 50);
                }
                comprasdiarias.Add(compras);
                //Número de líneas mayores en el primer registro
                ((object[])comprasdiarias[0]).SetValue(nLinea, 42);
            }
            // Field names for the 54 slots, in slot order.
            string[] query = new string[]{"EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre",
                                            "ProveedorClave", "ProveedorNombre", "Fecha", "Serie", "Folio", "Estado",
                                            "DocuAfecSerie", "DocumentoAfectaFolio", "Total", "FechaCancelacion",
                                            "HoraEmision", "DocumentoClave", "MonedaClave", "TipoCambioClave","SubTotal",
                                            "IVA", "IEPSTrasladado", "ImpuestoLocal", "ISRRetenido", "IVARetenido",
                                            "IdCompra", "IdEmpresa","TipoIeps","SubTotalIeps","SubTotalQueGravaIva","DocumentoNombre",
                                            "SubTotalTot","IEPSTrasladadoTot","IVATot","ImpuestoLocalTot","ISRRetenidoTot","IVARetenidoTot",
                                            "TotalTot","IVAPorc","IEPSTrasladadoPorc","ImpuestoLocalPorc","ISRRetenidoPorc","IVARetenidoPorc",
                                            "NumImpuestos","FacturaProveedor","PagoA","CompradorClave","CompradorNombre",
                                            "CuentaCompraAbreviacion","CuentaCompraClave","CuentaCompraNombre",
                                            "DescuentoGlobalPorImporte" //Obtiene el descuento global que se distribuye en los precios del reporte
                                            ,"TotalCantidadKilos","VehiculoClave","VehiculoNombre"
            };
            // orden 3, 4 and 5 re-sort by company and branch, then by PagoA, by buyer key then
            // PagoA, or by purchase account key then PagoA, each ending with document key, series
            // and folio. Any other value keeps the HQL order.
            IList<dynamic> regresos = VelleLio.Base.Utils.Tools.GetDynamicObjects(comprasdiarias, query, "compraDinamica");
            if (orden == "3")
            {
                regresos = regresos.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();
            }
            if (orden == "4")
            {
                regresos = regresos.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.CompradorClave).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();
            }
            if (orden == "5")
            {
                regresos = regresos.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.CuentaCompraClave).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();
            }
            // dynamic is object at runtime, so the List produced by ToList satisfies this cast.
            return (List<object>)regresos;
        }
        /// <summary>
        /// Deletes the MovimientoCXPDetalle rows with CargoAbono 'A' for one purchase using a bulk
        /// HQL delete. Such objects already loaded in the session are not updated by it.
        /// </summary>
        public void EliminarMovimientoCXPDetalleComprobante(long idComprobante)
        {
            db = _sf.GetCurrentSession();
            db.CreateQuery(string.Format("delete from MovimientoCXPDetalle where Compra.Id = {0} and CargoAbono = 'A' ", idComprobante))
                .ExecuteUpdate();
        }

        /// <summary>
        /// Obtiene los datos de los comrpobantes de compra de seguimiento de orden de comrpa de acuerdo a los valores indicados
        /// en los diferentes parametros
        /// </summary>
        /// <param name="fInicio">Fecha desde</param>
        /// <param name="fFin">Fecha hasta</param>
        /// <param name="where">Condición de la consulta, por medio de esta consulat se puede hacer una busqueda
        /// por empresa, sucursal, proveedor, etc...</param>
        /// <param name="orderBy">Ordanamiento por los campos que se aplican al where</param>
        public ArrayList ObtenerOrdenCompraPendDeSurtirSL(string fInicio, string fFin, string where,
            string orderBy, bool isDetalle)
        {
            // Returns raw object[] rows of 31 columns for purchase detail lines whose purchase has
            // status Id 3 or 2 and document type key 10 or 15. Callers read columns by position,
            // e.g. 7 folio, 17 CantidadPendiente, 19 purchase Id, 24 detail Id, 29 company Id, 30
            // branch Id.
            string query = string.Empty;
            db = _sf.GetCurrentSession();

            query = "select cd.Compra.Empresa.Clave, cd.Compra.Empresa.Nombre, cd.Compra.Sucursal.Clave, cd.Compra.Sucursal.Nombre, " +
                    "cd.Compra.TipoComprobanteCompra.Clave, cd.Compra.TipoComprobanteCompra.Nombre, cd.Compra.Serie, cd.Compra.Folio," +
                    " cd.Compra.FechaEmision, cd.Compra.HoraEmision,cd.Articulo.Clave,  cd.Articulo.Nombre, cd.Compra.Estado, cd.Compra.Proveedor.Clave," +
                    " cd.Compra.Proveedor.Nombre, cd.Cantidad1, cd.UnidadMedida1Nombre, cd.CantidadPendiente, cd.PrecioBase, cd.Compra.Id,cd.Compra.TotalSubtotal " +
                    ", cd.Compra.TotalIvaTrasladado, cd.Compra.Total,cd.Compra.EstatusCompras.Nombre ,cd.Id ,cd.Subtotal ,cd.Total ,cd.IvaTrasladado" +
                    ",cd.Descripcion, cd.Compra.Empresa.Id, cd.Compra.Sucursal.Id " +
                    " from CompraDetalle as cd ";
            where = (where == "" ? " where " : where + " and ") + " (cd.Compra.EstatusCompras.Id = 3 or cd.Compra.EstatusCompras.Id = 2) " +
                    "and (cd.Compra.TipoComprobanteCompra.Clave = 10 or cd.Compra.TipoComprobanteCompra.Clave = 15) and ";
            // Same single-day or range filter on emission or cancellation date as
            // ObtenerCompraVerificador.
            if (fFin == "")
            {
                where = (where + "(cd.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " (convert(varchar,cd.Compra.FechaEmision,112) = '" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd")
                        + "' or convert(varchar,cd.Compra.FechaCancelacion,112) = '" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "') ");
            }
            else
            {
                where = (where + "(cd.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cd.Compra.FechaEmision,112)>='" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd")
                         + "' and convert(varchar,cd.Compra.FechaEmision,112)<='" + System.Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "') or  (convert(varchar,cd.Compra.FechaCancelacion,112)>='" + System.Convert.ToDateTime(fInicio).ToString("yyyyMMdd")
                         + "' and convert(varchar,cd.Compra.FechaCancelacion,112)<='" + System.Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "')) ");
            }
            // isDetalle uses the caller's ordering; otherwise the fixed order from company down to
            // emission date applies.
            if (isDetalle)
            {
                query = query + where + orderBy;
            }
            else
            {
                query = query + where + "  order by cd.Compra.Empresa.Clave asc, cd.Compra.Sucursal.Clave asc, cd.Compra.TipoComprobanteCompra.Clave asc, cd.Compra.Serie asc, cd.Compra.Folio asc, cd.Compra.Estado asc, cd.Compra.FechaEmision asc";
            }

            return (ArrayList)FindObjectsByQuery(query, 1);
        }
        /// <summary>
        /// Obtiene la compra grabada en el CXP detalle
        /// </summary>
        public CompraCXPDetalle ObtenerCompraCXPDetalle(int idEmpresa, int idSucursal, int idProveedor, string facturaProveedor)
        {
            return null;
        }

        /// <summary>
        /// Obtiene los datos de las compras para el reporte de Compras diarias por categoría
        /// </summary>
        /// <param name="fInicio">Fecha Desde</param>
        /// <param name="fFin">Fecha Hasta</param>
        /// <param name="where">filtros de la consulta</param>
        /// <param name="orderBy">Orden de los campos a mostrar</param>
        public IList<object> obtenerComprasDiarasCategoria(DateTime fInicio, DateTime fFin, string where, string orderBy, string _orderByUsuario,
            string _orderByProveedor, string EmpSuc)
        {
            // Builds the purchases-by-category report. The select list and the parallel name list
            // are assembled in the same conditional order: company and branch when EmpSuc is "1",
            // the buyer column when _orderByUsuario is given, category and purchase account,
            // supplier when _orderByProveedor is given, then article and amounts. Each condition
            // must therefore be changed in both places together.
            StringBuilder hql = new StringBuilder();
            StringBuilder hql2 = new StringBuilder();
            Compra venta = new Compra();
            CompraDetalle detalle = new CompraDetalle();
            ArticuloServicio articulo = new ArticuloServicio();
            CategoriaArticulo categoria = new CategoriaArticulo();
            CompraImpuesto impuesto = new CompraImpuesto();
            UsuarioDTO usuario = new UsuarioDTO();
            CuentaCompra cuentaCompra = new CuentaCompra();

            hql.Append("Select ");
            if (EmpSuc.Trim() == "1")
            {
                hql.Append("cd.Compra.Empresa.Id, cd.Compra.Empresa.Clave, cd.Compra.Empresa.Nombre, cd.Compra.Sucursal.Id, cd.Compra.Sucursal.Clave, cd.Compra.Sucursal.Nombre, ");
            }
            if (_orderByUsuario != "")
            {
                // _orderByUsuario is a column path used twice, once as given and once with Clave
                // replaced by Nombre, so c.Comprador.Clave also selects c.Comprador.Nombre.
                hql.Append(_orderByUsuario + ", " + _orderByUsuario.Replace("Clave", "Nombre") + ", ");
            }
            // Because the purchase account is reached through a left join, coalesce gives
            // purchases without one an Id of 0, key 0, an empty name and PagoA 0 instead of null.
            hql.Append("ca.Id, ca.Clave, ca.Nombre, coalesce(cc.Id,0),  coalesce(cc.Clave,0), coalesce(cc.Nombre,''), coalesce(cc.PagoA,0), ");
            if (_orderByProveedor != "")
            {
                hql.Append("c.Proveedor.Clave, c.Proveedor.Nombre, ");
            }
            // The two correlated subqueries sum, per detail line, the Base of its 'T' tax entries
            // (TasaCero) and the Importe of its 'G' entries (Impuesto), with 0 when there are
            // none.
            hql.Append("tblA.Id, tblA.Clave, tblA.Nombre, cd.Cantidad1, cd.PrecioBase, cd.DescuentoUnidadMedidaTotal, " +
                        "(select coalesce(Sum(ci.Base),0) from CompraImpuesto ci where ci.Tipo = 'T' and ci.Detalle.Id = cd.Id) as tasaCero, " +
                        "cd.Subtotal, " +
                        "(select coalesce(Sum(ci.Importe),0) from CompraImpuesto ci where ci.Tipo = 'G' and ci.Detalle.Id = cd.Id) as impuesto, " +
                        "cd.Total");
            // Compra, ArticuloServicio and CategoriaArticulo are listed as theta-style joins, and
            // their Id conditions are added to the where clause below.
            hql.Append(" FROM CompraDetalle as cd left join cd.Compra.CuentaCompra as cc, Compra as c,  ArticuloServicio as tblA, CategoriaArticulo as ca ");

            if (where != "")
            {
                hql2.Append(where + " ");
            }
            else
            {
                hql2.Append(" where 1=1 ");
            }
            hql2.Append("and cd.Compra.Id = c.Id and cd.Articulo.Id = tblA.Id and tblA.Categoria.Id = ca.Id ");

            // Dates here are tested on HoraEmision; DateTime.MinValue for fFin means no upper
            // bound.
            if (fFin == DateTime.MinValue)
            {
                hql2.Append(" and convert(varchar,c.HoraEmision,112)>='" + fInicio.ToString("yyyyMMdd") + "' ");
            }
            else
            {
                hql2.Append(" and ( convert(varchar,c.HoraEmision,112)>='" + fInicio.ToString("yyyyMMdd")
                                + "' and convert(varchar,c.HoraEmision,112)<='" + fFin.ToString("yyyyMMdd") + "' ) ");
            }
            // Rewrites the caller's references to category and purchase-account keys onto the ca
            // and cc aliases declared in this query.
            hql2.Replace("c.Articulo.Categoria.Clave", "ca.Clave");
            hql2.Replace("c.CuentaCompra.Clave", "cc.Clave");


            hql.Append(hql2.ToString() + orderBy);

            ArrayList obj = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

            StringBuilder query = new StringBuilder();
            if (EmpSuc.Trim() == "1")
            {
                query = new StringBuilder("EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre|");
            }
            if (_orderByUsuario != "")
            {
                query.Append("UsuarioClave|UsuarioNombre|");
            }
            query.Append("CategoriaId|CategoriaClave|CategoriaNombre|CuentaCompraId|CuentaCompraClave|CuentaCompraNombre|CreditoContado|");
            if (_orderByProveedor != "")
            {
                query.Append("ProveedorClave|ProveedorNombre|");
            }
            query.Append("ArticuloId|ArticuloClave|ArticuloNombre|Cantidad|PrecioBase|Descuento|TasaCero|Subtotal|Impuesto|Total");
            // Splitting on | yields the field names in the same order as the select columns.
            string[] miSplit = query.ToString().Split('|');

            object regresos = VelleLio.Base.Utils.Tools.GetDynamicObjects(obj, miSplit, "ComprasDiariasCategoria");
            return (List<object>)regresos;
        }

        /// <summary>
        /// Sums the subtotals of purchase detail lines assigned to a project budget detail, for
        /// purchases with no cancellation date. A SUM over no rows yields null, which leaves the
        /// result at 0.
        /// </summary>
        public decimal ObtenerRealPorCuentaProyecto(long idAsignacionPresupuestoDetalle)
        {
            decimal realCta = 0;
            CompraDetalle det = new CompraDetalle();
            string query = string.Format(@"SELECT sum(cd.Subtotal) from CompraDetalle cd where cd.AsigPresuProyectoDetalle.Id = {0} and cd.Compra.FechaCancelacion is null", idAsignacionPresupuestoDetalle);
            object a = FindObjectByQuery(query, new string[0], new object[0]);
            if (a != null)
            {
                realCta = Convert.ToDecimal(a);
            }
            return realCta;
        }

        /// <summary>
        /// Loads each purchase that has at least one detail line linked to the budget detail; the
        /// in subquery lists each purchase once.
        /// </summary>
        public List<Compra> ObtenerComprasPorAsignacionPresupuesto(long idAsignacionPresupuestoDetalle)
        {
            List<Compra> comprasPorPresupuesto = new List<Compra>();
            comprasPorPresupuesto =
                ((FindObjectsByQuery(
                    string.Format(
                        @"from Compra as _c where _c.id in (select _cd.Compra.Id from CompraDetalle _cd where _cd.AsigPresuProyectoDetalle.Id = {0}) ",
                        idAsignacionPresupuestoDetalle), 1)).Cast<Compra>()).ToList();
            return comprasPorPresupuesto;
        }
        /// <summary>
        /// Sets EstaCopiado (1 or 0) and IdOrdenCompra on the purchases listed in comprobantes, a
        /// comma-separated list of Ids. Blanks around Ids are trimmed and empty entries dropped, so
        /// "12, 15,,20" targets 12, 15 and 20. A non-numeric entry makes long.Parse throw before
        /// any update runs.
        /// </summary>
        public void MarcarComprobantesComoCopiados(string comprobantes, bool esCopiado, long idCompra)
        {
            List<long> ids = comprobantes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => long.Parse(c.Trim())).ToList();
            // The Ids go in as a parameter list, while idCompra and the flag are written into the
            // HQL text.
            _sf.GetCurrentSession().CreateQuery("update Compra set EstaCopiado = " + (esCopiado ? "1" : "0") + ", IdOrdenCompra = " + idCompra + " where Id in (:ids)")
                .SetParameterList("ids", ids)
                .ExecuteUpdate();
        }
    }
}
