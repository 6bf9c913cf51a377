/*
 * Business service for ConceptoGastoEntradaVehiculo. It checks company access before creating or
 * updating a record, and checks the key before creating one. Save, FindById, FindAll, Update and
 * Delete each forward to their SL counterpart, which calls the injected DAO. The access check
 * reads the company id from the web session, so SaveSL and UpdateSL need a live HTTP request whose
 * session holds "idEmpresa".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects;
using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConceptoGastoEntradaVehiculo : ServiciosBarraBotones<ConceptoGastoEntradaVehiculo, int>, IServiciosConceptoGastoEntradaVehiculo
    {
        #region Constructor
        private readonly IConceptoGastoEntradaVehiculoDAO _DAO;

        public ServiciosConceptoGastoEntradaVehiculo(IConceptoGastoEntradaVehiculoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region Metodos Generados

        public ConceptoGastoEntradaVehiculo Save(ConceptoGastoEntradaVehiculo entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// The steps run in this order: access check, key check, then save. A denied user therefore
        /// never reaches the key lookup or the database.
        /// </summary>
        public ConceptoGastoEntradaVehiculo SaveSL(ConceptoGastoEntradaVehiculo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa Empresas = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // If the "idEmpresa" session entry is missing, ToString throws NullReferenceException.
            // If it is not numeric, Convert.ToInt32 throws FormatException. Either way the
            // exception comes before any access decision.
            bool AccesoEmpresa = Empresas.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!AccesoEmpresa)
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");

             //SE VALIDA QUE NO HAYA CLAVES DUPLICADAS
            string[] pk = { "Clave" };
            // The inherited ExisteEntidadPorClave receives parallel arrays of property names and
            // values and looks for an existing entity with the same Clave.
            object[] valoresPK = { entity.Clave };
            ExisteEntidadPorClave(pk, valoresPK);
            return _DAO.Save(entity);
        }

        public ConceptoGastoEntradaVehiculo FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ConceptoGastoEntradaVehiculo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConceptoGastoEntradaVehiculo> FindAll()
        {
            return FindAllSL();
        }

        public IList<ConceptoGastoEntradaVehiculo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ConceptoGastoEntradaVehiculo Update(ConceptoGastoEntradaVehiculo entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Runs the same company access check as SaveSL but no key check, so a changed Clave is
        /// written without a duplicate lookup.
        /// </summary>
        public ConceptoGastoEntradaVehiculo UpdateSL(ConceptoGastoEntradaVehiculo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa Empresas = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool AccesoEmpresa = Empresas.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!AccesoEmpresa)
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            return _DAO.Update(entity);
        }

        public void Delete(ConceptoGastoEntradaVehiculo entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion runs no access check and goes straight to the DAO's MakeTransient.
        /// </summary>
        public void DeleteSL(ConceptoGastoEntradaVehiculo entity)
        {
            _DAO.MakeTransient(entity);
        }


        #endregion
    }
}
