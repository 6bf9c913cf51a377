/*
 * Service for ConfiguracionNotificacionInventario records, built on ServiciosBarraBotones with the
 * same DAO given to both the base and the _DAO field. Save, FindById, FindAll and Update return
 * the DAO's result unchanged, and Delete calls the DAO's MakeTransient. None of them reads the
 * session or checks access, and no method here adds logic of its own.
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
    public class ServiciosConfiguracionNotificacionInventario : ServiciosBarraBotones<ConfiguracionNotificacionInventario, int>, IServiciosConfiguracionNotificacionInventario
    {
        #region SINGLETON  PATTERN
        /// <summary>
        /// Readonly and set once in the constructor, so every method uses the DAO instance injected
        /// at construction.
        /// </summary>
        private readonly IConfiguracionNotificacionInventarioDAO _DAO;

        public ServiciosConfiguracionNotificacionInventario(IConfiguracionNotificacionInventarioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region Metodos Genericos
        public SuperADMINISTRADOR.Core.ConfiguracionNotificacionInventario Save(SuperADMINISTRADOR.Core.ConfiguracionNotificacionInventario entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.ConfiguracionNotificacionInventario FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.ConfiguracionNotificacionInventario> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.ConfiguracionNotificacionInventario Update(SuperADMINISTRADOR.Core.ConfiguracionNotificacionInventario entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.ConfiguracionNotificacionInventario entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
