/*
 * Service for ModuloEmpresa entities in which every method hands its argument straight to the
 * injected DAO. Unlike ServiciosClaseIngresoEgreso, Save runs no key check and stamps no audit
 * data.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosModuloEmpresa : ServiciosBarraBotones<ModuloEmpresa, int>, IServiciosModuloEmpresa
    {
        /// <summary>
        /// The same DAO is also given to the base class and is kept here for the typed calls below.
        /// </summary>
        private readonly IModuloEmpresaDAO _DAO;

        public ServiciosModuloEmpresa(IModuloEmpresaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ModuloEmpresa Save(ModuloEmpresa entity)
        {
            return _DAO.Save(entity);
        }

        public ModuloEmpresa FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ModuloEmpresa> FindAll()
        {
            return _DAO.FindAll();
        }

        public ModuloEmpresa Update(ModuloEmpresa entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ModuloEmpresa entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
