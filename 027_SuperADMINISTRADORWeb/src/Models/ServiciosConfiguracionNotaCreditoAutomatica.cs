/*
 * Service layer for ConfiguracionNotaCreditoAutomatica entities that forwards CRUD calls to the
 * injected DAO. The same DAO goes to the ServiciosBarraBotones base and is kept in _DAO for the
 * typed calls. ObtenerConfiguracion looks up a record by IdEmpresa and IdSucursal.
 * ParametrizarConfiguracion only fills a new object in memory, so storing it takes a separate Save
 * call.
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
    public class ServiciosConfiguracionNotaCreditoAutomatica : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ConfiguracionNotaCreditoAutomatica, int>, IServiciosConfiguracionNotaCreditoAutomatica
    {

        private readonly IConfiguracionNotaCreditoAutomaticaDAO _DAO;

        public ServiciosConfiguracionNotaCreditoAutomatica(IConfiguracionNotaCreditoAutomaticaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ConfiguracionNotaCreditoAutomatica Save(ConfiguracionNotaCreditoAutomatica entity)
        {
            return _DAO.Save(entity);
        }

        public ConfiguracionNotaCreditoAutomatica FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionNotaCreditoAutomatica> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConfiguracionNotaCreditoAutomatica Update(ConfiguracionNotaCreditoAutomatica entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConfiguracionNotaCreditoAutomatica entity)
        {
            _DAO.MakeTransient(entity);
        }

        public ConfiguracionNotaCreditoAutomatica ObtenerConfiguracion(int idEmpresa, int idSucursal)
        {
            // The ids are formatted straight into the query text, and the empty name and value
            // arrays pass no named parameters. With idEmpresa 3 and idSucursal 7, the filter reads
            // c.IdEmpresa = 3 and c.IdSucursal = 7. A null result passes through the cast as null.
            return (ConfiguracionNotaCreditoAutomatica)this._DAO.FindObjectByQuery(string.Format(" from ConfiguracionNotaCreditoAutomatica c where c.IdEmpresa = {0} and c.IdSucursal = {1} ", idEmpresa, idSucursal), new string[0], new object[0]);
        }

        public ConfiguracionNotaCreditoAutomatica ParametrizarConfiguracion(int idEmpresa, int idSucursal, int idTipo, string serie, int idCXC)
        {
            ConfiguracionNotaCreditoAutomatica configuracion = new ConfiguracionNotaCreditoAutomatica();
            configuracion.IdEmpresa = idEmpresa;
            configuracion.IdSucursal = idSucursal;
            configuracion.IdTipoComprobante = idTipo;
            configuracion.Serie = serie;
            configuracion.IdCuentaCXC = idCXC;
            return configuracion;
        
        }
    }
}
