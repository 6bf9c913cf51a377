/*
 * Turns form input into ConceptoGasto entities and stores them as a tree in which each concept may
 * point to a parent. Both save paths first write the entity. They then walk up the Padre chain to
 * build LineaImpresion, a space-separated text of every ancestor's Clave zero-padded to the digit
 * count of its level, and write it back with Update. Last, they pass the concept's Id and Baja
 * date to the Nivel service. Collaborating services are looked up by name in the Spring context on
 * each call, and the session user comes from the SessionManager field.
 */
using System;
using System.Collections.Generic;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;



namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConceptoGasto : ServiciosBarraBotones<ConceptoGasto, int>, IServiciosConceptoGasto
    {
        private IConceptoGastoDAO _DAO;
        /// <summary>
        /// Session state read by SaveSL and UpdateSL; its idUsuario goes through ToString and
        /// int.Parse, so a value that is not an integer throws there.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosConceptoGasto(IConceptoGastoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Builds a ConceptoGasto from raw form values but does not persist it. An id of 0 yields a
        /// new entity; any other id loads the stored one and overwrites its fields.
        /// </summary>
        public ConceptoGasto ObtenerConceptoGasto(int id, int nivel, int? idPadre, string nombre, string clave, string fechaBaja, string comentario, int idUsuario)
        {
            ConceptoGasto conceptogasto = new ConceptoGasto();

            if (!id.Equals(0))
            {
                conceptogasto = FindById(id);
            }
            else
            {
                conceptogasto.Id = id;
            }
            // LineaImpresion is cleared here because Save and SaveSL recompute it from the parent
            // chain.
            conceptogasto.LineaImpresion = "";
            // Convert.ToInt32 throws FormatException for non-numeric text and returns 0 for a null
            // string.
            conceptogasto.Clave = Convert.ToInt32(clave);
            conceptogasto.Nombre = nombre;
            conceptogasto.NumeroNivel = nivel;
            // A parent is attached only when idPadre is given and the entity has none yet, so an
            // existing concept keeps its current Padre even if a different idPadre is passed.
            if (idPadre != null)
            {
                if (conceptogasto.Padre == null)
                {
                    conceptogasto.Padre = new ConceptoGasto();
                    conceptogasto.Padre = this.FindById(Convert.ToInt32(idPadre));
                }
            }
            // The user stamped into InformacionGenerica is fetched through the ServiciosUsuario
            // object of the Spring context.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            UsuarioDTO usuario = servicioUsuario.FindDTOById(idUsuario);

            // New concepts get a fresh InformacionGenerica with Alta set to today; edits set
            // Cambio instead and expect the loaded entity to already have an InformacionGenerica.
            if (id == 0)
            {
                conceptogasto.InformacionGenerica = new InformacionGenerica();
                conceptogasto.InformacionGenerica.Alta = DateTime.Today;
                conceptogasto.InformacionGenerica.Comentario = comentario;
                conceptogasto.InformacionGenerica.CodigoPersona = usuario;

            }
            else
            {
                conceptogasto.InformacionGenerica.Cambio = DateTime.Today;
                conceptogasto.InformacionGenerica.Comentario = comentario;
                conceptogasto.InformacionGenerica.CodigoPersona = usuario;
            }
            // Only the empty string clears Baja. Any other value is parsed, formatted as dd/MM/yy
            // and parsed again, which drops the time of day and relies on the current culture
            // reading the text back in the same order.
            if (fechaBaja != "")
            {
                conceptogasto.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }
            else
            {
                conceptogasto.InformacionGenerica.Baja = null;
            }
            return conceptogasto;
        }

        /// <summary>
        /// Guarda un ConceptoGasto
        /// </summary>
        /// <param name="concepto">ConceptoGasto a guardar</param>
        /// <returns>Objeto ConceptoGasto con la informacion guardada</returns>
        public ConceptoGasto Save(ConceptoGasto concepto)
        {
            //Spring context
            IApplicationContext ctx = ContextRegistry.GetContext();
            //Es nuevo?
            if (concepto.Id != 0) //Se editara

                _DAO.Update(concepto);
            else //Es nuevo
            {
                //Se verifica que la clave no exista
                try
                {
                    // For a new concept the key is checked across stored concepts. If
                    // ExisteEntidadPorClave throws ClaveExistenteException, the concept takes the
                    // replacement key carried in ClaveNueva instead of failing.
                    ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { concepto.Clave });
                }
                catch (ClaveExistenteException cee)
                {
                    concepto.Clave = int.Parse(cee.ClaveNueva);
                    _DAO.Save(concepto);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                _DAO.Save(concepto);


            }

            String linea = "";
            ConceptoGasto conceptoActual = concepto;
            IServiciosEstructuraNivel servEstNiv = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            EstructuraNivel estatNiv = servEstNiv.BuscarEstructuraPorTipo(5);
            int numeroDigitos = 0;

            // Walks from the concept up to the root, prepending each ancestor's padded Clave so
            // the root's key ends up first. Example: a root with Clave 1 at a 2-digit level, a
            // parent with Clave 3 and a concept with Clave 7 at 3-digit levels give "01 003 007 ".
            while (conceptoActual.Padre != null)
            {
                // Levels are numbered from 1, so NumeroNivel - 1 indexes NombresNiveles and every
                // concept and ancestor needs a NumeroNivel of at least 1.
                numeroDigitos = estatNiv.NombresNiveles[conceptoActual.Padre.NumeroNivel - 1].NumeroDigitos;
                // The zero string from RellenaCerosLineaImpresion acts as a custom numeric format,
                // so Clave 3 with 3 digits prints as "003".
                linea = conceptoActual.Padre.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos))
                                           + " " + linea;
                conceptoActual = conceptoActual.Padre;

            }

            numeroDigitos = estatNiv.NombresNiveles[concepto.NumeroNivel - 1].NumeroDigitos;
            String nuevaLinea = concepto.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos));

            // The padded text is used when padding changed the length: Clave 7 with 3 digits gives
            // "007", which is longer than "7". When the lengths match, the plain Clave is
            // appended, which yields the same digits.
            if (!(nuevaLinea.ToString().Length == concepto.Clave.ToString().Length))
            {
                linea = linea + nuevaLinea;
            }
            else
            {
                linea = linea + concepto.Clave;
            }
            // A trailing space is kept after the last key.
            concepto.LineaImpresion = linea + " ";
            // The line is written with a separate Update because the entity was already saved or
            // updated above.
            _DAO.Update(concepto);
                                    
           IServiciosNivel servNivel = (IServiciosNivel)ctx.GetObject("ServiciosNivel");

            // The Nivel service receives the concept's Id and the entity name, plus the Baja date
            // when one is set and true otherwise.
            if (concepto.InformacionGenerica.Baja.HasValue)
                servNivel.GuardarFechaSubNiveles(concepto.Id, "ConceptoGasto", Convert.ToDateTime(concepto.InformacionGenerica.Baja));
            else
                servNivel.GuardarFechaSubNiveles(concepto.Id, "ConceptoGasto", true);

            return concepto;
        }

        /// <summary>
        /// Guarda un ConceptoGasto
        /// </summary>
        /// <param name="concepto">ConceptoGasto a guardar</param>
        /// <returns>Objeto ConceptoGasto con la informacion guardada</returns>
        public ConceptoGasto SaveSL(ConceptoGasto concepto)
        {
            //Spring context
            IApplicationContext ctx = ContextRegistry.GetContext();

            // Unlike Save, both new and edited concepts get Alta set to today and the session user
            // as CodigoPersona, and InformacionGenerica is created first when missing.
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            if (concepto.InformacionGenerica == null)
            {
                concepto.InformacionGenerica = new InformacionGenerica();
            }

            concepto.InformacionGenerica.Alta = DateTime.Today;
            concepto.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            
            //Es nuevo?
            if (concepto.Id != 0) //Se editara
                _DAO.Update(concepto);
            else //Es nuevo
            {
                //Se verifica que la clave no exista
                try
                {
                    // Uniqueness is scoped to the catalog and level, and also to the parent when
                    // there is one, so the same Clave may repeat under different parents or
                    // catalogs. NumeroCatalogo must be set here.
                    if (concepto.Padre == null)
                        ExisteEntidadPorClave(new string[] { "Clave", "NumeroCatalogo.Id", "NumeroNivel" }, new object[] { concepto.Clave, concepto.NumeroCatalogo.Id, concepto.NumeroNivel });
                    else
                        ExisteEntidadPorClave(new string[] { "Clave", "NumeroCatalogo.Id", "NumeroNivel", "Padre.Id" }, new object[] { concepto.Clave, concepto.NumeroCatalogo.Id, concepto.NumeroNivel, concepto.Padre.Id });

                }
                catch (ClaveExistenteException cee)
                {
                    concepto.Clave = int.Parse(cee.ClaveNueva);
                    if (concepto.LineaImpresion == null)
                    {
                        concepto.LineaImpresion = "";
                    }
                    _DAO.Save(concepto);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                //Guarda el concepto sin cambiar la linea de impresion ya que la id no existe aun
                if (concepto.LineaImpresion == null)
                {
                    concepto.LineaImpresion = "";
                }
                _DAO.Save(concepto);


            }

            String linea = "";
            ConceptoGasto conceptoActual = concepto;
            IServiciosEstructuraNivel servEstNiv = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            // The level structure is also looked up by the concept's catalog, so digit counts
            // follow that catalog's levels.
            EstructuraNivel estatNiv = servEstNiv.BuscarEstructuraPorTipo(5, concepto.NumeroCatalogo.Id);
            int numeroDigitos = 0;

            while (conceptoActual.Padre != null)
            {
                // Each ancestor is reloaded with FindById from its Id, so the line uses the stored
                // Clave and NumeroNivel rather than the values on the Padre reference.
                ConceptoGasto padre = FindById(conceptoActual.Padre.Id);

                numeroDigitos = estatNiv.NombresNiveles[padre.NumeroNivel - 1].NumeroDigitos;

                linea = padre.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos))
                       + " " + linea;
                if (padre != null)
                {
                    conceptoActual = padre;
                }
                else
                {
                    conceptoActual = new ConceptoGasto();
                }
            }

            numeroDigitos = estatNiv.NombresNiveles[concepto.NumeroNivel - 1].NumeroDigitos;
            String nuevaLinea = concepto.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos));

            // Same padding rule as in Save.
            if (!(nuevaLinea.ToString().Length == concepto.Clave.ToString().Length))
            {
                linea = linea + nuevaLinea;
            }
            else
            {
                linea = linea + concepto.Clave;
            }
            concepto.LineaImpresion = linea + " ";
            _DAO.Update(concepto);

            IServiciosNivel servNivel = (IServiciosNivel)ctx.GetObject("ServiciosNivel");

            if (concepto.InformacionGenerica.Baja.HasValue)
                servNivel.GuardarFechaSubNiveles(concepto.Id, "ConceptoGasto", Convert.ToDateTime(concepto.InformacionGenerica.Baja));
            else
                servNivel.GuardarFechaSubNiveles(concepto.Id, "ConceptoGasto", true);
             

            return concepto;
        }


        /// <summary>
        /// Busca un ConceptoGasto en base a un Id (de la base de datos)
        /// </summary>
        /// <param name="id">identificador (de la base de datos) del ConceptoGasto</param>
        /// <returns>Un ConceptoGasto</returns>
        public ConceptoGasto FindById(int id)
        {
            return _DAO.FindById(id);
        }



        /// <summary>
        /// Recupara todos los ConceptoGasto guardados
        /// </summary>
        /// <returns>Una lista generica de ConceptoGasto. Si no existe ninguna regresa una lista vacia</returns>
        public IList<ConceptoGasto> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// rellena la linea de impresion cuando se guarda un concepto con un digito 
        /// </summary>
        /// <param name="num">numero de digitos que debe de tener la clave</param>
        /// <returns></returns>
        private string RellenaCerosLineaImpresion(int num)
        {
            // Returns num zeros, for example "000" for 3, which Save and SaveSL use as a numeric
            // format string.
            string cadena = "";
            for (int i = 0; i < num; i++)
            {
                cadena = cadena + "0";
            }
            return cadena;
        }

        public ConceptoGasto Update(ConceptoGasto entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Unlike Update, this stamps Cambio with today and the session user before updating, so
        /// InformacionGenerica must already exist.
        /// </summary>
        public ConceptoGasto UpdateSL(ConceptoGasto entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            return _DAO.Update(entity);
        }
        /// <summary>
        /// Elimina un ConceptoGasto en la base de datos
        /// </summary>
        /// <param name="entity">ConceptoGasto a eliminar</param>
        public void Delete(ConceptoGasto entity)
        {
            // Removal goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

    }
}
