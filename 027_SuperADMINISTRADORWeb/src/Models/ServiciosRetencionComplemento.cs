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
	/// Esta clase es un servicio que expone los metodos exclusivos para la entidad RetencionComplemento.
	/// </summary>
    [Transaction]
    public class ServiciosRetencionComplemento : ServiciosBarraBotones<RetencionComplemento, int>, IServiciosRetencionComplemento, IGenericServices<RetencionComplemento, int>
    {
        #region Campos
        #region Servicios

        /// <summary>
        /// Persists the complement itself. The nested child records are saved through their own
        /// services.
        /// </summary>
        private readonly IRetencionComplementoDAO _DAO;

        #endregion

        /// <summary>
        /// Created with the instance but not read anywhere in this class.
        /// </summary>
        SessionManager sm = new SessionManager();
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la clase ServiciosRetencionComplemento.
        /// </summary>
        /// <param name="dao">Referencia a la capa de acceso de datos.</param>
        public ServiciosRetencionComplemento(IRetencionComplementoDAO dao) :
            base(dao)
        { _DAO = dao; }
        #endregion

        #region Metodos

        /// <summary>
        /// Sobreescritura del método para guardar un RetencionComplemento sin transacción
        /// </summary>
        /// <param name="entity">RetencionComplemento a guardar</param>
        /// <returns>Regresa la RetencionComplemento guardada</returns>
        public RetencionComplemento Save(RetencionComplemento entity)
        { return SaveSL(entity); }

        /// <summary>
        /// Sobreescritura del método para guardar un RetencionComplemento sin transacción
        /// </summary>
        /// <param name="entity">RetencionComplemento a guardar</param>
        /// <returns>Regresa la RetencionComplemento guardada</returns>
        public RetencionComplemento SaveSL(RetencionComplemento entity)
        {
            // The child services are fetched from the Spring context rather than injected, so
            // their own logic and transaction handling apply to the child saves.
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var servDividendos = (IServiciosRetencionDividendos)context.GetObject("ServiciosRetencionDividendos");
            var servEnajenacion = (IServiciosRetencionEnajenaciondeAcciones)context.GetObject("ServiciosRetencionEnajenaciondeAcciones");

            // Access is checked before any child record is written, so a refused request persists
            // nothing.
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // A child record with Id 0 is treated as new and saved first, so the complement refers
            // to a persisted row. Children that already have an Id are left as they are.
            if (entity.Dividendos != null)
            {
                if (entity.Dividendos.Id == 0)
                    entity.Dividendos = servDividendos.Save(entity.Dividendos);
            }
            // Handled the same way as Dividendos. Both children have to be saved before the
            // parent, whose save depends on their Ids.
            if (entity.EnajenaciondeAcciones != null)
            {
                if (entity.EnajenaciondeAcciones.Id == 0)
                    entity.EnajenaciondeAcciones = servEnajenacion.Save(entity.EnajenaciondeAcciones);
            }
            // Runs only after both children have been resolved. Because the class is marked
            // Transactional, a failure here can roll back the child saves as well.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene un RetencionComplemento por su ID.
        /// </summary>
        /// <param name="id">Id del RetencionComplemento a obtener</param>
        /// <returns>Regresa el RetencionComplemento con el ID especificado</returns>
        public RetencionComplemento FindById(int id)
        { return FindByIdSL(id); }

        /// <summary>
        /// Obtiene un RetencionComplemento por su ID.
        /// </summary>
        /// <param name="id">Id del RetencionComplemento a obtener</param>
        /// <returns>Regresa el RetencionComplemento con el ID especificado</returns>
        public RetencionComplemento FindByIdSL(int id)
        { return _DAO.FindById(id); }

        /// <summary>
        /// Metodo para regresar todas las entidades RetencionComplemento
        /// </summary>
        /// <returns>Lista de RetencionComplemento</returns>
        public IList<RetencionComplemento> FindAll()
        { return FindAllSL(); }

        /// <summary>
        /// Metodo para regresar todas las entidades RetencionComplemento
        /// </summary>
        /// <returns>Lista de RetencionComplemento</returns>
        public IList<RetencionComplemento> FindAllSL()
        { return _DAO.FindAll(); }

        /// <summary>
        /// Sobreescritura del método para actualizar un RetencionComplemento sin transacción
        /// </summary>
        /// <param name="entity">RetencionComplemento a actualizar</param>
        /// <returns>Regresa el RetencionComplemento actualizado</returns>
        public RetencionComplemento UpdateSL(RetencionComplemento entity)
        {
            // Unlike SaveSL, Update does not save new child records. Dividendos or
            // EnajenaciondeAcciones entries with Id 0 are passed to the DAO unchanged.
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Sobreescritura del método para actualizar un RetencionComplemento.
        /// </summary>
        /// <param name="entity">RetencionComplemento a actualizar</param>
        /// <returns>Regresa el RetencionComplemento actualizado</returns>
        public RetencionComplemento Update(RetencionComplemento entity)
        { return UpdateSL(entity); }

        /// <summary>
        /// Elimina un RetencionComplemento de la base de datos.
        /// </summary>
        /// <param name="entity">RetencionComplementos que se desea eliminar.</param>
        public void Delete(RetencionComplemento entity)
        { DeleteSL(entity); }

        /// <summary>
        /// Elimina un RetencionComplemento de la base de datos.
        /// </summary>
        /// <param name="entity">RetencionComplementos que se desea eliminar.</param>
        public void DeleteSL(RetencionComplemento entity)
        { _DAO.MakeTransient(entity); }
        #endregion
    }
}
