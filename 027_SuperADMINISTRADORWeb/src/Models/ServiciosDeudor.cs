/*
 * Builds and refreshes Deudor objects from flat form values and keeps their child collections in
 * step with posted id arrays, alongside thin IDeudorDAO forwarding. ObtenerDeudorAval loads a
 * debtor by id or creates one, copies the scalar fields, and fills its Direccion only when at
 * least one address value is present. The two array methods rebuild a caller-owned list in place
 * in the order of the posted ids: they reuse matching items and create id-only stubs for the rest.
 * Save picks update or insert from whether Id is zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.SqlCommand;
using NHibernate.Criterion;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDeudor : ServiciosBarraBotones<Deudor, Int32>, IServiciosDeudor
    {

        private IDeudorDAO _DAO;

        public ServiciosDeudor(IDeudorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public Deudor ObtenerDeudorAval(int id, int clave, string nombre, string rfc, int tipoPersona, int direccion_id, int? pais_id, string pais_nombre, string codigo_postal, string calle, string colonia,
                                string ciudad, string municipio, int? estado_id, string estado_nombre, string referencia, string telefonos, string internet, string numeroInterior,
                                string numeroExterior)
         
        {
            // FindById gives null when nothing matches, and a new Deudor is created in that case.
            Deudor DeudorAval = _DAO.FindById(id);
            if (DeudorAval == null)
            {
                DeudorAval = new Deudor();
            }
            // Id is assigned even on a freshly created object, so a new Deudor carries the
            // requested id rather than 0.
            DeudorAval.Id = id;
            DeudorAval.Clave = clave;
            DeudorAval.Nombre = nombre;
            DeudorAval.RFC = rfc;
            // The int is cast to the enum without any range check, so a value outside the defined
            // members is stored without error.
            DeudorAval.TipoPersona = (enumTipoPersonaPagare)tipoPersona;
            if (DeudorAval.Direccion == null)
            {
                DeudorAval.Direccion = new Direccion();
            }
            // The flag turns true if any single address field has a value. Convert.ToInt32 on a
            // null int? gives 0, so a null id and 0 both count as absent. Example: only telefonos
            // = "555" makes it true.
            bool existeDireccion = false;
            if (Convert.ToInt32(pais_id) != 0)
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(pais_nombre))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(codigo_postal))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(calle))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(colonia))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(ciudad))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(municipio))
            {
                existeDireccion = true;
            }
            if (Convert.ToInt32(estado_id) != 0)
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(referencia))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(telefonos))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(internet))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(numeroInterior))
            {
                existeDireccion = true;
            }
            if (!String.IsNullOrEmpty(numeroExterior))
            {
                existeDireccion = true;
            }
            if (existeDireccion == true)
            {

                // Both branches of the conditional give direccion_id, so the incoming id is stored
                // unchanged.
                DeudorAval.Direccion.Id = direccion_id == 0 ? 0 : direccion_id;
                // A missing country id clears the name as well. Example: pais_id null with
                // pais_nombre "X" sets existeDireccion to true, yet Pais and PaisNombre both end
                // up null.
                if (Convert.ToInt32(pais_id) == 0)
                {
                    DeudorAval.Direccion.Pais = null;
                    DeudorAval.Direccion.PaisNombre = null;
                }
                else
                {
                    DeudorAval.Direccion.Pais = Convert.ToInt32(pais_id);
                    DeudorAval.Direccion.PaisNombre = pais_nombre;
                }
                DeudorAval.Direccion.CodigoPostal = codigo_postal;
                DeudorAval.Direccion.Calle = calle;
                DeudorAval.Direccion.Colonia = colonia;
                DeudorAval.Direccion.Ciudad = ciudad;
                DeudorAval.Direccion.Municipio = municipio;
                if (Convert.ToInt32(estado_id) == 0)
                {
                    DeudorAval.Direccion.Estado = null;
                    DeudorAval.Direccion.EstadoNombre = null;
                }
                else
                {
                    DeudorAval.Direccion.Estado = Convert.ToInt32(estado_id);
                    DeudorAval.Direccion.EstadoNombre = estado_nombre;
                }
                // The referencia argument is stored in EntreCalle.
                DeudorAval.Direccion.EntreCalle = referencia;
                DeudorAval.Direccion.Telefono = telefonos;
                DeudorAval.Direccion.Internet = internet;
                DeudorAval.Direccion.NumeroInterior = numeroInterior;
                DeudorAval.Direccion.NumeroExterior = numeroExterior;
            }
            else
             {
                // With no address values, Direccion is dropped only when direccion_id is 0.
                // Otherwise the current Direccion stays as it is, which is an empty new one if it
                // was null on entry.
                if (direccion_id == 0)
                {
                    DeudorAval.Direccion = null;
                }
            }
            return DeudorAval;
        }

        /// <summary>
        /// Each array element is cast to string by the foreach, so a non-string element throws
        /// InvalidCastException. Convert.ToInt32 turns a null string into 0 and throws
        /// FormatException on non-numeric text.
        /// </summary>
        public void ObtenerDeudoresAvalesPorArray(Array DeudoresAvales, IList<Deudor> ListaActual)
        {
            IList<Deudor> ListaNueva = new List<Deudor>();
            foreach (string iddeudoraval in DeudoresAvales)
            {
                Core.Deudor DeudorAval = new Deudor();
                IList<Deudor> DeudoresCol = new List<Deudor>();
                int id = Convert.ToInt32(iddeudoraval);
                // Only the first item with a matching Id is reused. Example: ids {"5","5"} add
                // that same instance to the new list twice.
                DeudoresCol = ListaActual.Where(f=>f.Id == id).ToList();
                if (DeudoresCol.Count > 0)
                {
                    DeudorAval = DeudoresCol[0];
                }
                else
                {
                    DeudorAval.Id = id;
                }
                // Every item placed in the new list, reused or new, is flagged as updated.
                DeudorAval.Actualizado = true;
                ListaNueva.Add(DeudorAval);
            }
            // The caller's list object is kept and only its contents are replaced, so any holder
            // of that reference sees the new order and membership.
            ListaActual.Clear();
            foreach (Deudor da in ListaNueva)
            {
                ListaActual.Add(da);
            }
            IList<Deudor> ListaActualEliminar = ListaActual.Where(f => f.Actualizado == false).ToList();
            foreach (Deudor da in ListaActualEliminar)
            {
                ListaActual.Remove(da);
            }
        }

        /// <summary>
        /// Same rebuild as ObtenerDeudoresAvalesPorArray, applied to SeriesPagare: posted ids pick
        /// existing items or create id-only ones, and the caller's list is refilled in place.
        /// </summary>
        public void ObtenerSeriePagarePorArray(Array SeriePagare, IList<SeriesPagare> ListaActual)
        {
            IList<SeriesPagare> ListaNueva = new List<SeriesPagare>();
            foreach (string idseriepagare in SeriePagare)
            {
                SeriesPagare ListaSeriesPagar = new SeriesPagare();
                IList<SeriesPagare> SeriePagarele = new List<SeriesPagare>();
                int id = Convert.ToInt32(idseriepagare);
                SeriePagarele = ListaActual.Where(f=>f.Id == id).ToList();
                if (SeriePagarele.Count > 0)
                {
                    ListaSeriesPagar = SeriePagarele[0];
                }
                else
                {
                    ListaSeriesPagar.Id = id;
                }
                ListaSeriesPagar.Actualizado = true;
                ListaNueva.Add(ListaSeriesPagar);
            }
            ListaActual.Clear();
            foreach (SeriesPagare sp in ListaNueva)
            {
                ListaActual.Add(sp);
            }
            IList<SeriesPagare> ListaSerieActual = ListaActual.Where(f => f.Actualizado == false).ToList();
            foreach (SeriesPagare sp in ListaSerieActual)
            {
                ListaActual.Remove(sp);
            }
        }

        /// <summary>
        /// Looks up a single Deudor by the Clave property through FindByProperties.
        /// </summary>
        public Deudor ObtenerDeudorPorClaveSL(int clave)
        {
            return _DAO.FindByProperties(new string[] { "Clave" }, new Object[] { clave });
        }

        public Deudor Save(Deudor entity)
        {
            // An Id of 0 marks a new record and any other value an existing one. The entity passed
            // in is returned, not what the DAO call gives back.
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
        /// Always inserts, whatever the Id; no Clave check runs first.
        /// </summary>
        public Deudor SaveSL(Deudor entity)
        {
            return _DAO.Save(entity);

        }

        public Deudor UpdateSL(Deudor entity)
        {
            return _DAO.Update(entity);

        }

        public Deudor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        #region IGenericServices<Deudor,int> Members


        public IList<Deudor> FindAll()
        {
            return _DAO.FindAll();
        }

        public Deudor Update(Deudor entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Deudor entity)
        {
            _DAO.MakeTransient(entity);
        }

       

       

        #endregion
    }
}
