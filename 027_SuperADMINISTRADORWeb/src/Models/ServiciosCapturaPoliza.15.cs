/*
 * Builds the accounting-entry (póliza) service's reconciliation query, its saving path and a set
 * of thin pass-throughs to the SQL data object. Each method resolves its collaborators by name
 * from the Spring application context and reads the open SQL transaction for the session's current
 * database from NHibernateHelper, so every call runs inside whatever transaction the caller
 * already opened. The reconciliation method builds raw SQL, turns the rows into
 * ConciliacionBancaria objects and drops zero-amount lines. Saving always flows Save → SaveSL →
 * MetodoGuardar, which normalizes the entry and its detail lines before persisting and logging.
 * GenerarPolizaExtraLibro builds an accumulated entry from a script's result and sends it through
 * that same Save path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Utils;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

using VelleLio.Base.View;
using VelleLio.Base.Data;

using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;
using NHibernate.Linq;
using NHibernate.Criterion;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {

        /// <summary>
        /// Returns the detail lines of active entries (Estado = 1) posted to one account of one
        /// company within a date range, ordered by entry date, entry type and entry number, as
        /// reconciliation rows. Lines whose charge and credit are both zero are left out.
        /// </summary>
        public List<ConciliacionBancaria> ObtenerMovimientosCapturaPolizaDetalleConciliacion(MovCapPolizaDetalleConciliacion entidad)
        {
            // Services are looked up by name in the Spring context on each call, and the current
            // transaction is used so the read sees uncommitted work in the same unit.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)((IObjectFactory)ctx).GetObject("ServiciosBaseDatos");
            IServiciosIndicacionConciliacion _servicioConcentradora = (IServiciosIndicacionConciliacion)((IObjectFactory)ctx).GetObject("ServiciosIndicacionConciliacion");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<ConciliacionBancaria> entidades = new List<ConciliacionBancaria>();
            StringBuilder sqlComand = new StringBuilder();
            StringBuilder where = new StringBuilder();
            StringBuilder order = new StringBuilder();
            string orderBy = "asc";

            CapturaPolizaDetalle detalle = new CapturaPolizaDetalle();
            CapturaPoliza poliza = new CapturaPoliza();
            CentroCosto centroCosto = new CentroCosto();

            // Selected columns by index: 0-2 company id/clave/name, 3-5 branch id/clave/name, 6
            // concept, 7 charge, 8 credit, 9 entry date, 10 cheque folio (0 when no cheque joins),
            // 11 entry type clave, 12 entry number, 13 reconciliation reference, 14 detail id. The
            // mapping loop below depends on this order.
            sqlComand.Append("select emp.Id,emp.Clave,emp.Nombre,suc.Id,suc.Clave,suc.Nombre,ISNULL(cpd.concepto,'')," +
                            "ISNULL(cpd.importeCargo,0),ISNULL(cpd.importeAbono,0),cp.Fecha,ISNULL(c.folio,0),tp.Clave,cp.Clave " +
                            ",isnull(cpd.referenciaConciliacion,'') " +
                            ",cpd.id " +
                            "from tblCapturasPolizaDetalle cpd with(NOLOCK) " +
                            " inner join tblCapturasPoliza cp with(NOLOCK) on cp.id = cpd.idCapturaPoliza " +
                            " inner join tblTiposPolizas tp with(NOLOCK) on tp.id = cp.idTipoPoliza " +
                            " inner join tblEmpresas emp with(NOLOCK) on emp.id = cp.idEmpresa " +
                            " inner join tblSucursales suc with(NOLOCK) on suc.id = cp.idSucursal " +
                            " inner join tblCuentasContables cc with(NOLOCK) on cc.idNivel = cpd.idCuentaContable " +
                            " left join tblCheques c with(NOLOCK) on c.idPoliza = cp.id ");
            where.Append("where cp.Estado = 1 ");
            where.Append(String.Format(" and emp.Id = {0} ", entidad.IdEmpresa));
            where.Append(String.Format(" and cc.IdNivel = {0} ", entidad.IdCuenta));

            // Special branch for the company that esGALVOVEL matches, and only for account 29831.
            // Branch 1 takes every line of branch clave 1 plus lines of other branches whose entry
            // type clave is not 'I'. Any other branch takes only its own lines of type 'I'.
            if (esGALVOVEL(entidad.IdEmpresa) && entidad.IdCuenta == 29831)
            {
                if (entidad.IdSucursal == 1)
                {
                    where.Append(String.Format(" and (suc.clave = 1  or (suc.clave > 1 and tp.clave <> 'I'))"));
                }
                else
                {
                    where.Append(String.Format(" and (suc.id = " + entidad.IdSucursal + " and tp.clave='I' )"));
                }
            }
            else {
                // Outside that case, the branch filter is applied only when SoloSucursal is set.
                // Otherwise all branches of the company are included.
                if (entidad.SoloSucursal)
                {
                    where.Append(String.Format(" and suc.Id = {0} ", entidad.IdSucursal));
                }
            }
            
            where.Append(String.Format(" and ( convert(varchar,cp.Fecha,112)>='{0}' ", entidad.FechaInicio.ToString("yyyyMMdd")));
            where.Append(String.Format(" and convert(varchar,cp.Fecha,112)<='{0}') ", entidad.FechaFin.ToString("yyyyMMdd")));


            order.Append("order by ");
            // Produces "cp.Fecha asc, tp.Clave asc, cp.Clave asc".
            order.Append(String.Format("{0} {1}, {2} {1}, {3} {1}", "cp.Fecha", orderBy, "tp.Clave", "cp.Clave"));

            sqlComand.Append(where.ToString() + order.ToString());
            DataTable dt = _servicioBD.ObtenerDataTable(currentTransaction, sqlComand.ToString());

            ConciliacionBancaria temp;
            foreach (DataRow row in dt.Rows)
            {
                // Referencia starts empty and is filled below from the cheque folio or the stored
                // reconciliation reference. SucursalOrigen takes the branch clave, not its id.
                temp = new ConciliacionBancaria()
                {
                    Empresa = new EmpresaDTO { Id = Convert.ToInt32(row[0]), Clave = Convert.ToInt32(row[1]), Nombre = row[2].ToString() },
                    Sucursal = new SucursalDTO { Id = Convert.ToInt32(row[3]), Clave = Convert.ToInt32(row[4]), Nombre = row[5].ToString() },
                    Referencia = "",
                    Cargo = Convert.ToDecimal(row[7]),
                    Abono = Convert.ToDecimal(row[8]),
                    Fecha = Convert.ToDateTime(row[9]), //Se guarda la fecha de la poliza
                    NumeroCheque = Convert.ToInt32(row[10]),
                    Concepto = row[6].ToString(),
                    Poliza = String.Format("{0}{1}", row[11], row[12]),
                    SucursalOrigen = Convert.ToInt32(row[4])
                };
                // An entry with a positive NumRef is flagged as reconciled, and its reconciliation
                // date is taken from the row.
                if (temp.NumRef > 0)//Se tiene asignado un número en referencia conciliación
                {
                    temp.FechaConciliacion = Convert.ToDateTime(row[16]);
                    temp.Conciliado = true;
                }

                // Removes the characters <, >, + and & from the text fields.
                temp.Concepto = temp.Concepto.Replace("<", "").Replace(">", "").Replace("+", "").Replace("&", "");
                temp.Referencia = temp.Referencia.Replace("<", "").Replace(">", "").Replace("+", "").Replace("&", "");

                // A joined cheque folio becomes the default reference.
                if (temp.NumeroCheque > 0)
                {
                    temp.Referencia = temp.NumeroCheque.ToString();
                }

                // A non-empty stored reconciliation reference overrides the cheque folio. For
                // example, with folio 512: a stored "903" sets NumeroCheque and Referencia to 903,
                // while a stored "A-7" sets NumeroCheque to 0 and Referencia to "A-7".
                if (!string.IsNullOrEmpty(row[13].ToString()))
                {
                    int refTemp = 0;
                    if (int.TryParse(row[13].ToString(), out refTemp))
                    {
                        temp.NumeroCheque = refTemp;
                        temp.Referencia = refTemp.ToString();
                    }
                    else
                    {
                        temp.NumeroCheque = 0;
                        temp.Referencia = row[13].ToString();
                    }
                }
                // Keeps the line if either amount is non-zero. For example, charge 0 and credit
                // 150.00 is kept, while 0 and 0 is skipped.
                if (!(temp.Cargo == Convert.ToDecimal("0.00")) || !(temp.Abono == Convert.ToDecimal("0.00")))
                {
                    entidades.Add(temp);
                }
            }

            return entidades;
        }


        /// <summary>
        /// Reads the RFC of the company with the given id and returns true only when it equals one
        /// fixed value.
        /// </summary>
        private bool esGALVOVEL(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)((IObjectFactory)ctx).GetObject("ServiciosBaseDatos");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            String rfc = _servicioBD.ExecuteScalar(currentTransaction, "select top 1 rfc from tblEmpresas where id = " + idEmpresa).ToString();
            return (rfc == "AAA010101AAA");
        }

        /// <summary>
        /// Compares the session's company name with one fixed name.
        /// </summary>
        public bool esSOLTEDEX()
        {
            return (sm.nombreEmpresa == "EMPRESA EJEMPLO, S.A. DE C.V.");

        }

        /// <summary>
        /// Delegates to the SQL data object inside the current transaction.
        /// </summary>
        public int TieneMovimientosPoliza(int idCuentaContable)
        {
            return _DAO_SQL.TieneMovimientosPoliza(idCuentaContable, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()));
        }

        public string ObtenerPolizasInterviene(int idCuentaContable)
        {
            return _DAO_SQL.ObtenerPolizasInterviene(idCuentaContable, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()));
        }

        public void EliminarCapturaSATDetalles(CapturasSAT entity)
        {
            _DAO_SQL.EliminarCapturaSATDetalles(entity, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public List<CapturaPolizaTomar> ObtenerCapturasPolizaTomar(int idEmpresa, int idSucursal, int anio, int mes, String tipoPoliza)
        {
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            return _DAO_SQL.ObtenerCapturasPolizaTomar(idEmpresa, idSucursal, anio, mes, tipoPoliza, currentTransaction);
        }

        /// <summary>
        /// The SA* helpers below pass their arguments straight to the SQL data object without a
        /// transaction.
        /// </summary>
        public decimal SACargoAbono(int tipo, string cuentas, int mes, int anio, int empresaClave) {
            return _DAO_SQL.SACargoAbono(tipo, cuentas, mes, anio, empresaClave);
        }

        public decimal SASaldoAcum(string cuentas, int mes, int anio, int empresaClave) {
             return _DAO_SQL.SASaldoAcum(cuentas, mes, anio, empresaClave);
        }

        public decimal SASaldoMes(string cuentas, int mes, int anio, int empresaClave) {
            return _DAO_SQL.SASaldoMes( cuentas, mes, anio, empresaClave);
        }

        public string SAObtenerSaldos(int anio, int empresaClave) {
            return _DAO_SQL.SAObtenerSaldos( anio, empresaClave);
        }

        /// <summary>
        /// The date range and company are passed as strings exactly as received.
        /// </summary>
        public List<CapturaPolizaDetalleVerificador> ObtenerCapturaPolizaDetalleNoUltimoNivel(string fechaInicio, string fechaFin, string empresa)
        {
            return _DAO_SQL.ObtenerCapturaPolizaDetalleNoUltimoNivel(fechaInicio, fechaFin, empresa, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }


        /// <summary>
        /// Builds an accumulated extra-book entry from the SQL script's balances and saves it as a
        /// new entry through Save. The caller must supply the company, branch, date, entry type and
        /// a non-zero Clave, since MetodoGuardar rejects Clave 0.
        /// </summary>
        public CapturaPoliza GenerarPolizaExtraLibro(CapturaPoliza entity) {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)((IObjectFactory)ctx).GetObject("ServiciosBaseDatos");
            IServiciosSaldoMensualCapturaPoliza _servicioSMCP = (IServiciosSaldoMensualCapturaPoliza)((IObjectFactory)ctx).GetObject("ServiciosSaldoMensualCapturaPoliza");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Extra-book balances are refreshed before the script reads them.
            _servicioSMCP.ActualizarSaldosExtraLibro(false);
            // The script is loaded from Scripts\Contabilidad under the application base directory.
            string ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\GenerarPolizaExtraLibro.sql";
            string sql = Tools.LeerArchivo(ruta);

            // @@ placeholders are replaced textually. The entry type clave has single quotes
            // doubled so it stays inside its SQL string literal, and the end date uses the
            // yyyyMMdd format.
            sql = sql.Replace("@@EmpresaId", entity.Empresa.Id.ToString()).Replace("@@SucursalId", entity.Sucursal.Id.ToString()).Replace("@@FechaFin", entity.Fecha.ToString("yyyyMMdd")).Replace("@@TipoPoliza",(entity.TipoPoliza.Clave ?? "").Replace("'", "''")).Replace("@@NumeroPoliza",entity.Clave.ToString());
            DataTable dt = _servicioBD.ObtenerDataTable(currentTransaction, sql);

            // Any detail lines already on the entity are discarded and replaced by the script's
            // rows.
            entity.CapturaPolizaDetalle = new List<CapturaPolizaDetalle>();
            
            foreach (DataRow row in dt.Rows)
            {
                CapturaPolizaDetalle detalle;
                
                detalle = new CapturaPolizaDetalle() { CuentaContable = new CuentaContable() { Id = Convert.ToInt32(row[0]) }, Concepto = "PÓLIZA EXTRALIBRO ACUMULADA" };

            
                // Column 0 is the account id and column 2 the amount. A nature of "D" in column 1
                // makes the amount a charge, and any other value makes it a credit.
                if (row[1].ToString() == "D")
                {
                    detalle.ImporteCargo = Convert.ToDecimal(row[2]);
                }
                else
                {
                    detalle.ImporteAbono = Convert.ToDecimal(row[2]);
                }
                entity.CapturaPolizaDetalle.Add(detalle);
            }
            // Resetting the Id to 0 makes the entity persist as a new entry rather than overwrite
            // an existing one.
            entity.Id = 0;
            entity.Estado = enumEstadoPoliza.Ejercicio;
            entity.Concepto = "PÓLIZA EXTRALIBRO ACUMULADA";
                CapturaPoliza poliza;
                poliza = Save(entity);


            return poliza;
        }

        /// <summary>
        /// Checks that the entry's branch belongs to its company. If it does not, the branch is
        /// replaced with one branch of the company whose noAplicaContabilidad is null or 0, and
        /// only its Id is set.
        /// </summary>
        private CapturaPoliza ValidarSucursalEmpresa(CapturaPoliza entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)((IObjectFactory)ctx).GetObject("ServiciosBaseDatos");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            
            Int32 idEmpresa = Convert.ToInt32(_servicioBD.ExecuteScalar(currentTransaction, "select idEmpresa from tblSucursales where id = " + entity.Sucursal.Id));
            if (entity.Empresa.Id != idEmpresa)
            {
                Int32 idSucursal = Convert.ToInt32(_servicioBD.ExecuteScalar(currentTransaction, "select distinct top 1 id from tblSucursales where ISNULL(noAplicaContabilidad,0) = 0 and idEmpresa = " + entity.Empresa.Id.ToString() + "; "));
                entity.Sucursal = new SucursalDTO() { Id = idSucursal };
            }

            return entity;

        }

        /// <summary>
        /// Save and SaveSL both end in MetodoGuardar with repararCartera left at true.
        /// </summary>
        public CapturaPoliza Save(CapturaPoliza entity) {
            return SaveSL(entity);
        }

        public CapturaPoliza SaveSL(CapturaPoliza entity)
        {
            return MetodoGuardar(entity);
        }

        /// <summary>
        /// Normalizes an entry and its detail lines, saves any linked payables records, persists
        /// the entry, writes an audit record and optionally removes automatic payables left without
        /// an entry. Tables are locked before any data is touched.
        /// </summary>
        public CapturaPoliza MetodoGuardar(CapturaPoliza entity, bool repararCartera = true) {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario _servicioUsuario = (IServiciosUsuario)((IObjectFactory)ctx).GetObject("ServiciosUsuario");
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)((IObjectFactory)ctx).GetObject("ServiciosEmpresa");
            IServiciosSucursal _servicioSucursal = (IServiciosSucursal)((IObjectFactory)ctx).GetObject("ServiciosSucursal");
            IServiciosSaldoMensualCapturaPoliza _servicioSMCP = (IServiciosSaldoMensualCapturaPoliza)((IObjectFactory)ctx).GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosCapturasSAT _servicioCSAT = (IServiciosCapturasSAT)((IObjectFactory)ctx).GetObject("ServiciosCapturasSAT");
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)((IObjectFactory)ctx).GetObject("ServiciosBaseDatos");
            IServiciosCarteraContabilidadCXP _servicioCARTERA = (IServiciosCarteraContabilidadCXP)((IObjectFactory)ctx).GetObject("ServiciosCarteraContabilidadCXP");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            bool seBorroCarteraAutomatica = false; 


            // Both the entry tables and the payables tables are locked before any reads or writes,
            // so the numbering and payables work below runs under those locks.
            BloquearTablas(); //Bloquea tablas
            _servicioCARTERA.BloquearTablas();  //Bloquea tablas de CXP

            // When the separate year, month and day fields are given (year > 0), they define the
            // date. Otherwise the existing date is kept but its time of day is dropped.
            if (entity.FechaAnio > 0)
            {
                entity.Fecha = new DateTime(entity.FechaAnio, entity.FechaMes, entity.FechaDia);
            }
            else
            {
                entity.Fecha = new DateTime(entity.Fecha.Year, entity.Fecha.Month, entity.Fecha.Day);
            }

            // Detail lines are renumbered 1, 2, 3 in list order, each is linked back to this entry
            // and its CapturaPolizaCliente is cleared.
            Int32 i = 1;
            foreach (CapturaPolizaDetalle detalle in entity.CapturaPolizaDetalle)
            {
                detalle.CapturaPoliza = entity;
                detalle.Orden = i;
                detalle.CapturaPolizaCliente = null;
                i++;

                // Each SAT child collection is numbered independently from 1 and linked to its
                // parent CapturasSAT. Null collections are skipped.
                if (detalle.CapturasSAT != null)
                {
                    Int32 j = 1;
                    if (detalle.CapturasSAT.ComprobantesNacionales != null)
                    {
                        foreach (CapturaPolizaDetalleComprobanteNacional concepto in detalle.CapturasSAT.ComprobantesNacionales)
                        {
                            concepto.IdCapturaSAT = detalle.CapturasSAT;
                            concepto.Orden = j;
                            j++;
                        }
                    }

                    j = 1;
                    if (detalle.CapturasSAT.ComprobantesNacionalesOtros != null)
                    {
                        foreach (CapturaPolizaDetalleComprobanteNacionalOtro conceptoOtro in detalle.CapturasSAT.ComprobantesNacionalesOtros)
                        {
                            conceptoOtro.IdCapturaSAT = detalle.CapturasSAT;
                            conceptoOtro.Orden = j;
                            j++;
                        }
                    }

                    j = 1;
                    if (detalle.CapturasSAT.ComprobantesExtranjeros != null)
                    {
                        foreach (CapturaPolizaDetalleComprobanteExtranjero concepto in detalle.CapturasSAT.ComprobantesExtranjeros)
                        {
                            concepto.IdCapturaSAT = detalle.CapturasSAT;
                            concepto.Orden = j;
                            j++;
                        }
                    }

                    j = 1;
                    if (detalle.CapturasSAT.Cheques != null)
                    {
                        foreach (CapturaPolizaDetalleCheque cheque in detalle.CapturasSAT.Cheques)
                        {
                            cheque.IdCapturaSAT = detalle.CapturasSAT;
                            cheque.Orden = j;
                            j++;
                        }
                    }

                    j = 1;
                    if (detalle.CapturasSAT.Transferencias != null)
                    {
                        foreach (CapturaPolizaDetalleTransferencia transferencia in detalle.CapturasSAT.Transferencias)
                        {
                            transferencia.IdCapturaSAT = detalle.CapturasSAT;
                            transferencia.Orden = j;
                            j++;
                        }
                    }

                    j = 1;
                    if (detalle.CapturasSAT.ComprobantesOtrosMetodosPago != null)
                    {
                        foreach (CapturaPolizaDetalleOtroMetodoPago concepto in detalle.CapturasSAT.ComprobantesOtrosMetodosPago)
                        {
                            concepto.IdCapturaSAT = detalle.CapturasSAT;
                            concepto.Orden = j;
                            j++;
                        }
                    }


                }

                // A linked payables record gets the entry date only when it has none. It always
                // takes the entry's company and branch and is marked automatic, then it is
                // inserted when its Id is 0 and updated otherwise.
                if (detalle.CarteraCXP != null)
                {
                    if (!detalle.CarteraCXP.Fecha.HasValue)
                    {
                        detalle.CarteraCXP.Fecha = entity.Fecha;
                    }
                    detalle.CarteraCXP.Empresa = entity.Empresa;
                    detalle.CarteraCXP.Sucursal = entity.Sucursal;
                    detalle.CarteraCXP.Automatica = true;

                    if (detalle.CarteraCXP.Id == 0)
                    {
                        detalle.CarteraCXP = _servicioCARTERA.Save(detalle.CarteraCXP);
                    }
                    else
                    {
                        detalle.CarteraCXP = _servicioCARTERA.Update(detalle.CarteraCXP);
                    }

                    // Records that at least one automatic payables record was written, for the
                    // cleanup after saving.
                    if (!seBorroCarteraAutomatica) {
                        seBorroCarteraAutomatica = true;
                    }

                }

                //Redondeo general de valores
                detalle.ImporteCargo = Convert.ToDecimal(detalle.ImporteCargo.ToString("0.00"));
                // Amounts are rounded to two decimals through a string round-trip. For example,
                // 12.3456 becomes 12.35.
                detalle.ImporteAbono = Convert.ToDecimal(detalle.ImporteAbono.ToString("0.00"));


            }

            if (entity.InformacionGenerica == null) {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            // The creation timestamp and creating user are overwritten on every save, using the
            // session's user id.
            entity.InformacionGenerica.Alta = DateTime.Now;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO { Id = int.Parse(sm.idUsuario.ToString()) };

            // Actualizar el mes dependiendo del estado
            entity.Mes = entity.Fecha.Month;
            // Month 0 marks an opening (Apertura) entry and month 13 a closing (Cierre) entry; any other
            // state keeps the calendar month of the entry date.
            if (entity.Estado == enumEstadoPoliza.Apertura)
            {              
                entity.Mes = 0;
            }
            if (entity.Estado == enumEstadoPoliza.Cierre)
            {                
                entity.Mes = 13;
            }


            // The branch is checked against the company before the Clave check and the insert.
            entity = ValidarSucursalEmpresa(entity);

            // An entry with Clave 0 is rejected with an exception before the entry itself is
            // persisted.
            if (entity.Clave == 0) { 
                throw new Exception("No se puede guardar una póliza con la Clave: 0");
            }
            CapturaPoliza poliza = _DAO.Save(entity);


            //Grabar Bitácora
            try
            {
                // The audit message records id, type plus number, a dd/MM/yyyy date and the totals
                // in #,##0.00## format. For example, 1234.5 appears as 1,234.50.
                IServiciosBitacora _servicioBitacora = (IServiciosBitacora)((IObjectFactory)ctx).GetObject("ServiciosBitacora");
                VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora(entity.Empresa.Id, _servicioEmpresa.ObtenerNombreEmpresa(entity.Empresa.Id),
                                                           entity.Sucursal.Id, _servicioSucursal.ObtenerNombreSucursal(entity.Sucursal.Id),
                                                           int.Parse(sm.idUsuario.ToString()), sm.nombreUsuario.ToString(),
                                                           "CapturaPoliza", VelleLio.Infraestructure.Core.EnumTipoMovimiento.Alta, String.Format("Alta Póliza: Id({0}) {1}{2} {3} con suma de Cargos: {4} y Abonos: {5}.", entity.Id,
                                                                                         entity.TipoPoliza.Clave, entity.Clave, entity.Fecha.ToString("dd/MM/yyyy"),
                                                                                         entity.SumaCargos.ToString("#,##0.00##"), entity.SumaAbonos.ToString("#,##0.00##")));
                _servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

            }
            catch (Exception ex)
            {
                // An audit failure is only written to a logger named after the current request
                // URL, so it never stops the save.
                log4net.ILog logger = log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                logger.Error("Error Bitácora ServiciosCapturaPoliza: " + ex.Message);
            }

            // Cleanup runs only when the caller allows it and at least one automatic payables
            // record was written in this call. It then removes automatic payables records not
            // attached to any entry.
            if (repararCartera) { 

                //Si se grabó cartera automática
                if (seBorroCarteraAutomatica)
                {
                    _servicioCARTERA.EliminarCarteraAutomaticaSinPoliza();   //Se elimina cartera automática sin habérselas colgado una póliza
                }
            }

            return poliza;
        }

        /// <summary>
        /// Update and UpdateSL both end in MetodoActualizar.
        /// </summary>
        public CapturaPoliza Update(CapturaPoliza entity) {
            return UpdateSL(entity);
        }

        public CapturaPoliza UpdateSL(CapturaPoliza entity)
        {
            return MetodoActualizar(entity);
        }

    }
}
