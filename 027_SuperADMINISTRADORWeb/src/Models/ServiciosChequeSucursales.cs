using System;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using System.Web;
using VelleLio.CFDI.Core;
 

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de tipo Service
    /// </summary>
    public class ServiciosChequeSucursales : ServiciosBarraBotones<ChequeSucursales, int>, IServiciosChequeSucursales
    {
        #region Atributos Privados

        /// <summary>
        /// Referencia del DAO asociado a este servicio.
        /// 
        /// Recupera la referencia del DAO asociado a este modelo
        /// de negocio. El DAO asociado se resuelve
        /// en tiempo de ejecución durante la inicialización de IoC.
        /// 
        /// La abstracción de índirección se presenta en la clase
        /// base ServiciosBarraBotones, como tipo específico IGenericDAO
        /// el cual es heredado (habitualmente, referenciado como _DAO)
        /// por cada clase que hereda de ServiciosBarraBotones.
        /// 
        /// Al declarar un tipo propiedad del mismo nombre de un
        /// tipo heredado, se está escondiendo lo heredado (new).
        /// Esto permite un acceso directo a la referencia del DAO
        /// con tipo específico (descendiente de IGenericDAO).
        /// </summary>
        private IChequeSucursalesDAO _DAO;
        /// <summary>
        /// Created once per service instance.
        /// </summary>
        private SessionManager sm = new SessionManager();
        #endregion

        //-------------------------------------------------------------------

        #region Constructores

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiciosChequeSucursales(IChequeSucursalesDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        //-------------------------------------------------------------------


        #region IGenericServices [EntityName] Members

        /// <summary>
        /// Persiste la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        /// <returns></returns>
        public ChequeSucursales Save(ChequeSucursales entity)
        {
            // Save delegates to SaveSL so the access check is shared.
            return SaveSL(entity);
        }

        /// <summary>
        /// Persiste la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        /// <returns></returns>
        public ChequeSucursales SaveSL(ChequeSucursales entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool EmpresaEncontrada;
            // Needs an HTTP request whose session holds a numeric "idEmpresa"; otherwise the
            // conversion throws before validation.
            EmpresaEncontrada = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!EmpresaEncontrada)
            {
                // Throwing here guarantees nothing is persisted for a company without access.
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Save(entity);
        }
        /// <summary> 
        /// Recupera una entidad basada en su llave. 
        /// </summary> 
        /// <param name="id">Llave identificador de la entidad.</param> 
        /// <returns></returns> 
        public ChequeSucursales FindById(int id)
        {
            // Both lookup entry points resolve to the same DAO call.
            return FindByIdSL(id);
        }

        /// <summary>
        /// Recupera una entidad basada en su llave.
        /// </summary>
        /// <param name="id">Llave identificador de la entidad.</param>
        /// <returns></returns>
        public ChequeSucursales FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene una lista de todos los registros.
        /// </summary>


        public IList<ChequeSucursales> FindAll()
        {
            // Returns every record without a company filter.
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene una lista de todos los registros.
        /// </summary>
        /// <returns></returns>
        public IList<ChequeSucursales> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns></returns>
        public ChequeSucursales Update(ChequeSucursales entity)
        {
            // Update delegates to UpdateSL so the access check is shared.
            return UpdateSL(entity);
        }

        /// <summary>
        /// Actualiza la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns></returns>
        public ChequeSucursales UpdateSL(ChequeSucursales entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool EmpresaEncontrada;
            // Same session requirement as SaveSL.
            EmpresaEncontrada = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!EmpresaEncontrada)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Update(entity);
        }

        /// <summary> 
        /// Elimina la entidad de la base de datos. 
        /// </summary> 
        /// <param name="entity">Entidad a eliminar</param> 
        public void Delete(ChequeSucursales entity)
        {
            // Delete and DeleteSL both skip the access check.
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina la entidad de la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>  
        public void DeleteSL(ChequeSucursales entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
