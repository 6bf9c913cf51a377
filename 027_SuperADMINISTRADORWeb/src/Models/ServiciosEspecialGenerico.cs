/*
 * Gives EspecialGenerico records save, lookup, list, update and delete operations, each passed
 * straight to the injected DAO that the button-bar base class also receives.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using Spring.Context.Support;
    using Spring.Context;

    public class ServiciosEspecialGenerico : ServiciosBarraBotones<EspecialGenerico, int>, IServiciosEspecialGenerico
    {
        private IEspecialGenericoDAO _DAO;
        public ServiciosEspecialGenerico(IEspecialGenericoDAO dao) : base( dao) { _DAO = dao; }

        /// <summary>
        /// Unlike the other services here, Save makes no key check, so the DAO receives the entity
        /// exactly as given, and any duplicate Clave is left to the data layer.
        /// </summary>
        public EspecialGenerico Save(EspecialGenerico entity)
        {
            return _DAO.Save(entity);
        }
        public EspecialGenerico FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<EspecialGenerico> FindAll()
        {
            return _DAO.FindAll();
        }
        public EspecialGenerico Update(EspecialGenerico entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(EspecialGenerico entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
