/*
 * Handles account-receivable movements (MovimientoCXC) and reports on them. Saving and updating
 * send the header to the DAO, link each detail back to its header and then write an audit entry
 * (Bitacora). Another method finds the day's poliza for CXC or CXP, or builds a new one by
 * reflection, and picks its folio from automatic numbering or from a manual number, depending on a
 * global setting. The report methods give monthly totals for a year, the balance carried in before
 * a year, and the detail lines of one month for a client, consignee or supplier. Every
 * collaborating service is fetched by name from the Spring application context on each call, and
 * raw SQL runs on the current NHibernate transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Enumeraciones;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using System.Reflection;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Data access for MovimientoCXC, used for save, update, the day's poliza lookup and the
        /// detail report query; being readonly it can only be assigned at declaration or in a
        /// constructor.
        /// </summary>
        private readonly IMovimientoCXCDAO _DAO;
        #region Grabar movimiento
        /// <summary>
        /// Stamps Hora with the current time and takes Mes and Anio from Fecha, not from the save
        /// time, so a movement dated in March is filed under month 3 of Fecha's year; then saves,
        /// links the details and writes an Alta audit entry.
        /// </summary>
        public MovimientoCXC SaveSL(MovimientoCXC objMovCXC)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosAcumuladoCXC servAcumCXC = (IServiciosAcumuladoCXC)contexto.GetObject("ServiciosAcumuladoCXC");
            IServiciosTipoComprobanteVenta servTipoComp = (IServiciosTipoComprobanteVenta)contexto.GetObject("ServiciosTipoComprobanteVenta");
            objMovCXC.Hora = DateTime.Now;
            objMovCXC.Mes = objMovCXC.Fecha.Month;
            objMovCXC.Anio = objMovCXC.Fecha.Year;
            _DAO.Save(objMovCXC);

            // Points each detail back to this header object; the loop runs after _DAO.Save.
            for (int i = 0; i < objMovCXC.MovimientosCXCDetalles.Count; i++)
            {
                objMovCXC.MovimientosCXCDetalles[i].MovimientoCXC = objMovCXC;
            }

            var mensajeBitacora = String.Empty;
            if (objMovCXC != null)
            {
                IServiciosBitacora servBtc = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");
                var msgText = string.Empty;
                // The date goes through a string round trip and is written as day/abbreviated
                // month/year in upper case, so the month abbreviation follows the current culture.
                msgText = "Se Guardo el comprobante: " + objMovCXC.TipoPoliza.Clave + ", con Numero: " + objMovCXC.Clave + ", con fecha :" + DateTime.Parse(objMovCXC.Fecha.ToString()).ToString("dd/MMM/yyyy").ToUpper();
                // Empresa and sucursal ids come from the movement; the names and user come from
                // sm, and int.Parse throws if the user id text is not an integer.
                var btc = new Bitacora
                {
                    Catalogo = "MovimientoCXC",
                    Fecha = DateTime.Now,
                    Descripcion = msgText,
                    IdEmpresa = objMovCXC.Empresa.Id,
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = objMovCXC.Sucursal.Id,
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Alta
                };
                // The audit record is written with the connection string read from sm.
                servBtc.GrabarBitacora(btc, sm.cadenaConexion.ToString(), true);
            }
            return objMovCXC;
        }
        #endregion
        
        #region Modificar movimiento
        /// <summary>
        /// Same flow as SaveSL but calls Update and leaves Mes and Anio as received, so a changed
        /// Fecha does not move the movement to another period here; the audit entry is a Cambio.
        /// </summary>
        public MovimientoCXC UpdateSL(MovimientoCXC objMovCXC)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosAcumuladoCXC servAcumCXC = (IServiciosAcumuladoCXC)contexto.GetObject("ServiciosAcumuladoCXC");
            IServiciosTipoComprobanteVenta servTipoComp = (IServiciosTipoComprobanteVenta)contexto.GetObject("ServiciosTipoComprobanteVenta");
            objMovCXC.Hora = DateTime.Now;
            _DAO.Update(objMovCXC);

            for (int i = 0; i < objMovCXC.MovimientosCXCDetalles.Count; i++)
            {
                objMovCXC.MovimientosCXCDetalles[i].MovimientoCXC = objMovCXC;
            }

            var mensajeBitacora = string.Empty;
            if (objMovCXC != null)
            {
                IServiciosBitacora servBtc = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");
                IServiciosTipoPoliza servTipoPoliza = (IServiciosTipoPoliza)contexto.GetObject("ServiciosTipoPoliza");

                var msgText = string.Empty;
                // Looks up the TipoPoliza by id to get its Clave, so the incoming object only
                // needs TipoPoliza.Id set, unlike SaveSL, which reads the Clave straight from the
                // object.
                msgText = "Se Actualizo el Tipo Poliza: " + servTipoPoliza.FindById(objMovCXC.TipoPoliza.Id).Clave + ", con Numero: " + objMovCXC.Clave + ", con fecha :" + DateTime.Parse(objMovCXC.Fecha.ToString()).ToString("dd/MMM/yyyy").ToUpper();
                var btc = new Bitacora
                {
                    Catalogo = "MovimientoCXC",
                    Fecha = DateTime.Now,
                    Descripcion = msgText,
                    IdEmpresa = objMovCXC.Empresa.Id,
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = objMovCXC.Sucursal.Id,
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Cambio
                };
                servBtc.GrabarBitacora(btc, sm.cadenaConexion.ToString(), true);
            }

            return objMovCXC;
        }
        #endregion

        /// <summary>
        /// Returns the smallest Id of the movements on the given day for the poliza type, empresa
        /// and sucursal, or 0 when there are none (isnull). Style 112 turns the date into yyyyMMdd,
        /// so "between X and X" matches the whole day whatever the time is. The (int) cast needs
        /// the scalar to come back as an int.
        /// </summary>
        public int ObtenerIdPolizaDelDia(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            var servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            return (int)servBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()),
                String.Format("select isnull(min(mov.Id),0) from tblMovimientosCXC mov with(nolock) inner join tblTiposPolizas tp with(nolock) on tp.id = mov.idTipoPoliza where convert(varchar,mov.Fecha,112) between '{0}' and '{0}' and tp.Id = {1} and mov.idEmpresa = {2} and mov.idSucursal = {3}",
                fecha.ToString("yyyyMMdd"), idTipoPoliza, idEmp, idSuc));
        }

        #region Tipo 1 CXC | 2 CXP
        /// <summary>
        /// Returns the day's poliza as an object because it can be a MovimientoCXC (tipo 1) or a
        /// MovimientoCXP (any other tipo). An existing one comes from the DAO; otherwise a new
        /// unsaved entity is built and given a folio. Nothing is saved here.
        /// </summary>
        public object ObtenerPolizaDelDia(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc, int tipo)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
    
            var servConfiguracion = contexto.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            var servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var manual = false;
            var table = "";
            var clave = 0;
            // Selects the table suffix passed to the DAO: 1 gives "CXC", and every other value
            // gives "CXP".
            if (tipo == 1)
            {
                table = "CXC";
            }
            else
            {
                table = "CXP";
            }
            object objMC = null;

            objMC = _DAO.ObtenerMovimientoPolizaDia(table, fecha.ToString("yyyyMMdd"), idTipoPoliza, idEmp, idSuc);
         
            // The manual-numbering flag is read per empresa and sucursal from the global
            // configuration setting DiversosComprasNumeroPolizaManual. This setting is used for
            // both the CXC and the CXP branches.
            var manualPolizas = servConfiguracion.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasNumeroPolizaManual", idEmp, idSuc });
            // A missing setting or the text "undefined" means automatic numbering; any other text
            // goes to Boolean.Parse, which accepts true/false in any letter case and throws on
            // anything else.
            if (manualPolizas == null)
            {
                manual = false;
            }
            else if (manualPolizas.Valor == "undefined")
            {
                manual = false;
            }
            else
            {
                manual = Boolean.Parse(manualPolizas.Valor);
            }
            // No poliza exists for the day, so a new one is built. Reflection is used because
            // objMC is typed as object and the two entity types share property names.
            if (objMC == null)
            {

                if (tipo == 1)
                {
                    objMC = new MovimientoCXC();
                    // Starts with an empty detail list so callers can add lines without a null
                    // check.
                    objMC.GetType().GetProperty("MovimientosCXCDetalles").SetValue(objMC, new List<MovimientoCXCDetalle>(), null);
                }
                else
                {
                    objMC = new MovimientoCXP();
                    objMC.GetType().GetProperty("MovimientosCXPDetalles").SetValue(objMC, new List<MovimientoCXPDetalle>(), null);
                }
                objMC.GetType().GetProperty("TipoPoliza").SetValue(objMC, new TipoPoliza(), null);
                // Creates the TipoPoliza reference and sets only its Id on that nested instance;
                // the same pattern follows for Empresa and Sucursal.
                objMC.GetType().GetProperty("TipoPoliza").GetValue(objMC, null).GetType().GetProperty("Id").SetValue(objMC.GetType().GetProperty("TipoPoliza").GetValue(objMC, null), idTipoPoliza, null);

                objMC.GetType().GetProperty("Empresa").SetValue(objMC, new EmpresaDTO(), null);
                objMC.GetType().GetProperty("Empresa").GetValue(objMC, null).GetType().GetProperty("Id").SetValue(objMC.GetType().GetProperty("Empresa").GetValue(objMC, null), idEmp, null);

                objMC.GetType().GetProperty("Sucursal").SetValue(objMC, new SucursalDTO(), null);
                objMC.GetType().GetProperty("Sucursal").GetValue(objMC, null).GetType().GetProperty("Id").SetValue(objMC.GetType().GetProperty("Sucursal").GetValue(objMC, null), idSuc, null);

                objMC.GetType().GetProperty("Fecha").SetValue(objMC, fecha, null);
                // Hora takes the passed fecha, including its time part, not the current time.
                objMC.GetType().GetProperty("Hora").SetValue(objMC, fecha, null);
                objMC.GetType().GetProperty("Mes").SetValue(objMC, fecha.Month, null);
                objMC.GetType().GetProperty("Anio").SetValue(objMC, fecha.Year, null);
                // Only an entity whose Id is still 0 gets a folio.
                if ((int)objMC.GetType().GetProperty("Id").GetValue(objMC, null) == 0)
                {
                    if (!manual)
                    {
                        // Automatic numbering takes the next folio for the poliza type, empresa,
                        // sucursal and date.
                        clave = ObtenerNuevoFolioTipoPoliza(idTipoPoliza, 1, idEmp, idSuc, fecha);
                    }
                    else
                    {
                        // In manual mode a manual number of 0 falls back to automatic numbering,
                        // so the new poliza always ends up with a folio from one of the two
                        // sources.
                        clave = ObtenerNumeroPolizaManual(fecha);
                        if (clave == 0)
                        {
                            clave = ObtenerNuevoFolioTipoPoliza(idTipoPoliza, 1, idEmp, idSuc, fecha);
                        }
                    }
                    objMC.GetType().GetProperty("Clave").SetValue(objMC, clave, null);
                }
            }
            else
            {
                // For an existing poliza, the stored Clave is replaced only in manual mode and
                // only with a nonzero manual number; in automatic mode it is returned unchanged.
                if (manual)
                {
                    clave = ObtenerNumeroPolizaManual(fecha);
                    if (clave !=0)
                    {
                        objMC.GetType().GetProperty("Clave").SetValue(objMC, clave, null);
                    }
                }
            }


            return objMC;
        }
        #endregion

        #region Reportes

        /// <summary>
        /// Builds twelve rows, January to December of fechaCorte's year. January's opening balance
        /// comes from ObtenerSaldoPorMes for month 1, and each later month opens with the previous
        /// month's closing balance. Cargos and abonos for each month come from
        /// ObtenerSaldoPorMovimientosMes.
        /// </summary>
        public IList<AcumuladoMensualCXC> ObtenerTotalesMensuales(int idEmp, int idSuc, int idCliente, int idCuenta, DateTime fechaCorte, int tipo, bool consolidado = false, int idConsignado = 0, bool notasCreditoNegativas = false, bool consolidadoSucursales = false)
        {
            IList<AcumuladoMensualCXC> listaMovPorAnio = new List<AcumuladoMensualCXC>();
            var mes = fechaCorte.Month;
            var anio = fechaCorte.Year;
            var saldoAnterior = decimal.Zero;
            for (int i = 1; i < 13; i++)
            {
                if (i == 1)
                {
                    saldoAnterior = ObtenerSaldoPorMes(idCliente, idEmp, idSuc, idCuenta, 1, anio, true, tipo, consolidado, false, idConsignado, consolidadoSucursales);
                }
                var cargos = ObtenerSaldoPorMovimientosMes(idCliente, idEmp, idSuc, idCuenta, i, anio, enumTipoMovimiento.Cargos, tipo, consolidado, idConsignado, notasCreditoNegativas, consolidadoSucursales);
                var abonos = ObtenerSaldoPorMovimientosMes(idCliente, idEmp, idSuc, idCuenta, i, anio, enumTipoMovimiento.Abonos, tipo, consolidado, idConsignado, notasCreditoNegativas, consolidadoSucursales);

                listaMovPorAnio.Add(new AcumuladoMensualCXC
                {
                    NombreMes = Tools.ObtenerMesNombre(i, false),
                    SaldoAnterior = saldoAnterior,
                    Cargos = cargos,
                    Abonos = abonos,
                    SaldoActual = tipo == 2 ? saldoAnterior - cargos + abonos : saldoAnterior + cargos - abonos
                });

                // Repeats the SaldoActual formula so the next month starts from it; the two
                // expressions must stay identical or the carried balance drifts from the reported
                // one.
                saldoAnterior = tipo == 2 ? saldoAnterior - cargos + abonos : saldoAnterior + cargos - abonos;
            }

            return listaMovPorAnio;
        }

        /// <summary>
        /// Returns the client's balance before the year: the sum of ImporteCargo minus the sum of
        /// the adjusted abonos, taken over detail lines whose movement is dated before January 1 of
        /// anio. The result is 0 when there are no rows, and the (decimal) cast needs a decimal
        /// scalar.
        /// </summary>
        public decimal ObtenerSaldoAnteriorMovimientosCXC(int idEmp, int idSuc, int idCliente, int idCuenta, int anio, bool chkSaldoEmpSuc, bool chkNotasCredito, bool chkSaldoSuc, int idConsignado = 0)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            var servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            decimal saldoAnterior = 0;
            // Builds the cut as the year followed by 0101, matching style 112 so the dates compare
            // correctly as strings.
            string fechaCorte = string.Format("{0}0101", anio);
            var idCons = " and det.idConsignado = " + idConsignado;
            // Scope: chkSaldoEmpSuc drops the empresa and sucursal filters; otherwise chkSaldoSuc
            // keeps only the empresa filter, and if neither is set both filters apply. idCuenta 0
            // means every account, and idConsignado above 0 adds a filter on det.idConsignado.
            string sql = " select isnull(( isnull((select sum(det.ImporteCargo) from tblMovimientosCXCDetalle det " +
                " inner join tblMovimientosCXC as mov on det.idMovimientoCXC = mov.id " +
                " inner join tblEmpresas as e on e.id = mov.idEmpresa " +
                " inner join tblSucursales as s on s.id = mov.idSucursal " +
                " inner join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc " +
                " left join tblClientes as c on c.id = det.idCliente " +
                " where ((convert(varchar,coalesce(det.FechaCancelacion,mov.Fecha),112) < '" + fechaCorte + "') or convert(varchar,mov.Fecha,112) < '" + fechaCorte + "') " +
                " and convert(varchar,mov.Fecha,112) < '" + fechaCorte + "' " + (chkSaldoEmpSuc ? "" : (!chkSaldoSuc ? " and  ( e.id = " + idEmp + " ) and ( s.id =" + idSuc + " )" : "and  ( e.id = " + idEmp + " )"))
                + " and c.id = " + idCliente + (idCuenta == 0 ? " " : " and ( CXC.id = " + idCuenta + " ) ") + (idConsignado > 0 ? idCons : "") +
                " ),0))-" +

                "(  isnull((select sum(det.importeAbono +  (case when (isnull(det.diferencia,0)+det.importeAbono)>det.importeFactura then isnull(det.diferencia,0) *-1 else isnull(det.diferencia,0) end)) " +
                "from tblMovimientosCXCDetalle det " +
                " inner join tblMovimientosCXC as mov on det.idMovimientoCXC = mov.id " +
                " inner join tblEmpresas as e on e.id = mov.idEmpresa" +
                " inner join tblSucursales as s on s.id = mov.idSucursal" +
                " inner join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc" +
                " left join tblClientes as c on c.id = det.idCliente" +
                " where ((convert(varchar,coalesce(det.FechaCancelacion,mov.Fecha),112) < '" + fechaCorte + "') or convert(varchar,mov.Fecha,112) < '" + fechaCorte + "') " +
                " and convert(varchar,mov.Fecha,112) < '" + fechaCorte + "' " + (chkSaldoEmpSuc ? "" : (!chkSaldoSuc ? " and  ( e.id = " + idEmp + " ) and ( s.id =" + idSuc + " )" : "and  ( e.id = " + idEmp + " )"))
                + " and c.id = " + idCliente + (idCuenta == 0 ? " " : " and ( CXC.id = " + idCuenta + " ) ") + (idConsignado > 0 ? idCons : "") +
                " ),0)),0)";

            saldoAnterior = (decimal)servBaseDatos.ExecuteScalar(tran, sql);
            return saldoAnterior;
        }

        /// <summary>
        /// Returns the detail lines of one month for a client or consignee (tipo 1) or for a
        /// supplier (any other tipo). The query uses entity property paths through the DAO, and
        /// rows come back ordered by movement date.
        /// </summary>
        public IList<Auxiliar> ObtenerMovimientosCXCPorAnioMes(int idEmp, int idSuc, int idCliente, int idCuenta, int anio, int mes, int tipo, bool consolidar, bool chkNotasCredito = false, int idConsignado = 0, bool chkSaldoSuc = false)
        {
            IList<Auxiliar> listaBalance = new List<Auxiliar>();
            string fechaCorteInicial = string.Format("{0}{1}01", anio, mes.ToString("00"));
            // Gives the month's first and last day as yyyyMMdd; for mes 2 in a leap year the last
            // day is 29.
            string fechaCorteFinal = string.Format("{0}{1}{2}", anio, mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));
            var fechaFacturaProv = "";
            var tabla = "";
            var activex = "";
            if (tipo == 1)
            {
                if (idConsignado == 0)
                {
                    activex = "Cliente"; //Se obtienen los movimientos por cobrar
                }
                else
                {
                    activex = "Consignado";
                    // For a consignee the consignee id replaces idCliente and the filter runs on
                    // det.Consignado.
                    idCliente = idConsignado;
                }
                tabla = "CXC";
            }
            else
            {
                activex = "Proveedor"; //Se obtienen los movimientos por pagar
                tabla = "CXP";
                fechaFacturaProv = ", det.FacturaProveedor";
            }
            // Column layout: 0-17 are shared (14 is det.Id, 16 the poliza type clave, 17 the
            // movement clave). For CXC, 18-20 are Diferencia, ImporteFactura and FolioPago, 21 is
            // the concept type clave and 22 is FechaCancelacion, making 23 columns. For CXP, 18 is
            // FacturaProveedor and 19 is FechaCancelacion, making 20.
            string sql = "select det." + tabla + ".Clave, det." + tabla + ".Nombre, det.ConceptoCargoAbono" + tabla + ".Clave, det.ConceptoCargoAbono" + tabla + ".Nombre, det.Movimiento" + tabla + ".Fecha, " +
                "det.DocuSerie, det.DocuNumero, det.DocuAfectaSerie, det.DocuAfectaNumero, det.FechaVencimiento, det.CargoAbono, det.ImportePagar, det.FormaPago, det.MovimientoAutomatico, det.Id, det.ConceptoCargoAbono" + tabla + ".NombreCorto, " +
                "det.Movimiento" + tabla + ".TipoPoliza.Clave, det.Movimiento" + tabla + ".Clave " + (tipo == 1 ? ", det.Diferencia, det.ImporteFactura, det.FolioPago " : "") + fechaFacturaProv + (tabla == "CXC" ? " , det.ConceptoCargoAbono" + tabla + ".Tipo.Clave" : "") + ",det.FechaCancelacion " +
                "from Movimiento" + tabla + "Detalle det " +
                "where det." + activex + ".Id = " + idCliente + " and ((convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tabla + ".Fecha),112) between '" + fechaCorteInicial + "' and '" + fechaCorteFinal + "') or convert(varchar,det.Movimiento" + tabla + ".Fecha,112) between '" + fechaCorteInicial + "' and '" + fechaCorteFinal + "') " +
                (consolidar ? "" : (!chkSaldoSuc ? "and det.Movimiento" + tabla + ".Empresa.Id = " + idEmp + " and det.Movimiento" + tabla + ".Sucursal.Id = " + idSuc + "" : "and det.Movimiento" + tabla + ".Empresa.Id = " + idEmp + "")) +
                (idCuenta != 0 ? " and det." + tabla + ".Id = " + idCuenta : "") +
                " order by det.Movimiento" + tabla + ".Fecha asc";
            // The query results are cast to an ArrayList, and each element is read as an object[]
            // in the column order of the select.
            var lista = (ArrayList)_DAO.FindObjectsByQuery(sql, 1);
            for (int i = 0; i < lista.Count; i++)
            {
                var aux = new Auxiliar();
                aux.Id = i;
                aux.IdMovimientoDetalle = Int64.Parse((((object[])(lista[i]))[14]).ToString());
                aux.ClaveCuenta = ((object[])(lista[i]))[0].ToString();
                aux.NombreCuenta = ((object[])(lista[i]))[1].ToString();
                aux.Cuenta = aux.ClaveCuenta + " " + aux.NombreCuenta;
                if (tabla == "CXP")
                {
                    aux.EsCXP = true;
                }
                else
                {
                    aux.EsCXP = false;
                }

                aux.ClaveConcepto = ((object[])(lista[i]))[2].ToString();
                aux.NombreConcepto = ((object[])(lista[i]))[3].ToString();
                aux.Concepto = aux.ClaveConcepto + " " + aux.NombreConcepto;
                aux.FechaEmision = (DateTime)((object[])(lista[i]))[4];
                // The serie may be null and becomes empty text; the number column is converted
                // directly, so it must not be null.
                aux.SerieFolio = (((object[])(lista[i]))[5] == null ? "" : ((object[])(lista[i]))[5].ToString()) + ((object[])(lista[i]))[6].ToString();
                aux.SerieFolioAfecta = (((object[])(lista[i]))[7] == null ? "" : ((object[])(lista[i]))[7].ToString()) + (((object[])(lista[i]))[8] != null ? ((object[])(lista[i]))[8].ToString() : "");
                aux.FechaVencimiento = (DateTime)((object[])(lista[i]))[9];
                aux.CargoAbono = ((object[])(lista[i]))[10].ToString();
                aux.ImporteMovimiento = (((object[])(lista[i]))[11] == null ? 0 : decimal.Parse(((object[])(lista[i]))[11].ToString()));
                aux.Referencia = (((object[])(lista[i]))[12] != null ? ((object[])(lista[i]))[12].ToString() : "");
                // A true MovimientoAutomatico is shown as "*"; false or null give empty text.
                aux.Automatico = (((object[])(lista[i]))[13] == null ? "" : (bool)((object[])(lista[i]))[13] == true ? "*" : "");

                if (!String.IsNullOrEmpty(aux.SerieFolioAfecta))
                {
                    // An affected folio of exactly "0" is shown as empty.
                    if (aux.SerieFolioAfecta == "0")
                    {
                        aux.SerieFolioAfecta = String.Empty;
                    }
                }

                if (String.IsNullOrEmpty(aux.Referencia))
                {
                    aux.Referencia = "";
                }

                aux.Poliza = string.Format("{0} {1}", ((object[])(lista[i]))[16].ToString(), ((object[])(lista[i]))[17].ToString());

                if (tipo == 2)
                {
                    if (((object[])(lista[i]))[18] != null)
                        aux.FacturaProveedor = ((object[])(lista[i]))[18].ToString();
                }

                // Picks FechaCancelacion's column by row shape: 22 for CXC, 19 for a 20-column CXP
                // row, otherwise 20.
                if ((((object[])(lista[i]))[tipo == 1 ? 22 : (((object[])(lista[i])).Length == 20 ? 19 : 20)]) != null)
                {
                    aux.FechaCancelacion = (DateTime?)((object[])(lista[i]))[tipo == 1 ? 22 : (((object[])(lista[i])).Length == 20 ? 19 : 20)];
                }

                // Cargos keep their amount as ImporteCargo. Abonos take the emission date as due
                // date (except for CXP) and lose the automatic mark, and a cancelled "140" abono
                // whose cancellation falls in this month and year turns negative.
                if (aux.CargoAbono == "C")
                {
                    aux.ImporteCargo = aux.ImporteMovimiento;
                }
                else
                {
                    if (tipo != 2)
                        aux.FechaVencimiento = aux.FechaEmision;
                    aux.Automatico = "";
                    aux.ImporteAbono = aux.ImporteMovimiento;
                    if (aux.ClaveConcepto == "140" && aux.FechaCancelacion.HasValue)//Condicion para notas de credito cuando son canceladas
                    {
                        if (aux.FechaCancelacion.Value.Month == mes && aux.FechaCancelacion.Value.Year == anio)
                            aux.ImporteAbono = aux.ImporteAbono * -1;
                    }
                }


                #region Diferencia Cambiario Recibo Ingreso
                var difCambiario = decimal.Zero;
                var facturaConversion = decimal.Zero;
                if (tipo == 1)
                {
                    // Only the 23-column CXC shape is read here: difCambiario comes from column 19
                    // (ImporteFactura in the select) and facturaConversion from column 18
                    // (Diferencia).
                    if (((object[])(lista[i])).Length == 23)
                    {
                        if (((object[])(lista[i]))[19] != null)
                            difCambiario = decimal.Parse(((object[])(lista[i]))[19].ToString());

                        if (((object[])(lista[i]))[18] != null)
                            facturaConversion = decimal.Parse(((object[])(lista[i]))[18].ToString());

                    }

                    // A FolioPago, when present, replaces the "tipo clave" Poliza text.
                    if (((object[])(lista[i]))[20] != null)
                    {
                        aux.Poliza = ((object[])(lista[i]))[20].ToString();
                    }

                    // When column 19 is positive, column 18 is nonzero and column 19 exceeds the
                    // abono, column 18 is added to the abono. Example: abono 100, column 19 120,
                    // column 18 5 gives 105. ImporteMovimiento gets the same addition only while
                    // it still equals the abono.
                    if (((object[])(lista[i]))[19] != null)
                    {
                        if (difCambiario > decimal.Zero)
                        {
                            if (facturaConversion != decimal.Zero)
                            {
                                if (difCambiario > aux.ImporteAbono)
                                {
                                    if (aux.ImporteMovimiento == aux.ImporteAbono)
                                        aux.ImporteMovimiento = aux.ImporteMovimiento + facturaConversion;
                                    aux.ImporteAbono = aux.ImporteAbono + facturaConversion;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Notas de Credito
                // Turns a concept-type "140" line into a negative cargo. Column 21 exists only in
                // the CXC row shape, so this option needs tipo 1.
                if (chkNotasCredito)
                {
                    if (((object[])(lista[i]))[21].ToString() == "140")//Nota de Credito
                    {
                        aux.CargoAbono = "C";
                        aux.ImporteCargo = aux.ImporteAbono * -1;
                        aux.ImporteAbono = 0;
                        aux.ImporteMovimiento = aux.ImporteMovimiento * -1;
                    }
                }
                #endregion

                // Cargos are kept only when their emission month equals mes (the year is not
                // compared), so cargos matched only through a cancellation date in the range are
                // dropped; every abono is kept.
                if (aux.CargoAbono == "C")
                {
                    if (mes == aux.FechaEmision.Month)
                        listaBalance.Add(aux);
                }
                else
                {
                    listaBalance.Add(aux);
                }
            }
            var totalCar = listaBalance.Sum(p => p.ImporteCargo);
            var cancelaciones = new List<Auxiliar>();
            // Collects the positive cargos that were cancelled in the requested month and year.
            foreach (var bal in listaBalance)
            {
                if (bal.FechaCancelacion.HasValue)
                {
                    if (bal.ImporteCargo > 0)
                    {
                        if (bal.FechaCancelacion.Value.Year == anio && bal.FechaCancelacion.Value.Month == mes)
                        {
                            cancelaciones.Add(bal);
                        }
                    }
                }
            }
            // Returns the kept lines in query order; each Id is the row's position in the query
            // result, so dropped cargos leave gaps in the numbering.
            return listaBalance;
        }

        #endregion
    }
}
