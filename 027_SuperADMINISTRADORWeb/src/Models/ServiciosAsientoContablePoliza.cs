/*
 * Provides the service layer for AsientoContablePoliza records. Reads and writes go to the
 * injected DAO. ObtenerItemsNivel turns the entries of one PolizaGenerar into ItemNivel nodes for
 * a level tree. Save and Update are routed through SaveSL and UpdateSL. After the DAO update,
 * UpdateSL evicts the entity and flushes the NHibernate session of the current database, reloads
 * the entry, and then writes an audit Bitacora record built from SessionManager values and
 * services looked up in the Spring context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAsientoContablePoliza : ServiciosBarraBotones<AsientoContablePoliza, int>, IServiciosAsientoContablePoliza
    {
        /// <summary>
        /// The same DAO passed to the base class, kept here for the typed calls below.
        /// </summary>
        private readonly IAsientoContablePolizaDAO _DAO;
        /// <summary>
        /// Supplies the current database, company, branch, user and connection string that UpdateSL
        /// needs.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosAsientoContablePoliza(IAsientoContablePolizaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns one level-1 ItemNivel per entry of the given PolizaGenerar, in ascending Orden,
        /// each parented to idPolizaGenerar, or an empty list when none match.
        /// </summary>
        public List<ItemNivel> ObtenerItemsNivel(int idPolizaGenerar)
        {
            //Recuperar items asientos contables para el plan de cuentas
            List<ItemNivel> lstItemsNivel = new List<ItemNivel>();

            // All entries are loaded and then filtered in memory, so every loaded entry needs a
            // non-null PolizaGenerar for the filter below.
            IList<AsientoContablePoliza> lstAsientoContablePoliza = this.FindAll();

            foreach (AsientoContablePoliza item in lstAsientoContablePoliza.Where(f => f.PolizaGenerar.Id == idPolizaGenerar).OrderBy(f => f.Orden))
            {
                // Clave 1 gives "C", 2 gives "A" and 3 gives "-". Any other value leaves the
                // column empty.
                string strTMov = "";
                switch (item.TipoMovimiento.Clave)
                {
                    case 1:
                        strTMov = "C";
                        break;
                    case 2:
                        strTMov = "A";
                        break;
                    case 3:
                        strTMov = "-";
                        break;
                }

                // For example, Orden 2, Clave 1, CodigoContable "1101" and TipoImporte Clave 5
                // produce "2 | C | 1101 | 5". A null TipoImporte leaves the last field blank.
                // Clave is fixed at 99 for every entry.
                ItemNivel it = new ItemNivel()
                {
                    Id = item.Id,
                    Clave = 99,
                    Nombre = string.Format("{0} | {1} | {2} | {3}", item.Orden, strTMov, item.CodigoContable, item.TipoImporte != null ? item.TipoImporte.Clave.ToString() : ""),
                    Tipo = enumTipoNivel.AsientoContablePoliza,
                    NumeroNivel = 1,
                    LineaImpresion = "",
                    IdPadre = idPolizaGenerar
                };

                lstItemsNivel.Add(it);
            }


            return lstItemsNivel;
        }

        #region Members of IGenericServices
        /// <summary>
        /// Hides the base Save with new, so calls through this type reach the DAO via SaveSL.
        /// </summary>
        public new AsientoContablePoliza Save(AsientoContablePoliza entity)
        {
            return SaveSL(entity);
        }

        public AsientoContablePoliza SaveSL(AsientoContablePoliza entity)
        {
            return _DAO.Save(entity);
        }

        public AsientoContablePoliza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AsientoContablePoliza> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Hides the base Update, so calls through this type get the reload and audit steps in
        /// UpdateSL.
        /// </summary>
        public new AsientoContablePoliza Update(AsientoContablePoliza entity)
        {
            return UpdateSL(entity);
        }

        public AsientoContablePoliza UpdateSL(AsientoContablePoliza entity)
        {
            // The branch and audit services are resolved by name from the Spring context on each
            // call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal _serviciosSucursal = (IServiciosSucursal)ctx["ServiciosSucursal"];
            IServiciosBitacora _servciosBitacora = (IServiciosBitacora)ctx["ServiciosBitacora"];

            AsientoContablePoliza asientoContablePoliza = _DAO.Update(entity);

            //Borrar el objeto creado, para obtenerlo con los objetos actualizados
            VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(asientoContablePoliza);
            // Both calls take the session for sm.currentDataBase, so the eviction and the flush
            // act on the same database the DAO updated.
            VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();

            // The reloaded instance is both returned and used for the TipoMovimiento label in the
            // audit text.
            asientoContablePoliza = _DAO.FindById(asientoContablePoliza.Id);

            //Crear bitacora para auditoria
            try
            {
                // Clave values outside 1–3 keep this "Cargo" default.
                string strTipoMov = "Cargo";
                switch (asientoContablePoliza.TipoMovimiento.Clave)
                {
                    case 1:
                        strTipoMov = "Cargo";
                        break;
                    case 2:
                        strTipoMov = "Abono";
                        break;
                    case 3:
                        strTipoMov = "Comentario";
                        break;
                }

                // The description comes from the incoming entity, not the reloaded one. Orden uses
                // the "00#" format, so 7 becomes "007". A null PolizaGenerar, Modulo or
                // TipoImporte throws here, and no audit record is written.
                Bitacora objBitacora = new Bitacora(
                    Convert.ToInt32(sm.idEmpresa),
                    sm.nombreEmpresa,
                    Convert.ToInt32(sm.idSucursal),
                    _serviciosSucursal.ObtenerSucursalDTOById(Convert.ToInt32(sm.idSucursal)).Nombre,
                    Int32.Parse(@sm.idUsuario.ToString()),
                    @sm.nombreUsuario.ToString(),
                    "PolizaGenerar",
                    EnumTipoMovimiento.Cambio,"Cambio Asiento Contable Poliza: " +
                    "Id(" + entity.Id.ToString() + ") " + entity.PolizaGenerar.Nombre +
                    ": " + entity.PolizaGenerar.Modulo.Clave + " " + entity.PolizaGenerar.Modulo.Nombre +
                    ", Orden: " + entity.Orden.ToString("00#") + 
                    ", " + strTipoMov + " " + entity.CodigoContable +
                    ",Tipo Importe: " + entity.TipoImporte.Clave + " " + entity.TipoImporte.Nombre +
                " "
                );

                _servciosBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);
            }
            catch (Exception e)
            {
                // Audit failures are logged under a logger named after the current request URL and
                // do not undo or fail the update. This step needs HttpContext.Current.
                log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(e);
            }
            return asientoContablePoliza;
        }

        public new void Delete(AsientoContablePoliza entity)
        {
            // Deletion writes no audit record.
            _DAO.MakeTransient(entity);
        }

        public IList<AsientoContablePoliza> ObtenerAsientosContablesPorPoliza(int idPoliza)
        {
            IList<AsientoContablePoliza> lstAsientos = new List<AsientoContablePoliza>();

            // The id is placed into the HQL text, and each result is cast to
            // AsientoContablePoliza.
            lstAsientos = _DAO.FindObjectsByQuery("from AsientoContablePoliza a where a.PolizaGenerar.Id = " + idPoliza, 1).Cast<AsientoContablePoliza>().ToList();

            return lstAsientos;
        }
        #endregion
    }
}
