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
    /// (EliminarMovimientoPago, EliminarMovimientoPagoYCancelar). The other members read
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

        public void ReprocesarPagosEnCartera(int idEmpresa, DateTime fechaPagos, DateTime fechaCartera)
        {
            throw new NotImplementedException("ReprocesarPagosEnCartera");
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

        public void AplicarPagosNoRelacionados(string ids)
        {
            throw new NotImplementedException("AplicarPagosNoRelacionados");
        }

        public IList<MovimientoPagoDetalleNoAplicado> ObtenerPagosNoRelacionados()
        {
            throw new NotImplementedException("ObtenerPagosNoRelacionados");
        }

        public IList<object> ObtenerVerificadorPagosAplicados(string hql)
        {
            throw new NotImplementedException("ObtenerVerificadorPagosAplicados");
        }

        public void AplicarPagosPendientesCartera(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
        {
            throw new NotImplementedException("AplicarPagosPendientesCartera");
        }

        public IList<PagoPendienteAplicar> ObtenerPagosPendientesAplicarPantalla(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
        {
            throw new NotImplementedException("ObtenerPagosPendientesAplicarPantalla");
        }

        public IList<object> ObtenerVerificadorPagosNoAplicados(string hql)
        {
            throw new NotImplementedException("ObtenerVerificadorPagosNoAplicados");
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
                if (grabarCXC)
                    GrabarAbonosCXC(c, currentDB);
            }
            return c;
        }

        /// <summary>
        /// Each line of the payment as a credit of the receivables in the day's movement of the first kind of policy (as
        /// ServiciosMovimientoCXC.GenerarAbonosComprobantesPorId makes it): the document it pays, the payment's concept,
        /// method and folio; the line keeps the credit's id. With signo -1 and a date, the credits that reverse them (a
        /// deleted payment's red credits).
        /// </summary>
        private void GrabarAbonosCXC(MovimientoPago c, string currentDB, decimal signo = 1, DateTime? fecha = null)
        {
            DateTime dia = fecha ?? c.Fecha;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoCXC scxc = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            ISession sesion = NHibernateHelper.Instance.GetSessionFrom(currentDB);
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);
            int idTipoPoliza = Convert.ToInt32(sesion.CreateSQLQuery("select min(id) from tblTiposPolizas").UniqueResult());
            foreach (MovimientoPagoDetalle det in c.Detalle)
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
