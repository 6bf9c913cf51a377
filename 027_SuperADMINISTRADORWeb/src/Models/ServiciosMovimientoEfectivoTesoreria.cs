/*
 * Manages cash treasury movements. The data-access object from the constructor serves both the
 * base class and the plain save, update, find and delete methods. EliminarMovimientoEfectivo works
 * in SQL inside the current transaction of the session's database. It reads the receivable detail
 * ids stored on the movement and sets those rows back to unused. It then deletes the movement and
 * its two detail tables. ConsultarMovimientosEfectivos runs one query for a company, branch and
 * account, and builds light entities from fixed column positions, with each total summed from the
 * detail table.
 */
#region
using System;
using System.Collections.Generic;
using System.Globalization;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using System.Data;
using System.Web.Configuration;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMovimientoEfectivoTesoreria : ServiciosBarraBotones<MovimientoEfectivoTesoreria, int>,
                                IServiciosMovimientoEfectivoTesoreria
    {
        /// <summary>
        /// Holds the same DAO that is passed to the base constructor, so the methods here and the
        /// inherited ones work on one data source.
        /// </summary>
        private IMovimientoEfectivoTesoreriaDAO _DAO;
        /// <summary>
        /// Its currentDataBase value picks which open transaction the SQL statements below join.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosMovimientoEfectivoTesoreria(IMovimientoEfectivoTesoreriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        public void EliminarMovimientoEfectivo(long id)
        {
            // The database service is looked up by name in the Spring context on each call, not
            // injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos bd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // idsMovCXP holds a comma-separated list of receivable detail ids for this movement.
            DataTable DetallesMov = bd.ObtenerDataTable(trans, "select idsMovCXP from tblMovimientosEfectivoTesoreria where id = " + id);
            // If no row is found, idCxc stays empty; if several rows come back, only the last
            // one's value is kept.
            string idCxc = "";
            if (DetallesMov.Rows.Count > 0)
            {
                foreach (DataRow DetallesMovrow in DetallesMov.Rows)
                {
                    idCxc = DetallesMovrow[0].ToString();                    
                }
            }
            // Only parts that parse as long are kept and rewritten in invariant form. For example,
            // " 12, x ,7" gives 12 and 7. An empty idCxc splits into one empty part, which fails
            // to parse and yields no ids.
            List<string> idsValidos = new List<string>();
            foreach (string parte in idCxc.Split(','))
            {
                long valor;
                if (long.TryParse(parte.Trim(), out valor))
                {
                    idsValidos.Add(valor.ToString(CultureInfo.InvariantCulture));
                }
            }
            // The update is skipped when there are no ids, so an empty "in()" list is never sent.
            if (idsValidos.Count > 0)
            {
                // Resets usadoEfectivo on the linked receivable details so they can be picked up
                // by another cash movement.
                bd.ExecuteNonQuery("update  tblMovimientosCXCDetalle set usadoEfectivo = 0 where id in(" + string.Join(",", idsValidos) + ")", trans);
            }
            // All three deletes run in the session's current transaction, so they commit or roll
            // back together with the update above.
            bd.ExecuteNonQuery("delete tblMovimientosTesoreriaDetalle where idMovimientoEfectivo = " + id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            bd.ExecuteNonQuery("delete tblMovimientosEfectivoTesoreria where id = " + id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            bd.ExecuteNonQuery("delete tblMovimientosEfectivoDetalleTesoreria where idMovimientoEfectivo = " + id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }
        public IList<MovimientoEfectivoTesoreria> ConsultarMovimientosEfectivos(int IdEmpresa, int IdSucursal, int idCuenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos bd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoEfectivoTesoreria sCuenta = (IServiciosMovimientoEfectivoTesoreria)ctx.GetObject("ServiciosMovimientoEfectivoTesoreria");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable DetallesMov;
            // Column order matters: clave, fecha, fechaInicio, fechaFin, summed total, id map to
            // indexes 0 to 5 below. The subquery gives NULL when a movement has no detail rows.
            string lista = " select met.clave,met.fecha,met.fechaInicio,met.fechaFin ,(select sum(medt.total) from tblMovimientosEfectivoDetalleTesoreria as medt where met.id = medt.idMovimientoEfectivo), met.id from tblMovimientosEfectivoTesoreria as met " +
                        " where idEmpresa = " + IdEmpresa + " and idSucursal = " + IdSucursal + " and idCuenta = " + idCuenta;
            DetallesMov = bd.ObtenerDataTable(trans, lista);
            IList<MovimientoEfectivoTesoreria> ListaFormasPago = new List<MovimientoEfectivoTesoreria>();
            // With no matching rows, the method returns an empty list, never null.
            if (DetallesMov.Rows.Count > 0)
            {
                foreach (DataRow DetallesMovrow in DetallesMov.Rows)
                {
                    MovimientoEfectivoTesoreria fp = new MovimientoEfectivoTesoreria();
                    fp.Clave = int.Parse(DetallesMovrow[0].ToString());
                    fp.Fecha = DateTime.Parse(DetallesMovrow[1].ToString());                    
                    fp.FechaInicio = DateTime.Parse(DetallesMovrow[2].ToString());
                    fp.FechaFin = DateTime.Parse(DetallesMovrow[3].ToString());
                    // A NULL sum turns into an empty string through ToString, so Total keeps its
                    // default value.
                    if (!String.IsNullOrEmpty(DetallesMovrow[4].ToString()))
                    {
                        fp.Total = decimal.Parse(DetallesMovrow[4].ToString());
                    }
                    // This is an unboxing cast, so the id column must come back as a 64-bit
                    // integer or the cast throws.
                    fp.Id = (long)DetallesMovrow[5];
                    ListaFormasPago.Add(fp);
                }
            }
            return ListaFormasPago;
        }
        public MovimientoEfectivoTesoreria Save(MovimientoEfectivoTesoreria entity)
        {
            return _DAO.Save(entity);
        }
        /// <summary>
        /// An Id of 0 means a new entity, which is inserted; any other Id is updated. The caller's
        /// instance is returned, not the DAO's result.
        /// </summary>
        public MovimientoEfectivoTesoreria SaveSL(MovimientoEfectivoTesoreria entity)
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
        public MovimientoEfectivoTesoreria FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<MovimientoEfectivoTesoreria> FindAll()
        {
            return _DAO.FindAll();
        }
        public MovimientoEfectivoTesoreria Update(MovimientoEfectivoTesoreria entity)
        {
            return _DAO.Update(entity);
        }
        public MovimientoEfectivoTesoreria UpdateSL(MovimientoEfectivoTesoreria entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Removal goes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(MovimientoEfectivoTesoreria entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
