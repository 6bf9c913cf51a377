using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using NHibernate.Criterion;
namespace SuperADMINISTRADOR.Web.Models
{
    #region TipoBeneficioPuntos
    /// <summary>
    /// Contiene los métodos para el acceso a datos de <see cref="TipoBeneficioPuntos"/>.
    /// </summary>
    public class ServiciosTipoBeneficioPuntos : ServiciosBarraBotones<TipoBeneficioPuntos, int>, IServiciosTipoBeneficioPuntos
    {
        #region Atributos
        /// <summary>
        /// Kept next to the base copy for the type-specific DAO members.
        /// </summary>
        private readonly ITipoBeneficioPuntosDAO _DAO;
        #endregion

        #region Construtores

        /// <summary>
        /// The same DAO goes to the base class.
        /// </summary>
        public ServiciosTipoBeneficioPuntos(ITipoBeneficioPuntosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion
        #region Métodos Add, Update, Remove, Find

        /// <summary>
        /// Guarda un registro en la base de datos.
        /// </summary>
        /// <param name="entity">Objeto con la informacion a guardar</param>
        public TipoBeneficioPuntos Save(TipoBeneficioPuntos entity)
        {
            // The company service is resolved from the Spring registry by name on each call.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The cast throws if the registered object does not implement IServiciosEmpresa.
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Thrown before the Clave lookup, so nothing is queried or written for a refused
                // company.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            //Se lanzan las validaciones
            var Propiedades = new string[] { "Clave" };
            // Clave is the only field checked, after access and before the insert.
            ExisteEntidadPorClave(Propiedades, (new object[] { entity.Clave }));
            return _DAO.Save(entity);
        }

        /// <summary>
        ///  Busca una registro por identificador.
        /// </summary>
        /// <param name="id">número identificador</param>
        public TipoBeneficioPuntos FindById(int id)
        {

            // No access check on reads.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene todos los registros.
        /// </summary>
        public IList<TipoBeneficioPuntos> FindAll()
        {
            // Returns every benefit type, unfiltered.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza un registro.
        /// </summary>
        public TipoBeneficioPuntos Update(TipoBeneficioPuntos entity)
        {

            // Update repeats the access check but not the Clave check.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var _Serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //OBTENEMOS LOS PERMISOS ASIGNADOS A ESTA EMPRESA
            var existe = _Serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            //VALIDAMOS QUE TENGA ACCESO
            if (!existe)
            {
                // Raised before the DAO call, so a refused update writes nothing.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Reached only after ValidarAcceso passes.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un registro.
        /// </summary>
        /// <param name="entity">Objeto a eliminar</param>
        public void Delete(TipoBeneficioPuntos entity)
        {

            // Delete has no access check.
            _DAO.MakeTransient(entity);
        }


        #endregion
    }
    #endregion
}
