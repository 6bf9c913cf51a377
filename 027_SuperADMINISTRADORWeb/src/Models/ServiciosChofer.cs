/*
 * Handles Chofer records: it computes the next driver key per company and branch, and its SaveSL
 * and UpdateSL stamp audit fields, link skills to the driver, persist through the DAO and then
 * write a Bitacora entry. The user id and name, company and branch names, connection string and
 * current database all come from the SessionManager field, so these methods need a session that
 * already holds those values. Other services are looked up by name in the Spring context on every
 * call. Save, Update, FindById, FindAll and Delete go to the DAO without stamping or logging.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using log4net;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosChofer : ServiciosBarraBotones<Chofer, int>, IServiciosChofer
    {
        private readonly IChoferDAO _DAO;
        /// <summary>
        /// Created once per service instance; it supplies the user, company, branch, connection and
        /// database values read below.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosChofer(IChoferDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns the highest existing clave for the company and branch plus one, or 1 when that
        /// pair has no drivers yet. For example, with keys 3, 7 and 14 on file the top row holds 14
        /// and the method returns 15.
        /// </summary>
        public int SiguienteClaveChoferEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            int retorno = 0;
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            DataTable dtClave;
            // Uses the transaction already open for the session's current database, so the lookup
            // runs as part of it.
            System.Data.SqlClient.SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Both where filters fix the company and the branch, so the e.clave and s.clave sort
            // terms are constant and c.clave desc alone picks the top row.
            dtClave = servBD.ObtenerDataTable(t,
                "select top 1 c.clave from tblChoferes as c inner join tblEmpresas as e on e.id  = c.idEmpresa inner join tblSucursales as s on s.id = c.idSucursal where c.idEmpresa = " +
                idEmpresa + " and c.idSucursal= " + idSucursal + "  order by e.clave desc,s.clave desc,c.clave desc");
            if (dtClave.Rows.Count > 0)
            {
                foreach (DataRow drClave in dtClave.Rows)
                {
                    // Only the first row is read. A clave that is not an integer string makes
                    // int.Parse throw FormatException.
                    retorno = int.Parse(drClave[0].ToString());
                    break;
                }
            }
            return retorno + 1;
        }

        /// <summary>
        /// Plain DAO save: no audit stamping, no skill linking and no bitácora entry.
        /// </summary>
        public new Chofer Save(Chofer entity)
        {
            return _DAO.Save(entity);
        }

        public Chofer SaveSL(Chofer entity)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            // Creates the audit block when it is absent, so the Alta stamp below never
            // dereferences null.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // DateTime.Today keeps only the date part, while the bitácora entry below records the
            // full DateTime.Now.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona =
                servUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            if (entity.HabilidadesChofer != null)
            {
                if (entity.HabilidadesChofer.Count > 0)
                {
                    // Points each skill's back-reference at this driver before saving, so the
                    // children carry their owner when the DAO persists the entity.
                    foreach (HabilidadesChofer he in entity.HabilidadesChofer)
                    {
                        he.Chofer = entity;
                    }
                }
            }

            // The DAO result is not used; after logging, the method returns the same instance it
            // was given.
            _DAO.Save(entity);
            string descripcion_bitacora = string.Empty;
            if (entity != null)
            {
                IServiciosBitacora servBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                // The date uses the format dd/MMM/yyyy and is upper-cased, so the month
                // abbreviation follows the current culture and appears in capitals.
                string cadena = "Se Guardo la Chofer: " + entity.Clave + " " + entity.Nombre + ", con fecha :" +
                                DateTime.Now.ToString("dd/MMM/yyyy").ToUpper();
                descripcion_bitacora = cadena;
                // entity.Empresa and entity.Sucursal must be set. Otherwise reading their Id
                // throws NullReferenceException, and by then the driver has already been saved.
                Bitacora objBitacora = new Bitacora
                {
                    Catalogo = "Choferes",
                    Fecha = DateTime.Now,
                    Descripcion = descripcion_bitacora,
                    IdEmpresa = entity.Empresa.Id,
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = entity.Sucursal.Id,
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Alta
                };
                servBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);
            }
            return entity;
        }

        public Chofer FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Chofer> FindAll()
        {
            return _DAO.FindAll();
        }

        public new Chofer Update(Chofer entity)
        {
            return _DAO.Update(entity);
        }

        public Chofer UpdateSL(Chofer entity)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            if (entity.InformacionGenerica == null)
            {
                // A missing audit block, or one without an Alta date, is replaced by a new one
                // dated today. Replacing it drops any other values the old block held.
                entity.InformacionGenerica = new InformacionGenerica() { Alta = DateTime.Today };
            }
            else
            {
                if (!entity.InformacionGenerica.Alta.HasValue)
                    entity.InformacionGenerica = new InformacionGenerica() { Alta = DateTime.Today };
            }
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona =
                servUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            if (entity.HabilidadesChofer != null)
            {
                if (entity.HabilidadesChofer.Count > 0)
                {
                    foreach (HabilidadesChofer he in entity.HabilidadesChofer)
                    {
                        he.Chofer = entity;
                    }
                }
            }

            // Updates first, then logs an entry with TipoMovimiento Cambio, built from the same
            // session values that SaveSL uses.
            _DAO.Update(entity);
            string descripcion_bitacora = string.Empty;
            if (entity != null)
            {
                IServiciosBitacora servBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                IServiciosChequeraTesoreria servChequeraTesoreria =
                    (IServiciosChequeraTesoreria)ctx.GetObject("ServiciosChequeraTesoreria");
                string cadena = "Se Modifico el Chofer: " + entity.Clave + " " + entity.Nombre + ", con fecha :" +
                                DateTime.Now.ToString("dd/MMM/yyyy").ToUpper();
                descripcion_bitacora = cadena;
                descripcion_bitacora = cadena;
                Bitacora objBitacora = new Bitacora
                {
                    Catalogo = "Choferes",
                    Fecha = DateTime.Now,
                    Descripcion = descripcion_bitacora,
                    IdEmpresa = entity.Empresa.Id,
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = entity.Sucursal.Id,
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Cambio
                };
                servBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);
            }
            return entity;
        }

        public void Delete(Chofer entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
