/*
 * Handles PorcentajesComisionPorLineaVendedor records through the injected DAO. Save and Update
 * first get ServiciosEmpresa from the Spring context and validate access for the company id in the
 * current web session, throwing VelleLioException with ERROR0001 if refused, so they need an HTTP
 * request with a session. FindById, FindAll and Delete call the DAO with no check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPorcentajesComisionPorLineaVendedor : ServiciosBarraBotones<PorcentajesComisionPorLineaVendedor, Int32>, IServiciosPorcentajesComisionPorLineaVendedor
    {

        private readonly IPorcentajesComisionPorLineaVendedorDAO _DAO;

        public ServiciosPorcentajesComisionPorLineaVendedor(IPorcentajesComisionPorLineaVendedorDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public PorcentajesComisionPorLineaVendedor Save(PorcentajesComisionPorLineaVendedor entity)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            // A missing idEmpresa in the session makes ToString throw, and a non-numeric one makes
            // Convert.ToInt32 throw, in both cases before ValidarAcceso.
            bool accesoCorrecto = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoCorrecto)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Reached only when ValidarAcceso returned true.
            return _DAO.Save(entity);
        }

        public PorcentajesComisionPorLineaVendedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PorcentajesComisionPorLineaVendedor> FindAll()
        {
            return _DAO.FindAll();
        }

        public PorcentajesComisionPorLineaVendedor Update(PorcentajesComisionPorLineaVendedor entity)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            // Same company check as Save, applied to updates.
            bool accesoCorrecto = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoCorrecto)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(PorcentajesComisionPorLineaVendedor entity)
        {
            // No access check before MakeTransient, unlike Save and Update.
            _DAO.MakeTransient(entity);
        }

    }
}
