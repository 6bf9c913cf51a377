/*
 * Exposes save, update, delete and lookup of ComisionCompraVenta entities, and builds the data for
 * two commission reports and a pending-invoice list. The entity graph is persisted through the
 * injected DAO. Reports and bulk deletes run raw SQL, either read from script files under
 * Scripts\Ventas or built inline, through the ServiciosBaseDatos service taken from the Spring
 * context. That SQL runs inside the transaction NHibernateHelper holds for the session's database.
 * The report methods return nothing; they fill a ParametrosReporteDTO and store it in the HTTP
 * session under ImpresionParametros. Save and Update first check company access from the session,
 * then number the child rows and link them to their parents before passing the graph to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using Spring.Context;
using Spring.Context.Support;

using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Base.Utils;

using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Servicios que se utilizan en la entidad [ComisionCompraVenta], que expone a la UI:<br></br>
    /// Guardar
    /// Consultar
    /// Modificar
    /// Eliminar
    /// </summary>
    public class ServiciosComisionCompraVenta : ServiciosBarraBotones<ComisionCompraVenta, int>, IServiciosComisionCompraVenta
    {
        /// <summary>
        /// Data access object for the entity; the same instance is handed to the base class, and
        /// the CRUD methods here call it directly.
        /// </summary>
        private readonly IComisionCompraVentaDAO _DAO;

        /// <summary>
        /// Supplies currentDataBase, the key every raw-SQL method uses to get the open
        /// SqlTransaction, so its queries run in the same transaction as the DAO work.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new SessionManager();

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">interface del DAO</param>
        public ServiciosComisionCompraVenta(IComisionCompraVentaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Este método imprime el Reporte de Comisiones de Ventas
        /// </summary>
        /// <param name="parametros">Filtros a aplicar en el reporte</param>
        public void Imprimir(rptCompraVentaUI parametros)
        {
            // Report settings; Entidad selects the report definition and ListObject, filled at the
            // end, carries the rows.
            ParametrosReporteDTO pr = new ParametrosReporteDTO();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            IList<ComisionCompraVentaDetalleArticulo> listaDetalle = new List<ComisionCompraVentaDetalleArticulo>();

            pr.Titulo = "";
            pr.TipoReporte = "true";
            pr.Entidad = "rptComisionCompraVenta";
            pr.Hql = "";
            pr.OcultarEncabezados = false;
            pr.IsTotalesDetalles = "1";
            pr.NombrePantalla = "";
            pr.NumeroCeros = "";
            // The filter object travels with the report parameters, serialized as JSON.
            pr.Seleccion = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(parametros, null);
            pr.Rango = "";

            string sWhere = "";
            // StrWhere must not be null, since ToLower is called on it. The whole text is
            // lowercased and every "where" becomes "and", so "WHERE x = 1" turns into "and x = 1"
            // and can follow the script's own conditions. If no "where" appears, sWhere stays
            // empty and no extra filter is applied.
            if (parametros.StrWhere.ToLower().Contains("where"))
            {
                sWhere = parametros.StrWhere.ToLower().Replace("where", "and");
            }

            string rutaScripts = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\ComisionesCompraVentaImpresion.sql";
            string sql = Tools.LeerArchivo(rutaScripts);
            // @@Id and @@Where are text placeholders in the script, replaced by plain string
            // substitution before the query runs.
            sql = sql.Replace("@@Id", parametros.IdCompraVenta.ToString());
            sql = sql.Replace("@@Where", sWhere);

            DataTable dt = servicioBD.ObtenerDataTable(currentTransaction, sql);

            // Columns are read by position starting at index 1, so the column order of
            // ComisionesCompraVentaImpresion.sql must match these indexes. A DBNull in any
            // converted column other than 27 makes Convert throw InvalidCastException.
            foreach (DataRow row in dt.Rows)
            {
                DateTime? fRepartoDate = null;
                // Column 27 is the only nullable one handled here: DBNull leaves Fecha null
                // instead of failing the conversion.
                if (row[27].GetType() != typeof(DBNull)) { fRepartoDate = Convert.ToDateTime(row[27]); }

                // Nombre joins the text of column 21 with the dates from columns 22 and 23 in
                // dd/MM/yyyy form, as "<name>, del <start> al <end>".
                ComisionCompraVentaDetalleArticulo unDTO = new ComisionCompraVentaDetalleArticulo
                {
                    EmpresaId = Convert.ToInt32(row[1]),
                    EmpresaClave = Convert.ToInt32(row[2]),
                    EmpresaNombre = row[3].ToString(),
                    SucursalId = Convert.ToInt32(row[4]),
                    SucursalClave = Convert.ToInt32(row[5]),
                    SucursalNombre = row[6].ToString(),
                    ComisionId = Convert.ToInt32(row[7]),
                    ComisionClave = Convert.ToInt32(row[8]),
                    ComisionNombre = row[9].ToString(),
                    Comprobante = row[10].ToString(),
                    Articulo = row[11].ToString(),
                    ClienteProveedor = row[12].ToString(),
                    ComprobanteVentaCantidad = Convert.ToDecimal(row[13]),
                    ComprobanteVentaPrecio = Convert.ToDecimal(row[14]),
                    ComprobanteCompraCantidad = Convert.ToDecimal(row[15]),
                    ComprobanteCompraCosto = Convert.ToDecimal(row[16]),
                    idComisionDetalle = Convert.ToInt64(row[17]),
                    VendedorId = Convert.ToInt32(row[18]),
                    VendedorClave = Convert.ToInt32(row[19]),
                    VendedorNombre = row[20].ToString(),
                    Nombre = String.Format("{0}, del {1} al {2}", row[21].ToString(), Convert.ToDateTime(row[22]).ToString("dd/MM/yyyy"), Convert.ToDateTime(row[23]).ToString("dd/MM/yyyy")),
                    ClienteId = Convert.ToInt32(row[24]),
                    ClienteClave = Convert.ToInt32(row[25]),
                    ClienteNombre = row[26].ToString(),
                    ProveedorId = Convert.ToInt32(row[24]),
                    ProveedorClave = Convert.ToInt32(row[25]),
                    ProveedorNombre = row[26].ToString(),
                    Fecha = fRepartoDate
                };

                listaDetalle.Add(unDTO);
            }

            pr.ListObject = listaDetalle;
            // The method returns nothing, so this session entry, which replaces any earlier one
            // under the same key, is its only output.
            HttpContext.Current.Session["ImpresionParametros"] = pr;
        }

        /// <summary>
        /// Este método obtiene las facturas pendientes de comisión de una empresa y sucursal en un periodo
        /// </summary>
        /// <param name="idEmpresa">Empresa de las facturas</param>
        /// <param name="idSucursal">Sucursal de las facturas</param>
        /// <param name="fechaInicio">Fecha inicial del periodo</param>
        /// <param name="fechaFin">Fecha final del periodo</param>
        /// <param name="ids">Ids de comprobantes a excluir, separados por coma</param>
        public List<ComisionCompraVentaComprobante> ObtenerFacturasPendientes(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin, string ids)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            List<ComisionCompraVentaComprobante> lista = new List<ComisionCompraVentaComprobante>();


            string filtroIds = "";
            // ids is a comma-separated list; each piece is trimmed and kept only if it parses as a
            // long. For example, "12, abc,15" yields "12,15" and the filter "and v.id not in
            // (12,15)". If no piece survives, no exclusion filter is added.
            if (!string.IsNullOrEmpty(ids))
            {
                long idValido;
                string idsValidos = String.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => long.TryParse(x, out idValido)).ToArray());
                if (!string.IsNullOrEmpty(idsValidos))
                {
                    filtroIds = "and v.id not in (" + idsValidos + ")";
                }
            }
            string filtroIdsComprobante = "";
            // The voucher key list is fixed to "30", so the check below always passes and the
            // query is always limited to tcv.clave in (30).
            string filtroClavesComprobantes = "30";
            if (!string.IsNullOrEmpty(filtroClavesComprobantes))
            {
                filtroIdsComprobante = "and tcv.clave in (" + filtroClavesComprobantes + ")";
            }
            string rutaScripts = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\ComisionesCompraVentaFacturas.sql";
            string sql = Tools.LeerArchivo(rutaScripts);
            sql = sql.Replace("@@IdEmpresa", idEmpresa.ToString());
            sql = sql.Replace("@@IdSucursal", idSucursal.ToString());
            // Dates are substituted as text with single quotes doubled, and a null date becomes an
            // empty string. Their format is whatever the caller sent.
            sql = sql.Replace("@@FechaInicio", (fechaInicio ?? "").Replace("'", "''"));
            sql = sql.Replace("@@FechaFin", (fechaFin ?? "").Replace("'", "''"));
            sql = sql.Replace("@@FiltroComprobante", filtroIdsComprobante);
            sql = sql.Replace("@@FiltroIds", filtroIds);

            DataTable dt = servicioBD.ObtenerDataTable(currentTransaction, sql);

            // Columns 0 and 5 are not read; the others map by position to the output of
            // ComisionesCompraVentaFacturas.sql.
            foreach (DataRow row in dt.Rows)
            {
                ComisionCompraVentaComprobante unDTO = new ComisionCompraVentaComprobante
                {
                    IdComprobante = Convert.ToInt64(row[1]),
                    Serie = row[2].ToString(),
                    Folio = Convert.ToInt32(row[3]),
                    Fecha = Convert.ToDateTime(row[4]),
                    ClienteProveedorClave = Convert.ToInt32(row[6]),
                    ClienteProveedorNombre = row[7].ToString(),
                    Importe = Convert.ToDecimal(row[8]),
                    Saldo = Convert.ToDecimal(row[9]), 
                    ImporteNotaCredito = Convert.ToDecimal(row[10]),
                    IdComisionCompraVentaDetalle = Convert.ToInt64(row[11]),
                    ComisionCompraVentaId = Convert.ToInt64(row[12]),
                    ComisionCompraVentaClave = Convert.ToInt32(row[13]),
                    ComisionCompraVentaNombre =row[14].ToString()
                };

                // Validamos que no sea una NotaDeCreditoPorCero (Es una como venta con importe igual a ImporteNotaCredito) y si no es así se agrega a los resultados
                if (unDTO.Importe != unDTO.ImporteNotaCredito)
                {
                    lista.Add(unDTO);
                }
            }

            return lista;
        }
        
        /// <summary>
        /// Este método imprime el Reporte de Comisiones
        /// </summary>
        /// <param name="idComision">Comisión que se desea imprimir</param>
        public void ObtenerComisiones(int idComision)
        {
            ParametrosReporteDTO pr = new ParametrosReporteDTO();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosComision servicioComision = (IServiciosComision)ctx.GetObject("ServiciosComision");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);


            List<ComisionCompraVentaReporte> lista = new List<ComisionCompraVentaReporte>();
            List<ComisionCompraVentaReporte> listaResultados = new List<ComisionCompraVentaReporte>();

            // Loads the stored entity and flattens the articles of all its details into one list,
            // whose per-article Utilidad is the basis of the commission. A missing id, or a null
            // FechaInicio or FechaFin used below, makes the method throw.
            ComisionCompraVenta cpCompraVenta = FindById(idComision);
            List<ComisionCompraVentaDetalleArticulo> lstCompraVentaDetalle = new List<ComisionCompraVentaDetalleArticulo>();
            foreach (ComisionCompraVentaDetalle detalle in cpCompraVenta.Detalle)
            {
                lstCompraVentaDetalle.AddRange(detalle.Detalle);
            }


            // Obtenemos la comisión por fecha de vigencia
            IList<Comision> lstComisiones = servicioComision.FindAll();
            Comision cpComision = null;
            // Picks the first Comision, in FindAll order, whose validity range covers the whole
            // period. Dates are compared as yyyyMMdd integers, which orders them by calendar day
            // and ignores the time of day. If none matches, cpComision stays null and every
            // commission computed below is zero.
            foreach (Comision grupo in lstComisiones)
            {
                int vigInicialComision = Convert.ToInt32(grupo.FechaVigenciaInicio.ToString("yyyyMMdd"));
                int vigFinalComision = Convert.ToInt32(grupo.FechaVigenciaFin.ToString("yyyyMMdd"));

                int fechaInicialPeriodo = Convert.ToInt32(cpCompraVenta.FechaInicio.Value.ToString("yyyyMMdd"));
                int fechaFinalPeriodo = Convert.ToInt32(cpCompraVenta.FechaFin.Value.ToString("yyyyMMdd"));
                if (fechaInicialPeriodo >= vigInicialComision && fechaFinalPeriodo <= vigFinalComision)
                {
                    cpComision = grupo;
                    break;
                }
            }

            pr.Titulo = "";
            pr.TipoReporte = "true";
            pr.Entidad = "rptComisionesCompraVenta";
            pr.Hql = "";
            pr.OcultarEncabezados = false;
            pr.IsTotalesDetalles = "1";
            pr.NombrePantalla = "";
            pr.NumeroCeros = "";
            pr.Seleccion = "";
            pr.Rango = "";

            string rutaScripts = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\ComisionesCompraVenta.sql";
            string sql = Tools.LeerArchivo(rutaScripts);
            // Only @@IdComision is substituted in this script.
            sql = sql.Replace("@@IdComision", idComision.ToString());

            DataTable dt = servicioBD.ObtenerDataTable(currentTransaction, sql);

            // Each row is one sale of the commission. Columns are read by position from index 1
            // and must follow the script's column order.
            foreach (DataRow row in dt.Rows)
            {
                ComisionCompraVentaReporte unDTO = new ComisionCompraVentaReporte
                {
                    EmpresaId = Convert.ToInt32(row[1]),
                    EmpresaClave = Convert.ToInt32(row[2]),
                    EmpresaNombre = row[3].ToString(),
                    SucursalId = Convert.ToInt32(row[4]),
                    SucursalClave = Convert.ToInt32(row[5]),
                    SucursalNombre = row[6].ToString(),
                    ComisionId = Convert.ToInt32(row[7]),
                    ComisionDetalleId = Convert.ToInt64(row[8]),
                    VentaId = Convert.ToInt64(row[9]),
                    Serie = row[10].ToString(),
                    Folio = Convert.ToInt32(row[11]),
                    VendedorId = Convert.ToInt32(row[12]),
                    VendedorClave = Convert.ToInt32(row[13]),
                    VendedorNombre = row[14].ToString(),
                    Saldo = Convert.ToDecimal(row[15]),
                    SubTotal = Convert.ToDecimal(row[16]),
                    ClienteId = Convert.ToInt32(row[17]),
                    ClienteClave = Convert.ToInt32(row[18]),
                    ClienteNombre = row[19].ToString(),
                    Fecha = Convert.ToDateTime(row[20])
                };
                // Month number and name are derived from the sale date, not read from the query.
                unDTO.Mes = unDTO.Fecha.Month;
                unDTO.MesNombre = Tools.ObtenerMesNombre(unDTO.Mes, true);
                lista.Add(unDTO);
            }

            // Commission is computed per vendor: each distinct VendedorId is processed once.
            List<int> lstIdVendedores = lista.Select(f => f.VendedorId).Distinct().ToList();

            foreach (int _idVen in lstIdVendedores)
            {
                List<ComisionCompraVentaReporte> tmpLista = lista.Where(f => f.VendedorId == _idVen).ToList();
                List<ComisionCompraVentaReporte> tmpSaldosCero = new List<ComisionCompraVentaReporte>();
                foreach (ComisionCompraVentaReporte _venta in tmpLista)
                {
                    // The balance is summed over all rows of the same commission detail, across
                    // every vendor, not only this vendor's rows. A sale is eligible only when that
                    // total is exactly zero; for example, rows of detail 10 with balances 100 and
                    // -100 sum to 0 and qualify.
                    decimal saldo = lista.Where(f => f.ComisionDetalleId == _venta.ComisionDetalleId).Select(f => f.Saldo).Sum();
                    if (saldo == 0)
                    {
                        tmpSaldosCero.Add(_venta);
                    }
                }

                // A vendor with no zero-balance sale adds nothing to the report.
                if (tmpSaldosCero.Count > 0)
                {
                    // These start at zero, so a vendor with no matching rule, or with no Comision
                    // for the period, still appears with zero percentage and amount but with its
                    // profit filled in.
                    decimal totalUtilidad = 0;
                    decimal porcentaje = 0;
                    decimal monto = 0;
                    ComisionDetalle comisionDetalle = null;

                    // Each distinct detail id is summed once, and Utilidad is taken from the
                    // stored entity's articles, not from the query rows.
                    List<long> idsProyectos = tmpSaldosCero.Select(f => f.ComisionDetalleId).Distinct().ToList();
                    foreach (long _idProyecto in idsProyectos)
                    {
                        totalUtilidad += lstCompraVentaDetalle.Where(f => f.ComisionCompraVentaDetalle.Id == _idProyecto).Select(f => f.Utilidad).Sum();
                    }

                    if (cpComision != null)
                    {
                        // Scans the rule lines of the chosen Comision for this vendor's user and
                        // skips lines without a Usuario. It keeps the last line, in list order,
                        // whose ImporteMinimo is at or below the total profit.
                        foreach (ComisionDetalle item in cpComision.Detalle)
                        {
                            if (item.Usuario != null)
                            {
                                if (item.Usuario.Id == _idVen)
                                {
                                    if (item.ImporteMinimo <= totalUtilidad)
                                    {
                                        comisionDetalle = item;
                                    }
                                }
                            }
                        }

                        if (comisionDetalle != null)
                        {
                            porcentaje = comisionDetalle.PorcentajeComision;
                            // PorcentajeComision is a percentage: with totalUtilidad 1000 and
                            // porcentaje 5, monto is 1000 * 0.05 = 50.
                            monto = totalUtilidad * (porcentaje / 100);
                        }
                    }

                    // Every qualifying row of the vendor receives the same totals, so the amounts
                    // are per vendor and repeated on each line, not per sale.
                    foreach (ComisionCompraVentaReporte _venta in tmpSaldosCero)
                    {
                        _venta.PorcentajeComision = porcentaje;
                        _venta.ImporteComision = monto;
                        _venta.Utilidad = totalUtilidad;
                    }
                    listaResultados.AddRange(tmpSaldosCero);

                }


            }

            // The final order is vendor name, then series, then folio.
            listaResultados = listaResultados.OrderBy(f => f.VendedorNombre).ThenBy(f => f.Serie).ThenBy(f => f.Folio).ToList();

            pr.ListObject = listaResultados;
            // As in Imprimir, this session entry is the method's only output.
            HttpContext.Current.Session["ImpresionParametros"] = pr;
        }


        /// <summary>
        /// Este método guarda un [ComisionCompraVenta] y los datos que contiene.
        /// </summary>
        /// <param name="entity">[ComisionCompraVenta] que se esta agregando</param>
        public ComisionCompraVenta Save(ComisionCompraVenta entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Este método guarda un [ComisionCompraVenta] y los datos que contiene.
        /// </summary>
        /// <param name="entity">[ComisionCompraVenta] que se esta agregando</param>
        public ComisionCompraVenta SaveSL(ComisionCompraVenta entity)
        {
            // Rejects the save with ERROR0001 when ValidarAcceso fails for the company in
            // Session["idEmpresa"]; a missing session value throws before the check.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ctxLocaidad = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool result = ctxLocaidad.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            //Establecemos el Orden para los detalles
            int ordenD = 1;
            // Details are numbered from 1 in list order, and articles from 1 within each detail,
            // restarting per detail. Each child's reference to its parent is set before the DAO
            // saves the graph. For example, two details with 3 and 2 articles get Orden 1,2, and
            // their articles get 1,2,3 and 1,2.
            foreach (ComisionCompraVentaDetalle dtoD in entity.Detalle)
            {
                dtoD.Orden = ordenD;
                dtoD.ComisionCompraVenta = entity;

                //Establecemos el Orden para los conceptos
                int ordenP = 1;
                foreach (ComisionCompraVentaDetalleArticulo dtoP in dtoD.Detalle)
                {
                    dtoP.Orden = ordenP;
                    dtoP.ComisionCompraVentaDetalle = dtoD;
                    ordenP++;
                }

                ordenD++;
            }
            ComisionCompraVenta result2 = _DAO.Save(entity);

            return result2;
        }

        /// <summary>
        /// Este método consulta un [ComisionCompraVenta] por su Id.
        /// </summary>
        /// <param name="id">Id del [ComisionCompraVenta]</param>
        public ComisionCompraVenta FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Este método consulta un [ComisionCompraVenta] por su Id.
        /// </summary>
        /// <param name="id">Id del [ComisionCompraVenta]</param>
        public ComisionCompraVenta FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }


        /// <summary>
        /// Este método lista todos los [ComisionCompraVenta] que existen.
        /// </summary>
        public IList<ComisionCompraVenta> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// Este método lista todos los [ComisionCompraVenta] que existen.
        /// </summary>
        public IList<ComisionCompraVenta> FindAllSL()
        {
            IList<ComisionCompraVenta> result = _DAO.FindAll();

            return result;
        }


        /// <summary>
        /// Este método edita un [ComisionCompraVenta] y los datos que contiene.
        /// </summary>
        /// <param name="entity">[ComisionCompraVenta] que se desea editar</param>
        public ComisionCompraVenta Update(ComisionCompraVenta entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Este método edita un [ComisionCompraVenta] y los datos que contiene.
        /// </summary>
        /// <param name="entity">[ComisionCompraVenta] que se desea editar</param>
        public ComisionCompraVenta UpdateSL(ComisionCompraVenta entity)
        {
            // Same company access check as SaveSL.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ctxLocaidad = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool result = ctxLocaidad.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            //Establecemos el Orden para los detalles
            int ordenD = 1;
            // Same numbering and parent linking as SaveSL, so Orden follows the current list order
            // after edits.
            foreach (ComisionCompraVentaDetalle dtoD in entity.Detalle)
            {
                dtoD.Orden = ordenD;
                dtoD.ComisionCompraVenta = entity;

                //Establecemos el Orden para los conceptos
                int ordenP = 1;
                foreach (ComisionCompraVentaDetalleArticulo dtoP in dtoD.Detalle)
                {
                    dtoP.Orden = ordenP;
                    dtoP.ComisionCompraVentaDetalle = dtoD;
                    ordenP++;
                }

                ordenD++;
            }
            // EliminarDetalles runs after the DAO update and removes database rows for details and
            // articles no longer present in the entity.
            ComisionCompraVenta result2 = _DAO.Update(entity);

            //Función que elimina los detalles en base a los ids que recibe el detalle de comisión.
            EliminarDetalles(entity);

            return result2;
        }


        /// <summary>
        /// Este método elimina un [ComisionCompraVenta], y sus dependencias.
        /// </summary>
        /// <param name="entity">[ComisionCompraVenta] que se desea eliminar</param>
        public void Delete(ComisionCompraVenta entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Este método elimina un [ComisionCompraVenta], y sus dependencias.
        /// </summary>
        /// <param name="entity">[ComisionCompraVenta] que se desea eliminar</param>
        public void DeleteSL(ComisionCompraVenta entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ib = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Deletes articles first, then details, then the header, so no child row is left
            // pointing at a removed parent. Only entity.Id is used, and all three statements run
            // in one call within the current transaction.
            _ib.ExecuteNonQuery(
                string.Format("delete tblComisionesCompraVentaDetalleArticulo where idComisionCompraVentaDetalle in " +
                    "(select id from tblComisionesCompraVentaDetalle where idComisionCompraVenta={0});" +

                    "delete tblComisionesCompraVentaDetalle where idComisionCompraVenta={0};" +
                    "delete tblComisionesCompraVenta where id={0};"
                    , entity.Id),
                tran);

        }

        /// <summary>
        /// Este método elimina los detalles en base a los ids que recibe el detalle de comisión.
        /// </summary>
        /// <param name="entity">[ComisionCompraVenta] que se desea eliminar</param>
        public void EliminarDetalles(ComisionCompraVenta entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ib = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            StringBuilder sb = new StringBuilder();
            // Builds deletes that keep only rows still in the entity. The first removes this
            // commission's details not listed in entity.Detalle; then, for each listed detail, its
            // articles not in its own Detalle. When a list is null or empty the id filter is left
            // out, so every row under that parent is deleted.
            sb.Append(string.Format("delete tblComisionesCompraVentaDetalle where idComisionCompraVenta = {0}", entity.Id));
            if (entity.Detalle != null)
            {
                if (entity.Detalle.Count > 0)
                {
                    sb.Append(string.Format(" and id not in ({0})", String.Join(",", entity.Detalle.Select(P => P.Id).ToArray())));
                }
                foreach (ComisionCompraVentaDetalle dtoD in entity.Detalle)
                {
                    sb.Append(string.Format("delete tblComisionesCompraVentaDetalleArticulo where idComisionCompraVentaDetalle = {0}", dtoD.Id));
                    if (dtoD.Detalle != null)
                    {
                        if (dtoD.Detalle.Count > 0)
                        {
                            sb.Append(string.Format(" and id not in ({0})", String.Join(",", dtoD.Detalle.Select(P => P.Id).ToArray())));
                        }
                    
                    }


                }
            }

            // The whole batch runs in one ExecuteNonQuery call within the current transaction.
            _ib.ExecuteNonQuery(sb.ToString(), tran);

        }


        private string FiltroQuery(string propiedad, string filtro)
        {
            // Builds a SQL condition from filter text that mixes single values and ranges. For
            // propiedad "x" and filtro "1,3,5-8", the result is "(  x in (1,3)  or  x between 5
            // and 8 ) ", with each part after the first joined by or. An empty propiedad returns
            // an empty string.
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(propiedad) || !string.IsNullOrEmpty(propiedad))
            {
                string filtroIN = ObtenerFiltrosIN(filtro);
                List<string> filtroBETWEEN = ObtenerFiltrosBetween(filtro);
                bool requiereOR = false;

                sb.Append("( ");
                if (!string.IsNullOrEmpty(filtroIN))
                {
                    sb.Append(string.Format(" {0} in ({1}) ", propiedad, filtroIN));
                    requiereOR = true;
                }
                foreach (string item in filtroBETWEEN)
                {
                    if (requiereOR)
                    {
                        sb.Append(" or ");
                    }
                    sb.Append(string.Format(" {0} between {1} ", propiedad, item));
                    requiereOR = true;
                }
                sb.Append(") ");
            }
            return sb.ToString();
        }

        private string ObtenerFiltrosIN(string filtro)
        {
            // Without any hyphen, the filter is returned unchanged. Otherwise, the comma-separated
            // items without a hyphen are kept and the trailing comma is removed, so "1,3,5-8"
            // gives "1,3". A null filtro throws on Contains.
            StringBuilder sb = new StringBuilder();

            if (!filtro.Contains('-'))
            {
                sb.Append(filtro);
            }
            else
            {
                string[] arrayFiltros = filtro.Split(',');
                string filtroItem;

                for (int i = 0; i < arrayFiltros.Length; i++)
                {
                    filtroItem = arrayFiltros[i];

                    if (!filtroItem.Contains('-'))
                    {
                        sb.Append(filtroItem + ",");
                    }
                }

                if (sb.Length > 1)
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            return sb.ToString();
        }

        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            // Each hyphenated item becomes "low and high" from its first two hyphen-separated
            // parts, so "5-8" gives "5 and 8"; items without a hyphen are ignored here.
            List<string> lista = new List<string>();

            if (filtro.Contains('-'))
            {
                string[] arrayFiltros = filtro.Split(',');
                string filtroItem;
                string[] datosItem;

                for (int i = 0; i < arrayFiltros.Length; i++)
                {
                    filtroItem = arrayFiltros[i];

                    if (filtroItem.Contains('-'))
                    {
                        datosItem = filtroItem.Split('-');

                        lista.Add(string.Format("{0} and {1}", datosItem[0], datosItem[1]));
                    }
                }
            }

            return lista;
        }
    }
}
