/*
 * Manages TipoConceptoIngresoEgresoTesoreria records through an
 * ITipoConceptoIngresoEgresoTesoreriaDAO. Save, SaveSL, Update and UpdateSL first fetch the
 * "ServiciosEmpresa" object from the Spring context and check access for the company id held by a
 * SessionManager. When that check fails they throw VelleLioException with Mensajes.ERROR0001
 * before the DAO is touched. The save methods also run the inherited Clave lookup, while the find
 * and delete methods call the DAO with no check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.SqlCommand;
using NHibernate.Criterion;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Validation;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoConceptoIngresoEgresoTesoreria : ServiciosBarraBotones<TipoConceptoIngresoEgresoTesoreria, Int32>, IServiciosTipoConceptoIngresoEgresoTesoreria
    {

        private readonly ITipoConceptoIngresoEgresoTesoreriaDAO _DAO;
        /// <summary>
        /// One SessionManager is created per service instance, and its idEmpresa is read again on
        /// every guarded call.
        /// </summary>
        private SessionManager sm = new SessionManager();

        #region IGenericServices<TipoConceptoIngresoEgresoTesoreria> Members
        #region Public Constructors

        public ServiciosTipoConceptoIngresoEgresoTesoreria(ITipoConceptoIngresoEgresoTesoreriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion Public Constructors

        #region Public Methods

        public TipoConceptoIngresoEgresoTesoreria Save(TipoConceptoIngresoEgresoTesoreria entity)
        {

            // The context and service are looked up on every call. The cast throws
            // InvalidCastException if the object named "ServiciosEmpresa" does not implement
            // IServiciosEmpresa.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa SrvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id goes through ToString and then Convert.ToInt32, so a value that does
            // not parse as an int throws FormatException before the access check runs.
            Boolean accesoEmpresa = SrvEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!accesoEmpresa)
            {
                // Throwing here stops the method before the Clave lookup and the insert, so
                // nothing is persisted.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // The Clave lookup runs only after access has been granted, then the DAO inserts.
            ExisteEntidadPorClave(new string[]{"Clave"}, new object[]{entity.Clave});
            return _DAO.Save(entity);

        }

        public TipoConceptoIngresoEgresoTesoreria SaveSL(TipoConceptoIngresoEgresoTesoreria entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa SrvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            Boolean accesoEmpresa = SrvEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);

        }

        public TipoConceptoIngresoEgresoTesoreria FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public TipoConceptoIngresoEgresoTesoreria FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoConceptoIngresoEgresoTesoreria> FindAll()
        {
            return _DAO.FindAll();
        }


        public IList<TipoConceptoIngresoEgresoTesoreria> FindAllSL()
        {
             return _DAO.FindAll();
        }


       


        public TipoConceptoIngresoEgresoTesoreria Update(TipoConceptoIngresoEgresoTesoreria entity)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa SrvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            Boolean accesoEmpresa = SrvEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            
            // Unlike Save, the update has no Clave lookup; only the access check runs before it.
            return _DAO.Update(entity);
        }

        public TipoConceptoIngresoEgresoTesoreria UpdateSL(TipoConceptoIngresoEgresoTesoreria entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa SrvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            Boolean accesoEmpresa = SrvEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        

        #endregion Public Methods
        /// <summary>
        /// Delete and DeleteSL skip the company access check and go straight to MakeTransient.
        /// </summary>
        public void Delete(TipoConceptoIngresoEgresoTesoreria entity)
        {
            _DAO.MakeTransient(entity);
        }

        public void DeleteSL(TipoConceptoIngresoEgresoTesoreria entity)
        {
            _DAO.MakeTransient(entity);
        }


        #endregion IGenericServices<TipoConceptoIngresoEgresoTesoreria> Members
    }


   

}
