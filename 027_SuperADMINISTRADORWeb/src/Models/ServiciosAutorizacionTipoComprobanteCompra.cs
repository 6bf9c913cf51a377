/*
 * Manages one-use authorization passwords for purchase vouchers, keyed by company, branch and
 * document type. GenerarAutorizacion first checks the current user's password. It then removes any
 * unused authorization for the same key and saves a new unused one that holds the token.
 * ValidarAutorizacion later looks for an unused row that matches the token, throws if there is
 * none, and otherwise marks that row used. Lookups are raw SQL run on the current transaction of
 * the session's database, while writes go through the DAO via Save, Update and Delete.
 */
using System;
using System.Collections;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using System.ServiceModel;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using System.Linq;

using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Servicios relacionados con la entidad AutorizacionTipoComprobante
    /// </summary>
	public class ServiciosAutorizacionTipoComprobanteCompra : ServiciosBarraBotones<AutorizacionTipoComprobanteCompra, int>, IServiciosAutorizacionTipoComprobanteCompra
    {
        /// <summary>
        /// The same DAO instance is passed to the base class, and every public CRUD method here
        /// forwards to it.
        /// </summary>
        private readonly IAutorizacionTipoComprobanteCompraDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase to choose the transaction and idUsuario to identify the acting
        /// user.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosAutorizacionTipoComprobanteCompra(IAutorizacionTipoComprobanteCompraDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region - Public Methods -

        /// <summary>
        /// Guarda una entidad
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        /// <returns>Entidad guardada</returns>
        public AutorizacionTipoComprobanteCompra Save(AutorizacionTipoComprobanteCompra entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Obtiene una entidad haciendo referencia a su id
        /// </summary>
        /// <param name="id">Id de la entidad que queremos recuperar</param>
        /// <returns>Recupera una entidad por su id</returns>
        public AutorizacionTipoComprobanteCompra FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Recupera todas las entidades
        /// </summary>
        /// <returns>Una colección con todas las entidades</returns>
        public IList<AutorizacionTipoComprobanteCompra> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public AutorizacionTipoComprobanteCompra Update(AutorizacionTipoComprobanteCompra entity)
        {
            return _DAO.Update(entity);
        }

        #endregion

        public void ValidarAutorizacion(int idEmp, int idSuc, int idTipoComp, string token)
        {
            var ctx = ContextRegistry.GetContext();
            var sdb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

             SqlTransaction _tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // isnull(...,0) makes the scalar 0 when no row matches, so the int cast has a value to
            // read. Single quotes in the token are doubled (ab'c becomes ab''c), and a null token
            // is sent as an empty string.
            int idAutorizacion = (int)sdb.ExecuteScalar(_tran, string.Format(@"select isnull((select id from tblAutorizacionesComprobantes where idempresa = {0} and idsucursal = {1} and iddocumento = {2} and utilizado = 0 and contrasena = '{3}'),0)",
                idEmp, idSuc, idTipoComp, (token ?? "").Replace("'", "''")));

            if (idAutorizacion == 0)
            {
                throw new VelleLio.CFD.CFDException("La contraseña capturada no es válida, verifique.", 0,"");
            }

            // The row was found with utilizado = 0, so setting Utilizado to true means the same
            // token no longer matches on a later call.
            AutorizacionTipoComprobanteCompra _a = FindById(idAutorizacion);
            _a.Utilizado = true;
            Update(_a);
        }
        

        public void GenerarAutorizacion(int idEmp, int idSuc, int idTipoComp, string token,string contrasenaActual)
        {
            var ctx = ContextRegistry.GetContext();
            var sdb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

             SqlTransaction _tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // sm.idUsuario must parse as an int or int.Parse throws. The stored password is then
            // compared to contrasenaActual by plain string inequality.
            string contrasenaCorrecta = sdb.ExecuteScalar(_tran, "select contrasena from tblusuarios with(nolock) where id = " + int.Parse(sm.idUsuario)).ToString();

            if (contrasenaCorrecta != contrasenaActual)
                throw new Exception("La contraseña del usuario es incorrecta, verifique.");

            //borramos la autorización pendiente anterior de este documento/empresa/sucursal
            int idAutorizacion = (int)sdb.ExecuteScalar(_tran, string.Format(@"select isnull((select id from tblAutorizacionesComprobantes where idempresa = {0} and idsucursal = {1} and iddocumento = {2} and utilizado = 0),0)",
                idEmp, idSuc, idTipoComp));

            // Deleting the earlier unused row first means the new token replaces it for this
            // company, branch and document.
            if (idAutorizacion > 0)
            {
                 // Only Id is set on the entity handed to Delete, which passes it to the DAO's
                 // MakeTransient.
                 Delete(new AutorizacionTipoComprobanteCompra { Id = idAutorizacion });
            }


            // The new row starts unused and stores the token in Contrasena, the column
            // ValidarAutorizacion compares against.
            Save(new AutorizacionTipoComprobanteCompra
            {
                IdEmpresa = idEmp,
                IdSucursal = idSuc,
                IdDocumento = idTipoComp,
                Utilizado = false,
                IdUsuarioGenera = int.Parse(sm.idUsuario),
                FechaGenera = DateTime.Now,
                Contrasena = token
            });
        }

        public void Delete(AutorizacionTipoComprobanteCompra entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
