/*
 * Serves TipoVentaCaptura records through the injected DAO. Only Save runs extra logic: it passes
 * the entity's Clave to the base class's ExisteEntidadPorClave before inserting. FindById,
 * FindAll, Update and Delete delegate directly.
 */
#region

using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoVentaCaptura : ServiciosBarraBotones<TipoVentaCaptura, int>, IServiciosTipoVentaCaptura
    {
        private  ITipoVentaCapturaDAO _DAO;
        public ServiciosTipoVentaCaptura(ITipoVentaCapturaDAO dao)
			: base(dao)
		{
             _DAO = dao;
        }

        #region IServices<TipoVentaCaptura,int> Members

        public TipoVentaCaptura Save(TipoVentaCaptura entity)
        {
           
        	
            string[] campos = {"Clave"};
            // The field names and values go in matching order, and the check comes before the
            // insert.
            ExisteEntidadPorClave(campos, new object[]{entity.Clave});
         
            return _DAO.Save(entity);
        }
        
        public TipoVentaCaptura FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoVentaCaptura> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates skip the Clave check, so changing Clave here is not compared against other
        /// records.
        /// </summary>
        public TipoVentaCaptura Update(TipoVentaCaptura entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoVentaCaptura entity)
        {
            _DAO.MakeTransient(entity);
        }



        #endregion
    }
}
