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
    public class ServiciosCausadeDiferencia : ServiciosBarraBotones<CausadeDiferencia, int>, IServiciosCausadeDiferencia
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
        private ICausadeDiferenciaDAO _DAO;

        #endregion

        //-------------------------------------------------------------------

        #region Constructores

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiciosCausadeDiferencia(ICausadeDiferenciaDAO dao)
            : base(dao)
        {
            // The typed field shares the DAO instance given to the base class.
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
        public CausadeDiferencia Save(CausadeDiferencia entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool EmpresaEncontrada;
            // The session must hold "idEmpresa"; if it is absent, ToString on null throws before
            // the access check runs, and a non-numeric value makes Convert.ToInt32 throw.
            EmpresaEncontrada = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!EmpresaEncontrada)
            {
                // A failed access check stops the save before any uniqueness check or database
                // write.
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            string[] labels = new string[] { "Clave" };
            // Runs after the access check so a company without access never reaches the key
            // lookup; it is expected to reject a duplicate Clave before the DAO save.
            ExisteEntidadPorClave(labels, entity.Clave);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Persiste la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        /// <returns></returns>
        public CausadeDiferencia SaveSL(CausadeDiferencia entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool EmpresaEncontrada;
            // Same session requirement as Save: "idEmpresa" must be present and numeric.
            EmpresaEncontrada = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!EmpresaEncontrada)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            string[] labels = new string[] { "Clave" };
            // Duplicate Clave values are checked here exactly as in Save, so both entry points
            // enforce the same key rule.
            ExisteEntidadPorClave(labels, entity.Clave);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Recupera una entidad basada en su llave.
        /// </summary>
        /// <param name="id">Llave identificador de la entidad.</param>
        /// <returns></returns>
        public CausadeDiferencia FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene una lista de todos los registros.
        /// </summary>
        /// <returns></returns>
        public IList<CausadeDiferencia> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns></returns>
        public CausadeDiferencia Update(CausadeDiferencia entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool EmpresaEncontrada;
            // Update repeats the access check but does not check Clave for duplicates, so a
            // changed key is not revalidated here.
            EmpresaEncontrada = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!EmpresaEncontrada)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Actualiza la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns></returns>
        public CausadeDiferencia UpdateSL(CausadeDiferencia entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool EmpresaEncontrada;
            // Same access check as Update; the two methods behave identically.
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
        public void Delete(CausadeDiferencia entity)
        {
            // Delete skips the company access check that Save and Update perform.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
