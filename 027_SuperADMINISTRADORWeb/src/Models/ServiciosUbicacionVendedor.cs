/*
 * Stores and reads seller location points kept in tblMovilesUbicaciones. Plain save, find, update
 * and delete calls go straight to the injected DAO. Route deletion and location queries run raw
 * SQL through the database service resolved from the Spring context, using the SessionManager
 * connection string. Days are matched by converting fechaHora with SQL Server style 112
 * (yyyymmdd), so a fecha argument must use that form, for example 20240131.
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
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Entity service for UbicacionVendedor keyed by int; the same DAO is given to the
    /// ServiciosBarraBotones base.
    /// </summary>
    public class ServiciosUbicacionVendedor : ServiciosBarraBotones<UbicacionVendedor, int>, IServiciosUbicacionVendedor
    {
        private readonly IUbicacionVendedorDAO _DAO;
        /// <summary>
        /// Supplies cadenaConexion, the connection string used by every raw query here.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosUbicacionVendedor(IUbicacionVendedorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public UbicacionVendedor Save(UbicacionVendedor entity)
        {
            return _DAO.Save(entity);
        }

        public UbicacionVendedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<UbicacionVendedor> FindAll()
        {
            return _DAO.FindAll();
        }

        public UbicacionVendedor Update(UbicacionVendedor entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(UbicacionVendedor entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Elimina las ubicaciones de un vendedor por fecha
        /// </summary>
        public void EliminarRutaVendedor(int idVendedor, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos database = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Doubling single quotes keeps the value inside the SQL string literal; a null fecha
            // becomes empty and matches no day.
            string fechaSegura = (fecha ?? string.Empty).Replace("'", "''");
            // Removes every point the seller recorded on that day; no parameters are passed.
            database.ExecuteNonQuery(sm.cadenaConexion, "delete tblMovilesUbicaciones where idVendedor = " + idVendedor + " and convert(varchar,fechaHora,112) = '" + fechaSegura + "'", null);
        }

        public IList<UbicacionVendedor> ObtenerUbicaciones(int idVendedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos database = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<UbicacionVendedor> listaUbicaciones = new List<UbicacionVendedor>();
            IList<int> idsVendedores = new List<int>();
            string query = "";
            // Today is formatted as yyyyMMdd to compare with the style-112 text; a between with
            // equal bounds matches just that day.
            string queryVendedores = "select distinct idVendedor from tblMovilesUbicaciones where convert(varchar,fechaHora,112) between '" + DateTime.Today.ToString("yyyyMMdd") + "' and '" + DateTime.Today.ToString("yyyyMMdd") + "'";
            // Zero means every seller with a point today; any other id is used directly, and its
            // latest point may be from any day.
            if (idVendedor == 0)
            {
                DataTable dt = database.ObtenerDataTable(sm.cadenaConexion, queryVendedores);
                if (dt != null)
                    foreach (DataRow row in dt.Rows)
                    {
                        // The direct cast needs the column to come back as int; a DBNull or
                        // another numeric type throws InvalidCastException.
                        idsVendedores.Add((int)row[0]);
                    }
            }
            else { idsVendedores.Add(idVendedor); }
            foreach (int idVend in idsVendedores)
            {
                // Top 1 with descending fechaHora keeps only the seller's most recent point; a
                // seller with no points adds nothing.
                query = "select top 1 u.fechaHora, u.idVendedor, usu.nombreCorto, u.latitud, u.longitud from tblMovilesUbicaciones u inner join tblUsuarios usu on usu.id = u.idVendedor where idVendedor = " + idVend + " order by u.fechaHora desc";

                DataTable dtUbicaciones = database.ObtenerDataTable(sm.cadenaConexion, query);
                if (dtUbicaciones != null)
                    foreach (DataRow dr in dtUbicaciones.Rows)
                    {
                        listaUbicaciones.Add(new UbicacionVendedor()
                        {
                            FechaHora = (DateTime)dr[0],
                            Vendedor = new Usuario() { Id = (int)dr[1], Nombre = dr[2].ToString() },
                            Latitud = dr[3].ToString(),
                            Longitud = dr[4].ToString()
                        });
                    }
            }


            return listaUbicaciones;
        }

        public IList<UbicacionVendedor> ObtenerUbicacionesParaRuta(int idVendedor, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos database = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<UbicacionVendedor> listaUbicaciones = new List<UbicacionVendedor>();

            string fechaSegura = (fecha ?? string.Empty).Replace("'", "''");
            // Ordering by id first returns points in insertion order, with fechaHora only breaking
            // ties.
            string query2 = "select u.fechaHora, u.idVendedor, usu.nombreCorto, u.latitud, u.longitud from tblMovilesUbicaciones u inner join tblUsuarios usu on usu.id = u.idVendedor where idVendedor = " + idVendedor + " and convert(varchar,fechaHora,112) between '" + fechaSegura + "' and '" + fechaSegura + "' order by u.id asc, u.fechaHora asc";

            DataTable dtUbicaciones = database.ObtenerDataTable(sm.cadenaConexion, query2);
            if (dtUbicaciones != null)
                foreach (DataRow dr in dtUbicaciones.Rows)
                {
                    listaUbicaciones.Add(new UbicacionVendedor()
                    {
                        FechaHora = (DateTime)dr[0],
                        Vendedor = new Usuario() { Id = (int)dr[1], Nombre = dr[2].ToString() },
                        Latitud = dr[3].ToString(),
                        Longitud = dr[4].ToString()
                    });
                }

            return listaUbicaciones;

        }

    }
}
