/*
 * Serves ConductoEntrega (delivery channel) records. Saves first run the base key check. If that
 * check raises ClaveExistenteException, the record is saved under the replacement key the
 * exception carries instead of failing. Name lookup bypasses the DAO: it fetches the
 * "ServiciosBaseDatos" object from the Spring context and runs SQL inside the current NHibernate
 * transaction for the session's database. Key-to-Id lookup uses an HQL query through the DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConductoEntrega : ServiciosBarraBotones<ConductoEntrega, int>, IServiciosConductoEntrega
    {                
        readonly IConductoEntregaDAO _DAO;
        /// <summary>
        /// Per-instance session holder. It supplies the current database name used to pick the
        /// NHibernate transaction for the raw SQL lookup.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosConductoEntrega(IConductoEntregaDAO dao): base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosConductoEntrega Miembros

        public string ObtenerNombreConductoEntrega(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicio = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The scalar query runs on this transaction, so it sees the same database and
            // transaction as the rest of the session.
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());            
            // isnull turns a null Nombre into an empty string. Because id is an int, only digits
            // are appended to the SQL text, e.g. id 7 gives "... where Id =7".
            return servicio.ExecuteScalar(transaccion, "select isnull(Nombre,'') from tblConductosEntrega with(nolock) where Id =" + id ).ToString();
        }
       
        #endregion

        #region IServiciosConductoEntrega Miembros


        #region IGenericServices<ConductoEntrega,int> Members

        /// <summary>
        /// A taken key is replaced rather than rejected. If Clave 5 exists and the exception
        /// carries ClaveNueva "6", the entity is saved with Clave 6. int.Parse throws if ClaveNueva
        /// is not an integer.
        /// </summary>
        public ConductoEntrega Save(ConductoEntrega entity)
        {
            try
            {
                string[] parametros =
                {
                    "Clave"
                };
                this.ExisteEntidadPorClave(parametros, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException ce)
            {
                entity.Clave = int.Parse(ce.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception e)
            {
                throw e;                 
            }
            // Reached only when the key check throws nothing, so the entity keeps its own Clave.
            return _DAO.Save(entity);
        }       

        /// <summary>
        /// Same flow as Save, including the key replacement on ClaveExistenteException.
        /// </summary>
        public ConductoEntrega SaveSL(ConductoEntrega entity)
        {
            try
            {
                string[] parametros =
                {
                    "Clave"
                };
                this.ExisteEntidadPorClave(parametros, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException ce)
            {
                entity.Clave = int.Parse(ce.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
            return _DAO.Save(entity);
        }
        public ConductoEntrega FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConductoEntrega> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConductoEntrega Update(ConductoEntrega entity)
        {
            return _DAO.Update(entity);
           
        }

        /// <summary>
        /// Same as Update; no key check is made on update.
        /// </summary>
        public ConductoEntrega UpdateSL(ConductoEntrega entity)
        {
            return _DAO.Update(entity);

        }

        public void Delete(ConductoEntrega entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Returns 0 both when clave is not an integer (e.g. "abc") and when no row matches. For
        /// "12", the HQL query looks up clave 12 and returns that entity's Id.
        /// </summary>
        public int ObtenerIdPorClave(string clave)
        {
            var _result = 0;
            object entidad = null;
            int valorClave;
            if (int.TryParse(clave, out valorClave))
            {
                entidad = _DAO.FindObjectByQuery("from ConductoEntrega where clave = :clave ", new string[] { "clave" }, new object[] { valorClave });
            }
            if (entidad != null)
            {
                
               _result = ((ConductoEntrega)entidad).Id;
            }
            return _result;
        }

        #endregion

        #endregion
    }
}
