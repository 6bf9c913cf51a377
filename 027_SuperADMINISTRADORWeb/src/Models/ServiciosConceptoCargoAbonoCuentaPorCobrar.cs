/*
 * Wraps a data-access object for ConceptoCargoAbonoCuentaPorCobrar entities with save, update,
 * lookup and delete operations, adding defaults and audit stamps before persistence. The SL
 * variants and the form builder take the current user id from a per-instance SessionManager. They
 * resolve a ServiciosUsuario object from the Spring context to fill
 * InformacionGenerica.CodigoPersona. Saves first pass Clave to the base class check; a
 * ClaveExistenteException supplies a replacement key that is stored instead. Every write path
 * except the normal branch of Save turns a null NombreCorto into an empty string.
 */
using System;
using System.Collections.Generic;

using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConceptoCargoAbonoCuentaPorCobrar : ServiciosBarraBotones<ConceptoCargoAbonoCuentaPorCobrar,int>, IServiciosConceptoCargoAbonoCuentaPorCobrar
    {
        /// <summary>
        /// Typed handle to the same DAO given to the base class, used for the entity-specific Save,
        /// Update, FindById, FindAll and MakeTransient calls.
        /// </summary>
        private IConceptoCargoAbonoCuentaPorCobrarDAO _DAO;

        /// <summary>
        /// Source of the logged-in user id (idUsuario), which is parsed to int for the audit
        /// stamps.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosConceptoCargoAbonoCuentaPorCobrar (IConceptoCargoAbonoCuentaPorCobrarDAO dao): base (dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// The base class checks Clave against stored records. When that check throws
        /// ClaveExistenteException, ClaveNueva is parsed into Clave, a null NombreCorto becomes ""
        /// and that entity is saved. For example, ClaveNueva "8" saves the entity with Clave 8, and
        /// a non-numeric value throws FormatException. Any other exception is rethrown, and without
        /// an exception the entity is saved as received.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorCobrar Save(ConceptoCargoAbonoCuentaPorCobrar entity)
        {
            String[] propiedadesCampos = new string[] {
                "Clave"/*0*/               
            };

            try
            {
                base.ExisteEntidadPorClave(propiedadesCampos, entity.Clave);
            }
            catch (ClaveExistenteException clave)
            {
                entity.Clave = int.Parse(clave.ClaveNueva);                                

                if (entity.NombreCorto == null)
                {
                    entity.NombreCorto = "";
                }

                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Works like Save, but first stamps InformacionGenerica (created if missing) with today's
        /// date as Alta and the session user's key/name. It also blanks a null NombreCorto before
        /// the key check, so both save branches store the stamped, blanked entity.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorCobrar SaveSL(ConceptoCargoAbonoCuentaPorCobrar entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            entity.InformacionGenerica.Alta = DateTime.Today;
            // idUsuario goes through ToString and int.Parse, so a session value that is not an
            // integer string throws FormatException here, before anything is saved.
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            
            if (entity.NombreCorto == null)
            {
                entity.NombreCorto = "";
            }


            String[] propiedadesCampos = new string[] {
                "Clave"/*0*/               
            };

            try
            {
                base.ExisteEntidadPorClave(propiedadesCampos, entity.Clave);
            }
            catch (ClaveExistenteException clave)
            {
                entity.Clave = int.Parse(clave.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Only blanks a null NombreCorto; no audit fields are touched.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorCobrar Update(ConceptoCargoAbonoCuentaPorCobrar entity)
        {
            if (entity.NombreCorto == null)
            {
                entity.NombreCorto = "";
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Expects InformacionGenerica to be set already; a null one throws NullReferenceException
        /// before any update. Cambio gets today's date with a zero time part, plus the session
        /// user.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorCobrar UpdateSL(ConceptoCargoAbonoCuentaPorCobrar entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            
            if (entity.NombreCorto == null)
            {
                entity.NombreCorto = "";
            }

            return _DAO.Update(entity);
        }

        public ConceptoCargoAbonoCuentaPorCobrar FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<ConceptoCargoAbonoCuentaPorCobrar> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Builds an entity from form values without saving it. An id above 0 loads the stored
        /// record to overwrite; otherwise a new instance is filled. Tipo is replaced only when
        /// clase has a value, so a null clase keeps a loaded record's Tipo. CodigoPersona comes
        /// from FindDTOById here, unlike the SL methods.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorCobrar ObtenerConceptoCargoAbonoCuentaPorCobrar(int id,int clave, string nombre,string nombrecorto, int? clase,string comentarios,string fechabaja)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            ConceptoCargoAbonoCuentaPorCobrar salida = new ConceptoCargoAbonoCuentaPorCobrar();

            if (id > 0)
            {
                salida = FindById(id);
            }

            if (salida.InformacionGenerica == null)
            {
                salida.InformacionGenerica = new InformacionGenerica();
            }

            if (clase != null)
            {
                salida.Tipo = new TipoCargoAbonoCuentaPorCobrar();
                salida.Tipo.Id = clase.Value;
            }
            salida.Clave = clave;
            salida.Nombre = nombre;
            salida.NombreCorto = nombrecorto;
            salida.InformacionGenerica.Comentario = comentarios;
            salida.InformacionGenerica.CodigoPersona = ServiciosUsuario.FindDTOById(int.Parse(sm.idUsuario));
            
            // An empty or null fechabaja clears Baja. Any other text is parsed with the current
            // culture, and text that is not a date throws FormatException.
            if (string.IsNullOrEmpty(fechabaja))
            {
                salida.InformacionGenerica.Baja = null;
            }
            else
            {
                salida.InformacionGenerica.Baja = Convert.ToDateTime(fechabaja);
            }

            // An id of 0 marks a new record: Alta is set to now and Cambio cleared. Any other id,
            // including a negative one that skipped the load above, only gets Cambio set to now.
            if (id == 0)
            {
                salida.InformacionGenerica.Alta = Convert.ToDateTime(DateTime.Now);
                salida.InformacionGenerica.Cambio = null;
            }
            else
            {
                salida.InformacionGenerica.Cambio = Convert.ToDateTime(DateTime.Now);
            }

            return salida;
        }

        /// <summary>
        /// Removal is delegated to the DAO's MakeTransient.
        /// </summary>
        public void Delete(ConceptoCargoAbonoCuentaPorCobrar entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
