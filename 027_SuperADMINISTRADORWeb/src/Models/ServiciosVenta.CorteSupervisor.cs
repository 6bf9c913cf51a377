using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The day's amounts of a company's sales (tblDocumentosVentasEmitidos) that the supervisor's close reads by branch and
    /// cashier: sales by the account's kind of payment (tipo: tblCuentasVentas.pagoA, 1 cash, 2 credit), advances received
    /// and applied, credit notes and changes of sale account. A branch or cashier 0 takes them all.
    /// </summary>
    public partial class ServiciosVenta
    {
        /// <summary>The filter of the documents in force of a company, branch and cashier (0: all) issued on a day (@p0..@p3).</summary>
        private const string FiltroDelDia = @" from tblDocumentosVentasEmitidos doc
            inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta
            inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo
            inner join tblCuentasVentas cv on cv.id = doc.idCuentaVenta
            where isnull(doc.esVentaGlobal,0) = 0 and doc.idEmpresa = @p0 and (@p1 = 0 or doc.idSucursal = @p1)
              and (@p2 = 0 or doc.idTrabajador = @p2) and convert(varchar, doc.fechaEmision, 112) = @p3 and cv.pagoA = @p4 ";

        private decimal SumaDelDia(string suma, string condicion, int idEmp, int idSuc, int idTrabajador, DateTime fecha, int tipo)
        {
            object valor = Consultar("select sum(" + suma + ")" + FiltroDelDia + condicion, idEmp, idSuc, idTrabajador, fecha.ToString("yyyyMMdd"), tipo).Rows[0][0];
            return valor == DBNull.Value ? 0 : Convert.ToDecimal(valor);
        }

        /// <summary>
        /// The day's invoices and tickets (types 1 and 30) in force of an account kind; with soloAplicacionesAnticiposCanceladas,
        /// the advances that the day's cancelled ones had applied.
        /// </summary>
        public decimal ObtenerTotalVentasPorTipoCuentaDeVenta(int idEmp, int idSuc, int idTrabajador, int tipo, DateTime fecha, bool soloAplicacionesAnticiposCanceladas)
        {
            return soloAplicacionesAnticiposCanceladas
                ? SumaDelDia("doc.aplicadoAnticipo", "and td.clave in (1,30) and doc.fechaCancelacion is not null", idEmp, idSuc, idTrabajador, fecha, tipo)
                : SumaDelDia("doc.totalComprobante", "and td.clave in (1,30) and doc.fechaCancelacion is null", idEmp, idSuc, idTrabajador, fecha, tipo);
        }

        /// <summary>The day's advance invoices (esRecibido) or the advances applied by the day's sales, of an account kind.</summary>
        public decimal ObtenerAnticiposRecibidos(int idEmp, int idSuc, int idTrabajador, int tipo, bool esRecibido, DateTime fecha)
        {
            return ObtenerDetalleAnticiposRecibidos(idEmp, idSuc, tipo, esRecibido, fecha, idTrabajador).Sum(d => d.Importe);
        }

        /// <summary>The documents of ObtenerAnticiposRecibidos, one a line with its cashier, customer and amount.</summary>
        public IList<DetalleCorteCajaSucursalContado> ObtenerDetalleAnticiposRecibidos(int idEmp, int idSuc, int tipo, bool esRecibido, DateTime fecha, int idTrabajador = 0)
        {
            return DetalleDelDia(esRecibido ? "doc.totalComprobante" : "doc.aplicadoAnticipo",
                "and doc.fechaCancelacion is null and td.clave in (1,30) and " + (esRecibido ? "doc.esAnticipo = 1" : "doc.aplicadoAnticipo <> 0"), idEmp, idSuc, idTrabajador, fecha, tipo);
        }

        /// <summary>The documents of the day (FiltroDelDia and the condition), one a line with its cashier, customer and amount.</summary>
        private IList<DetalleCorteCajaSucursalContado> DetalleDelDia(string importe, string condicion, int idEmp, int idSuc, int idTrabajador, DateTime fecha, int tipo)
        {
            DataTable tabla = Consultar("select doc.id, isnull(u.clave,0), isnull(u.nombre,''), isnull(c.clave,''), isnull(c.nombre,''), isnull(doc.serie,''), doc.folio, doc.fechaEmision, "
                + importe + FiltroDelDia.Replace("where", "left join tblUsuarios u on u.id = doc.idTrabajador left join tblClientes c on c.id = doc.idCliente where")
                + condicion + " order by doc.folio", idEmp, idSuc, idTrabajador, fecha.ToString("yyyyMMdd"), tipo);
            return tabla.Rows.Cast<DataRow>().Select(r => new DetalleCorteCajaSucursalContado
            {
                IdVenta = Convert.ToInt64(r[0]), ClaveUsuario = Convert.ToInt32(r[1]), NombreUsuario = r[2].ToString(), ClaveCliente = r[3].ToString(),
                NombreCliente = r[4].ToString(), Serie = r[5].ToString(), Folio = Convert.ToInt64(r[6]), Fecha = Convert.ToDateTime(r[7]), Importe = Convert.ToDecimal(r[8])
            }).ToList();
        }

        /// <summary>The day's credit notes (type 50) in force of an account kind; pagadaConCheque: only those refunded with a cheque.</summary>
        public decimal ObtenerMontoNotasCreditoAplicadas(int idEmp, int idSuc, int idTrabajador, int tipo, DateTime fecha, bool pagadaConCheque = false)
        {
            return SumaDelDia("doc.totalComprobante", "and td.clave = 50 and doc.fechaCancelacion is null"
                + (pagadaConCheque ? " and exists(select 1 from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id and isnull(p.idDatosCheque,0) > 0)" : ""),
                idEmp, idSuc, idTrabajador, fecha, tipo);
        }

        /// <summary>The sales of a day moved to a credit account (tblCambiosCuentasVentas whose new account is paid on credit).</summary>
        public decimal ObtenerMontoCambiosCuentaVentaAplicados(int idEmp, int idSuc, int idTrabajador, DateTime fecha)
        {
            object valor = Consultar(@"select sum(c.total) from tblCambiosCuentasVentas c inner join tblCuentasVentas cv on cv.id = c.idCuentaNueva
                where cv.pagoA = 2 and c.idEmpresa = @p0 and (@p1 = 0 or c.idSucursal = @p1) and (@p2 = 0 or c.idTrabajador = @p2)
                  and convert(varchar, c.fecha, 112) = @p3", idEmp, idSuc, idTrabajador, fecha.ToString("yyyyMMdd")).Rows[0][0];
            return valor == DBNull.Value ? 0 : Convert.ToDecimal(valor);
        }

        /// <summary>The documents of ObtenerTotalVentasPorTipoCuentaDeVenta (the branch's day, every cashier), one a line.</summary>
        public IList<DetalleCorteCajaSucursalContado> ObtenerDetalleVentasPorTipoCuentaDeVenta(int idEmp, int idSuc, int tipo, DateTime fecha, string cadenaConexion)
        {
            return DetalleDelDia("doc.totalComprobante", "and td.clave in (1,30) and doc.fechaCancelacion is null", idEmp, idSuc, 0, fecha, tipo);
        }

        /// <summary>The credit notes of ObtenerMontoNotasCreditoAplicadas (the branch's day, every cashier), one a line.</summary>
        public IList<DetalleCorteCajaSucursalContado> ObtenerDetalleNotasCreditoAplicadas(int idEmp, int idSuc, int tipo, DateTime fecha, string cadenaConexion)
        {
            return DetalleDelDia("doc.totalComprobante", "and td.clave = 50 and doc.fechaCancelacion is null", idEmp, idSuc, 0, fecha, tipo);
        }

        /// <summary>The advances that the day's cancelled sales of an account kind had applied (ObtenerTotalVentasPorTipoCuentaDeVenta's own case).</summary>
        public decimal ObtenerAplicacionAnticiposCancelados(int idEmp, int idSuc, int idTrabajador, int tipo, DateTime fecha)
        {
            return ObtenerTotalVentasPorTipoCuentaDeVenta(idEmp, idSuc, idTrabajador, tipo, fecha, true);
        }

        /// <summary>The changes of ObtenerMontoCambiosCuentaVentaAplicados, one a line with its cashier, customer and total.</summary>
        public IList<DetalleCorteCajaSucursalContado> ObtenerDetalleCambiosCuentaVentaAplicados(int idEmp, int idSuc, int idTrabajador, DateTime fecha)
        {
            DataTable tabla = Consultar(@"select isnull(u.clave,0), isnull(u.nombre,''), isnull(cl.clave,''), isnull(cl.nombre,''), isnull(c.serie,''), c.folio, c.fecha, c.total
                from tblCambiosCuentasVentas c inner join tblCuentasVentas cv on cv.id = c.idCuentaNueva
                left join tblUsuarios u on u.id = c.idTrabajador left join tblClientes cl on cl.id = c.idCliente
                where cv.pagoA = 2 and c.idEmpresa = @p0 and (@p1 = 0 or c.idSucursal = @p1) and (@p2 = 0 or c.idTrabajador = @p2)
                  and convert(varchar, c.fecha, 112) = @p3 order by c.folio", idEmp, idSuc, idTrabajador, fecha.ToString("yyyyMMdd"));
            return tabla.Rows.Cast<DataRow>().Select(r => new DetalleCorteCajaSucursalContado
            {
                ClaveUsuario = Convert.ToInt32(r[0]), NombreUsuario = r[1].ToString(), ClaveCliente = r[2].ToString(), NombreCliente = r[3].ToString(),
                Serie = r[4].ToString(), Folio = Convert.ToInt64(r[5]), Fecha = Convert.ToDateTime(r[6]), Importe = Convert.ToDecimal(r[7])
            }).ToList();
        }

        /// <summary>
        /// The daily cash report (015 InformeDiariodeCaja): the values of ObtenerInformesVentasDiariasSL (company, branch,
        /// voucher type, name, from, to, filter over v, date range text), each document with its payment and bank, printed
        /// by rptInformeDiariodeCaja.
        /// </summary>
        public void ObtenerInformesVentasCajasSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            IList<InformeDiarioVenta> informe = _DAO.ObtenerInformesVentasDiarias(p[4], p[5], p[6], " order by e.Clave, s.Clave, t.Clave, v.Serie, v.Folio", _VPDAO, "");
            GuardarParametrosImpresion("rptInformeDiariodeCaja", p[3], 0, p[7], parametrosSL, informe);
        }
    }
}
