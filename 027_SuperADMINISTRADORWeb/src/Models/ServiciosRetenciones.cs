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
    using Retenciones = SuperADMINISTRADOR.Core.Retenciones;
	/// <summary>
	/// Objeto de Servicio Retenciones
	/// Metodo SaveSL, FindByIdSL, FindAllSL, DeleteSL, UpdateSL, son los metodos llamados por los servicios de 
	/// Silverlight. 
	/// </summary>
    public class ServiciosRetenciones : ServiciosBarraBotones<Retenciones, System.Int32>, IServiciosRetenciones
    {

        /// <summary>
        /// Instancia del objeto de acceso a datos.
        /// </summary>
        private readonly IRetencionesDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        /// <summary>
        /// Constructor del objeto de Servicio.
        /// Crea una nueva instancia de la clase ServiciosRetenciones.cs oh!
        /// </summary>
        public ServiciosRetenciones(IRetencionesDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
       
        /// <summary>
        /// Validar la Creación o Actualizacion de un Retenciones. 
        /// </summary>
        public Retenciones Save(Retenciones entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Metodo SaveSL, llamado por el metodo/servicio Save de Silverlight. 
        /// </summary>
        public Retenciones SaveSL(Retenciones entity)
        {
            #region Validacion-Acceso

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosRetencionEmisor servicioEmisor = (IServiciosRetencionEmisor)ctx.GetObject("ServiciosRetencionEmisor");
            IServiciosRetencionReceptor servicioReceptor = (IServiciosRetencionReceptor)ctx.GetObject("ServiciosRetencionReceptor");
            IServiciosRetencionPeriodo servicioPeriodo = (IServiciosRetencionPeriodo)ctx.GetObject("ServiciosRetencionPeriodo");
            IServiciosRetencionTotales servicioTotales = (IServiciosRetencionTotales)ctx.GetObject("ServiciosRetencionTotales");
            IServiciosRetencionComplemento servicioComplemento = (IServiciosRetencionComplemento)ctx.GetObject("ServiciosRetencionComplemento");
            Boolean Permitido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!Permitido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            #endregion
            #region Validacion-Padre

            if (entity.Emisor.Id == 0) { entity.Emisor = servicioEmisor.Save(entity.Emisor); }
            if (entity.Receptor.Id == 0) { entity.Receptor = servicioReceptor.Save(entity.Receptor); }
            if (entity.Periodo.Id == 0) { entity.Periodo = servicioPeriodo.Save(entity.Periodo); }
            if (entity.Totales.Id == 0) { entity.Totales = servicioTotales.Save(entity.Totales); }
            if (entity.Complemento.Id == 0) { entity.Complemento = servicioComplemento.Save(entity.Complemento); }
			
			#endregion
            #region Set-Generico-Infogen

            entity.InformacionGenerica = new InformacionGenerica { Alta = DateTime.Now, CodigoPersona = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) }, Comentario = "" };


            #endregion
			return _DAO.Save(entity);
        }

		/// <summary>
        /// Actualizar un Retenciones.
        /// </summary>
        /// <param name="entity"></param>
        public Retenciones Update(Retenciones entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Metodo UpdateSL, llamado por el metodo/servicio Update de Silverlight.
        /// </summary>
        /// <param name="entity"></param>
        public Retenciones UpdateSL(Retenciones entity)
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
            #region Array-Modifica-Generico-Infogen

            if (entity.InformacionGenerica == null) { entity.InformacionGenerica = new InformacionGenerica { Alta = DateTime.Now, CodigoPersona = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) }, Comentario = "" }; }
            entity.InformacionGenerica.Cambio = DateTime.Now;
            #endregion

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Buscar Registro por Id Retenciones. 
        /// </summary>
        public Retenciones FindById(System.Int32 id)
        {
            return FindByIdSL(id);
        }
        /// <summary>
        /// Metodo FindByIdSL, llamado por el metodo/servicio FindById de Silverlight. 
        /// </summary>
        public Retenciones FindByIdSL(System.Int32 id)
        {

            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtener lista de todos los Retenciones. 
        /// </summary>
        public IList<Retenciones> FindAll()
        {
            return FindAllSL();
        }
        /// <summary>
        /// Metodo FindAllSL, llamado por el metodo/servicio FindAll de Silverlight. 
        /// </summary>
        public IList<Retenciones> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Eliminar un Retenciones.
        /// </summary>
        /// <param name="entity"></param>
        public void Delete(Retenciones entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Metodo DeleteSL, llamado por el metodo/servicio Delete de Silverlight.
        /// </summary>
        /// <param name="entity"></param>
        public void DeleteSL(Retenciones entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
