/*
 * Wraps the ConfiguracionPagoCXP DAO; its CRUD methods delegate directly. It adds a reader that
 * treats the table as holding a single configuration.
 */
#region

using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionPagoCXP : ServiciosBarraBotones<ConfiguracionPagoCXP, int>, IServiciosConfiguracionPagoCXP
    {
        private readonly IConfiguracionPagoCXPDAO _DAO;

        public ServiciosConfiguracionPagoCXP(IConfiguracionPagoCXPDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public new ConfiguracionPagoCXP Save(ConfiguracionPagoCXP entity)
        {
            return _DAO.Save(entity);
        }

        public ConfiguracionPagoCXP FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionPagoCXP> FindAll()
        {
            return _DAO.FindAll();
        }

        public new ConfiguracionPagoCXP Update(ConfiguracionPagoCXP entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConfiguracionPagoCXP entity)
        {
            _DAO.MakeTransient(entity);
        }
        /// <summary>
        /// Returns the first row FindAll yields, or a new unsaved ConfiguracionPagoCXP when the
        /// table is empty, so callers never get null. Any rows after the first are ignored, and the
        /// default instance is not written to the database.
        /// </summary>
        public ConfiguracionPagoCXP ObtenerConfiguracionPagosCXP()
        {
            var lst = this.FindAll();
            if (lst.Count == 0)
            {
                return new ConfiguracionPagoCXP();
            }
            return lst[0];
        }
    }
}
