/*
 * Service for points cards keyed by Int64 ids. Save and Update stamp InformacionGenerica with
 * today's date and a UsuarioDTO holding only the session user's id. They then refuse a card code
 * already held by another row before calling the DAO; SaveSL and UpdateSL skip both steps. The
 * lookup by code runs HQL through the DAO, and the two existence checks count rows in
 * tblTarjetasDePuntos with raw SQL inside the current transaction of the session's database.
 */
using System;
using System.Collections.Generic;
using System.Linq;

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
    public class ServiciosTarjetaDePuntos : ServiciosBarraBotones<TarjetaDePuntos, Int64>, IServiciosTarjetaDePuntos
    {
        private readonly ITarjetaDePuntosDAO _DAO;
        /// <summary>
        /// Supplies idUsuario for the audit stamp and currentDataBase for the transaction that the
        /// SQL counts use.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosTarjetaDePuntos( ITarjetaDePuntosDAO dao )
            : base( dao )
        {
            _DAO = dao;
        }

        public new TarjetaDePuntos Save( TarjetaDePuntos entity )
        {
            if( entity.InformacionGenerica == null )
                entity.InformacionGenerica = new InformacionGenerica();

            entity.InformacionGenerica.Alta = DateTime.Today;
            // Only Id is filled in, so the stored reference points to the user by key without
            // loading the user record.
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario.ToString()) };


            // The card's own id is left out of the count, so a record is never counted against
            // itself. With id 5 and code ABC, only rows other than 5 that hold ABC block the save.
            if(ExisteTarjetaRegistrada(entity.CodigoTarjeta, entity.Id) )
            {
                throw new Exception("La tarjeta " + entity.CodigoTarjeta + " ya fue registrada previamente, verifique.");

            }


            return _DAO.Save( entity );
        }

        public TarjetaDePuntos SaveSL(TarjetaDePuntos entity )
        {
            return _DAO.Save(entity);
        }

       
   
        public TarjetaDePuntos FindById( Int64 id )
        {
            return _DAO.FindById( id );
        }

        public IList<TarjetaDePuntos> FindAll()
        {
            return _DAO.FindAll();
        }



        public new TarjetaDePuntos Update( TarjetaDePuntos entity )
        {

            // Update assumes InformacionGenerica is already set; unlike Save, it does not create
            // one.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario.ToString()) };

            if (ExisteTarjetaRegistrada(entity.CodigoTarjeta, entity.Id))
            {
                throw new Exception("La tarjeta " + entity.CodigoTarjeta + " ya fue registrada previamente, verifique.");

            }

            return _DAO.Update( entity );
        }

        public TarjetaDePuntos UpdateSL(TarjetaDePuntos entity )
        {
            return _DAO.Update(entity);
        }

        public new void Delete( TarjetaDePuntos entity )
        {
            _DAO.MakeTransient( entity );
        }       

        public TarjetaDePuntos ObtenerTarjetaPorCodigo(string codigo, int idempresa, int idsucursal)
        {
            // Single quotes in the code are doubled, so A'1 is written into the HQL as 'A''1', and
            // a null code is searched as an empty string. The match is limited to one company and
            // one branch.
            return (TarjetaDePuntos)_DAO.FindObjectByQuery("from TarjetaDePuntos where CodigoTarjeta = '" + (codigo ?? "").Replace("'", "''")
                            + "' and Empresa.Id = " + idempresa + " and Sucursal.Id = " + idsucursal, new string[0], new object[0]);
        }


        public bool ExisteTarjeta(string codigo, int idEmp, int idSuc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos svcBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Scoped by company and branch like ObtenerTarjetaPorCodigo, whereas
            // ExisteTarjetaRegistrada checks the code across all companies.
            string query = string.Format("select count(id) from tblTarjetasDePuntos where CodigoTarjeta = '{0}' and idEmpresa = {1} and idSucursal = {2}", (codigo ?? "").Replace("'", "''"), idEmp, idSuc);
            // The query runs in the open transaction, so rows inserted there but not yet committed
            // are counted too.
            int existe = (int)svcBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);

            return existe > 0;
        }



        public bool ExisteTarjetaRegistrada(string codigoTarjeta, long idActualTarjeta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos svcBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");



            // There is no company or branch filter, so this check keeps a card code unique across
            // the whole table.
            string query = "select count(id) from tblTarjetasDePuntos where CodigoTarjeta = '" + (codigoTarjeta ?? "").Replace("'", "''") + "' and id != " + idActualTarjeta;
            int existe = (int)svcBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);

            return existe > 0;
        }
    }
}
