/*
 * Provides create, read, update and delete for TipoCajaChicaDetalleSubTipo records keyed by int;
 * each public method forwards to an SL counterpart that uses the injected DAO. Save and Update get
 * ServiciosEmpresa from the Spring context, read the company id from the HTTP session and throw
 * VelleLioException with Mensajes.ERROR0001 if ValidarAcceso refuses. Before writing, Save also
 * calls the inherited ExisteEntidadPorClave with the Clave and the parent TipoCajaChicaDetalle id,
 * which Update does not. Reads and Delete go to the DAO without checks.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCajaChicaDetalleSubTipo : ServiciosBarraBotones<TipoCajaChicaDetalleSubTipo, int>, IServiciosTipoCajaChicaDetalleSubTipo
    {
        private readonly ITipoCajaChicaDetalleSubTipoDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosTipoCajaChicaDetalleSubTipo(ITipoCajaChicaDetalleSubTipoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoCajaChicaDetalleSubTipo Save(TipoCajaChicaDetalleSubTipo entity)
        {
            return this.SaveSL(entity);
        }
        public TipoCajaChicaDetalleSubTipo SaveSL(TipoCajaChicaDetalleSubTipo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servicios =(IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // A missing "idEmpresa" session entry throws on ToString and a non-numeric one throws
            // in Convert.ToInt32, so this needs an active request with a numeric company id.
            System.Int32 idEmpresa = System.Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString());
            bool acceso = _servicios.ValidarAcceso(idEmpresa, 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0,"");
            }
            // Property paths and values are matched by position: "Clave" pairs with entity.Clave
            // and "TipoCajaChicaDetalle.Id" with the parent's Id, so both arrays must stay in the
            // same order.
            String[] propiedades = new String[] { "Clave", "TipoCajaChicaDetalle.Id" };
            // The entity needs a non-null TipoCajaChicaDetalle, or reading its Id throws. Nothing
            // this call returns is used, so the save goes ahead unless the call throws.
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave, entity.TipoCajaChicaDetalle.Id});
            return _DAO.Save(entity);

        }

        public TipoCajaChicaDetalleSubTipo FindById(int id)
        {
            return this.FindByIdSL(id);
        }
        public TipoCajaChicaDetalleSubTipo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCajaChicaDetalleSubTipo> FindAll() 
        {
            return this.FindAllSL();
        }
        public IList<TipoCajaChicaDetalleSubTipo> FindAllSL() 
        {
            return _DAO.FindAll();
        }

        public TipoCajaChicaDetalleSubTipo Update(TipoCajaChicaDetalleSubTipo entity) 
        {
            return this.UpdateSL(entity);
        }
        /// <summary>
        /// Runs the same access check as SaveSL but not the key lookup, so an update can change
        /// Clave without that check.
        /// </summary>
        public TipoCajaChicaDetalleSubTipo UpdateSL(TipoCajaChicaDetalleSubTipo entity) 
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            System.Int32 idEmpresa = System.Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString());
            bool acceso = _servicios.ValidarAcceso(idEmpresa, 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0,"");
            }
            return _DAO.Update(entity);
        }

        public void Delete(TipoCajaChicaDetalleSubTipo entity) 
        {
            this.DeleteSL(entity);
        }
        public void DeleteSL(TipoCajaChicaDetalleSubTipo entity) 
        {
            _DAO.MakeTransient(entity);
        }
    }
}
