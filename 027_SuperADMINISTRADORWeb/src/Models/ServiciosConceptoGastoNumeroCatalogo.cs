/*
 * Manages records of expense-concept catalog numbers by passing each operation to the injected
 * DAO. Every public method calls a matching "SL" method that does the work. Save, Update and
 * Delete first look up the company service in the Spring context and check access for the company
 * id stored in the web session, throwing when access is denied. Save also runs a key lookup before
 * insert and then stores a one-level structure record tied to the new entity.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Spring.Context.Support;

using SuperADMINISTRADOR.Core;
using VelleLio.Base;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Inherits toolbar-related services from ServiciosBarraBotones, typed on this entity with an
    /// int key, and implements the business interface the rest of the application uses.
    /// </summary>
    public class ServiciosConceptoGastoNumeroCatalogo : ServiciosBarraBotones<ConceptoGastoNumeroCatalogo, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConceptoGastoNumeroCatalogo
    {

        /// <summary>
        /// Same DAO instance passed to the base constructor; kept typed so entity-specific DAO
        /// calls are available here.
        /// </summary>
        private readonly IConceptoGastoNumeroCatalogoDAO _DAO;

        public ServiciosConceptoGastoNumeroCatalogo(IConceptoGastoNumeroCatalogoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo para registrar Un concepto a la base de datos
        /// </summary>
        /// <param name="entity">Entidad a almacenar en la base de datos</param>
        public ConceptoGastoNumeroCatalogo Save(ConceptoGastoNumeroCatalogo entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Order matters: the access check and key lookup come before the insert, and the structure
        /// record is built only after the DAO returns the saved entity.
        /// </summary>
        public ConceptoGastoNumeroCatalogo SaveSL(ConceptoGastoNumeroCatalogo entity)
        {
            var contexto = ContextRegistry.GetContext();
            var _servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            var _EstructuraNivel = (IServiciosEstructuraNivel)contexto.GetObject("ServiciosEstructuraNivel");
            // The session value must be present and numeric: a missing "idEmpresa" makes ToString
            // throw NullReferenceException, and text that is not a number makes Convert.ToInt32
            // throw FormatException.
            bool band = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!band)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            // Passes the "Clave" property name and the entity's value to the base-class lookup
            // before anything is written.
            ExisteEntidadPorClave(new String[] { "Clave" }, new object[] { entity.Clave });

            // Reassigned so later steps use the instance returned by the DAO rather than the
            // caller's object.
            entity = _DAO.Save(entity);

            // Builds the level structure that belongs to the new catalog number, using the
            // persisted entity as its NumeroCatalogo.
            EstructuraNivel _esNivel = new EstructuraNivel();
            _esNivel.NumeroCatalogo = entity;
            _esNivel.Tipo = 5;
            _esNivel.Estructura = "9999";

            // Defines exactly one level, level 1, labeled "Concepto" and four digits wide.
            _esNivel.NombresNiveles = new List<EtiquetaNivel>()
                                          {
                                              new EtiquetaNivel()
                                                  {Nivel = 1, NombreEtiqueta = "Concepto", NumeroDigitos = 4}
                                          };
            // Saved through the separate structure service resolved from the Spring context, not
            // through this class's DAO.
            _EstructuraNivel.Save(_esNivel);

            return entity;
        }

        /// <summary>
        /// Busca un concepto por su identificador
        /// </summary>
        /// <param name="id">Identificador del concepto</param>
        /// <returns>devuelve el concepto</returns>
        public ConceptoGastoNumeroCatalogo FindById(int id)
        {
            return FindByIdSL(id);

        }

        public ConceptoGastoNumeroCatalogo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }


        /// <summary>
        /// Metodo que busca todos los conceptos registrados en la base de datos.
        /// </summary>
        /// <returns>Devuelve una lista de conceptos</returns>
        public IList<ConceptoGastoNumeroCatalogo> FindAll()
        {
            return FindAllSL();
        }

        public IList<ConceptoGastoNumeroCatalogo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        ///<summary>
        /// Actualiza la entidad en la base de datos
        /// </summary>
        /// <param name="entity">Entidad de un concepto</param>
        /// <returns>Devuelve el concepto actualizado</returns>
        public ConceptoGastoNumeroCatalogo Update(ConceptoGastoNumeroCatalogo entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Runs the same session-based access check as SaveSL but does no key lookup before
        /// updating.
        /// </summary>
        public ConceptoGastoNumeroCatalogo UpdateSL(ConceptoGastoNumeroCatalogo entity)
        {
            var contexto = ContextRegistry.GetContext();
            var _servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool band = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!band)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina una entidad de la base de datos
        /// </summary>
        /// <param name="entity">concepto a eliminar</param>
        public void Delete(ConceptoGastoNumeroCatalogo entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(ConceptoGastoNumeroCatalogo entity)
        {
            var contexto = ContextRegistry.GetContext();
            var _servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool band = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!band)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            // Removal goes through MakeTransient once the access check has passed.
            _DAO.MakeTransient(entity);
        }
    }
}
