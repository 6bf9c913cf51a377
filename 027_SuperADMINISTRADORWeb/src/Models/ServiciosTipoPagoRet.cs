using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoPagoRet : ServiciosBarraBotones<TipoPagoRet, int>, IServiciosTipoPagoRet
    {
        private readonly ITipoPagoRetDAO _DAO;
        /// <summary>
        /// Esta variable se utiliza para el manejo de las variables de sesión
        /// </summary>
        private SessionManager sm = new SessionManager();
        #region Constructor

        public ServiciosTipoPagoRet(ITipoPagoRetDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        /// <summary>
        /// Guarda el objeto en la base de datos
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        /// <returns>Objeto guardado como un objeto de la clase</returns>
        public TipoPagoRet Save(TipoPagoRet entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Buscar el objeto usando el identificador
        /// </summary>
        /// <param name="id">identificador del objeto</param>
        /// <returns>Objeto especificado por el identificador</returns>
        public TipoPagoRet FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Obtiene la lista de todos los objetos del tipo de la clase.
        /// </summary>   
        /// <returns>Lista de objetos</returns>
        public IList<TipoPagoRet> FindAll()
        {
            return FindAllSL();
        }
        /// <summary>
        /// Actualiza los datos del objeto en la base de datos 
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Objeto actualizado como un objeto de la clase</returns>
        public TipoPagoRet Update(TipoPagoRet entity)
        {
            return UpdateSL(entity);
        }
        /// <summary>
        /// Hace que un objeto sea transitorio
        /// </summary>
        /// <param name="entity">Entidad a realizar la operación</param>
        public void Delete(TipoPagoRet entity)
        {
            DeleteSL(entity);
        }

        #region Silverlight
        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public TipoPagoRet SaveSL(TipoPagoRet entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool resultado = _serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            string[] clave = { "Clave" };
            ExisteEntidadPorClave(clave, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public TipoPagoRet FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public IList<TipoPagoRet> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public TipoPagoRet UpdateSL(TipoPagoRet entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool resultado = _serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public void DeleteSL(TipoPagoRet entity)
        {
            _DAO.MakeTransient(entity);
        }

        
        #endregion
    }
}
