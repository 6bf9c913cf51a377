/*
 * Serves several sales endpoints: a report of articles returned through the mobile flow, lookup
 * lists (delivery locations, return reasons, salespeople), per-line commission percentages per
 * salesperson (read, save, bulk update, export to .xls), and writing an uploaded request body to a
 * file. Each action gets its services from the Spring context under fixed object names and runs
 * SQL text built by string concatenation. User text is passed through EscaparValorSql or
 * FiltrarValorNumericoSql before it goes into that text. The report action returns no rows. It
 * stores the rows and the report settings in Session, so a later request must read them from
 * there. ObtenerComisionPorLineaVendedor returns Id 0 for lines with no saved percentage, and
 * GuardarActualizarPorcentajePorLinea relies on that value to choose between insert and update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using log4net;

using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using System.Configuration;
using System.Text;
using System.Web;
using System.Web.Security;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        #region  Devolucion de Articulos por Movil
        /// <summary>
        /// Builds the rows for the "rptComparativoEntregadoDevolucionPorMovil" report and keeps
        /// them in Session; the JSON reply only reports success.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarImpresiondeVerificadordeDevoluciones(string parametrosSL)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The report query runs inside the current transaction of the session's database, not
            // through sm.cadenaConexion like the lookup actions below.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());


            // parametrosSL is a pipe-separated list read by position; fewer than 13 fields makes
            // GetValue throw IndexOutOfRangeException. An empty field is kept as "" and turns its
            // filter off.
            string[] paramsSeparados = parametrosSL.Split('|');

            List<object> lParametros = new List<object>();
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            StringBuilder lFormula = new StringBuilder();
            // Field order: 0 title, 1-2 date range, 3 sort type, 4 salesperson, 5 branch, 6 return
            // reason, 7 customer, 8 article code, 9 series, 10 folio, 11 driver, 12 delivery
            // location.
            string titulo = paramsSeparados.GetValue(0).ToString();
            string dFe = paramsSeparados.GetValue(1).ToString();
            string aFe = paramsSeparados.GetValue(2).ToString();
            string tipo = paramsSeparados.GetValue(3).ToString();
            string vendedor = paramsSeparados.GetValue(4).ToString();
            string sucursal = paramsSeparados.GetValue(5).ToString();
            string motivodevolucion = paramsSeparados.GetValue(6).ToString();

            string cliente = paramsSeparados.GetValue(7).ToString();
            string codigo = paramsSeparados.GetValue(8).ToString();

            string serie = paramsSeparados.GetValue(9).ToString();
            string folio = paramsSeparados.GetValue(10).ToString();
            string chofer = paramsSeparados.GetValue(11).ToString();
            string entregadoPor = paramsSeparados.GetValue(12).ToString();




            parametros.Titulo = titulo;
            parametros.TipoReporte = "true";
            parametros.Entidad = "DevolucionesPorMovil";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "true";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.OcultarEncabezados = false;
            parametros.OcultarEncabezadosPrimerHoja = false;
            parametros.Reporte = "rptComparativoEntregadoDevolucionPorMovil";
            parametros.TipoContenido = 1;
            // lFormula is never appended to, so ExtraParams is always an empty string here.
            parametros.ExtraParams = lFormula.ToString();



            StringBuilder lWhere = new StringBuilder();
            // Style 112 turns fechaDevolucion into yyyyMMdd text and the bounds are compared as
            // strings, so dFe and aFe must use that same form; both ends are inclusive.
            lWhere.Append(" where  convert(varchar,adm.fechaDevolucion,112) >=  '" + EscaparValorSql(dFe) + "' and  convert(varchar,adm.fechaDevolucion,112) <=  '" + EscaparValorSql(aFe) + "'  ");

            // Numeric filters use "in (...)", so a field may carry a comma-separated list of keys
            // such as "3,7".
            if (!string.IsNullOrEmpty(vendedor))
            {
                lWhere.Append(" and emp.clave in (" + FiltrarValorNumericoSql(vendedor) + ")  ");
            }

            if (!string.IsNullOrEmpty(sucursal))
            {
                lWhere.Append(" and suc.clave in (" + FiltrarValorNumericoSql(sucursal) + ")  ");
            }
            // For the return reason and delivery location, "0" counts as no filter, the same as
            // empty.
            if (!string.IsNullOrEmpty(motivodevolucion) && motivodevolucion != "0")
            {
                lWhere.Append(" and mrm.clave in (" + FiltrarValorNumericoSql(motivodevolucion) + ")  ");
            }
            if (!string.IsNullOrEmpty(cliente))
            {
                lWhere.Append("  and cli.clave in (" + FiltrarValorNumericoSql(cliente) + ")  ");
            }
            if (!string.IsNullOrEmpty(codigo))
            {
                // Article code and series are text keys, so they are quoted and have their quotes
                // doubled rather than being stripped to digits.
                lWhere.Append("  and art.clave = ('" + EscaparValorSql(codigo) + "')  ");
            }
            if (!string.IsNullOrEmpty(serie))
            {
                lWhere.Append("  and adm.serie = ('" + EscaparValorSql(serie) + "')  ");
            }
            if (!string.IsNullOrEmpty(folio))
            {
                lWhere.Append("  and adm.folio in (" + FiltrarValorNumericoSql(folio) + ")  ");
            }
            if (!string.IsNullOrEmpty(chofer))
            {

                lWhere.Append("  and chf.clave in (" + FiltrarValorNumericoSql(chofer) + ")  ");

            }
            if (!string.IsNullOrEmpty(entregadoPor) && entregadoPor != "0")
            {

                lWhere.Append("  and cas.clave in (" + FiltrarValorNumericoSql(entregadoPor) + ")  ");

            }


            // The default order is the same as type "1", so types "5", "6" and any other value
            // sort by company, branch, series and folio.
            string lOrderBy = "  order by emp.clave, emp.nombre, suc.clave, suc.nombre,adm.serie, adm.folio  ";
            switch (tipo)
            {
                case "1":
                    {
                        lOrderBy = "  order by emp.clave, emp.nombre, suc.clave, suc.nombre,adm.serie, adm.folio  ";
                        break;
                    }
                // Type "2" also groups by driver, "3" by customer, and "4" by driver and then
                // customer, before series and folio.
                case "2":
                    {
                        lOrderBy = "  order by emp.clave, emp.nombre, suc.clave, suc.nombre, chf.clave, adm.serie, adm.folio  ";
                        break;
                    }
                case "3":
                    {
                        lOrderBy = "  order by emp.clave, emp.nombre, suc.clave, suc.nombre, cli.clave, adm.serie, adm.folio  ";
                        break;
                    }
                case "4":
                    {
                        lOrderBy = "  order by emp.clave, emp.nombre, suc.clave, suc.nombre,chf.clave, cli.clave, adm.serie, adm.folio  ";
                        break;
                    }
                case "5":
                    {
                        break;
                    }
                case "6":
                    {
                        break;
                    }
            }

            StringBuilder lStringBuilder = new StringBuilder();
            // The column order here is what the row mapping below reads by index (0 to 25), so
            // adding or moving a column needs both places changed.
            lStringBuilder.Append("  select emp.id, emp.clave, emp.nombre,suc.id, suc.clave, suc.nombre,adm.serie, adm.folio, ven.fechaEmision, adm.fechaDevolucion,art.id, art.clave, art.nombre, ved.cantidad1, adm.cantidadDevuelta  ");
            lStringBuilder.Append("  ,chf.clave, chf.nombre, cas.clave, cas.nombre, mrm.clave, mrm.nombre,motivodelaDevolucion,nombreDevuelveMercancia,CalificacionServicio, cli.clave, cli.nombre   ");
            lStringBuilder.Append("  from tblArticulosDevolucionMovil adm with(nolock) ");
            lStringBuilder.Append("  inner join tblEmpresas emp with(nolock) on emp.id = adm.idEmpresa  ");
            lStringBuilder.Append("  inner join tblSucursales suc with(nolock) on suc.id = adm.idSucursal  ");
            // Joins to the issued document on company, branch, document id, series and folio, and
            // to its detail line for the same article, so the delivered quantity (ved.cantidad1)
            // sits beside the returned one.
            lStringBuilder.Append("  inner join tblDocumentosVentasEmitidos ven with(nolock) on ven.idEmpresa = adm.idEmpresa and ven.idSucursal = adm.idSucursal and ven.idDocumentoVenta = adm.idDocumento and ven.serie = adm.serie and ven.folio = adm.folio ");
            lStringBuilder.Append("  inner join tblDocumentosVentasEmitidosDetalle ved with(nolock) on ved.idDocumentoVentaEmitido = ven.id and ved.idArticulo = adm.idArticulo  ");
            lStringBuilder.Append("  inner join tblArticulos art with(nolock) on art.id = adm.idArticulo  ");
            // The driver shown comes from chf, the user who created the loading record for the
            // remission; the cho join is not read by the select.
            lStringBuilder.Append("  left join tblUsuarios cho with(nolock) on cho.id = ven.idChofer  ");
            lStringBuilder.Append("  left join tblUbicacionEntregadoPor cas with(nolock) on cas.id = ven.idUbicacionEntregadoPor  ");
            lStringBuilder.Append("  left join tblMotivoRegresoMaterial mrm with(nolock) on mrm.id = ven.idMotivoDevolucion  ");
            lStringBuilder.Append("  left join tblCargaEntrega cae with(nolock) on cae.remisionId = ven.id  ");
            lStringBuilder.Append("  left join tblUsuarios chf with(nolock) on chf.id = cae.idUsuarioAlta  ");

            // The customer is an inner join, so returns whose document has no matching customer
            // row are left out.
            lStringBuilder.Append("  inner join tblClientes cli with(nolock) on cli.id = ven.idCliente  ");
            lStringBuilder.Append(lWhere);

            lStringBuilder.Append(lOrderBy);

            string query = lStringBuilder.ToString();

            List<ArticuloDevolucionMovil> parameters = new List<ArticuloDevolucionMovil>();
            ArticuloDevolucionMovil reg = new ArticuloDevolucionMovil();
            // With no matching rows, an empty list still goes to Session, replacing any earlier
            // result.
            var registros = serviciosBaseDatos.ObtenerDataTable(transaccion, query);
            if (registros.Rows.Count > 0)
            {
                foreach (DataRow row in registros.Rows)
                {
                    reg = new ArticuloDevolucionMovil();
                    // Each value goes through ToString and then Parse. A NULL from one of the left
                    // joins (driver, delivery location, reason) becomes "", and Int32.Parse then
                    // throws FormatException for that row.
                    reg.IdEmpresa = Int32.Parse(row[0].ToString());
                    reg.ClaveEmpresa = Int32.Parse(row[1].ToString());
                    reg.NombreEmpresa = row[2].ToString();
                    reg.IdSucursal = Int32.Parse(row[3].ToString());
                    reg.ClaveSucursal = Int32.Parse(row[4].ToString());
                    reg.NombreSucursal = row[5].ToString();
                    reg.Serie = row[6].ToString();
                    reg.Folio = long.Parse(row[7].ToString());
                    // Convert.ToDateTime parses the text with the current culture.
                    reg.FechaEmision = Convert.ToDateTime(row[8].ToString());
                    reg.FechaDevolucion = Convert.ToDateTime(row[9].ToString());
                    reg.IdArticulo = long.Parse(row[10].ToString());
                    reg.ClaveArticulo = row[11].ToString();
                    reg.NombreArticulo = row[12].ToString();
                    reg.CantidadEntregada = decimal.Parse(row[13].ToString());
                    reg.CantidadDevuelta = decimal.Parse(row[14].ToString());
                    reg.ClaveChofer = Int32.Parse(row[15].ToString());
                    reg.NombreChofer = row[16].ToString();
                    reg.ClaveEntregadoEn = Int32.Parse(row[17].ToString());
                    reg.NombreEntgregadoEn = row[18].ToString();
                    reg.ClaveMotivoDevolucion = Int32.Parse(row[19].ToString());
                    reg.NombreMotivoDevolucion = row[20].ToString();
                    reg.ObservacionesMotivoDevolucion = row[21].ToString();
                    reg.NombreDevuelveMercancia = row[22].ToString();
                    reg.CalificacionServicio = Int32.Parse(row[23].ToString());
                    reg.ClaveCliente = int.Parse(row[24].ToString());
                    reg.NombreCliente = row[25].ToString();

                    parameters.Add(reg);
                }


            }

            // Session.Add replaces any existing entry with the same key, so each call keeps only
            // the latest report. The page that prints reads these two keys.
            Session.Add("ImpresionListObject", parameters);
            Session.Add("ImpresionParametros", parametros);


            return new JsonDataResult("{success:true}");


        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL string literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string EscaparValorSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, comma, dot, minus and space, so "3, 7x" becomes "3, 7"; this lets the
        /// value be used unquoted inside "in (...)" or as a number.
        /// </summary>
        private static string FiltrarValorNumericoSql(string valor)
        {
            if (valor == null)
            {
                return null;
            }
            return new string(valor.Where(ch => char.IsDigit(ch) || ch == ',' || ch == '.' || ch == '-' || ch == ' ').ToArray());
        }
        #endregion

        #region  UBICACION ENTREGADO POR
        /// <summary>
        /// Returns every delivery location as JSON objects with Id, Clave and Nombre, ordered by
        /// key.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerListadeUbicacionesEntregadoPor()
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");


            IList<UbicacionEntregadoPor> data = new List<UbicacionEntregadoPor>();

            string lsqlInstruccion = string.Format(@"select  u.id, u.clave, u.nombre from tblUbicacionEntregadoPor u with(nolock)  order by u.clave");
            // Runs on the connection string of the session rather than inside the current
            // transaction.
            var registros = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, lsqlInstruccion);
            foreach (System.Data.DataRow row in registros.Rows)
            {


                // The direct (int) casts need id and clave to arrive as int columns; another
                // column type makes the unboxing throw InvalidCastException.
                data.Add(new UbicacionEntregadoPor()
                {
                    Id = (int)row[0],
                    Clave = (int)row[1],
                    Nombre = row[2].ToString(),


                });

            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(data));
        }
        #endregion

        #region  MOTIVOS DE DEVOLUCION
        /// <summary>
        /// Returns the return reasons from tblMotivoRegresoMaterial in the same shape as the
        /// delivery locations, reusing UbicacionEntregadoPor as the carrier type.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerListadeMotivosdeDevolucion()
        {


            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");


            IList<UbicacionEntregadoPor> data = new List<UbicacionEntregadoPor>();


            string lsqlInstruccion = string.Format(@" select u.id, u.clave, u.nombre from tblMotivoRegresoMaterial u with(nolock) order by u.clave");
            var registros = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, lsqlInstruccion);
            foreach (System.Data.DataRow row in registros.Rows)
            {


                data.Add(new UbicacionEntregadoPor()
                {
                    Id = (int)row[0],
                    Clave = (int)row[1],
                    Nombre = row[2].ToString(),


                });

            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(data));
        }
        #endregion

        #region  COMISION POR LINEA VENDEDOR

        /// <summary>
        /// Returns one row per line whose level has numeroNivel above 1, with the salesperson's
        /// saved percentage or 0 where none exists.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComisionPorLineaVendedor(int idVendedor)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");


            IList<PorcentajesComisionPorLineaVendedor> data = new List<PorcentajesComisionPorLineaVendedor>();


            // idVendedor is an int, so placing it into the text with string.Format can only insert
            // a number. Both subqueries look up the same (line, salesperson) record, and isnull
            // turns a missing record into 0 for id and percentage.
            string lsqlInstruccion = string.Format(@"
                                  select {0}, niv.id,niv.lineaImpresion, niv.nombre 
                                  ,isnull((select  pclv.id from tblPorcentajesComisionPorLineaVendedor pclv with(nolock) where pclv.idLinea = niv.id and pclv.idVendedor = {0} ),0) idPorcentaje
                                  ,isnull((select  pclv.porcentaje from tblPorcentajesComisionPorLineaVendedor pclv with(nolock) where pclv.idLinea = niv.id and pclv.idVendedor = {0} ),0) porcentaje
                                  from tblLineas lin with(nolock) 
                                  inner join tblNiveles niv with(nolock) on niv.id = lin.idNivel
                                  where niv.numeroNivel > 1 order by niv.lineaImpresion", idVendedor);

            DataTable dataRegistroConsulta = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, lsqlInstruccion);
            foreach (DataRow row in dataRegistroConsulta.Rows)
            {


                data.Add(new PorcentajesComisionPorLineaVendedor()
                {
                    Id = (int)row[4],
                    Clave = (int)row[4],
                    Nombre = row[2].ToString(),
                    IdVendedor = (int)row[0],
                    IdLinea = (int)row[1],
                    NombreLinea = row[3].ToString(),
                    LineaImpresion = row[2].ToString(),
                    Porcentaje = (decimal)row[5],

                });


            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(data));


        }


        /// <summary>
        /// Lists users flagged esVendedor = 1, ordered by key, as JSON with Id, Clave and Nombre.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeVendedores()
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");


            IList<UsuarioDTO> data = new List<UsuarioDTO>();


            string lsqlInstruccion = string.Format(@"
                                  select id,clave,nombre 
                                  from tblUsuarios usu with(nolock)  
                                  where usu.esVendedor = 1  order by usu.clave");

            DataTable dataRegistroConsulta = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, lsqlInstruccion);
            foreach (DataRow row in dataRegistroConsulta.Rows)
            {
                data.Add(new UsuarioDTO()
                {

                    Id = (int)row[0],
                    Clave = (int)row[1],
                    Nombre = row[2].ToString(),


                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(data));


        }

        /*METODO para Guardar la interfaz de Porcentajes Comision Por linea Vendedor*/
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarPorcentajePorLinea(string jsonListaPorcentajes)
        {

            // Records are written through the percentages service, not with SQL text.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosPorcentajesComisionPorLineaVendedor serviciosPorcentajesComisionPorLineaVendedor = (IServiciosPorcentajesComisionPorLineaVendedor)contexto.GetObject("ServiciosPorcentajesComisionPorLineaVendedor");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());


            // Expects a JSON array of PorcentajesComisionPorLineaVendedor objects, in the shape
            // ObtenerComisionPorLineaVendedor returns.
            List<PorcentajesComisionPorLineaVendedor> lPorcentajesComisionPorLineaVendedor = (List<PorcentajesComisionPorLineaVendedor>)JsonManager.ConvertJsonToObject(typeof(List<PorcentajesComisionPorLineaVendedor>), jsonListaPorcentajes);

            List<PorcentajesComisionPorLineaVendedor> lPorcentajesComisionPorLineaVendedorguardados = new List<PorcentajesComisionPorLineaVendedor>();

            foreach (PorcentajesComisionPorLineaVendedor porcentaje in lPorcentajesComisionPorLineaVendedor)
            {
                // Id 0 marks a line without a saved record (see the isnull in
                // ObtenerComisionPorLineaVendedor), so it is inserted; any other Id updates the
                // existing record.
                if (porcentaje.Id == 0)
                {
                    lPorcentajesComisionPorLineaVendedorguardados.Add(serviciosPorcentajesComisionPorLineaVendedor.Save(porcentaje));
                }
                else
                {

                    lPorcentajesComisionPorLineaVendedorguardados.Add(serviciosPorcentajesComisionPorLineaVendedor.Update(porcentaje));

                }
            }


            // The saved list is placed as JSON text inside a single-quoted message value of the
            // reply.
            return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(lPorcentajesComisionPorLineaVendedorguardados) + "'}");


        }

        /// <summary>
        /// Sets the percentage for every salesperson on all lines whose print line starts with
        /// lineaImpresaion.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarCambioComisionPorLineaVendedor(string lineaImpresaion, string porcentaje)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());

            IList<UsuarioDTO> data = new List<UsuarioDTO>();

            // The prefix test compares the first LEN('{0}') characters of lineaImpresion with the
            // value, so "01" matches "0102" and "01" but not "1001". Only existing percentage
            // records change; no records are created.
            string lsqlInstruccion = string.Format(@"update pclv set porcentaje = {1}
                                      from tblPorcentajesComisionPorLineaVendedor pclv with(nolock)
                                      inner join tblNiveles niv with(nolock) on niv.id = pclv.idLinea
                                      inner join tblLineas lin with(nolock) on lin.idnivel = niv.id
                                      inner join tblusuarios ven with(nolock) on ven.id = pclv.idVendedor
                                      where '{0}' = SUBSTRING(niv.lineaImpresion,1,LEN('{0}')) ", EscaparValorSql(lineaImpresaion), FiltrarValorNumericoSql(porcentaje));

            serviciosBaseDatos.EjecutarAccionTablaPorQuery(transaccion, lsqlInstruccion);

            // The reply is always the JSON string "0".
            return new JsonDataResult(JsonManager.ConvertObjectToJSON("0"));



        }

        /// <summary>
        /// Writes the saved percentages to a new .xls file and returns only its file name;
        /// idVendedor 0 exports all salespeople.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarExportacionGlobalPorcentajePorLineaVendedor(int idVendedor=0)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            IList<UsuarioDTO> data = new List<UsuarioDTO>();
            IServiciosVenta serviciosVenta = (IServiciosVenta)contexto.GetObject("ServiciosVenta");
            // The export folder sits under the application base directory and is created on first
            // use.
            String lFolderPDF = System.AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelComisionVentas";

            if (!Directory.Exists(lFolderPDF))
            {
                Directory.CreateDirectory(lFolderPDF);
            }
            // DateTime.Now.Ticks in the name gives each export its own file; the existence check
            // below removes a file that already has the same name.
            string nombreArchivoPDF = "ComisonPorcentajeLineaVendedor_" + DateTime.Now.Ticks.ToString() + ".xls";

            lFolderPDF = lFolderPDF + "\\" + nombreArchivoPDF;

            if (System.IO.File.Exists(lFolderPDF))
            {
                System.IO.File.Delete(lFolderPDF);
            }
            // With idVendedor 0 no where clause is added; otherwise only that salesperson's rows
            // are kept. Rows are sorted by salesperson key and then print line.
            string lsqlInstruccion = string.Format(@"select ven.clave, ven.nombre, niv.lineaImpresion, niv.nombre, porcentaje from tblPorcentajesComisionPorLineaVendedor pclv with(nolock) 
                                    inner join tblNiveles niv with(nolock) on niv.id = pclv.idLinea
                                    inner join tblLineas lin with(nolock) on lin.idnivel = niv.id
                                    left join tblusuarios ven with(nolock) on ven.id = pclv.idVendedor " + (idVendedor==0?"  ":"  where ven.id = "  + idVendedor.ToString()) + " order by ven.clave,niv.lineaImpresion ");

            DataTable dataRegistroConsulta = serviciosBaseDatos.ObtenerDataTable(transaccion, lsqlInstruccion);


            Bytescout.XLS.XLSDocument workbook = new Bytescout.XLS.XLSDocument();
            // Row 0 holds the five column headers and gets ComprasController.AsignaFormatoCelda
            // applied to each cell.
            Bytescout.XLS.Worksheet worksheet = workbook.WorkBook.Worksheets.Add("PorcentajesComision");
            ComprasController.AsignaFormatoCelda(worksheet, 0, 0);
            ComprasController.AsignaFormatoCelda(worksheet, 0, 1);
            ComprasController.AsignaFormatoCelda(worksheet, 0, 2);
            ComprasController.AsignaFormatoCelda(worksheet, 0, 3);
            ComprasController.AsignaFormatoCelda(worksheet, 0, 4);
            worksheet.Columns[0].Width = 50;
            worksheet.Columns[1].Width = 250;
            worksheet.Columns[2].Width = 100;
            worksheet.Columns[3].Width = 250;
            worksheet.Columns[4].Width = 100;
            worksheet.Cell(0, 0).Value = "Vendedor";
            worksheet.Cell(0, 1).Value = "Nombre Vendedor";
            worksheet.Cell(0, 2).Value = "Linea";
            worksheet.Cell(0, 3).Value = "Nombre Linea";
            worksheet.Cell(0, 4).Value = "Porcentaje";
            // Data starts at row 1, below the headers, one sheet row per query row. Every value is
            // written as text, and the percentage column is right-aligned.
            int i = 1;
            foreach (DataRow dataRow in dataRegistroConsulta.Rows)
            {
                worksheet.Cell(i, 0).Value = dataRow[0].ToString();
                worksheet.Cell(i, 1).Value = dataRow[1].ToString();
                worksheet.Cell(i, 2).Value = dataRow[2].ToString();
                worksheet.Cell(i, 3).Value = dataRow[3].ToString();
                worksheet.Cell(i, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(i, 4).Value = dataRow[4].ToString();
                i++;
            }

            // The workbook is saved before Dispose, so the file is complete when the name is
            // returned.
            workbook.SaveAs(lFolderPDF);
            workbook.Dispose();

            return new JsonDataResult(nombreArchivoPDF);



        }



        /// <summary>
        /// Saves the raw request body as a file named archivo in an ArchivosExcelComisionVentas
        /// folder for the given company, under the session database's folder.
        /// </summary>
        [SessionPerRequestFilter]
      
        public ActionResult ArchivosExcelComisionVentas(String idEmpresa, String archivo)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            BaseDatos ecoBaseDatos = serviciosBaseDatos.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            PathSettings settings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            // Relative path RutaRaiz + database id + company + ArchivosExcelComisionVentas;
            // SystemUrl is put in front of it below to form the full path.
            string carpetaFirmas = settings.RutaRaiz + this.sm.idBaseDatos + @"\" + idEmpresa + @"\ArchivosExcelComisionVentas\";
            string intento = "";
            try
            {
                string carpeta = settings.SystemUrl;
                // With an empty archivo nothing is written and the action still replies success.
                if (!(string.IsNullOrEmpty(archivo)))
                {
                    string carpetaBaseDatos = carpeta + settings.RutaRaiz + this.sm.idBaseDatos + @"\";
                    // Two checks: the company folder must lie within this database's folder, and
                    // the final file must lie within the company folder. A company id or file name
                    // holding ".." segments that climb out fails and leads to the
                    // ArgumentException.
                    if (!RutaDentroDeCarpeta(carpeta + carpetaFirmas, carpetaBaseDatos) ||
                        !RutaDentroDeCarpeta(carpeta + carpetaFirmas + archivo, carpeta + carpetaFirmas))
                    {
                        throw new ArgumentException("Ruta de archivo no valida.");
                    }

                    // The folder is created only after both checks pass.
                    if (!Directory.Exists(carpeta + carpetaFirmas))
                    {
                        Directory.CreateDirectory(carpeta + carpetaFirmas);
                    }

                    intento = carpeta + carpetaFirmas + archivo;

                    // File.Create overwrites a file of the same name. The body is copied in
                    // 4096-byte blocks until Read returns 0.
                    using (System.IO.FileStream archivoFirma = System.IO.File.Create(intento))
                    {
                        var buffer = new byte[4096];
                        int leidos;
                        while ((leidos = HttpContext.Request.InputStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            archivoFirma.Write(buffer, 0, leidos);
                        }
                    }
                  
                }
                return new JsonDataResult("{success:true}");

            }
            catch (Exception ex)
            {
                // Logs under a logger named after the request URL, rolls back the current
                // transaction, and rethrows with the attempted path. That path is still empty when
                // the failure happened before it was set.
                log4net.LogManager.GetLogger(Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                throw new Exception("Error al Grabar la Imagen en : " + intento);
            }



        }

        /// <summary>
        /// Returns true when ruta, once resolved, is carpetaBase itself or lies inside it. Case is
        /// ignored and relative segments are resolved first.
        /// </summary>
        private static bool RutaDentroDeCarpeta(string ruta, string carpetaBase)
        {
            // GetFullPath resolves ".." and "." on both sides, so "D:\r\5\..\6\x" becomes
            // "D:\r\6\x" and fails against base "D:\r\5\".
            string baseCompleta = Path.GetFullPath(carpetaBase);
            // The trailing separator keeps a sibling like "D:\r\50" from counting as inside
            // "D:\r\5".
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseCompleta += Path.DirectorySeparatorChar;
            }
            string rutaCompleta = Path.GetFullPath(ruta);
            // Covers a ruta that names the base folder without its trailing separator: "D:\r\5"
            // plus separator equals "D:\r\5\", so it counts as inside.
            if (!rutaCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()) &&
                string.Equals(rutaCompleta + Path.DirectorySeparatorChar, baseCompleta, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return rutaCompleta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }


        #endregion
    }
}
