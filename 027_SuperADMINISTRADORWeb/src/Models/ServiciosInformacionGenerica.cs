/*
 * Thin service over IInformacionGenericaDAO that forwards every CRUD call unchanged. The DAO is
 * also passed to the ServiciosBarraBotones base, and no checks are made before saving or updating.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosInformacionGenerica

    public class ServiciosInformacionGenerica : ServiciosBarraBotones<SuperADMINISTRADOR.Core.InformacionGenerica, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosInformacionGenerica
    {
        /// <summary>
        /// Same instance as the base DAO, held here with its specific interface type.
        /// </summary>
        private SuperADMINISTRADOR.Core.DataInterfaces.IInformacionGenericaDAO _DAO;

        public ServiciosInformacionGenerica(SuperADMINISTRADOR.Core.DataInterfaces.IInformacionGenericaDAO dao)
            : base(dao)
        { _DAO = dao; }

        #region IServiciosInformacionGenerica Members

        /// <summary>
        /// Saves without the Clave existence check that the route and balance-level services run
        /// first.
        /// </summary>
        public SuperADMINISTRADOR.Core.InformacionGenerica Save(SuperADMINISTRADOR.Core.InformacionGenerica entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.InformacionGenerica FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.InformacionGenerica> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.InformacionGenerica Update(SuperADMINISTRADOR.Core.InformacionGenerica entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.InformacionGenerica entity)
        {
            // Delete maps to the DAO's MakeTransient and returns nothing to the caller.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
    #endregion
}
