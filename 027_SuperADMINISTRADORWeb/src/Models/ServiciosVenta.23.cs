/*
 * Builds a sales report from a single raw SQL query over the emitted sales tables and returns one
 * entry per run of consecutive sales that share company, branch and document keys. The caller's
 * filter and sort text, written against entity paths such as vd.Venta.Cliente.Clave, is rewritten
 * onto the table aliases the query declares. The date range, the branch-permission subquery and
 * optional filters are then added. Each result row is parsed into two parallel DiarioVenta
 * objects: one list keeps a copy per sale for AcumuladosPeriodo, while the other is summed per
 * group and can be converted by exchange rate. The grouped list is finally re-sorted in memory
 * according to the ordenado, ordenEmpSuc and tercerOrd codes.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using System.Transactions;

using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using System.Collections;
using SuperADMINISTRADOR.Core;
using System.Data;
using VelleLio.Base;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Validation;
using System.Data.SqlClient;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta, long>, IServiciosVenta, IGenericServices<SuperADMINISTRADOR.Core.Venta, long>
    {
        /// <summary>
        /// Reads where and orderBy as HQL-style fragments over vd.Venta paths and translates them
        /// before use. Where is expected to be empty or to start with its own "where" keyword.
        /// fInicio and fFin are parsed with Convert.ToDateTime under the current culture, and an
        /// empty fFin means no upper date bound. Contenido 12 or 13 adds a document-type filter,
        /// and sinAnticipos or soloAnticipos filter on the article flag. MonedaNacional converts
        /// foreign-currency sales. The three ordering codes choose the final in-memory sort, and
        /// the result is the grouped list.
        /// </summary>
        public IList<DiarioVenta> ObtenerVentasDiariasAnualisadas(string fInicio, string fFin, string where, string orderBy, IVentaPagoDAO vpDAO, string where2, int contenido = 1, string ordenado = "", bool subTotalconDescueto = false, bool usarColumnaDescuento = false, bool usarNCenPositivo = false, string ordenEmpSuc = "", string tercerOrd = "", bool monedaNacional = false, bool bonifArtDetalle = false, bool sinAcumulados = false, bool sinAnticipos = false, bool soloAnticipos = false)
        {

                    List<object> listado = new List<object>();
                    // The database service is resolved by name from the Spring application context
                    // on every call instead of being injected.
                    IApplicationContext oApp = ContextRegistry.GetContext();
                    // The cast fails at runtime if the object registered under
                    // "ServiciosBaseDatos" does not implement IServiciosBaseDatos.
                    IServiciosBaseDatos servBD = (IServiciosBaseDatos)oApp.GetObject("ServiciosBaseDatos");

                    DataTable dt;
                    // The query runs inside the transaction NHibernateHelper reports as current
                    // for the key sm.currentDataBase, so it sees that transaction's work and
                    // shares its connection.
                    SqlTransaction sqlTrans =
                    NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                    string consulta = "";

                    where = where.Replace("vd.Venta.Empresa", "e");
                    where = where.Replace("vd.Venta.Sucursal", "s");
                    where = where.Replace("vd.Venta.Serie", "v.serie");
                    where = where.Replace("vd.Venta.Folio", "v.folio");
                    where = where.Replace("vd.Venta.Estado", "v.estado");
                    where = where.Replace("vd.Venta.TipoComprobanteVenta.Tipo", "tct");
                    where = where.Replace("vd.Venta.TipoComprobanteVenta.Clave", "tc.Clave");
                    where = where.Replace("vd.Venta.Cliente.Clave", "c.clave");
                    where = where.Replace("vd.Venta.Moneda.Clave", "m.clave");
                    where = where.Replace("vd.Venta.Vendedor.Clave", "uv.clave");
                    where = where.Replace("vd.Venta.Trabajador.Clave", "ut.clave");
                    where = where.Replace("vd.Venta.Atendio.Clave", "at.clave");
                    where = where.Replace("vd.Venta.UsuarioElabora.Clave", "ue.clave");
                    where = where.Replace("vd.Venta.CuentaVenta.Clave", "cv.clave");
                    where = where.Replace("vd.Venta.CuentaVenta.PagoA", "cv.PagoA");
                    where = where.Replace("vd.Venta.Cliente.CodigoNomina", "c.CodigoNomina");
                    where = where.Replace("vd.Venta.Cliente.Grupo.Clave", "g.Clave");
                    where = where.Replace("vd.Venta.Cliente.Grupo.Tipo.Clave", "gt.Clave");
                    where = where.Replace("(Total > 0", "(v.TotalComprobante > 0");
                    where = where.Replace("vd.Venta.EsResguardo", "v.esResguardo");
                    where = where.Replace("vd.Venta.TipoFormaPago", "v.tipoFormaPago");
                    where = where.Replace("vd.Venta.EsVentaGlobal = False", "v.EsVentaGlobal = 0");
                    where = where.Replace("vd.Venta.EsVentaGlobal = True", "v.EsVentaGlobal = 1");

                    // The literal "order by" is stripped because this method writes its own "
                    // order by " before appending the caller's text. Only that exact lower-case
                    // spelling is removed.
                    orderBy = orderBy.Replace("order by", " ");
                    // Each mapping rewrites an entity path onto a SQL alias declared in the FROM
                    // clause below, for example "vd.Venta.Folio desc" becomes "v.folio desc".
                    // Paths with no mapping reach SQL unchanged.
                    orderBy = orderBy.Replace("vd.Venta.Empresa.Clave", "e.clave");
                    orderBy = orderBy.Replace("vd.Venta.Sucursal.Clave", "s.clave");
                    orderBy = orderBy.Replace("vd.Venta.CuentaVenta.PagoA", "cv.pagoA");
                    orderBy = orderBy.Replace("vd.Venta.TipoComprobanteVenta.Clave", "tc.clave");
                    orderBy = orderBy.Replace("vd.Venta.Serie", "v.serie");
                    orderBy = orderBy.Replace("vd.Venta.Folio", "v.folio");
                    orderBy = orderBy.Replace("vd.Venta.Estado", "v.estado");
                    orderBy = orderBy.Replace("vd.Venta.Vendedor.Clave", "uv.clave");
                    orderBy = orderBy.Replace("vd.Venta.Trabajador.Clave", "ut.clave");
                    orderBy = orderBy.Replace("vd.Venta.UsuarioElabora.Clave", "ue.clave");
                    orderBy = orderBy.Replace("vd.Venta.FechaEmision", "v.fechaEmision");
                    orderBy = orderBy.Replace("vd.Venta.Cliente.Clave", "c.Clave");
                    // The entity total maps to the stored comprobante total column, matching the
                    // "(Total > 0" rewrite done for the filter.
                    orderBy = orderBy.Replace("vd.Venta.Total", "v.TotalComprobante");
                    orderBy = orderBy.Replace("vd.Venta.EsVentaGlobal", "v.EsVentaGlobal");
                    // The caller's filter is captured after translation but before any fragment is
                    // added, so the check below decides between extending the caller's clause and
                    // opening a new one.
                    string whereInicial = where;

                    // A non-blank caller filter is assumed to already contain its WHERE keyword,
                    // so only a connector is added. Otherwise the clause is opened here. Every
                    // fragment added afterwards ends with "and", so the date condition must stay
                    // last to close the chain.
                    if (whereInicial.Trim(' ') != "")
                    {
                        where += " and ";
                    }
                    else
                        where += " where ";

                    where += contenido == 12 || contenido == 13 ? "tct.clave = 5 and " : "";

                    // Setting both sinAnticipos and soloAnticipos adds both conditions, which no
                    // article can satisfy, so the query returns no rows.
                    if (sinAnticipos)
                    {
                        where += " art.esAnticipo = 0 and";
                    }
                    if (soloAnticipos)
                    {
                        where += " art.esAnticipo = 1 and";
                    }

                    
                                        where += @"(s.Id in " + PermisoEmpresa.ScriptPermisoNuevoSql + ") and ";      
                  
                   
                
                

                    // With no end date, only a lower bound on FechaEmision is applied. Style 112
                    // renders the date as yyyymmdd, so comparing it with a "yyyyMMdd" string as
                    // text orders correctly.
                    if (fFin == "")
                    {
                        where += " convert(varchar,v.FechaEmision,112)>='";
                        where += Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
                    }
                    else
                    {
                        where += " ((( convert(varchar,v.HoraEmision,112) between ";
                        where += String.Format("'{0}' and ", Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                        where += String.Format("'{0}' ))) ", Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                        DateTime fechaEvaluar = Convert.ToDateTime(fInicio).AddDays(-1);
                        // fInicio is rebuilt from its '/'-separated parts with "01" in front and
                        // its first two parts swapped. This happens after the date filter has
                        // already been built from the original value.
                        fInicio = "01/" + fInicio.Split('/')[1].ToString() + "/" + fInicio.Split('/')[0].ToString();

                    }


               
                    // The position of every column in this list is the index used by row[n] below,
                    // so inserting, removing or reordering a column shifts every later parse. The
                    // detail and article joins produce one row per sale line. Because every
                    // selected column comes from a table joined once per sale, DISTINCT (which
                    // applies to the whole list despite the parentheses) collapses them back to
                    // one row per sale. The nolock hints read without shared locks, so uncommitted
                    // rows can appear.
                    consulta = "select distinct(v.id), e.Id, e.Clave, e.Nombre, s.Clave, s.Nombre, tc.Clave,  tc.Nombre, tct.Clave, tct.Nombre,  v.Serie, v.Folio, c.Clave,c.Nombre,c.Rfc,v.FechaEmision, v.HoraEmision, v.FechaCancelacion, v.Estado, v.DocumentoAfectaCxcSerie,   v.DocumentoAfectaCxcFolio,m.Clave, v.TipoCambio, cv.Abreviacion, cv.PagoA, uv.Clave, uv.Nombre, ut.Clave, ut.Nombre, ue.Clave, ue.Nombre, c.CodigoNomina, v.EsCambioCuentaVenta, cv.Clave, cv.Nombre, g.Clave, g.Nombre, tm.Clave, gt.Clave, gt.Nombre, v.SerieDocumentoCopia, v.FolioDocumentoCopia, v.TotalImporteDescuento, v.TotalDescuentoPromedio, v.totalSubtotalSinFormula, v.totalIvaTrasladadoSinFormula, v.totalComprobante, v.TotalSubtotalParaIVASinFormula, v.TotalSubtotalParaTasaCeroSinFormula, v.TotalSubtotalExentoSinFormula , v.TotalIvaRetenidoSinFormula,v.TotalISRRetenidoSinFormula,v.PorcentajeUtilidad,v.Utilidad,v.TotalCantidadKilos,v.totalImporteDescuento " +
                         "from tblDocumentosVentasEmitidos as v with(nolock) "+
                          " inner join tblEmpresas as e with(nolock) on e.id  = v.idEmpresa "+
" inner join tblSucursales as s with(nolock) on s.id  = v.idSucursal "+
" inner join tblTiposComprobantesVentas as tc with(nolock) on tc.id  = v.idDocumentoVenta "+
" inner join tblDocumentosVentasEmitidosDetalle as vd with(nolock) on vd.idDocumentoVentaEmitido = v.id "+
" inner join tblArticulos art with(nolock) on art.id = vd.idarticulo "+
" inner join tblTiposDocumentos as tct with(nolock) on tct.id  = tc.idComprobanteTipo "+
" left join tblMonedas as m with(nolock) on m.id  = v.idMoneda "+
" left join tblTiposMonedas as tm with(nolock) on tm.id = m.tipoMoneda "+
" left join tblClientes as c with(nolock) on c.id = v.idCliente "+
" left join tblCuentasVentas as cv with(nolock) on cv.id = v.idCuentaVenta "+
" left join tblGrupos as g with(nolock) on g.id  = c.idGrupo "+
" left join tblGruposTipo as gt with(nolock) on gt.id = g.idGrupoTipo "+
" left join tblFormasPago as fp with(nolock) on fp.id  = c.idFormaPago "+
" left join tblUsuarios as uv with(nolock) on uv.id = v.idVendedor"+
" left join tblUsuarios as ut with(nolock) on ut.id = v.idTrabajador "+
" left join tblUsuarios as ue with(nolock) on ue.id = v.idUsuarioElabora "; 


                    // The caller's ORDER BY decides the row sequence, and that sequence controls
                    // how the grouping loop below merges rows. Changing the sort can change how
                    // many groups come back.
                    consulta = consulta + where + " order by " + orderBy;

                    // The whole result is loaded into memory at once through the database service.
                    dt = servBD.ObtenerDataTable(sqlTrans, consulta);
                   
                   

                    // These three variables hold the previous row's EmpresaClave, SucursalClave
                    // and DocumentoClave, not date parts. Because they start at 0, the first row
                    // always opens a group unless all three of its keys are 0.
                    int dia = 0;
                    int mes = 0;
                    int anyo = 0;

                    // This is the grouped result returned to the caller. Each entry is the first
                    // DiarioVenta of a run, and its money fields accumulate the rest of the run.
                    IList<DiarioVenta> diario1 = new List<DiarioVenta>();
                    // This list holds one untouched copy per sale, without grouping or
                    // exchange-rate conversion, and is handed to AcumuladosPeriodo at the end.
                    IList<DiarioVenta> ventasPorFecha = new List<DiarioVenta>();

                    // An empty result skips the loop, so both lists stay empty and the sorts below
                    // run on an empty list.
                    if (dt.Rows.Count > 0)
                    {

                        foreach (DataRow row in dt.Rows)
                        {
                            // Two separate objects are filled from the same row so that summing
                            // into linea during grouping never alters the per-sale copy.
                            DiarioVenta linea = new DiarioVenta();
                            DiarioVenta lineaFecha = new DiarioVenta();
                            

                            // Columns 0 to 11 are parsed without null checks. A NULL in any of
                            // them becomes "" through ToString and makes int.Parse or long.Parse
                            // throw FormatException.
                            linea.IdVenta = long.Parse(row[0].ToString());
                            lineaFecha.IdVenta = long.Parse(row[0].ToString());
                            linea.IdEmpresa = int.Parse(row[1].ToString());
                            lineaFecha.IdEmpresa = int.Parse(row[1].ToString());
                            linea.EmpresaClave = int.Parse(row[2].ToString());
                            lineaFecha.EmpresaClave = int.Parse(row[2].ToString());
                            linea.EmpresaNombre = row[3].ToString();
                            lineaFecha.EmpresaNombre = row[3].ToString();
                            linea.SucursalClave = int.Parse(row[4].ToString());
                            lineaFecha.SucursalClave = int.Parse(row[4].ToString());
                            linea.SucursalNombre = row[5].ToString();
                            lineaFecha.SucursalNombre = row[5].ToString();
                            linea.DocumentoClave = int.Parse(row[6].ToString());
                            lineaFecha.DocumentoClave = int.Parse(row[6].ToString());
                            linea.DocumentoNombre = row[7].ToString();
                            lineaFecha.DocumentoNombre = row[7].ToString();
                            // Column 8 is the document type key (tct.Clave). It is kept only
                            // locally and decides the sign inversion further down.
                            int tipoDocumento = int.Parse(row[8].ToString());
                            linea.Serie = row[10].ToString();
                            lineaFecha.Serie = row[10].ToString();
                            linea.Folio = int.Parse(row[11].ToString());
                            lineaFecha.Folio = int.Parse(row[11].ToString());

                            // The client join is a LEFT JOIN, so a sale without a client leaves
                            // ClienteClave and ClienteNombre at their defaults.
                            if (!string.IsNullOrEmpty(row[12].ToString()))
                            {
                                linea.ClienteClave = int.Parse(row[12].ToString());
                                lineaFecha.ClienteClave = int.Parse(row[12].ToString());
                                linea.ClienteNombre = row[13].ToString();
                                lineaFecha.ClienteNombre = row[13].ToString();
                            }
                            if (string.IsNullOrEmpty(row[15].ToString()))
                            {
                                linea.Fecha = null;
                                lineaFecha.Fecha = null;
                            }
                            else
                            {
                                // Parsing the short date string of the parsed value drops the time
                                // part, so Fecha is midnight of the emission day. Both steps use
                                // the current culture.
                                linea.Fecha = DateTime.Parse(DateTime.Parse(row[15].ToString()).ToShortDateString());
                                lineaFecha.Fecha = DateTime.Parse(DateTime.Parse(row[15].ToString()).ToShortDateString());
                            }
                            if (string.IsNullOrEmpty(row[16].ToString()))
                            {
                                linea.HoraEmision = null;
                                lineaFecha.HoraEmision = null;
                            }
                            else
                            {
                                // HoraEmision keeps the full date and time as stored.
                                linea.HoraEmision = DateTime.Parse(row[16].ToString());
                                lineaFecha.HoraEmision = DateTime.Parse(row[16].ToString());
                            }
                            if (string.IsNullOrEmpty(row[17].ToString()))
                            {
                                linea.FechaCancelacion = null;
                                lineaFecha.FechaCancelacion = null;
                            }
                            else
                            {
                                linea.FechaCancelacion = DateTime.Parse(row[17].ToString());
                                lineaFecha.FechaCancelacion = DateTime.Parse(row[17].ToString());
                            }
                            // Estado must be non-null, because a NULL gives "" and bool.Parse
                            // throws. A bit column converts to "True" or "False", which bool.Parse
                            // accepts.
                            linea.Estado = bool.Parse(row[18].ToString());
                            lineaFecha.Estado = bool.Parse(row[18].ToString());
                            if (!string.IsNullOrEmpty(row[19].ToString()))
                            {
                                linea.DocuAfecSerie = row[19].ToString();
                                lineaFecha.DocuAfecSerie = row[19].ToString();
                            }
                            
                            // A missing affected-document folio is stored as 0 rather than left
                            // unset, so consumers can tell "none" by comparing with 0.
                            if (!string.IsNullOrEmpty(row[20].ToString()))
                            { 
                                    linea.documentoAfectaFolio = long.Parse(row[20].ToString()); lineaFecha.documentoAfectaFolio = long.Parse(row[20].ToString());  
                            }
                            else
                            { 
                                linea.documentoAfectaFolio = 0; 
                                lineaFecha.documentoAfectaFolio = 0;                               
                            }
                            // The currency comes from a LEFT JOIN but is parsed without a check,
                            // so every sale in the result must have a currency and exchange rate
                            // or the parse throws.
                            linea.MonedaClave = int.Parse(row[21].ToString());
                            lineaFecha.MonedaClave = int.Parse(row[21].ToString());
                            linea.TipoCambio = decimal.Parse(row[22].ToString());
                            lineaFecha.TipoCambio = decimal.Parse(row[22].ToString());
                            linea.CuentaVentaAbreviacion = row[23].ToString();
                            lineaFecha.CuentaVentaAbreviacion = row[23].ToString();
                            // PagoA is only set when the sales account has one, otherwise it keeps
                            // the DiarioVenta default, which is the key used by the "2" to "5"
                            // sorts.
                            if (!string.IsNullOrEmpty(row[24].ToString()))
                            {
                                linea.PagoA = int.Parse(row[24].ToString()); lineaFecha.PagoA = int.Parse(row[24].ToString());
                              
                            }
                            // Missing seller, worker and creator users become key 0 and an empty
                            // name, so they sort before any real key in the ascending sorts below.
                            if (!string.IsNullOrEmpty(row[25].ToString()))
                            {
                                linea.ClaveVendedor = int.Parse(row[25].ToString());
                                lineaFecha.ClaveVendedor = int.Parse(row[25].ToString());
                            }
                            else
                            {
                                linea.ClaveVendedor = 0;
                                lineaFecha.ClaveVendedor = 0;
                            }
                            if (!string.IsNullOrEmpty(row[26].ToString()))
                            {
                                linea.NombreVendedor = row[26].ToString();
                                lineaFecha.NombreVendedor = row[26].ToString();
                            }
                            else
                            {
                                linea.NombreVendedor = "";
                                lineaFecha.NombreVendedor = "";
                            }
                            if (!string.IsNullOrEmpty(row[27].ToString()))
                            {

                                linea.ClaveTrabajador = int.Parse(row[27].ToString());
                                lineaFecha.ClaveTrabajador = int.Parse(row[27].ToString());
                            }
                            else
                            {
                                linea.ClaveTrabajador = 0;
                                lineaFecha.ClaveTrabajador = 0;
                            }
                            if (!string.IsNullOrEmpty(row[28].ToString()))
                            {
                                linea.NombreTrabajador = row[28].ToString();
                                lineaFecha.NombreTrabajador = row[28].ToString();
                            }
                            else
                            {
                                linea.NombreTrabajador = "";
                                lineaFecha.NombreTrabajador = "";
                            }
                            if (!string.IsNullOrEmpty(row[29].ToString()))
                            {
                                linea.ClaveUsuarioElabora = int.Parse(row[29].ToString());
                                lineaFecha.ClaveUsuarioElabora = int.Parse(row[29].ToString());
                            }
                            else
                            {
                                linea.ClaveUsuarioElabora = 0;
                                lineaFecha.ClaveUsuarioElabora = 0;
                            }
                            if (!string.IsNullOrEmpty(row[30].ToString()))
                            {
                                linea.NombreUsuarioElabora = row[30].ToString();
                                lineaFecha.NombreUsuarioElabora = row[30].ToString(); 
                            }
                            else
                            {
                                linea.NombreUsuarioElabora = "";
                                lineaFecha.NombreUsuarioElabora ="";
                            }


                            // The account-change flag, origin account key and account name are
                            // optional and stay at their defaults when NULL.
                            if (!string.IsNullOrEmpty(row[32].ToString()))
                            {
                                linea.EsCambioCuentaVenta = bool.Parse(row[32].ToString()); lineaFecha.EsCambioCuentaVenta = bool.Parse(row[32].ToString());  
                            }

                            if (!string.IsNullOrEmpty(row[33].ToString()))
                            { 
                                linea.CuentaVentaClaveOrigen = int.Parse(row[33].ToString()); lineaFecha.CuentaVentaClaveOrigen = int.Parse(row[33].ToString()); 
                            }
                            if (!string.IsNullOrEmpty(row[34].ToString()))
                            { 
                                linea.CuentaVentaNombre = row[34].ToString(); lineaFecha.CuentaVentaNombre = row[34].ToString();  
                            }

                            // The group name from column 36 is only read when the group key in
                            // column 35 is present.
                            if (!string.IsNullOrEmpty(row[35].ToString()))
                            {
                                linea.ClaveGrupoFamilia = int.Parse(row[35].ToString()); lineaFecha.ClaveGrupoFamilia = int.Parse(row[35].ToString()); 
                                linea.NombreGrupoFamilia = row[36].ToString(); lineaFecha.NombreGrupoFamilia = row[36].ToString();  
                            }
                            if (!string.IsNullOrEmpty(row[38].ToString()))
                            {
                                linea.ClaveGrupoTipoFamilia = int.Parse(row[38].ToString()); lineaFecha.ClaveGrupoTipoFamilia = int.Parse(row[38].ToString()); 
                                linea.NombreGrupoFamilia =  row[39].ToString(); lineaFecha.NombreGrupoFamilia =row[39].ToString(); 
                            }

                            // A copy folio is recorded only when it is present and not "0". The
                            // copy series is taken together with it.
                            if (!string.IsNullOrEmpty(row[41].ToString()))
                            {
                                if (row[41].ToString() != "0")
                                {
                                    if (row[40].ToString() != null)
                                    {
                                        linea.SerieCopia = row[40].ToString();
                                        lineaFecha.SerieCopia = row[40].ToString();
                                    }
                                    linea.FolioCopia = long.Parse(row[41].ToString());
                                    lineaFecha.FolioCopia = long.Parse(row[41].ToString());
                                }
                            }
                            
                            // SubTotal starts from column 44 and, when the discount in column 55
                            // is present, the discount is subtracted. For example, 100 with
                            // discount 10 gives 90 for both objects. When column 55 is NULL, both
                            // get 100.
                            if (!string.IsNullOrEmpty(row[44].ToString()))
                            {
                                linea.SubTotal = decimal.Parse(row[44].ToString());
                                // The value subtracted is column 55, the second
                                // totalImporteDescuento in the select list, not column 42 or 43.
                                if (!string.IsNullOrEmpty(row[55].ToString()))
                                {
                                    linea.SubTotal = decimal.Parse(row[44].ToString()) - decimal.Parse(row[55].ToString()); lineaFecha.SubTotal = linea.SubTotal;
                                }
                                else
                                {
                                    lineaFecha.SubTotal = decimal.Parse(row[44].ToString());
                                }                                
                            }
                            // The transferred VAT in column 45 fills both TotIvaTrans and IVA, so
                            // the two fields always carry the same value per sale.
                            if (!string.IsNullOrEmpty(row[45].ToString()))
                            { linea.TotIvaTrans = decimal.Parse(row[45].ToString()); lineaFecha.TotIvaTrans = decimal.Parse(row[45].ToString()); linea.IVA = decimal.Parse(row[45].ToString()); lineaFecha.IVA = decimal.Parse(row[45].ToString()); }
                            // Total is the stored comprobante total. It is not recomputed from
                            // subtotal and tax, so it does not reflect the discount subtraction
                            // above.
                            if (!string.IsNullOrEmpty(row[46].ToString()))                         
                            { linea.Total = decimal.Parse(row[46].ToString()); lineaFecha.Total = decimal.Parse(row[46].ToString()); }

                            // Utility percentage, utility and kilos are copied as stored. They are
                            // not affected by the sign inversion, the exchange-rate conversion or
                            // the group summing below.
                            if (!string.IsNullOrEmpty(row[52].ToString()))
                            { linea.PorcentajeUtilidadVenta = decimal.Parse(row[52].ToString()); lineaFecha.PorcentajeUtilidadVenta = decimal.Parse(row[52].ToString()); }

                            if (!string.IsNullOrEmpty(row[53].ToString()))
                            { linea.UtilidadVenta = decimal.Parse(row[53].ToString()); lineaFecha.UtilidadVenta = decimal.Parse(row[53].ToString()); }

                            if (!string.IsNullOrEmpty(row[54].ToString()))
                            { linea.TotalCantidadKilos = decimal.Parse(row[54].ToString()); lineaFecha.TotalCantidadKilos = decimal.Parse(row[54].ToString()); }

                            // When the document type key is 50, the four money fields of both
                            // objects are negated. For example, a Total of 116 becomes -116, so
                            // that type reduces group sums instead of adding to them.
                            if (tipoDocumento == 50)
                            {
                                linea.SubTotal = linea.SubTotal * -1;
                                linea.IVA = linea.IVA * -1;
                                linea.TotIvaTrans = linea.TotIvaTrans * -1;
                                linea.Total = linea.Total * -1;

                                lineaFecha.SubTotal = lineaFecha.SubTotal * -1;
                                lineaFecha.IVA = lineaFecha.IVA * -1;
                                lineaFecha.TotIvaTrans = lineaFecha.TotIvaTrans * -1;
                                lineaFecha.Total = lineaFecha.Total * -1;
                            }
                            //Si es moneda nacional, y la cuentaventa es en Extranjero,
                            //entonces multiplica la venta por el tipo de cambio.
                            if (monedaNacional)
                            {
                                // Column 37 is tm.Clave, the currency-type key. Only linea is
                                // converted, so the grouped result is in national currency while
                                // ventasPorFecha keeps the original amounts.
                                if (row[37].ToString() == "E")
                                {
                                    // Each amount is multiplied by the sale's own rate. For
                                    // example, a Total of 10 at TipoCambio 17.5 becomes 175, and
                                    // for a type-50 document the already negated -10 becomes -175.
                                    linea.SubTotal = linea.TipoCambio * linea.SubTotal;
                                    linea.IVA = linea.TipoCambio * linea.IVA;
                                    linea.TotIvaTrans = linea.TipoCambio * linea.TotIvaTrans;
                                    linea.Total = linea.TipoCambio * linea.Total;
                                }
                            }
        
                            // Every sale is added here regardless of grouping, so this list has
                            // exactly one entry per result row.
                            ventasPorFecha.Add(lineaFecha);

                            // A new group starts whenever any of the three keys differs from the
                            // previous row. Only consecutive rows merge, so for keys (1,1,3),
                            // (1,1,3), (1,2,3), (1,1,3) four rows give three entries.
                            if (linea.EmpresaClave != dia || linea.SucursalClave != mes || linea.DocumentoClave != anyo)
                            {
                                // The first sale of a run becomes the group entry itself. Its
                                // identity, folio, client and other non-money fields describe only
                                // that first sale.
                                diario1.Add(linea);
                                dia = linea.EmpresaClave;
                                mes = linea.SucursalClave;
                                anyo = linea.DocumentoClave;
                            }
                            else
                            {
                                // Only SubTotal, IVA, TotIvaTrans and Total are summed into the
                                // current group. A row that repeats the keys adds its already
                                // signed and converted amounts.
                                diario1[diario1.Count - 1].SubTotal += linea.SubTotal;
                                diario1[diario1.Count - 1].IVA += linea.IVA;
                                diario1[diario1.Count - 1].TotIvaTrans += linea.TotIvaTrans;
                                diario1[diario1.Count - 1].Total += linea.Total;
                            }

                        }





                    }


                    //Ordenamiento

                    switch (ordenado)
                    {
                        // Code "1" sorts by document, series, folio and status. ordenEmpSuc "2"
                        // omits the leading company and branch keys, and any other value sorts
                        // within company and branch first.
                        case "1":
                            if (ordenEmpSuc == "2")
                            {
                                // LINQ OrderBy builds a fresh, stable sort from its own key list,
                                // so the following tercerOrd sort fully replaces this one. This
                                // order only survives when tercerOrd is neither "1" nor "2".
                                diario1 = diario1.OrderBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                // TercerOrd "1" puts the group Total first ascending, and "2" puts
                                // it first descending. The remaining keys break ties.
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.Total).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderByDescending(p => p.Total).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();

                            }
                            else
                            {
                                // Within company and branch, the Total ordering is inserted right
                                // after the branch key, so amounts are ranked inside each branch
                                // rather than across the whole report.
                                diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.DocumentoClave).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.Total).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenByDescending(p => p.Total).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                            }

                            break;

                        // Code "2" uses the same scheme as "1", but with PagoA ahead of the
                        // document keys.
                        case "2":
                            if (ordenEmpSuc == "2")
                            {
                                diario1 = diario1.OrderBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.Total).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderByDescending(p => p.Total).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();

                            }
                            else
                            {
                                diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.Total).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenByDescending(p => p.Total).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                            }

                            break;

                        // Code "3" orders by seller key and then PagoA. Sales without a seller
                        // (key 0) come first in the ascending sorts.
                        case "3":
                            if (ordenEmpSuc == "2")
                            {
                                diario1 = diario1.OrderBy(p => p.ClaveVendedor).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.Total).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderByDescending(p => p.Total).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();

                            }
                            else
                            {
                                diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.Total).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenByDescending(p => p.Total).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                            }

                            break;

                        // Code "4" orders by worker key and then PagoA, using the same tercerOrd
                        // handling as the codes above.
                        case "4":
                            if (ordenEmpSuc == "2")
                            {
                                diario1 = diario1.OrderBy(p => p.ClaveTrabajador).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.Total).ThenBy(p => p.ClaveTrabajador).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderByDescending(p => p.Total).ThenBy(p => p.ClaveTrabajador).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();

                            }
                            else
                            {
                                diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ClaveTrabajador).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.Total).ThenBy(p => p.ClaveTrabajador).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenByDescending(p => p.Total).ThenBy(p => p.ClaveTrabajador).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                            }

                            break;

                        // Code "5" orders by the creating user's key and then PagoA.
                        case "5":
                            if (ordenEmpSuc == "2")
                            {
                                diario1 = diario1.OrderBy(p => p.ClaveUsuarioElabora).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.Total).ThenBy(p => p.ClaveUsuarioElabora).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderByDescending(p => p.Total).ThenBy(p => p.ClaveUsuarioElabora).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();

                            }
                            else
                            {
                                diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ClaveUsuarioElabora).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                if (tercerOrd == "1")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.Total).ThenBy(p => p.ClaveUsuarioElabora).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                else if (tercerOrd == "2")
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenByDescending(p => p.Total).ThenBy(p => p.ClaveUsuarioElabora).ThenBy(p => p.PagoA).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                            }

                            break;

                        // This case matches only the exact text with surrounding spaces and
                        // ignores tercerOrd. Any ordenado value not listed here leaves diario1 in
                        // the SQL order.
                        case " vd.Venta.Cliente.Clave ":
                            if (ordenEmpSuc == "2")
                            {
                                diario1 = diario1.OrderBy(p => p.ClienteClave).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                            }
                            else
                            {
                                diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ClienteClave).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                            }
                            break;
                        // Code "13" sorts by group type and then group, within company and branch
                        // unless ordenEmpSuc is "2".
                        case "13":
                            if (ordenEmpSuc == "2")
                            {
                                // When tercerOrd is "1" or "2", this branch performs no sort, so
                                // the list keeps the order produced by the SQL ORDER BY and the
                                // grouping.
                                if (tercerOrd == "1" || tercerOrd == "2")
                                {                                    
                                }
                                else
                                {
                                    diario1 = diario1.OrderBy(p => p.ClaveGrupoTipoFamilia).ThenBy(p => p.ClaveGrupoFamilia).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                }

                            }
                            else
                            {
                                if (tercerOrd == "1" || tercerOrd == "2")
                                {
                                }
                                else
                                {
                                    diario1 = diario1.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ClaveGrupoTipoFamilia).ThenBy(p => p.ClaveGrupoFamilia).ThenBy(p => p.DocumentoClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenBy(p => p.Estado).Cast<DiarioVenta>().ToList();
                                }
                            }

                            break;
                    
                    }

                    // AcumuladosPeriodo receives the per-sale copies, which are unconverted,
                    // ungrouped and in SQL order. The list it returns is not part of this method's
                    // result.
                    IList<object> acumulados = AcumuladosPeriodo(ventasPorFecha);
                             // Returns the grouped entries in the order chosen by the switch, or
                             // in SQL order when no case applied.
                             return diario1;
        }
    }
}
