/*
 * Service for RutaPlataforma whose plain Save and Update go straight to the DAO. SaveSL and
 * UpdateSL first stamp audit data into InformacionGenerica: today's date and the user record that
 * ServiciosUsuario returns for the id in the SessionManager. The SL methods therefore need a
 * session that holds a user id. Lookups and delete are direct DAO calls.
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
    public class ServiciosRutaPlataforma : ServiciosBarraBotones<RutaPlataforma, System.Int32>, IServiciosRutaPlataforma
    {
        private readonly IRutaPlataformaDAO _DAO;
        /// <summary>
        /// Provides idUsuario for the audit stamps written in SaveSL and UpdateSL.
        /// </summary>
        private SessionManager sm = new SessionManager();
        public ServiciosRutaPlataforma( IRutaPlataformaDAO dao )
            : base( dao )
        {
            _DAO = dao;
        }
        public new RutaPlataforma Save( RutaPlataforma entity )
        {
            return _DAO.Save( entity );
        }
        public RutaPlataforma SaveSL( RutaPlataforma entity )
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa svcEmp = (IServiciosEmpresa)ctx.GetObject( "ServiciosEmpresa" );
            IServiciosUsuario svcUser = (IServiciosUsuario)ctx.GetObject( "ServiciosUsuario" );

            // A new record may arrive without audit data, so an empty block is created before Alta
            // is set.
            if ( entity.InformacionGenerica == null )
                entity.InformacionGenerica = new InformacionGenerica();

            // DateTime.Today carries the date with a midnight time, so two saves on the same day
            // get equal Alta values.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = svcUser.obtenerUsuarioClaveNombrePorId( int.Parse( sm.idUsuario.ToString() ) );

            return _DAO.Save( entity );
        }
        public RutaPlataforma FindById( System.Int32 id )
        {
            return _DAO.FindById( id );
        }

        public IList<RutaPlataforma> FindAll()
        {
            return _DAO.FindAll();
        }
        public new RutaPlataforma Update( RutaPlataforma entity )
        {
            return _DAO.Update( entity );
        }
        public RutaPlataforma UpdateSL( RutaPlataforma entity )
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa svcEmp = (IServiciosEmpresa)ctx.GetObject( "ServiciosEmpresa" );
            IServiciosUsuario svcUser = (IServiciosUsuario)ctx.GetObject( "ServiciosUsuario" );


            // There is no null guard here, unlike in SaveSL, so the entity must already carry
            // InformacionGenerica, as a record saved through SaveSL does. Alta is left as it was;
            // only Cambio and the user change.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = svcUser.obtenerUsuarioClaveNombrePorId( int.Parse( sm.idUsuario.ToString() ) );

            return _DAO.Update( entity );
        }
        public new void Delete( RutaPlataforma entity )
        {
            _DAO.MakeTransient( entity );
        }
    }
}
