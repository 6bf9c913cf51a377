namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Collections.Generic;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    /// <summary>
    /// Class ServiciosTipoEmisor.
    /// </summary>
    public class ServiciosTipoEmisor : ServiciosBarraBotones<TipoEmisor, int>, IServiciosTipoEmisor, IGenericServices<TipoEmisor, int>
    {
        /// <summary>
        /// The _DAO
        /// </summary>
        private readonly ITipoEmisorDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiciosTipoEmisor" /> class.
        /// </summary>
        /// <param name="dao">The dao.</param>
        public ServiciosTipoEmisor(ITipoEmisorDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// Save entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>The entity saved.</returns>
        public TipoEmisor Save(TipoEmisor entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("IServiciosEmpresa");
            bool Respuesta = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(this.sm.idEmpresa.ToString()), 0, false);
            if (!Respuesta)
            {
                throw new VelleLioException(Web.Mensajes.ERROR0001, 0, string.Empty);
            }
            string[] s = new string[] { "Clave" };
            this.ExisteEntidadPorClave(s, entity.Clave);
            return this._DAO.Save(entity);
        }

        #region Partial methods

        /// <summary>
        /// Finds the entity identified by the specified id.
        /// </summary>
        /// <param name="id">The entity identifier.</param>
        /// <returns>The entity.</returns>
        public TipoEmisor FindById(int id)
        {
            return this._DAO.FindById(id);
        }

        /// <summary>
        /// Finds all the entities.
        /// </summary>
        /// <returns>A list with all the entities.</returns>
        public IList<TipoEmisor> FindAll()
        {
            return this._DAO.FindAll();
        }

        #endregion

        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>The entity updated.</returns>
        public TipoEmisor Update(TipoEmisor entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("IServiciosEmpresa");
            bool Respuesta = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(this.sm.idEmpresa.ToString()), 0, false);
            if (!Respuesta)
            {
                throw new VelleLioException(Web.Mensajes.ERROR0001, 0, string.Empty);
            }
            return this._DAO.Update(entity);
        }

        /// <summary>
        /// Deletes the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public void Delete(TipoEmisor entity)
        {
            this._DAO.MakeTransient(entity);
        }
    }
}
