/*
 * Thin service for BancoOtroMovimiento records that passes each call straight to the injected DAO
 * and adds no checks of its own. The constructor also hands the same DAO to the
 * ServiciosBarraBotones base.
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
    public class ServiciosBancoOtroMovimiento : ServiciosBarraBotones<BancoOtroMovimiento, int>, IServiciosBancoOtroMovimiento
    {
        private readonly IBancoOtroMovimientoDAO _DAO;
        public ServiciosBancoOtroMovimiento(IBancoOtroMovimientoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #region Save, Update, FindById, FindAll, Delete

        /// <summary>
        /// Remoto
        /// </summary>
        public BancoOtroMovimiento Save(BancoOtroMovimiento entity)
        {
            return _DAO.Save(entity);
        }
        /// <summary>
        /// The date goes to the DAO's own date search as an unparsed string, so any format rule is
        /// applied there.
        /// </summary>
        public IList<BancoOtroMovimiento> BuscarMovimientosPorFecha(string fecha)
        {
            return _DAO.BuscarMovimientosPorFecha(fecha);

        }
        public BancoOtroMovimiento FindById(int id)
        {
            return _DAO.FindById(id);
        }



        public IList<BancoOtroMovimiento> FindAll()
        {
            return _DAO.FindAll();
        }



        public BancoOtroMovimiento Update(BancoOtroMovimiento entity)
        {
            return _DAO.Update(entity);
        }


        /// <summary>
        /// Deletion is done by the DAO's MakeTransient, since the DAO exposes no method named
        /// Delete.
        /// </summary>
        public void Delete(BancoOtroMovimiento entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
