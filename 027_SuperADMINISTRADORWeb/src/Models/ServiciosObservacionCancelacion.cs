/*
 * Handles cancellation-remark records by forwarding every call to IObservacionCancelacionDAO. It
 * has two entry points for saving and two for updating. The SL variants and the plain ones reach
 * the same DAO method with the same argument, so callers get the same result from either.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosObservacionCancelacion

    public class ServiciosObservacionCancelacion : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ObservacionCancelacion, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosObservacionCancelacion
    {
        private SuperADMINISTRADOR.Core.DataInterfaces.IObservacionCancelacionDAO _DAO;

        public ServiciosObservacionCancelacion(SuperADMINISTRADOR.Core.DataInterfaces.IObservacionCancelacionDAO dao)
            : base(dao)
        { _DAO = dao; }

        #region IServiciosObservacionCancelacion Members

        #region SL
        /// <summary>
        /// Behaves exactly like Save: no extra checks run, the entity goes straight to _DAO.Save,
        /// and the instance the DAO returns is passed back.
        /// </summary>
        public SuperADMINISTRADOR.Core.ObservacionCancelacion SaveSL(SuperADMINISTRADOR.Core.ObservacionCancelacion entity)
        {
            return _DAO.Save(entity);
        }
        #endregion

        public SuperADMINISTRADOR.Core.ObservacionCancelacion Save(SuperADMINISTRADOR.Core.ObservacionCancelacion entity)
        {
            // No validation runs before the insert; any constraint on the remark is left to the
            // DAO.
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.ObservacionCancelacion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ObservacionCancelacion> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.ObservacionCancelacion Update(SuperADMINISTRADOR.Core.ObservacionCancelacion entity)
        {
            return _DAO.Update(entity);
        }

        #region SL
        public SuperADMINISTRADOR.Core.ObservacionCancelacion UpdateSL(SuperADMINISTRADOR.Core.ObservacionCancelacion entity)
        {
            // Mirrors Update exactly, since both call _DAO.Update with the unchanged entity.
            return _DAO.Update(entity);
        }
        #endregion


        public void Delete(SuperADMINISTRADOR.Core.ObservacionCancelacion entity)
        {
            // Deletion goes through MakeTransient on the same DAO.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
    #endregion
}
