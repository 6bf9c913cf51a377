/*
 * Service for c_Impuesto in which each public CRUD method delegates to an SL twin. SaveSL and
 * UpdateSL first call ServiciosEmpresa.ValidarAcceso for the company id stored in the web session.
 * When that call returns false they throw a VelleLioException with ERROR0001; the other methods go
 * straight to the DAO. No duplicate-key check runs on save, and delete uses MakeTransient.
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
    public class Serviciosc_Impuesto : ServiciosBarraBotones<c_Impuesto, System.Int32>, IServiciosc_Impuesto
    {
        private readonly Ic_ImpuestoDAO _DAO;
        private SessionManager sm = new SessionManager();
        public Serviciosc_Impuesto( Ic_ImpuestoDAO dao )
            : base( dao )
        {
            _DAO = dao;
        }
        public new c_Impuesto Save( c_Impuesto entity )
        {
            return SaveSL( entity );
        }
        /// <summary>
        /// The logic sits in the SL method, so Save and any direct caller of SaveSL get the same
        /// access check. The check reads HttpContext.Current.Session, so calling this outside a web
        /// request throws before the DAO is reached.
        /// </summary>
        public c_Impuesto SaveSL( c_Impuesto entity )
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa svcEmp = (IServiciosEmpresa)ctx.GetObject( "ServiciosEmpresa" );
            // A session idEmpresa of "7" is converted to 7 and passed to ValidarAcceso together
            // with the literal arguments 0 and false.
            bool esSistemaInicializado = svcEmp.ValidarAcceso( Convert.ToInt32( System.Web.HttpContext.Current.Session["idEmpresa"].ToString() ), 0, false );

            if ( !esSistemaInicializado )
            {
                throw new VelleLioException( Mensajes.ERROR0001, 0, "" );
            }

            return _DAO.Save( entity );
        }

        public c_Impuesto FindById( System.Int32 id )
        {
            return FindByIdSL( id );
        }
        public c_Impuesto FindByIdSL( System.Int32 id )
        {
            return _DAO.FindById( id );
        }


        public IList<c_Impuesto> FindAll()
        {
            return FindAllSL();

        }
        public IList<c_Impuesto> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public new c_Impuesto Update( c_Impuesto entity )
        {
            return UpdateSL( entity );
        }
        /// <summary>
        /// Uses the same gate as SaveSL, so a company that cannot save is also refused an update.
        /// </summary>
        public c_Impuesto UpdateSL( c_Impuesto entity )
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa svcEmp = (IServiciosEmpresa)ctx.GetObject( "ServiciosEmpresa" );
            bool esSistemaInicializado = svcEmp.ValidarAcceso( Convert.ToInt32( System.Web.HttpContext.Current.Session["idEmpresa"].ToString() ), 0, false );

            if ( !esSistemaInicializado )
            {
                throw new VelleLioException( Mensajes.ERROR0001, 0, "" );
            }

            return _DAO.Update( entity );
        }
        public new void Delete( c_Impuesto entity )
        {
            DeleteSL( entity );
        }
        public void DeleteSL( c_Impuesto entity )
        {
            _DAO.MakeTransient( entity );
        }
    }
}
