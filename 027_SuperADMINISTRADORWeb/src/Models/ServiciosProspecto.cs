/*
 * Prospect (sales lead) services: the class adds lookups, key generation and stamped saves on top
 * of the generic entity services it inherits. Two data paths run side by side. Persistence of
 * whole entities goes through the injected DAO, while lookups build raw SQL and run it through the
 * ServiciosBaseDatos object fetched from the Spring context on each call. Those SQL calls run
 * either inside the current NHibernate transaction for the session's database or on the session's
 * connection string. The session manager supplies the current user id for the audit stamps written
 * on save and update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;

using System.Xml.Serialization;
using System.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProspecto : ServiciosBarraBotones<Prospecto, Int32>, IServiciosProspecto
    {
        /// <summary>
        /// Source of the current user id, current database name and connection string used by the
        /// methods below.
        /// </summary>
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// Kept alongside the base class's DAO so that prospect-specific DAO methods can be
        /// reached.
        /// </summary>
        private readonly IProspectoDAO _DAO;

        public ServiciosProspecto(IProspectoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        public IList<Prospecto> ObtenerBusquedaProspectos(string cadenaConexion, int idVendedor, bool esVendedor, string buscar)
        {
            IApplicationContext appContext;
            appContext = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");

            string sql = "";
            string expresionNombre = "(";
            string expresionClave = "(";
            string expresionRFC = "(";

            // Shrinks some runs of spaces so that Split yields fewer empty words; for example "ana
            // lopez" becomes "ana lopez" and splits into "ana" and "lopez".
            buscar = buscar.Replace("  ", " ");
            buscar = buscar.Replace("   ", " ");
            string[] palabras = buscar.Split(' ');

            foreach (string item in palabras)
            {
                // Single quotes are doubled so that a term such as O'Neil stays inside the SQL
                // string literal as O''Neil.
                string termino = item.Replace("'", "''");
                // Each word is ANDed within a column, so a row must contain every word in the same
                // column; an empty search gives one empty word, and like '%%' then matches every
                // non-null value.
                expresionNombre += " nombre like '%" + termino + "%' and";
                expresionClave += " clave like '%" + termino + "%' and";
                expresionRFC += " rfc like '%" + termino + "%' and";
            }

            // Drops the trailing "and", leaving a space before the closing parenthesis; for the
            // word ana this yields "( nombre like '%ana%' )".
            expresionNombre = expresionNombre.Substring(0, expresionNombre.Length - 3) + ")";
            expresionClave = expresionClave.Substring(0, expresionClave.Length - 3) + ")";
            expresionRFC = expresionRFC.Substring(0, expresionRFC.Length - 3) + ")";

            // Salespeople see only their own prospects; other users search all active ones. Both
            // branches exclude rows with a baja value and return at most 50, ordered by name.
            if (esVendedor)
            {
                sql = "select top 50 id, clave, nombre, isnull(rfc,'') from tblprospectos with(nolock) where " +
                     "( " + expresionClave + " or " + expresionNombre + " or " + expresionRFC + " ) and " +
                     "baja is null and " +
                     "(idVendedor = " + idVendedor + ")" +
                     " order by Nombre asc";
            }
            else
            {
                sql = "select top 50 id, clave, nombre, isnull(rfc,'') from tblprospectos with(nolock) where " +
          "(" + expresionClave + " or " + expresionNombre + " or " + expresionRFC + " ) and " +
          "baja is null" +
          " order by Nombre asc";
            }
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(cadenaConexion, sql);

            IList<Prospecto> lista = new List<Prospecto>();

            if (dt != null)
            {
                foreach (DataRow item in dt.Rows)
                {
                    // Columns are read by position in the order of the select list; isnull makes
                    // the RFC an empty string rather than null.
                    lista.Add(new Prospecto()
                    {
                        Id = (int)item[0],
                        Clave = (int)item[1],
                        Nombre = item[2].ToString(),
                        Rfc = item[3].ToString()
                    });
                }
            }
            return lista;

        }


        public string ObtenerNombreProspecto(int id)
        {
            IApplicationContext appContext;
            appContext = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");

            string sql = "select isnull(nombre,'') from tblProspectos where id = " + id;
            // Runs inside the current transaction for the session's database, so uncommitted
            // changes in that transaction are visible; isnull turns a null name into an empty
            // string.
            return serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql).ToString();
        }

        public string ObtenerCorreoProspecto(int id)
        {
            IApplicationContext appContext;
            appContext = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");

            string sql = "select isnull(CorreoElectronico,'') from tblProspectos where id = " + id;

            return serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql).ToString();
        }


        public Prospecto Save(Prospecto entity)
        {
            return SaveSL(entity);
        }

        public Prospecto SaveSL(Prospecto entity)
        {
            // Guarantees the audit block exists before it is stamped.
            if (entity.FechasyComentarios == null)
            {
                entity.FechasyComentarios = new InformacionGenerica();
            }
            // Creator and creation date are set only for new entities (Id 0); existing ones keep
            // their original stamp. int.Parse throws if the session user id is not numeric.
            if (entity.Id == 0)
            {
                entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
                entity.FechasyComentarios.Alta = DateTime.Today;
            }
            return _DAO.Save(entity);
        }

        public Prospecto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Prospecto> FindAll()
        {
            return _DAO.FindAll();
        }

        public Prospecto Update(Prospecto entity)
        {
            return UpdateSL(entity);
        }

        public Prospecto UpdateSL(Prospecto entity)
        {
            IApplicationContext appContext;
            appContext = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            // Every update overwrites the person stamp with the current user and sets the change
            // date to today.
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
            entity.FechasyComentarios.Cambio = DateTime.Today;

            // Deletes the stored quotation contacts first, in the same transaction as the update;
            // the loop then resets each contact's Id to 0, links it to this prospect and clears
            // any client, so the DAO update writes the current list anew.
            serviciosBaseDatos.ExecuteNonQuery("delete tblContactosCotizacion where idProspecto = " + entity.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            if (entity.ContactosCotizacion != null)
            {
                foreach (ContactoCotizacion cc in entity.ContactosCotizacion)
                {
                    cc.Id = 0;
                    cc.Prospecto = entity;
                    cc.Cliente = null;
                }
            }

            return _DAO.Update(entity);
        }

        public void Delete(Prospecto entity)
        {
            _DAO.MakeTransient(entity);
        }


        public void ActualizarProspectoCliente(int idCliente, int claveCliente, int idProspecto, DateTime fechaConversion)
        {
            _DAO.ActualizarProspectoCliente(idCliente, claveCliente, idProspecto, fechaConversion);

        }

        public Prospecto ObtenerProspectoPorEmpresaSucursal(int idempresa, int idsucursal, int clave)
        {
            // The HQL text is built with the values inlined, so the parameter name and value
            // arrays are empty.
            return (Prospecto)_DAO.FindObjectByQuery(string.Format("from Prospecto where Empresa.Id = {0} and Sucursal.Id = {1} and Clave = {2}", idempresa, idsucursal, clave), new string[0], new object[0]);
        }

        public int ObtenerSiguienteClave(int idEmpresa, int idSucursal)
        {
            IApplicationContext appContext;
            appContext = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = appContext.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // Next key per company and branch is the highest existing key plus one: keys 1 to 7
            // give 8, and no rows give 0 + 1 = 1.
            string sql = "select isnull(max(clave),0) +1  from tblProspectos where idEmpresa = " + idEmpresa + " and idsucursal = " + idSucursal;

            // Runs on the session's connection string rather than the current transaction.
            return (int)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, sql);
        }

        public Prospecto ObtenerOportunidadPorEmpresaSucursal(int idempresa, int idsucursal, int clave)
        {

            IApplicationContext appContext;
            appContext = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = appContext.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            DataTable dt = serviciosBaseDatos.ObtenerOportunidadPorEmpresaSucursal(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), idempresa, idsucursal, clave);

            // Only the first row is used; it is mapped to id, key and name. A null table or an
            // empty result returns null.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    return new Prospecto()
                    {
                        Id = (int)dr[0],
                        Clave = (int)dr[1],
                        Nombre = dr[2].ToString()
                    };
                }
            }

            return null;
        }

    }
}
