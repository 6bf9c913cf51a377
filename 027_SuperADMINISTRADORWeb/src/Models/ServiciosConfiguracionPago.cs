/*
 * Service layer for ConfiguracionPago entities that forwards CRUD calls to the injected DAO, which
 * the ServiciosBarraBotones base also receives. ObtenerConfiguracionPagos treats the stored
 * records as a single setting and reads them through FindAll.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionPago : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ConfiguracionPago, int>, IServiciosConfiguracionPago
    {

        private readonly IConfiguracionPagoDAO _DAO;

        public ServiciosConfiguracionPago(IConfiguracionPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ConfiguracionPago Save(ConfiguracionPago entity)
        {
            return _DAO.Save(entity);
        }

        public ConfiguracionPago FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionPago> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConfiguracionPago Update(ConfiguracionPago entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConfiguracionPago entity)
        {
            // Delete is routed to the DAO's MakeTransient rather than to a method of the same
            // name.
            _DAO.MakeTransient(entity);
        }

        public ConfiguracionPago ObtenerConfiguracionPagos()
        {
            IList<ConfiguracionPago> configuracion = this.FindAll();
            // With no stored record, the method returns a fresh, unsaved ConfiguracionPago rather
            // than null. Otherwise it returns whichever record the DAO lists first and ignores any
            // others.
            if (configuracion.Count == 0)
            {
                return new ConfiguracionPago();
            }
            else
            {
                return configuracion[0];
            }
        }
    }
}
