/*
 * Thin service for cp_ClaveTipoCarga records. Each method hands its argument straight to the
 * injected DAO and returns the DAO's result, with no access or duplicate-key checks. The
 * constructor gives the same DAO to the ServiciosBarraBotones base.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_ClaveTipoCarga : ServiciosBarraBotones<cp_ClaveTipoCarga, int>, IServicioscp_ClaveTipoCarga
    {
        private readonly Icp_ClaveTipoCargaDAO _DAO;
        public Servicioscp_ClaveTipoCarga(Icp_ClaveTipoCargaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #region Save, Update, FindById, FindAll, Delete

        /// <summary>
        /// Remoto
        /// </summary>
        public cp_ClaveTipoCarga Save(cp_ClaveTipoCarga entity)
        {
            return _DAO.Save(entity);
        }

        public cp_ClaveTipoCarga FindById(int id)
        {
            return _DAO.FindById(id);
        }



        public IList<cp_ClaveTipoCarga> FindAll()
        {
            return _DAO.FindAll();
        }



        public cp_ClaveTipoCarga Update(cp_ClaveTipoCarga entity)
        {
            return _DAO.Update(entity);
        }


        /// <summary>
        /// Removal goes through MakeTransient, while Save and Update return whatever entity the DAO
        /// hands back.
        /// </summary>
        public void Delete(cp_ClaveTipoCarga entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
