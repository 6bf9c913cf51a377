using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Web;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de Implementacion de servicios para CapturaPolizaDetalleComprobanteNacional
    /// </summary>
    public class ServiciosCapturaPolizaDetalleComprobanteNacional : ServiciosBarraBotones<CapturaPolizaDetalleComprobanteNacional, int>, IServiciosCapturaPolizaDetalleComprobanteNacional
    {
        /// <summary>
        /// Atributo _DAO
        /// </summary>        
        private readonly ICapturaPolizaDetalleComprobanteNacionalDAO _DAO;

        /// <summary>
        /// Constructor de e inicializacion de Dependencias
        /// </summary>
        public ServiciosCapturaPolizaDetalleComprobanteNacional(ICapturaPolizaDetalleComprobanteNacionalDAO dao)
            : base(dao)
        {
            // The same DAO is passed to the base class and kept here, so the methods below call it
            // directly and skip the base class.
            _DAO = dao;
        }
        /// <summary>
        ///     Metodo para guardar entidad
        /// </summary>
        public CapturaPolizaDetalleComprobanteNacional Save(CapturaPolizaDetalleComprobanteNacional entity)

        {
            // Save always goes through SaveSL, so a plain save runs the same company access check.
            return this.SaveSL(entity);

        }
        /// <summary>
        /// Metodo para guardar entidad, con el Servicio Logico para validar si existe acceso a esa empresa
        /// </summary>
        /// <param name="entity">entidad</param>
        /// <returns>entidad salvada</returns>
        public CapturaPolizaDetalleComprobanteNacional SaveSL(CapturaPolizaDetalleComprobanteNacional entity)
        {
            // The company service is looked up from the Spring context on every call, not
            // injected, so a Spring context must be registered before this runs.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id comes from the web session, so this needs a current HTTP request
            // whose session holds "idEmpresa"; if it is missing, ToString throws before any access
            // check runs.
            bool vAcceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!vAcceso)
            {
                // The save is refused when access is denied, and nothing reaches the DAO.
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            
                // The DAO is only reached once the access check has passed.
                return _DAO.Save(entity);
            

        }
        /// <summary>
        /// Metodo para obtener registro por id
        /// </summary>
        public CapturaPolizaDetalleComprobanteNacional FindById(int id)
        {
            // FindById forwards to FindByIdSL, which does no access check, so reads are not
            // filtered by company here.
            return this.FindByIdSL(id);

        }
        /// <summary>
        /// Metodo para obtener registro por id con Servicios Logicos
        /// </summary>
        /// <param name="id">id de la entidad</param>
        /// <returns>entidad</returns>
        public CapturaPolizaDetalleComprobanteNacional FindByIdSL(int id)
        {
            return _DAO.FindById(id);

        }
        /// <summary>
        /// Metodo para obtener todos los registros
        /// </summary> 
        public IList<CapturaPolizaDetalleComprobanteNacional> FindAll()
        {
            // FindAll forwards to FindAllSL and returns every record the DAO gives, with no filter
            // by the session company.
            return this.FindAllSL();

        }
        /// <summary>
        /// Metodo para obtener todos los registros con el Servicio Logico
        /// </summary>
        /// <returns>lista de entidades consultadas</returns>
        public IList<CapturaPolizaDetalleComprobanteNacional> FindAllSL()
        {
            return _DAO.FindAll();

        }
        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        /// <param name="entity">entidad</param> 
        public CapturaPolizaDetalleComprobanteNacional Update(CapturaPolizaDetalleComprobanteNacional entity)
        {
            // Update goes through UpdateSL so it runs the same access check as Save.
            return UpdateSL(entity);

        }
        /// <summary>
        /// Metodo para actualizar entidad, utilizando los Servicios Logicos
        /// </summary>
        /// <param name="entity">entidad</param> 
        /// <returns>entidad actualizada</returns> 
        public CapturaPolizaDetalleComprobanteNacional UpdateSL(CapturaPolizaDetalleComprobanteNacional entity)
        {
            // This repeats the session and company check from SaveSL; a change to the check needs
            // to be made in both places.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool vAcceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!vAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            
                return _DAO.Update(entity);
            

        }
        /// <summary>
        /// Metodo para eliminar entidad
        /// </summary>
        public void Delete(CapturaPolizaDetalleComprobanteNacional entity)
        {
            // Delete goes through DeleteSL, which has no access check, unlike Save and Update.
            this.DeleteSL(entity);

        }
        /// <summary>
        /// Metodo para eliminar entidad, utilizando los Servicios logicos
        /// </summary>
        public void DeleteSL(CapturaPolizaDetalleComprobanteNacional entity)
        {
            // MakeTransient removes the entity through the DAO; it is the only delete path in this
            // class.
            _DAO.MakeTransient(entity);

        }

    }
}
