#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;





using System.ServiceModel;





#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for interest average detail rows. Save and update require access to the session
    /// company.
    /// </summary>
    public class ServiciosPromedioInteresDetalle : ServiciosBarraBotones<PromedioInteresDetalle, int>, IServiciosPromedioInteresDetalle
    {
        private readonly IPromedioInteresDetalleDAO _DAO;
        /// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="dao">DAO de la entidad PromedioInteresDetalle.</param>
        public ServiciosPromedioInteresDetalle(IPromedioInteresDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
		/// Guarda una entidad de tipo PromedioInteresDetalle.
		/// </summary>
		/// <param name="entity">Entidad a guardar.</param>
		/// <returns>PromedioInteresDetalle con los cambios aplicados</returns>
        public PromedioInteresDetalle Save(PromedioInteresDetalle entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda una entidad de tipo PromedioInteresDetalle.
        /// </summary>
        /// <param name="entity">Entidad a guardar.</param>
        /// <returns>PromedioInteresDetalle con los cambios aplicados</returns>
        public PromedioInteresDetalle SaveSL(PromedioInteresDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //Si no es un usario se muestra un error
            bool opAutorizado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!opAutorizado)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            // No duplicate or key check is done. Each call inserts a new row.
            return _DAO.Save(entity);
        }

        /// <summary>
		/// Obtiene una entidad de tipo PromedioInteresDetalle a partir de su identificador.
		/// </summary>
		/// <param name="id">Identificador de la entidad a obtener.</param>
		/// <returns>PromedioInteresDetalle de la base de datos.</returns>
        public PromedioInteresDetalle FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Obtiene una entidad de tipo PromedioInteresDetalle a partir de su identificador.
        /// </summary>
        /// <param name="id">Identificador de la entidad a obtener.</param>
        /// <returns>PromedioInteresDetalle de la base de datos.</returns>
        public PromedioInteresDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
		/// Obtiene todas las entidades de tipo PromedioInteresDetalle.
		/// </summary>
		/// <returns>Lista de PromedioInteresDetalle de la base de datos.</returns>
        public IList<PromedioInteresDetalle> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene todas las entidades de tipo PromedioInteresDetalle.
        /// </summary>
        /// <returns>Lista de PromedioInteresDetalle de la base de datos.</returns>
        public IList<PromedioInteresDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
		/// Actualiza una entidad de tipo PromedioInteresDetalle.
		/// </summary>
		/// <param name="entity">Entidad a actualizar.</param>
		/// <returns>PromedioInteresDetalle con los cambios aplicados.</returns>
        public PromedioInteresDetalle Update(PromedioInteresDetalle entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Actualiza una entidad de tipo PromedioInteresDetalle.
        /// </summary>
        /// <param name="entity">Entidad a actualizar.</param>
        /// <returns>PromedioInteresDetalle con los cambios aplicados.</returns>
        public PromedioInteresDetalle UpdateSL(PromedioInteresDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //Si no es un usario se muestra un error
            bool opAutorizado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!opAutorizado)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
		/// Elimina una entidad de tipo PromedioInteresDetalle.
		/// </summary>
		/// <param name="entity">Entidad a eliminar</param>
        public void Delete(PromedioInteresDetalle entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina una entidad de tipo PromedioInteresDetalle.
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void DeleteSL(PromedioInteresDetalle entity)
        {
            // Deletes without an access check or an audit log entry.
            _DAO.MakeTransient(entity);
        }


    }
}
