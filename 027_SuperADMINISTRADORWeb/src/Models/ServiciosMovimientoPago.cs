using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System.Collections;
using System;
using System.Globalization;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosMovimientoPago (IServiciosMovimientoPago): its catalogue through MovimientoPagoDAO. ObtenerMovimientoPago, ObtenerMovimientosPagosCliente
    /// and ObtenerNumeroMovimientosPagosCliente for the payment capture screen (#26), with the deletion of a payment
    /// (EliminarMovimientoPago, EliminarMovimientoPagoYCancelar), the payments' print (ObtenerMovimientosReporte) and the
    /// audit of the lines whose receivables credit is missing (ObtenerPagosNoRelacionados, AplicarPagosNoRelacionados,
    /// ReprocesarPagosEnCartera, ObtenerPagosPendientesAplicarPantalla, AplicarPagosPendientesCartera). The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosMovimientoPago : ServiciosBarraBotones<MovimientoPago, long>, IServiciosMovimientoPago
    {
        private readonly IMovimientoPagoDAO _DAO;

        public ServiciosMovimientoPago(IMovimientoPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The receivables credits of the company's payments dated fechaPagos whose credit is missing or cancelled, made
        /// again on fechaCartera.
        /// </summary>
        public void ReprocesarPagosEnCartera(int idEmpresa, DateTime fechaPagos, DateTime fechaCartera)
        {
            GrabarAbonosFaltantes(System.Linq.Enumerable.Select(LineasSinAbono(0, idEmpresa, 0, fechaPagos.Date, fechaPagos.Date.AddDays(1)), f => (long)f[0]), fechaCartera);
        }

        public void GenerarMovimientoCancelacion(long idMovimiento)
        {
            throw new NotImplementedException("GenerarMovimientoCancelacion");
        }

        /// <summary>
        /// The payment's electronic receipt (its payment complement, a document of tblDocumentosVentasEmitidos) cancelled with
        /// the reason, the SAT's reason key and the substituting UUID, then the payment deleted; the id of the cancelled
        /// receipt, 0 when the payment had none.
        /// </summary>
        public long EliminarMovimientoPagoYCancelar(long idEliminar,string motivoCancelacion,bool generarAbonoRojo=false,int idSAT = 0, string folioSustitucion = "", bool esChequeDevuelto = false, string etiquetaChequeDevuelto= "")
        {
            MovimientoPago mp = FindById(idEliminar);
            if (mp == null)
                throw new VelleLioException("El pago no existe.", 0, "");
            long idRecibo = mp.IdReciboElectronico;
            if (idRecibo != 0)
            {
                IServiciosVenta sv = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
                sv.CancelarComprobante(idRecibo, DateTime.Today, (esChequeDevuelto ? etiquetaChequeDevuelto + " " : "") + motivoCancelacion,
                    mp.UsuarioElabora == null ? 0 : mp.UsuarioElabora.Id, "", 0, false, false, false, false, false, idSAT, folioSustitucion ?? "");
            }
            EliminarMovimientoPago(idEliminar, false, generarAbonoRojo);
            return idRecibo;
        }

        public void EliminarMovimientoPagoYCancelarComplemento(long idEliminar)
        {
            throw new NotImplementedException("EliminarMovimientoPagoYCancelarComplemento");
        }

        public void RegenerarPagos()
        {
            throw new NotImplementedException("RegenerarPagos");
        }

        /// <summary>
        /// The receivables credits of the payment lines ids (comma separated) made again, as the payment's save makes
        /// them, for those whose credit is missing (see ObtenerPagosNoRelacionados).
        /// </summary>
        public void AplicarPagosNoRelacionados(string ids)
        {
            var lineas = new List<long>();
            foreach (string id in (ids ?? "").Split(','))
                if (id.Trim() != "" && LineasSinAbono(long.Parse(id)).Count > 0)
                    lineas.Add(long.Parse(id));
            GrabarAbonosFaltantes(lineas, null);
        }

        /// <summary>The credits of those payment lines, on the payment's date or on fecha.</summary>
        private void GrabarAbonosFaltantes(IEnumerable<long> ids, DateTime? fecha)
        {
            ISession sesion = NHibernateHelper.Instance.GetSessionFrom(new SessionManager().currentDataBase);
            var lineas = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(ids, id => sesion.Get<MovimientoPagoDetalle>(id)));
            foreach (var pago in System.Linq.Enumerable.GroupBy(lineas, l => l.MovimientoPago))
                GrabarAbonosCXC(pago.Key, new SessionManager().currentDataBase, 1, fecha, System.Linq.Enumerable.ToList(pago));
        }

        /// <summary>
        /// The lines of the payments not cancelled that credit something and whose receivables credit is missing or
        /// cancelled (its movement was deleted or cancelled in the receivables): branch, payment date, document, customer
        /// and amount.
        /// </summary>
        public IList<MovimientoPagoDetalleNoAplicado> ObtenerPagosNoRelacionados()
        {
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(LineasSinAbono(0), f => new MovimientoPagoDetalleNoAplicado
            {
                Id = (long)f[0], NombreSucursal = (string)f[1] ?? "", Fecha = (DateTime)f[2], Serie = (string)f[3] ?? "", Folio = (long)f[4],
                NombreCliente = (string)f[5] ?? "", Importe = (decimal)f[6]
            }));
        }

        /// <summary>
        /// Those lines (see ObtenerPagosNoRelacionados): of one line when idLinea is given, of the company and branch (0:
        /// all) when given, of the payments dated from desde to before hasta; id, branch, date, series, folio, customer,
        /// credit, payment id, advance payment, shortfall, balance.
        /// </summary>
        private IList<object[]> LineasSinAbono(long idLinea, int idEmpresa = 0, int idSucursal = 0, DateTime? desde = null, DateTime? hasta = null)
        {
            var lineas = new List<object[]>();
            foreach (object[] f in NHibernateHelper.Instance.GetSessionFrom(new SessionManager().currentDataBase).CreateQuery("select det.Id, suc.Nombre, mp.Fecha, det.Serie, det.Folio, cli.Nombre, det.Abono,"
                + " mp.Id, det.AplicaParaPagoAnticipado, det.AplicaDiferenciaFaltante, det.Saldo from MovimientoPagoDetalle det join det.MovimientoPago mp left join det.Sucursal suc left join mp.Cliente cli"
                + " where mp.EsCancelacion = 0 and det.Abono <> 0 and (:id = 0 or det.Id = :id) and (:emp = 0 or mp.Empresa.Id = :emp) and (:suc = 0 or mp.Sucursal.Id = :suc)"
                + " and mp.Fecha >= :desde and mp.Fecha < :hasta and not exists (select c.Id from MovimientoCXCDetalle c where c.Id = det.IdMovimientoCXCDetalle and c.FechaCancelacion is null)"
                + " order by mp.Fecha, mp.Folio, det.Id").SetInt64("id", idLinea).SetInt32("emp", idEmpresa).SetInt32("suc", idSucursal)
                .SetDateTime("desde", desde ?? new DateTime(1900, 1, 1)).SetDateTime("hasta", hasta ?? new DateTime(2100, 1, 1)).List())
                lineas.Add(f);
            return lineas;
        }

        /// <summary>The names of the columns of the payments' verifiers' HQL (CuentasPorCobrarController
        /// GuardarParametrosPagosAplicados, GuardarParametrosPagosNoAplicados), in their order, and the two the
        /// controllers compute, as their reports read them.</summary>
        private static readonly string[] ColumnasVerificadorPagos = { "EmpresaClave", "SucursalClave", "EmpresaNombre", "SucursalNombre",
            "UsuarioElaboraClave", "UsuarioElaboraNombre", "UsuarioAplicoClave", "UsuarioAplicoNombre", "ClienteClave", "ClienteNombre", "Observaciones",
            "ConceptoClave", "ConceptoNombre", "MetodoClave", "MetodoNombre", "FolioPago", "FechaElabora", "ChequeraClave", "ChequeraNombre",
            "CuentaBancariaNombre", "FechaEmision", "Serie", "Folio", "Abono", "Saldo", "AplicaParaPagoAnticipado", "AplicaDiferenciaFaltante",
            "DiferenciaAjusteFaltante", "Columna28", "Columna29", "EsAnticipoOtroDia", "TipoCambio", "EsPreAplicacionPago", "AbonoCartera", "AbonoSinFaltante" };

        /// <summary>The rows of hql as objects with the verifier's column names.</summary>
        public IList<object> ObtenerVerificadorPagosAplicados(string hql)
        {
            return VelleLio.Base.Utils.Tools.GetDynamicObjects(_DAO.FindObjectsByQuery(hql, 1), ColumnasVerificadorPagos, "VerificadorPagos");
        }

        /// <summary>The credits of the company and branch's payments from fechaInicio to fechaFin (yyyyMMdd) that are
        /// still pending to apply to the portfolio (their credit is missing), made on each payment's date.</summary>
        public void AplicarPagosPendientesCartera(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
        {
            GrabarAbonosFaltantes(System.Linq.Enumerable.Select(PendientesAplicar(idEmpresa, idSucursal, fechaInicio, fechaFin), f => (long)f[0]), null);
        }

        /// <summary>Those payments' lines as the application screen lists them (AplicacionPagosPendientes).</summary>
        public IList<PagoPendienteAplicar> ObtenerPagosPendientesAplicarPantalla(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
        {
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(PendientesAplicar(idEmpresa, idSucursal, fechaInicio, fechaFin), f => new PagoPendienteAplicar
            {
                Serie = (string)f[3] ?? "", Folio = (long)f[4], SerieFolio = ((string)f[3] ?? "") + f[4], Cliente = (string)f[5] ?? "", ImportePago = (decimal)f[6],
                IdMovimientoPago = (long)f[7], AplicaParaPagoAnticipado = (bool)f[8], AplicaDiferenciaFaltante = (bool)f[9], Saldo = (decimal)f[10]
            }));
        }

        private IList<object[]> PendientesAplicar(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
        {
            return LineasSinAbono(0, idEmpresa, idSucursal, DateTime.ParseExact(fechaInicio, "yyyyMMdd", null), DateTime.ParseExact(fechaFin, "yyyyMMdd", null).AddDays(1));
        }

        public IList<object> ObtenerVerificadorPagosNoAplicados(string hql)
        {
            return ObtenerVerificadorPagosAplicados(hql);
        }

        public long ObtenerIdMovimientoPagoNotaCredito(long idNotaCredito)
        {
            throw new NotImplementedException("ObtenerIdMovimientoPagoNotaCredito");
        }

        /// <summary>
        /// Deletes the payment: refused (error 1) while it has an electronic receipt and validaComplemento asks; its credits
        /// in the receivables are deleted or, with generoAbonoRojo,
        /// kept and reversed by negative credits of today; the payment is kept in tblMovimientoPagoCXCEliminado.
        /// </summary>
        public void EliminarMovimientoPago(long idEliminar, bool validaComplemento = true, bool generoAbonoRojo=false)
        {
            MovimientoPago mp = FindById(idEliminar);
            if (mp == null)
                throw new VelleLioException("El pago no existe.", 0, "");
            if (validaComplemento && mp.IdReciboElectronico != 0)
                throw new VelleLioException("El pago tiene un Recibo Electrónico de Pago, debe cancelarse para eliminar el pago.", 1, "");
            SessionManager sm = new SessionManager();
            NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            ISession sesion = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase);
            if (generoAbonoRojo)
                GrabarAbonosCXC(mp, sm.currentDataBase, -1, DateTime.Today);
            else
                foreach (MovimientoPagoDetalle det in mp.Detalle)
                    if (det.IdMovimientoCXCDetalle.HasValue && det.IdMovimientoCXCDetalle != 0)
                        _DAO.EliminarMovimientoCXCRelacionado(det.IdMovimientoCXCDetalle.Value);
            sesion.Save(new MovimientoPagoCXCEliminado
            {
                Empresa = mp.Empresa,
                Cliente = sesion.Load<ClienteDTO>(mp.Cliente.Id),
                FechaPago = mp.Fecha,
                FolioPago = mp.Folio,
                FormaPago = mp.Observaciones,
                Importe = mp.Abonado,
                UsuarioElaboro = mp.UsuarioElabora ?? sesion.Load<UsuarioDTO>(Convert.ToInt32(sm.idUsuario)),
                UsuarioElimino = sesion.Load<UsuarioDTO>(Convert.ToInt32(sm.idUsuario)),
                FechaElimina = DateTime.Now
            });
            Delete(mp);
        }

        public IList<MovimientoPago> ObtenerMovimientosPagosCliente(int idClient, int start, int limite,int idEmpresa,bool esCheque=false)
        {
            string hql = "from MovimientoPago m where m.Cliente.Id = " + idClient + (idEmpresa > 0 ? " and m.Empresa.Id = " + idEmpresa : "")
                + (esCheque ? " and m.Chequera is not null" : "") + " order by m.Fecha desc, m.Id desc";
            return _DAO.FindByQueryFiltered(hql, start, limite);
        }

        public int ObtenerNumeroMovimientosPagosCliente(int idClient)
        {
            return Convert.ToInt32(_DAO.FindObjectsByQuery("select count(m.Id) from MovimientoPago m where m.Cliente.Id = " + idClient)[0]);
        }

        /// <summary>
        /// The payment the capture screen sends (JSON): the customer and each line's credit checked as the screen checks them, the
        /// next folio, the date of its text form, the user's time and the lines joined to it.
        /// </summary>
        public MovimientoPago ObtenerMovimientoPago(string json, string currentDB, bool grabarCXC = true)
        {
            MovimientoPago mp = (MovimientoPago)JsonManager.ConvertJsonToObject(typeof(MovimientoPago), json);
            return ObtenerMovimientoPago(mp, currentDB, grabarCXC);
        }

        public MovimientoPago ObtenerMovimientoPago(MovimientoPago c, string currentDB)
        {
            return ObtenerMovimientoPago(c, currentDB, true);
        }

        private MovimientoPago ObtenerMovimientoPago(MovimientoPago c, string currentDB, bool grabarCXC)
        {
            if (c.Cliente == null || c.Cliente.Id == 0)
                throw new VelleLioException("Debe de indicar un Cliente.", 0, "");
            if (c.Detalle == null)
                c.Detalle = new List<MovimientoPagoDetalle>();
            foreach (MovimientoPagoDetalle det in c.Detalle)
            {
                if (!det.AplicaDiferenciaFaltante && !det.AplicaParaPagoAnticipado && det.Abono > det.SaldoAntesAbono)
                    throw new VelleLioException("El importe capturado es mayor al saldo, verifique.", 0, "");
                det.MovimientoPago = c;
            }
            if (!String.IsNullOrEmpty(c.FechaCadena))
                c.Fecha = DateTime.ParseExact(c.FechaCadena, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            if (c.Id == 0)
            {
                long? folio = NHibernateHelper.Instance.GetSessionFrom(currentDB).CreateQuery("select max(m.Folio) from MovimientoPago m").UniqueResult<long?>();
                c.Folio = folio.HasValue ? folio.Value + 1 : 1;
                c.FechaElabora = DateTime.Now;
                // With the configuration's NoAplicarPagosCartera the payment waits, not applied, for AplicacionPagosPendientes.
                ConfiguracionPago configuracion = ((IServiciosConfiguracionPago)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionPago")).ObtenerConfiguracionPagos();
                if (grabarCXC && (configuracion == null || !configuracion.NoAplicarPagosCartera))
                    GrabarAbonosCXC(c, currentDB);
            }
            return c;
        }

        /// <summary>
        /// Each line of the payment as a credit of the receivables in the day's movement of the first kind of policy (as
        /// ServiciosMovimientoCXC.GenerarAbonosComprobantesPorId makes it): the document it pays, the payment's concept,
        /// method and folio; the line keeps the credit's id. With signo -1 and a date, the credits that reverse them (a
        /// deleted payment's red credits). Of the given lines only, when given. Credits made mark the payment applied.
        /// </summary>
        private void GrabarAbonosCXC(MovimientoPago c, string currentDB, decimal signo = 1, DateTime? fecha = null, IList<MovimientoPagoDetalle> lineas = null)
        {
            DateTime dia = fecha ?? c.Fecha;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoCXC scxc = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            ISession sesion = NHibernateHelper.Instance.GetSessionFrom(currentDB);
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);
            int idTipoPoliza = Convert.ToInt32(sesion.CreateSQLQuery("select min(id) from tblTiposPolizas").UniqueResult());
            foreach (MovimientoPagoDetalle det in lineas ?? c.Detalle)
            {
                int idPolizaDia = scxc.ObtenerIdPolizaDelDia(dia, idTipoPoliza, det.Empresa.Id, det.Sucursal.Id);
                if (idPolizaDia == 0)
                {
                    int numero = scxc.BuscarNumeroPorTipoPoliza(det.Empresa.Id, det.Sucursal.Id, idTipoPoliza, dia) + 1;
                    sbd.InsertarCabeceraMovimientoCXC(det.Empresa.Id, det.Sucursal.Id, dia.Year, dia.Month, idTipoPoliza, numero, dia.ToString("yyyyMMdd"), trans);
                    idPolizaDia = scxc.ObtenerIdPolizaDelDia(dia, idTipoPoliza, det.Empresa.Id, det.Sucursal.Id);
                }
                MovimientoCXCDetalle abono = new MovimientoCXCDetalle
                {
                    MovimientoCXC = sesion.Load<MovimientoCXC>(idPolizaDia),
                    CXC = sesion.Load<CuentaDeCuentaPorCobrar>(det.Cuenta.Id),
                    Cliente = sesion.Load<ClienteDTO>(c.Cliente.Id),
                    Venta = det.IdVenta > 0 ? new VentaCXCDetalle { Id = det.IdVenta } : null,
                    ConceptoCargoAbonoCXC = c.Concepto == null || c.Concepto.Id == 0 ? null : sesion.Load<ConceptoCargoAbonoCuentaPorCobrar>(c.Concepto.Id),
                    Metodo = c.Metodo == null ? null : sesion.Load<MetodoPagoIngreso>(c.Metodo.Id),
                    Moneda = c.Moneda == null ? null : sesion.Load<Moneda>(c.Moneda.Id),
                    Usuario = c.UsuarioElabora == null ? null : sesion.Load<UsuarioDTO>(c.UsuarioElabora.Id),
                    IdEmpresa = det.Empresa.Id,
                    IdSucursal = det.Sucursal.Id,
                    CargoAbono = "A",
                    DocuSerie = "",
                    DocuNumero = c.Folio,
                    DocuAfectaSerie = (det.Serie ?? "").ToUpper(),
                    DocuAfectaNumero = det.Folio,
                    ImporteAbono = signo * det.Abono,
                    ImportePagar = signo * det.Abono,
                    FechaVencimiento = dia,
                    FechaDeposito = c.FechaDeposito,
                    FormaPago = c.Observaciones,
                    FolioPago = c.Folio.ToString(),
                    MovimientoAutomatico = true
                };
                sesion.Save(abono);
                det.IdMovimientoCXCDetalle = abono.Id;
            }
            // Its credits in the portfolio make the payment applied (the verifiers of payments applied and not applied).
            int idUsuario;
            if (signo > 0 && int.TryParse(new SessionManager().idUsuario, out idUsuario))
            {
                c.Aplicado = true;
                c.FechaAplicado = DateTime.Now;
                c.UsuarioAplicoCartera = sesion.Load<UsuarioDTO>(idUsuario);
            }
        }

        /// <summary>
        /// The rows of the payments' print (CuentasPorCobrarController.GuardarParametrosMovimientoPago): the HQL's columns
        /// in its order (company key, name, branch key, name, seller key, name, user key, name, customer key, name,
        /// account, payment folio, date, concept, series, document folio, observations, bank, method, amount, credit,
        /// balance, company id, exchange rate, currency, currency kind, balance before, issue date, deposit date,
        /// comments, bank name, amount to credit). With soloPesos the amounts of a foreign currency (kind E) are
        /// expressed in pesos at the line's exchange rate.
        /// </summary>
        public IList<MovimientoPagoReporte> ObtenerMovimientosReporte(string query, bool soloPesos)
        {
            var lista = new List<MovimientoPagoReporte>();
            foreach (object[] f in _DAO.FindObjectsByQuery(query, 1))
            {
                Func<int, decimal> num = i => f[i] == null ? 0 : Convert.ToDecimal(f[i]);
                Func<int, string> txt = i => f[i] == null ? "" : f[i].ToString();
                Func<int, DateTime> dia = i => f[i] == null ? DateTime.MinValue : (DateTime)f[i];
                decimal tc = num(23) == 0 ? 1 : num(23);
                decimal factor = soloPesos && txt(25) == "E" ? tc : 1;
                Func<int, decimal> imp = i => Math.Round(num(i) * factor, 2);
                lista.Add(new MovimientoPagoReporte
                {
                    EmpresaClave = (int)num(0), EmpresaNombre = txt(1), SucursalClave = (int)num(2), SucursalNombre = txt(3),
                    VendedorClave = (int)num(4), VendedorNombre = txt(5), UsuarioElaboraClave = (int)num(6), UsuarioElaboraNombre = txt(7),
                    ClienteClave = (int)num(8), ClienteNombre = txt(9), CuentaClave = (int)num(10), FolioPago = (long)num(11), folio = (long)num(11),
                    Fecha = dia(12), ConceptoNombre = txt(13), Serie = txt(14), Folio = (long)num(15), Observaciones = txt(16),
                    ChequeraAbreviacion = txt(17), MetodoAbreviacion = txt(18), Importe = imp(19), Abono = imp(20),
                    Saldo = imp(21), IdEmpresa = (int)num(22), TipoCambio = tc, Moneda = soloPesos ? "" : txt(24),
                    SaldoAntesAbono = imp(26), FechaEmision = dia(27), FechaDeposito = dia(28), Comentarios = txt(29),
                    BancoDestino = txt(30), Abonar = imp(31)
                });
            }
            return lista;
        }

        public int ObtenerIdcuentaTesoreria(int idBanco)
        {
            throw new NotImplementedException("ObtenerIdcuentaTesoreria");
        }
    }
}
