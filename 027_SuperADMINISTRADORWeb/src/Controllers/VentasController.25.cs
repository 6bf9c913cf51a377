/*
 * Builds printable report data for several sales reports. Each action splits a pipe-delimited
 * parameter string and queries the database, either through a cheque service that takes an HQL
 * string or through a database service that runs raw SQL, both resolved by name from the Spring
 * context. It then stores a ParametrosReporteDTO and the result list in session under
 * "ImpresionParametros" and "ImpresionListObject". Every action uses those same two session keys,
 * so each call overwrites whatever the previous report stored. The caller learns the outcome only
 * from the JSON text "{success:true}" or "{success:false}".
 */
namespace SuperADMINISTRADOR.Web.Controllers
{
    using System;
    using System.Linq;
    using System.Text;
    using NHibernate.Criterion;
    using System.Web.UI;
    using System.Web.Mvc;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using SuperADMINISTRADOR.Core;
    using VelleLio.Base.View;
    using VelleLio.Base.Data;
    using VelleLio.Base.ActionFilters;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using Spring.Context.Support;
    using Spring.Context;
    using System.Transactions;
    using ClosedXML.Excel;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;

    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Expects nine pipe-separated fields in this order: titulo, fechaInicio, fechaFin,
        /// tipoReporte, hqlFiltro, chequePosfechadoFiltro, titulosReporte, rango, estatus. This
        /// action has no try/catch, so a short string (IndexOutOfRangeException) or a non-numeric
        /// tipoReporte (FormatException) propagates to the caller instead of producing
        /// "{success:false}".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosChequesPosfechados(string parametros)
        {
            IApplicationContext ctxSpring = ContextRegistry.GetContext();
            IServiciosChequePosfechado servicioContext = (IServiciosChequePosfechado)ctxSpring.GetObject("ServiciosChequePosfechado");

            // Split keeps empty entries. For example, "T|d1|d2|1||0|Sub|R|0" yields nine fields
            // with an empty hqlFiltro, so that filter is skipped later.
            string[] arrayParametros = parametros.Split('|');
            string titulo = arrayParametros[0];
            string fechaInicio = arrayParametros[1];
            string fechaFin = arrayParametros[2];
            int tipoReporte = int.Parse(arrayParametros[3]);
            string hqlFiltro = arrayParametros[4];
            string chequePosfechadoFiltro = arrayParametros[5];
            string titulosReporte = arrayParametros[6];
            string rango = arrayParametros[7];
            string estatus = arrayParametros[8];

            StringBuilder hql = new StringBuilder();
            ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();
            // Users whose id is greater than 1 are limited to the companies and branches returned
            // by ObtenerSucursalesAsignadas. Id 1 or lower sees every branch.
            if (Convert.ToInt32(sm.idUsuario) > 1)
            {
                ChequePosfechado chequePosfechado = new ChequePosfechado();
                IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctxSpring.GetObject("ServiciosUsuario");
                IList<SucursalDTO> sucursalesAsignadas = servicioUsuario.ObtenerSucursalesAsignadas(Convert.ToInt32(sm.idUsuario));
                // The "where" test ignores case and chooses the joining word. With an empty filter
                // and assigned branches (empresa 1, sucursal 3) and (empresa 1, sucursal 4),
                // hqlFiltro becomes " where s.Empresa.Id in (1,1) and s.Sucursal.Id in (3,4) ".
                // The Replace step further down removes the lowercase "where" so the text can
                // follow the fixed where clause.
                hqlFiltro = hqlFiltro + (hqlFiltro.ToLower().Contains("where") ? " and " : " where ") + string.Format("s.Empresa.Id in ({0}) and s.Sucursal.Id in ({1}) ", string.Join(",", sucursalesAsignadas.Select(f => f.Empresa.Id).ToArray()), string.Join(",", sucursalesAsignadas.Select(f => f.Id).ToArray()));
            }

            // The projection lists twenty values: cheque header fields from s, followed by invoice
            // fields from each row of s.Detalle. A cheque with several detail rows therefore
            // appears once per detail row.
            hql.Append("select s.Empresa.Clave,");
            hql.Append("s.Sucursal.Clave,");
            hql.Append("s.Empresa.Nombre,");
            hql.Append("s.Sucursal.Nombre,");
            hql.Append("s.Tipo.Clave,");
            hql.Append("s.Tipo.Nombre,");
            hql.Append("s.Banco.Clave,");
            hql.Append("s.Banco.Nombre,");
            hql.Append("s.Cliente.Clave,");
            hql.Append("s.Cliente.Nombre,");
            hql.Append("s.Folio,");
            hql.Append("s.NumeroCheque,");
            hql.Append("s.ImporteCheque,");
            hql.Append("s.FechaAplicaCheque,");
            hql.Append("det.Serie,");
            hql.Append("det.Folio,");
            hql.Append("det.FechaEmision,");
            hql.Append("det.ImporteOriginalFactura,");
            hql.Append("det.Abonar, ");
            hql.Append("det.SaldoFactura ");
            // Style 112 turns FechaAplicaCheque into an eight-digit year-month-day string.
            // fechaInicio and fechaFin must use the same form for the text BETWEEN to compare
            // chronologically, and both ends are inclusive.
            hql.Append(string.Format(" from ChequePosfechado s inner join s.Detalle det where convert(varchar,s.FechaAplicaCheque,112) between '{0}' and '{1}' ", fechaInicio, fechaFin));

            // An empty value or a value of 0 or less leaves the cheque type unfiltered. A
            // non-numeric value throws from int.Parse.
            if (!string.IsNullOrEmpty(chequePosfechadoFiltro))
            {
                if (int.Parse(chequePosfechadoFiltro) > 0)
                {
                    hql.Append(string.Format(" and (s.Tipo.Id = {0}) ", chequePosfechadoFiltro));
                }
            }

            // Status follows the same rule as the type filter: an empty value or 0 means every
            // status.
            if (!string.IsNullOrEmpty(estatus))
            {
                if (int.Parse(estatus) > 0)
                {
                    hql.Append(string.Format(" and (s.Estatus.Id = {0}) ", estatus));
                }
            }

            // The replace only matches lowercase "where". An uppercase "WHERE" written by the
            // caller stays in the text, but a where that came from the branch restriction above is
            // always lowercase.
            if (!string.IsNullOrEmpty(hqlFiltro.Trim()))
            {
                hql.Append(" and " + hqlFiltro.Replace("where", ""));
            }

            // The printed title is the main title, a space, then the subtitle text from the
            // seventh field.
            parametrosReporteDTO.Titulo = titulo + " " + titulosReporte;
            parametrosReporteDTO.TipoReporte = "true";
            parametrosReporteDTO.Entidad = "VerificadorChequePosfechado";
            parametrosReporteDTO.Reporte = "VerificadorChequePosfechado";
            // Hql is left empty because the rows are already fetched here. The report variant and
            // range travel in ExtraParams as "rango|tipoReporte", for example "R|2".
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "";
            parametrosReporteDTO.ExtraParams = string.Format("{0}|{1}", rango, tipoReporte);
            parametrosReporteDTO.NumeroCeros = "";
            parametrosReporteDTO.Seleccion = "";
            parametrosReporteDTO.OcultarEncabezados = false;

            // The assembled HQL string is passed as-is to the cheque service, which returns
            // untyped objects. The grouping below reads properties such as EmpresaClave from them
            // through dynamic.
            IList<object> listaResultados = servicioContext.ObtenerVerificadorChequesPosfechados(hql.ToString());
            
            listaResultados.GroupBy(P => ((dynamic)P).EmpresaClave);
            listaResultados.GroupBy(P => ((dynamic)P).SucursalClave);
            listaResultados.GroupBy(P => ((dynamic)P).TipoClave);
            listaResultados.GroupBy(P => ((dynamic)P).FechaAplicaCheque);
            listaResultados.GroupBy(P => ((dynamic)P).Folio);

            // Report types 1 and 3 share the client-name key. Type 2 adds the bank name before the
            // client name. Any other value adds neither.
            if (tipoReporte == 1 || tipoReporte == 3)
            {
                listaResultados.GroupBy(P => ((dynamic)P).ClienteNombre);
            }
            else if (tipoReporte == 2)
            {
                listaResultados.GroupBy(P => ((dynamic)P).BancoNombre);
                listaResultados.GroupBy(P => ((dynamic)P).ClienteNombre);
            }
            

            // Both values go into session for the print step. A second call overwrites the
            // previous report's entries.
            this.Session.Add("ImpresionParametros", parametrosReporteDTO);
            this.Session.Add("ImpresionListObject", listaResultados);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Expects six pipe-separated fields: titulo, rango, titulosReportes, fechaInicio,
        /// fechaFin, tipoReporte. Any failure in parsing, querying or mapping lands in the catch
        /// below.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosAuditoriaRelacionCFDI(string parametros)
        {
            try
            {
                IApplicationContext ctxSpring = ContextRegistry.GetContext();
                IServiciosBaseDatos bd = (IServiciosBaseDatos)ctxSpring.GetObject("ServiciosBaseDatos");
                string[] arrayParametros = parametros.Split('|');
                string titulo = arrayParametros[0];
                string rango = arrayParametros[1];
                string titulosReportes = arrayParametros[2];
                string fechaInicio = arrayParametros[3];
                string fechaFin = arrayParametros[4];
                int tipoReporte = Int32.Parse(arrayParametros[5]);
                // Report type 2 switches the three relation joins to left joins so documents with
                // no related CFDI survive. Every other type uses inner joins and keeps only
                // documents that have a relation.
                string tipo = " inner ";
                if (tipoReporte == 2)
                {
                    tipo = " left ";
                }

                StringBuilder hql = new StringBuilder();
                ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();
                // Placeholders {0} and {1} are eight-digit year-month-day bounds compared against
                // style 112 text. {2} is appended right after the date condition, so it must be
                // empty or start with "and". {3} is the join kind. Only document kinds whose
                // idEfecto is 1, 2, 3 or 5 with a non-negative total are included. The isnull
                // calls give '' or 0 for relation columns that a left join leaves empty.
                string sql = string.Format(@"
                                            select
                                            emp.clave,
                                            emp.nombre,
                                            suc.clave,
                                            suc.nombre,
                                            tcv.clave,
                                            tcv.nombre,
                                            cli.clave,
                                            cli.nombre,
                                            doc.serie,
                                            doc.Folio,
                                            doc.fechaEmision,
                                            doc.totalComprobante,
                                            doc.fechaCancelacion,
                                            isnull(docRelacion.serie,''),
                                            isnull(docRelacion.folio,0),
                                            isnull(tiporel.clave,''),
                                            isnull(tiporel.nombre,'')
                                            from 
                                            tblDocumentosVentasEmitidos doc with(nolock)
                                            inner join tblEmpresas emp  with(nolock) on emp.id = doc.idEmpresa
                                            inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                            inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                            inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                            {3} join tblDocumentosVentasEmitidosCfdiRelacionado relacion with(nolock) on relacion.uuid = doc.uuid
                                            {3} join tblDocumentosVentasEmitidos docRelacion with(nolock) on docRelacion.id = relacion.idVenta
                                            {3} join tblc_TipoRelacion tiporel with(nolock) on tiporel.id = relacion.idTipoRelacion
                                            where tcv.idEfecto in(1,2,3,5) and doc.totalComprobante >= 0 and (convert(varchar, doc.fechaemision,112) between '{0}' and '{1}') {2}
                                            order by emp.clave, suc.clave, tcv.clave, tcv.nombre, doc.serie, doc.folio asc", fechaInicio, fechaFin, rango, tipo);
                // The query runs on the session's connection string and returns a DataTable whose
                // column positions match the select list above.
                DataTable tabla = bd.ObtenerDataTable(sm.cadenaConexion, sql);
                IList<AuditoriaFacturaRelacionCFDI> listaResultados = new List<AuditoriaFacturaRelacionCFDI>();
                foreach(DataRow fila in tabla.Rows)
                {
                    // In type 2 the relation folio is 0 only when isnull filled it, so skipping
                    // non-zero folios leaves just unrelated documents. For example, a row with
                    // relation folio 120 is dropped and a row with 0 is kept.
                    if (tipoReporte == 2 && (long)fila[14] != 0)
                    {
                        continue;
                    }
                    // The direct casts unbox exactly: claves must arrive as int, folios as bigint,
                    // the total as decimal and the emission date as datetime. Any other column
                    // type throws InvalidCastException, which the catch turns into
                    // "{success:false}". A null cancellation date becomes a null DateTime?.
                    listaResultados.Add(new AuditoriaFacturaRelacionCFDI
                    {
                        ClaveEmpresa = (int)fila[0],
                        NombreEmpresa = fila[1].ToString(),
                        ClaveSucursal = (int)fila[2],
                        NombreSucursal = fila[3].ToString(),
                        ClaveComprobante = (int)fila[4],
                        NombreComprobante = fila[5].ToString(),
                        ClaveCliente = (int)fila[6],
                        NombreCliente = fila[7].ToString(),
                        Serie = fila[8].ToString(),
                        Folio = (long)fila[9],
                        Emision = (DateTime)fila[10],
                        Total = (decimal)fila[11],
                        FechaCancelacion = fila[12] != DBNull.Value ? (DateTime?)fila[12] : null,
                        SerieRelacion = fila[13].ToString(),
                        FolioRelacion = (long)fila[14],
                        ClaveRelacion = fila[15].ToString(),
                        NombreRelacion = fila[16].ToString()
                    });
                }
                this.Session.Add("ImpresionParametros", parametrosReporteDTO);
                this.Session.Add("ImpresionListObject", listaResultados);

                // This report sets no ExtraParams, unlike the cheque report. The title is combined
                // the same way as there.
                parametrosReporteDTO.Titulo = titulo + " " + titulosReportes;
                parametrosReporteDTO.TipoReporte = "true";
                parametrosReporteDTO.Entidad = "RelacionesSATCfdi";
                parametrosReporteDTO.Reporte = "RelacionesSATCfdi";
                parametrosReporteDTO.Hql = "";
                parametrosReporteDTO.IsTotalesDetalles = "";
                parametrosReporteDTO.NombrePantalla = "";
                parametrosReporteDTO.NumeroCeros = "";
                parametrosReporteDTO.Seleccion = "";
                parametrosReporteDTO.OcultarEncabezados = false;
                

                return new JsonDataResult("{success:true}");
            }
            catch
            {
                // Any exception rolls back the current database's transaction and returns
                // "{success:false}" with no detail. Session entries added before the failure point
                // remain.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Expects three pipe-separated fields: titulo, condiciones and orden. A non-numeric orden
        /// throws inside the try and yields "{success:false}".
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosClientesVendedores(string parametros)
        {
            try
            {
                IApplicationContext ctxSpring = ContextRegistry.GetContext();
                IServiciosBaseDatos bd = (IServiciosBaseDatos)ctxSpring.GetObject("ServiciosBaseDatos");
                string[] arrayParametros = parametros.Split('|');
                string titulo = arrayParametros[0];
                string condiciones = arrayParametros[1];
                int orden = int.Parse(arrayParametros[2]);

                StringBuilder hql = new StringBuilder();
                ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();

                // condiciones is pasted after the fixed filters, so it must be empty or start with
                // "and". Clients with a baja value or an empty name are excluded, and the group by
                // collapses duplicate seller-client pairs. An orden of 1 sorts by claves; any
                // other number sorts by names.
                string sql = string.Format(@"
                                        select 
                                        ven.clave, 
                                        ven.nombre, 
                                        cli.clave, 
                                        cli.nombre
                                        from tblClientes cli with(nolock) inner join tblUsuarios ven with(nolock) 
                                        on ven.id = cli.idVendedorAsignado
                                        where cli.baja is null and cli.nombre != '' {0}
                                        group by ven.clave, ven.nombre, cli.clave, cli.nombre
                                        order by {1} ", condiciones, orden == 1 ? "ven.clave, cli.clave": "ven.nombre, cli.nombre");
                // The vendor is the user referenced by the client's idVendedorAsignado, so clients
                // without an assigned vendor are dropped by the inner join.
                DataTable tabla = bd.ObtenerDataTable(sm.cadenaConexion, sql);
                IList<ClienteVendedor> listaResultados = new List<ClienteVendedor>();
                // Claves are unboxed directly as int, so the clave columns of both tables must be
                // int for the mapping to succeed.
                foreach (DataRow fila in tabla.Rows)
                {
                    listaResultados.Add(new ClienteVendedor
                    {
                        ClaveVendedor = (int)fila[0],
                        NombreVendedor = fila[1].ToString(),
                        ClaveCliente = (int)fila[2],
                        NombreCliente = fila[3].ToString()
                    });
                }
                this.Session.Add("ImpresionParametros", parametrosReporteDTO);
                this.Session.Add("ImpresionListObject", listaResultados);

                // This report uses only the main title, with no subtitle appended.
                parametrosReporteDTO.Titulo = titulo;
                parametrosReporteDTO.TipoReporte = "true";
                parametrosReporteDTO.Entidad = "ClientesVendedores";
                parametrosReporteDTO.Reporte = "ClientesVendedores";
                parametrosReporteDTO.Hql = "";
                parametrosReporteDTO.IsTotalesDetalles = "";
                parametrosReporteDTO.NombrePantalla = "";
                parametrosReporteDTO.NumeroCeros = "";
                parametrosReporteDTO.Seleccion = "";
                parametrosReporteDTO.OcultarEncabezados = false;

                return new JsonDataResult("{success:true}");
            }
            catch
            {
                // On failure the transaction on the current database is rolled back and the client
                // receives "{success:false}".
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Expects five pipe-separated fields: titulo, rango, titulosReportes, fechaInicio,
        /// fechaFin. Unlike the other catch blocks, this one runs under the per-request session
        /// filter rather than TransaccionSinBloqueos.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosAuditoriaDescuentos(string parametros)
        {
            try
            {
                IApplicationContext ctxSpring = ContextRegistry.GetContext();
                IServiciosBaseDatos bd = (IServiciosBaseDatos)ctxSpring.GetObject("ServiciosBaseDatos");
                string[] arrayParametros = parametros.Split('|');
                string titulo = arrayParametros[0];
                string rango = arrayParametros[1];
                string titulosReportes = arrayParametros[2];
                string fechaInicio = arrayParametros[3];
                string fechaFin = arrayParametros[4];
                string rangoFecha = "";

                StringBuilder hql = new StringBuilder();
                ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();

                // Reads the discount log, joining tblUsuarios twice: once for the user who made
                // the change and once for the user who authorized it. Every join is inner, so a
                // log row whose company, branch, users, client or article is missing is left out.
                // {2} follows the date condition and must be empty or begin with "and".
                string sql = string.Format(@"
                              select 
                              emp.clave,
                              emp.nombre,
                              suc.clave,
                              suc.nombre,
                              tcv.clave,
                              tcv.nombre,
                              uel.clave,
                              uel.nombre,
                              uau.clave,
                              uau.nombre,
                              isnull(bd.serie,''), 
                              bd.folio,
                              cli.clave, 
                              cli.nombre, 
                              bd.fecha,
                              art.clave, 
                              art.nombre,
                              bd.precioAnterior, 
                              bd.diferencia,
                              bd.precioNuevo
                              from tblBitacoraControlDescuento bd with(nolock)
                              inner join tblEmpresas emp with(nolock) on emp.id = bd.idEmpresa
                              inner join tblSucursales suc with(nolock) on suc.id = bd.idSucursal
                              inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = bd.idTipoComprobante
                              inner join tblUsuarios uel with(nolock) on uel.id = bd.idUsuarioElabora
                              inner join tblUsuarios uau with(nolock) on uau.id = bd.idUsuarioAutoriza
                              inner join tblClientes cli with(nolock) on cli.id = bd.idCliente
                              inner join tblarticulos art with(nolock) on art.id = bd.idArticulo
                              where convert(varchar, bd.fecha,112) between '{0}' and '{1}' {2}
                              order by emp.clave, suc.clave, uel.clave, uau.clave, bd.fecha, bd.serie, bd.folio", fechaInicio, fechaFin, rango);
                // Rows arrive ordered by company, branch, both users, date, serie and folio. The
                // mapping keeps that order in the list.
                DataTable tabla = bd.ObtenerDataTable(sm.cadenaConexion, sql);
                IList<BitacoraControlDescuentoImprimir> listaResultados = new List<BitacoraControlDescuentoImprimir>();
                foreach (DataRow fila in tabla.Rows)
                {
                    // Claves are parsed from their text with int.Parse, so any integer column type
                    // works. Folio, fecha and the three prices are unboxed directly and must be
                    // bigint, datetime and decimal. The article clave is kept as a string.
                    listaResultados.Add(new BitacoraControlDescuentoImprimir
                    {
                        Empresa = new EmpresaDTO
                        {
                            Clave = int.Parse(fila[0].ToString()),
                            Nombre = fila[1].ToString()
                        },
                        Sucursal = new SucursalDTO
                        {
                            Clave = int.Parse(fila[2].ToString()),
                            Nombre = fila[3].ToString()
                        },
                        TipoComprobante = new TipoComprobanteVentaDTO
                        {
                            Clave = int.Parse(fila[4].ToString()),
                            Nombre = fila[5].ToString()
                        },
                        UsuarioElabora = new UsuarioDTO
                        {
                            Clave = int.Parse(fila[6].ToString()),
                            Nombre = fila[7].ToString()
                        },
                        UsuarioAutoriza = new UsuarioDTO
                        {
                            Clave = int.Parse(fila[8].ToString()),
                            Nombre = fila[9].ToString()
                        },
                        Serie = fila[10].ToString(),
                        Folio = (long)fila[11],
                        Cliente = new ClienteDTO
                        {
                            Clave = int.Parse(fila[12].ToString()),
                            Nombre = fila[13].ToString()
                        },
                        Fecha = (DateTime)fila[14],
                        Articulo = new ArticuloDTO
                        {
                            Clave = fila[15].ToString(),
                            Nombre = fila[16].ToString()
                        },
                        PrecioAnterior = (decimal)fila[17],
                        Diferencia = (decimal)fila[18],
                        PrecioNuevo = (decimal)fila[19]
                    });
                }
                // The result list stored here holds one BitacoraControlDescuentoImprimir per log
                // row, each with nested DTOs carrying only Clave and Nombre.
                this.Session.Add("ImpresionParametros", parametrosReporteDTO);
                this.Session.Add("ImpresionListObject", listaResultados);

                // The title is the main title followed by the subtitle, separated by a space, as
                // in the CFDI report.
                parametrosReporteDTO.Titulo = titulo + " " + titulosReportes;
                parametrosReporteDTO.TipoReporte = "true";
                parametrosReporteDTO.Entidad = "AuditoriaDescuentosVentas";
                parametrosReporteDTO.Reporte = "AuditoriaDescuentosVentas";
                parametrosReporteDTO.Hql = "";
                parametrosReporteDTO.IsTotalesDetalles = "";
                parametrosReporteDTO.NombrePantalla = "";
                parametrosReporteDTO.NumeroCeros = "";
                parametrosReporteDTO.Seleccion = "";
                parametrosReporteDTO.OcultarEncabezados = false;

                return new JsonDataResult("{success:true}");
            }
            catch
            {
                // Any failure, including a cast mismatch in the mapping, rolls back the current
                // database transaction and answers "{success:false}".
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }
        }
    }
}
