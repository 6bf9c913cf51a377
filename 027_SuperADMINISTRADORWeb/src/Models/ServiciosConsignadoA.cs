/*
 * Serves ConsignadoA records, each tied to a persona id, on top of the generic button-bar base and
 * a consignee DAO. Besides pass-through CRUD and property queries, it assembles a ConsignadoA from
 * loose form values. It reuses the stored record when one is found and otherwise numbers a new one
 * per persona. It also reads a three-field projection for lightweight display. Saving checks Clave
 * together with Persona for duplicates and, when ClaveExistenteException is thrown, saves under
 * the key the exception offers. The contact service is resolved from the Spring context to handle
 * submitted contacts.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using System.Collections;
using Spring.Context.Support;
using Spring.Context;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConsignadoA : ServiciosBarraBotones<ConsignadoA, Int32>, IServiciosConsignadoA
	{
		private IPersonaConsignadoADAO _DAO;

		public ServiciosConsignadoA(IPersonaConsignadoADAO dao) : base(dao)
		{
			_DAO = dao;
		}

		#region // Servicios adicionales //

		public IList<ConsignadoA> FindAllByProperties(string[] fields, object[] values)
		{
			return _DAO.FindAllByProperties(fields, values);
		}

		/// <summary>
		/// Passes start and limit straight to the DAO; both default to 0.
		/// </summary>
		public IList<ConsignadoA> FindAllByPropertiesFiltered(string[] fields, object[] values, int start = 0, int limit = 0)
		{
			return _DAO.FindAllByPropertiesFiltered(fields, values, start, limit);
		}
        #endregion

		#region IGenericServices<ConsignadoA,Int32> Members
		public ConsignadoA Save(ConsignadoA entity)
		{
			try
			{
				string[] campos = { "Clave", "Persona" };
				// The duplicate check is on the pair, so the same Clave may repeat under a
				// different Persona; on a clash, the exception's ClaveNueva, parsed as an int,
				// replaces the key.
				this.ExisteEntidadPorClave(campos, new object[] { entity.Clave, entity.Persona });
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

		public ConsignadoA FindById(int id)
		{
			return _DAO.FindById(id);
		}

		public System.Collections.Generic.IList<ConsignadoA> FindAll()
		{
			return _DAO.FindAll();
		}

		public ConsignadoA Update(ConsignadoA entity)
		{
			return _DAO.Update(entity);
		}

		public void Delete(ConsignadoA entity)
		{
			_DAO.MakeTransient(entity);
		}
		#endregion

		public ConsignadoA ObtenerConsignadoA(int idConsignadoA)
		{
			string[] propiedadesBusqueda = { "Id" };
			// The projection result is read by position, so indexes 0, 1 and 2 below must stay in
			// this order: RFC, Nombre, Direccion.
			string[] propiedadesAProyectar = { "RFC", "Nombre", "Direccion" };
			object[] valores = { idConsignadoA };
			Array resultado = this._DAO.FindByExpressionsProjections(propiedadesBusqueda, valores, propiedadesAProyectar);
			// Null projected values become empty strings, or a null Direccion; no Id is set on the
			// returned object.
			ConsignadoA A = new ConsignadoA()
			{
				RFC = resultado.GetValue(0) != null ? resultado.GetValue(0).ToString() : "",
				Nombre = resultado.GetValue(1) != null ? resultado.GetValue(1).ToString() : "",
				Direccion = resultado.GetValue(2) != null ? (Direccion)resultado.GetValue(2) : null
			};
			return A;
		}
                
        public ConsignadoA ObtenerConsignadoA(string numeroInterior, string numeroExterior, int? idPersona, int? idConsignadoA, int? clave, string nombre, string rfc, string curp, int? idDireccion, int? idPais, string codigoPostal, string calle, string colonia, string ciudad, string municipio, int? idEstado, string referencia, string telefonos, string internet, int? tipo, string TipoSAT, string NombreCorto, bool rfcValido, Array contactos, string nombreEstado, string nombrePais)
		{
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosContacto servicioContacto = (IServiciosContacto)ctx.GetObject("ServiciosContacto");
            ////Buscar el ConsignadoA por el ID
			ConsignadoA nPersonaClienteEmpleado = this._DAO.FindById(idConsignadoA.Value);

			// When no record is found, a new one takes the next Clave for this persona from the
			// DAO, which also requires idPersona to have a value.
			if (nPersonaClienteEmpleado == null)
				nPersonaClienteEmpleado = new ConsignadoA()
				{
					Clave = _DAO.ObtenerClaveSiguiente(idPersona.Value)
				};
            nPersonaClienteEmpleado.RfcValido = rfcValido;
            // Id and Persona are assigned even for a found record, so the passed values win.
            nPersonaClienteEmpleado.Id = idConsignadoA.Value;
            nPersonaClienteEmpleado.Persona = idPersona.Value;

			nPersonaClienteEmpleado.Tipo = tipo.Value;
			if (!string.IsNullOrEmpty(NombreCorto))
			{
				nPersonaClienteEmpleado.NombreCorto = NombreCorto;
			}
			// TipoSAT must be numeric or null; a null string converts to 0, and 0 leaves the
			// current SAT type unchanged.
			if (Convert.ToInt32(TipoSAT)!=0)
			{
				nPersonaClienteEmpleado.TipoSAT = new TipoPersonaSAT() { Id = Convert.ToInt32(TipoSAT) };
			}
			if (!String.IsNullOrEmpty(nombre))
				nPersonaClienteEmpleado.Nombre = nombre;
			
				


			
				// RFC and CURP are blanked first, so an empty or null argument clears them, while
				// Nombre and NombreCorto keep their old values.
				nPersonaClienteEmpleado.RFC = "";
			if (!string.IsNullOrEmpty(rfc))
				nPersonaClienteEmpleado.RFC = rfc;
			
				nPersonaClienteEmpleado.CURP = "";
			if (!String.IsNullOrEmpty(curp))
				nPersonaClienteEmpleado.CURP = curp;
			#region Direccion
			if (nPersonaClienteEmpleado.Direccion == null)
				nPersonaClienteEmpleado.Direccion = new Direccion();

			// Convert.ToInt32 on a null int? yields 0, so a missing country, state or address id
			// leaves the current value in place.
			if (Convert.ToInt32(idPais)!=0)
			{
				nPersonaClienteEmpleado.Direccion.Pais = Convert.ToInt32(idPais);
			}
			// A null code passes this test but converts to 0 and is skipped; a code that parses to
			// 0, such as "00000", is also skipped, and non-numeric text throws.
			if(codigoPostal!="")
			{
				if (Convert.ToInt32(codigoPostal)!=0)
			{
				nPersonaClienteEmpleado.Direccion.CodigoPostal = codigoPostal;
			}
			}
			
			// Calle through Internet are cleared and then refilled, so blank input erases them.
			nPersonaClienteEmpleado.Direccion.Calle = "";
			if (!string.IsNullOrEmpty(calle))
				nPersonaClienteEmpleado.Direccion.Calle = calle;

			nPersonaClienteEmpleado.Direccion.Colonia = "";
			if (!string.IsNullOrEmpty(colonia))
				nPersonaClienteEmpleado.Direccion.Colonia = colonia;

			nPersonaClienteEmpleado.Direccion.Ciudad = "";
			if (!string.IsNullOrEmpty(ciudad))
				nPersonaClienteEmpleado.Direccion.Ciudad = ciudad;

			nPersonaClienteEmpleado.Direccion.Municipio = "";
			if (!string.IsNullOrEmpty(municipio))
				nPersonaClienteEmpleado.Direccion.Municipio = municipio;

			if (Convert.ToInt32(idEstado)!=0)
			{
				nPersonaClienteEmpleado.Direccion.Estado = Convert.ToInt32(idEstado);
			}

			nPersonaClienteEmpleado.Direccion.EntreCalle = "";
			if (!string.IsNullOrEmpty(referencia))
				nPersonaClienteEmpleado.Direccion.EntreCalle = referencia;

			nPersonaClienteEmpleado.Direccion.Telefono = "";
			if (!String.IsNullOrEmpty(telefonos))
				nPersonaClienteEmpleado.Direccion.Telefono = telefonos;

			nPersonaClienteEmpleado.Direccion.Internet = "";
			if (!String.IsNullOrEmpty(internet))
				nPersonaClienteEmpleado.Direccion.Internet = internet;

			// Blank input never clears the exterior and interior numbers; they are only
			// overwritten when a value is given.
			if (!String.IsNullOrEmpty(numeroExterior))
				nPersonaClienteEmpleado.Direccion.NumeroExterior = numeroExterior;
			if (!String.IsNullOrEmpty(numeroInterior))
				nPersonaClienteEmpleado.Direccion.NumeroInterior = numeroInterior;
			if (Convert.ToInt32(idDireccion)!=0)
			{
				nPersonaClienteEmpleado.Direccion.Id = Convert.ToInt32(idDireccion);
			}

			// Display names are copied as given, including null.
			nPersonaClienteEmpleado.Direccion.EstadoNombre = nombreEstado;
			nPersonaClienteEmpleado.Direccion.PaisNombre = nombrePais;

			#region Contactos
			if (nPersonaClienteEmpleado.Contactos == null)
			{
				nPersonaClienteEmpleado.Contactos = new List<Contacto>();
			}


			// The raw contact array is handed, together with the entity's own list, to the contact
			// service, which works on that list.
			servicioContacto.ObtenerContactosPorArray(contactos, nPersonaClienteEmpleado.Contactos);
			#endregion
			#endregion
			return nPersonaClienteEmpleado;
		}


        public int ObtenerClaveSiguiente(int idPersona)
		{
			// The DAO computes the next Clave separately for each persona.
			return _DAO.ObtenerClaveSiguiente(idPersona);
		}

		
	}
}
