/*
 * Service for SeriesParaProducciondeArticulos records whose Save and Update first fetch the
 * ServiciosEmpresa object from the Spring.NET application context and ask it to validate the
 * company id held in the HTTP session. When ValidarAcceso returns false they throw
 * VelleLioException with Mensajes.ERROR0001, and the DAO is never called. Reads, Delete and the
 * per-article lookup go to the DAO with no such check.
 */
using System;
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
    public class ServiciosSeriesParaProducciondeArticulos : ServiciosBarraBotones<SeriesParaProducciondeArticulos, int>, IServiciosSeriesParaProducciondeArticulos
    {
        #region SINGLETON  PATTERN
        private readonly ISeriesParaProducciondeArticulosDAO _DAO;

        public ServiciosSeriesParaProducciondeArticulos(ISeriesParaProducciondeArticulosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Gets the configuration for one company, branch and article; the article id is a long,
        /// while the entity key type is int.
        /// </summary>
        public SeriesParaProducciondeArticulos ObtenerConfiguracionSeriesdeArticulosParaProduccion(int idEmpresa, int idSucursal, long idArticulo)
        {
            return _DAO.ObtenerConfiguracionSeriesdeArticulosParaProduccion(idEmpresa, idSucursal, idArticulo);
        }
        #endregion
        #region Metodos Genericos
        public SuperADMINISTRADOR.Core.SeriesParaProducciondeArticulos Save(SuperADMINISTRADOR.Core.SeriesParaProducciondeArticulos entity)
        {
            // The service is looked up by name on every call rather than injected, so a context
            // with no object named ServiciosEmpresa, or one of another type, fails with an
            // exception before any write.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present and numeric, or ToString or Convert.ToInt32
            // throws before validation runs.
            bool accesoEntidad = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEntidad)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.SeriesParaProducciondeArticulos FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.SeriesParaProducciondeArticulos> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.SeriesParaProducciondeArticulos Update(SuperADMINISTRADOR.Core.SeriesParaProducciondeArticulos entity)
        {
            // Same check as Save, so an update is refused under the same conditions.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoEntidad = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEntidad)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.SeriesParaProducciondeArticulos entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
