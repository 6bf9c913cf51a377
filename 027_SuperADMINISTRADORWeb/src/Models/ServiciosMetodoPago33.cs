/*
 * Thin service for MetodoPago33 that forwards save, find by id, list, update and delete to the
 * injected DAO, one call each. It does no validation, sets no audit fields and reads no session
 * data. The DAO also goes to the ServiciosBarraBotones base, so both layers share it.
 */
using System;
using System.Collections.Generic;

using Spring.Context;
using Spring.Context.Support;

using NHibernate;
using NHibernate.Transform;
using NHibernate.Criterion;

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
using NHibernate.SqlCommand;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMetodoPago33 : ServiciosBarraBotones<MetodoPago33, System.Int32>, IServiciosMetodoPago33
    {
        private readonly IMetodoPago33DAO _DAO;
        public ServiciosMetodoPago33( IMetodoPago33DAO dao )
            : base( dao )
        {
            _DAO = dao;
        }
        /// <summary>
        /// Hides the base Save with new; a caller holding a base-typed reference reaches the base
        /// member instead of this one.
        /// </summary>
        public new MetodoPago33 Save( MetodoPago33 entity )
        {
            return _DAO.Save( entity );
        }
        public MetodoPago33 FindById( System.Int32 id )
        {
            return _DAO.FindById( id );
        }

        public IList<MetodoPago33> FindAll()
        {
            return _DAO.FindAll();
        }
        public new MetodoPago33 Update( MetodoPago33 entity )
        {
            return _DAO.Update( entity );
        }
        /// <summary>
        /// Removal goes through MakeTransient on the DAO.
        /// </summary>
        public new void Delete( MetodoPago33 entity )
        {
            _DAO.MakeTransient( entity );
        }
    }
}
