/*
 * Service for MapaDetalle records keyed by long ids. Each public method forwards to an SL method,
 * and the SL method calls the injected DAO. SaveSL and UpdateSL first resolve ServiciosEmpresa
 * from the Spring context, check the session's idEmpresa with ValidarAcceso, and throw ERROR0001
 * when access is refused. Lookups and deletes skip that check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMapaDetalle : ServiciosBarraBotones<MapaDetalle, long>, IServiciosMapaDetalle
    {
        private readonly IMapaDetalleDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosMapaDetalle(IMapaDetalleDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        
        public MapaDetalle Save(MapaDetalle entity)
        {
            return SaveSL(entity);
        }
        public MapaDetalle SaveSL(MapaDetalle entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must exist and its text must parse as an int. A missing key
            // throws NullReferenceException and non-numeric text throws FormatException, in both
            // cases before access is evaluated.
            bool puedeVerlo = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!puedeVerlo)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Ids are long here, matching the long key type given to ServiciosBarraBotones.
        /// </summary>
        public MapaDetalle FindById(long id)
        {
            return FindByIdSL(id);
        }
        public MapaDetalle FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }
        
        public IList<MapaDetalle> FindAll()
        {
            return FindAllSL();
        }
        public IList<MapaDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public MapaDetalle Update(MapaDetalle entity)
        {
            return UpdateSL(entity);
        }
        public MapaDetalle UpdateSL(MapaDetalle entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Repeats the SaveSL gate inline, so a change to the access rule must be made in both
            // methods.
            bool puedeVerlo = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!puedeVerlo)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        public void Delete(MapaDetalle entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(MapaDetalle entity)
        {
            _DAO.MakeTransient(entity);
        }
    } 
}
