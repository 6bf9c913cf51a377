/*
 * Controller actions for mobile clients. The first recomputes production proportions by alternate
 * destination, replaces the stored rows and stages a report in Session. Others list purchases
 * still pending platform sending, look up an issued sale document or its detail lines, and take a
 * signature upload. Helpers turn byte arrays into images. Every action gets its services from the
 * Spring context and builds SQL text by formatting filters into it, after shaping caller values
 * with EscaparTexto and SoloClaves. The document lookups run on the transaction NHibernateHelper
 * holds for sm.currentDataBase and roll it back on failure. The other actions query through
 * sm.cadenaConexion. Replies are JsonDataResult text, some of them plain false or {success:false}
 * markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Data;
using System.Drawing;
using log4net;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using System.Data.SqlClient;
using VelleLio.CFDI;
using System.IO;
using VelleLio.Base.ActionFilters;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        #region Mobile

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas, spaces and hyphens, so "1, 2,x3" becomes "1, 2,3" before it
        /// goes inside an SQL in (...) list. A null list throws in Where, which is why callers test
        /// IsNullOrEmpty first.
        /// </summary>
        private static string SoloClaves(string lista)
        {
            return new string(lista.Where(ch => char.IsDigit(ch) || ch == ',' || ch == ' ' || ch == '-').ToArray());
        }

        /// <summary>
        /// For each printing-line group, computes what share of the produced quantity went to each
        /// alternate origin/destination. It replaces the stored proportion rows for the same
        /// company, branch and date range, then stages the rows for printing in Session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerProduccionParaCalculodeProporcion(string empresa, string sucursal, string concepto, string fechaInico, string fechaFin, int idUsuario, string serie, string folio)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IServiciosDispersiondeVentasPorDestino sds = (IServiciosDispersiondeVentasPorDestino)context.GetObject("ServiciosDispersiondeVentasPorDestino");
            IServiciosDispersiondeProduccionPorDestinoProporcion sver = (IServiciosDispersiondeProduccionPorDestinoProporcion)context.GetObject("ServiciosDispersiondeProduccionPorDestinoProporcion");


            // filtro narrows the movement query and filtroDis the delete of stored rows, so
            // concepto limits what is read but not what is deleted. The "1= 1" lets every later
            // condition start with "and".
            string filtro = " where mii.fechaCancelado is null ";
            string filtroDis = " where 1= 1 ";
            if (!string.IsNullOrEmpty(empresa))
            {
                filtro += string.Format(" and emp.clave in ({0}) ", SoloClaves(empresa));
                filtroDis += string.Format(" and emp.clave in ({0}) ", SoloClaves(empresa));
            }
            if (!string.IsNullOrEmpty(sucursal))
            {
                filtro += string.Format(" and suc.clave in ({0}) ", SoloClaves(sucursal));
                filtroDis += string.Format(" and suc.clave in ({0}) ", SoloClaves(sucursal));
            }
            if (!string.IsNullOrEmpty(concepto))
            {
                filtro += string.Format(" and ces.clave in ({0}) ", SoloClaves(concepto));
            }
            // Dates filter only when both bounds are given. They are compared as text against
            // style 112 output, so they must be yyyyMMdd strings for between to order correctly.
            if (!string.IsNullOrEmpty(fechaInico) && !string.IsNullOrEmpty(fechaFin))
            {
                filtro += string.Format(" and convert(varchar,mid.fecha,112) between '{0}' and '{1}' ", EscaparTexto(fechaInico), EscaparTexto(fechaFin));
                filtroDis += string.Format(" and convert(varchar,dppd.fechaProduccion,112) between '{0}' and '{1}' ", EscaparTexto(fechaInico), EscaparTexto(fechaFin));
            }
            IList<DispersiondeProduccionPorDestinoProporcion> listaone = new List<DispersiondeProduccionPorDestinoProporcion>();
            // The batch first deletes stored rows matching filtroDis ({1}), then selects
            // quantities summed by company, branch, line, alternate destination and article. Rows
            // are ordered so that one line level arrives together, which the loops below rely on.
            // Null level fields come back as '' or 0.
            string query = string.Format(@"
                                  delete dppd  from tblDispersiondeProduccionPorDestinoProporcion as dppd with(nolock) 
                                  inner join tblempresas emp with(nolock) on emp.id = dppd.idEmpresa
                                  inner join tblSucursales suc with(nolock) on suc.id = dppd.idSucursal
                                  {1}

                                 select   getdate()  fechaProduccion,mii.idempresa, mii.idSucursal, 
                                         isnull(niv.lineaImpresion,'') nivLineaImpresion,isnull(niv.clave,0) nivClave, isnull(niv.nombre,'') nivNombre, isnull(niv.id,0) nivId,
                                         oda.clave odaClave, oda.Nombre odaNombre, oda.id odaId,
                                         art.clave artclave, art.nombre artNombre,art.id artId,
	                                       SUM(mid.cantidadVenta) ProduccionAcum,
										                     emp.clave empclave,emp.nombre, suc.clave, suc.nombre 
                                  from tblMovimientosInventarios mii with(nolock) 
                                  inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mii.id
                                  inner join tblArticulos art with(nolock) on art.id = mid.idArticuloServicio 
                                  inner join tblOrigenesyDestinos ode with(nolock) on ode.id = mid.idOrigenDestino
                                  inner join tblOrigenesyDestinos oda with(nolock) on oda.id = mid.idOrigenDestinoAlterno
                                  inner join tblLineas lin with(nolock) on lin.idNivel = art.idLinea
                                  inner join tblNiveles niv with(nolock) on niv.id = lin.idNivel
                                  left join tblLineas lin1 with(nolock) on lin1.idNivel = lin.idPadreNivel
                                  left join tblNiveles niv1 with(nolock) on niv1.id = lin1.idNivel
                                  left join tblLineas lin2 with(nolock) on lin2.idNivel = lin1.idPadreNivel
                                  left join tblNiveles niv2 with(nolock) on niv2.id = lin2.idNivel
                                  inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida
                                  left join tblempresas emp with(nolock) on emp.id = mii.idEmpresa
                                  left join tblSucursales suc with(nolock) on suc.id = mii.idSucursal   
                                  {0}
                                  group by emp.clave,emp.nombre, suc.clave, suc.nombre,mii.idempresa, mii.idSucursal,isnull(niv.lineaImpresion,''), isnull(niv.clave,0), isnull(niv.nombre,''),isnull(niv.id,0), oda.clave, oda.Nombre, oda.id, art.clave, art.nombre,art.id  
                                  Order by  mii.idempresa, mii.idSucursal,isnull(niv.clave,0),isnull(niv.lineaImpresion,''), oda.clave,  art.clave ", filtro, filtroDis);

            // Column positions used below: 1-2 company and branch ids, 3-6 level print line, key,
            // name and id, 7-9 alternate destination, 10-12 article, 13 summed quantity, 14-17
            // company and branch key and name. The direct casts need the column types to match
            // exactly, e.g. bigint for the article id.
            System.Data.DataTable tabla = sbd.ObtenerDataTable(this.sm.cadenaConexion, query);
            foreach (DataRow row in tabla.Rows)
            {
                DispersiondeProduccionPorDestinoProporcion one = new DispersiondeProduccionPorDestinoProporcion();
                // Both bounds are split as yyyyMMdd and rebuilt as day/month/year text.
                // Convert.ToDateTime reads that text with the current culture, so the parsed date
                // depends on that culture reading the day first.
                string An = fechaInico.ToString().Substring(0, 4);//año 
                string mesn = fechaInico.ToString().Substring(4, 2);//mes
                string diac = fechaInico.ToString().Substring(6, 2);//dia
                string An1 = fechaFin.ToString().Substring(0, 4);//año 
                string mesn1 = fechaFin.ToString().Substring(4, 2);//mes
                string diac1 = fechaFin.ToString().Substring(6, 2);//dia
                one.FechaProduccion = Convert.ToDateTime(diac + "/" + mesn + "/" + An);
                one.FechaProduccionHasta = Convert.ToDateTime(diac1 + "/" + mesn1 + "/" + An1);
                one.Empresa = new EmpresaDTO() { Id = (int)row[1], Clave = (int)row[14], Nombre = row[15].ToString() };
                one.Sucursal = new SucursalDTO() { Id = (int)row[2], Clave = (int)row[16], Nombre = row[17].ToString() };
                one.UsuarioElaboro = new UsuarioDTO() { Id = idUsuario };
                // FechaGenera is the server time at processing, while FechaProduccion and
                // FechaProduccionHasta come from the request range.
                one.FechaGenera = DateTime.Now;
                one.LineaImpresion = row[3].ToString();
                one.ClaveLinea = (int)row[4];
                one.NombreLinea = row[5].ToString();
                one.Linea = new Linea() { Id = (int)row[6] };
                one.ClaveODA = (int)row[7];
                one.NombreODA = row[8].ToString();
                one.OrigenDestinoAlterno = new OrigenDestino() { Id = (int)row[9] };
                one.ClaveArticulo = row[10].ToString();
                one.NombreArticulo = row[11].ToString();
                one.Articulo = new ArticuloDTO() { Id = (long)row[12] };
                // The summed quantity lands in CantidadFacturacionRemision, which the loops below
                // total per destination and per line.
                one.CantidadFacturacionRemision =  (decimal)row[13] ;
                listaone.Add(one);
            }

            // Parallel lists keep one group per index. controlTotales holds the key (first five
            // characters of LineaImpresion + ClaveODA + ClaveLinea padded to three digits), with
            // controlClaveODA and totalesProd holding that group's destination key and summed
            // quantity. proporcion receives shares in the order groups close. separador and
            // claveLinea remember the current line, and totalAcumulado holds its total.
            List<string> controlTotales = new List<string>();
            List<int> controlClaveODA = new List<int>();
            List<decimal> totalesProd = new List<decimal>();
            List<decimal> proporcion = new List<decimal>();
            string lon = "";
            string separador = "";
            int claveLinea = 0;
            decimal totalAcumulado = 0;
            decimal Acumulado = 0;
            foreach (DispersiondeProduccionPorDestinoProporcion vd in listaone)
            {

                DispersiondeProduccionPorDestinoProporcion equis = vd;
                // A row continues the current line when its first five print characters and
                // ClaveLinea match. The very first row also enters here because claveLinea is 0
                // and lon is empty. Substring(0, 5) throws when LineaImpresion is shorter than
                // five characters.
                if ((equis.LineaImpresion.Substring(0, 5) == separador && equis.ClaveLinea == claveLinea) || (claveLinea == 0 && lon == ""))
                {

                    // Within a line, a new destination opens a new key and a repeated one adds to
                    // that key's total. For example, rows of 10 and 20 for destination 1 leave 30
                    // at its index.
                    if (controlTotales.IndexOf(equis.LineaImpresion.Substring(0, 5) + equis.ClaveODA.ToString() + (equis.ClaveLinea).ToString().PadLeft(3, '0')) == -1)
                    {
                        controlClaveODA.Add(equis.ClaveODA);
                        totalesProd.Add(equis.CantidadFacturacionRemision);
                        controlTotales.Add(equis.LineaImpresion.Substring(0, 5) + equis.ClaveODA.ToString() + (equis.ClaveLinea).ToString().PadLeft(3, '0'));
                    }
                    else
                    {
                        int naa = controlTotales.IndexOf(equis.LineaImpresion.Substring(0, 5) + equis.ClaveODA.ToString() + (equis.ClaveLinea).ToString().PadLeft(3, '0'));
                        Acumulado = totalesProd[naa] + equis.CantidadFacturacionRemision;
                        totalesProd[naa] =  Acumulado;
                        Acumulado = 0;
                    }

                    // totalAcumulado counts every row of the line whatever its destination; it is
                    // the denominator of each share.
                    totalAcumulado += equis.CantidadFacturacionRemision;
                    claveLinea = equis.ClaveLinea;
                    lon = equis.LineaImpresion.Substring(0, 5) + equis.ClaveODA.ToString() + claveLinea.ToString().PadLeft(3, '0');
                    separador = equis.LineaImpresion.Substring(0, 5);
                }
                else
                {

                    // The line changed, so the previous line is closed by turning each of its
                    // destination totals into a share of the line total. For example, totals 30
                    // and 10 over 40 give 0.75 and 0.25. Only keys rebuilt from the saved
                    // separador, the key's own ClaveODA and the saved claveLinea match, so keys of
                    // earlier lines are passed over. Zero totals add no share.
                    if (controlClaveODA.Count > 0 && totalesProd.Count > 0)
                    {
                        foreach (string enin in controlTotales)
                        {
                            string ene = enin;
                            if (ene == separador + controlClaveODA[(controlTotales.IndexOf(ene))].ToString() + claveLinea.ToString().PadLeft(3, '0'))
                            {
                                decimal cntone = totalesProd[(controlTotales.IndexOf(ene))];
                                if (cntone > 0 && totalAcumulado > 0)
                                {
                                    proporcion.Add(cntone / totalAcumulado);
                                }
                            }
                        }
                    }

                    // The new line starts with this row's quantity as its total, and this row's
                    // key is appended without the existence check used in the branch above.
                    totalAcumulado = equis.CantidadFacturacionRemision;
                    claveLinea = equis.ClaveLinea;
                    lon = equis.LineaImpresion.Substring(0, 5) + equis.ClaveODA.ToString() + equis.ClaveLinea.ToString().PadLeft(3, '0');
                        controlClaveODA.Add(equis.ClaveODA);
                        totalesProd.Add(equis.CantidadFacturacionRemision);
                        controlTotales.Add(equis.LineaImpresion.Substring(0, 5) + equis.ClaveODA.ToString() + equis.ClaveLinea.ToString().PadLeft(3, '0'));
                    separador = equis.LineaImpresion.Substring(0, 5);
                }

            }
            // The last line is never closed by a change inside the loop, so the same closing step
            // runs once more for it here.
            if (controlClaveODA.Count > 0 && totalesProd.Count > 0)
            {
                foreach (string enin in controlTotales)
                {
                    string ene = enin;
                    if (ene == separador + controlClaveODA[(controlTotales.IndexOf(ene))].ToString() + claveLinea.ToString().PadLeft(3, '0'))
                    {
                        decimal cntone = totalesProd[(controlTotales.IndexOf(ene))];
                        if (cntone > 0 && totalAcumulado > 0)
                        {
                            proporcion.Add(cntone / totalAcumulado);
                        }
                    }
                }
            }
            // Each row takes the share and total stored at its key's index, found by IndexOf,
            // which returns the first matching key. The row is then saved through sver, after the
            // delete in the query above has already removed the prior rows for the filtered range.
            foreach (DispersiondeProduccionPorDestinoProporcion choco in listaone)
            {
                DispersiondeProduccionPorDestinoProporcion equis = choco;
                int naa = controlTotales.IndexOf(equis.LineaImpresion.Substring(0, 5) + equis.ClaveODA.ToString() + (equis.ClaveLinea).ToString().PadLeft(3, '0'));
                equis.ProporcionProduccionDestino = proporcion[naa];
                equis.TotalProduccionDestino = totalesProd[naa];
                sver.Save(equis);
            }

            // With rows, the title uses the first row's parsed dates in dd/MMM/yyyy. Without rows,
            // it repeats the raw request text. Both paths store the parameters and the list,
            // possibly empty, under the same Session keys, so a following print request finds them
            // either way.
            if (listaone.Count > 0)
            {
                ParametrosReporteDTO titulos = new ParametrosReporteDTO();
                titulos.Titulo = "CALCULO DE PORCENTAJES, PRODUCCION DEL " + listaone[0].FechaProduccion.ToString("dd/MMM/yyyy") + " AL " + listaone[0].FechaProduccionHasta.ToString("dd/MMM/yyyy");
                titulos.Titulo = titulos.Titulo.ToUpper();
                titulos.TipoReporte = "true";
                titulos.Entidad = "DispersiondeProducciones";
                titulos.Hql = "";
                titulos.IsTotalesDetalles = "";
                titulos.NombrePantalla = "";
                titulos.NumeroCeros = "";
                this.Session.Add("ImpresionParametros", titulos);
                this.Session.Add("ImpresionListObject", listaone);
                return new JsonDataResult("{success:true}");
            }
            else
            {
                ParametrosReporteDTO titulos = new ParametrosReporteDTO();
                string lonj = titulos.Titulo = "CALCULO DE PORCENTAJES, PRODUCCION DEL " + fechaInico + " AL " + fechaFin;
                titulos.Titulo = lonj;
                titulos.Titulo = titulos.Titulo.ToUpper();
                titulos.TipoReporte = "true";
                titulos.Entidad = "DispersiondeProducciones";
                titulos.Hql = "";
                titulos.IsTotalesDetalles = "";
                titulos.NombrePantalla = "";
                titulos.NumeroCeros = "";
                this.Session.Add("ImpresionParametros", titulos);
                this.Session.Add("ImpresionListObject", listaone);
                return new JsonDataResult("{success:true}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerComprasPendientes(int idEmpresa, int idSucursal, int idTipoDocto, string serie, bool todos)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos ser = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            string lon = "";

            if (!todos)
            {
                // serie is compared with =, and a null serie formats as empty text, so it matches
                // only an empty stored serie.
                lon = string.Format(" and compra.idEmpresa = {0} and compra.idsucursal = {1} and compra.idDocumentoCompra = {2} and compra.serie  = '{3}'", idEmpresa, idSucursal, idTipoDocto, EscaparTexto(serie));
            }

            IList<Compra> compras = new List<Compra>();
            string query = string.Format(@"
                      select 
                          compra.id,
                          emp.id,
                          emp.clave,
                          suc.id,
                          suc.clave,
                          dc.id,
                          dc.clave,
                          compra.serie,
                          compra.folio,
                          compra.fechaEmision,
                          compra.fechaLimiteEnvioPlataforma
                      from tblDocumentosComprasEmitidos compra with(nolock) 
                      inner join tblEmpresas emp with(nolock) on emp.id = compra.idEmpresa
                      inner join tblSucursales suc with(nolock) on suc.id = compra.idSucursal
                      inner join tblDocumentosCompras dc with(nolock) on dc.id = compra.idDocumentoCompra
                      where compra.fechaCancelacion is null and isnull(esParaEnvioPlataforma,0) = 1 and isnull(enviadaEnPlataforma,0) = 0
                      {0}
                      order by compra.fechaLimiteEnvioPlataforma desc ", lon);

            System.Data.DataTable tabla = ser.ObtenerDataTable(this.sm.cadenaConexion, query);
            foreach (DataRow row in tabla.Rows)
            {
                // Columns follow the select order: 0 purchase id, 1-2 company, 3-4 branch, 5-6
                // document type, 7 serie, 8 folio, 9 issue date, 10 sending deadline. The casts
                // need bigint id and folio and non-null dates.
                compras.Add(new Compra()
                {
                    Id = (long)row[0],
                    Empresa = new EmpresaDTO() { Id = (int)row[1], Clave = (int)row[2] },
                    Sucursal = new SucursalDTO() { Id = (int)row[3], Clave = (int)row[4] },
                    TipoComprobanteCompra = new TipoComprobanteCompra() { Id = (int)row[5], Clave = (int)row[6] },
                    Serie = row[7].ToString(),
                    Folio = (long)row[8],
                    FechaEmision = (DateTime)row[9],
                    FechaLimiteEnvioPlataforma = (DateTime)row[10]
                });
            }
            // The JSON list passes through EncryptionHelper.Base64Encode, so the client has to
            // decode the reply before parsing it.
            string jsonEncrypted = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compras));
            return new JsonDataResult(jsonEncrypted);
        }

        /// <summary>
        /// Returns the detail lines of one issued sale document in partida order, read on the
        /// transaction held for sm.currentDataBase.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerListadodeArticulosAEntregar(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio, int idUsuario)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction SqlTranUp = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            try
            {
                IServiciosBaseDatos sbd1 = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

                // An empty serie becomes "is null" because an = comparison with NULL never matches
                // in SQL; a given serie is escaped and quoted. The inner join to tblClientes drops
                // documents without a client, and the origin-document join adds no columns.
                string query = string.Format(@"  select  ved.id, ved.cantidad1,art.clave, art.nombre, isnull( ved.cantidad2,0),art.id  from tblDocumentosVentasEmitidos ven with(nolock)  inner join tblDocumentosVentasEmitidosDetalle ved with(nolock) on ved.idDocumentoVentaEmitido = ven.id inner join tblArticulos art with(nolock) on art.id = ved.idArticulo inner join tblClientes cli with(nolock) on cli.id =  ven.idCliente    left join tblDocumentosVentasEmitidos ori with(nolock) on ori.idDocumentoVenta = ven.idTipoComprobanteCopia and ori.serie = ven.serieDocumentoCopia and ori.folio = ven.folioDocumentoCopia  where ven.idEmpresa = {0} and ven.idSucursal = {1} and ven.idDocumentoVenta = {2} and ven.serie {3} and ven.folio = {4}  order by ved.partida" , 
                   idEmpresa , idSucursal, idTipoComprobante , string.IsNullOrEmpty(serie) ? " is null " : " = '" + EscaparTexto(serie) + "'",folio);


                List<VentaDetalle> listaDetalles = new List<VentaDetalle>();
                VentaDetalle one = new VentaDetalle();
                System.Data.DataTable tabla = sbd.ObtenerDataTable(SqlTranUp, query);
                if (tabla.Rows.Count > 0)
                {
                    foreach (DataRow row in tabla.Rows)
                    {
                        one = new VentaDetalle();
                        // Id is filled from column 5, art.id. Cantidad1 and Cantidad2 are parsed
                        // from their text, the second already turned from null to 0 by the query.
                        one.Id = long.Parse(row[5].ToString());
                        one.Cantidad1 = decimal.Parse(row[1].ToString());
                        one.Articulo = new SuperADMINISTRADOR.Core.ArticuloDTO() {Clave = row[2].ToString(), Nombre = row[3].ToString() };
                        one.Descripcion = row[2].ToString() + "  " + row[3].ToString();
                        one.Cantidad2 = decimal.Parse(row[4].ToString());
                        listaDetalles.Add(one);
                        
                    }

                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaDetalles));
                }
                else
                {
                    // No rows answers the literal text false rather than an empty list.
                    return new JsonDataResult("false");
                }
               
            }
            catch (Exception ex)
            {
                // The error is logged under a logger named by the request URL and the current
                // transaction is rolled back. A generic message is thrown in place of the original
                // exception, which only the log keeps.
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                throw new Exception("Error al buscar el comprobante");
            }
        }

        /// <summary>
        /// Looks up one issued sale document by company, branch, document type, serie and folio. It
        /// returns a summary with its client and the document it copies, or false.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult VerificarComprobanteFirmadoExiste(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio, int idUsuario)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction SqlTranUp = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            try
            {
                IServiciosBaseDatos sbd1 = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

                string query = string.Format(@"  select  ven.id, ven.serie,ven.folio, ven.totalComprobante, cli.id, cli.clave,cli.nombre, ori.serie serieDoctoOrigen, ori.folio folioDoctoOrigen, ven.fechaEmision, ori.fechaEmision fechaEmisionDoctoOrigen, suc.clave, suc.nombre 
                                         from tblDocumentosVentasEmitidos ven with(nolock)      
                                         left join tblClientes cli with(nolock) on cli.id =  ven.idCliente   
                                         left join tblDocumentosVentasEmitidos ori with(nolock) on ori.idDocumentoVenta = ven.idTipoComprobanteCopia and ori.serie = ven.serieDocumentoCopia and ori.folio = ven.folioDocumentoCopia 
                                         left join tblSucursales as suc with(nolock) on suc.id = ven.idSucursalTraspaso 
                                         where ven.idEmpresa = {0} and ven.idSucursal = {1} and ven.idDocumentoVenta = {2} and ven.serie {3} and ven.folio = {4}",
                                              idEmpresa, idSucursal, idTipoComprobante, string.IsNullOrEmpty(serie) ? " is null " : " = '" + EscaparTexto(serie) + "'", folio);

                System.Data.DataTable tabla = sbd.ObtenerDataTable(SqlTranUp, query);
                if (tabla.Rows.Count > 0)
                {
                    // One object is reused across rows, so with several matches the last row's
                    // values win. Id is the 1-based row position, e.g. 1 for a single match.
                    DocumentoEntregasDevolucion one = new DocumentoEntregasDevolucion();

                    foreach (DataRow row in tabla.Rows)
                    {
                        one.Id = tabla.Rows.IndexOf(row) + 1 ;
                        one.IdDocumento = long.Parse(row[0].ToString());
                        one.Serie = row[1].ToString();
                        one.Folio= long.Parse(row[2].ToString());
                        one.Importe = decimal.Parse(row[3].ToString());
                        // Without a client, the key and name come from the transfer branch
                        // (columns 11-12) and IdCliente keeps its default.
                        if (row[4] != DBNull.Value)
                        {
                            one.IdCliente= int.Parse(row[4].ToString());
                            one.ClaveCliente =  int.Parse(row[5].ToString());
                            one.NombreCliente = row[6].ToString();
                        }
                        else
                        {
                            one.ClaveCliente = int.Parse(row[11].ToString());
                            one.NombreCliente = row[12].ToString();
                        }
                        
                        // An empty origin serie becomes "" and a missing origin folio 0. Dates are
                        // returned as dd/MM/yyyy text, and the origin date stays null whenever the
                        // origin folio is missing.
                        one.SerieDoctoOrigen  = string.IsNullOrEmpty(row[7].ToString()) ? "" : row[7].ToString() ;
                        one.FolioDoctoOrigen = string.IsNullOrEmpty(row[8].ToString()) ? 0 : long.Parse(row[8].ToString());
                        one.FechaEmision = Convert.ToDateTime(row[9].ToString()).ToString("dd/MM/yyyy");
                        one.FechaEmisionDoctoOrigen = string.IsNullOrEmpty(row[8].ToString()) ? null : Convert.ToDateTime(row[10].ToString()).ToString("dd/MM/yyyy");
                        

                    }

                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(one));
                }
                else
                {
                    return new JsonDataResult("false");
                }

            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                throw new Exception("Error al buscar el comprobante");
            }
        }

        /// <summary>
        /// Decodes a posted signature image and reads the company/branch setting
        /// ComprobanteCompraSugeridaVenta. An empty setting, an empty serie or the value "0"
        /// answers {success:false}.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarFirmaRecibidoporComprobante(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio, int idUsuario,string imagenByte,bool esDevolucion)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta service = (IServiciosVenta)context.GetObject("ServiciosVenta");
            IServiciosBaseDatos sbd1 = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction SqlTranUp = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The decoded text is turned into bytes, one ASCII character per byte, which are then
            // handed to ImageConverter.
            string imageInBase64 =  EncryptionHelper.Base64Decode(imagenByte);

            Byte[] bitmapData = System.Text.Encoding.ASCII.GetBytes(imageInBase64);


            var image = byteArrayToImageConverter(bitmapData);

            
            // The inner isnull turns a null valor into '' and the outer one covers a missing row,
            // so the scalar is text in both cases before ToString runs.
            string printerName = sbd1.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and  campo = 'ComprobanteCompraSugeridaVenta'),'')").ToString();

            Venta VentaGuardar = new Venta();

            if (!string.IsNullOrEmpty(printerName) && !string.IsNullOrEmpty(serie))
            {

                if (printerName != "0")
                {
                    string FolioVenta = "";
                    // The response joins the upper-cased serie with the parts of FolioVenta before
                    // and after '|'.
                    string respImpresion = "Comprobante: " + serie.ToUpper() + FolioVenta.Split('|')[0] + "|" + FolioVenta.Split('|')[1];

                    return new JsonDataResult(respImpresion);
                }
                else
                {
                    return new JsonDataResult("{success:false}");
                }

            }
            else
            {
                return new JsonDataResult("{success:false}");
                
            }
        }

        public Image byteArrayToImageConverter(byte[] byteArrayIn)
        {
            // ImageConverter builds the image directly from the encoded bytes, such as PNG or JPEG
            // data.
            ImageConverter converter = new ImageConverter();

            Image img = (Image)converter.ConvertFrom(byteArrayIn);

            return img;
        }

        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            // The stream wraps the array itself and is left open, which Image.FromStream needs for
            // as long as the image is used. Passing true applies color management embedded in the
            // image.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn, 0, byteArrayIn.Length);
            ms.Write(byteArrayIn, 0, byteArrayIn.Length);
            return Image.FromStream(ms, true);

        }


        public static System.Drawing.Bitmap GetImageFromByteArray(byte[] byteArray)
        {
            // Converts with the shared _imageConverter, then rounds fractional DPI to the nearest
            // whole number, e.g. 95.9 becomes 96 because (int)(95.9 + 0.5) is 96. Whole values are
            // left alone and a null result is returned as is.
            System.Drawing.Bitmap bm = (System.Drawing.Bitmap)_imageConverter.ConvertFrom(byteArray);

            if (bm != null && (bm.HorizontalResolution != (int)bm.HorizontalResolution ||
                               bm.VerticalResolution != (int)bm.VerticalResolution))
            {
                bm.SetResolution((int)(bm.HorizontalResolution + 0.5f),
                                 (int)(bm.VerticalResolution + 0.5f));
            }

            return bm;
        }

        [TransaccionSinBloqueos]
        public ActionResult SubirArchivoFirma()
        {
            // Keeps the first file of the request in _firmaPNG and answers empty JSON text;
            // nothing is stored to disk or database here.
            _firmaPNG = this.HttpContext.Request.Files[0];

            return new JsonDataResult(""); 
        }

        #endregion Mobile
    }

}
