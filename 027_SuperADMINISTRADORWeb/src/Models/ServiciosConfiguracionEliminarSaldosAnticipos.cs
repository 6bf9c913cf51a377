/*
 * Service that exposes create, read, update and delete for ConfiguracionEliminarSaldosAnticipos by
 * passing each call straight to the injected DAO, with no checks of its own. The same DAO instance
 * is also handed to the ServiciosBarraBotones base.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionEliminarSaldosAnticipos : ServiciosBarraBotones<ConfiguracionEliminarSaldosAnticipos, int>, IServiciosConfiguracionEliminarSaldosAnticipos
    {
        /// <summary>
        /// Typed reference to the DAO given to the base class, kept so these methods can call its
        /// entity-specific interface.
        /// </summary>
        private readonly IConfiguracionEliminarSaldosAnticiposDAO _DAO;

        public ServiciosConfiguracionEliminarSaldosAnticipos(IConfiguracionEliminarSaldosAnticiposDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ConfiguracionEliminarSaldosAnticipos Save(ConfiguracionEliminarSaldosAnticipos entity)
        {
            return _DAO.Save(entity);
        }
        public ConfiguracionEliminarSaldosAnticipos FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<ConfiguracionEliminarSaldosAnticipos> FindAll()
        {
            return _DAO.FindAll();
        }
        public ConfiguracionEliminarSaldosAnticipos Update(ConfiguracionEliminarSaldosAnticipos entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(ConfiguracionEliminarSaldosAnticipos entity)
        {
            // Deleting maps to the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
