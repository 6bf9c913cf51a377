/*
 * Service for ConceptoCargoAbonoCuentaPorPagar entities in which lookups, updates and deletes go
 * straight to the injected DAO. Save and SaveSL run the base class's key check, and when it throws
 * ClaveExistenteException they replace Clave with the exception's ClaveNueva before saving. The SL
 * variants also stamp InformacionGenerica with today's date and the user whose id is in the web
 * session. ObtenerConceptoCargoAbonoCuentaPorPagar builds an entity from form values, first
 * loading the stored one when id is positive, and returns it unsaved for a later save or update.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.ServiceModel;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConceptoCargoAbonoCuentaPorPagar : ServiciosBarraBotones<ConceptoCargoAbonoCuentaPorPagar, int>, IServiciosConceptoCargoAbonoCuentaPorPagar
    {
        private IConceptoCargoAbonoCuentaPorPagarDAO _DAO;
        /// <summary>
        /// Supplies idUsuario to ObtenerConceptoCargoAbonoCuentaPorPagar, while SaveSL and UpdateSL
        /// read HttpContext.Current.Session directly.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosConceptoCargoAbonoCuentaPorPagar(IConceptoCargoAbonoCuentaPorPagarDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ConceptoCargoAbonoCuentaPorPagar Save(ConceptoCargoAbonoCuentaPorPagar entity)
        {
            try
            {
                // If the key is taken, the catch saves with the exception's ClaveNueva instead.
                // For example, a ClaveNueva of "6" saves the entity with Clave 6, and a
                // non-numeric value makes int.Parse throw before anything is saved.
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached only when the key check threw nothing, so the entity keeps its own Clave.
            return _DAO.Save(entity);
        }

        public ConceptoCargoAbonoCuentaPorPagar SaveSL(ConceptoCargoAbonoCuentaPorPagar entity)
        {
            // The user service is looked up by name in the Spring context on every call; it is not
            // injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var ServicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            if (entity.InformacionGenerica == null)
            {
                // A new entity may arrive without its audit block, so one is created before Alta
                // and CodigoPersona are assigned.
                entity.InformacionGenerica = new InformacionGenerica();
            }

            entity.InformacionGenerica.Alta = DateTime.Today;
            // Session["idUsuario"] must be present and numeric: a missing entry throws on
            // ToString, and a non-numeric one throws on int.Parse, in both cases before the save.
            entity.InformacionGenerica.CodigoPersona = ServicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(HttpContext.Current.Session["idUsuario"].ToString()));

            try
            {
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _DAO.Save(entity);
        }

        public ConceptoCargoAbonoCuentaPorPagar Update(ConceptoCargoAbonoCuentaPorPagar entity)
        {
            return _DAO.Update(entity);
        }

        public ConceptoCargoAbonoCuentaPorPagar UpdateSL(ConceptoCargoAbonoCuentaPorPagar entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var ServicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // Unlike SaveSL, this has no null guard, so InformacionGenerica must already be set,
            // as it is on entities built by ObtenerConceptoCargoAbonoCuentaPorPagar.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(HttpContext.Current.Session["idUsuario"].ToString()));

            return _DAO.Update(entity);
        }

        public ConceptoCargoAbonoCuentaPorPagar FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConceptoCargoAbonoCuentaPorPagar> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConceptoCargoAbonoCuentaPorPagar ObtenerConceptoCargoAbonoCuentaPorPagar(int id, int clave, string nombre, string nombrecorto, Int32? clase, string contraMovimiento, string comentarios, string fechabaja)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var ServicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            ConceptoCargoAbonoCuentaPorPagar conceptoCargoAbonoCuentaPorPagar = new ConceptoCargoAbonoCuentaPorPagar();
            // A positive id loads the stored entity, so fields not overwritten below, such as Id,
            // keep their stored values. An id of 0 or less keeps the fresh instance.
            if (id > 0)
            {
                conceptoCargoAbonoCuentaPorPagar = FindById(id);
            }

            if (conceptoCargoAbonoCuentaPorPagar.InformacionGenerica == null)
            {
                conceptoCargoAbonoCuentaPorPagar.InformacionGenerica = new InformacionGenerica();
            }
            // A null clase leaves Clase untouched. Otherwise a new ClaseCargoAbonoCuentaPorPagar
            // carrying only the Id is attached as the reference.
            if (clase != null)
            {
                conceptoCargoAbonoCuentaPorPagar.Clase = new ClaseCargoAbonoCuentaPorPagar();
                conceptoCargoAbonoCuentaPorPagar.Clase.Id = clase.Value;
            }

            conceptoCargoAbonoCuentaPorPagar.Clave = clave;
            conceptoCargoAbonoCuentaPorPagar.Nombre = nombre;
            conceptoCargoAbonoCuentaPorPagar.NombreCorto = nombrecorto;
            conceptoCargoAbonoCuentaPorPagar.InformacionGenerica.Comentario = comentarios;
            // sm.idUsuario must parse as an int, or int.Parse throws.
            UsuarioDTO usuariodto = ServicioUsuario.FindDTOById(int.Parse(sm.idUsuario));
            conceptoCargoAbonoCuentaPorPagar.InformacionGenerica.CodigoPersona = usuariodto;
            // A null or empty fechabaja clears Baja for both new and existing records. Any other
            // value is parsed by Convert.ToDateTime under the current culture and throws if
            // unreadable.
            if (String.IsNullOrEmpty(fechabaja))
            {
                if (id == 0)
                {
                    conceptoCargoAbonoCuentaPorPagar.InformacionGenerica.Baja = null;
                }
                else
                {
                    conceptoCargoAbonoCuentaPorPagar.InformacionGenerica.Baja = null;

                }
            }
            else
            {
                conceptoCargoAbonoCuentaPorPagar.InformacionGenerica.Baja = Convert.ToDateTime(fechabaja);
            }


            // Only id 0 counts as new: Alta gets the current time and Cambio is cleared. Any other
            // id, including a negative one that skipped the load above, only sets Cambio.
            if (id == 0)
            {
                conceptoCargoAbonoCuentaPorPagar.InformacionGenerica.Alta = DateTime.Now;
                conceptoCargoAbonoCuentaPorPagar.InformacionGenerica.Cambio = null;
            }
            else
            {
                conceptoCargoAbonoCuentaPorPagar.InformacionGenerica.Cambio = DateTime.Now;
            }


            return conceptoCargoAbonoCuentaPorPagar;
        }

        public void Delete(ConceptoCargoAbonoCuentaPorPagar entity)
        {
            _DAO.MakeTransient(entity);
        }


    }
}
