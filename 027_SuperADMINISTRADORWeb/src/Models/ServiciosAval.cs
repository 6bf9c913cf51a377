/*
 * Service for Aval records keyed by int, plus helpers that turn posted form values into entities.
 * ObtenerDeudorAval loads an Aval, or starts a new one, and copies the posted fields onto it,
 * touching the address only when some address field was sent. The two PorArray methods rebuild a
 * caller's list in place from an array of id strings and reuse entities already in that list.
 * Persistence calls go to the injected IAvalDAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure;
using VelleLio.Base.Excepciones;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using VelleLio.Base;
using SuperADMINISTRADOR.Web.Models;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAval : ServiciosBarraBotones<Aval, int>, IServiciosAval
    {
        private SuperADMINISTRADOR.Core.DataInterfaces.IAvalDAO _DAO;

        public ServiciosAval(SuperADMINISTRADOR.Core.DataInterfaces.IAvalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Nothing is saved here: the returned Aval holds the caller's values and still has to be
        /// persisted. tipoPersona is cast straight to enumTipoPersonaPagare, so any int is
        /// accepted.
        /// </summary>
        public Aval ObtenerDeudorAval(int id, int clave, string nombre, string rfc, int tipoPersona, int direccion_id, int? pais_id, string pais_nombre, string codigo_postal, string calle, string colonia, string ciudad, string municipio, int? estado_id, string estado_nombre, string referencia, string telefonos, string internet, string numeroInterior, string numeroExterior)
        {
            // When no row has this id, a fresh Aval is built and given the same id, so the id
            // passed in is kept either way.
            Aval deudorAval = _DAO.FindById(id);
            if (deudorAval == null)
                deudorAval = new Aval();

            deudorAval.Id = id;
            deudorAval.Clave = clave;
            deudorAval.Nombre = nombre;
            deudorAval.RFC = rfc;
            deudorAval.TipoPersona = (enumTipoPersonaPagare)tipoPersona;
            if (deudorAval.Direccion == null)
                deudorAval.Direccion = new Direccion();

            //validamos si hay algo en la direccion del deudororaval

            bool direccionLlena = false;

            // Convert.ToInt32 on a null int? yields 0, so a missing country or state counts as
            // empty, the same as 0. estado_nombre is not checked, so a state name alone does not
            // make the address count as filled.
            if (Convert.ToInt32(pais_id) != 0)
                direccionLlena = true;

            if (!string.IsNullOrEmpty(pais_nombre))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(codigo_postal))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(calle))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(colonia))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(ciudad))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(municipio))
                direccionLlena = true;

            if (Convert.ToInt32(estado_id) != 0)
                direccionLlena = true;

            if (!string.IsNullOrEmpty(referencia))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(telefonos))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(internet))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(numeroInterior))
                direccionLlena = true;

            if (!string.IsNullOrEmpty(numeroExterior))
                direccionLlena = true;

            //si no hay nada, no guardamos la direccion
            if (direccionLlena)
            {
                deudorAval.Direccion.Id = direccion_id == 0 ? 0 : direccion_id;
                // The country name is stored only with a nonzero country id; with id 0 both are
                // cleared even if a name was sent. The state follows the same rule below.
                if (Convert.ToInt32(pais_id) == 0)
                {
                    deudorAval.Direccion.Pais = null;
                    deudorAval.Direccion.PaisNombre = null;
                }
                else
                {
                    deudorAval.Direccion.Pais = Convert.ToInt32(pais_id);
                    deudorAval.Direccion.PaisNombre = pais_nombre;
                }


                deudorAval.Direccion.CodigoPostal = codigo_postal;
                deudorAval.Direccion.Calle = calle;
                deudorAval.Direccion.Colonia = colonia;
                deudorAval.Direccion.Ciudad = ciudad;
                deudorAval.Direccion.Municipio = municipio;

                if (Convert.ToInt32(estado_id) == 0)
                {
                    deudorAval.Direccion.Estado = null;
                    deudorAval.Direccion.EstadoNombre = null;
                }
                else
                {
                    deudorAval.Direccion.Estado = Convert.ToInt32(estado_id);
                    deudorAval.Direccion.EstadoNombre = estado_nombre;
                }

                deudorAval.Direccion.EntreCalle = referencia;
                deudorAval.Direccion.Telefono = telefonos;
                deudorAval.Direccion.Internet = internet;
                deudorAval.Direccion.NumeroInterior = numeroInterior;
                deudorAval.Direccion.NumeroExterior = numeroExterior;
            }
            else
            {
                // With no address data and direccion_id 0, the address is dropped; with a nonzero
                // direccion_id the current Direccion is left as it is. Example: all address fields
                // empty, pais_id null and direccion_id 5 keep the loaded address unchanged.
                if (direccion_id == 0)
                {
                    deudorAval.Direccion = null;
                }
            }

            return deudorAval;
        }


        /// <summary>
        /// DeudoresAvales holds ids as strings. Each element is cast to string, so another element
        /// type throws InvalidCastException, and non-numeric text fails in Convert.ToInt32.
        /// Example: a list with ids 3 and 7 and the array {"7","9"} become the existing 7 followed
        /// by a new Aval with Id 9, and 3 is gone.
        /// </summary>
        public void ObtenerDeudoresAvalesPorArray(Array DeudoresAvales, IList<Aval> ListaActual)
        {
            IList<Aval> ListaNueva = new List<Aval>();
            foreach (var item in DeudoresAvales)
            { 
                Aval aval = new Aval();
                IList<Aval> temporalAval = new List<Aval>();
                int id = Convert.ToInt32((string)item);

                // The first entity in the current list with this id is reused and keeps its loaded
                // data; otherwise a new Aval with only its Id set stands in. A repeated id in the
                // array adds the same instance twice.
                temporalAval = ListaActual.Where(f => f.Id == id).ToList();

                if (temporalAval.Count > 0)
                {
                    aval = temporalAval[0];
                }
                else
                {
                    aval.Id = id;
                }

                aval.Actualizado = true;

                ListaNueva.Add(aval);
            }

            // The list is cleared only after the loop, because every lookup above reads from it.
            // It is then refilled in array order, in place, so the caller sees the result.
            ListaActual.Clear();

            foreach (var item in ListaNueva)
            {
                ListaActual.Add(item);
            }


            IList<Aval> eliminar = ListaActual.Where(f => f.Actualizado == false).ToList();

            foreach (var item in eliminar)
            {
                ListaActual.Remove(item);
            }
        }

        /// <summary>
        /// Same rebuild as ObtenerDeudoresAvalesPorArray, applied to SeriesPagare entries: ids
        /// arrive as strings, entries with a matching id are reused, new ones get only their Id,
        /// and the caller's list is replaced in place.
        /// </summary>
        public void ObtenerSeriePagarePorArray(Array SeriePagare, IList<SeriesPagare> ListaActual)
        {
            IList<SeriesPagare> ListaNueva = new List<SeriesPagare>();
            foreach (var item in SeriePagare)
            { 
                SeriesPagare aval = new SeriesPagare();
                IList<SeriesPagare> temporalAval = new List<SeriesPagare>();
                int id = Convert.ToInt32((string)item);

                temporalAval = ListaActual.Where(f => f.Id == id).ToList();

                if (temporalAval.Count > 0)
                {
                    aval = temporalAval[0];
                }
                else
                {
                    aval.Id = id;
                }

                aval.Actualizado = true;

                ListaNueva.Add(aval);
            }

            ListaActual.Clear();

            foreach (var item in ListaNueva)
            {
                ListaActual.Add(item);
            }


            IList<SeriesPagare> eliminar = ListaActual.Where(f => f.Actualizado == false).ToList();

            foreach (var item in eliminar)
            {
                ListaActual.Remove(item);
            }
        }

        /// <summary>
        /// Looks up the record by its Clave property through the DAO's FindByProperties.
        /// </summary>
        public Aval ObtenerAvalPorClaveSL(int clave)
        {
            return _DAO.FindByProperties(new string[] { "Clave" }, new object[] { clave });
        }
        /// <summary>
        /// An Id of 0 means insert and any other Id means update. The argument is returned rather
        /// than the DAO's result.
        /// </summary>
        public Aval Save(Aval entity)
        {
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                _DAO.Save(entity);
            }

            return entity;
        }

        /// <summary>
        /// Unlike Save, always calls the DAO's Save, whatever the Id holds.
        /// </summary>
        public Aval SaveSL(Aval entity)
        {
            _DAO.Save(entity);
            return entity;
        }

        public Aval FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Aval> FindAll()
        {
            return _DAO.FindAll();
        }


        public Aval Update(Aval entity)
        {
            return _DAO.Update(entity);

        }

        public Aval UpdateSL(Aval entity)
        {
            return _DAO.Update(entity);

        }

        public void Delete(Aval entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
