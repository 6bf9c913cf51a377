using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for InformacionMedicaCompraClase records. Save checks company access and then that
    /// Clave is not already in use; Update checks access only.
    /// </summary>
    public class ServiciosInformacionMedicaCompraClase : ServiciosBarraBotones<InformacionMedicaCompraClase, int>, IServiciosInformacionMedicaCompraClase
    {
        #region Constructor
        SessionManager sm = new SessionManager();
        /// <summary>
        /// Same object the base class receives, kept with its specific DAO type.
        /// </summary>
        private readonly IInformacionMedicaCompraClaseDAO _DAO;
        public ServiciosInformacionMedicaCompraClase(IInformacionMedicaCompraClaseDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region IGenericServices

        /// <summary>
        /// Saves a new instance of the InformacionMedicaCompraClase type.
        /// </summary>
        /// <param name="entity">The InformacionMedicaCompraClase instance to save.</param>
        /// <returns>The saved InformacionMedicaCompraClase instance.</returns>
        public InformacionMedicaCompraClase Save(InformacionMedicaCompraClase entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Order matters: the access check runs before the key check, so a user without access gets
        /// ERROR0001 and never learns whether the key exists.
        /// </summary>
        public InformacionMedicaCompraClase SaveSL(InformacionMedicaCompraClase entity)
        {
            // The company service is looked up by name in the Spring context on every call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Needs a live session with "idEmpresa"; a missing entry or a non-integer value throws
            // before access is checked.
            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // Looks for an existing record whose Clave equals the new one before saving; the
            // outcome on a match is decided by the base class.
            ExisteEntidadPorClave(new String[] {"Clave"},  	entity.Clave );

            return _DAO.Save(entity);
        }


        /// <summary>
        /// Finds an existing InformacionMedicaCompraClase instance by its id.
        /// </summary>
        /// <param name="id">Id to find.</param>
        /// <returns>The found InformacionMedicaCompraClase instance.</returns>
        public InformacionMedicaCompraClase FindById(int id)
        {
            return FindByIdSL(id);
        }
        public InformacionMedicaCompraClase FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Find all instances InformacionMedicaCompraClase types.
        /// </summary>
        /// <returns>List of InformacionMedicaCompraClase instances.</returns>
        public IList<InformacionMedicaCompraClase> FindAll()
        {
            return FindAllSL();
        }
        public IList<InformacionMedicaCompraClase> FindAllSL()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// Updates an existing InformacionMedicaCompraClase instance.
        /// </summary>
        /// <param name="entity">The InformacionMedicaCompraClase instance to update.</param>
        /// <returns>The updated InformacionMedicaCompraClase instance.</returns>
        public InformacionMedicaCompraClase Update(InformacionMedicaCompraClase entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// No Clave check here, so an update can change Clave without the duplicate test that Save
        /// applies.
        /// </summary>
        public InformacionMedicaCompraClase UpdateSL(InformacionMedicaCompraClase entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            if (!serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }


        /// <summary>
        /// Deletes an existing InformacionMedicaCompraClase instance.
        /// </summary>
        /// <param name="entity">The InformacionMedicaCompraClase instance to delete.</param>
        public void Delete(InformacionMedicaCompraClase entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// Removes the record with no access check.
        /// </summary>
        public void DeleteSL(InformacionMedicaCompraClase entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
