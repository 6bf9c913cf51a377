using System;
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;

using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    #region VentaDetalleMigrado

    ///<summary>
    /// Proporciona servicios para la tabla VentaDetalleMigrado.
    ///</summary>
    public class ServiciosVentaDetalleMigrado : ServiciosBarraBotones<VentaDetalleMigrado, int>, IServiciosVentaDetalleMigrado
    {
        private readonly IVentaDetalleMigradoDAO _DAO;
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// Initializes a new instance of the ServiciosVentaDetalleMigrado class.
        /// </summary>
        public ServiciosVentaDetalleMigrado(IVentaDetalleMigradoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        
        #region Métodos Save - Update - Delete
        /// <summary>
        /// Guarda nuevo registro.
        /// </summary>
        public VentaDetalleMigrado Save(VentaDetalleMigrado entity)
        {
            return SaveSL(entity);
        }
        
        /// <summary>
        /// Guarda nuevo registro.
        /// </summary>
        public VentaDetalleMigrado SaveSL(VentaDetalleMigrado entity)
        {               
            //Inicio - Control de Seguridad -------------
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
    
            bool bandAcceso = ServiciosEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bandAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            //Fin - Control de Seguridad -------------

            return _DAO.Save(entity);
        }
        /// <summary>
        /// Busca un registro por Id.
        /// <returns>VentaDetalleMigrado</returns>
        public VentaDetalleMigrado FindById(int id)
        {
            return FindByIdSL(id);
        }
        /// <summary>
        /// Busca un registro por Id.
        /// <returns>VentaDetalleMigrado</returns>
        public VentaDetalleMigrado FindByIdSL(int id)
        {           
              return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<VentaDetalleMigrado> FindAll()
        {
            return FindAllSL();
        }     

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<VentaDetalleMigrado> FindAllSL()
        {
            return _DAO.FindAll();
           
        }
        /// <summary>
        /// Actualiza los datos de un registro existente.
        /// </summary>
        public VentaDetalleMigrado Update(VentaDetalleMigrado entity)
        {
            return UpdateSL(entity);
        }
                
        /// <summary>
        /// Actualiza los datos de un registro existente.
        /// </summary>
        public VentaDetalleMigrado UpdateSL(VentaDetalleMigrado entity)
        {               
            //Inicio - Control de Seguridad -------------
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
    
            bool bandAcceso = ServiciosEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bandAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            //Fin - Control de Seguridad -------------

            return _DAO.Update(entity);
            
        }
        
        /// <summary>
        /// Elimina un registro. 
        /// </summary>
        public void Delete(VentaDetalleMigrado entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        public void DeleteSL(VentaDetalleMigrado entity)
        {               
                _DAO.MakeTransient(entity);
            
        }
        #endregion //Métodos Save-Update-Delete
    }

    #endregion  VentaDetalleMigrado
}
