#region Using Directives

using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Data.SqlClient;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;

#endregion

namespace SuperADMINISTRADOR.Web.Models { 
	/// <summary>
	/// Esta clase es un servicio que expone los metodos exclusivos para la entidad RetencionPeriodo.
	/// </summary>
    [Transaction]
    public class ServiciosRetencionPeriodo : ServiciosBarraBotones<RetencionPeriodo, int>, IServiciosRetencionPeriodo, IGenericServices<RetencionPeriodo, int>
    {
        #region Campos
        #region Servicios

        /// <summary>
        /// The single DAO through which every RetencionPeriodo operation persists data.
        /// </summary>
        private readonly IRetencionPeriodoDAO _DAO;

        #endregion

        /// <summary>
        /// Created with the instance but not read anywhere in this class.
        /// </summary>
        SessionManager sm = new SessionManager();
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la clase ServiciosRetencionPeriodo.
        /// </summary>
        /// <param name="dao">Referencia a la capa de acceso de datos.</param>
        public ServiciosRetencionPeriodo(IRetencionPeriodoDAO dao) :
            base(dao)
        { _DAO = dao; }
        #endregion

        #region Metodos

        /// <summary>
        /// Sobreescritura del método para guardar un RetencionPeriodo sin transacción
        /// </summary>
        /// <param name="entity">RetencionPeriodo a guardar</param>
        /// <returns>Regresa la RetencionPeriodo guardada</returns>
        public RetencionPeriodo Save(RetencionPeriodo entity)
        { return SaveSL(entity); }

        /// <summary>
        /// Sobreescritura del método para guardar un RetencionPeriodo sin transacción
        /// </summary>
        /// <param name="entity">RetencionPeriodo a guardar</param>
        /// <returns>Regresa la RetencionPeriodo guardada</returns>
        public RetencionPeriodo SaveSL(RetencionPeriodo entity)
        {
            // The public Save delegates here, so this check guards both entry points.
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // The company id comes from the HTTP session. Calling this outside a request, or
            // without idEmpresa set, throws instead of denying access.
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene un RetencionPeriodo por su ID.
        /// </summary>
        /// <param name="id">Id del RetencionPeriodo a obtener</param>
        /// <returns>Regresa el RetencionPeriodo con el ID especificado</returns>
        public RetencionPeriodo FindById(int id)
        { return FindByIdSL(id); }

        /// <summary>
        /// Obtiene un RetencionPeriodo por su ID.
        /// </summary>
        /// <param name="id">Id del RetencionPeriodo a obtener</param>
        /// <returns>Regresa el RetencionPeriodo con el ID especificado</returns>
        public RetencionPeriodo FindByIdSL(int id)
        { return _DAO.FindById(id); }

        /// <summary>
        /// Metodo para regresar todas las entidades RetencionPeriodo
        /// </summary>
        /// <returns>Lista de RetencionPeriodo</returns>
        public IList<RetencionPeriodo> FindAll()
        { return FindAllSL(); }

        /// <summary>
        /// Metodo para regresar todas las entidades RetencionPeriodo
        /// </summary>
        /// <returns>Lista de RetencionPeriodo</returns>
        public IList<RetencionPeriodo> FindAllSL()
        { return _DAO.FindAll(); }

        /// <summary>
        /// Sobreescritura del método para actualizar un RetencionPeriodo sin transacción
        /// </summary>
        /// <param name="entity">RetencionPeriodo a actualizar</param>
        /// <returns>Regresa el RetencionPeriodo actualizado</returns>
        public RetencionPeriodo UpdateSL(RetencionPeriodo entity)
        {
            // Same access rule as SaveSL, so that the update path cannot skip the company check.
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Sobreescritura del método para actualizar un RetencionPeriodo.
        /// </summary>
        /// <param name="entity">RetencionPeriodo a actualizar</param>
        /// <returns>Regresa el RetencionPeriodo actualizado</returns>
        public RetencionPeriodo Update(RetencionPeriodo entity)
        { return UpdateSL(entity); }

        /// <summary>
        /// Elimina un RetencionPeriodo de la base de datos.
        /// </summary>
        /// <param name="entity">RetencionPeriodos que se desea eliminar.</param>
        public void Delete(RetencionPeriodo entity)
        { DeleteSL(entity); }

        /// <summary>
        /// Elimina un RetencionPeriodo de la base de datos.
        /// </summary>
        /// <param name="entity">RetencionPeriodos que se desea eliminar.</param>
        public void DeleteSL(RetencionPeriodo entity)
        { _DAO.MakeTransient(entity); }
        #endregion
    }
}
