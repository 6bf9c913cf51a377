/*
 * Manages the sales-document monitor configuration, which is kept per company and branch. It looks
 * up the configuration for a company and branch with an HQL query, and builds a new, unsaved
 * configuration object from individual parameters. Save and Update first get the ServiciosEmpresa
 * service from the Spring context and check access for the company id stored in the current HTTP
 * session. They throw before writing anything when that check fails. FindById, FindAll and Delete
 * call the DAO directly, with no access check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguraciondeMonitorDocumentosdeVentas : ServiciosBarraBotones<ConfiguraciondeMonitorDocumentosdeVentas, int>, IServiciosConfiguraciondeMonitorDocumentosdeVentas
    {
        /// <summary>
        /// Typed DAO, also passed to the base class, used for the query and the CRUD calls below.
        /// </summary>
        private readonly IConfiguraciondeMonitorDocumentosdeVentasDAO _DAO;

        public ServiciosConfiguraciondeMonitorDocumentosdeVentas(IConfiguraciondeMonitorDocumentosdeVentasDAO dao):base(dao) {
            _DAO = dao;
        }

        public ConfiguraciondeMonitorDocumentosdeVentas ObtenerConfiguracionMonitordeDoctosdeVenta(int idEmpresa, int idSucursal)
        {
            // The two ids are written into the HQL text. For example, idEmpresa 3 and idSucursal 5
            // give "where c.IdEmpresa = 3 and c.IdSucursal = 5".
            string consulta = string.Format(" from ConfiguraciondeMonitorDocumentosdeVentas c where c.IdEmpresa = {0} and c.IdSucursal = {1} ", idEmpresa, idSucursal);

            // The object returned by FindObjectByQuery is cast to the configuration type.
            return (ConfiguraciondeMonitorDocumentosdeVentas)(_DAO.FindObjectByQuery(consulta));
            
        }

        /// <summary>
        /// Only creates and fills an object in memory; nothing is stored until the caller passes
        /// the result to Save or Update.
        /// </summary>
        public ConfiguraciondeMonitorDocumentosdeVentas ParametrizarConfiguracionMonitorDocumentos(int idEmpresa, int idSucursal, int idTipo, string serie, int idEmpresaFac, int idSucursalFac, int idTipoFac, string serieFac, int idTipoPaso1, int idTipoPaso2, int idTipoPaso3, string seriesCotizacionFacturarsinRemision, int idCuentaInventario)
        {
            var configuracion = new ConfiguraciondeMonitorDocumentosdeVentas
                                    {
                                        IdEmpresa = idEmpresa,
                                        IdSucursal = idSucursal,
                                        IdTipoComprobante = idTipo,
                                        Serie = serie,
                                        IdEmpresaFac = idEmpresaFac,
                                        IdSucursalFac = idSucursalFac,
                                        IdTipoComprobanteFac = idTipoFac ,
                                        SerieFac = serieFac,
                                        IdTipoComprobantePaso1 = idTipoPaso1,
                                        IdTipoComprobantePaso2 = idTipoPaso2,
                                        IdTipoComprobantePaso3 = idTipoPaso3,
                                        SerieCotizacionFacturarSinRemision = seriesCotizacionFacturarsinRemision,
                                        IdCuentaInventarioProductos = idCuentaInventario
                                    };
            return configuracion;
        }

        #region IGenericServices<ConfiguraciondeMonitorDocumentosdeVentas,int> Members

        public ConfiguraciondeMonitorDocumentosdeVentas Save(ConfiguraciondeMonitorDocumentosdeVentas entity)
        {
            // The company service is looked up by name from the Spring application context on
            // every call, not injected through the constructor.
            IApplicationContext contex = ContextRegistry.GetContext();
            IServiciosEmpresa _sEmpresa = (IServiciosEmpresa)contex.GetObject("ServiciosEmpresa");

            // Needs a live HTTP request whose session holds "idEmpresa". The value is read as a
            // string and converted to an int before it is passed to ValidarAcceso.
            bool tieneAccesoaEmpresa = _sEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);

            // Throwing here keeps the DAO from being reached, so no row is written when access is
            // denied.
            if (!tieneAccesoaEmpresa)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Save(entity);
        }

        public ConfiguraciondeMonitorDocumentosdeVentas FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguraciondeMonitorDocumentosdeVentas> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConfiguraciondeMonitorDocumentosdeVentas Update(ConfiguraciondeMonitorDocumentosdeVentas entity)
        {
            // Same access check as Save, so updates are refused for a company the session cannot
            // access.
            IApplicationContext contex = ContextRegistry.GetContext();
            IServiciosEmpresa _sEmpresa = (IServiciosEmpresa)contex.GetObject("ServiciosEmpresa");

            bool tieneAccesoaEmpresa = _sEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);

            if (!tieneAccesoaEmpresa)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
        }

        public void Delete(ConfiguraciondeMonitorDocumentosdeVentas entity)
        {
            // Removes the entity through MakeTransient, without the session access check that Save
            // and Update perform.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }

}
