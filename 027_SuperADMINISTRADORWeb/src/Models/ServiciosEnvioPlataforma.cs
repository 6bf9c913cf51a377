/*
 * Stores shipment-to-platform records (EnvioPlataforma) through an injected DAO, and in SaveSL and
 * UpdateSL prepares the whole object graph before writing. SaveSL stamps the creation date and
 * user, points every child collection back at the parent, starts the history with one "ALTA"
 * entry, marks each related purchase document as sent with raw SQL, saves, and then sets the
 * platform's condition to 2. UpdateSL clears those purchase flags, deletes every child row by SQL,
 * sets the child ids to 0, sets the purchase flags again and updates. Each SQL statement gets the
 * current NHibernate transaction of the session's database. Save, Update, FindById, FindAll and
 * Delete only forward to the DAO.
 */
#region MyRegion

using System;
using System.Collections.Generic;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    #region EnvioPlataforma

    public class ServiciosEnvioPlataforma :
        ServiciosBarraBotones<EnvioPlataforma, int>,
        IServiciosEnvioPlataforma
    {
        #region Constructors

        /// <summary>
        /// Same DAO that is handed to the base class; every data access in this class goes through
        /// it or through raw SQL.
        /// </summary>
        private readonly IEnvioPlataformaDAO _DAO;
        /// <summary>
        /// Gives the current user id, which is parsed as an int for audit fields and history, and
        /// the database name used to look up the current transaction.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosEnvioPlataforma(IEnvioPlataformaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IServiciosEnvioPlataforma Members

        /// <summary>
        /// Stores the entity as given, without the dates, back-links, history or purchase flags
        /// that SaveSL adds.
        /// </summary>
        public EnvioPlataforma Save(EnvioPlataforma entity)
        {
            return _DAO.Save(entity);
        }

        public EnvioPlataforma SaveSL(EnvioPlataforma entity)
        {
            // The user and database services are looked up by name from the Spring context on
            // every call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // InformacionGenerica is created when missing so that the creation date and user below
            // can be set.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            entity.InformacionGenerica.Alta = DateTime.Today;
            // If the session user id is missing or not numeric, this throws before anything is
            // written.
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            // Each child gets a reference to the parent so that its row is saved pointing at this
            // shipment.
            if (entity.MercanciaRepartidaSucursales != null)
            {
                foreach (MercanciaRepartidaSucursales detalle in entity.MercanciaRepartidaSucursales)
                {
                    detalle.EnvioPlataforma = entity;
                }
            }

            if (entity.SucursalesDestino != null)
            {
                foreach (SucursalFinalDestino detalle in entity.SucursalesDestino)
                {
                    detalle.EnvioPlataforma = entity;
                }
            }

            // Replaces any history the caller supplied with a single "ALTA" entry by the current
            // user, dated now.
            entity.Historico = new List<HistoricoModificacionesEnvioPlataforma>()
            {
                new HistoricoModificacionesEnvioPlataforma
                {
                    Fecha = DateTime.Now,
                    Comentarios = "ALTA",
                    Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario)},
                    EnvioPlataforma = entity
                }
            };

            if (entity.DetalleCompras != null)
            {
                foreach (ComprasRelacionadas detalle in entity.DetalleCompras)
                {
                    detalle.EnvioPlataforma = entity;
                    // Sets enviadaEnPlataforma = 1 on the purchase document matched by company,
                    // branch, document type, series and folio. A null series counts as empty and
                    // single quotes in it are doubled. This runs before the shipment itself is
                    // saved.
                    serviciosBaseDatos.ExecuteNonQuery("update tblDocumentosComprasEmitidos set enviadaEnPlataforma = 1 where idEmpresa = " + detalle.Empresa.Id + " and idsucursal = " + detalle.Sucursal.Id + " and idDocumentoCompra = " + detalle.TipoComprobante.Id + " and serie = '" + (detalle.Serie ?? "").Replace("'", "''") + "' and folio = " + detalle.Folio, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
            }

            if (entity.DetalleVentas != null)
            {
                foreach (VentasRelacionadas detalle in entity.DetalleVentas)
                {
                    detalle.EnvioPlataforma = entity;
                }
            }
            // Every shipment saved through this path is stored as locked.
            entity.EstaBloqueado = true;
            entity = _DAO.Save(entity);
            // This runs after the save and uses the saved entity's Plataforma, so Plataforma must
            // be set. It moves that platform to condition 2.
            serviciosBaseDatos.ExecuteNonQuery("update tblPlataformas set idCondicion = 2 where id = " + entity.Plataforma.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            return entity;
        }

        public EnvioPlataforma FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EnvioPlataforma> FindAll()
        {
            return _DAO.FindAll();
        }

        public EnvioPlataforma Update(EnvioPlataforma entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Unlike SaveSL, this needs InformacionGenerica and Historico to be non-null, because it
        /// writes to the first and loops over the second without checks.
        /// </summary>
        public EnvioPlataforma UpdateSL(EnvioPlataforma entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario) ctx.GetObject("ServiciosUsuario");
            IServiciosBaseDatos serviciosBaseDatosL = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");

            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            
            // Clears the sent flag for the purchases in the incoming list. The loop further down
            // sets the flag to 1 again for the same documents once the child rows are rebuilt.
            if (entity.DetalleCompras != null)
            {
                foreach (ComprasRelacionadas detalle in entity.DetalleCompras)
                {
                    detalle.EnvioPlataforma = entity;
                    serviciosBaseDatosL.ExecuteNonQuery("update tblDocumentosComprasEmitidos set enviadaEnPlataforma = 0 where idEmpresa = " + detalle.Empresa.Id + " and idsucursal = " + detalle.Sucursal.Id + " and idDocumentoCompra = " + detalle.TipoComprobante.Id + " and serie = '" + (detalle.Serie ?? "").Replace("'", "''") + "' and folio = " + detalle.Folio, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
            }

            // One batch deletes, keyed by the shipment id, this shipment's rows in the purchase,
            // sales, distributed goods, history and destination branch tables. For example, Id 15
            // turns every clause into "where idenvioplataforma = 15".
            String sqlBorrarDetalles = string.Format(@"delete tblEnviosPlataformasComprasRelacionadas where idenvioplataforma ={0}
                        delete tblEnviosPlataformasVentasRelacionadas where idenvioplataforma = {0}
                        delete tblMercanciaRepartidaSucursales where idenvioplataforma = {0}
                        delete tblMercanciaRepartidaSucursales where idenvioplataforma = {0} 
                        delete tblHistoricoModificacionesEnvioPlataforma where idenvioplataforma = {0} 
                        delete tblEnviosPlataformaSucursalFinalDestino  where idenvioplataforma = {0} ", entity.Id);
            
            serviciosBaseDatos.ExecuteNonQuery(sqlBorrarDetalles,NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));


            // The rows these children stood for were deleted above, so each id is set to 0 and the
            // parent link is set again before the DAO update writes them.
            foreach (HistoricoModificacionesEnvioPlataforma hist in entity.Historico)
            {
                hist.Id = 0;
                hist.EnvioPlataforma = entity;
            }

            if (entity.SucursalesDestino != null)
            {
                foreach (SucursalFinalDestino detalle in entity.SucursalesDestino)
                {
                    detalle.EnvioPlataforma = entity;
                    detalle.Id = 0;
                }
            }

            if (entity.MercanciaRepartidaSucursales != null)
            {
                foreach (MercanciaRepartidaSucursales detalle in entity.MercanciaRepartidaSucursales)
                {
                    detalle.EnvioPlataforma = entity;
                    detalle.Id = 0;
                }
            }

            if (entity.DetalleCompras != null)
            {
                foreach (ComprasRelacionadas detalle in entity.DetalleCompras)
                {
                    detalle.EnvioPlataforma = entity;
                    detalle.Id = 0;
                    // Marks each purchase in the new list as sent again, using the same matching
                    // rule that SaveSL uses.
                    serviciosBaseDatosL.ExecuteNonQuery("update tblDocumentosComprasEmitidos set enviadaEnPlataforma = 1 where idEmpresa = " + detalle.Empresa.Id + " and idsucursal = " + detalle.Sucursal.Id + " and idDocumentoCompra = " + detalle.TipoComprobante.Id + " and serie = '" + (detalle.Serie ?? "").Replace("'", "''") + "' and folio = " + detalle.Folio, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
             }

            if (entity.DetalleVentas != null)
            {
                foreach (VentasRelacionadas detalle in entity.DetalleVentas)
                {
                    detalle.EnvioPlataforma = entity;
                    detalle.Id = 0;
                }
            }
            // The shipment stays locked after an update, as it does after SaveSL.
            entity.EstaBloqueado = true;
            return _DAO.Update(entity);
        }

        public void Delete(EnvioPlataforma entity)
        {
            // Removes only through the DAO. The purchase flags and the platform condition set by
            // SaveSL are not changed.
            _DAO.MakeTransient(entity);
        }

        public long ObtenerFolioEnvio(int idEmpresa, int idSucursal)
        {
            // The HQL takes the highest Folio + 1 within one company and branch. For example,
            // folios 3 and 7 give 8, and no rows gives null. The cast below expects a long.
            object FolioEnvio = _DAO.FindObjectByQuery(String.Format("select max(Folio+1) from EnvioPlataforma where EmpresaOrigen.Id = {0} and SucursalOrigen.Id = {1}", idEmpresa, idSucursal), new string[0], new object[0]);
            // The first shipment of a company and branch gets folio 1.
            return (FolioEnvio == null) ? 1 : (long)FolioEnvio; 
        }

        public EnvioPlataforma ObtenerEnvioPlataforma(int idEmpresa, int idSucursal, long folio)
        {
            // Looks up one shipment by company, branch and folio. The value the DAO returns is
            // cast and returned without any check.
            EnvioPlataforma envio = (EnvioPlataforma)_DAO.FindObjectByQuery(String.Format("from EnvioPlataforma where EmpresaOrigen.Id = {0} and SucursalOrigen.Id = {1} and Folio = {2}", idEmpresa, idSucursal, folio), new string[0], new object[0]);
            return envio; 
        }

        #endregion
    }

    #endregion
}
