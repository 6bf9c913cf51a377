/*
 * Service for DespuesPorDetalleContabilidad rows in which each public Save, FindById, FindAll,
 * Update and Delete forwards to an SL twin that does the work. Saves and updates first ask the
 * Spring-registered ServiciosEmpresa whether the company stored in the web session under idEmpresa
 * passes ValidarAcceso, and throw ERROR0001 if it does not. A save then rejects a duplicate Clave
 * within the same report. Deletion skips the DAO and runs a SQL delete through ServiciosBaseDatos
 * inside the current transaction of the session's database.
 */
using System;
using System.Collections.Generic;

using Spring.Context;
using Spring.Context.Support;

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
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDespuesPorDetalleContabilidad : ServiciosBarraBotones<DespuesPorDetalleContabilidad, System.Int32>, IServiciosDespuesPorDetalleContabilidad
    {
        private readonly IDespuesPorDetalleContabilidadDAO _DAO;
        /// <summary>
        /// Supplies DeleteSL with the current database name, so the delete can join that database's
        /// open transaction.
        /// </summary>
        private SessionManager sm = new SessionManager();
        public ServiciosDespuesPorDetalleContabilidad( IDespuesPorDetalleContabilidadDAO dao )
            : base( dao )
        {
            _DAO = dao;
        }
        public new DespuesPorDetalleContabilidad Save( DespuesPorDetalleContabilidad entity )
        {
            return SaveSL( entity );
        }
        /// <summary>
        /// The order of steps matters. The access check runs before the duplicate lookup, so a
        /// company that fails ValidarAcceso gets ERROR0001 even when the key would also clash.
        /// Nothing reaches the DAO unless both checks pass.
        /// </summary>
        public DespuesPorDetalleContabilidad SaveSL( DespuesPorDetalleContabilidad entity )
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa svcEmp = (IServiciosEmpresa)ctx.GetObject( "ServiciosEmpresa" );
            // Needs an HTTP request whose session holds idEmpresa; without a request or without
            // the key, this line throws before any check runs. A session value of "12" becomes
            // company 12.
            bool esSistemaInicializado = svcEmp.ValidarAcceso( Convert.ToInt32( System.Web.HttpContext.Current.Session["idEmpresa"].ToString() ), 0, false );

            if ( !esSistemaInicializado )
            {
                throw new VelleLioException( Mensajes.ERROR0001, 0, "" );
            }

            string[] propsEntity = new string[] { "Clave", "ReporteContabilidad.Id" };
            // Uniqueness is the pair of Clave and report id, so the same Clave may repeat under
            // different reports. The result of this call is not read, so a duplicate can only
            // block the save from within ExisteEntidadPorClave.
            ExisteEntidadPorClave(propsEntity, new object[] { entity.Clave, entity.ReporteContabilidad.Id });

            return _DAO.Save( entity );
        }

        public DespuesPorDetalleContabilidad FindById( System.Int32 id )
        {
            return FindByIdSL( id );
        }
        public DespuesPorDetalleContabilidad FindByIdSL( System.Int32 id )
        {
            return _DAO.FindById( id );
        }


        public IList<DespuesPorDetalleContabilidad> FindAll()
        {
            return FindAllSL();

        }
        public IList<DespuesPorDetalleContabilidad> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public new DespuesPorDetalleContabilidad Update( DespuesPorDetalleContabilidad entity )
        {
            return UpdateSL( entity );
        }
        /// <summary>
        /// Unlike SaveSL, an update runs only the company access check and no duplicate-key check.
        /// </summary>
        public DespuesPorDetalleContabilidad UpdateSL( DespuesPorDetalleContabilidad entity )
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
        public new void Delete( DespuesPorDetalleContabilidad entity )
        {
            DeleteSL( entity );
        }
        /// <summary>
        /// Bypasses the DAO: the row is deleted by id through ServiciosBaseDatos. It uses the
        /// transaction that NHibernateHelper holds for sm.currentDataBase, so the delete commits or
        /// rolls back together with that transaction.
        /// </summary>
        public void DeleteSL( DespuesPorDetalleContabilidad entity )
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos svcBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            svcBD.ExecuteNonQuery("delete tblDespuesPorDetalleContabilidad where id = " + entity.Id.ToString() + ";", trans);
        }
    }
}
