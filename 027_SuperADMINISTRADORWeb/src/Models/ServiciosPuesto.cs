/*
 * Service for job positions (Puesto) that form a parent/child tree of numbered levels.
 * ObtenerPuesto turns raw form values into a Puesto, either new or loaded by id, and stamps it
 * with audit data for a user looked up through the Spring context. Save then persists it and
 * rebuilds LineaImpresion from the zero-padded Clave of each ancestor, using the digit counts of
 * the Puesto level structure. After a second Update it hands the Baja date, or its absence, to
 * ServiciosNivel.GuardarFechaSubNiveles. Callers are expected to pass ObtenerPuesto's result to
 * Save.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using Spring.Transaction.Interceptor;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPuesto : ServiciosBarraBotones<Puesto, int>, IServiciosPuesto
    {
        private IPuestoDAO _DAO;

        public ServiciosPuesto(IPuestoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// An id of 0 means a new position; any other id loads the stored one and overwrites its
        /// fields.
        /// </summary>
        public Puesto ObtenerPuesto(int id, int nivel, int? idPadre, string nombre, string clave, int? idNivelSalarial, string fechaBaja, string comentario, int idUsuario)
        {
            Puesto puesto = new Puesto();
            if (!id.Equals(0))
            {
                puesto = FindById(id);
            }
            else
            {
                puesto.Id = id;
            }
            // Cleared here because Save recomputes the print line from the hierarchy.
            puesto.LineaImpresion = "";
            // Convert.ToInt32 throws FormatException on non-numeric text and yields 0 for null.
            puesto.Clave = Convert.ToInt32(clave);

            if (idNivelSalarial.HasValue)
            {
                // Only a stub holding the Id is attached, not a loaded NivelSalarial. If
                // idNivelSalarial is null, a loaded position keeps its previous level.
                puesto.NivelSalarial = new NivelSalarial();
                puesto.NivelSalarial.Id = Convert.ToInt32(idNivelSalarial);
            }

            puesto.Nombre = nombre;

            puesto.NumeroNivel = nivel;

            if (idPadre.HasValue)
            {
                // An existing parent is never replaced, so a changed idPadre on a loaded position
                // has no effect.
                if (puesto.Padre == null)
                {
                    puesto.Padre = new Puesto();
                    puesto.Padre = FindById(Convert.ToInt32(idPadre));
                }
            }
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            UsuarioDTO usuario = serviciosUsuario.FindDTOById(idUsuario);
            if (id == 0)
            {
                // New positions get a fresh InformacionGenerica with Alta set to today.
                puesto.InformacionGenerica = new InformacionGenerica();
                puesto.InformacionGenerica.Alta = DateTime.Today;
                puesto.InformacionGenerica.Cambio = null;
            }
            else
            {
                // Assumes a loaded position already has InformacionGenerica, otherwise this throws
                // NullReferenceException.
                puesto.InformacionGenerica.Cambio = DateTime.Today;
            }
            puesto.InformacionGenerica.Comentario = comentario;
            puesto.InformacionGenerica.CodigoPersona = usuario;
            if (fechaBaja != "")
            {
                // The date is parsed, formatted as dd/MM/yy and parsed again, which leaves a
                // two-digit year read under the current culture.
                puesto.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
            }
            else
            {
                puesto.InformacionGenerica.Baja = null;
            }


            return puesto;
        }
        public Puesto Save(Puesto puesto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEstructuraNivel serviciosEstructuraNivel = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            IServiciosNivel serviciosNivel = (IServiciosNivel)ctx.GetObject("ServiciosNivel");

            // A non-zero Id means update; only new positions go through the Clave check before the
            // insert.
            if (puesto.Id != 0)
            {
                _DAO.Update(puesto);
            }
            else
            {
                string[] propiedades = new string[] { "Clave" };
                ExisteEntidadPorClave(propiedades, puesto.Clave);
                _DAO.Save(puesto);
            }
            string linea = "";
            Puesto puestoIteracion = puesto;
            // Digit widths per level come from the structure registered for enumTipoNivel.Puesto.
            EstructuraNivel estructura = serviciosEstructuraNivel.BuscarEstructuraPorTipo((int)enumTipoNivel.Puesto);
            int numeroDigitos = 0;
            // Walks up to the root and prepends each ancestor's padded Clave. NombresNiveles is
            // indexed by NumeroNivel - 1, so levels are 1-based.
            while (puestoIteracion.Padre != null)
            {
                numeroDigitos = estructura.NombresNiveles[puestoIteracion.Padre.NumeroNivel - 1].NumeroDigitos;
                linea = puestoIteracion.Padre.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos)) + " " + linea;
                puestoIteracion = puestoIteracion.Padre;
            }
            // Example: digit widths 2 and 3, a parent with Clave 5 at level 1 and a child with
            // Clave 7 at level 2 give "05 " + "007" + " " = "05 007 ".
            numeroDigitos = estructura.NombresNiveles[puesto.NumeroNivel - 1].NumeroDigitos;
            string claveHijo = puesto.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos));
            // Both branches append the same digits. Once the Clave has at least as many digits as
            // the mask, the padded and raw strings match.
            if (!(claveHijo.ToString().Length == puesto.Clave.ToString().Length))
            {
                linea = linea + claveHijo;
            }
            else
            {
                linea = linea + puesto.Clave;
            }
            puesto.LineaImpresion = linea + " ";
            // A second Update is needed because LineaImpresion is set after the first Save or
            // Update.
            _DAO.Update(puesto);

            if (puesto.InformacionGenerica.Baja.HasValue)
            {
                serviciosNivel.GuardarFechaSubNiveles(puesto.Id, "Puesto", Convert.ToDateTime(puesto.InformacionGenerica.Baja));
            }
            else
            {
                serviciosNivel.GuardarFechaSubNiveles(puesto.Id, "Puesto", true);
            }
            return puesto;
        }

        public Puesto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Puesto> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Builds a custom numeric format of num zeros, e.g. 3 gives "000", so 7 prints as "007". A
        /// num of 0 gives "", which formats with no padding.
        /// </summary>
        private string RellenaCerosLineaImpresion(int num)
        {
            string cero = "";
            for (int i = 0; i < num; i++)
            {
                cero = cero + "0";
            }
            return cero;
        }

        /// <summary>
        /// SaveSL and UpdateSL just delegate to Save and Update.
        /// </summary>
        public Puesto SaveSL(Puesto puesto)
        {
            return Save(puesto);
        }

        public Puesto Update(Puesto entity)
        {
            return _DAO.Update(entity);
        }

        public Puesto UpdateSL(Puesto entity)
        {
            return Update(entity);
        }

        public void Delete(Puesto entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
