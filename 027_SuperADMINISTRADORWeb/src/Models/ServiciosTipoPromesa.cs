/*
 * Adds one rule to TipoPromesa records, in Save. Before the injected DAO saves the entity, Save
 * runs the inherited ExisteEntidadPorClave check on the Clave property. Every other operation
 * passes straight to the DAO.
 */
using System;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoPromesa : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoPromesa, Int32>, IServiciosTipoPromesa
    {
        private ITipoPromesaDAO _DAO;

        public ServiciosTipoPromesa(ITipoPromesaDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public SuperADMINISTRADOR.Core.TipoPromesa Save(SuperADMINISTRADOR.Core.TipoPromesa entity)
        {
            // The property name is passed as an array, pairing "Clave" with the entity's Clave
            // value; the DAO save runs only if this call returns normally.
            string[] Propiedad = { "Clave" };
            this.ExisteEntidadPorClave(Propiedad, entity.Clave);

            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.TipoPromesa FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.TipoPromesa> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Update does not repeat the Clave check that Save performs.
        /// </summary>
        public SuperADMINISTRADOR.Core.TipoPromesa Update(SuperADMINISTRADOR.Core.TipoPromesa entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.TipoPromesa entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
} 
