/*
 * Saves and loads commission lines of a sale and builds the commission reports that come from
 * them. SaveSL and UpdateSL first run a company access check read from the web session, then
 * FixDetalle numbers the seller and worker entries and works out each entry's share before the DAO
 * writes. After an update, EliminarDetalles deletes stored detail rows that are no longer in the
 * entity. The report methods read SQL scripts from the application folder, turn the rows into
 * ComisionLineaReporte items and store a ParametrosReporteDTO in the session under
 * "ImpresionParametros". ObtenerComisionesPorLinea also uses FiltroQuery and its helpers, which
 * turn comma and dash lists into SQL conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using System.Data;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComisionLinea : ServiciosBarraBotones<ComisionLinea, int>, IServiciosComisionLinea, IGenericServices<ComisionLinea, int>
    {
        /// <summary>
        /// Handles all entity persistence; the same DAO instance is also handed to the base class.
        /// </summary>
        private readonly IComisionLineaDAO _DAO;

        /// <summary>
        /// Supplies currentDataBase, which is used to fetch the current SqlTransaction so the raw
        /// SQL below runs inside the transaction NHibernateHelper returns for that database.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosComisionLinea(IComisionLineaDAO dao)
            : base(dao)
        {
            _DAO = dao;

        }

        #region IGenericServices Members
        

        /// <summary>
        /// Each legacy-named member only forwards to its "SL" counterpart, so behaviour changes
        /// belong in the SL methods.
        /// </summary>
        public ComisionLinea FindById(int id)
        {
            return FindByIdSL(id);
        }
        public ComisionLinea FindByIdSL(int id)
        {

            return _DAO.FindById(id);

        }
        /// <summary>
        /// Legacy
        /// </summary>
        /// <returns></returns>
        public IList<ComisionLinea> FindAll()
        {
            return FindAllSL();
        }
        public IList<ComisionLinea> FindAllSL()
        {
            return _DAO.FindAll();

        }

        /// <summary>
        /// Legacy
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public ComisionLinea Save(ComisionLinea entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// The access check, the FixDetalle call and the save run in that order, and a failed check
        /// throws before anything is written.
        /// </summary>
        public ComisionLinea SaveSL(ComisionLinea entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id comes from the session value "idEmpresa" as a string and is converted
            // to int; the other two arguments are passed unchanged.
            bool banderaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!banderaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Must run before the save so that each child entry carries its back-reference, order,
            // type and computed share.
            FixDetalle(entity);
            return _DAO.Save(entity);


        }

        /// <summary>
        /// Legacy
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public ComisionLinea Update(ComisionLinea entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Uses the same access check and FixDetalle step as SaveSL, then updates and prunes detail
        /// rows that the entity no longer holds.
        /// </summary>
        public ComisionLinea UpdateSL(ComisionLinea entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool banderaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!banderaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            FixDetalle(entity);
            entity = _DAO.Update(entity);
            // Runs after the update and uses the child ids of the entity that Update returned to
            // decide which stored rows to keep.
            EliminarDetalles(entity);
            return entity;
        }

        /// <summary>
        /// Sets the back-reference, a 1-based Orden and the type on every seller and worker entry.
        /// It also sets PorcentajeImporte to the line's percentage times the entry's Porcentaje
        /// over 100, rounded to two decimals through a "0.00" string. A null list is skipped.
        /// </summary>
        private void FixDetalle(ComisionLinea entity)
        {
            // Sellers and workers are numbered separately, so each list starts at 1.
            int _orden = 1;

            ComisionLineaUsuario _item;
            if (entity.Vendedores != null)
            {
                foreach (ComisionLineaUsuario vendedor in entity.Vendedores)
                {
                    _item = vendedor;
                    _item.ComisionLinea = entity;
                    _item.Orden = _orden;

                    //Tipo 1 = Vendedor
                    _item.Tipo = (int)TipoUsuario.Vendedor;

                    // Example with decimal values: a line percentage of 10 and an entry Porcentaje
                    // of 25 give 10 / 100 * 25 = 2.5, which is formatted as "2.50" and parsed back
                    // as 2.50.
                    _item.PorcentajeImporte = Convert.ToDecimal((entity.PorcentajeComisionVentaImporte / 100 * _item.Porcentaje).ToString("0.00"));
                    _orden++;
                }

            }
            // The counter is reset so that worker numbering does not continue from the sellers.
            _orden = 1;
            if (entity.Trabajadores != null)
            {
                foreach (ComisionLineaUsuario trabajador in entity.Trabajadores)
                {
                    _item = trabajador;
                    _item.ComisionLinea = entity;
                    _item.Orden = _orden;

                    //Tipo 2 = Trabajador
                    _item.Tipo = (int)TipoUsuario.Trabajador;

                    // Uses the work percentage of the line instead of the sale percentage.
                    _item.PorcentajeImporte = Convert.ToDecimal((entity.PorcentajeComisionTrabajoImporte / 100 * _item.Porcentaje).ToString("0.00"));

                    _orden++;
                }

            }
        }

        /// <summary>
        /// Legacy
        /// </summary>
        /// <param name="entity"></param>
        public void Delete(ComisionLinea entity)
        {
            DeleteSL(entity);

        }

        /// <summary>
        /// Removes the entity through the DAO; unlike save and update, it runs no access check and
        /// no detail pruning.
        /// </summary>
        public void DeleteSL(ComisionLinea entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Deletes the detail rows of this line whose ids are not among the entity's current
        /// sellers and workers. It runs as raw SQL in the current transaction. Both lists are read
        /// here without a null check, so the entity must carry both collections.
        /// </summary>
        private void EliminarDetalles(ComisionLinea entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            List<int> ids = new List<int>();
            if (entity.Vendedores.Count() > 0)
            {
                ids.AddRange(entity.Vendedores.Select(P => P.Id).ToList());
            }

            if (entity.Trabajadores.Count() > 0)
            {
                ids.AddRange(entity.Trabajadores.Select(P => P.Id).ToList());
            }


            // Example: for line id 5 with child ids 3 and 4, the final statement is "delete
            // tblComisionLineaUsuario where idComisionLinea = 5 and id not in (3,4);". With no
            // children, every detail row of the line is deleted.
            string _sqlDetall = string.Format("delete tblComisionLineaUsuario where idComisionLinea = {0}", entity.Id);
            if (ids.Count > 0)
            {
                _sqlDetall += string.Format(" and id not in ({0})", string.Join(",", ids.ToArray()));
            }

            _sqlDetall += ";";
            // Any failure is rethrown as a VelleLioException with a fixed message, and the
            // original message is kept only in a local variable.
            try
            {
                serviciosBaseDatos.ExecuteNonQuery(_sqlDetall, _transaction);
            }
            catch (Exception ex)
            {

                string errmsg = ex.Message;
                throw new VelleLioException("Error al Eliminar Detalle de CFDIs, ya tiene una relación", 0, "");
            }
        }
        #endregion

        #region IServiciosComisionLinea Members

        public List<ComisionLinea> ObtenerComisionLinea(long idVenta)
        {
            // Builds the HQL with the numeric sale id appended to the text and casts each result
            // to ComisionLinea.
            List<ComisionLinea> _list = _DAO.FindObjectsByQuery("from ComisionLinea cl where cl.IdVenta=" + idVenta.ToString(), 1).Cast<ComisionLinea>().ToList();
            return _list;
        }


        /// <summary>
        /// Copies every commission line of the source sale to the target sale as new records. It
        /// returns true only if at least one line was found and copied.
        /// </summary>
        public bool CopiarComisionesVenta(long idVentaOrigen, long idVentaDestino)
        {

            List<Core.ComisionLinea> _comisiones = ObtenerComisionLinea(idVentaOrigen);

            bool copiarDetalle = false;
            if (_comisiones.Count > 0)
            {



                foreach (var item in _comisiones)
                {
                    copiarDetalle = true;
                    // A JSON round trip produces a separate object graph, so clearing its ids does
                    // not touch the loaded entity. Id 0 together with the new IdVenta makes the
                    // save insert a new line.
                    Core.ComisionLinea _comisionOrigen = Tools.ClonarJson<ComisionLinea>(item);
                    _comisionOrigen.Id = 0;
                    _comisionOrigen.IdVenta = idVentaDestino;

                    foreach (var _vendedorEntity in _comisionOrigen.Vendedores)
                    {
                        _vendedorEntity.Id = 0;//Clone in ComisionLineaUsuario
                        // The back-reference is cleared here and set again to the copy by
                        // FixDetalle inside Save.
                        _vendedorEntity.ComisionLinea = null;
                    }

                    foreach (var _trabajadorEntity in _comisionOrigen.Trabajadores)
                    {
                        _trabajadorEntity.Id = 0;//Clone in ComisionLineaUsuario
                        _trabajadorEntity.ComisionLinea = null;
                    }

                    // Save applies the access check, so a failed check throws and stops the loop
                    // at the current line.
                    this.Save(_comisionOrigen);
                }



            }
            return copiarDetalle;
        }

        /// <summary>
        /// Builds the commission-by-line report. It collects the rows for the report range, adds
        /// "ACUMULADO ANTERIOR" rows for installment commissions from an earlier window, and merges
        /// saved balances per user. Then it sorts the rows, drops zero amounts, puts company data
        /// on the synthetic rows and stores the list and the payment detail (_listPagos) in the
        /// session.
        /// </summary>
        public List<ComisionLineaReporte> ObtenerComisionesPorLinea(rptComisionesLinea rpt)
        {
            List<ComisionLineaReporte> _list = new List<ComisionLineaReporte>();
            List<ComisionLineaReporte> _listAnterior = new List<ComisionLineaReporte>();

            List<ComisionLineaReporte> _listPagos = new List<ComisionLineaReporte>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoCXC serviciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

            IServiciosLineaComisionEsquemaParcial _serviciosEsquemaComision = (IServiciosLineaComisionEsquemaParcial)ctx.GetObject("ServiciosLineaComisionEsquemaParcial");
            IServiciosComisionLineaSaldoAnterior _serviciosComisionLineaSaldoAnterior = (IServiciosComisionLineaSaldoAnterior)ctx.GetObject("ServiciosComisionLineaSaldoAnterior");
            IServiciosUsuario _serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");


            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The schemes and saved balances are loaded once and then filtered in memory, per row
            // and per user.
            IList<LineaComisionEsquemaParcial> _listEsquema = _serviciosEsquemaComision.FindAll();
            IList<ComisionLineaSaldoAnterior> _listSaldosGuardados = _serviciosComisionLineaSaldoAnterior.FindAll();


            ParametrosReporteDTO _parametrosReporte = new ParametrosReporteDTO();
            _parametrosReporte.Titulo = "COMISIONES POR LÍNEA " + rpt.RangoFechas;
            _parametrosReporte.TipoReporte = "true";
            _parametrosReporte.Entidad = "rptComisionesLinea";
            _parametrosReporte.Hql = "";
            _parametrosReporte.OcultarEncabezados = false;
            _parametrosReporte.IsTotalesDetalles = "1";
            _parametrosReporte.NombrePantalla = "";
            _parametrosReporte.NumeroCeros = "";
            _parametrosReporte.Seleccion = JsonManager.ConvertObjectToJSON(rpt);
            _parametrosReporte.Rango = rpt.RangoFechas;




            // Every fragment starts with " and ", so @@Where receives either nothing or a chain of
            // and-conditions.
            string _where = "";
            if (!string.IsNullOrEmpty(rpt.Empresa))
            {
                _where += " and " + FiltroQuery("emp.clave", rpt.Empresa);
            }
            if (!string.IsNullOrEmpty(rpt.Sucursal))
            {
                _where += " and " + FiltroQuery("suc.clave", rpt.Sucursal);
            }

            if (!string.IsNullOrEmpty(rpt.TipoComprobante))
            {
                _where += " and " + FiltroQuery("tcv.clave", rpt.TipoComprobante);
            }

            if (!string.IsNullOrEmpty(rpt.Serie))
            {
                // Serie is matched as one quoted literal with its apostrophes doubled, without the
                // list and range parsing of FiltroQuery.
                _where += " and v.serie = '" + rpt.Serie.Replace("'", "''") + "' ";
            }

            if (!string.IsNullOrEmpty(rpt.Folio))
            {
                _where += " and " + FiltroQuery("v.folio", rpt.Folio);
            }

            if (!string.IsNullOrEmpty(rpt.Cliente))
            {
                _where += " and " + FiltroQuery("c.clave", rpt.Cliente);
            }
            string _whereVendedor = "";
            if (!string.IsNullOrEmpty(rpt.Vendedor))
            {
                _where += " and " + FiltroQuery("u.clave", rpt.Vendedor);
                // The user query has no table alias, so it gets its own filter on the bare clave
                // column.
                _whereVendedor = " and " + FiltroQuery("clave", rpt.Vendedor);
            }

            string _pathScript = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\ObtenerComisionesPorLinea.sql";
            string _scriptContent = Tools.LeerArchivo(_pathScript);

            // Both dates are written as yyyyMMdd and replace the placeholders together with the
            // filter text.
            string _sqlScript = _scriptContent.Replace("@@FechaInicio", rpt.FechaInicio.ToString("yyyyMMdd")).Replace("@@FechaFin", rpt.FechaFin.ToString("yyyyMMdd")).Replace("@@Where", _where);
            DataTable _dt = serviciosBaseDatos.ObtenerDataTable(_transaction, _sqlScript);
            foreach (DataRow dr in _dt.Rows)
            {
                // The helper returns null for rows that do not qualify, and those rows are
                // skipped.
                ComisionLineaReporte _item = ObtenerComisionLineaReporte(dr, rpt, _listEsquema);
                if (_item != null)
                {
                    _list.Add(_item);
                }
            }

            // Earlier window: it runs from 1 January of the previous year up to the day before the
            // report start. The names are swapped, so _fechaFin holds the start. Example: a start
            // on 1 March of year Y gives the last day of February of Y, and month 3 > 1 moves the
            // start to 1 January of Y-1. A start on 15 January of Y gives 14 January to 1 January
            // of Y.
            DateTime _fechaInicio = rpt.FechaInicio.AddDays(-1);
            DateTime _fechaFin = new DateTime(_fechaInicio.Year, 1, 1);
            if (rpt.FechaInicio.Month > 1)
            {
                _fechaFin = new DateTime(_fechaInicio.Year - 1, 1, 1);
            }

            _sqlScript = _scriptContent.Replace("@@FechaInicio", _fechaFin.ToString("yyyyMMdd")).Replace("@@FechaFin", _fechaInicio.ToString("yyyyMMdd")).Replace("@@Where", _where);
            _dt = serviciosBaseDatos.ObtenerDataTable(_transaction, _sqlScript);
            foreach (DataRow dr in _dt.Rows)
            {
                // Passing true marks the rows as earlier commissions, which changes the due-date
                // test in the helper.
                ComisionLineaReporte _item = ObtenerComisionLineaReporte(dr, rpt, _listEsquema, true);
                if (_item != null)
                {
                    _listAnterior.Add(_item);
                }
            }

            // Each distinct user of the earlier window gets at most one accumulated row.
            var _usuarios = _listAnterior.Select(f => f.UsuarioId).Distinct().ToList();

            ComisionLineaReporte _itemSaldo;
            foreach (int _idUsuario in _usuarios)
            {
                var _result = _listAnterior.Where(f => f.UsuarioId == _idUsuario && f.NoParcialidades > 0).ToList();
                if (_result.Count > 0)
                {
                    // Sums the per-installment amounts of the rows that were split into
                    // installments, uses marker 998 as the company id and dates the row on the day
                    // before the report start. The rows it sums go to _listPagos.
                    _itemSaldo = ObtenerComisionLineaReporteBase(998, rpt.FechaInicio.AddDays(-1), "ACUMULADO", "ANTERIOR", _result.Sum(f => f.ComisionImporte), _idUsuario, _result[0].UsuarioClave, _result[0].UsuarioNombre);
                    _itemSaldo.ParcialSiguienteMes = _itemSaldo.ComisionImporte;
                    _list.Add(_itemSaldo);
                    _listPagos.AddRange(_result);
                }
            }

            // One pass per user, limited to the selected sellers when a seller filter is set.
            _dt = serviciosBaseDatos.ObtenerDataTable(_transaction, "select id,clave,nombre from tblUsuarios where 1=1 " + _whereVendedor + ";");

            #region Obtener Saldos de mes

            foreach (DataRow dr in _dt.Rows)
            {
                Usuario _user = new Usuario() { Id = Convert.ToInt32(dr[0]), Clave = Convert.ToInt32(dr[1]), Nombre = dr[2].ToString() };
                // Dates are compared as yyyyMMdd integers, so the time of day has no effect.
                int _fiReporte = Convert.ToInt32(rpt.FechaInicio.ToString("yyyyMMdd"));
                int _ffReporte = Convert.ToInt32(rpt.FechaFin.ToString("yyyyMMdd"));

                // Saved balances that start before the report and end on or after its end are
                // added to the user's accumulated amount.
                var _saldosAnteriores = _listSaldosGuardados.Where(f => f.Trabajador.Id == _user.Id && Convert.ToInt32(f.Fecha.Value.ToString("yyyyMMdd")) < _fiReporte && Convert.ToInt32(f.FechaFin.Value.ToString("yyyyMMdd")) >= _ffReporte).ToList();
                if (_saldosAnteriores.Count > 0)
                {
                    decimal _importe = _saldosAnteriores.Sum(f => f.Importe);
                    // If a 998 row already exists for the user, the balance is added to it.
                    // Otherwise a new 998 row is created that holds only the balance.
                    if (_list.Where(f => f.EmpresaId == 998 && f.UsuarioId == _user.Id).Count() > 0)
                    {
                        _list.Where(f => f.EmpresaId == 998 && f.UsuarioId == _user.Id).ToList()[0].ComisionImporte = _list.Where(f => f.EmpresaId == 998 && f.UsuarioId == _user.Id).ToList()[0].ComisionImporte + _importe;
                        _list.Where(f => f.EmpresaId == 998 && f.UsuarioId == _user.Id).ToList()[0].ParcialSiguienteMes = _list.Where(f => f.EmpresaId == 998 && f.UsuarioId == _user.Id).ToList()[0].ParcialSiguienteMes + _importe;
                        ComisionLineaReporte _result = _list.Where(f => f.EmpresaId == 998 && f.UsuarioId == _user.Id).ToList()[0];
                        // The JSON round trip makes a separate copy, so setting its amounts to the
                        // balance alone leaves the merged total on the row in _list.
                        _result = (ComisionLineaReporte)JsonManager.ConvertJsonToObject(typeof(ComisionLineaReporte), JsonManager.ConvertObjectToJSON(_result, ""));
                        _result.ComisionImporte = _importe;
                        _result.ParcialSiguienteMes = _importe;
                        _listPagos.Add(_result);
                    }
                    else
                    {                        
                        _itemSaldo = ObtenerComisionLineaReporteBase(998, rpt.FechaInicio.AddDays(-1), "ACUMULADO", "ANTERIOR", _importe, _user.Id, _user.Clave, _user.Nombre);
                        _list.Add(_itemSaldo);
                        _listPagos.Add(_itemSaldo);

                    }
                }


                // Saved balances whose start date falls inside the report range are handled as
                // adjustments.
                _saldosAnteriores = _listSaldosGuardados.Where(f => f.Trabajador.Id == _user.Id && Convert.ToInt32(f.Fecha.Value.ToString("yyyyMMdd")) >= _fiReporte && Convert.ToInt32(f.Fecha.Value.ToString("yyyyMMdd")) <= _ffReporte).ToList();
                if (_saldosAnteriores.Count > 0)
                {
                    decimal _importe = _saldosAnteriores.Sum(f => f.Importe);
                    if (_list.Where(f => f.EmpresaId == 999 && f.UsuarioId == _user.Id).Count() > 0)
                    {
                        _list.Where(f => f.EmpresaId == 999 && f.UsuarioId == _user.Id).ToList()[0].ComisionImporte = _list.Where(f => f.EmpresaId == 999 && f.UsuarioId == _user.Id).ToList()[0].ComisionImporte + _importe;
                        _list.Where(f => f.EmpresaId == 999 && f.UsuarioId == _user.Id).ToList()[0].ParcialSiguienteMes = _list.Where(f => f.EmpresaId == 999 && f.UsuarioId == _user.Id).ToList()[0].ParcialSiguienteMes + _importe;
                        ComisionLineaReporte _result = _list.Where(f => f.EmpresaId == 999 && f.UsuarioId == _user.Id).ToList()[0];
                        _result = (ComisionLineaReporte)JsonManager.ConvertJsonToObject(typeof(ComisionLineaReporte), JsonManager.ConvertObjectToJSON(_result, ""));
                        _result.ComisionImporte = _importe;
                        _result.ParcialSiguienteMes = _importe;
                        _listPagos.Add(_result);
                    }
                    else
                    {
                        // The new row is created with marker 998 and dated on the first matching
                        // balance, labelled "AJUSTE" / "MANUAL" with sub-line "ACUMULANDO".
                        _itemSaldo = ObtenerComisionLineaReporteBase(998, _saldosAnteriores[0].Fecha.Value, "AJUSTE", "MANUAL", _importe, _user.Id, _user.Clave, _user.Nombre, "ACUMULANDO");
                        _list.Add(_itemSaldo);
                        _listPagos.Add(_itemSaldo);
                    }


                }

            }

            #endregion

            // Builds a property list for dynamic ordering. OrdenadoPor 1 puts company and branch
            // first, and Orden 1 or 2 picks the rest of the keys.
            string _orderby = "";
            if (rpt.OrdenadoPor == 1)
            {
                _orderby += " EmpresaClave asc, SucursalClave asc, ";
            }
            switch (rpt.Orden)
            {
                case 1:
                    _orderby += "UsuarioClave asc, EmpresaClave asc, SucursalClave asc,FechaPago asc, VentaId asc ";
                    break;
                case 2:
                    _orderby += "EmpresaClave asc, SucursalClave asc, FechaPago asc, VentaId asc, UsuarioClave asc ";
                    break;
            }

            // Sorts with the string-based OrderBy extension, which takes the property list built
            // above.
            _list = _list.OrderBy(_orderby).ToList();

            // Amounts are compared after formatting to two decimals, so for example 0.004 shows as
            // "0.00" and the row is dropped.
            _list = _list.Where(f => f.ComisionImporte.ToString("0.00") != "0.00").ToList();

            // The first row of tblEmpresas gives id, clave and nombre to every row that carries
            // marker 998 or 999; the table must have at least one row.
            _dt = serviciosBaseDatos.ObtenerDataTable(_transaction, "select top 1 id,clave,nombre from tblEmpresas");
            foreach (var item in _list)
            {
                ComisionLineaReporte _item = item;

                if (_item.EmpresaId == 998 || _item.EmpresaId == 999)
                {
                    _item.EmpresaId = Convert.ToInt32(_dt.Rows[0][0]);
                    _item.EmpresaClave = Convert.ToInt32(_dt.Rows[0][1]);
                    _item.EmpresaNombre = _dt.Rows[0][2].ToString();
                }
            }


            // ListObject holds the report rows and ListObject2 holds the payment detail behind the
            // accumulated rows.
            _parametrosReporte.ListObject = _list;

            _parametrosReporte.ListObject2 = _listPagos;
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = _parametrosReporte;

            return _list;

        }

        /// <summary>
        /// Creates a synthetic report row that has no sale, client or line. The given marker is
        /// used as both company id and clave, the branch is set to 999, and the amount is copied
        /// into both ComisionImporte and ParcialSiguienteMes.
        /// </summary>
        private ComisionLineaReporte ObtenerComisionLineaReporteBase(int Empresa, DateTime fechaPago, string clienteNombre, string LineaNombre, decimal importe, int usuarioId, int usuarioClave, string usuarioNombre, string subLineaNombre = "")
        {
            return new ComisionLineaReporte
            {
                EmpresaId = Empresa,
                EmpresaClave = Empresa,
                EmpresaNombre = "",
                SucursalId = 999,
                SucursalClave = 999,
                SucursalNombre = "",
                FechaPago = fechaPago,
                VentaId = 0,
                Serie = "",
                Folio = 0,
                FechaEmision = fechaPago,
                ClienteId = 0,
                ClienteClave = 0,
                ClienteNombre = clienteNombre,
                LineaId = 0,
                LineaClave = "",
                LineaNombre = LineaNombre,
                SubLineaId = 0,
                SubLineaClave = "",
                SubLineaNombre = subLineaNombre,
                VentaNeta = 0,
                PorcentajeComision = 0,
                ComisionImporte = importe,
                UsuarioId = usuarioId,
                UsuarioClave = usuarioClave,
                UsuarioNombre = usuarioNombre,
                ComisionLineaTipoClave = (int)ComisionLineaTipo.Parcial,
                ComisionLineaTipoNombre = "Parcial",
                TipoVendedorTrabajador = "",
                TotalComprobante = 0,
                IdEsquema = 0,
                ComisionParcial = 0,
                ParcialSiguienteMes = importe
            };
        }

        /// <summary>
        /// Builds the check report of sales that have no seller or worker from a fixed script,
        /// sorts it by company, branch and sale, and stores the parameters in the session.
        /// </summary>
        public List<ComisionLineaReporte> ObtenerComisionesSinVendedorTrabajador(rptComisionesLinea rpt)
        {
            List<ComisionLineaReporte> _list = new List<ComisionLineaReporte>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoCXC serviciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

            IServiciosLineaComisionEsquemaParcial _serviciosEsquemaComision = (IServiciosLineaComisionEsquemaParcial)ctx.GetObject("ServiciosLineaComisionEsquemaParcial");
            IServiciosComisionLineaSaldoAnterior _serviciosComisionLineaSaldoAnterior = (IServiciosComisionLineaSaldoAnterior)ctx.GetObject("ServiciosComisionLineaSaldoAnterior");
            IServiciosUsuario _serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");


            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            ParametrosReporteDTO _parametrosReporte = new ParametrosReporteDTO();
            _parametrosReporte.Titulo = "VERIFICADOR DE COMISIONES SIN VENDEDOR / TRABAJADOR ";
            _parametrosReporte.TipoReporte = "true";
            _parametrosReporte.Entidad = "rptComisionesLineaSinVendedorTrabajador";
            _parametrosReporte.Hql = "";
            _parametrosReporte.OcultarEncabezados = false;
            _parametrosReporte.IsTotalesDetalles = "1";
            _parametrosReporte.NombrePantalla = "";
            _parametrosReporte.NumeroCeros = "";
            _parametrosReporte.Seleccion = JsonManager.ConvertObjectToJSON(rpt);
            _parametrosReporte.Rango = rpt.RangoFechas;


            string _pathScript = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\VentasPorLinea\ObtenerComisionesSinVendedorTrabajador.sql";
            string _scriptContent = Tools.LeerArchivo(_pathScript);

            // The script runs as it is stored, with no placeholders, so rpt only feeds the
            // Seleccion and Rango parameters.
            string _sqlScript = _scriptContent;
            DataTable _dt = serviciosBaseDatos.ObtenerDataTable(_transaction, _sqlScript);
            foreach (DataRow dr in _dt.Rows)
            {
                // The columns are read by position, so their order must match the script's select
                // list.
                ComisionLineaReporte _item = new ComisionLineaReporte()
                {
                    VentaId = Convert.ToInt64(dr[0]),
                    EmpresaId = Convert.ToInt32(dr[1]),
                    EmpresaClave = Convert.ToInt32(dr[2]),
                    EmpresaNombre = dr[3].ToString(),
                    SucursalId = Convert.ToInt32(dr[4]),
                    SucursalClave = Convert.ToInt32(dr[5]),
                    SucursalNombre = dr[6].ToString(),
                    Serie = dr[7].ToString(),
                    Folio = Convert.ToInt32(dr[8]),
                    FechaEmision = Convert.ToDateTime(dr[9]),
                    ClienteId = Convert.ToInt32(dr[10]),
                    ClienteClave = Convert.ToInt32(dr[11]),
                    ClienteNombre = dr[12].ToString(),
                    ComisionImporte = Convert.ToDecimal(dr[13])
                };
                if (_item != null)
                {
                    _list.Add(_item);
                }
            }

            string _orderby = "";
            _orderby += " EmpresaClave asc, SucursalClave asc, VentaId asc ";

            _list = _list.OrderBy(_orderby).ToList();
            _parametrosReporte.ListObject = _list;

            System.Web.HttpContext.Current.Session["ImpresionParametros"] = _parametrosReporte;

            return _list;
        }

        /// <summary>
        /// Turns one script row into a report item, or returns null unless the sale is fully paid
        /// and its last payment falls on the row's payment date. Partial worker commissions can be
        /// split into installments using a scheme. When a scheme exists but the report's end year
        /// is later than the due year, the item is dropped.
        /// </summary>
        private ComisionLineaReporte ObtenerComisionLineaReporte(DataRow dr, rptComisionesLinea rpt, IList<LineaComisionEsquemaParcial> _listEsquema, bool comisionAnterior = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoCXC serviciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

            ComisionLineaReporte _item = new ComisionLineaReporte
            {
                EmpresaId = Convert.ToInt32(dr[0]),
                EmpresaClave = Convert.ToInt32(dr[1]),
                EmpresaNombre = dr[2].ToString(),
                SucursalId = Convert.ToInt32(dr[3]),
                SucursalClave = Convert.ToInt32(dr[4]),
                SucursalNombre = dr[5].ToString(),
                FechaPago = Convert.ToDateTime(dr[6]),
                VentaId = Convert.ToInt64(dr[7]),
                Serie = dr[8].ToString(),
                Folio = Convert.ToInt32(dr[9]),
                FechaEmision = Convert.ToDateTime(dr[10]),
                ClienteId = Convert.ToInt32(dr[11]),
                ClienteClave = Convert.ToInt32(dr[12]),
                ClienteNombre = dr[13].ToString(),
                LineaId = Convert.ToInt32(dr[14]),
                LineaClave = dr[15].ToString(),
                LineaNombre = dr[16].ToString(),
                SubLineaId = Convert.ToInt32(dr[17]),
                SubLineaClave = dr[18].ToString(),
                SubLineaNombre = dr[19].ToString(),
                VentaNeta = Convert.ToDecimal(dr[20]),
                PorcentajeComision = Convert.ToDecimal(dr[21]),
                ComisionImporte = Convert.ToDecimal(dr[22]),
                UsuarioId = Convert.ToInt32(dr[23]),
                UsuarioClave = Convert.ToInt32(dr[24]),
                UsuarioNombre = dr[25].ToString(),
                ComisionLineaTipoClave = Convert.ToInt32(dr[26]),
                ComisionLineaTipoNombre = dr[27].ToString(),
                TipoVendedorTrabajador = dr[28].ToString(),
                TotalComprobante = Convert.ToDecimal(dr[29]),
                IdEsquema = Convert.ToInt32(dr[31])

            };

            // The due date (column 30) may be null and is only set when it is present.
            if (dr[30] != DBNull.Value)
            {
                _item.FechaVencimiento = Convert.ToDateTime(dr[30]);
            }



            // Fully paid means that the payments recorded for company, branch, series and folio
            // equal the document total.
            decimal _abonos = serviciosMovimientoCXC.ObtenerAbonosPorComprobante(_item.EmpresaId, _item.SucursalId, _item.Serie, _item.Folio);
            if (_item.TotalComprobante == _abonos)
            {
                DateTime? _fechaUltimoAbono = serviciosMovimientoCXC.ObtenerFechaUltimoAbono(_item.EmpresaId, _item.SucursalId, _item.Serie, _item.Folio);

                int _fechaUltimoAbonoInt = Convert.ToInt32(_fechaUltimoAbono.Value.ToString("yyyyMMdd"));
                int _fechaPagoInt = Convert.ToInt32(_item.FechaPago.Value.ToString("yyyyMMdd"));

                if (_fechaUltimoAbonoInt == _fechaPagoInt)
                {

                    // Only partial commissions of workers ("T") go through the installment logic;
                    // all other rows are returned as read.
                    if (_item.ComisionLineaTipoClave == (int)ComisionLineaTipo.Parcial && _item.TipoVendedorTrabajador == "T")
                    {
                        int _fechaInicio = Convert.ToInt32(rpt.FechaInicio.ToString("yyyyMMdd"));
                        int _fechaFin = Convert.ToInt32(rpt.FechaFin.ToString("yyyyMMdd"));

                        // Without a due date, the day before the report start and the month of the
                        // report start are used.
                        int _fechaVencimiento = Convert.ToInt32(rpt.FechaInicio.AddDays(-1).ToString("yyyyMMdd"));
                        int _mesVencimiento = Convert.ToInt32(rpt.FechaInicio.ToString("yyyyMM"));
                        int _mesFin = Convert.ToInt32(rpt.FechaFin.ToString("yyyyMM"));

                        if (_item.FechaVencimiento.HasValue)
                        {
                            _fechaVencimiento = Convert.ToInt32(_item.FechaVencimiento.Value.ToString("yyyyMMdd"));
                            _mesVencimiento = Convert.ToInt32(_item.FechaVencimiento.Value.ToString("yyyyMM"));
                        }

                        // Items due before the report start, or due in the report's end month when
                        // the row is not an earlier commission, keep their full amount. Example: a
                        // range whose start and end fall in the same month, with a due date in
                        // that month, is not split.
                        if (_fechaVencimiento < _fechaInicio || (_mesVencimiento == _mesFin && !comisionAnterior))
                        {
                        }
                        else
                        {
                            // A split needs a scheme id on the row that is found in the loaded
                            // schemes.
                            if (_listEsquema.Count > 0 && _item.IdEsquema > 0)
                            {


                                if (_listEsquema.Where(f => f.Id == _item.IdEsquema).Count() > 0)
                                {

                                    if (rpt.FechaFin.Year <= _item.FechaVencimiento.Value.Year)
                                    {
                                        //20181020 a 20181130

                                        LineaComisionEsquemaParcial _esquemaParcial = _listEsquema.Where(f => f.Id == _item.IdEsquema).ToList()[0];

                                        // Starts from the month of the payment date. The fixed
                                        // intervals below can replace it with months 11 down to 7.
                                        int _mes = _item.FechaPago.Value.Month;

                                        int _inicioIntervalo = 20181020;
                                        int _finIntervalo = 20181130;

                                        int _fechaPago = Convert.ToInt32(_item.FechaPago.Value.ToString("yyyyMMdd"));

                                        // Each check compares only the payment date with the
                                        // interval end, because the end is never before the start.
                                        // Later checks override earlier ones, so a date on or
                                        // before several ends gets the month of the earliest end.
                                        if (_finIntervalo >= _inicioIntervalo && _fechaPago <= _finIntervalo)
                                        {
                                            _mes = 11;
                                        }

                                        _inicioIntervalo = 20180920;
                                        _finIntervalo = 20181019;
                                        if (_finIntervalo >= _inicioIntervalo && _fechaPago <= _finIntervalo)
                                        {
                                            _mes = 10;
                                        }

                                        _inicioIntervalo = 20180820;
                                        _finIntervalo = 20180919;
                                        if (_finIntervalo >= _inicioIntervalo && _fechaPago <= _finIntervalo)
                                        {
                                            _mes = 9;
                                        }

                                        _inicioIntervalo = 20180720;
                                        _finIntervalo = 20180819;
                                        if (_finIntervalo >= _inicioIntervalo && _fechaPago <= _finIntervalo)
                                        {
                                            _mes = 8;
                                        }

                                        _inicioIntervalo = 20180620;
                                        _finIntervalo = 20180719;
                                        if (_finIntervalo >= _inicioIntervalo && _fechaPago <= _finIntervalo)
                                        {
                                            _mes = 7;
                                        }

                                        // Reads the scheme property named "Importe" plus a
                                        // two-digit month; for example, month 7 reads Importe07.
                                        _item.NoParcialidades = Convert.ToDecimal(((object)_esquemaParcial).GetType().GetProperty("Importe" + _mes.ToString("0#")).GetValue((object)_esquemaParcial, null).ToString());

                                        // Adds 12 installments for each calendar year between the
                                        // payment and the due date. Example: 3 from the scheme,
                                        // paid in year Y and due in Y+1, gives 15.
                                        if (_item.FechaPago.Value.Year < _item.FechaVencimiento.Value.Year)
                                        {
                                            _item.NoParcialidades = _item.NoParcialidades + ((_item.FechaVencimiento.Value.Year - _item.FechaPago.Value.Year) * 12);
                                        }

                                        // The full commission is kept in ComisionParcial, and the
                                        // amount becomes one installment; for example, 300 over 15
                                        // gives 20.
                                        if (_item.NoParcialidades > 0)
                                        {
                                            _item.ComisionParcial = _item.ComisionImporte;
                                            _item.ComisionImporte = _item.ComisionImporte / _item.NoParcialidades;
                                            _item.ParcialSiguienteMes = _item.ComisionImporte;
                                        }

                                    }
                                    else
                                    {
                                        _item = null;
                                    }




                                }
                            }
                        }

                    }

                    return _item;

                }
                else
                {
                    return null;
                }
            }

            return null;

        }

        /// <summary>
        /// Builds a bracketed OR condition from a filter such as "1,2,10-15" on emp.clave, which
        /// gives roughly "( emp.clave in (1,2) or emp.clave between 10 and 15 )". With no usable
        /// values, the brackets are left empty.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro)
        {
            System.Text.StringBuilder _qB = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(propiedad) && !string.IsNullOrEmpty(propiedad))
            {
                string _filtroIn = ObtenerFiltrosIN(filtro);
                List<string> _filtroRange = ObtenerFiltrosBetween(filtro);


                bool _agregarOR = false;
                _qB.Append("( ");
                if (!string.IsNullOrEmpty(_filtroIn))
                {
                    _qB.Append(string.Format(" {0} in ({1}) ", propiedad, _filtroIn));
                    _agregarOR = true;
                }

                foreach (var filtroRange in _filtroRange)
                {
                    if (_agregarOR)
                    {
                        _qB.Append(" or ");
                    }
                    _qB.Append(string.Format(" {0} between {1} ", propiedad, filtroRange));
                    _agregarOR = true;
                }

                _qB.Append(") ");
            }

            return _qB.ToString();

        }

        /// <summary>
        /// Returns the comma-joined single values of the filter and ignores dash ranges. Example:
        /// "1,2,10-15" gives "1,2".
        /// </summary>
        private string ObtenerFiltrosIN(string filtro)
        {
            System.Text.StringBuilder _filtros = new System.Text.StringBuilder();
            if (!filtro.Contains("-"))
            {
                //*2,3,4
                _filtros.Append(string.Join(",", filtro.Split(',').Select(f => ValorFiltro(f)).ToArray()));
            }
            else
            {
                //IN
                //1,2,3,10-15
                string[] _lista = filtro.Split(',');

                foreach (var item in _lista)
                {
                    if (!item.Contains("-"))
                    {
                        _filtros.Append(ValorFiltro(item) + ",");
                    }
                }

                // Removes the trailing comma left by the loop, but only when more than one
                // character has been collected.
                if (_filtros.Length > 1)
                {
                    _filtros.Remove(_filtros.Length - 1, 1);
                }

            }

            return _filtros.ToString();
        }

        /// <summary>
        /// Returns one "a and b" pair for each dash item; for example, "10-15" gives "10 and 15".
        /// </summary>
        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> _filtros = new List<string>();

            if (filtro.Contains("-"))
            {
                //BETWEEN
                string[] _lista = filtro.Split(',');
                foreach (var item in _lista)
                {
                    if (item.Contains("-"))
                    {
                        // Only the first two parts of the split are used.
                        string[] _listaBetween = item.Split('-');
                        _filtros.Add(string.Format("{0} and {1}", ValorFiltro(_listaBetween[0]), ValorFiltro(_listaBetween[1])));
                    }

                }
            }

            return _filtros;

        }

        /// <summary>
        /// Trimmed integers pass through in invariant form, and any other value is quoted with its
        /// apostrophes doubled; for example, " 7 " gives 7 and O'Neil gives 'O''Neil'.
        /// </summary>
        private string ValorFiltro(string valor)
        {
            string _valor = valor.Trim();
            long _numero;
            if (long.TryParse(_valor, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out _numero))
            {
                return _numero.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "'" + _valor.Replace("'", "''") + "'";
        }

        #endregion

    }
}
