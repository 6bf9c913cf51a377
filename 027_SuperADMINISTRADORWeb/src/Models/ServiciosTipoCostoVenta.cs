/*
 * Serves TipoCostoVenta (sale cost type) records. It follows the same pattern as the other catalog
 * services: the DAO given to the constructor is shared with the toolbar service base and kept for
 * direct CRUD calls. Save runs the base key check on Clave before writing. The other operations go
 * straight to the DAO.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCostoVenta : ServiciosBarraBotones<TipoCostoVenta,int>, IServiciosTipoCostoVenta
    {

        ITipoCostoVentaDAO _DAO;
        public ServiciosTipoCostoVenta(ITipoCostoVentaDAO dao) : base(dao)
        {
            _DAO = dao;
        }


        #region IGenericServices<TipoCostoVenta,int> Members

        public TipoCostoVenta Save(TipoCostoVenta entity)
        {
            string[] parametros =
                {
                    "Clave"
                };
            // Any exception from the key check stops the save. There is no key replacement here,
            // unlike the ConductoEntrega service.
            this.ExisteEntidadPorClave(parametros, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        public TipoCostoVenta FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCostoVenta> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCostoVenta Update(TipoCostoVenta entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCostoVenta entity)
        {
            // Removal goes through the DAO's MakeTransient, with no key or dependency check here.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
