/*
 * Passes ClavePedimentoComercioExterior persistence straight through to the injected DAO. Save,
 * find by id, list all, update and delete each make one DAO call and return its result unchanged.
 * No uniqueness or access check runs here, so any rule against duplicates has to come from the DAO
 * or the database.
 */
using System;
using System.Collections.Generic;

using Spring.Context;
using Spring.Context.Support;

using NHibernate;
using NHibernate.Transform;
using NHibernate.Criterion;
using NHibernate.SqlCommand;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

using VelleLio.Infraestructure.Services;

using VelleLio.Base.View;
using VelleLio.Base.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

using System.Web.Services;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClavePedimentoComercioExterior : ServiciosBarraBotones<ClavePedimentoComercioExterior, System.Int32>, IServiciosClavePedimentoComercioExterior
    {
        /// <summary>
        /// This is the same instance the base constructor receives; keeping the specific DAO type
        /// lets its members be reached without a cast.
        /// </summary>
        private readonly IClavePedimentoComercioExteriorDAO _DAO;

        public ServiciosClavePedimentoComercioExterior( IClavePedimentoComercioExteriorDAO dao )
            : base( dao )
        {
            _DAO = dao;
        }

        public new ClavePedimentoComercioExterior Save( ClavePedimentoComercioExterior entity )
        {
            return _DAO.Save( entity );
        }
        public ClavePedimentoComercioExterior FindById( System.Int32 id )
        {
            return _DAO.FindById( id );
        }

        public IList<ClavePedimentoComercioExterior> FindAll()
        {
            return _DAO.FindAll();
        }
        public new ClavePedimentoComercioExterior Update( ClavePedimentoComercioExterior entity )
        {
            return _DAO.Update( entity );
        }
        /// <summary>
        /// Delete maps to MakeTransient, so the entity must be one the DAO is able to remove.
        /// </summary>
        public new void Delete( ClavePedimentoComercioExterior entity )
        {
            _DAO.MakeTransient( entity );
        }
    }
}
