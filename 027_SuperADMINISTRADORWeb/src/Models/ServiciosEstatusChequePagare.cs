/*
 * Service for EstatusChequePagare records that keeps Clave unique on insert and otherwise passes
 * calls to the injected DAO. Save and SaveSL both run the same duplicate check through the base
 * ExisteEntidadPorClave before saving. Update and UpdateSL both update directly with no check, and
 * Delete uses MakeTransient.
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
    public class ServiciosEstatusChequePagare : ServiciosBarraBotones<EstatusChequePagare, System.Int32>, IServiciosEstatusChequePagare
    {
        private IEstatusChequePagareDAO _DAO;
        public ServiciosEstatusChequePagare( IEstatusChequePagareDAO dao )
            : base( dao )
        {
            _DAO = dao;
        }
        public new EstatusChequePagare Save( EstatusChequePagare entity )
        {


            // Only Clave is checked, with no other property scoping it, so the key must be unique
            // across every record the check reaches. The result of the call is not read, so a
            // duplicate can only stop the save from within ExisteEntidadPorClave.
            string[] propsEntity=new string[] {"Clave"};
            ExisteEntidadPorClave(propsEntity, new object[] { entity.Clave});

            return _DAO.Save( entity );
        }

        public EstatusChequePagare SaveSL(EstatusChequePagare entity)
        {
            string[] propsEntity = new string[] { "Clave" };
            ExisteEntidadPorClave(propsEntity, new object[] { entity.Clave});

            return _DAO.Save(entity);
        }
        public EstatusChequePagare FindById( System.Int32 id )
        {
            return _DAO.FindById( id );
        }

        public IList<EstatusChequePagare> FindAll()
        {
            return _DAO.FindAll();
        }
        public new EstatusChequePagare Update( EstatusChequePagare entity )
        {
            return _DAO.Update( entity );
        }
        /// <summary>
        /// Behaves the same as Update. Neither version re-checks Clave, so a changed key is not
        /// tested for duplicates here.
        /// </summary>
        public EstatusChequePagare UpdateSL(EstatusChequePagare entity )
        {

            return _DAO.Update(entity);
        }
        public new void Delete( EstatusChequePagare entity )
        {
            _DAO.MakeTransient( entity );
        }
    }
}
