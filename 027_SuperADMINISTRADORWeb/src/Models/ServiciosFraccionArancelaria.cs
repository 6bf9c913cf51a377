/*
 * Serves FraccionArancelaria records. Save, lookup, list, update and delete go straight to the
 * injected DAO. BuscarPorClave does not use the DAO. It builds a raw SQL query and runs it through
 * the ServiciosBaseDatos object taken from the Spring.NET context. That object receives the
 * transaction NHibernateHelper reports as current for the database named by this instance's
 * SessionManager.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using SuperADMINISTRADOR.Web;
using System.Web.Util;
using System.Transactions;
using NHibernate;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosFraccionArancelaria : ServiciosBarraBotones<FraccionArancelaria, Int32>, IServiciosFraccionArancelaria
    {
        private readonly IFraccionArancelariaDAO _DAO;
        /// <summary>
        /// Created once per service instance. Only its currentDataBase is read, to choose whose
        /// current transaction BuscarPorClave passes along.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosFraccionArancelaria(IFraccionArancelariaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region Miembros de IGenericServices<FraccionArancelaria,int>

        public FraccionArancelaria BuscarPorClave(string clave)
        {
            // The context and the ServiciosBaseDatos object are looked up by name on every call
            // rather than injected.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The caller always gets a non-null object with Fraccion set to the requested key.
            // When no row matches, Id, Nombre and Clave stay as constructed.
            FraccionArancelaria fraccion = new FraccionArancelaria() { Fraccion = clave };

            // Single quotes are doubled so the key stays inside the SQL string literal, e.g. a'b
            // becomes a''b. A null key becomes an empty string in the query, while Fraccion itself
            // stays null.
            string claveSegura = (clave ?? String.Empty).Replace("'", "''");
            string consulta = "select frac.id, frac.nombre,frac.fraccion, frac.clave from tblFraccionesArancelarias frac with(NOLOCK) where frac.fraccion = '" + claveSegura + "';";
            DataTable result = serviciosBaseDatos.ObtenerDataTable(trans, consulta);
            // Only the first row is read if several share the key. Column 2 (fraccion) is skipped
            // because Fraccion already holds the requested value.
            if (result.Rows.Count > 0)
            {
                fraccion.Id = Convert.ToInt32(result.Rows[0][0]);
                fraccion.Nombre = result.Rows[0][1].ToString();
                fraccion.Clave = result.Rows[0][3].ToString();
            }
            return fraccion;
        }

        public FraccionArancelaria Save(FraccionArancelaria entity)
        {
            return _DAO.Save(entity);
        }


        public FraccionArancelaria FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<FraccionArancelaria> FindAll()
        {
            return _DAO.FindAll();
        }

        public FraccionArancelaria Update(FraccionArancelaria entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(FraccionArancelaria entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
