/*
 * Builds, saves and updates ConceptoEntradaSalida records on top of the generic button-bar base
 * and a concept DAO. Form values are mapped onto a new or loaded entity, and audit data (owner,
 * creation, change and removal dates) is filled in using the session user from a SessionManager.
 * The save paths first check Clave for duplicates; if that check throws ClaveExistenteException,
 * they store the entity under the key the exception offers. The user service is fetched from the
 * Spring context on each call.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConceptoEntradaSalida : ServiciosBarraBotones<ConceptoEntradaSalida, Int32>, IServiciosConceptoEntradaSalida
	{
		/// <summary>
		/// Same DAO that is passed to the base class, kept here so the concept-specific members can
		/// be called directly.
		/// </summary>
		private readonly IConceptoEntradaSalidaDAO _DAO;
		/// <summary>
		/// Created once per service instance; idUsuario is parsed to an int when the owner is
		/// stamped, so it must hold a numeric id.
		/// </summary>
		SessionManager sm = new SessionManager();
        public ServiciosConceptoEntradaSalida(IConceptoEntradaSalidaDAO dao)
            : base(dao)
		{
			_DAO = dao;
		}

		#region // Servicios Adicionales //

		public ConceptoEntradaSalida ObtenerConceptoEntradaSalida(int Id, int clave, string nombre, string nombreCorto, int cuentaTipo, string comentarios, string fechaBaja)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();

			IServiciosUsuario usServ = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

			ConceptoEntradaSalida nuevo = new ConceptoEntradaSalida();

			// Id 0 means a new concept; any other value loads the stored one, whose fields are
			// then overwritten below.
			if (Id != 0)
			{
				nuevo = this.FindById(Id);
			}

			if (nuevo.InformacionGenerica == null)
			{
				nuevo.InformacionGenerica = new InformacionGenerica();
			}

			nuevo.Clave = clave;
			nuevo.Nombre = nombre;
			nuevo.NombreCorto = nombreCorto;
			// Only the Id of the type is set, so a reference stub is attached rather than a loaded
			// type.
			nuevo.TipoConcepto = new TipoConceptoEntradaSalidaInventario() { Id = cuentaTipo };
			nuevo.InformacionGenerica.Comentario = comentarios;


			UsuarioDTO dueno = usServ.FindDTOById(Int32.Parse(sm.idUsuario));
			nuevo.InformacionGenerica.CodigoPersona = dueno;

			// An empty string clears the removal date; any other text must parse as a date or
			// Convert throws.
			if (fechaBaja == "")
			{
				nuevo.InformacionGenerica.Baja = null;
			}
			else
			{
				// Round-trips through a day/month/two-digit-year string, which drops the time of
				// day before the value is stored.
				nuevo.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
			}

			// New records get a creation date and no change date; existing ones only have their
			// change date set to today.
			if (Id == 0)
			{
				nuevo.InformacionGenerica.Cambio = null;
				nuevo.InformacionGenerica.Alta = DateTime.Today.ToLocalTime();
			}
			else
			{
				nuevo.InformacionGenerica.Cambio = DateTime.Today;
			}
			return nuevo;
		}

		public ConceptoEntradaSalida Save(ConceptoEntradaSalida entity)
		{
			try
			{
				string[] campos = { "Clave" };
				// Throws ClaveExistenteException when this Clave is taken; the handler then saves
				// under ClaveNueva, which must parse as an int.
				this.ExisteEntidadPorClave(campos, new object[] { entity.Clave });
			}
			catch (ClaveExistenteException excpt)
			{
				entity.Clave = Int32.Parse(excpt.ClaveNueva);
				return _DAO.Save(entity);
			}
			catch (Exception exception)
			{
				throw exception;
			}
			return _DAO.Save(entity);
		}

        public SuperADMINISTRADOR.Core.ConceptoEntradaSalida ObtenerPorClave(int clave)
        {
            return this._DAO.FindByProperties(new string[] { "Clave" }, new object[] { clave });
        }

		#endregion

		#region IGenericServices<ConceptoEntradaSalida,Int32> Members

        /// <summary>
        /// Unlike Save, this stamps today's creation date and the session user before running the
        /// same duplicate-key check.
        /// </summary>
        public ConceptoEntradaSalida SaveSL(ConceptoEntradaSalida entity)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();

			IServiciosUsuario usServ = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

			if (entity.InformacionGenerica == null)
			{
				entity.InformacionGenerica = new InformacionGenerica();

			}
			entity.InformacionGenerica.Alta = DateTime.Today;
			entity.InformacionGenerica.CodigoPersona = usServ.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

			try
			{
				string[] campos = { "Clave" };
				this.ExisteEntidadPorClave(campos, new object[] { entity.Clave });
			}
			catch (ClaveExistenteException excpt)
			{
				entity.Clave = Int32.Parse(excpt.ClaveNueva);
				return _DAO.Save(entity);
			}
			catch (Exception exception)
			{
				throw exception;
			}
			return _DAO.Save(entity);
		}

		public ConceptoEntradaSalida FindById(int id)
		{
			return _DAO.FindById(System.Convert.ToInt32(id));
		}

		public System.Collections.Generic.IList<ConceptoEntradaSalida> FindAll()
		{
			return _DAO.FindAll();
		}

		public ConceptoEntradaSalida Update(ConceptoEntradaSalida entity)
		{
			return _DAO.Update(entity);
		}

        /// <summary>
        /// A missing InformacionGenerica is created with today as its creation date; otherwise the
        /// change date is set. The session user is recorded as owner either way.
        /// </summary>
        public ConceptoEntradaSalida UpdateSL(ConceptoEntradaSalida entity)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();

			IServiciosUsuario usServ = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

			if (entity.InformacionGenerica == null)
			{
				entity.InformacionGenerica = new InformacionGenerica();
				entity.InformacionGenerica.Alta = DateTime.Today;
			}
			else
			{
				entity.InformacionGenerica.Cambio = DateTime.Today;
			}
			entity.InformacionGenerica.CodigoPersona = usServ.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));




			return _DAO.Update(entity);
		}

		public void Delete(ConceptoEntradaSalida entity)
		{
			_DAO.MakeTransient(entity);
		}

		#endregion
	}
}
