/*
 * Applies a cheque to payables (CXP) and treasury. It loads the cheque and deletes its earlier CXP
 * and treasury movements. It then reads configuration flags for the company and branch, marks the
 * linked programming details as used, and sets the applied date and cheque row. Next it calls
 * ModificarTesoreria and ModificarCarteraProveedores, and finally relinks petty-cash details and
 * expenses. Removing old movements and clearing old links before writing new ones lets a cheque be
 * applied again without leaving the earlier state behind. LimpiarListaIds filters comma-separated
 * id lists before they are placed into IN clauses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Security;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCheque : ServiciosBarraBotones<Cheque, long>, IServiciosCheque 
    {

        /// <summary>
        /// Método para aplicar los valores del cheque a las tablas de CXP y Tesoreria
        /// </summary>
        public bool AplicarMovimientosCXPTesoreria(long idCheque, string currentDB, string fechaAplicado = "", string cheque = "", int cuentaCXP = 0, int conceptoCXP = 0, string strJsonAnt = "", bool aplicaAnticipo = false)
        {
            // The services are resolved by name from the Spring context, so these names must match
            // the object definitions registered there.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCheque serviciosCheque = (IServiciosCheque)ctx.GetObject("ServiciosCheque");
            IServiciosCapturaPoliza _serviciosCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            // The raw SQL updates below all pass this transaction, which is taken for
            // sm.currentDataBase rather than for the currentDB parameter.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IServiciosBaseDatos _serviciosDB = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            List<String> _idProgramacionDetalle = new List<string>();

            int idPolizaTipo = 0;
            bool polFolioEj = false;
            bool polFolioMs = false;
            int conServ = 0;
            bool fechaDocFecha = false;
            bool dameRef = false;
            // obtener id o ids de ProgramacionChequeDetalle 

            List<ProgramacionChequeDetalle> detallesProgramacionAnt = new List<ProgramacionChequeDetalle>();

            if (!string.IsNullOrEmpty(strJsonAnt))
            {
                // strJsonAnt holds Base64-encoded JSON for the earlier programming details. When
                // it is empty, the list stays empty and is passed that way to
                // ModificarCarteraProveedores.
                detallesProgramacionAnt = (List<ProgramacionChequeDetalle>)JsonManager.ConvertJsonToObject(typeof(List<ProgramacionChequeDetalle>), EncryptionHelper.Base64Decode(strJsonAnt));
            }

            // Existing movements are deleted first so the ones generated below replace them
            // instead of adding to them. NumeroAplicaciones then counts how many times the cheque
            // has been applied.
            EliminarMovimientoCXP(idCheque);
            EliminarMovimientoTesoreria(idCheque);

            Cheque chequeMod = serviciosCheque.FindById(idCheque);

            chequeMod.NumeroAplicaciones += 1;

            // One query returns a single row of six columns: the two folio flags, the chequera's
            // policy type, the date flag, the reference flag and the CXP concept. Each isnull
            // gives 'false' or 0 when a setting or row is missing.
            DataTable dtVal = _serviciosDB.ObtenerDataTable(transaction, string.Format("Select isnull((select top 1 valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosChequesPolizaEjercicioGuardar'),'false') " +
                ",isnull((select top 1 valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosChequesConsecutivoMensual'),'false') " +
                ",isnull((select top 1 idTipoPoliza from tblChequerasTesoreria where id = {2}),0) " +
                ",isnull((select top 1 valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosFechaAplicacionIgualDocumento'),'false') " +
                ",isnull((select top 1 valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosChequesNombreProvEnReferencia'),'false') " +
                ",isnull((select top 1 valor from tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosChequesConceptoAplicaCXP'),0) ;", chequeMod.Empresa.Id, chequeMod.Sucursal.Id, chequeMod.Chequera.Id));

            // A column is parsed only when it is non-empty. A text value other than true or false
            // makes Convert.ToBoolean throw.
            if (dtVal.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(dtVal.Rows[0][0].ToString()))
                {
                    polFolioEj = Convert.ToBoolean(dtVal.Rows[0][0].ToString().ToUpper());
                }

                if (!string.IsNullOrEmpty(dtVal.Rows[0][1].ToString()))
                {
                    polFolioMs = Convert.ToBoolean(dtVal.Rows[0][1].ToString().ToUpper());
                }

                if (!string.IsNullOrEmpty(dtVal.Rows[0][2].ToString()))
                {
                    idPolizaTipo = Convert.ToInt32(dtVal.Rows[0][2]);
                }

                if (!string.IsNullOrEmpty(dtVal.Rows[0][3].ToString()))
                {
                    fechaDocFecha = Convert.ToBoolean(dtVal.Rows[0][3].ToString().ToUpper());
                }

                if (!string.IsNullOrEmpty(dtVal.Rows[0][4].ToString()))
                {
                    dameRef = Convert.ToBoolean(dtVal.Rows[0][4].ToString().ToUpper());
                }

                if (!string.IsNullOrEmpty(dtVal.Rows[0][5].ToString()))
                {
                    conServ = Convert.ToInt32(dtVal.Rows[0][5]);
                }
            }

            // cambiar en capturaPoliza status a generado si tiene una poliza contable.
            if (chequeMod.Poliza != null)
            {
                // The in-memory state and the tblCapturasPoliza row are both set to generated,
                // with estado 1 in SQL.
                chequeMod.Poliza.Estado = enumEstadoPoliza.PolizaGenerada;

                _serviciosDB.ExecuteNonQuery("update tblCapturasPoliza set estado = 1 where id = " + chequeMod.Poliza.Id, transaction);
            }

            if (!string.IsNullOrEmpty(cheque))
            {
                // The incoming Detalle is copied onto chequeMod only when the stored cheque has no
                // details. Id is reset to 0 and IdMovimientoCXPDetalle to null so the lines are
                // treated as new rows owned by chequeMod. Otherwise only their programming ids are
                // collected.
                if (((Cheque)JsonManager.ConvertJsonToObject(typeof(Cheque), cheque)).Detalle != null)
                {
                    var listaNueva = ((Cheque)JsonManager.ConvertJsonToObject(typeof(Cheque), cheque)).Detalle;

                    if (chequeMod.Detalle.Count == 0)
                    {
                        for (int i = 0; i < listaNueva.Count; i++)
                        {
                            _idProgramacionDetalle.Add(listaNueva[i].IdProgramacionDetalle.ToString());

                            listaNueva[i].Id = 0;

                            listaNueva[i].IdMovimientoCXPDetalle = null;

                            listaNueva[i].Cheque = chequeMod;

                            chequeMod.Detalle.Add(listaNueva[i]);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < listaNueva.Count; i++)
                        {
                            _idProgramacionDetalle.Add(listaNueva[i].IdProgramacionDetalle.ToString());
                        }
                    }
                }
            }

            if (_idProgramacionDetalle.Count > 0)
            {
                // The collected ids are joined into the IN list, so ids 5 and 8 give "where id in
                // (5,8)".
                _serviciosDB.ExecuteNonQuery("update tblProgramacionChequeDetalle set usado  = 1 where id in (" + string.Join(",", _idProgramacionDetalle.ToArray()) + ");", transaction);
            }

            // setear fecha de acuerdo si se requisa en configuracion
            if (fechaDocFecha)
            {
                chequeMod.FechaAplicado = chequeMod.FechaEmision;
            }
            else
            {
                if (!string.IsNullOrEmpty(fechaAplicado))
                {
                    // fechaAplicado is read by position: day from characters 0–1, month from 3–4
                    // and year from 6–9, whatever the separators. A string shorter than ten
                    // characters throws.
                    chequeMod.FechaAplicado = new DateTime(Convert.ToInt32(fechaAplicado.Substring(6, 4)), Convert.ToInt32(fechaAplicado.Substring(3, 2)), Convert.ToInt32(fechaAplicado.Substring(0, 2)));
                }
                else
                {
                    chequeMod.FechaAplicado = DateTime.Now;
                }

                // Aplicado is set in memory only on this branch, but the SQL update below writes
                // aplicado = 1 in both cases.
                chequeMod.Aplicado = true;
            }

            // Every detail, old or newly attached, gets its back reference pointed at chequeMod.
            foreach (var d in chequeMod.Detalle)
            {
                d.Cheque = chequeMod;
            }

            // FechaAplicado.Value must be set here. When fechaDocFecha is true it comes from
            // FechaEmision, and a null value there makes .Value throw.
            _serviciosDB.ExecuteNonQuery(" update tblCheques set fechaAplicado = '" + chequeMod.FechaAplicado.Value.ToString("yyyyMMdd") + "', aplicado = 1,numeroAplicaciones = " + chequeMod.NumeroAplicaciones + " where id = " + idCheque, transaction);
            // llamar metodo que genera los movimientos a la cxp

            // guardar en tesoreria si la chequera afecta tesoreria.
            if (chequeMod.Chequera.CuentaTesoreriaNivel != null)
            {
                // Treasury movements are produced only for chequeras with a treasury account
                // level. dameRef carries the reference-name setting.
                this.ModificarTesoreria(chequeMod, currentDB, dameRef);
            }

            if (!chequeMod.Proveedor.NoGeneraMovimientoCXP)
            {
                // Providers flagged NoGeneraMovimientoCXP get no payables movement. conServ passes
                // the configured CXP concept along with the caller's account and concept.
                this.ModificarCarteraProveedores(chequeMod, currentDB, cuentaCXP, conceptoCXP, aplicaAnticipo, detallesProgramacionAnt, conServ);
            }

            #region caja chica

            // Every petty-cash detail currently linked to this cheque is unlinked first, so
            // details dropped from IdsDetalleCajaChica stay free.
            _serviciosDB.ExecuteNonQuery(" update tblCajasChicaDetalle set usadoCheque = 0,idCheque = null,folioCheque = 0,chequera = 0  where idCheque = " + chequeMod.Id + ";", transaction);

            if (!string.IsNullOrEmpty(chequeMod.IdsDetalleCajaChica))
            {
                // The relinked rows record the cheque id, its folio and the chequera's Clave.
                _serviciosDB.ExecuteNonQuery(string.Format("update tblCajasChicaDetalle set usadoCheque=1, idCheque={0}, folioCheque={1}, chequera = {2} where id in ({3});", chequeMod.Id, chequeMod.Folio, chequeMod.Chequera.Clave, LimpiarListaIds(chequeMod.IdsDetalleCajaChica)), transaction);
            }

            #endregion caja chica

            #region gastos

            // Expenses tied to this cheque go back to estado 0 with no application date before the
            // current list is linked again.
            _serviciosDB.ExecuteNonQuery(" update tblGastos set idCheque = 0,estado = 0,fechaAplicacion = null  where idCheque = " + chequeMod.Id + ";", transaction);

            if (!string.IsNullOrEmpty(chequeMod.IdsGastos))
            {
                // Linking expenses casts CuentaTesoreriaNivel to Nivel for idct, so a non-empty
                // IdsGastos expects the chequera to have a treasury account level.
                _serviciosDB.ExecuteNonQuery(string.Format("update tblGastos set idCheque={0}, idct = {1}, estado = 1, fechaAplicacion  = '{2}' where id in ({3}); ", chequeMod.Id, ((Nivel)chequeMod.Chequera.CuentaTesoreriaNivel).Id, chequeMod.FechaAplicado.Value.ToString("yyyyMMdd"), LimpiarListaIds(chequeMod.IdsGastos)), transaction);
            }

            #endregion gastos

            // The method returns true on every path that finishes; a failing step surfaces as an
            // exception.
            return true;
        }

        public void ModificarCarteraProveedores_old(SuperADMINISTRADOR.Core.Cheque cheque, string currentDB, int cuentaCXP = 0, int conceptoCXP = 0, bool generaAnticipo = false)
        {
        }

        /// <summary>
        /// Null or empty input is returned unchanged.
        /// </summary>
        private static string LimpiarListaIds(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }

            long valor;
            // Each piece is trimmed and kept only if it parses as a long, so " 4, x ,7" becomes
            // "4,7".
            return string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => long.TryParse(x, out valor)).ToArray());
        }
    }
}
