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
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Models { 
	/// <summary>
	/// Esta clase es un servicio que expone los metodos exclusivos para la entidad AuditoriaEspecialParaCertificacionDetalle.
	/// </summary>
    [Transaction]
    public class ServiciosAuditoriaEspecialParaCertificacionDetalle : ServiciosBarraBotones<AuditoriaEspecialParaCertificacionDetalle, int>, IServiciosAuditoriaEspecialParaCertificacionDetalle, IGenericServices<AuditoriaEspecialParaCertificacionDetalle, int>
    {
        #region Campos
        #region Servicios

        /// <summary>
        /// The only DAO for this entity. Writes are gated by company access, but reads and Delete
        /// are not.
        /// </summary>
        private readonly IAuditoriaEspecialParaCertificacionDetalleDAO _DAO;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la clase ServiciosAuditoriaEspecialParaCertificacionDetalle.
        /// </summary>
        /// <param name="dao">Referencia a la capa de acceso de datos.</param>
        public ServiciosAuditoriaEspecialParaCertificacionDetalle(IAuditoriaEspecialParaCertificacionDetalleDAO dao) :
            base(dao)
        { _DAO = dao; }
        #endregion

        #region Metodos

        /// <summary>
        /// Sobreescritura del método para guardar un AuditoriaEspecialParaCertificacionDetalle sin transacción
        /// </summary>
        /// <param name="entity">AuditoriaEspecialParaCertificacionDetalle a guardar</param>
        /// <returns>Regresa la AuditoriaEspecialParaCertificacionDetalle guardada</returns>
        public AuditoriaEspecialParaCertificacionDetalle Save(AuditoriaEspecialParaCertificacionDetalle entity)
        {
            // Save and Update check company access, but Delete goes to the DAO without any check.
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Requires an active HTTP session that contains idEmpresa, otherwise this throws
            // before the access rule is evaluated.
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene un AuditoriaEspecialParaCertificacionDetalle por su ID.
        /// </summary>
        /// <param name="id">Id del AuditoriaEspecialParaCertificacionDetalle a obtener</param>
        /// <returns>Regresa el AuditoriaEspecialParaCertificacionDetalle con el ID especificado</returns>
        public AuditoriaEspecialParaCertificacionDetalle FindById(int id)
        { return _DAO.FindById(id); }

        /// <summary>
        /// Metodo para regresar todas las entidades AuditoriaEspecialParaCertificacionDetalle
        /// </summary>
        /// <returns>Lista de AuditoriaEspecialParaCertificacionDetalle</returns>
        public IList<AuditoriaEspecialParaCertificacionDetalle> FindAll()
        { return _DAO.FindAll(); }


        /// <summary>
        /// Sobreescritura del método para actualizar un AuditoriaEspecialParaCertificacionDetalle.
        /// </summary>
        /// <param name="entity">AuditoriaEspecialParaCertificacionDetalle a actualizar</param>
        /// <returns>Regresa el AuditoriaEspecialParaCertificacionDetalle actualizado</returns>
        public AuditoriaEspecialParaCertificacionDetalle Update(AuditoriaEspecialParaCertificacionDetalle entity)
        {
            // Same access rule as Save, applied so that existing details cannot be changed for a
            // company the user cannot reach.
            IApplicationContext context = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un AuditoriaEspecialParaCertificacionDetalle de la base de datos.
        /// </summary>
        /// <param name="entity">AuditoriaEspecialParaCertificacionDetalles que se desea eliminar.</param>
        public void Delete(AuditoriaEspecialParaCertificacionDetalle entity)
        { _DAO.MakeTransient(entity); }
        #endregion
    }
}
