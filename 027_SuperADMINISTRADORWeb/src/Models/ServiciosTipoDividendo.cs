using System;
using System.Collections.Generic;
using System.Collections;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Models
{
	/// <summary>
	/// Objeto de Servicio TipoDividendo
	/// Metodo SaveSL, FindByIdSL, FindAllSL, DeleteSL, UpdateSL, son los metodos llamados por los servicios de 
	/// Silverlight. 
	/// </summary>
    public class ServiciosTipoDividendo : ServiciosBarraBotones<TipoDividendo, System.Int32>, IServiciosTipoDividendo
    {

        /// <summary>
        /// Instancia del objeto de acceso a datos.
        /// </summary>
        private readonly ITipoDividendoDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        /// <summary>
        /// Constructor del objeto de Servicio.
        /// Crea una nueva instancia de la clase ServiciosTipoDividendo.cs oh!
        /// </summary>
        public ServiciosTipoDividendo(ITipoDividendoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
       
        /// <summary>
        /// Validar la Creación o Actualizacion de un TipoDividendo. 
        /// </summary>
        public TipoDividendo Save(TipoDividendo entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Metodo SaveSL, llamado por el metodo/servicio Save de Silverlight. 
        /// </summary>
        public TipoDividendo SaveSL(TipoDividendo entity)
        {
            #region Validacion-Acceso

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            Boolean Permitido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!Permitido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            #endregion
            #region Validar-Unico

            string[] Propiedades = { "Clave" };
            object[] Valores = { entity.Clave};
            ExisteEntidadPorClave(Propiedades, Valores);
			
			#endregion
			return _DAO.Save(entity);
        }

        /// <summary>
        /// Buscar Registro por Id TipoDividendo. 
        /// </summary>
        public TipoDividendo FindById(System.Int32 id)
        {
            return FindByIdSL(id);
        }
        /// <summary>
        /// Metodo FindByIdSL, llamado por el metodo/servicio FindById de Silverlight. 
        /// </summary>
        public TipoDividendo FindByIdSL(System.Int32 id)
        {

            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtener lista de todos los TipoDividendo. 
        /// </summary>
        public IList<TipoDividendo> FindAll()
        {
            return FindAllSL();
        }
        /// <summary>
        /// Metodo FindAllSL, llamado por el metodo/servicio FindAll de Silverlight. 
        /// </summary>
        public IList<TipoDividendo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualizar un TipoDividendo.
        /// </summary>
        /// <param name="entity"></param>
        public TipoDividendo Update(TipoDividendo entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Metodo UpdateSL, llamado por el metodo/servicio Update de Silverlight.
        /// </summary>
        /// <param name="entity"></param>
        public TipoDividendo UpdateSL(TipoDividendo entity)
        {
            #region Validacion-Acceso

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            Boolean Permitido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!Permitido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            #endregion


			return _DAO.Update(entity);
        }

        /// <summary>
        /// Eliminar un TipoDividendo.
        /// </summary>
        /// <param name="entity"></param>
        public void Delete(TipoDividendo entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Metodo DeleteSL, llamado por el metodo/servicio Delete de Silverlight.
        /// </summary>
        /// <param name="entity"></param>
        public void DeleteSL(TipoDividendo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
