/*
 * Each public method delegates to an SL twin, and the SL twin talks to the DAO. SaveSL and
 * UpdateSL first fetch the ServiciosEmpresa object from the Spring application context. They ask
 * it to validate access for the company id held in the web session and throw a VelleLioException
 * carrying Mensajes.ERROR0001 when that returns false. The reads and DeleteSL go straight to the
 * DAO.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosBonoMensualPorcentaje : ServiciosBarraBotones<BonoMensualPorcentaje, int>, IServiciosBonoMensualPorcentaje
    {
        private readonly IBonoMensualPorcentajeDAO _DAO;

        public ServiciosBonoMensualPorcentaje(IBonoMensualPorcentajeDAO dao) : base(dao) { _DAO = dao; }

        public BonoMensualPorcentaje Save(BonoMensualPorcentaje entity)
        {
            return SaveSL(entity);
        }


        public BonoMensualPorcentaje SaveSL(BonoMensualPorcentaje entity)
        {
            // The ServiciosEmpresa object is looked up by name in the registered Spring context on
            // every call. The cast fails if that name resolves to an object that does not
            // implement IServiciosEmpresa.
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)factory.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] goes through ToString and Convert.ToInt32. A missing key throws
            // NullReferenceException and a non-numeric value throws FormatException, both before
            // any access check. The other two arguments are fixed at 0 and false.
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),
                0, false);

            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(SuperADMINISTRADOR.Web.Mensajes.ERROR0001, 0, "");
            }

            // This line is reached only when access is granted, so nothing is written for a
            // refused company.
            return _DAO.Save(entity);
        }

        public BonoMensualPorcentaje FindById(int id)
        {
            return FindByIdSL(id);
        }


        public BonoMensualPorcentaje FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<BonoMensualPorcentaje> FindAll()
        {
            return FindAllSL();
        }


        public IList<BonoMensualPorcentaje> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public BonoMensualPorcentaje Update(BonoMensualPorcentaje entity)
        {
            return UpdateSL(entity);
        }

        public BonoMensualPorcentaje UpdateSL(BonoMensualPorcentaje entity)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)factory.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),
                0, false);

            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(SuperADMINISTRADOR.Web.Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        public void Delete(BonoMensualPorcentaje entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(BonoMensualPorcentaje entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
