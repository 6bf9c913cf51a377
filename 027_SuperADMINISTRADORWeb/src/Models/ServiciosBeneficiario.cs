/*
 * Builds and persists beneficiary records through an IBeneficiarioDAO, which is handed to the
 * ServiciosBarraBotones base and also kept here for typed access. ObtenerBeneficiario turns loose
 * field values into an entity: it loads by id or creates a new one, overwrites the scalar fields,
 * derives a logo name, and then fills or drops the address depending on whether any address value
 * has content. Save and SaveSL choose between the DAO's Update and Save by whether Id is nonzero.
 * The other methods pass straight through to the DAO.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosBeneficiario : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Beneficiario, int>, IServiciosBeneficiario
    {
        /// <summary>
        /// The same DAO instance given to the base constructor, kept with its specific interface
        /// type.
        /// </summary>
        private IBeneficiarioDAO _DAO;

        public ServiciosBeneficiario(IBeneficiarioDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// Only assembles the entity; nothing is persisted here.
        /// </summary>
        public SuperADMINISTRADOR.Core.Beneficiario ObtenerBeneficiario(int id, string serie, string nombre, string rfc, int tipoPersona,
            string formatoImpresion, string logotipo, int direccion_id,
            int? pais_id, string pais_nombre, string codigo_postal, string calle, string colonia, string ciudad,
            string municipio, int? estado_id, string estado_nombre,
            string referencia, string telefonos, string internet, string numeroInterior, string numeroExterior)
        {
            SuperADMINISTRADOR.Core.Beneficiario beneficiario;
            
            // When no record matches, a fresh entity is created, but it still receives the
            // requested id on the next assignment.
            beneficiario = _DAO.FindById(id);

            if (beneficiario == null) 
                beneficiario = new SuperADMINISTRADOR.Core.Beneficiario();


            beneficiario.Id = id;
            beneficiario.Clave = serie;
            beneficiario.Nombre = nombre;
            beneficiario.Rfc = rfc;
            beneficiario.TipoPersona = (SuperADMINISTRADOR.Core.enumTipoPersonaPagare)tipoPersona;
            beneficiario.FormatoImpresion = formatoImpresion;
            // The logo is rewritten only when it differs from the stored value. The new value
            // keeps the text after the last backslash, cuts it at the first dot, and prefixes the
            // series plus an underscore. For example, serie "A" with "C:\img\logo.v2.png" gives
            // "A_logo".
            if (beneficiario.Logotipo != logotipo)
                beneficiario.Logotipo = serie + "_" + logotipo.Split('\\')[logotipo.Split('\\').Count() - 1].Split('.')[0];

            // Guarantees an address object exists before it is tested or filled below.
            if(beneficiario.Direccion == null)
                beneficiario.Direccion = new SuperADMINISTRADOR.Core.Direccion();


            // Set when at least one address value has content. Convert.ToInt32 on a null int?
            // yields 0, so a null id and a 0 id both count as empty.
            bool bEntro = false;

            if (Convert.ToInt32(pais_id) != 0) { bEntro = true; }
            if (!String.IsNullOrEmpty(pais_nombre)) { bEntro = true; }

            if (!String.IsNullOrEmpty(codigo_postal)) { bEntro = true; }
            if (!String.IsNullOrEmpty(calle)) { bEntro = true; }
            if (!String.IsNullOrEmpty(colonia)) { bEntro = true; }
            if (!String.IsNullOrEmpty(ciudad)) { bEntro = true; }
            if (!String.IsNullOrEmpty(municipio)) { bEntro = true; }

            if (Convert.ToInt32(estado_id) != 0) { bEntro = true; }

            if (!String.IsNullOrEmpty(referencia)) { bEntro = true; }
            if (!String.IsNullOrEmpty(telefonos)) { bEntro = true; }
            if (!String.IsNullOrEmpty(internet)) { bEntro = true; }
            if (!String.IsNullOrEmpty(numeroInterior)) { bEntro = true; }
            if (!String.IsNullOrEmpty(numeroExterior)) { bEntro = true; }



            if (bEntro)
            {
                beneficiario.Direccion.Id = direccion_id == 0 ? 0 : direccion_id;
                // A country id of 0 or null clears both the id and the name, so a country name
                // without an id is discarded.
                if (Convert.ToInt32(pais_id) == 0)
                {
                    beneficiario.Direccion.Pais = null;
                    beneficiario.Direccion.PaisNombre = null;
                }
                else
                {
                    beneficiario.Direccion.Pais = Convert.ToInt32(pais_id);
                    beneficiario.Direccion.PaisNombre = pais_nombre;
                }
                // Text fields are copied as given, so null or empty values overwrite whatever the
                // loaded address held.
                beneficiario.Direccion.CodigoPostal = codigo_postal;
                beneficiario.Direccion.Calle = calle;
                beneficiario.Direccion.Colonia = colonia;
                beneficiario.Direccion.Ciudad = ciudad;
                beneficiario.Direccion.Municipio = municipio;
                // Same rule as the country: a state name is kept only when a nonzero state id
                // comes with it.
                if (Convert.ToInt32(estado_id) == 0)
                {
                    beneficiario.Direccion.Estado = null;
                    beneficiario.Direccion.EstadoNombre = null;
                }
                else
                {
                    beneficiario.Direccion.Estado = Convert.ToInt32(estado_id);
                    beneficiario.Direccion.EstadoNombre = estado_nombre;
                }
                // The reference text is stored in EntreCalle.
                beneficiario.Direccion.EntreCalle = referencia;
                beneficiario.Direccion.Telefono = telefonos;
                beneficiario.Direccion.Internet = internet;
                beneficiario.Direccion.NumeroInterior = numeroInterior;
                beneficiario.Direccion.NumeroExterior = numeroExterior;
                
            }
            else
            {
                // With no address content, the address is removed only when direccion_id is 0.
                // Otherwise the loaded address, or the empty one created above, stays attached
                // unchanged.
                if(direccion_id==0)
                    beneficiario.Direccion = null;
            }
            return beneficiario;
        }

        /// <summary>
        /// A nonzero Id means update, and 0 means insert. The caller's instance is returned, not
        /// the DAO's result.
        /// </summary>
        public SuperADMINISTRADOR.Core.Beneficiario Save(SuperADMINISTRADOR.Core.Beneficiario entity)
        {
            if (entity.Id != 0)
                _DAO.Update(entity);
            else
                _DAO.Save(entity);
            return entity;
        }

        /// <summary>
        /// Same insert-or-update choice as Save.
        /// </summary>
        public SuperADMINISTRADOR.Core.Beneficiario SaveSL(SuperADMINISTRADOR.Core.Beneficiario entity)
        {
            if (entity.Id != 0)
                _DAO.Update(entity);
            else
                _DAO.Save(entity);
            return entity;
          
        }

        public SuperADMINISTRADOR.Core.Beneficiario FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.Beneficiario> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Unlike Save, this returns whatever the DAO's Update returns.
        /// </summary>
        public SuperADMINISTRADOR.Core.Beneficiario Update(SuperADMINISTRADOR.Core.Beneficiario entity)
        {
            return _DAO.Update(entity);
        }

        public SuperADMINISTRADOR.Core.Beneficiario UpdateSL(SuperADMINISTRADOR.Core.Beneficiario entity)
        {
            return _DAO.Update(entity);
           
        }

        /// <summary>
        /// Removal goes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(SuperADMINISTRADOR.Core.Beneficiario entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
