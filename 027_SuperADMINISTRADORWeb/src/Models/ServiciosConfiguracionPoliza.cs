/*
 * Application service for ConfiguracionPoliza records. Each generic operation is forwarded to the
 * injected IConfiguracionPolizaDAO, and ObtenerConfiguracion looks up the record tied to one user
 * with a query string.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionPoliza : ServiciosBarraBotones<ConfiguracionPoliza, int>, IServiciosConfiguracionPoliza
    {
        public ServiciosConfiguracionPoliza(IConfiguracionPolizaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// This is the same DAO instance that is passed to the base class, kept here under its
        /// specific interface for the calls below.
        /// </summary>
        private readonly IConfiguracionPolizaDAO _DAO;
        #region IGenericServices Members

        public ConfiguracionPoliza Save(ConfiguracionPoliza entity)
        {
            return _DAO.Save(entity);
        }

        public ConfiguracionPoliza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionPoliza> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConfiguracionPoliza Update(ConfiguracionPoliza entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConfiguracionPoliza entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion

        public ConfiguracionPoliza ObtenerConfiguracion(int idUsuario)
        {
            // The user id is appended to the query text, so 7 gives 'from ConfiguracionPoliza
            // where Usuario.Id = 7' and the empty name and value arrays pass no parameters; a null
            // result stays null through the cast.
            return (ConfiguracionPoliza)_DAO.FindObjectByQuery("from ConfiguracionPoliza where Usuario.Id = "+idUsuario+"", new string[0], new object[0]);
        }
    }
}
