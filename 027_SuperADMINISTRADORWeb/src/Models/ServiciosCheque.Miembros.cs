/*
 * Cheque service operations used by the treasury screens: lookups passed to the DAO, SQL reports
 * and dashboard totals, cancellation, accounting-entry generation, printing to PDF and attaching
 * files to a cheque. Most SQL goes through Ejecutar and Consultar, which run on the current
 * transaction for the database named by sm.currentDataBase, so those writes commit or roll back
 * with the rest of that transaction's work. BuscarPagosActivos opens its own connection instead.
 * GenerarPolizaCheque leaves a message in the instance field mensaje, which callers read
 * afterwards with obtenerMensaje on the same instance. RegenerarChequesPoliza runs the entry
 * generation again for each cheque in a list of ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Dashboard;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Members of IServiciosCheque that no other file of the class holds, written from their callers
    /// (TesoreriaController*, ContabilidadController.5, ServiciosCapturaPoliza.2).
    /// </summary>
    public partial class ServiciosCheque
    {
        /// <summary>
        /// Message left by the last GenerarPolizaCheque call; read by the caller through obtenerMensaje().
        /// </summary>
        private string mensaje = string.Empty;

        /// <summary>
        /// When a table is empty, its min(id) subquery yields null, the update matches no row and
        /// nothing is locked.
        /// </summary>
        public void BloquearTablaCheques()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ser = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The lock belongs to whatever transaction is current for sm.currentDataBase, so it is
            // released on that transaction's commit or rollback.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Same row lock as BloquearTablaCompras, held until the current transaction ends.
            ser.ExecuteNonQuery("update tblCheques set idEmpresa = idEmpresa where id = (select min(c.id) from tblCheques c);" +
                                "update tblChequeDetalle set idCheque = idCheque where id = (select min(c.id) from tblChequeDetalle c);", tran);
        }

        public IList<FlujoDash> ObtenerGastosDelDia(int idEmpresa, bool acumulado = false, string fecha = "")
        {
            // A non-empty fecha is parsed with the current culture and its time is dropped. An
            // empty one means today.
            DateTime dia = string.IsNullOrEmpty(fecha) ? DateTime.Today : Convert.ToDateTime(fecha).Date;
            // acumulado: from the first day of the month up to the day; else the day alone.
            DateTime desde = acumulado ? new DateTime(dia.Year, dia.Month, 1) : dia;
            // Only cheques that are not cancelled are summed, one total per payment type name.
            // With acumulado and the 15th as the day, the range is the 1st inclusive to the 16th
            // exclusive.
            DataTable dt = Consultar(
                "select tp.nombre, sum(c.abonar) from tblCheques c inner join tblTiposPagos tp on tp.id = c.idTipoPago " +
                "where c.idEmpresa = @idEmpresa and c.fechaCancelacion is null " +
                "and c.fechaEmision >= @desde and c.fechaEmision < @hasta group by tp.nombre order by tp.nombre",
                new SqlParameter("@idEmpresa", idEmpresa),
                new SqlParameter("@desde", desde),
                new SqlParameter("@hasta", dia.AddDays(1)));
            IList<FlujoDash> flujo = new List<FlujoDash>();
            foreach (DataRow r in dt.Rows)
            {
                // sum() gives NULL when every abonar in the group is NULL, and that case is shown
                // as 0.
                flujo.Add(new FlujoDash { Concepto = r[0].ToString(), Importe = r[1] == DBNull.Value ? 0 : Convert.ToDecimal(r[1]) });
            }
            return flujo;
        }

        public long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoPago, int chequera)
        {
            return _DAO.ObtenerNumeroComprobantes(idEmpresa, idSucursal, idTipoPago, chequera);
        }

        public Cheque BuscarChequePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio)
        {
            return _DAO.BuscarChequePorEmpresaSucursal(idEmpresa, idSucursal, idTipoPago, idChequera, folio);
        }

        public Cheque BuscarChequePorEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio)
        {
            return _DAO.BuscarChequePorEncabezado(idEmpresa, idSucursal, idTipoPago, idChequera, folio);
        }

        public List<ChequeRegenerar> ObtenerChequesRegenerar(rptRegenerarPolizasChequeUI parametros)
        {
            return _DAO.ObtenerChequesRegenerar(parametros);
        }

        public List<Cheque> ObtenerChequesIds(string ids)
        {
            return _DAO.ObtenerChequesIds(ids);
        }

        /// <summary>
        /// The filter runs in memory after the whole query has loaded. A zero id, or a cheque whose
        /// association is null, passes its test.
        /// </summary>
        public IList<Cheque> ObtenerCheques(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, string hql)
        {
            // hql is the caller's full query over Cheque (TesoreriaController.2 builds it); the
            // header values only scope it when the caller's query does not already.
            return _DAO.FindObjectsByQuery(hql, 1).Cast<Cheque>()
                       .Where(c => (idEmpresa == 0 || c.Empresa == null || c.Empresa.Id == idEmpresa)
                                   && (idSucursal == 0 || c.Sucursal == null || c.Sucursal.Id == idSucursal)
                                   && (idTipoPago == 0 || c.TipoPago == null || c.TipoPago.Id == idTipoPago)
                                   && (idChequera == 0 || c.Chequera == null || c.Chequera.Id == idChequera))
                       .ToList();
        }

        public void CambiarChequeEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio, long id,
                                            bool consecutivoMensual)
        {
            // If no cheque has this id, FindById gives null and the assignments below fail.
            Cheque cheque = _DAO.FindById(id);
            // The new associations are stubs that carry only an Id.
            cheque.Empresa = new EmpresaDTO { Id = idEmpresa };
            cheque.Sucursal = new SucursalDTO { Id = idSucursal };
            cheque.TipoPago = new TipoPago { Id = idTipoPago };
            cheque.Chequera = new ChequeraTesoreria { Id = idChequera };
            // With a monthly sequence the folio passed in stands; otherwise the cheque takes the
            // next folio of the chequebook it moves to.
            cheque.Folio = consecutivoMensual ? folio : _DAO.ObtenerNumeroComprobantes(idEmpresa, idSucursal, idTipoPago, idChequera) + 1;
            _DAO.Update(cheque);
        }

        public void CancelarCheque(long idCompra, string fechaCancelacion, bool esCancelarCero, int idEmpresa, int idSucursal, string currentDB)
        {
            // idCompra holds the cheque's id. The company and branch check keeps a cheque of
            // another company or branch from being cancelled through this call.
            Cheque cheque = _DAO.FindById(idCompra);
            if (cheque == null || cheque.Empresa.Id != idEmpresa || cheque.Sucursal.Id != idSucursal)
            {
                throw new Exception("No se encontró el cheque a cancelar.");
            }
            // The date comes from the caller, parsed with the current culture, while the time is
            // always the moment of the call.
            DateTime fecha = string.IsNullOrEmpty(fechaCancelacion) ? DateTime.Now : Convert.ToDateTime(fechaCancelacion);
            cheque.FechaCancelacion = fecha.Date;
            cheque.HoraCancelacion = DateTime.Now;
            cheque.CancelarCeros = esCancelarCero;
            // As ServiciosCompra.CancelarCompra: the document goes inactive; zeroing clears its
            // amounts and those of the payables lines it wrote, otherwise those lines are stamped
            // with the cancellation date.
            cheque.Estado = false;
            if (esCancelarCero)
            {
                cheque.Abonar = 0;
                if (cheque.Detalle != null)
                {
                    foreach (ChequeDetalle detalle in cheque.Detalle)
                    {
                        detalle.Abono = 0;
                    }
                }
                // Zeroing clears every amount column of the payables lines tied to this cheque,
                // but leaves the lines in place.
                Ejecutar("update tblMovimientosCXPDetalle set importeCargo = 0, importeAbonado = 0, importePagar = 0, importeFactura = 0 where idCheque = @idCheque",
                         new SqlParameter("@idCheque", cheque.Id));
            }
            else
            {
                Ejecutar("update tblMovimientosCXPDetalle set fechaCancelacion = @fechaCancelacion where idCheque = @idCheque",
                         new SqlParameter("@fechaCancelacion", fecha.Date), new SqlParameter("@idCheque", cheque.Id));
            }
            // The cheque is saved after the SQL updates, which run on the same current transaction
            // through Ejecutar.
            _DAO.Update(cheque);
        }

        public void ObtenerChequesSL(string parametrosSL)
        {
            // Always throws; callers get no result from this member.
            throw new NotImplementedException("ObtenerChequesSL");
        }

        public bool BuscarPagosActivos(IList<ChequeDetalle> cd, string conexion)
        {
            // True when no purchase paid in these details is already paid by another cheque that is
            // not cancelled.
            using (SqlConnection cn = new SqlConnection(conexion))
            {
                // This connection is opened from the conexion string and does not take part in the
                // current transaction.
                cn.Open();
                // Lines without IdCompra are skipped, and an empty list returns true. The method
                // returns false at the first purchase found paid elsewhere.
                foreach (ChequeDetalle d in cd.Where(x => x.IdCompra.HasValue))
                {
                    using (SqlCommand cmd = new SqlCommand(
                        "select count(*) from tblChequeDetalle d inner join tblCheques c on c.id = d.idCheque " +
                        "where d.idCompra = @idCompra and c.fechaCancelacion is null and c.id <> @idCheque", cn))
                    {
                        cmd.Parameters.AddWithValue("@idCompra", d.IdCompra.Value);
                        // A line not yet tied to a cheque uses 0, so any cheque that is not
                        // cancelled and pays that purchase counts as a conflict.
                        cmd.Parameters.AddWithValue("@idCheque", d.Cheque == null ? 0 : d.Cheque.Id);
                        if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public List<ChequeSinAplicar> BuscarChequeSinAplicar(string where)
        {
            // where is the caller's HQL filter over alias c, as in ChequeDAO.ObtenerChequesRegenerar.
            string filtro = string.IsNullOrEmpty(where) ? string.Empty : where.Replace("where", "and");
            return _DAO.FindObjectsByQuery("from Cheque c where c.FechaCancelacion is null and c.Aplicado = false " + filtro, 1)
                       .Cast<Cheque>()
                       .Select(c => new ChequeSinAplicar
                       {
                           Id = c.Id,
                           EmpresaClave = c.Empresa.Clave,
                           EmpresaNombre = c.Empresa.Nombre,
                           SucursalClave = c.Sucursal.Clave,
                           SucursalNombre = c.Sucursal.Nombre,
                           TipoPagoClave = c.TipoPago.Clave,
                           TipoPagoNombre = c.TipoPago.Nombre,
                           ChequeraClave = c.Chequera.Clave,
                           ChequeraNombre = c.Chequera.Nombre,
                           Folio = c.Folio,
                           FechaEmision = c.FechaEmision,
                           HoraEmision = c.HoraEmision,
                           FechaCancelacion = c.FechaCancelacion,
                           HoraCancelacion = c.HoraCancelacion,
                           ProveedorClave = c.Proveedor == null ? 0 : c.Proveedor.Clave,
                           ProveedorNombre = c.Proveedor == null ? string.Empty : c.Proveedor.Nombre,
                           Beneficiario = c.Beneficiario,
                           Importe = c.Abonar,
                           Estado = c.Estado,
                           Aplicado = c.Aplicado
                       }).ToList();
        }

        public List<RptVerificadorTesoreriaEnt> ObtenerVerificadorTesoreria(string FechaInicio, string FechaFin,
                                                                            string where, string orderBy, bool isDetalle)
        {
            // Same form as ServiciosProgramacionCheque.ObtenerVerificadorProgramacionPagos: where and
            // orderBy are the caller's fragments over the aliases c, tp, Chqe, p; the dates go in as parameters.
            if (where.Trim(' ') != "")
            {
                where += " and ";
            }
            else
            {
                where += " where ";
            }
            List<SqlParameter> parametros = new List<SqlParameter>();
            // An empty or unparsable FechaInicio throws here.
            parametros.Add(new SqlParameter("@fechaInicio", Convert.ToDateTime(FechaInicio).Date));
            // An empty FechaFin leaves the range open-ended. Otherwise the end is the next
            // midnight, compared with "<".
            if (FechaFin == "")
            {
                where += " c.fechaEmision >= @fechaInicio ";
            }
            else
            {
                where += " c.fechaEmision >= @fechaInicio and c.fechaEmision < @fechaFin ";
                parametros.Add(new SqlParameter("@fechaFin", Convert.ToDateTime(FechaFin).Date.AddDays(1)));
            }

            // The payment type and chequebook use inner joins, so a cheque missing either is left
            // out. e2 and s2 are the line's own company and branch, which are null for a cheque
            // without lines.
            string sql = @" select cd.id, e.clave, e.nombre, s.clave, s.nombre, tp.clave, tp.nombre, Chqe.clave, Chqe.nombre,
            c.folio, c.estado, e2.clave, e2.nombre, s2.clave, s2.nombre, cd.serie, cd.folio, cd.facturaProveedor,
            c.fechaEmision, c.horaEmision, p.clave, p.nombre, m.clave, m.nombre, c.tipoCambio, cd.abono,
            c.fechaCancelacion, c.id, c.idEmpresa, c.abonar
            from tblCheques as c
            left join tblChequeDetalle as cd on cd.idCheque = c.id
            inner join tblEmpresas as e on e.id = c.idEmpresa
            inner join tblSucursales as s on s.id = c.idSucursal
            inner join tblTiposPagos as tp on tp.id = c.idTipoPago
            inner join tblChequerasTesoreria as Chqe on Chqe.id = c.idChequera
            left join tblProveedores as p on p.id = c.idProveedor
            left join tblEmpresas as e2 on e2.id = cd.idEmpresa
            left join tblSucursales as s2 on s2.id = cd.idSucursal
            left join tblMonedas as m on m.id = c.idMoneda ";

            // orderBy is appended directly after the where, so it must be empty or begin with
            // "order by".
            DataTable datos = Consultar(sql + where + orderBy, parametros.ToArray());
            List<RptVerificadorTesoreriaEnt> lista = new List<RptVerificadorTesoreriaEnt>();
            foreach (DataRow row in datos.Rows)
            {
                RptVerificadorTesoreriaEnt entidad = new RptVerificadorTesoreriaEnt();
                // A cheque without lines yields one row with NULL line columns. IdDetalle,
                // FolioDetalle and DetalleTotal then keep their defaults.
                if (row[0] != DBNull.Value) entidad.IdDetalle = Convert.ToInt64(row[0]);
                entidad.EmpresaClave = Convert.ToInt32(row[1]);
                entidad.EmpresaNombre = row[2].ToString();
                entidad.SucursalClave = Convert.ToInt32(row[3]);
                entidad.SucursalNombre = row[4].ToString();
                entidad.TipoPagoClave = Convert.ToInt32(row[5]);
                entidad.TipoPagoNombre = row[6].ToString();
                entidad.ChequeraClave = Convert.ToInt32(row[7]);
                entidad.ChequeraNombre = row[8].ToString();
                entidad.Folio = Convert.ToInt64(row[9]);
                if (row[10] != DBNull.Value) entidad.Estado = Convert.ToBoolean(row[10]);
                if (row[11] != DBNull.Value) entidad.EmpresaDetalleClave = Convert.ToInt32(row[11]);
                entidad.EmpresaDetalleNombre = row[12].ToString();
                if (row[13] != DBNull.Value) entidad.SucursalDetalleClave = Convert.ToInt32(row[13]);
                entidad.SucursalDetalleNombre = row[14].ToString();
                entidad.Serie = row[15].ToString();
                if (row[16] != DBNull.Value) entidad.FolioDetalle = Convert.ToInt64(row[16]);
                entidad.FacturaProveedor = row[17].ToString();
                entidad.FechaEmision = Convert.ToDateTime(row[18]);
                if (row[19] != DBNull.Value) entidad.HoraEmision = Convert.ToDateTime(row[19]);
                if (row[20] != DBNull.Value) entidad.ProveedorClave = Convert.ToInt32(row[20]);
                entidad.ProveedorNombre = row[21].ToString();
                if (row[22] != DBNull.Value) entidad.MonedaClave = Convert.ToInt32(row[22]);
                entidad.MonedaNombre = row[23].ToString();
                if (row[24] != DBNull.Value) entidad.TipoCambio = Convert.ToDecimal(row[24]);
                if (row[25] != DBNull.Value) entidad.DetalleTotal = Convert.ToDecimal(row[25]);
                if (row[26] != DBNull.Value) entidad.FechaCancelacion = Convert.ToDateTime(row[26]);
                entidad.IdCheque = Convert.ToInt64(row[27]);
                entidad.IdEmpresa = Convert.ToInt32(row[28]);
                if (row[29] != DBNull.Value) entidad.ImporteCheque = Convert.ToDecimal(row[29]);
                lista.Add(entidad);
            }
            return lista;
        }

        public void Delete(Cheque entity, int idUsuario)
        {
            Delete(entity);
        }

        public void RegenerarChequesPoliza(int idPolizaGenerar, string ids)
        {
            // ids goes unchanged to the DAO. Each entry is saved on its own, and mensaje ends up
            // holding the result for the last cheque.
            foreach (Cheque cheque in _DAO.ObtenerChequesIds(ids))
            {
                GenerarPolizaCheque(idPolizaGenerar, cheque.Id, cheque, true);
            }
        }

        /// <summary>
        /// The accounting entry of the cheque by the template idPolizaGenerar (RenglonesPolizaCheque over its paid
        /// invoice lines; a cheque without lines counts as one line of its whole amount), of the chequebook's voucher
        /// type, dated on the cheque's issue and numbered as the next entry of that type; saved when grabarPoliza,
        /// in place of the cheque's former entry if it has one, and linked to the cheque. mensaje tells when the
        /// template gives no line.
        /// </summary>
        public CapturaPoliza GenerarPolizaCheque(int idPolizaGenerar, long id, Cheque cheque = null, bool grabarPoliza = true)
        {
            // Cleared on every call, so a message can only come from this run.
            mensaje = string.Empty;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            if (cheque == null) cheque = FindById(id);
            // A cheque without lines gets a single synthetic line. A cheque of 1,500 with no
            // lines, for example, becomes one line with Abono and Importe of 1,500 and Iva from
            // IvaGrabado.
            List<ChequeDetalle> lineas = cheque.Detalle != null && cheque.Detalle.Count > 0 ? cheque.Detalle.ToList()
                : new List<ChequeDetalle> { new ChequeDetalle { FacturaProveedor = cheque.Factura, Abono = cheque.Abonar, Importe = cheque.Abonar, Iva = cheque.IvaGrabado } };
            foreach (ChequeDetalle linea in lineas)
            {
                // The stored lines keep only the amount paid: the invoice amount and date are the cheque's.
                if (linea.Importe == 0) linea.Importe = linea.Abono;
                // DateTime.MinValue marks a line whose date was never set.
                if (linea.FechaEmision == DateTime.MinValue) linea.FechaEmision = cheque.FechaEmision;
            }
            // The entry type comes from the chequebook, so Cheque.Chequera must be loaded. The
            // concept falls back to the beneficiary when the cheque has none.
            CapturaPoliza poliza = new CapturaPoliza
            {
                Empresa = new EmpresaDTO { Id = cheque.Empresa.Id },
                Sucursal = new SucursalDTO { Id = cheque.Sucursal.Id },
                TipoPoliza = cheque.Chequera.TipoPoliza,
                Fecha = cheque.FechaEmision.Date,
                Estado = enumEstadoPoliza.Dia,
                Beneficiario = cheque.Beneficiario,
                Concepto = string.IsNullOrEmpty(cheque.ConceptoGeneral) ? cheque.Beneficiario : cheque.ConceptoGeneral,
                CapturaPolizaDetalle = RenglonesPolizaCheque(cheque, idPolizaGenerar, lineas),
            };
            // Callers must expect null here and read obtenerMensaje for the reason.
            if (poliza.CapturaPolizaDetalle.Count == 0)
            {
                mensaje = "La póliza de plantilla no tiene asientos.";
                return null;
            }
            // Without saving, the entry is returned with no Clave assigned.
            if (!grabarPoliza) return poliza;
            if (cheque.Poliza != null && cheque.Poliza.Id != 0)
            {
                // Regenerating keeps the former entry's number, so the cheque's entry number does
                // not change.
                poliza.Clave = cheque.Poliza.Clave;
                // The entry is unlinked first: an entry a cheque points at cannot be deleted.
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                using (var cmd = new SqlCommand("update tblCheques set idPoliza = null where id = @id", transaccion.Connection, transaccion))
                {
                    cmd.Parameters.AddWithValue("@id", cheque.Id);
                    cmd.ExecuteNonQuery();
                }
                servPoliza.Delete(servPoliza.FindById(cheque.Poliza.Id));
            }
            else
            {
                // A new entry takes the next number for its type.
                poliza.Clave = servPoliza.BuscarClaveSiguientePoliza(poliza, false);
            }
            // The saved instance replaces the local one. The cheque is linked to it in memory
            // only; this method issues no update of the cheque itself.
            poliza = servPoliza.Save(poliza);
            cheque.Poliza = poliza;
            cheque.NumeroPoliza = poliza.Clave;
            return poliza;
        }

        /// <summary>
        /// The entry as a text file for an outside accounting package (CFD/Temp/Poliza_{type}{number}.txt): a line
        /// "P date type number concept" and one "M account concept charge credit" per line, fields separated by tabs;
        /// answers its path under the application.
        /// </summary>
        public string generacioArchivoTXTPoliza(CapturaPoliza cp, string tipoPoliza)
        {
            var texto = new System.Text.StringBuilder();
            // Dates are written as yyyyMMdd, and amounts use the invariant culture with two
            // decimals, so 1234.5 becomes "1234.50". A tab inside a concept would shift the fields
            // after it.
            texto.AppendLine(string.Join("\t", "P", cp.Fecha.ToString("yyyyMMdd"), tipoPoliza, cp.Clave.ToString(), cp.Concepto));
            foreach (CapturaPolizaDetalle d in cp.CapturaPolizaDetalle)
            {
                texto.AppendLine(string.Join("\t", "M", d.CuentaContable == null ? "" : d.CuentaContable.LineaImpresion, d.Concepto,
                    d.ImporteCargo.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), d.ImporteAbono.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
            }
            // Exporting the same type and number again overwrites the earlier file.
            string archivo = "CFD/Temp/Poliza_" + tipoPoliza + cp.Clave + ".txt";
            string ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, archivo);
            Directory.CreateDirectory(Path.GetDirectoryName(ruta));
            File.WriteAllText(ruta, texto.ToString());
            return archivo;
        }

        public string obtenerMensaje()
        {
            return mensaje;
        }

        public String ImprimirCheque(Cheque oEntity, bool bEsUpdate = false, bool vistaPrevia = false, string segundoFormatoImpresion = "")
        {
            return ImprimirCheque(new List<Cheque> { oEntity }, bEsUpdate, vistaPrevia, segundoFormatoImpresion);
        }

        /// <summary>
        /// Prints the cheques with their chequebook's print format (its second one when segundoFormatoImpresion is
        /// given), a layout of the application's treasury formats folder (Archivos/Tesoreria, Web.config's RutaTesoreria;
        /// the shipped "Cheque" when the chequebook names none), into CFD/Temp/Cheque_{id}.pdf, and marks them printed unless it is a preview;
        /// answers the PDF's path under the application.
        /// </summary>
        public String ImprimirCheque(List<Cheque> Cheques, bool bEsUpdate = false, bool vistaPrevia = false, string segundoFormatoImpresion = "")
        {
            // Only the first cheque's chequebook chooses the layout for the whole batch.
            if (Cheques.Count == 0) throw new VelleLio.Base.Excepciones.VelleLioException("No hay cheques que imprimir.");
            ChequeraTesoreria chequera = Cheques[0].Chequera;
            // The chequebook is reloaded when the loaded copy has no format, for example a stub
            // that carries only an Id.
            if (chequera != null && string.IsNullOrEmpty(chequera.FormatoImpresion) && chequera.Id != 0)
            {
                chequera = ((IServiciosChequeraTesoreria)ContextRegistry.GetContext().GetObject("ServiciosChequeraTesoreria")).FindById(chequera.Id);
            }
            // Only whether segundoFormatoImpresion is empty matters; its text is never used. An
            // empty second format also ends in "Cheque".
            string formato = chequera == null ? null : (string.IsNullOrEmpty(segundoFormatoImpresion) ? chequera.FormatoImpresion : chequera.FormatoImpresion2);
            if (string.IsNullOrEmpty(formato)) formato = "Cheque";
            string carpeta = AppDomain.CurrentDomain.BaseDirectory;
            DataDynamics.ActiveReports.ActiveReport rpt = VelleLio.Base.Utils.Tools.ParametrizarRpt(
                Path.Combine(carpeta, "Archivos", "Tesoreria", formato + ".rpx"), Cheques, true, null);
            // The file is named after the first cheque's id. A preview adds "_vista" and so does
            // not overwrite the printed PDF, while repeated prints overwrite each other.
            string archivo = "CFD/Temp/Cheque_" + Cheques[0].Id + (vistaPrevia ? "_vista" : "") + ".pdf";
            Directory.CreateDirectory(Path.Combine(carpeta, "CFD", "Temp"));
            using (var exportar = new DataDynamics.ActiveReports.Export.Pdf.PdfExport())
            {
                exportar.Export(rpt.Document, Path.Combine(carpeta, archivo));
            }
            // The print mark is written on the current transaction, so it is kept only if that
            // transaction commits.
            if (!vistaPrevia)
            {
                IServiciosBaseDatos servBD = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
                servBD.ExecuteNonQuery("update tblCheques set impreso = 1 where id in (" + string.Join(",", Cheques.Select(c => c.Id.ToString()).ToArray()) + ")",
                    NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }
            return archivo;
        }

        public List<BusquedaTransferenciaResultado> BuscarTransferencias(BusquedaTransferencia parametros)
        {
            // StrWhere is the caller's HQL filter over alias c; the dates go in as parameters.
            IList cheques = _DAO.FindObjectsByQuery(
                "from Cheque c where c.FechaCancelacion is null " + (parametros.StrWhere ?? string.Empty), 1);
            return cheques.Cast<Cheque>()
                          .Where(c => (!parametros.FechaInicio.HasValue || c.FechaEmision.Date >= parametros.FechaInicio.Value.Date)
                                      && (!parametros.FechaFin.HasValue || c.FechaEmision.Date <= parametros.FechaFin.Value.Date)
                                      && (parametros.TipoPago == 0 || c.TipoPago.Id == parametros.TipoPago))
                          .Select(c => new BusquedaTransferenciaResultado
                          {
                              Id = c.Id,
                              Importe = c.Abonar,
                              Moneda = c.Moneda == null ? string.Empty : c.Moneda.Nombre,
                              Beneficiario = c.Beneficiario,
                              FechaEmision = c.FechaEmision,
                              Fecha = c.FechaEmision,
                              IdEmpresa = c.Empresa.Id,
                              IdSucursal = c.Sucursal.Id,
                              EmpresaNombre = c.Empresa.Nombre
                          }).ToList();
        }

        public DocumentoVentaCompra ObtenerDocumentosPorIdCheque(long idCheque)
        {
            return (DocumentoVentaCompra)_DAO.FindObjectByQuery("from DocumentoVentaCompra d where d.Cheque.Id = :idCheque",
                                                                 new string[] { "idCheque" }, new object[] { idCheque });
        }

        public void EliminarDocumentoVentaCompra(int idDetalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDocumentoVentaCompra serviciosDocumentoVentaCompra = (IServiciosDocumentoVentaCompra)ctx.GetObject("ServiciosDocumentoVentaCompra");
            serviciosDocumentoVentaCompra.EliminarDocumentoVentaCompra(idDetalle);
        }

        public void GuardarActualizarDocumentoVentaCompra(long idCheque, string comentario, int idUsuario, PostedFile doc, int idDocumento)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDocumentoVentaCompra serviciosDocumentoVentaCompra = (IServiciosDocumentoVentaCompra)ctx.GetObject("ServiciosDocumentoVentaCompra");
            // Same layout as ServiciosActivoFijo.GuardarActualizarDocumentoVentaCompra, under "Cheques".
            string rutaArchivos = "Archivos\\" + sm.idBaseDatos + "\\Cheques\\" + idCheque + "\\";
            string carpetaDestino = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + rutaArchivos);
            if (!Directory.Exists(carpetaDestino))
            {
                Directory.CreateDirectory(carpetaDestino);
            }
            // GetFileName strips any directory part of the uploaded name before it is joined to
            // the folder.
            string nombreArchivo = Path.GetFileName(doc.FileName);
            string rutaDestino = Path.GetFullPath(Path.Combine(carpetaDestino, nombreArchivo ?? string.Empty));
            // A file name that is empty, is "." or "..", or resolves outside the cheque's folder
            // is rejected before anything is written.
            if (string.IsNullOrEmpty(nombreArchivo) || nombreArchivo == "." || nombreArchivo == ".."
                || !rutaDestino.StartsWith(carpetaDestino, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("El nombre del archivo no es válido.", "doc");
            }
            // A file with the same name in the cheque's folder is overwritten.
            doc.SaveAs(rutaDestino);
            DocumentoVentaCompraDetalle detalle = new DocumentoVentaCompraDetalle
            {
                Cabecera = null,
                Comentario = comentario,
                DocumentoNombre = nombreArchivo,
                Fecha = DateTime.Now,
                RutaDocumento = rutaArchivos,
                Usuario = new UsuarioDTO { Id = idUsuario }
            };
            // An idDocumento of 0 creates a new header for the cheque. Any other value only
            // selects the append path, and the header is then looked up by cheque id, not by
            // idDocumento.
            if (idDocumento == 0)
            {
                DocumentoVentaCompra cabecera = new DocumentoVentaCompra();
                detalle.Cabecera = cabecera;
                cabecera.Cheque = new Cheque { Id = idCheque };
                cabecera.Detalle = new List<DocumentoVentaCompraDetalle> { detalle };
                serviciosDocumentoVentaCompra.Save(cabecera);
            }
            else
            {
                DocumentoVentaCompra cabecera = ObtenerDocumentosPorIdCheque(idCheque);
                detalle.Cabecera = cabecera;
                // When the cheque has no header yet, ObtenerDocumentosPorIdCheque's result is
                // dereferenced as it stands here.
                cabecera.Detalle.Add(detalle);
                serviciosDocumentoVentaCompra.Update(cabecera);
            }
        }

        /// <summary>
        /// Removes the payables movement lines written for the cheque (tblMovimientosCXPDetalle.idCheque),
        /// so AplicarMovimientosCXPTesoreria can write them again.
        /// </summary>
        private void EliminarMovimientoCXP(long idCheque)
        {
            Ejecutar("delete tblMovimientosCXPDetalle where idCheque = @idCheque", new SqlParameter("@idCheque", idCheque));
        }

        /// <summary>
        /// Removes the treasury movement lines written for the cheque (tblMovimientosTesoreriaDetalle.idCheque).
        /// </summary>
        private void EliminarMovimientoTesoreria(long idCheque)
        {
            Ejecutar("delete tblMovimientosTesoreriaDetalle where idCheque = @idCheque", new SqlParameter("@idCheque", idCheque));
        }

        /// <summary>
        /// Null or empty is read as false; otherwise "true"/"false" in any case (as TesoreriaController.StringToBool).
        /// </summary>
        private bool StringToBool(string texto)
        {
            // Convert.ToBoolean already accepts "TRUE"/"FALSE" in any case. Other text, such as
            // "1" or "yes", throws FormatException.
            return Convert.ToBoolean(!string.IsNullOrEmpty(texto) ? texto.ToUpper() : "FALSE");
        }

        private void Ejecutar(string sql, params SqlParameter[] parametros)
        {
            // This runs on the current transaction, so the change commits or rolls back with it.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            using (SqlCommand cmd = new SqlCommand(sql, tran.Connection, tran))
            {
                cmd.Parameters.AddRange(parametros);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query with its values as parameters on the current transaction.
        /// </summary>
        private DataTable Consultar(string sql, params SqlParameter[] parametros)
        {
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            using (SqlCommand cmd = new SqlCommand(sql, tran.Connection, tran))
            {
                cmd.Parameters.AddRange(parametros);
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // The adapter runs the command with its transaction and buffers every row in
                    // memory before returning.
                    da.Fill(dt);
                }
                return dt;
            }
        }
    }
}
