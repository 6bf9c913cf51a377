/*
 * Service for ConfiguracionOrdenTrabajo records that hands each save, find, update and delete
 * straight to the injected DAO, passing entities and results through unchanged. The constructor
 * gives the same DAO to the ServiciosBarraBotones base and to _DAO, so both work against one data
 * source; no method reads the session or checks access.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionOrdenTrabajo : ServiciosBarraBotones<ConfiguracionOrdenTrabajo, int>, IServiciosConfiguracionOrdenTrabajo
    {
        #region SINGLETON  PATTERN
        private readonly IConfiguracionOrdenTrabajoDAO _DAO;

        public ServiciosConfiguracionOrdenTrabajo(IConfiguracionOrdenTrabajoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region Metodos Genericos
        public SuperADMINISTRADOR.Core.ConfiguracionOrdenTrabajo Save(SuperADMINISTRADOR.Core.ConfiguracionOrdenTrabajo entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.ConfiguracionOrdenTrabajo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.ConfiguracionOrdenTrabajo> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.ConfiguracionOrdenTrabajo Update(SuperADMINISTRADOR.Core.ConfiguracionOrdenTrabajo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete maps to MakeTransient on the DAO and returns nothing, so callers get no result to
        /// confirm the removal.
        /// </summary>
        public void Delete(SuperADMINISTRADOR.Core.ConfiguracionOrdenTrabajo entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
