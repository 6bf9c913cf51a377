/*
 * Serves TipoPoliza records. ObtenerTipoPoliza builds an unsaved entity from its arguments.
 * ObtenerTiposPolizas reads the table with raw SQL through the ServiciosBaseDatos service, under
 * the NHibernate transaction of the session's current database. Save and SaveSL pass the Clave to
 * the base class's ExisteEntidadPorClave before inserting. Update, delete and the finders pass
 * straight through to the DAO.
 */
#region

using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoPolizaCXP : ServiciosBarraBotones<TipoPoliza, int>, IServiciosTipoPolizaCXP
    {
        private readonly ITipoPolizaCXPDAO _DAO;
        public ServiciosTipoPolizaCXP(ITipoPolizaCXPDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IServices<TipoPolizaCXP,int> Members

        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        /// <summary>
        /// Builds the entity in memory from Id, Clave, Nombre and IniciaNumeracion; nothing is read
        /// from or written to the database.
        /// </summary>
        public TipoPoliza ObtenerTipoPoliza(int Id, string Clave, string Nombre, int IniciaNumeracion
            ,string fecha_alta
            ,string fecha_baja
            ,string fecha_cambio
            ,string comentarios)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario su = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            TipoPoliza entity = new TipoPoliza()
            {
                Id = Id,
                Clave = Clave,
                Nombre = Nombre,
                IniciaNumeracion = IniciaNumeracion
            };

            return entity;
        }
        public IList<TipoPoliza> ObtenerTiposPolizas()
        {
            IList<TipoPoliza> lstTipoPoliza = new List<TipoPoliza>();

            System.Data.DataTable dt;
            Spring.Context.IApplicationContext ctxxx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos sbdxxx = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctxxx.GetObject("ServiciosBaseDatos");
            // The transaction is looked up by the session's current database name and passed to
            // ObtenerDataTable, so the query runs under that transaction.
            System.Data.SqlClient.SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Column order matters: the loop below reads by position, so 0 is id, 1 is clave, 2 is
            // nombre, 3 is idClasePoliza, 4 is iniciaNumeraciones and 5 is observaciones.
            string sql = " select id, clave, nombre, idClasePoliza, iniciaNumeraciones, observaciones, idPersona from tblTiposPolizas ";
            dt = sbdxxx.ObtenerDataTable(tran, sql);

            // A table with no rows returns an empty list, never null.
            if (dt.Rows.Count > 0)
            {
                TipoPoliza TP;
                foreach (System.Data.DataRow renglon in dt.Rows)
                {
                    TP = new TipoPoliza();
                    // A NULL id, idClasePoliza or iniciaNumeraciones turns into an empty string,
                    // and int.Parse then throws, which fails the whole list.
                    TP.Id = int.Parse(renglon[0].ToString());
                    TP.Clave = renglon[1].ToString();
                    TP.Nombre = renglon[2].ToString();
                    // ClasePoliza carries only its Id; no other fields of the class are loaded.
                    TP.ClasePoliza = new ClasePoliza { Id = int.Parse(renglon[3].ToString()) };
                    TP.IniciaNumeracion = int.Parse(renglon[4].ToString());
                    // A NULL observaciones becomes an empty string, because DBNull.ToString
                    // returns "".
                    TP.Observaciones = renglon[5].ToString();

                    lstTipoPoliza.Add(TP);
                }
            }

            return lstTipoPoliza;
        }
        public TipoPoliza Save(TipoPoliza entity)
        {

            string[] campos = {"Clave"};
            // The field names and their values go in parallel arrays in the same order, and the
            // check runs before _DAO.Save.
            ExisteEntidadPorClave(campos, new object[]{entity.Clave});
         
            
            return _DAO.Save(entity);
        }
         public TipoPoliza SaveSL(TipoPoliza entity)
        {
             string[] campos = {"Clave"};
             ExisteEntidadPorClave(campos, new object[]{entity.Clave});
         
            
             return _DAO.Save(entity);
            
            
         }
        /// <summary>
        /// Updates do not repeat the Clave check done on save.
        /// </summary>
        public TipoPoliza Update(TipoPoliza entity)
        {
            return _DAO.Update(entity);
        }
        public TipoPoliza UpdateSL(TipoPoliza entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(TipoPoliza entity)
        {

            _DAO.MakeTransient(entity);
        }

        public TipoPoliza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoPoliza> FindAll()
        {
            return _DAO.FindAll();
        }



        #endregion
    }
}
