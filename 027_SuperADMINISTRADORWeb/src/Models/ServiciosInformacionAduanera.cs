/*
 * Reads and maintains InformacionAduanera records for inventory articles, mostly by running raw
 * SQL through the database service resolved from the Spring context. The SQL runs inside the
 * session's current transaction, and the DataTable rows are mapped by column position into
 * objects. For the available-records query, the DAO only builds the SQL text; a per-company and
 * branch global setting decides how it is built. The detail query is assembled here as one batch
 * that first recomputes the header's exit quantity and stock, then selects the movement lines, and
 * a running balance is accumulated in C#. The remaining members hand off to the injected DAO, with
 * Save choosing update or insert by whether Id is zero.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Entity service for InformacionAduanera keyed by long; the same DAO instance is given to the
    /// ServiciosBarraBotones base and kept here for query building and persistence.
    /// </summary>
    public class ServiciosInformacionAduanera : ServiciosBarraBotones<InformacionAduanera,long>, IServiciosInformacionAduanera
    {
        /// <summary>
        /// Injected DAO, used both to generate SQL text and for save, update, find and delete.
        /// </summary>
        private IInformacionAduaneraDAO _DAO;
        /// <summary>
        /// Its currentDataBase picks which current transaction the raw SQL runs in.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosInformacionAduanera(IInformacionAduaneraDAO dao) : base(dao) { _DAO = dao; }

      
        #region IServiciosInformacionAduanera Members

        /// <summary>
        /// Returns one InformacionAduanera per row of the DAO-built query, or an empty list when no
        /// rows come back; tipoSaldo and the control flag only shape the SQL text.
        /// </summary>
        public List<InformacionAduanera> ObtenerPedimentosDisponiblesPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, int tipoSaldo)
        {
            //obtenerConfiguracionGlobal
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Both services are looked up by name in the Spring context on every call rather than
            // injected.
            IServiciosBaseDatos database = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionGlobal serviciosConfiguracion = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            // Running inside this transaction keeps the raw query in the same unit of work as the
            // session's other database work.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<InformacionAduanera> resultado = new List<InformacionAduanera>();

            // Stays false when either id is zero, when the setting row is missing, or when its
            // value is empty.
            bool controlPedimentos = false;
            if (idSucursal != 0 && idEmpresa != 0)
            {
                ConfiguracionGlobal configuracionGlobal;


                configuracionGlobal = serviciosConfiguracion.ObtenerCampoValorByCampo(idEmpresa, idSucursal, "DiversosVentasUtilizarControlPedimentosSCI");
                if (configuracionGlobal != null)
                    if (!String.IsNullOrEmpty(configuracionGlobal.Valor))
                    {
                        String valor = configuracionGlobal.Valor;
                        // Convert.ToBoolean accepts only "True" or "False" (any case, surrounding
                        // spaces allowed); any other text throws FormatException and aborts the
                        // whole query.
                        controlPedimentos = Convert.ToBoolean(valor);
                    }

            }  

            // The DAO returns SQL text, not data; it is executed on the next line.
            string consulta = _DAO.ObtenerPedimentosDisponiblesPorEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, claveCuentaInventario, claveArticulo, tipoSaldo, controlPedimentos);
            DataTable dt = database.ObtenerDataTable(transaccion, consulta);

            if (dt.Rows.Count > 0)
            {
                InformacionAduanera inf;
                foreach (DataRow dr in dt.Rows)
                {
                    inf = new InformacionAduanera();

                    // Column 0 is required: a DataRow holds DBNull rather than null for empty
                    // values, and DBNull.ToString() is empty, so int.Parse would throw here. The
                    // != null guards below therefore always pass, and the IsNullOrEmpty checks are
                    // what skip empty columns.
                    inf.Id = int.Parse(dr[0].ToString());

                    if (dr[1] != null)
                        if (!String.IsNullOrEmpty(dr[1].ToString()))
                        {
                            inf.Empresa = new EmpresaDTO() { Id = int.Parse(dr[1].ToString()) };
                        }
                    if (dr[2] != null)
                        if (!String.IsNullOrEmpty(dr[2].ToString()))
                        {
                            inf.Sucursal = new SucursalDTO() { Id = int.Parse(dr[2].ToString()) };
                        }
                    if (dr[3] != null)
                        if (!String.IsNullOrEmpty(dr[3].ToString()))
                        {
                            // The account's Clave comes from column 27 and is parsed only when
                            // column 3 has a value; an empty column 27 in that case throws.
                            inf.CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[3].ToString()), Clave = int.Parse(dr[27].ToString()) };
                        }
                    if (dr[4] != null)
                        if (!String.IsNullOrEmpty(dr[4].ToString()))
                        {
                            inf.ArticuloServicio = new ArticuloDTO() { Id = int.Parse(dr[4].ToString()) };
                        }
                    if (dr[5] != null)
                        if (!String.IsNullOrEmpty(dr[5].ToString()))
                        {
                            inf.IdArticuloCosteo = new ArticuloCosteo() { Id = int.Parse(dr[5].ToString()) };
                        }

                    if (dr[6] != null)
                        if (!String.IsNullOrEmpty(dr[6].ToString()))
                        {
                            // The movement's own account is taken from columns 24 and 25, which
                            // can differ from the record's account in columns 3 and 27.
                            inf.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = int.Parse(dr[6].ToString()), CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[24].ToString()), Clave = int.Parse(dr[25].ToString()) } };
                        }

                    if (dr[7] != null)
                        if (!String.IsNullOrEmpty(dr[7].ToString()))
                        {
                            inf.IdCompraDetalle = int.Parse(dr[7].ToString());
                        }


                    if (dr[8] != null)
                        if (!String.IsNullOrEmpty(dr[8].ToString()))
                        {
                            inf.ComprobanteSerie = dr[8].ToString();
                        }

                    if (dr[9] != null)
                        if (!String.IsNullOrEmpty(dr[9].ToString()))
                        {
                            inf.ComprobanteFolio = long.Parse(dr[9].ToString());
                        }
                    if (dr[10] != null)
                        if (!String.IsNullOrEmpty(dr[10].ToString()))
                        {
                            inf.FechaEntrada = Convert.ToDateTime(dr[10].ToString());
                        }

                    // Columns 11 to 14 are mapped with no empty check, so an empty date in column
                    // 11 throws; columns 15 to 20 are not read.
                    inf.FechaPedimento = Convert.ToDateTime(dr[11].ToString());
                    inf.NumeroPedimento = dr[12].ToString();
                    inf.Aduana = dr[13].ToString();
                    inf.AgenciaAduanal = dr[14].ToString();




                    if (dr[21] != null)
                        if (!String.IsNullOrEmpty(dr[21].ToString()))
                        {
                            // Quantities in columns 21 to 23 are parsed with decimal.Parse under
                            // the current thread culture.
                            inf.CantidadEntrada = decimal.Parse(dr[21].ToString());
                        }
                    if (dr[22] != null)
                        if (!String.IsNullOrEmpty(dr[22].ToString()))
                        {
                            inf.CantidadSalida = decimal.Parse(dr[22].ToString());
                        }
                    if (dr[23] != null)
                        if (!String.IsNullOrEmpty(dr[23].ToString()))
                        {
                            inf.Existencia = decimal.Parse(dr[23].ToString());
                        }
                    resultado.Add(inf);

                }

            }    
            return resultado;
        }

        /// <summary>
        /// Builds one SQL batch for a single record id: an update that refreshes that record's
        /// cantidadSalida and existencia from its detail rows, then a select of those detail rows.
        /// Each returned row carries a running Saldo.
        /// </summary>
        public List<InformacionAduaneraDetalle> ObtenerDetalleMovimientosPedimentoPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int idInformacionAduanera, bool agrupar = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos database = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<InformacionAduaneraDetalle> resultado = new List<InformacionAduaneraDetalle>();

            StringBuilder sb = new StringBuilder();

            // Exit quantity is the sum of detail cantidadSalida over movements with CargoAbono 'A'
            // that share company, branch, inventory account and article with the outer costing
            // row; isnull turns "no rows" into 0.
            sb.Append("  update ifa set cantidadSalida = isnull((select sum(ifad.cantidadSalida) from tblArticuloCosteo acoi     ");
            sb.Append("            inner join tblMovimientosInventariosDetalle midi on midi.id = acoi.idMovimientoInventarioDetalle      ");
            sb.Append("  		    left join tblInformacionAduaneraDetalle ifad on  ifad.idMovimientoInventarioDetalle = midi.id    ");
            sb.Append("    		where  ifad.idInformacionAduanera = ifa.id and    ");
            sb.Append("  		       midi.CargoAbono ='A' and     ");
            sb.Append("  			   acoi.idEmpresa = aco.idEmpresa  and   ");
            sb.Append("  			   acoi.idSucursal = aco.idSucursal  and   ");
            sb.Append("  			   midi.idCuentaInventario = aco.idCuentaInventario and   ");
            sb.Append("  			   midi.idArticuloServicio = aco.idArticuloServicio ),0),   ");


            // Stock is total detail entradas minus total salidas with no CargoAbono filter, for
            // example 100 in and 30 out gives 70; each sum and the whole subquery fall back to 0.
            sb.Append("   existencia =  isnull((select isnull(sum(ifad.cantidadEntrada),0) - isnull(sum(ifad.cantidadSalida),0) from tblArticuloCosteo acoi  ");
            sb.Append("                               inner join tblMovimientosInventariosDetalle midi on midi.id = acoi.idMovimientoInventarioDetalle      ");
            sb.Append("  								left join tblInformacionAduaneraDetalle ifad on  ifad.idMovimientoInventarioDetalle = midi.id    ");
            sb.Append("  where  ifad.idInformacionAduanera = ifa.id and    ");
            sb.Append("  							   acoi.idEmpresa = aco.idEmpresa  and   ");
            sb.Append("  							   acoi.idSucursal = aco.idSucursal  and   ");
            sb.Append("  							   midi.idCuentaInventario = aco.idCuentaInventario and   ");
            sb.Append("  							   midi.idArticuloServicio = aco.idArticuloServicio ),0)  ");
            // These joins tie the update to costing rows of the given company, branch and account.
            // The where on ifa columns drops rows the left join leaves without a record, so only
            // the record with the given id and article is updated.
            sb.Append("   from tblArticulos art    ");
            sb.Append("   inner join tblMovimientosInventariosDetalle mid on mid.idArticuloServicio = art.id    ");
            sb.Append("   inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id     ");
            sb.Append("   inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario     ");
            sb.Append("   inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida    ");
            sb.Append("   left join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id ");
            // Argument values are formatted directly into the SQL text.
            sb.AppendFormat("   where aco.idEmpresa = {0} and aco.idSucursal = {1}  and aco.idCuentaInventario = {2}  and ifa.idArticulo = {3}  and ifa.id = {4} ",idEmpresa, idSucursal, idCuentaInventario, idArticulo, idInformacionAduanera);
            // Column order matters to the loop: 0 id, 1 fecha, 2 serie, 3 folio, 4 movement clave,
            // 5 entradas, 6 salidas, 7 account clave.
            sb.Append(" select ifad.id, mid.fecha,mid.comprobanteSerie Serie, mid.comprobanteFolio Folio, mii.clave MovInv, ifad.cantidadEntrada Entradas,ifad.cantidadSalida Salidas  , cui.clave cuentaInv ");
            sb.Append(" from tblInformacionAduaneraDetalle ifad  ");
            sb.Append(" inner join tblInformacionAduanera ifa on ifa.id = ifad.idInformacionAduanera ");
            sb.Append(" left join tblMovimientosInventariosDetalle mid on mid.id = ifad.idMovimientoInventarioDetalle ");
            sb.Append(" inner join tblArticulos artP on artP.id = ifa.idArticulo ");
            sb.Append(" left join tblArticulos artMid on artMid.id = mid.idArticuloServicio ");
            sb.Append(" left join tblMovimientosInventarios mii on mii.id = mid.idMovimiento ");
            sb.Append(" left join tblCuentasInventario cui on cui.id = mid.idCuentaInventario ");
            sb.AppendFormat(" where ifa.idEmpresa = {0} and ifa.idSucursal = {1} and mid.idCuentaInventario = {2} and artP.id = {3}  and ifa.id = {4} ", idEmpresa, idSucursal, idCuentaInventario, idArticulo, idInformacionAduanera);
            // Ordering by date, then serie, folio and movement clave makes the running balance
            // below accumulate chronologically.
            sb.Append(" order by  mid.fecha,mid.comprobanteSerie, mid.comprobanteFolio, mii.clave ");

            string consulta = sb.ToString();
            // The loop reads the eight columns of the select, not the update.
            DataTable dt = database.ObtenerDataTable(transaccion, consulta);

            if (dt.Rows.Count > 0)
            {

                // Running balance carried from row to row in result order.
                decimal saldo = 0;
                InformacionAduaneraDetalle ind;
                foreach (DataRow dr in dt.Rows)
                {
                    ind = new InformacionAduaneraDetalle();
                    if (dr[0] != null)
                        if (!String.IsNullOrEmpty(dr[0].ToString()))
                        {
                            ind.Id = int.Parse(dr[0].ToString());
                        }
                    if (dr[1] != null)
                    {
                        if (!String.IsNullOrEmpty(dr[1].ToString()))
                        {
                            // The nested movement is built only when the date is present; folio,
                            // movement clave and account clave are then parsed and throw if empty.
                            ind.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Fecha = Convert.ToDateTime(dr[1].ToString()), ComprobanteSerie = dr[2].ToString(), ComprobanteFolio = long.Parse(dr[3].ToString()), MovimientoInventarioClave = int.Parse(dr[4].ToString()), CuentaInventario = new CuentaInventario() { Clave = int.Parse(dr[7].ToString()) } };
                        }
                        // Both quantities are parsed without an empty check, so a detail row with
                        // an empty quantity throws.
                        ind.CantidadEntrada = decimal.Parse(dr[5].ToString());
                        ind.CantidadSalida = decimal.Parse(dr[6].ToString());
                        // Example: rows with (entrada, salida) of (10, 0), (0, 4) and (5, 0) get
                        // Saldo values 10, 6 and 11.
                        ind.Saldo = saldo + (ind.CantidadEntrada - ind.CantidadSalida);


                        saldo = ind.Saldo;
                        if (dr[1] != null)
                            if (!String.IsNullOrEmpty(dr[1].ToString()))
                            {
                                // These flat fields repeat the nested movement values as text,
                                // each set only when its column is non-empty.
                                ind.FechaMovimiento = Convert.ToDateTime(dr[1].ToString());
                            }
                        if (dr[2] != null)
                            if (!String.IsNullOrEmpty(dr[2].ToString()))
                            {
                                ind.ComprobanteSerie = dr[2].ToString();
                            }
                        if (dr[3] != null)
                            if (!String.IsNullOrEmpty(dr[3].ToString()))
                            {
                                ind.ComprobanteFolio = dr[3].ToString();
                            }
                        if (dr[4] != null)
                            if (!String.IsNullOrEmpty(dr[4].ToString()))
                            {
                                ind.MovimientoInventarioClave = dr[4].ToString();
                            }
                        if (dr[7] != null)
                            if (!String.IsNullOrEmpty(dr[7].ToString()))
                            {
                                ind.CuentaInventarioClave = dr[7].ToString();
                            }
                    }
                    resultado.Add(ind);

                }

            }    
            return resultado;
        }

        /// <summary>
        /// Reads the record by id with the same positional mapping as the pedimento query, and
        /// returns the first mapped row or null when none matches.
        /// </summary>
        public InformacionAduanera ObtenerInformacionAduaneraxID(long idInfoAduana)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos database = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<InformacionAduanera> resultado = new List<InformacionAduanera>();

            InformacionAduanera inf = new InformacionAduanera();
            // With select *, the indices below depend on the table's physical column order.
            string scriptAduana = string.Format("Select * from tblInformacionAduanera where id = {0}", idInfoAduana);
            DataTable dt = database.ObtenerDataTable(transaccion, scriptAduana);

            if (dt.Rows.Count > 0)
            {

                foreach (DataRow dr in dt.Rows)
                {
                    inf = new InformacionAduanera();

                    inf.Id = int.Parse(dr[0].ToString());

                    if (dr[1] != null)
                        if (!String.IsNullOrEmpty(dr[1].ToString()))
                        {
                            inf.Empresa = new EmpresaDTO() { Id = int.Parse(dr[1].ToString()) };
                        }
                    if (dr[2] != null)
                        if (!String.IsNullOrEmpty(dr[2].ToString()))
                        {
                            inf.Sucursal = new SucursalDTO() { Id = int.Parse(dr[2].ToString()) };
                        }
                    if (dr[3] != null)
                        if (!String.IsNullOrEmpty(dr[3].ToString()))
                        {
                            inf.CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[3].ToString()) };
                        }
                    if (dr[4] != null)
                        if (!String.IsNullOrEmpty(dr[4].ToString()))
                        {
                            inf.ArticuloServicio = new ArticuloDTO() { Id = int.Parse(dr[4].ToString()) };
                        }
                    if (dr[5] != null)
                        if (!String.IsNullOrEmpty(dr[5].ToString()))
                        {
                            inf.IdArticuloCosteo = new ArticuloCosteo() { Id = int.Parse(dr[5].ToString()) };
                        }

                    if (dr[6] != null)
                        if (!String.IsNullOrEmpty(dr[6].ToString()))
                        {
                            // Unlike the pedimento query, the movement's account here reuses the
                            // record's account id from column 3.
                            inf.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = int.Parse(dr[6].ToString()), CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[3].ToString()) } };
                        }

                    if (dr[7] != null)
                        if (!String.IsNullOrEmpty(dr[7].ToString()))
                        {
                            inf.IdCompraDetalle = int.Parse(dr[7].ToString());
                        }


                    if (dr[8] != null)
                        if (!String.IsNullOrEmpty(dr[8].ToString()))
                        {
                            inf.ComprobanteSerie = dr[8].ToString();
                        }

                    if (dr[9] != null)
                        if (!String.IsNullOrEmpty(dr[9].ToString()))
                        {
                            inf.ComprobanteFolio = long.Parse(dr[9].ToString());
                        }
                    // Column 10 (entry date) is not read here, and no account Clave is set.
                    inf.FechaPedimento = Convert.ToDateTime(dr[11].ToString());
                    inf.NumeroPedimento = dr[12].ToString();
                    inf.Aduana = dr[13].ToString();
                    inf.AgenciaAduanal = dr[14].ToString();




                    if (dr[21] != null)
                        if (!String.IsNullOrEmpty(dr[21].ToString()))
                        {
                            inf.CantidadEntrada = decimal.Parse(dr[21].ToString());
                        }
                    if (dr[22] != null)
                        if (!String.IsNullOrEmpty(dr[22].ToString()))
                        {
                            inf.CantidadSalida = decimal.Parse(dr[22].ToString());
                        }
                    if (dr[23] != null)
                        if (!String.IsNullOrEmpty(dr[23].ToString()))
                        {
                            inf.Existencia = decimal.Parse(dr[23].ToString());
                        }
                    resultado.Add(inf);

                }

            }
            // Id is the table key, so at most one row is expected; null tells the caller nothing
            // was found.
            if (resultado.Count > 0)
            {
                inf = resultado[0];

            }
            else
            {
                inf = null;
            }
            return inf;
        }

        /// <summary>
        /// Id zero means the entity is new and is inserted; any other Id is updated. The same
        /// instance passed in is returned, not the DAO's return value.
        /// </summary>
        public InformacionAduanera Save(InformacionAduanera entity)
        {
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                _DAO.Save(entity);
            }
            return entity;
        }

        /// <summary>
        /// Same update-or-insert logic as Save.
        /// </summary>
        public InformacionAduanera SaveSL(InformacionAduanera entity) 
        {
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                _DAO.Save(entity);
            }
            return entity;
        }

        public InformacionAduanera FindById(long id)
        {
            return _DAO.FindById(id);	
        }

        public IList<InformacionAduanera> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Unlike Save, this always updates and returns whatever the DAO returns.
        /// </summary>
        public InformacionAduanera Update(InformacionAduanera entity) 
        { 
            return _DAO.Update(entity);
        }
        public InformacionAduanera UpdateSL(InformacionAduanera entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Removal goes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(InformacionAduanera entity) 
        { 
            _DAO.MakeTransient(entity); 
        }
        #endregion
    }
}
