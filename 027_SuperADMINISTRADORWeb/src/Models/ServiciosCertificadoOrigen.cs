/*
 * Service layer for CertificadoOrigen records that passes each save, lookup, listing, update and
 * delete straight to the injected data-access object and adds no checks of its own. The same DAO
 * is handed to the ServiciosBarraBotones base, so base members and these methods work through one
 * instance.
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
    public class ServiciosCertificadoOrigen : ServiciosBarraBotones<CertificadoOrigen, System.Int32>, IServiciosCertificadoOrigen
    {
        private readonly ICertificadoOrigenDAO _DAO;

        public ServiciosCertificadoOrigen( ICertificadoOrigenDAO dao )
            : base( dao )
        {
            _DAO = dao;
        }

        /// <summary>
        /// Declared with new, so it hides the base Save rather than overriding it; a call through a
        /// ServiciosBarraBotones reference runs the base member, not this one.
        /// </summary>
        public new CertificadoOrigen Save( CertificadoOrigen entity )
        {
            return _DAO.Save( entity );
        }
        public CertificadoOrigen FindById( System.Int32 id )
        {
            return _DAO.FindById( id );
        }

        public IList<CertificadoOrigen> FindAll()
        {
            return _DAO.FindAll();
        }
        public new CertificadoOrigen Update( CertificadoOrigen entity )
        {
            return _DAO.Update( entity );
        }
        /// <summary>
        /// Removal goes through the DAO's MakeTransient, not through a SQL statement.
        /// </summary>
        public new void Delete( CertificadoOrigen entity )
        {
            _DAO.MakeTransient( entity );
        }
    }
}
