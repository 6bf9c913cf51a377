using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Class ServiciosConfiguracionCorreoActividadCRM which contains all Business logic for CONFIGURACION (CORREO) ACTIVIDADCRM.
    /// </summary>
    public class ServiciosConfiguracionCorreoActividadCRM : ServiciosBarraBotones<ConfiguracionCorreoActividadCRM, int>, IServiciosConfiguracionCorreoActividadCRM, IGenericServices<ConfiguracionCorreoActividadCRM, int>
    {
        /// <summary>
        /// Unlike the other services here, no call on this one checks company access or duplicate
        /// keys; every operation goes straight to the DAO.
        /// </summary>
        private readonly IConfiguracionCorreoActividadCRMDAO _DAO;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiciosConfiguracionCorreoActividadCRM"/> class.
        /// </summary>
        /// <param name="dao">IConfiguracionCorreoActividadCRMDAO instance.</param>
        public ServiciosConfiguracionCorreoActividadCRM(IConfiguracionCorreoActividadCRMDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Saves a new instance of the <see cref="ConfiguracionCorreoActividadCRM"/> class.
        /// </summary>
        /// <param name="entity">ConfiguracionCorreoActividadCRM instance.</param>
        /// <returns>A ConfiguracionCorreoActividadCRM instance success.</returns>
        public ConfiguracionCorreoActividadCRM Save(ConfiguracionCorreoActividadCRM entity)
        {
            // A save here is never refused and never raises the company-access error.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Search ConfiguracionCorreoActividadCRM class instance by its ID.
        /// </summary>
        /// <param name="id">Entity identifier.</param>
        /// <returns>A ConfiguracionCorreoActividadCRM instance if ID exists, otherways null.</returns>
        public ConfiguracionCorreoActividadCRM FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Search all the ConfiguracionCorreoActividadCRM class instances.
        /// </summary>
        /// <returns>A IList ConfiguracionCorreoActividadCRM instance.</returns>
        public IList<ConfiguracionCorreoActividadCRM> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates a ConfiguracionCorreoActividadCRM instance.
        /// </summary>
        /// <param name="entity">ConfiguracionCorreoActividadCRM instance.</param>
        /// <returns>The updated ConfiguracionCorreoActividadCRM instance.</returns>
        public ConfiguracionCorreoActividadCRM Update(ConfiguracionCorreoActividadCRM entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an ConfiguracionCorreoActividadCRM instance.
        /// </summary>
        /// <param name="entity">ConfiguracionCorreoActividadCRM instance.</param>
        public void Delete(ConfiguracionCorreoActividadCRM entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
