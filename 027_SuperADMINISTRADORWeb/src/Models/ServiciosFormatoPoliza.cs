/*
 * Application service for FormatoPoliza records with no logic of its own. Each save, lookup,
 * listing, update and delete is passed unchanged to the injected IFormatoPolizaDAO, which is also
 * handed to the ServiciosBarraBotones base.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosFormatoPoliza : ServiciosBarraBotones<FormatoPoliza, int>, IServiciosFormatoPoliza
    {
        public ServiciosFormatoPoliza(IFormatoPolizaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        private readonly IFormatoPolizaDAO _DAO;
        #region IGenericServices Members

        public FormatoPoliza Save(FormatoPoliza entity)
        {
            return _DAO.Save(entity);
        }

        public FormatoPoliza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<FormatoPoliza> FindAll()
        {
            return _DAO.FindAll();
        }

        public FormatoPoliza Update(FormatoPoliza entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(FormatoPoliza entity)
        {
            // Deleting maps to the DAO's MakeTransient, so that DAO decides what removal means.
            _DAO.MakeTransient(entity);
        }

        #endregion


    }
}
