/*
 * Issues and checks six-character authorization codes that let a cashier's cash cut for a past day
 * be saved, keyed by company, branch, cashier and cut date in tblAutorizacionesCorteCaja.
 * GenerarAutorizacionCorteCaja returns the code still marked vigente for that key, or else saves a
 * new AutorizacionCorteCaja with a random code and writes a Bitacora log entry.
 * ValidarAutorizacion compares a given code with the stored vigente one, and Desactivar clears
 * vigente for the key so the next generate call issues a new code. Raw SQL runs through the Spring
 * "ServiciosBaseDatos" object inside the current NHibernate transaction of the session's database.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Spring.Context.Support;
using NHibernate;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAutorizacionCorteCaja : ServiciosBarraBotones<AutorizacionCorteCaja, int>, IServiciosAutorizacionCorteCaja
    {

        private readonly IAutorizacionCorteCajaDAO _DAO;
        /// <summary>
        /// Supplies the current database name, the connection string and the logged-in user's
        /// company, branch and names used for transactions and log entries.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosAutorizacionCorteCaja(IAutorizacionCorteCajaDAO dao)
                : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Each of the 6 characters comes from 4 random bytes read as an unsigned 32-bit number,
        /// modulo 36, used as an index into A–Z then 0–9; for example 40 % 36 = 4 picks 'E'.
        /// </summary>
        private string GenerarAutorizacion()
        {
            const string caracteres = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            char[] resultado = new char[6];
            byte[] buffer = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                for (int i = 0; i < resultado.Length; i++)
                {
                    rng.GetBytes(buffer);
                    resultado[i] = caracteres[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)caracteres.Length)];
                }
            }
            return new string(resultado);
        }
        public void Desactivar(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // Days are compared as yyyyMMdd text (style 112), so the time of fecha and of
            // fechaCorte is ignored and every row for that cashier and day gets vigente = 0.
            servicioBaseDatos.ExecuteNonQuery(string.Format("update tblAutorizacionesCorteCaja set vigente = 0 where idEmpresa = {0} and idSucursal = {1} and idCajero = {2} and CONVERT(varchar, fechaCorte, 112) = '{3}'",idEmpresa, idSucursal, idCajero, fecha.ToString("yyyyMMdd")), NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }
        
        /// <summary>
        /// Returns true only when numeroAutorizacion equals the vigente code, with a case-sensitive
        /// comparison; with no vigente row the stored value reads as '', so only an empty string
        /// matches and null does not.
        /// </summary>
        public bool ValidarAutorizacion(int idEmpresa, int idSucursal, int idCajero, DateTime fecha, string numeroAutorizacion)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The outer isnull turns "no row" into '' and the inner one turns a null code into '',
            // so ToString always has a value to work on.
            string auto = servicioBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), string.Format("SELECT isnull((select ISNULL(numeroAutorizacion,'') from  tblAutorizacionesCorteCaja where idEmpresa = {0} and idSucursal = {1} and idCajero = {2} and CONVERT(varchar, fechaCorte, 112) = '{3}' and vigente = 1),'')", idEmpresa, idSucursal, idCajero, fecha.ToString("yyyyMMdd"))).ToString();
            if (numeroAutorizacion == auto)
            {
                return true;
            }
            else return false;
        }

        public string GenerarAutorizacionCorteCaja(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            // Only past days can be authorized: any time today, e.g. today at 00:00, throws, while
            // yesterday at 23:59 passes.
            if (fecha >= DateTime.Today) {
                throw new Exception("Para generar autorización, la fecha debe de ser anterior a la fecha actual.");
            }

            string actual = servicioBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), string.Format("SELECT isnull((select ISNULL(numeroAutorizacion,'') from  tblAutorizacionesCorteCaja where idEmpresa = {0} and idSucursal = {1} and idCajero = {2} and CONVERT(varchar, fechaCorte, 112) = '{3}' and vigente = 1),'')", idEmpresa, idSucursal, idCajero, fecha.ToString("yyyyMMdd"))).ToString();

            // A vigente code is returned unchanged with no new row and no log entry, so repeated
            // calls for one day give the same code until Desactivar runs.
            if (!string.IsNullOrEmpty(actual))
            {
                return actual;
            }
            else {

                // Company, branch and cashier are set by Id only, and the code is produced here
                // just before saving.
                var result = Save(new AutorizacionCorteCaja() { Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = idSucursal }, Cajero = new UsuarioDTO() { Id = idCajero }, FechaCorte = fecha,Vigente = true, NumeroAutorizacion = GenerarAutorizacion() });

                IServiciosBitacora serviciosBitacora = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");
                // The log entry records the logged-in session user, not the idEmpresa and
                // idSucursal passed to this method.
                int IdEmpresa = int.Parse(sm.idEmpresa.ToString());
                int IdSucursal = int.Parse(sm.idSucursal.ToString());
                int IdUsuario = int.Parse(sm.idUsuario.ToString());
                string NombreEmpresa = sm.nombreEmpresa.ToString();
                string NombreSucursal = sm.nombreSucursal.ToString();
                string NombreUsuario = sm.nombreUsuario.ToString();
                // The description is built in SQL as 'Se autorizó guardar corte de: ' plus the
                // cashier's nombre, queried on the session connection string rather than on the
                // current transaction.
                Bitacora bitacora = new Bitacora(IdEmpresa, NombreEmpresa, IdSucursal, NombreSucursal, IdUsuario, NombreUsuario, "Autorización Guardar Corte", EnumTipoMovimiento.Alta, servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select 'Se autorizó guardar corte de: ' + nombre from tblUsuarios where id = " + idCajero).ToString());

                serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

                return result.NumeroAutorizacion;
            }
        }

        #region IServiciosAutorizacionCorteCaja Members

        /// <summary>
        /// Persists through the DAO with no access check; GenerarAutorizacionCorteCaja uses it to
        /// store new codes.
        /// </summary>
        public AutorizacionCorteCaja Save(AutorizacionCorteCaja entity)
        {
            return _DAO.Save(entity);
        }

        public AutorizacionCorteCaja FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AutorizacionCorteCaja> FindAll()
        {
            return _DAO.FindAll();
        }

        public AutorizacionCorteCaja Update(AutorizacionCorteCaja entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(AutorizacionCorteCaja entity)
        {
            // Removal goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
