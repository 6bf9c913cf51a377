/*
 * Wraps the bank DAO with create, read, update and delete operations, and adds audit logging to
 * the SL save and update paths and to delete. Each audited path gets the Spring application
 * context, persists through _DAO, then builds a Bitacora record from the session values in sm and
 * passes it to the ServiciosBitacora object with the session connection string. Delete first
 * rereads the bank's clave and nombre inside the current transaction, so the log line names the
 * stored row, then makes the entity transient and logs. Save, Update, FindById and FindAll forward
 * straight to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Web.Properties;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosBanco : ServiciosBarraBotones<Banco, Int32>, IServiciosBanco
    {
        private readonly IBancoDAO _DAO;
        /// <summary>
        /// Session accessor read by every audited method for company, branch, user and connection
        /// values. The Int32.Parse calls on its ids throw if the session holds a missing or
        /// non-numeric value, and they run after the DAO call has already been made.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosBanco(IBancoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<Banco,Int32> Members

        public Banco Save(Banco entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Persists the bank and records an Alta entry in the audit log. It returns the instance it
        /// was given, not the DAO's return value.
        /// </summary>
        public Banco SaveSL(Banco entity)
        {
            IApplicationContext actx = ContextRegistry.GetContext();
            IServiciosUsuario serUsr = (IServiciosUsuario)actx.GetObject("ServiciosUsuario"); 

            _DAO.Save(entity);

            if (entity != null)
            {

                IServiciosBitacora serBitacora = (IServiciosBitacora)actx.GetObject("ServiciosBitacora");
                // The message text embeds clave, nombre and today's date in dd/MMM/yyyy form,
                // using the current culture's month abbreviation, then upper-cases the whole
                // string so the month reads in capitals.
                string descripcion = "Se Guardo el banco: " + entity.Clave + " " + entity.Nombre + ", con fecha :" + DateTime.Now.ToString("dd/MMM/yyyy").ToUpper();

                Bitacora bitacora = new Bitacora
                {
                    Catalogo = "Banco",
                    Fecha = DateTime.Now,
                    Descripcion = descripcion,
                    IdEmpresa = Int32.Parse(sm.idEmpresa),
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = Int32.Parse(sm.idSucursal),
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = Int32.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Alta
                };
                // Writes the record with the session connection string. All three audited methods
                // in this class pass true as the third argument.
                serBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            }

            return entity;
        }

        public Banco FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Banco> FindAll()
        {
            return _DAO.FindAll();
        }

        public Banco Update(Banco entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Same flow as SaveSL, but it calls Update and logs a Cambio entry.
        /// </summary>
        public Banco UpdateSL(Banco entity)
        {
            IApplicationContext actx = ContextRegistry.GetContext();
            IServiciosUsuario serUsr = (IServiciosUsuario)actx.GetObject("ServiciosUsuario"); 

            _DAO.Update(entity);

            if (entity != null)
            {
                IServiciosBitacora serBitacora = (IServiciosBitacora)actx.GetObject("ServiciosBitacora");
                string descripcion = "Se Actualizo el banco: " + entity.Clave + " " + entity.Nombre + ", con fecha :" + DateTime.Now.ToString("dd/MMM/yyyy").ToUpper();

                Bitacora bitacora = new Bitacora
                {
                    Catalogo = "Banco",
                    Fecha = DateTime.Now,
                    Descripcion = descripcion,
                    IdEmpresa = Int32.Parse(sm.idEmpresa),
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = Int32.Parse(sm.idSucursal),
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = Int32.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Cambio
                };
                serBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            }

            return entity;
        }

        /// <summary>
        /// Reads the stored clave and nombre before deleting, so the audit text reflects the
        /// database row and not whatever values the caller placed on the entity.
        /// </summary>
        public void Delete(Banco entity)
        {
            IApplicationContext actx = ContextRegistry.GetContext();
            IServiciosBaseDatos serBaseDatos = (IServiciosBaseDatos)actx.GetObject("ServiciosBaseDatos");
            System.Data.DataTable dt;
                        
            // Runs the lookup inside the transaction already open for the session's current
            // database.
            System.Data.SqlClient.SqlTransaction currentTransaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            dt = serBaseDatos.ObtenerDataTable(currentTransaction, "select top 1 clave,nombre from tblBancos where id = " + entity.Id);

            // When no row matches the id, the entity keeps the clave and nombre it arrived with.
            // When a row matches, only the first row is copied, and row[0] must parse as an
            // integer.
            if (dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    entity.Clave = Int32.Parse(row[0].ToString());
                    entity.Nombre = row[1].ToString();
                    break;
                }
            }

            // There is no unaudited pass-through for delete, so every deletion made here is logged
            // as a Baja entry.
            _DAO.MakeTransient(entity);

            if (entity != null)
            {
                IServiciosBitacora serBitacora = (IServiciosBitacora)actx.GetObject("ServiciosBitacora");
                string descripcion = "Se Elimino el banco: " + entity.Clave + " " + entity.Nombre + ", con fecha :" + DateTime.Now.ToString("dd/MMM/yyyy").ToUpper();

                Bitacora bitacora = new Bitacora
                {
                    Catalogo = "Banco",
                    Fecha = DateTime.Now,
                    Descripcion = descripcion,
                    IdEmpresa = Int32.Parse(sm.idEmpresa),
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = Int32.Parse(sm.idSucursal),
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = Int32.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Baja
                };
                serBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            }

        }

        #endregion

    }
}
