/*
 * Turns supplier payments (accounts payable, CXP) into stored records. ObtenerMovimientoPago
 * builds a payment from JSON, gives it the next folio and writes its CXP ledger rows under a daily
 * póliza header that it looks up or creates. Save persists the entity through the DAO, optionally
 * posts it to treasury, and flags the petty-cash and cheque-schedule rows it consumed.
 * EliminarMovimientoPago reads the ledger row ids stored on each detail to remove those rows,
 * clears the flags and deletes the entity. Every raw SQL step uses the transaction
 * NHibernateHelper reports as current for the session's database. Collaborating services are
 * fetched by name from the Spring context on each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Data;
using System.ServiceModel;
using Ionic.Zip;
using NHibernate.Criterion;
using NHibernate;
using SuperADMINISTRADOR.Validation;
using VelleLio.CFD;
using VelleLio.Base;
using Bytescout.XLS;
using System.ServiceModel.Description;
using System.Security.Cryptography.X509Certificates;
using System.Web;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Payment service for MovimientoPagoCXP. It adds ledger, treasury and flag bookkeeping around
    /// the plain DAO operations inherited through ServiciosBarraBotones.
    /// </summary>
    public class ServiciosMovimientoPagoCXP : ServiciosBarraBotones<MovimientoPagoCXP, System.Int64>, IServiciosMovimientoPagoCXP
    {
        #region Miembros

        /// <summary>
        /// DAO received by the constructor and also passed to the base class. It is used here for
        /// entity persistence and for the HQL queries in the listing and report methods.
        /// </summary>
        private readonly IMovimientoPagoCXPDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which selects the SQL transaction for raw commands, and
        /// idUsuario, which is parsed as an int for the treasury detail.
        /// </summary>
        private SessionManager sm = new SessionManager();

        #endregion Miembros

        #region Constructores/Destructores

        /// <summary>
        /// Keeps a typed reference to the DAO so IMovimientoPagoCXPDAO members such as
        /// FindObjectsByQuery and MakeTransient can be called directly.
        /// </summary>
        public ServiciosMovimientoPagoCXP(IMovimientoPagoCXPDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        #endregion Constructores/Destructores

        #region Metodos

        /// <summary>
        /// Persists the payment, then posts it to treasury when configured, then marks the
        /// petty-cash and schedule rows it used. The DAO save comes first because the treasury
        /// detail and the petty-cash update both write mp.Id, taken from the entity the DAO
        /// returns.
        /// </summary>
        public MovimientoPagoCXP Save(MovimientoPagoCXP entity)
        {
            // Collaborators are resolved by their Spring object names, so the names must match the
            // context configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionPagoCXP scmcxp = (IServiciosConfiguracionPagoCXP)ctx.GetObject("ServiciosConfiguracionPagoCXP");
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Transaction for the session's database. The later raw commands read it again from
            // NHibernateHelper just before use.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            
            String idsProgramacionDetalleUsados = "";

            MovimientoPagoCXP mp = _DAO.Save(entity);

            DataTable dtConf;
            string sqlConf = string.Empty;
            bool afectaTesoreria = false;

            // Reads the treasury switch from the configuration table. Only the first row counts,
            // and with no rows the payment is not posted to treasury.
            sqlConf = string.Format("select afectaTesoreria from tblConfiguracionesPagosCXP ");
            dtConf = sbd.ObtenerDataTable(sqlTran, sqlConf);

            if (dtConf.Rows.Count > 0)
            {
                // bool.Parse needs the text "True" or "False"; an empty value throws a
                // FormatException.
                afectaTesoreria = bool.Parse(dtConf.Rows[0][0].ToString());
            }

            // Treasury posting runs before the flag updates below. ModificarTesoreria adds one
            // detail to the day's treasury movement and saves it.
            if (afectaTesoreria)
                ModificarTesoreria(mp);

            // Builds a comma list of each detail's programación id. For example, ids 5 and 9 give
            // "5,9,", and the trim below turns it into "5,9".
            for (int i = 0; i < mp.Detalle.Count; i++)
            {
                idsProgramacionDetalleUsados += mp.Detalle[i].IdProgramacionDetalle + ",";
            }

            // Drops the trailing comma. With no details the string stays empty and the schedule
            // update is skipped.
            if (!String.IsNullOrEmpty(idsProgramacionDetalleUsados))
            {
                idsProgramacionDetalleUsados = idsProgramacionDetalleUsados.Substring(0, idsProgramacionDetalleUsados.Length - 1);
            }



            // Runs only when the payment reimburses petty cash: the listed petty-cash lines are
            // marked used and linked to this payment's id.
            if (!String.IsNullOrEmpty(mp.IdsDetalleCajaChica)) {
                sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                SqlCommand command = sqlTran.Connection.CreateCommand();
                command.Transaction = sqlTran;
                // LimpiarIds keeps only numeric ids from the stored list. The print line goes in
                // as a parameter and becomes an empty string when CT.LineaImpresion is null.
                command.CommandText = "update tblCajasChicaDetalle  set usadoPagoCXP = 1, idMovPago = " + mp.Id + ",lineaImpresion = @lineaImpresion where id in (" + LimpiarIds(mp.IdsDetalleCajaChica) + ")";
                command.Parameters.AddWithValue("@lineaImpresion", (object)mp.CT.LineaImpresion ?? "");
                command.ExecuteNonQuery();

            }

            // Marks the schedule lines paid by this movement as used. EliminarMovimientoPago sets
            // the same rows back to 0.
            if (!String.IsNullOrEmpty(idsProgramacionDetalleUsados))
            {
                sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                SqlCommand command = sqlTran.Connection.CreateCommand();
                command.Transaction = sqlTran;
                command.CommandText = "update tblProgramacionChequeDetalle set usado  = 1 where id in (" + idsProgramacionDetalleUsados + ")";
                command.ExecuteNonQuery();
            }
            return mp;
        }

        /// <summary>
        /// Splits on commas, trims each piece and keeps only the pieces that parse as a 64-bit
        /// integer, written back in plain form. For example, " 12, x,007" becomes "12,7". Order and
        /// duplicates are kept, and if nothing parses the result is an empty string.
        /// </summary>
        private static string LimpiarIds(string ids)
        {
            List<String> limpios = new List<String>();
            foreach (String id in ids.Split(','))
            {
                long valor;
                if (Int64.TryParse(id.Trim(), out valor))
                    limpios.Add(valor.ToString());
            }
            return String.Join(",", limpios.ToArray());
        }

        /// <summary>
        /// Appends one automatic egress detail for the paid amount to the day's treasury movement,
        /// then saves that movement through the treasury service. The detail links back through a
        /// stub MovimientoPagoCXP that carries only the id. EliminarMovimientoPago later deletes
        /// the detail by matching idMovPagoCXP.
        /// </summary>
        private void ModificarTesoreria(MovimientoPagoCXP movPago)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria scmt = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

            MovimientoTesoreria movTesoreria = null;
            // The movement comes from ParametrizarMovimientoTesoreria, keyed by the payment's
            // date, company and branch.
            movTesoreria = ParametrizarMovimientoTesoreria(movPago);
            IList<MovimientoTesoreriaDetalle> listTesoreriaDetalle = new List<MovimientoTesoreriaDetalle>();

            if (movTesoreria.MovimientosTesoreriaDetalles.Count() > 0)
            {
                listTesoreriaDetalle = movTesoreria.MovimientosTesoreriaDetalles;
            }
            // ConceptoIngresoEgreso Id 6 and Orden 0 are fixed values. Importe, ImporteEgreso and
            // ImportePagar all carry Abonado. The reference is "Pago Proveedor: " plus the
            // supplier name when no petty-cash ids are set, and "Reposición: " plus the name
            // otherwise; a null supplier leaves only the prefix. Usuario is parsed from the
            // session's idUsuario and throws if that is not an integer.
            MovimientoTesoreriaDetalle mtd = new MovimientoTesoreriaDetalle
            {
                IdEmpresa = movPago.Empresa.Id,
                IdSucursal = movPago.Sucursal.Id,
                CT = new CuentaTesoreriaNivel() { Id = movPago.CT.Id },
                ConceptoIngresoEgreso = new ConceptoIngresoEgresoTesoreria { Id = 6 },
                Importe = movPago.Abonado,
                ImporteEgreso = movPago.Abonado,
                ImportePagar = movPago.Abonado,
                FechaVencimiento = DateTime.Now,
                MovimientoAutomatico = true,
                MovimientoTesoreria = movTesoreria,
                Proveedor = movPago.Proveedor,
                Referencia = (movPago.IdsDetalleCajaChica == null || movPago.IdsDetalleCajaChica == "") ? "Pago Proveedor: " + (movPago.Proveedor != null ? movPago.Proveedor.Nombre : "") : "Reposición: " + (movPago.Proveedor != null ? movPago.Proveedor.Nombre : ""),
                Orden = 0,
                MovPagoCXP = new MovimientoPagoCXP { Id = movPago.Id },
                Usuario = new UsuarioDTO() { Id = Int32.Parse(sm.idUsuario) },
                Moneda = movPago.Moneda,
                TipoCambio = movPago.TipoCambio

            };

            // The detail goes into the movement's own collection, so the details it already held
            // are saved along with the new one.
            movTesoreria.MovimientosTesoreriaDetalles.Add(mtd);
            scmt.Save(movTesoreria);
        }

        /// <summary>
        /// Returns the tblNiveles id linked through tblCuentasTesoreriaNivel to the given bank.
        /// When several rows match it takes the first; when none match it returns 0.
        /// </summary>
        public int ObtenerIdcuentaTesoreria(int idBanco)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;
            int idNivel = 0;
            string sql = string.Empty;

            sql = string.Format("select n.id from tblNiveles as n inner join tblCuentasTesoreriaNivel as ct on n.id = ct.idNivel where ct.idBanco = " + idBanco + "");
            dt = sbd.ObtenerDataTable(sqlTran, sql);

            if (dt.Rows.Count > 0)
            {
                idNivel = Int32.Parse(dt.Rows[0].ItemArray[0].ToString());
            }

            return idNivel;
        }

        /// <summary>
        /// Fetches the treasury movement for the payment date (yyyyMMdd), type value 2, company and
        /// branch. ModificarTesoreria requires the result and its MovimientosTesoreriaDetalles to
        /// be non-null.
        /// </summary>
        private MovimientoTesoreria ParametrizarMovimientoTesoreria(MovimientoPagoCXP movpago)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria scmt = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

            MovimientoTesoreria movTes = scmt.ObtenerMovimientoPolizaDiaSQL(movpago.Fecha.ToString("yyyyMMdd"), 2, movpago.Empresa.Id, movpago.Sucursal.Id);
            return movTes;
        }

        /// <summary>
        /// Plain DAO lookup. EliminarMovimientoPago uses it to load the payment together with its
        /// details.
        /// </summary>
        public MovimientoPagoCXP FindById(System.Int64 id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<MovimientoPagoCXP> FindAll()
        {
            return _DAO.FindAll();
        }

        public MovimientoPagoCXP Update(MovimientoPagoCXP entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removes the entity through MakeTransient. EliminarMovimientoPago calls this last, after
        /// clearing the rows that refer to the payment.
        /// </summary>
        public void Delete(MovimientoPagoCXP entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Builds the payment from its JSON, assigns the next folio and writes its CXP ledger rows
        /// in the current transaction. It returns the entity with its detail ids filled in but does
        /// not save the entity itself. config is the JSON payment configuration; strJsonAnt is an
        /// optional Base64 JSON list of advances to apply. A request with no lines gets one
        /// generated line for the whole amount. Otherwise advances are applied and each line is
        /// posted, and a leftover Disponible above the configured maximum gets its own line.
        /// </summary>
        public MovimientoPagoCXP ObtenerMovimientoPago(String json, String currentDB, String config, String strJsonAnt)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoCXP scmcxp = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
            
            // Both the payment and the request's configuration come from the caller's JSON. Only
            // confPagoCXP, not the stored configuration, decides which path is taken below.
            MovimientoPagoCXP mp = (MovimientoPagoCXP)JsonManager.ConvertJsonToObject(typeof(MovimientoPagoCXP), json);
            ConfiguracionPagoCXP confPagoCXP = (ConfiguracionPagoCXP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPagoCXP), config);

            IServiciosProveedor scpr = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            
            // The NHibernate session of the named database is used for the folio query. The serie
            // query further down reads its transaction through sm.currentDataBase instead of
            // currentDB.
            ISession sesion = NHibernateHelper.Instance.GetSessionFrom(currentDB);
            IServiciosConfiguracionGlobal scmcg = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

            // Replaces the deserialized supplier with the stored one, so NoGeneraMovimientoCXP and
            // the other supplier fields read below come from the database, not the request.
            mp.Proveedor = scpr.FindByIdDTO(mp.Proveedor.Id);

            
            
            List<ProgramacionChequeDetalle> pcdAnticipo = new List<ProgramacionChequeDetalle>();
            // Advances arrive Base64-encoded. With an empty string the list stays empty, which
            // selects the no-advance steps below.
            if (!String.IsNullOrEmpty(strJsonAnt))
                pcdAnticipo = (List<ProgramacionChequeDetalle>)JsonManager.ConvertJsonToObject(typeof(List<ProgramacionChequeDetalle>), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strJsonAnt));

            // Reused buffer for every ledger insert. It is cleared before each row is built.
            List<String> parametros = new List<String>();
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);

            Int64? consecutivo;
            // The folio is the highest stored Folio plus one, or 1 when the table has none. For
            // example, a maximum of 41 gives 42.
            consecutivo = sesion.CreateCriteria(typeof(MovimientoPagoCXP)).SetProjection(Projections.Max("Folio")).UniqueResult<Int64?>();
            mp.Folio = (!consecutivo.HasValue) ? 1 : consecutivo.Value + 1;
            mp.FechaElabora = DateTime.Now;

            // First path: the request has no lines and the configuration names both a concept and
            // an account. A supplier flagged NoGeneraMovimientoCXP gets nothing here, so the
            // payment comes back with an empty detail list.
            if (mp.Detalle.Count == 0  && confPagoCXP.Concepto.Id != 0 && confPagoCXP.Cuenta.Id != 0)
            {

                if (mp.Proveedor.NoGeneraMovimientoCXP == false)
                {
                    // The configured concept is set only when the configuration is not
                    // advance-only and the payment is not a petty-cash reimbursement. The account
                    // is taken from the configuration in both cases.
                    if (!confPagoCXP.SoloAnticipoSinPagoFactura)
                    {
                        if (String.IsNullOrEmpty(mp.IdsDetalleCajaChica))
                            mp.Concepto = new ConceptoCargoAbonoCuentaPorPagar { Id = confPagoCXP.Concepto.Id };
                    }
                    mp.Cuenta = new CuentaDeCuentaPorPagar { Id = confPagoCXP.Cuenta.Id };

                    // The single generated line covers the whole Abonar amount, uses the payment
                    // date as both issue and due date, and starts with id 0 so it is stored as
                    // new.
                    MovimientoPagoDetalleCXP det = new MovimientoPagoDetalleCXP();
                    det.Empresa = new EmpresaDTO() { Id = mp.Empresa.Id };
                    det.Sucursal = new SucursalDTO() { Id = mp.Sucursal.Id };
                    det.Id = 0;
                    det.MovimientoPago = mp;
                    det.Abono = mp.Abonar;
                    det.Importe = mp.Abonar;
                    det.FechaEmision = mp.Fecha;
                    det.FechaVence = mp.Fecha;
                    det.Cuenta = new CuentaDeCuentaPorPagarDTO { Id = confPagoCXP.Cuenta.Id };
                    det.Concepto = new ConceptoCargoAbonoCuentaPorPagarDTO { Id = confPagoCXP.Concepto.Id };

                    String serieAnticipo = "";
                    int folioAnticipo = 0;

                    SqlTransaction stConfPago = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                    // When several configuration rows exist, the last one with a non-empty
                    // serieAnticipo wins.
                    string sqlConfPago = "select serieAnticipo from tblConfiguracionesPagosCXP";
                    DataTable dtConfPago = sbd.ObtenerDataTable(stConfPago, sqlConfPago);

                    if (dtConfPago.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtConfPago.Rows)
                        {
                            if (!String.IsNullOrEmpty(dr[0].ToString()))
                            {
                                serieAnticipo = dr[0].ToString();
                            }
                        }

                    }

                   
                    if (!String.IsNullOrEmpty(serieAnticipo))
                    {
                        // The next document number for the advance series is max(docuNumero)+1
                        // over existing CXP lines of that series, counted over headers with
                        // idEmpresa 1. The quote doubling keeps the series text a literal.
                        String sqlFolioAnticipo = "select (max(docuNumero) +1) from tblMovimientosCXPDetalle as md inner join tblMovimientosCXP as m on m.id  = md.idMovimientoCXP where docuSerie = '" + serieAnticipo.Replace("'", "''") + "' and m.idEmpresa = 1";
                        DataTable dtFolioAnticipo = sbd.ObtenerDataTable(stConfPago, sqlFolioAnticipo);

                        folioAnticipo = 0;

                        if (dtFolioAnticipo.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtFolioAnticipo.Rows)
                            {
                                // A null maximum means the series has no lines yet; the else
                                // branch then makes folioAnticipo 1.
                                if (!String.IsNullOrEmpty(dr[0].ToString()))
                                {
                                    folioAnticipo = Int32.Parse(dr[0].ToString());
                                }
                                else
                                {
                                    folioAnticipo = folioAnticipo += 1;
                                }
                            }
                        }



                    }

                    // Ledger rows are written only for payments that are not petty-cash
                    // reimbursements. For a reimbursement the generated line leaves
                    // IdMovimientoCXPDetalle unset, so EliminarMovimientoPago skips it.
                    if (String.IsNullOrEmpty(mp.IdsDetalleCajaChica))
                    {
                        int idPolizaDia = 0;

                        // A non-zero NumeroMovimiento selects that numbered póliza for the day.
                        // Otherwise the day's póliza of type 2 is used.
                        if (mp.NumeroMovimiento != 0)
                        {
                            idPolizaDia = scmcxp.ObtenerIdPolizaDelDiaNumero(mp.Fecha, 2, det.Empresa.Id, det.Sucursal.Id, mp.NumeroMovimiento);
                        }
                        else
                        {
                            idPolizaDia = scmcxp.ObtenerIdPolizaDelDia(mp.Fecha, 2, det.Empresa.Id, det.Sucursal.Id);
                        }

                        // When no póliza exists yet, its header is created with the requested
                        // number, or with the highest existing number for that type and date plus
                        // one (7 gives 8). The header is then read back to get its id.
                        // ObtenerPolizaDia repeats this logic for the later paths.
                        if (idPolizaDia == 0)
                        {
                            int numPoliza = 0;

                            if(String.IsNullOrEmpty(mp.NumeroMovimiento.ToString()) || mp.NumeroMovimiento == 0){
                                numPoliza = scmcxp.BuscarNumeroPorTipoPoliza(det.Empresa.Id, det.Sucursal.Id, 2, mp.Fecha);
                                numPoliza++;
                            }else{
                                numPoliza = mp.NumeroMovimiento;
                            }

                            sbd.InsertarCabeceraMovimientoCXP(det.Empresa.Id, det.Sucursal.Id, mp.Fecha.Year, mp.Fecha.Month, 2, numPoliza, mp.Fecha.ToString("yyyyMMdd"), sqlTran);
                            idPolizaDia = scmcxp.ObtenerIdPolizaDelDia(mp.Fecha, 2, det.Empresa.Id, det.Sucursal.Id);

                        }

                        // The insert receives an unnamed list of strings, so each value's meaning
                        // is its position. Keep the order when editing. Amounts use the "0.00"
                        // format, so 1234.5 is sent as "1234.50".
                        parametros.Clear();
                        parametros.Add(idPolizaDia.ToString());
                        parametros.Add(mp.Cuenta.Id.ToString());
                        parametros.Add(mp.Proveedor.Id.ToString());
                        parametros.Add(mp.Concepto.Id.ToString());
                        // The serie is sent only when an advance folio was found. The later serie
                        // slot sends the text null when no serie is configured.
                        parametros.Add((folioAnticipo == 0) ? "" : serieAnticipo);
                        parametros.Add("0");
                        parametros.Add(folioAnticipo.ToString());
                        parametros.Add("1");
                        parametros.Add("C");
                        parametros.Add("0");
                        parametros.Add(mp.Fecha.ToString("yyyyMMdd"));
                        parametros.Add(mp.Abonar.ToString("0.00"));
                        parametros.Add("0");
                        parametros.Add(mp.UsuarioElabora.Id.ToString());
                        // Currency id, or the text null when the payment has none. The slot after
                        // it always holds "null".
                        if (mp.Moneda != null)
                        {
                            parametros.Add(mp.Moneda.Id.ToString());
                        }
                        else
                        {
                            parametros.Add("null");
                        }

                        parametros.Add("null");
                        parametros.Add(String.IsNullOrEmpty(serieAnticipo.ToString()) ? "null" : serieAnticipo);
                        parametros.Add((folioAnticipo == 0) ? "0" : folioAnticipo.ToString());
                        parametros.Add(mp.Abonar.ToString("0.00"));
                        parametros.Add(mp.Observaciones);
                        parametros.Add("");
                        parametros.Add("0");
                        parametros.Add("0");
                        parametros.Add(mp.TipoCambio.ToString());
                        // Treasury account id, or the text null when the payment has no CT.
                        parametros.Add((mp.CT == null) ? "null" : mp.CT.Id.ToString());
                        // The returned ledger row id is kept on the line. EliminarMovimientoPago
                        // uses it to delete the row or its header.
                        det.IdMovimientoCXPDetalle = sbd.InsertarDetalleMovimientoCXPCargo(parametros, sqlTran);

                    }


                    // The generated line replaces the request's detail list, which is empty on
                    // this path.
                    List<MovimientoPagoDetalleCXP> detNvo = new List<MovimientoPagoDetalleCXP>();
                    detNvo.Add(det);
                    mp.Detalle = new List<MovimientoPagoDetalleCXP>();
                    mp.Detalle = detNvo;

                }

            }
            else
            {
                // Second path: the request brought lines, or the configuration lacks a concept or
                // account. From here the stored configuration supplies the advance concepts and
                // the default account for advance rows.
                IServiciosConfiguracionPagoCXP scp = (IServiciosConfiguracionPagoCXP)ctx.GetObject("ServiciosConfiguracionPagoCXP");
                ConfiguracionPagoCXP cpcxp = scp.ObtenerConfiguracionPagosCXP();

                // Advances are applied per line, scanning them in order. An advance at least as
                // large as the line's Abono posts the full Abono and stops the scan. A smaller
                // advance, below the line's Importe, posts its own amount and the scan moves to
                // the next advance. For example, Abono 500 with one advance of 600 posts 500 once;
                // advances of 200 and 300 on an Importe of 500 post 200 and then 300.
                if (pcdAnticipo.Count() > 0)
                {
                    foreach (MovimientoPagoDetalleCXP det in mp.Detalle)
                    {
                        MovimientoPagoDetalleCXP d = det;

                        for (int i = 0; i < pcdAnticipo.Count(); i++)
                        {
                            if (pcdAnticipo[i].Importe >= d.Abono)
                            {
                                // Id 0 and the back-reference make the line a new child of this
                                // payment. The advance concept set here is replaced later when the
                                // line itself is posted.
                                d.Id = 0;
                                d.MovimientoPago = mp;
                                d.Concepto = new ConceptoCargoAbonoCuentaPorPagarDTO { Id = cpcxp.ConceptoCxpAbonoAnt.Id };

                                int idPolizaDia = 0;

                                // Finds or creates the day's póliza for this line's company and
                                // branch.
                                idPolizaDia = ObtenerPolizaDia(sbd, scmcxp, mp, sqlTran, d, idPolizaDia);

                                parametros.Clear();
                                parametros.Add(idPolizaDia.ToString());
                                parametros.Add(cpcxp.Cuenta.Id.ToString()); //ind. CuentaPorPagar por default
                                parametros.Add(mp.Proveedor.Id.ToString());
                                parametros.Add(cpcxp.ConcAbonoDismAnt.Id.ToString());
                                // The advance's own serie and folio identify the ledger row, not
                                // the line's invoice.
                                parametros.Add(pcdAnticipo[i].Serie);
                                parametros.Add("0");
                                parametros.Add(pcdAnticipo[i].Folio.ToString());
                                parametros.Add("1");
                                // A concept clave above 100 marks the row as an abono ("A") and
                                // sends it to the abono insert below; otherwise it is a cargo
                                // ("C").
                                if (cpcxp.ConcAbonoDismAnt.Clave > 100)
                                {
                                    parametros.Add("A");
                                }
                                else
                                {
                                    parametros.Add("C");
                                }
                                parametros.Add("0");
                                parametros.Add(mp.Fecha.ToString("yyyyMMdd"));
                                parametros.Add(d.Abono.ToString("0.00"));
                                // IdCompra 0 is sent as the text null.
                                parametros.Add((d.IdCompra == 0) ? "null" : d.IdCompra.ToString());
                                parametros.Add(mp.UsuarioElabora.Id.ToString());
                                if (d.Moneda != null)
                                {
                                    parametros.Add(d.Moneda.Id.ToString());
                                }
                                else
                                {
                                    parametros.Add("null");
                                }
                                parametros.Add("null");
                                parametros.Add(pcdAnticipo[i].Serie);
                                parametros.Add(pcdAnticipo[i].Folio.ToString());
                                parametros.Add(d.Abono.ToString("0.00"));
                                parametros.Add(mp.Observaciones);
                                // No supplier invoice is attached to an advance row, so this slot
                                // is empty.
                                parametros.Add(""); //id factura proveedor --> ninguna por se anticipo
                                parametros.Add(d.Diferencia.ToString());
                                parametros.Add(d.Importe.ToString());
                                parametros.Add(mp.TipoCambio.ToString());
                                parametros.Add((mp.CT == null) ? "null" : mp.CT.Id.ToString());
                                // Taxes and subtotals are sent whole when the line is fully paid;
                                // otherwise each is prorated by the paid share.
                                if (d.Abono == d.Importe)
                                {
                                    parametros.Add(d.IvaGrabado.ToString());
                                    parametros.Add(d.IvaRetenido.ToString());
                                    parametros.Add(d.IsrRetenido.ToString());
                                    parametros.Add(d.SubtotalTasa0.ToString());
                                    parametros.Add(d.SubtotalExento.ToString());
                                    parametros.Add(d.Ieps.ToString());
                                    parametros.Add(d.Subtotal.ToString());
                                    parametros.Add(d.SubtotalGrabado.ToString());
                                }
                                else
                                {
                                    // Proration sets porcentaje = Abono*100/Importe, then each
                                    // amount = porcentaje*amount/100, rounded to four decimals by
                                    // the format and parse. For example, Importe 1000 and Abono
                                    // 250 give 25, and IvaGrabado 160 becomes 40.0000. Zero
                                    // amounts are sent as "0". Importe must be non-zero or the
                                    // decimal division throws.
                                    decimal porcentaje = (d.Abono * 100) / d.Importe;

                                    if (d.IvaGrabado != 0)
                                    {
                                        decimal iva = ((porcentaje * d.IvaGrabado) / 100);
                                        parametros.Add(decimal.Parse(iva.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.IvaRetenido != 0)
                                    {
                                        decimal ivaRet = ((porcentaje * d.IvaRetenido) / 100);
                                        parametros.Add(decimal.Parse(ivaRet.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.IsrRetenido != 0)
                                    {
                                        decimal isrRet = ((porcentaje * d.IsrRetenido) / 100);
                                        parametros.Add(decimal.Parse(isrRet.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.SubtotalTasa0 != 0)
                                    {
                                        decimal subTasa0 = ((porcentaje * d.SubtotalTasa0) / 100);
                                        parametros.Add(decimal.Parse(subTasa0.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.SubtotalExento != 0)
                                    {
                                        decimal subExe = ((porcentaje * d.SubtotalExento) / 100);
                                        parametros.Add(decimal.Parse(subExe.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.Ieps != 0)
                                    {
                                        decimal ieps = ((porcentaje * d.Ieps) / 100);
                                        parametros.Add(decimal.Parse(ieps.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.Subtotal != 0)
                                    {
                                        decimal sub = ((porcentaje * d.Subtotal) / 100);
                                        parametros.Add(decimal.Parse(sub.ToString("#,##0.0000")).ToString());
                                    }

                                    if (d.SubtotalGrabado != 0)
                                    {
                                        decimal subGra = ((porcentaje * d.SubtotalGrabado) / 100);
                                        parametros.Add(decimal.Parse(subGra.ToString("#,##0.0000")).ToString());
                                    }


                                }

                                // The concept clave chooses the insert, matching the "A" or "C"
                                // type sent above.
                                if(cpcxp.ConcAbonoDismAnt.Clave > 100){
                                    sbd.InsertarDetalleMovimientoCXPAbono(parametros, sqlTran);
                                }else{
                                    sbd.InsertarDetalleMovimientoCXPCargo(parametros, sqlTran);
                                }
                                // Only the in-memory advance is zeroed. The break ends the scan
                                // for this line.
                                pcdAnticipo[i].Saldo = 0;
                                break;
                            }
                            else if (pcdAnticipo[i].Importe < d.Importe)
                            {
                                d.Id = 0;
                                d.MovimientoPago = mp;
                                d.Concepto = new ConceptoCargoAbonoCuentaPorPagarDTO { Id = cpcxp.ConceptoCxpAbonoAnt.Id };

                                int idPolizaDia = 0;
                                idPolizaDia = ObtenerPolizaDia(sbd, scmcxp, mp, sqlTran, d, idPolizaDia);


                                parametros.Clear();
                                parametros.Add(idPolizaDia.ToString());
                                parametros.Add(cpcxp.Cuenta.Id.ToString()); //ind. CuentaPorPagar por default
                                parametros.Add(mp.Proveedor.Id.ToString());
                                parametros.Add(cpcxp.ConcAbonoDismAnt.Id.ToString());
                                parametros.Add(pcdAnticipo[i].Serie);
                                parametros.Add("0");
                                parametros.Add(pcdAnticipo[i].Folio.ToString());
                                parametros.Add("1");
                                if (cpcxp.ConcAbonoDismAnt.Clave > 100)
                                {
                                    parametros.Add("A");
                                }
                                else
                                {
                                    parametros.Add("C");
                                }
                                parametros.Add("0");
                                parametros.Add(mp.Fecha.ToString("yyyyMMdd"));
                                // The amount slots carry the advance's Importe, not the line's
                                // Abono.
                                parametros.Add(pcdAnticipo[i].Importe.ToString("0.00"));
                                parametros.Add((d.IdCompra == 0) ? "null" : d.IdCompra.ToString());
                                parametros.Add(mp.UsuarioElabora.Id.ToString());
                                if (d.Moneda != null)
                                {
                                    parametros.Add(d.Moneda.Id.ToString());
                                }
                                else
                                {
                                    parametros.Add("null");
                                }
                                parametros.Add("null");
                                parametros.Add(pcdAnticipo[i].Serie);
                                parametros.Add(pcdAnticipo[i].Folio.ToString());
                                parametros.Add(pcdAnticipo[i].Importe.ToString("0.00"));
                                parametros.Add(mp.Observaciones);
                                parametros.Add(""); //id factura proveedor --> ninguna por se anticipo
                                parametros.Add(d.Diferencia.ToString());
                                parametros.Add(d.Importe.ToString());
                                parametros.Add(mp.TipoCambio.ToString());
                                parametros.Add((mp.CT == null) ? "null" : mp.CT.Id.ToString());
                                if (pcdAnticipo[i].Importe == d.Importe)
                                {
                                    parametros.Add(d.IvaGrabado.ToString());
                                    parametros.Add(d.IvaRetenido.ToString());
                                    parametros.Add(d.IsrRetenido.ToString());
                                    parametros.Add(d.SubtotalTasa0.ToString());
                                    parametros.Add(d.SubtotalExento.ToString());
                                    parametros.Add(d.Ieps.ToString());
                                    parametros.Add(d.Subtotal.ToString());
                                    parametros.Add(d.SubtotalGrabado.ToString());
                                }
                                else
                                {
                                    decimal porcentaje = (d.Abono * 100) / d.Importe;

                                    if (d.IvaGrabado != 0)
                                    {
                                        decimal iva = ((porcentaje * d.IvaGrabado) / 100);
                                        parametros.Add(decimal.Parse(iva.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.IvaRetenido != 0)
                                    {
                                        decimal ivaRet = ((porcentaje * d.IvaRetenido) / 100);
                                        parametros.Add(decimal.Parse(ivaRet.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.IsrRetenido != 0)
                                    {
                                        decimal isrRet = ((porcentaje * d.IsrRetenido) / 100);
                                        parametros.Add(decimal.Parse(isrRet.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.SubtotalTasa0 != 0)
                                    {
                                        decimal subTasa0 = ((porcentaje * d.SubtotalTasa0) / 100);
                                        parametros.Add(decimal.Parse(subTasa0.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.SubtotalExento != 0)
                                    {
                                        decimal subExe = ((porcentaje * d.SubtotalExento) / 100);
                                        parametros.Add(decimal.Parse(subExe.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.Ieps != 0)
                                    {
                                        decimal ieps = ((porcentaje * d.Ieps) / 100);
                                        parametros.Add(decimal.Parse(ieps.ToString("#,##0.0000")).ToString());
                                    }
                                    else
                                    {
                                        parametros.Add("0");
                                    }

                                    if (d.Subtotal != 0)
                                    {
                                        decimal sub = ((porcentaje * d.Subtotal) / 100);
                                        parametros.Add(decimal.Parse(sub.ToString("#,##0.0000")).ToString());
                                    }

                                    if (d.SubtotalGrabado != 0)
                                    {
                                        decimal subGra = ((porcentaje * d.SubtotalGrabado) / 100);
                                        parametros.Add(decimal.Parse(subGra.ToString("#,##0.0000")).ToString());
                                    }


                                }

                                // Routed by concept clave, as in the full-coverage case.
                                if(cpcxp.ConcAbonoDismAnt.Clave > 100){
                                    sbd.InsertarDetalleMovimientoCXPAbono(parametros, sqlTran);
                                }else{
                                    sbd.InsertarDetalleMovimientoCXPCargo(parametros, sqlTran);
                                }

                            }
                        }
                    }

                }

                // Every request line is then posted as a cargo, whether or not advances were
                // applied. Ids are reset so the lines are stored as new, the concept becomes the
                // payment's, and the póliza is found or created by the same rules as
                // ObtenerPolizaDia.
                foreach (MovimientoPagoDetalleCXP det in mp.Detalle)
                {
                    MovimientoPagoDetalleCXP d = det;
                    d.Id = 0;
                    d.MovimientoPago = mp;

                    d.Concepto = new ConceptoCargoAbonoCuentaPorPagarDTO { Id = mp.Concepto.Id };
                    
                    int idPolizaDia = 0;

                    bool moviPoliza = false;

                    // A non-zero NumeroMovimiento both selects the póliza and numbers it if it
                    // must be created.
                    if (!String.IsNullOrEmpty(mp.NumeroMovimiento.ToString()))
                    {
                        if (mp.NumeroMovimiento != 0)
                        {
                            moviPoliza = true;
                        }
                    }

                    if (moviPoliza)
                    {
                        idPolizaDia = scmcxp.ObtenerIdPolizaDelDiaNumero(mp.Fecha, 2, d.Empresa.Id, d.Sucursal.Id, mp.NumeroMovimiento);
                    }
                    else
                    {
                        idPolizaDia = scmcxp.ObtenerIdPolizaDelDia(mp.Fecha, 2, d.Empresa.Id, d.Sucursal.Id);
                    }
                    // Missing póliza: the header is inserted and then read back by the same
                    // lookup, because its id is needed for the row.
                    if (idPolizaDia == 0)
                    {
                        int numPoliza = 0;
                        if (moviPoliza)
                        {
                            numPoliza = mp.NumeroMovimiento;
                        }
                        else
                        {
                            numPoliza = scmcxp.BuscarNumeroPorTipoPoliza(d.Empresa.Id, d.Sucursal.Id, 2, mp.Fecha);
                            numPoliza++;
                        }
                        sbd.InsertarCabeceraMovimientoCXP(d.Empresa.Id, d.Sucursal.Id, mp.Fecha.Year, mp.Fecha.Month, 2, numPoliza, mp.Fecha.ToString("yyyyMMdd"), sqlTran);

                        if (moviPoliza)
                        {
                            idPolizaDia = scmcxp.ObtenerIdPolizaDelDiaNumero(mp.Fecha, 2, d.Empresa.Id, d.Sucursal.Id, mp.NumeroMovimiento);
                        }
                        else
                        {
                            idPolizaDia = scmcxp.ObtenerIdPolizaDelDia(mp.Fecha, 2, d.Empresa.Id, d.Sucursal.Id);
                        }
                        
                    }

                    parametros.Clear();
                    parametros.Add(idPolizaDia.ToString());
                    // A line without an account falls back to account id 2. With advances, the
                    // cargo uses the configured ConcCargoPagFact concept instead of the payment's.
                    parametros.Add((d.Cuenta == null) ? "2" : d.Cuenta.Id.ToString());
                    parametros.Add(mp.Proveedor.Id.ToString());
                    parametros.Add((pcdAnticipo.Count() > 0) ? cpcxp.ConcCargoPagFact.Id.ToString() : mp.Concepto.Id.ToString());
                    parametros.Add(d.Serie);
                    parametros.Add("0");
                    parametros.Add(d.Folio.ToString());
                    parametros.Add("1");
                    parametros.Add("C");
                    parametros.Add("0");
                    parametros.Add(mp.Fecha.ToString("yyyyMMdd"));
                    parametros.Add(d.Abono.ToString("0.00"));
                    parametros.Add((d.IdCompra == 0) ? "null" : d.IdCompra.ToString());
                    parametros.Add(mp.UsuarioElabora.Id.ToString());
                    if (d.Moneda != null)
                    {
                        parametros.Add(d.Moneda.Id.ToString());
                    }
                    else
                    {
                        parametros.Add("null");
                    }
                    parametros.Add("null");
                    parametros.Add(d.Serie);
                    parametros.Add(d.Folio.ToString());
                    parametros.Add(d.Abono.ToString("0.00"));
                    parametros.Add(mp.Observaciones);
                    // FacturaProveedor goes in as text in the slot where advance rows send an
                    // empty string.
                    parametros.Add(d.FacturaProveedor.ToString());
                    parametros.Add(d.Diferencia.ToString());
                    parametros.Add(d.Importe.ToString());
                    parametros.Add(mp.TipoCambio.ToString());
                    parametros.Add((mp.CT == null) ? "null" : mp.CT.Id.ToString());

                    // Same whole-or-prorated rule as for advance rows, based on this line's Abono
                    // and Importe.
                    if (d.Abono == d.Importe)
                    {
                        parametros.Add(d.IvaGrabado.ToString());
                        parametros.Add(d.IvaRetenido.ToString());
                        parametros.Add(d.IsrRetenido.ToString());
                        parametros.Add(d.SubtotalTasa0.ToString());
                        parametros.Add(d.SubtotalExento.ToString());
                        parametros.Add(d.Ieps.ToString());
                        parametros.Add(d.Subtotal.ToString());
                        parametros.Add(d.SubtotalGrabado.ToString());
                    }
                    else
                    {
                        // For example, Importe 500 and Abono 500 take the branch above; Abono 125
                        // gives porcentaje 25, so an Ieps of 20 becomes 5.0000.
                        decimal porcentaje = (d.Abono * 100) / d.Importe;

                        if (d.IvaGrabado != 0)
                        {
                            decimal iva = ((porcentaje * d.IvaGrabado) / 100);
                            parametros.Add(decimal.Parse(iva.ToString("#,##0.0000")).ToString());
                        }
                        else
                        {
                            parametros.Add("0");
                        }

                        if (d.IvaRetenido != 0)
                        {
                            decimal ivaRet = ((porcentaje * d.IvaRetenido) / 100);
                            parametros.Add(decimal.Parse(ivaRet.ToString("#,##0.0000")).ToString());
                        }
                        else
                        {
                            parametros.Add("0");
                        }

                        if (d.IsrRetenido != 0)
                        {
                            decimal isrRet = ((porcentaje * d.IsrRetenido) / 100);
                            parametros.Add(decimal.Parse(isrRet.ToString("#,##0.0000")).ToString());
                        }
                        else
                        {
                            parametros.Add("0");
                        }

                        if (d.SubtotalTasa0 != 0)
                        {
                            decimal subTasa0 = ((porcentaje * d.SubtotalTasa0) / 100);
                            parametros.Add(decimal.Parse(subTasa0.ToString("#,##0.0000")).ToString());
                        }
                        else
                        {
                            parametros.Add("0");
                        }

                        if (d.SubtotalExento != 0)
                        {
                            decimal subExe = ((porcentaje * d.SubtotalExento) / 100);
                            parametros.Add(decimal.Parse(subExe.ToString("#,##0.0000")).ToString());
                        }
                        else
                        {
                            parametros.Add("0");
                        }

                        if (d.Ieps != 0)
                        {
                            decimal ieps = ((porcentaje * d.Ieps) / 100);
                            parametros.Add(decimal.Parse(ieps.ToString("#,##0.0000")).ToString());
                        }
                        else
                        {
                            parametros.Add("0");
                        }

                        if (d.Subtotal != 0)
                        {
                            decimal sub = ((porcentaje * d.Subtotal) / 100);
                            parametros.Add(decimal.Parse(sub.ToString("#,##0.0000")).ToString());
                        }

                        if (d.SubtotalGrabado != 0)
                        {
                            decimal subGra = ((porcentaje * d.SubtotalGrabado) / 100);
                            parametros.Add(decimal.Parse(subGra.ToString("#,##0.0000")).ToString());
                        }


                    }

                    // The ledger row id is stored on the line so the payment can be reversed
                    // later.
                    d.IdMovimientoCXPDetalle = sbd.InsertarDetalleMovimientoCXPCargo(parametros, sqlTran);

                }

                

                // Third step, only when there are no advances: a remainder line is added if the
                // configuration has a concept and account, and the unapplied Disponible is
                // non-negative and above ImporteFaltanteMaximo. For example, Disponible 150 with a
                // maximum of 100 adds a 150 line, while 80 adds nothing.
                if (confPagoCXP.Concepto != null && confPagoCXP.Cuenta != null && pcdAnticipo.Count() == 0)
                {
                    if (confPagoCXP.Concepto.Id != 0 && confPagoCXP.Cuenta.Id != 0 && mp.Disponible >= 0 && mp.Disponible > confPagoCXP.ImporteFaltanteMaximo)
                    {
                        // The payment's concept and account are overwritten with the configured
                        // ones for the remainder.
                        mp.Concepto = new ConceptoCargoAbonoCuentaPorPagar { Id = confPagoCXP.Concepto.Id };
                        mp.Cuenta = new CuentaDeCuentaPorPagar { Id = confPagoCXP.Cuenta.Id };

                        MovimientoPagoDetalleCXP det = new MovimientoPagoDetalleCXP();
                        det.Empresa = new EmpresaDTO() { Id = mp.Empresa.Id };
                        det.Sucursal = new SucursalDTO() { Id = mp.Sucursal.Id };
                        det.Id = 0;
                        det.MovimientoPago = mp;
                        // The remainder line's Abono and Importe are both the Disponible amount,
                        // in the payment's currency.
                        det.Abono = mp.Disponible;
                        det.Moneda = mp.Moneda;
                        det.Importe = mp.Disponible;
                        det.FechaEmision = mp.Fecha;
                        det.FechaVence = mp.Fecha;
                        det.Cuenta = new CuentaDeCuentaPorPagarDTO { Id = confPagoCXP.Cuenta.Id };
                        det.Concepto = new ConceptoCargoAbonoCuentaPorPagarDTO { Id = confPagoCXP.Concepto.Id };

                        int idPolizaDia = 0;

                        // This lookup finds the day's póliza by date only, not by
                        // NumeroMovimiento.
                        idPolizaDia = scmcxp.ObtenerIdPolizaDelDia(mp.Fecha, 2, det.Empresa.Id, det.Sucursal.Id);
                        if (idPolizaDia == 0)
                        {
                            int numPoliza = 0;
                            numPoliza = scmcxp.BuscarNumeroPorTipoPoliza(det.Empresa.Id, det.Sucursal.Id, 2, mp.Fecha);
                            numPoliza++;

                            sbd.InsertarCabeceraMovimientoCXP(det.Empresa.Id, det.Sucursal.Id, mp.Fecha.Year, mp.Fecha.Month, 2, numPoliza, mp.Fecha.ToString("yyyyMMdd"), sqlTran);
                            idPolizaDia = scmcxp.ObtenerIdPolizaDelDia(mp.Fecha, 2, det.Empresa.Id, det.Sucursal.Id);

                        }

                        parametros.Clear();
                        parametros.Add(idPolizaDia.ToString());
                        parametros.Add(mp.Cuenta.Id.ToString());
                        parametros.Add(mp.Proveedor.Id.ToString());
                        parametros.Add(mp.Concepto.Id.ToString());
                        // No serie, folio or supplier invoice is attached to the remainder row.
                        parametros.Add("");
                        parametros.Add("0");
                        parametros.Add("0");
                        parametros.Add("1");
                        parametros.Add("C");
                        parametros.Add("0");
                        parametros.Add(mp.Fecha.ToString("yyyyMMdd"));
                        parametros.Add(mp.Disponible.ToString("0.00"));
                        parametros.Add("0");
                        parametros.Add(mp.UsuarioElabora.Id.ToString());
                        if (mp.Moneda != null)
                        {
                            parametros.Add(mp.Moneda.Id.ToString());
                        }
                        else
                        {
                            parametros.Add("null");
                        }

                        parametros.Add("null");
                        parametros.Add("");
                        parametros.Add("0");
                        parametros.Add(mp.Disponible.ToString("0.00"));
                        parametros.Add(mp.Observaciones);
                        parametros.Add("0");
                        parametros.Add("0");
                        parametros.Add("0");

                        parametros.Add(mp.TipoCambio.ToString());
                        parametros.Add((mp.CT == null) ? "null" : mp.CT.Id.ToString());

                        det.IdMovimientoCXPDetalle = sbd.InsertarDetalleMovimientoCXPCargo(parametros, sqlTran);

                        // The remainder line is appended after a copy of the lines already posted,
                        // so it comes last in Detalle.
                        det.IdCompra = 0;
                        List<MovimientoPagoDetalleCXP> detNvo = new List<MovimientoPagoDetalleCXP>();
                        for (int i = 0; i < (mp.Detalle.Count()); i++)
                        {
                            detNvo.Add(mp.Detalle[i]);
                        }
                        detNvo.Add(det);
                        mp.Detalle = new List<MovimientoPagoDetalleCXP>();
                        mp.Detalle = detNvo;

                    }


                }

               

            }
            return mp;
        }

        /// <summary>
        /// Returns the id of the day's póliza of type 2 for the line's company and branch, creating
        /// its header when missing. A non-zero NumeroMovimiento both selects and numbers the
        /// póliza; otherwise the new number is the highest for that date plus one. The incoming
        /// idPolizaDia is overwritten on every path.
        /// </summary>
        private static int ObtenerPolizaDia(IServiciosBaseDatos sbd, IServiciosMovimientoCXP scmcxp, MovimientoPagoCXP p, SqlTransaction sqlTran, MovimientoPagoDetalleCXP det, int idPolizaDia)
        {

            bool moviPoliza = false;

            if(!String.IsNullOrEmpty(p.NumeroMovimiento.ToString())){
                if(p.NumeroMovimiento != 0){
                    moviPoliza  = true;
                }

            }

            if (moviPoliza)
            {
                idPolizaDia = scmcxp.ObtenerIdPolizaDelDiaNumero(p.Fecha, 2, det.Empresa.Id, det.Sucursal.Id, p.NumeroMovimiento);
            }
            else
            {
                idPolizaDia = scmcxp.ObtenerIdPolizaDelDia(p.Fecha, 2, det.Empresa.Id, det.Sucursal.Id);
            }

            if (idPolizaDia == 0)
            {
                int numPoliza = 0;
                if (moviPoliza)
                {
                    numPoliza = p.NumeroMovimiento;
                }
                else
                {
                    numPoliza = scmcxp.BuscarNumeroPorTipoPoliza(det.Empresa.Id, det.Sucursal.Id, 2, p.Fecha);
                    numPoliza++;
                }

                // The insert's result is not used; the id is read back with the same lookup that
                // was used first.
                sbd.InsertarCabeceraMovimientoCXP(det.Empresa.Id, det.Sucursal.Id, p.Fecha.Year, p.Fecha.Month, 2, numPoliza, p.Fecha.ToString("yyyyMMdd"), sqlTran);
                if (moviPoliza)
                {
                    idPolizaDia = scmcxp.ObtenerIdPolizaDelDiaNumero(p.Fecha, 2, det.Empresa.Id, det.Sucursal.Id, p.NumeroMovimiento);
                }
                else
                {
                    idPolizaDia = scmcxp.ObtenerIdPolizaDelDia(p.Fecha, 2, det.Empresa.Id, det.Sucursal.Id);
                }
            }
            return idPolizaDia;
        }

        /// <summary>
        /// Reverses a payment: removes its CXP ledger rows and treasury details, clears the used
        /// flags on petty-cash and schedule lines, and deletes the entity. An id with no stored
        /// payment does nothing.
        /// </summary>
        public void EliminarMovimientoPago(long idEliminar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;
            string sql = string.Empty;

            String idsProgramacionDetalleUsados = "";

            int numMovCXP = 0;


            MovimientoPagoCXP mp = FindById(idEliminar);

            if (mp != null)
            {
                

                foreach (MovimientoPagoDetalleCXP det in mp.Detalle)
                {
                    // For each posted line, the rows in the same CXP header are counted. If this
                    // is the only row the whole header is deleted; otherwise only this row is. For
                    // example, a header with 3 rows loses one row, and a header with 1 row is
                    // removed.
                    if (det.IdMovimientoCXPDetalle != null)
                    {

                        sql = "";
                        sql = string.Format("select count(id) from tblMovimientosCXPDetalle  where idMovimientoCXP =  (select idMovimientoCXP from tblMovimientosCXPDetalle where id  = " + det.IdMovimientoCXPDetalle + ")");

                        dt = sbd.ObtenerDataTable(sqlTran, sql);

                        if (dt.Rows.Count > 0)
                        {
                            numMovCXP = Int32.Parse(dt.Rows[0][0].ToString());
                        }

                        if (numMovCXP == 1)
                        {
                            sbd.ExecuteNonQuery("delete tblMovimientosCXP where id= (select idMovimientoCXP from tblMovimientosCXPDetalle where id  = " + det.IdMovimientoCXPDetalle + ")", sqlTran);
                        }
                        else
                        {
                            sbd.ExecuteNonQuery("delete tblMovimientosCXPDetalle where id = " + det.IdMovimientoCXPDetalle, sqlTran);
                        }
                    }
                }


                // Treasury details from ModificarTesoreria are matched by idMovPagoCXP. This
                // delete runs whether or not treasury posting was enabled.
                sbd.ExecuteNonQuery("delete tblMovimientosTesoreriaDetalle where idMovPagoCXP = " + idEliminar, sqlTran);

                // Petty-cash lines are released: the used flag is cleared, the payment link is
                // nulled and the print line is emptied.
                if (mp != null)
                    if (mp.IdsDetalleCajaChica != null)
                        sbd.ExecuteNonQuery("update tblCajasChicaDetalle set usadoPagoCXP = 0, idMovPago = null,lineaImpresion = '' where id in (" + LimpiarIds(mp.IdsDetalleCajaChica) + ")", sqlTran);

                // Collects non-zero, non-null programación ids in the same comma form as Save, so
                // their usado flag can be set back to 0.
                for (int i = 0; i < mp.Detalle.Count; i++)
                {

                    if (mp.Detalle[i].IdProgramacionDetalle != 0 && mp.Detalle[i].IdProgramacionDetalle != null)
                    {
                        idsProgramacionDetalleUsados += (mp.Detalle[i].IdProgramacionDetalle == null) ? "" : mp.Detalle[i].IdProgramacionDetalle + ",";
                    }

                }

                if (!String.IsNullOrEmpty(idsProgramacionDetalleUsados))
                {
                    idsProgramacionDetalleUsados = idsProgramacionDetalleUsados.Substring(0, idsProgramacionDetalleUsados.Length - 1);
                }

                if (!String.IsNullOrEmpty(idsProgramacionDetalleUsados))
                {
                    sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                    SqlCommand command = sqlTran.Connection.CreateCommand();
                    command.Transaction = sqlTran;
                    command.CommandText = "update tblProgramacionChequeDetalle set usado  = 0 where id in (" + idsProgramacionDetalleUsados + ")";
                    command.ExecuteNonQuery();
                }

                // The entity is deleted last, after the rows that refer to it.
                if (mp != null) Delete(mp);
            }

        }

        /// <summary>
        /// Lists a supplier's payments as lightweight objects built from an HQL projection. Only
        /// date, folio, concept name, amount, user name, notes, id and the optional chequebook,
        /// method and bank names are filled.
        /// </summary>
        public IList<MovimientoPagoCXP> ObtenerMovimientosPagosProveedor(int idProveedor)
        {
            IList<MovimientoPagoCXP> li = new List<MovimientoPagoCXP>();

            // Left joins keep payments that have no chequebook, method or bank. nullif turns an
            // empty name into null, so the matching property below stays null. Columns are read by
            // index 0 to 9 in the select's order.
            ArrayList ar = (ArrayList)_DAO.FindObjectsByQuery("select m.Fecha, m.Folio, m.Concepto.Nombre, m.Abonado, m.UsuarioElabora.Nombre, m.Observaciones, nullif(chequera.Nombre,''), nullif(metodo.Nombre,''), m.Id, nullif(banco.Nombre,'')  from MovimientoPagoCXP m left join m.Chequera as chequera left join m.Metodo as metodo left join m.Banco as banco where m.Proveedor.Id = " + idProveedor, 1);


            for (int i = 0; i < ar.Count; i++)
            {
                MovimientoPagoCXP mpcxp = new MovimientoPagoCXP();
                mpcxp.Fecha = (DateTime)((object[])(ar[i]))[0];
                mpcxp.Folio = (Int64)((object[])(ar[i]))[1];
                mpcxp.Concepto = new ConceptoCargoAbonoCuentaPorPagar { Nombre = ((object[])(ar[i]))[2].ToString() };
                mpcxp.Abonado = (decimal)((object[])(ar[i]))[3];
                mpcxp.UsuarioElabora = new UsuarioDTO { Nombre = ((object[])(ar[i]))[4].ToString() };
                mpcxp.Observaciones = ((object[])(ar[i]))[5].ToString();
                
                if (((object[])(ar[i]))[6] != null)
                {
                    mpcxp.Chequera = new Chequera() { Nombre = ((object[])(ar[i]))[6].ToString() };
                }
                if (((object[])(ar[i]))[7] != null)
                {
                    mpcxp.Metodo = new MetodoPagoIngreso() { Nombre = ((object[])(ar[i]))[7].ToString() };
                }
                mpcxp.Id = (Int64)((object[])(ar[i]))[8];
                if (((object[])(ar[i]))[9] != null)
                {
                    mpcxp.Banco = new Banco() { Nombre = ((object[])(ar[i]))[9].ToString() };
                }
                li.Add(mpcxp);
            }


            return li;
        }


        /// <summary>
        /// Runs the caller-supplied query through the DAO. It passes the raw rows, the 27 column
        /// names below and the tag "MPR" to Tools.GetDynamicObjects, which builds the returned
        /// objects. The names include both Folio and folio, which differ only in case.
        /// </summary>
        public IList<object> ObtenerMovimientosReporte(string query)
        {
            ArrayList data = (ArrayList)_DAO.FindObjectsByQuery(query, 1);
            string[]
            columns = {
                
                "EmpresaClave",
                "EmpresaNombre",
                "SucursalClave",
                "SucursalNombre",	
                "VendedorClave",
                "VendedorNombre",
                "UsuarioElaboraClave",
                "UsuarioElaboraNombre",
                "ProveedorClave",
                "ProveedorNombre",
                "CuentaClave",
                "Folio",
                "Fecha",
                "ConceptoNombre",
                "Serie",
                "folio",
                "Observaciones",
                "ChequeraAbreviacion",
                "MetodoAbreviacion",
                "Importe",
                "Abono",
                "Saldo",
                "FolioPago",
                "IdEmpresa",
                "FacturaProveedor",
                "Subtotal",
                "Iva",
            };

            return VelleLio.Base.Utils.Tools.GetDynamicObjects(data, columns, "MPR");
        }
        #endregion Metodos
    }
}
