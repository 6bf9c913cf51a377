using Spring.Context;
using Spring.Context.Support;
 
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections;
using System.Collections.Generic;
using System;

namespace SuperADMINISTRADOR.Web.Models
{
    // Clase ServiciosBusquedaComprobantesConfiguracion que implementa la interfaz IServiciosBusquedaComprobantesConfiguracion, hereda de ServiciosBarraBotones
    public class ServiciosBusquedaComprobantesConfiguracion : ServiciosBarraBotones<BusquedaComprobantesConfiguracion, int>, IServiciosBusquedaComprobantesConfiguracion
    {
        // Variable DAO de tipo IBusquedaComprobantesConfiguracionDAO que se utiliza para acceder a los datos
        private readonly IBusquedaComprobantesConfiguracionDAO _DAO;

        // Constructor que recibe una instancia de IBusquedaComprobantesConfiguracionDAO y la asigna a _DAO
        public ServiciosBusquedaComprobantesConfiguracion(IBusquedaComprobantesConfiguracionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        // Método para guardar una búsqueda de comprobantes de configuración
        public BusquedaComprobantesConfiguracion Save(BusquedaComprobantesConfiguracion entity)
        {
            // Save delegates to SaveSL so the company access check applies whichever entry point a
            // caller uses.
            return SaveSL(entity);
        }

        // Método para guardar una búsqueda de comprobantes de configuración in servicelayer (SaveSL)
        public BusquedaComprobantesConfiguracion SaveSL(BusquedaComprobantesConfiguracion entity)
        {
            // Se obtiene el contexto de la aplicación
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            // Se obtiene la instancia de ServiciosEmpresa
            IServiciosEmpresa serEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Se valida si el usuario al cual se le asigna la informacion tiene acceso a la empresa seleccionada
            bool acceso = serEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // The check runs before any write, so a user without access to the company in session
            // never reaches the DAO; the call passes 0 and false as fixed arguments.
            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }

            // Reached only when ValidarAcceso returned true for the company id held in the
            // session.
            return _DAO.Save(entity);
        }

        // Método para buscar una búsqueda de comprobantes de configuración por ID
        public BusquedaComprobantesConfiguracion FindById(int id)
        {
            // Reads skip the access check; only writes that save or update are guarded.
            return FindByIdSL(id);
        }

        // Método para buscar una búsqueda de comprobantes de configuración por ID in servicelayer (FindByIdSL)
        public BusquedaComprobantesConfiguracion FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        // Método para buscar todas las búsquedas de comprobantes de configuración
        public IList<BusquedaComprobantesConfiguracion> FindAll()
        {
            return FindAllSL();
        }

        // Método para buscar todas las búsquedas de comprobantes de configuración in servicelayer (FindAllSL)
        public IList<BusquedaComprobantesConfiguracion> FindAllSL()
        {
            return _DAO.FindAll();
        }

        // Método para actualizar una búsqueda de comprobantes de configuración
        public BusquedaComprobantesConfiguracion Update(BusquedaComprobantesConfiguracion entity)
        {
            // Update delegates to UpdateSL so the access check cannot be bypassed through this
            // method.
            return UpdateSL(entity);
        }

        // Método para actualizar una búsqueda de comprobantes de configuración in servicelayer (UpdateSL)
        public BusquedaComprobantesConfiguracion UpdateSL(BusquedaComprobantesConfiguracion entity)
        {
            // Se obtiene el contexto de la aplicación
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            // Se obtiene la instancia de ServiciosEmpresa
            IServiciosEmpresa serEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Se valida si el usuario al cual se le asigna la informacion tiene acceso a la empresa seleccionada
            bool acceso = serEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // As in SaveSL, the update is refused with ERROR0001 before touching the DAO if the
            // session user cannot access the selected company. Session["idEmpresa"] must be
            // present and numeric; a missing value makes ToString throw and a non-numeric one
            // makes Convert.ToInt32 throw.
            if (!acceso) { throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, ""); }

            return _DAO.Update(entity);
        }

        // Método para eliminar una búsqueda de comprobantes de configuración
        public void Delete(BusquedaComprobantesConfiguracion entity)
        {
            DeleteSL(entity);
        }

        // Método para eliminar una búsqueda de comprobantes de configuración in servicelayer (DeleteSL)
        public void DeleteSL(BusquedaComprobantesConfiguracion entity)
        {
            // Deletes carry no company access check, unlike Save and Update.
            _DAO.MakeTransient(entity);
        }
    }
}
