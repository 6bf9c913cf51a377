/*
 * Provides nationality services. A lookup by clave runs a raw SQL query on tblNacionalidades
 * inside the session database's current transaction. Saving, finding, updating and deleting go to
 * the injected INacionalidadDAO, which is also passed to the ServiciosBarraBotones base.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using System.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosNacionalidad : ServiciosBarraBotones<Nacionalidad, int>, IServiciosNacionalidad
    {
        private INacionalidadDAO _DAO;
        /// <summary>
        /// Its currentDataBase value picks which database's current transaction ObtenerNacionalidad
        /// joins.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosNacionalidad(INacionalidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public Nacionalidad ObtenerNacionalidad(int claveNacionalidad)
        {
            DataTable tabla;
            IApplicationContext contexto = ContextRegistry.GetContext();
            // The database service is looked up by name from the Spring context on each call, not
            // injected.
            IServiciosBaseDatos serviciosBD = (IServiciosBaseDatos)contexto["ServiciosBaseDatos"];
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string instruccion = string.Empty;

            // The int parameter is formatted straight into the SQL text, so clave 5 gives "where
            // clave = 5".
            instruccion = string.Format(@" select id,clave, nombre,nombreCorto from tblNacionalidades where clave = {0}", claveNacionalidad);

            tabla = serviciosBD.ObtenerDataTable(t, instruccion);
            Nacionalidad nacionalidad = new Nacionalidad();

            // With no rows the method returns null. With several rows, each row overwrites the
            // same object, so the last row's values are returned.
            if (tabla.Rows.Count > 0)
            {
                foreach (DataRow fila in tabla.Rows)
                {
                    // Columns are read by position in select order. A DBNull id or clave becomes
                    // an empty string, which int.Parse rejects.
                    nacionalidad.Id = int.Parse(fila[0].ToString());
                    nacionalidad.Clave = int.Parse(fila[1].ToString());
                    nacionalidad.Nombre = fila[2].ToString();
                    nacionalidad.NombreCorto = fila[3].ToString();
                }
            }
            else { nacionalidad = null; }

            return nacionalidad;
        }

        public Nacionalidad Save(Nacionalidad entity)
        {
            string[] arregloNombres = {"Clave"};
            // The base class gets the property name Clave and the entity's value before the DAO
            // save runs.
            ExisteEntidadPorClave(arregloNombres, entity.Clave);
            return _DAO.Save(entity);
        }
        public Nacionalidad FindById(int id) { return _DAO.FindById(id); }
        public IList<Nacionalidad> FindAll() { return _DAO.FindAll(); }
        public Nacionalidad Update(Nacionalidad entity) { return _DAO.Update(entity); }
        /// <summary>
        /// Deletion goes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(Nacionalidad entity) { _DAO.MakeTransient(entity); }
    }
}
