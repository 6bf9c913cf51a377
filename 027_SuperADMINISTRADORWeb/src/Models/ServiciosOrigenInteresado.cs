/*
 * Thin service for OrigenInteresado whose operations all pass straight to the injected DAO, with
 * no access or key checks. Save and SaveSL do the same thing, as do Update and UpdateSL, so
 * callers get identical behaviour under either name.
 */
using System.Collections;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects;
using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOrigenInteresado : ServiciosBarraBotones<OrigenInteresado, int>, IServiciosOrigenInteresado
    {
        #region Constructor
        private readonly IOrigenInteresadoDAO _DAO;

        public ServiciosOrigenInteresado(IOrigenInteresadoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region Metodos Generados

        /// <summary>
        /// Whatever the DAO's Save returns is handed back unchanged; no Clave lookup happens before
        /// writing.
        /// </summary>
        public OrigenInteresado Save(OrigenInteresado entity)
        {
            return _DAO.Save(entity);
        }

        public OrigenInteresado SaveSL(OrigenInteresado entity)
        {
            return _DAO.Save(entity);
        }

        public OrigenInteresado FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<OrigenInteresado> FindAll()
        {
            return _DAO.FindAll();
        }

        public OrigenInteresado Update(OrigenInteresado entity)
        {
            return _DAO.Update(entity);
        }

        public OrigenInteresado UpdateSL(OrigenInteresado entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion uses the DAO's MakeTransient, the same call the other services in this
        /// namespace use.
        /// </summary>
        public void Delete(OrigenInteresado entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
