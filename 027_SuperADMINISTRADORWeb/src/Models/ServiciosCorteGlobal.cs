/*
 * Business service for CorteGlobal records that wraps a DAO for plain CRUD and adds three
 * operations. GuardarCorte turns posted JSON into a CorteGlobal graph. When the graph already has
 * an Id, it deletes the stored row and saves the whole graph again as a new record, relinking
 * every child collection to the parent and working out whether the cut is locked.
 * BuscarCorteCajaGlobal looks up the cut of a company for one day. ObtenerSaldoAnterior reads the
 * cashier balances of the latest earlier cut through raw SQL, using the ServiciosBaseDatos object
 * from the Spring context and the session manager held in sm.
 */
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using VelleLio.Infraestructure.Core;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Dynamic;
using System.Xml.Serialization;
using System.ServiceModel.Channels;
using NHibernate;
using NHibernate.Criterion;
using System.Data.SqlClient;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCorteGlobal: ServiciosBarraBotones<CorteGlobal, int>, IServiciosCorteGlobal
    {
        /// <summary>
        /// The same DAO is also handed to the base class, and every CRUD method below delegates to
        /// it.
        /// </summary>
        private readonly ICorteGlobalDAO _DAO;
        /// <summary>
        /// Supplies the current database name used to get the open NHibernate transaction, and the
        /// connection string used by ObtenerSaldoAnterior.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new SessionManager();

        public ServiciosCorteGlobal(ICorteGlobalDAO dao):base (dao) 
        { 
            _DAO = dao; 
        }

        #region Métodos Genereados
        /// <summary>
        /// Save and Update add nothing over their SL versions; GuardarCorte ends by calling Save.
        /// </summary>
        public CorteGlobal Save(CorteGlobal entity)
        {
            
            return SaveSL(entity);
        }

        public CorteGlobal SaveSL(CorteGlobal entity)
        {
            return _DAO.Save(entity);
        }

        public CorteGlobal FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CorteGlobal> FindAll()
        {
            return _DAO.FindAll();
        }

        public CorteGlobal Update(CorteGlobal entity)
        {
             
            return UpdateSL(entity);
        }

        public CorteGlobal UpdateSL(CorteGlobal entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(CorteGlobal entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        #region Métodos

        public CorteGlobal GuardarCorte(string srtJson,int idUsuario)
        {
            var ctx = ContextRegistry.GetContext();
            // ServiciosBaseDatos is resolved from Spring on each call and runs the lock queries
            // against the current transaction.
            IServiciosBaseDatos sB = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The whole graph, including child lists and InformacionGenerica, comes from the JSON.
            CorteGlobal obj = (CorteGlobal)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CorteGlobal), srtJson);
            DateTime? FechaAlta = null; int idCodigoPersona = 0;
            // An existing cut is not updated in place: its creation date and creator Id are kept,
            // the stored row is deleted, and the graph is saved again with every Id reset to 0.
            if (obj.Id > 0)
            {
                // For an existing cut, the JSON must carry InformacionGenerica and its
                // CodigoPersona, or these reads throw.
                FechaAlta = obj.InformacionGenerica.Alta;
                idCodigoPersona = obj.InformacionGenerica.CodigoPersona.Id;

                // Refuses to save a locked cut unless the last history entry is an unlock. ISNULL
                // makes a null flag count as unlocked, and Historico must hold at least one entry.
                if ((bool)sB.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(EstaBloqueado,0) from tblCortesGlobales where id = " + obj.Id)
                    && obj.Historico[obj.Historico.Count - 1].TipoModificacion != "Desbloqueo de corte")
                        throw new Exception("El corte se encuentra bloqueado, consultar con el administrador del sistema.");

                Delete(obj);
                //Nueva Versión
                obj.Id = 0;

                // Child Ids are zeroed so NHibernate inserts them as new rows under the new
                // parent.
                if (obj.Detalle != null)
                    foreach (CorteGlobalDetalle det in obj.Detalle)
                    { det.Id = 0; }

                if (obj.Historico != null)
                    foreach (CorteGlobalModificacion det in obj.Historico)
                    { det.Id = 0; }


                if (obj.ListaSaldoAnteriorCajaGeneral != null)
                    foreach (SaldoAnteriorCorteGlobal det in obj.ListaSaldoAnteriorCajaGeneral)
                    { det.Id = 0; }

                if (obj.ListadoEntregasParcialesaCajaGeneral != null)
                    foreach (DetalleEntregasParcialesaCajaGeneral det in obj.ListadoEntregasParcialesaCajaGeneral)
                    { det.Id = 0; }

                if (obj.ListaDepositosDiasAnterioresCajaGeneral != null)
                    foreach (DetalleDepositosDiasAnterioresCajaGeneral det in obj.ListaDepositosDiasAnterioresCajaGeneral)
                    { det.Id = 0; }

                if (obj.ListaPorComprobarCajaGeneralDiasAnteriores != null)
                    foreach (DetallePorComprobarCajaGeneralDiasAnteriores det in obj.ListaPorComprobarCajaGeneralDiasAnteriores)
                    { det.Id = 0; }

                if (obj.ListaSaldoActualcajera != null)
                    foreach (DetalleSaldoActualCajera det in obj.ListaSaldoActualcajera)
                    { det.Id = 0; }


            }

            // Runs for new and existing cuts alike, so that each child points back to obj and the
            // saved rows get the parent key.
            if (obj.Detalle != null)
                foreach (CorteGlobalDetalle det in obj.Detalle)
                { det.CorteGlobal = obj; }

            if (obj.Historico != null)
                foreach (CorteGlobalModificacion det in obj.Historico)
                { det.CorteGlobal = obj; }


            if (obj.ListaSaldoAnteriorCajaGeneral != null)
                foreach (SaldoAnteriorCorteGlobal det in obj.ListaSaldoAnteriorCajaGeneral)
                { det.CorteGlobal = obj; }

            if (obj.ListadoEntregasParcialesaCajaGeneral != null)
                foreach (DetalleEntregasParcialesaCajaGeneral det in obj.ListadoEntregasParcialesaCajaGeneral) { 
                    det.CorteGlobal = obj;
                    // The nested used-delivery items of each partial delivery get new Ids and are
                    // linked to their own delivery, not to the cut.
                    if (det.DetalleUtilizado != null)
                        foreach (EntregasParcialesaCajaGeneralUtilizado det2 in det.DetalleUtilizado)
                        {
                           det2.Id = 0;
                            det2.Detalle=det;
                        }
                }
            if (obj.ListaDepositosDiasAnterioresCajaGeneral != null)
                foreach (DetalleDepositosDiasAnterioresCajaGeneral det in obj.ListaDepositosDiasAnterioresCajaGeneral)
                { det.CorteGlobal = obj; }

            if (obj.ListaPorComprobarCajaGeneralDiasAnteriores != null)
                foreach (DetallePorComprobarCajaGeneralDiasAnteriores det in obj.ListaPorComprobarCajaGeneralDiasAnteriores)
                { det.CorteGlobal = obj; }

            if (obj.ListaSaldoActualcajera != null)
                foreach (DetalleSaldoActualCajera det in obj.ListaSaldoActualcajera)
                { det.CorteGlobal = obj; }

            if (obj.InformacionGenerica==null){
                obj.InformacionGenerica = new InformacionGenerica();
            }
            // The acting user always replaces the creator, so idCodigoPersona captured above is
            // the only record of the original one.
            obj.InformacionGenerica.CodigoPersona=new UsuarioDTO{Id=idUsuario};
            // obj.Id is already 0 for edits at this point, so idCodigoPersona decides the stamp: a
            // new cut with creator 0 gets Alta, and an edit with a positive creator Id gets
            // Cambio.
            if (obj.Id == 0 && idCodigoPersona==0)
                obj.InformacionGenerica.Alta = DateTime.Now;
            else
                obj.InformacionGenerica.Cambio = DateTime.Now;

            // A cut is locked when any stored cut has a later date, compared as yyyyMMdd text. For
            // example, saving a cut while one dated the next day exists gives a count of 1 and
            // EstaBloqueado true. An unlock as the last history entry clears the lock instead.
            if (obj.Historico[obj.Historico.Count - 1].TipoModificacion != "Desbloqueo de corte")
            {
                int correctos = (int)sB.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select count(id) from tblCortesGlobales where CONVERT(varchar, fecha, 112) > '" + obj.Fecha.ToString("yyyyMMdd") + "'");
                obj.EstaBloqueado = correctos > 0;
            }
            else
            {
                obj.EstaBloqueado = false;
            }

            // Restores the original creation date on edits, overriding whatever
            // InformacionGenerica held.
            if (idCodigoPersona > 0)
                obj.InformacionGenerica.Alta = FechaAlta;

            return Save(obj);
        }

        public CorteGlobal BuscarCorteCajaGlobal(DateTime fecha, int idEmpresa)
        {
            // The day is matched as yyyyMMdd text, so the time part of Fecha is ignored.
            CorteGlobal cortes = (CorteGlobal)_DAO.FindObjectByQuery(string.Format("from CorteGlobal c where convert(varchar,c.Fecha,112) = '{0}' and c.Empresa.Id = {1}", fecha.ToString("yyyyMMdd"), idEmpresa), new string[0], new object[0]);
            
            // With no match, an empty CorteGlobal is returned, never null, so callers can test for
            // Id 0.
            return cortes == null ? new CorteGlobal() : cortes;

        }
        public IList<SaldoAnteriorCorteGlobal> ObtenerSaldoAnterior(int idEmpresa, string fecha)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sB = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<SaldoAnteriorCorteGlobal> tmp = new List<SaldoAnteriorCorteGlobal>();
            // Single quotes in fecha are doubled before the value is placed inside the SQL
            // literal. fecha is compared with convert style 112 text, so it is meant to be in
            // yyyyMMdd form.
            string fechaSegura = fecha == null ? null : fecha.Replace("'", "''");
            // The SQL picks the latest cut of the company dated before fecha, or 0 when none
            // exists, in which case no rows match. It then returns that cut's non-zero cashier
            // balances with their branch and delivery type.
            string query = string.Format(@"
            DECLARE @idCorte as int;
            set @idCorte = (select(isnull((select top 1 cg.id from tblCortesGlobales cg where cg.idEmpresa = {0} and convert(varchar,cg.fecha,112) < '{1}' order by cg.fecha desc),0)))
            select suc.id, suc.clave, suc.nombre,s.fecha, isnull(s.concepto,0), s.importe, tpe.id, tpe.clave, tpe.nombre from tblDetalleSaldoActualCajera s inner join tblSucursales suc on suc.id = s.idsucursal inner join tblTiposEntregasParciales tpe on tpe.id = s.idTipo where s.idcorteglobal = @idCorte and s.importe != 0 order by s.idcorteglobal ", idEmpresa, fechaSegura); 
            DataTable dt = sB.ObtenerDataTable(sm.cadenaConexion, query);

            // Columns are read by position in select order. A null concept arrives as 0 and
            // becomes the text "0", while a null in any directly cast column makes the cast throw.
            foreach (DataRow row in dt.Rows)
                tmp.Add(new SaldoAnteriorCorteGlobal() { 
                    Sucursal = new SucursalDTO{Id = (int)row[0], Clave = (int)row[1], Nombre = row[2].ToString()},
                    Fecha = ((DateTime)row[3]),
                    Concepto = row[4].ToString(),
                    Importe = (decimal)row[5],
                    Tipo =new TipoEntregaParcial{Id = (int)row[6], Clave = (int)row[7],  Nombre = row[8].ToString()}
                });

            return tmp;

        }
        

        #endregion
    }
}
