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
    /// Service for saved column settings of the generic search. Only save and update check company
    /// access; delete does not.
    /// </summary>
    public class ServiciosBusquedaGenericaColumnas : ServiciosBarraBotones<BusquedaGenericaColumnas, int>, IServiciosBusquedaGenericaColumnas
    {
        private readonly IBusquedaGenericaColumnasDAO _DAO;
        /// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="dao">DAO de la entidad BusquedaGenericaColumnas.</param>
        public ServiciosBusquedaGenericaColumnas(IBusquedaGenericaColumnasDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public BusquedaGenericaColumnas ObtenerBusquedaGenericaColumnas(String entidad) { return _DAO.ObtenerBusquedaGenericaColumnas(entidad); }

        /// <summary>
		/// Guarda una entidad de tipo BusquedaGenericaColumnas.
		/// </summary>
		/// <param name="entity">Entidad a guardar.</param>
		/// <returns>BusquedaGenericaColumnas con los cambios aplicados</returns>
        public BusquedaGenericaColumnas Save(BusquedaGenericaColumnas entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda una entidad de tipo BusquedaGenericaColumnas.
        /// </summary>
        /// <param name="entity">Entidad a guardar.</param>
        /// <returns>BusquedaGenericaColumnas con los cambios aplicados</returns>
        public BusquedaGenericaColumnas SaveSL(BusquedaGenericaColumnas entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The key is taken from the DAO before the access check, so a rejected call still
            // consumes a key if SiguienteClave reserves it.
            entity.Clave = _DAO.SiguienteClave();
            //Si no es un usario se muestra un error
            bool opAutorizado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!opAutorizado)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            string[] atributos = new string[] { "Clave" };
            // Checks that no other record already uses the freshly assigned key, before inserting.
            ExisteEntidadPorClave(atributos, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        /// <summary>
		/// Obtiene una entidad de tipo BusquedaGenericaColumnas a partir de su identificador.
		/// </summary>
		/// <param name="id">Identificador de la entidad a obtener.</param>
		/// <returns>BusquedaGenericaColumnas de la base de datos.</returns>
        public BusquedaGenericaColumnas FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Obtiene una entidad de tipo BusquedaGenericaColumnas a partir de su identificador.
        /// </summary>
        /// <param name="id">Identificador de la entidad a obtener.</param>
        /// <returns>BusquedaGenericaColumnas de la base de datos.</returns>
        public BusquedaGenericaColumnas FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
		/// Obtiene todas las entidades de tipo BusquedaGenericaColumnas.
		/// </summary>
		/// <returns>Lista de BusquedaGenericaColumnas de la base de datos.</returns>
        public IList<BusquedaGenericaColumnas> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene todas las entidades de tipo BusquedaGenericaColumnas.
        /// </summary>
        /// <returns>Lista de BusquedaGenericaColumnas de la base de datos.</returns>
        public IList<BusquedaGenericaColumnas> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
		/// Actualiza una entidad de tipo BusquedaGenericaColumnas.
		/// </summary>
		/// <param name="entity">Entidad a actualizar.</param>
		/// <returns>BusquedaGenericaColumnas con los cambios aplicados.</returns>
        public BusquedaGenericaColumnas Update(BusquedaGenericaColumnas entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Actualiza una entidad de tipo BusquedaGenericaColumnas.
        /// </summary>
        /// <param name="entity">Entidad a actualizar.</param>
        /// <returns>BusquedaGenericaColumnas con los cambios aplicados.</returns>
        public BusquedaGenericaColumnas UpdateSL(BusquedaGenericaColumnas entity)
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
		/// Elimina una entidad de tipo BusquedaGenericaColumnas.
		/// </summary>
		/// <param name="entity">Entidad a eliminar</param>
        public void Delete(BusquedaGenericaColumnas entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina una entidad de tipo BusquedaGenericaColumnas.
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void DeleteSL(BusquedaGenericaColumnas entity)
        {
            // Deletes with no access check and no audit log entry.
            _DAO.MakeTransient(entity);
        }


    }
}
