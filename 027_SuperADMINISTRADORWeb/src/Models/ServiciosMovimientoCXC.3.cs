/*
 * Gathers customer payments not yet marked as covered by a payment complement and returns one
 * FacturaPagoParcialGlobal header per payment, each holding one FacturaPagoParcialGlobalDetalle
 * line per invoice it pays. ObtenerPagosParcialidadesGlobal gets its database and configuration
 * services from the Spring context. It builds a filtered SQL query over payment movements, runs it
 * through the current NHibernate transaction, and folds the rows, sorted by movement id, into
 * headers. When the first ConfiguracionRecepcionPagos record asks for it, four more queries over
 * general cash-register cuts (cheques, cash, deposit slips and terminal movements) run and are
 * folded the same way, keyed by their own row id. The combined list is then reduced to positive
 * totals and ordered by customer name.
 */
using VelleLio.Base.Data;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Models
{
  public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
  {
    /// <summary>
    /// idempresa and idSucursal filter only when greater than zero. fechaInicio and fechaFin are
    /// compared as text with the movement date rendered in SQL style 112, so they must be
    /// eight-digit year-month-day strings. filtros, filtroCliente and the configured account list
    /// are pasted into the SQL as written, so they must already be valid SQL fragments or
    /// comma-separated keys. filtros must not be null, because IndexOf is called on it.
    /// validaCuentas false drops both the account filter and the cash-register queries.
    /// esMigracionCXC switches the main query to receivables carrying a migration uuid.
    /// </summary>
    public IList<FacturaPagoParcialGlobal> ObtenerPagosParcialidadesGlobal(int idempresa, int idSucursal, string fechaInicio, string fechaFin, string filtros, bool validaCuentas = true, string filtroCliente = "", bool esMigracionCXC = false)
    {
      // Doubling every single quote keeps each date string inside its quoted SQL literal once
      // string.Format inserts it. A null date stays null, and string.Format renders a null
      // argument as empty text, so the literal becomes two adjacent quotes.
      fechaInicio = fechaInicio == null ? null : fechaInicio.Replace("'", "''");
      fechaFin = fechaFin == null ? null : fechaFin.Replace("'", "''");
      // Both services are fetched by object name from the Spring application context on every
      // call. The explicit casts throw InvalidCastException if the registered objects do not
      // implement the requested interfaces.
      IApplicationContext context = ContextRegistry.GetContext();
      IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos) context.GetObject("ServiciosBaseDatos");
      IServiciosConfiguracionRecepcionPagos configuracionRecepcionPagos = (IServiciosConfiguracionRecepcionPagos) context.GetObject("ServiciosConfiguracionRecepcionPagos");
      // Accumulator shared by all five row loops below. Each loop appends new headers at the end
      // and, for a repeated key, extends the last header. The list therefore holds main-query
      // headers first, then cheque, cash, deposit-slip and terminal headers, in that order.
      IList<FacturaPagoParcialGlobal> source = (IList<FacturaPagoParcialGlobal>) new List<FacturaPagoParcialGlobal>();
      // Only the first record returned by FindAll is used. With no records this is null, which
      // leaves the account filter empty and keeps flag2 false, so none of the cash-register
      // queries are built.
      ConfiguracionRecepcionPagos recepcionPagos = ((IGenericServices<ConfiguracionRecepcionPagos, int>) configuracionRecepcionPagos).FindAll().FirstOrDefault<ConfiguracionRecepcionPagos>();
      // For EsALVERIA, document rows whose uuid is null or empty are first filled from tblCFD by
      // matching document id. This lets the main query's non-empty uuid condition and column 20
      // see those values. Any exception is swallowed, so a failed update leaves those documents
      // without a uuid and the main query excludes them.
      if (this.EsALVERIA())
      {
        try
        {
          serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "update doc set doc.uuid = cfd.uuid from tblDocumentosVentasEmitidos doc " + " inner join tblCFD cfd on doc.id = cfd.idDocumento where isnull(doc.uuid,'') = ''");
        }
        catch
        {
        }
      }
      // flag switches the complement checks. It stays true unless filtros contains the exact text
      // "and (mov.id =". When true, filtroComplementos is added to the SQL and the loop skips rows
      // whose column 42 holds a complement document id. The match is case- and space-sensitive:
      // "and (mov.id=5)" without the space leaves flag true.
      bool flag = true;
      if (filtros.IndexOf("and (mov.id =") != -1)
        flag = false;
      // Each filter fragment is either empty or starts with " and ", so it can be dropped into the
      // WHERE clause whether or not it is filled. empty1 is the customer filter, empty2 the branch
      // filter and empty3 the company filter.
      string filtroCuenta = "";
      string empty1 = string.Empty;
      bool flag2 = false;
      // Both the account filter and flag2 need an existing configuration record and validaCuentas
      // set to true. Otherwise filtroCuenta stays empty and flag2 stays false.
      if (recepcionPagos != null & validaCuentas)
      {
        // flag2 decides whether the four cash-register cut queries are built at all. The later
        // blocks test those query strings, not flag2 itself.
        flag2 = recepcionPagos.TomarPagosDeCorteCajaGeneral;
        // CuentaCXC goes into an IN list exactly as stored, so it must hold comma-separated keys
        // that SQL accepts. For example, "1,2" becomes " and cuenta.clave in(1,2)". An empty or
        // null value adds no account condition.
        if (!string.IsNullOrEmpty(recepcionPagos.CuentaCXC))
          filtroCuenta = " and cuenta.clave in(" + recepcionPagos.CuentaCXC + ")";
      }
      // filtroCliente is applied the same way against cli.clave. Unlike the account filter, it is
      // also passed as {4} to every cash-register query, so it restricts those rows too.
      if (!string.IsNullOrEmpty(filtroCliente))
        empty1 = " and cli.clave in(" + filtroCliente + ")";
      string empty2 = string.Empty;
      string empty3 = string.Empty;
      // Zero or less means no company condition. For example, idempresa 3 yields " and
      // mov.idEmpresa = 3". The same fragment is reused as {0} by the cash-register queries, where
      // the alias mov refers to tblCortesCajaGeneral instead of tblMovimientosPagos.
      if (idempresa > 0)
        empty3 = " and mov.idEmpresa = " + (object) idempresa;
      // Same rule for the branch: idSucursal 7 yields " and mov.idSucursal = 7", and zero or less
      // adds nothing. It is reused as {1} in the cash-register queries.
      if (idSucursal > 0)
        empty2 = " and mov.idSucursal = " + (object) idSucursal;
      // Extra condition inserted as {11} only while flag is true. It counts non-cancelled
      // payment-complement detail rows whose Uuid equals doc.uuid and whose complement operation
      // number equals mov.observaciones. The main-query row is kept only while that count is below
      // doc.totalComprobante. It uses the aliases doc and mov, so it fits only the main query's
      // joins.
      string filtroComplementos = "\r\nand (\r\n\t\t\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t\t                                    select \r\n\t\t\t\t\t\t\t\t\t\t\t                                    count(cpedt.id) from \r\n\t\t\t\t\t\t\t\t\t\t\t                                       tblDocumentosVentasEmitidosComplementosPagosDetalle cpedt with(nolock)\r\n\t\t\t\t\t\t\t\t\t\t\t                                       inner join tblDocumentosVentasEmitidosComplementosPagos cp with(nolock) on cp.id = cpedt.idComplementoPago\t\t\t\t\t\t\t\t   \r\n\t\t\t\t\t\t\t\t\t\t\t                                       inner join tblDocumentosVentasEmitidos dven with(nolock) on dven.idComplementoPago = cp.id\r\n\t\t\t\t\t\t\t\t\t\t\t                                       where cpedt.Uuid = doc.uuid and dven.fechaCancelacion is null\r\n                                                             and mov.observaciones = cp.numOperacion\r\n\t\t\t\t\t\t\t\t\t\t\t                                       --and convert(varchar, dven.fechaEmision,112) = convert(varchar, mov.fecha,112)\r\n\t\t\t\t\t\t\t\t\t                                    ) < doc.totalComprobante ";
      // Main query: one row per payment-movement detail line, joined to its receivable detail,
      // account, concept, method, form of payment, customer, branch and optional invoice. The loop
      // reads columns by position, so the select order is a contract: 41 is the movement id used
      // for grouping. 42 is the id of a non-cancelled complement document matching uuid, paid
      // amount and operation number, or 0. The query excludes cancelled movements, methods marked
      // noGeneraComplemento, receivable lines with complementoPago set, cancelled invoices, rows
      // with no uuid, electronic receipts, and folios that have a cancelling movement.
      string consulta = " select \r\n                                    mov.idempresa, \r\n                                    suc.id, \r\n                                    suc.clave, \r\n                                    suc.nombre, \r\n                                    fp.clave, \r\n                                   (isnull( (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p  with(nolock) where p.idDocumentoVentaEmitido = doc.id),(select idMetodoPago from tblClientes  with(nolock) where id = cli.id))), \r\n                                   (isnull( (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),(select idFormaPago from tblClientes  with(nolock) where id = cli.id))),  \r\n                                   mov.fecha, \r\n                                   mov.abonado, \r\n                                   isnull(mov.idMoneda,0), \r\n                                   isnull(mov.tipoCambio,0), \r\n                                   det.abono,--11 \r\n                                   isnull(doc.id,0),--12 \r\n                                   isnull(doc.idVendedor,0), \r\n                                   isnull(doc.idCobrador,0), \r\n                                   isnull(doc.idMoneda,0),\r\n                                   isnull(doc.tipoCambio,0), \r\n                                   isnull(doc.idDocumentoVenta,0),\r\n                                   isnull(doc.serie,cxc.docuSerie), \r\n                                   isnull(doc.folio,cxc.docuNumero), \r\n                                   isnull(doc.uuid,isnull(cxc.uuidMigracion,'')) as uuid, \r\n                                   (select top 1 ms.clave from tblMonedasSAT ms with(nolock) inner join tblMonedas m with(nolock) on m.idMonedaSAT = ms.id where m.id = doc.idMoneda), \r\n                                   cli.id, \r\n                                   cli.clave, \r\n                                   cli.nombre,\r\n                                   mov.folio as folioMov, \r\n                                   isnull(doc.idCuentaVenta,0), \r\n                                   isnull(mov.observaciones,''),\r\n                                   det.idSucursal, \r\n                                   det.idMovimientoCXCDetalle,\r\n\r\n                                   isnull(bancoCliente.rfc,''),\r\n                                   isnull(mov.numeroCuentaCliente,''),--31 \r\n                                   isnull(cuentaEmisor.cuentaBanco,''),--32 \r\n                                   isnull(bancoCliente.nombre,''),--33 \r\n                                   isnull(bancoEmisor.rfc,''),--34 \r\n                                   cxc.fechaDeposito,--35 \r\n                                   isnull(cli.rfc,'XAXX010101000'),--36 \r\n                                   isnull(doc.tipoFormaPago,isnull(cxc.esMigracionPPD, 1)),--37 \r\n                                   isnull(det.saldoAntesAbono,0),--38 \r\n                                   isnull(monsat.clave,'MXN'),--39 \r\n                                   isnull(mov.abonar,0),--40 \r\n                                   mov.id as idMovimiento,--41\r\n                                 isnull( (\r\n\t\t\t\t\t\t\t\t                  select \r\n\t\t\t\t\t\t\t\t\t\t                  top 1 dven.id from \r\n\t\t\t\t\t\t\t\t\t\t\t                  tblDocumentosVentasEmitidosComplementosPagosDetalle cpedt  with(nolock)\r\n\t\t\t\t\t\t\t\t\t\t\t                  inner join tblDocumentosVentasEmitidosComplementosPagos cp  with(nolock) on cp.id = cpedt.idComplementoPago\t\t\t\t\t\t\t\t   \r\n\t\t\t\t\t\t\t\t\t\t\t                  inner join tblDocumentosVentasEmitidos dven  with(nolock) on dven.idComplementoPago = cp.id\r\n\t\t\t\t\t\t\t\t\t\t\t                   where cpedt.Uuid = doc.uuid and dven.fechaCancelacion is null and cpedt.ImpPagado= det.abono\r\n                                          and mov.observaciones = cp.numOperacion\r\n\t\t\t\t\t\t\t\t\t\t\t                  --and convert(varchar, dven.fechaEmision,112) = convert(varchar, mov.fecha,112)\r\n\t\t\t\t\t\t\t\t                   ),0)--42\r\n                                   from tblMovimientosPagos mov with(nolock) \r\n                                   inner join tblMovimientosPagosDetalle det with(nolock) on det.idMovimientoPago = mov.id  \r\n                                   left join tblCuentasBancarias cuentaEmisor with(nolock) on cuentaEmisor.id = mov.idCuentaBancaria \r\n                                   left join tblBancos bancoCliente with(nolock) on bancoCliente.id  = mov.idBancoCliente \r\n                                   left join tblBancos bancoEmisor with(nolock) on bancoEmisor.id  = mov.idChequera \r\n                                   inner join tblConceptosCargosAbonosCuentasPorCobrar concepto with(nolock) on concepto.id = mov.idConcepto \r\n                                   inner join tblTiposConceptosCargosAbonosCuentasPorCobrar tipo with(nolock) on tipo.id = concepto.idTipo \r\n                                   inner join tblMetodosPagosIngresos mpi with(nolock) on mpi.id = mov.idmetodo  \r\n                                   left join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idVenta \r\n                                   inner join tblSucursales suc with(nolock) on suc.id = mov.idsucursal \r\n                                   inner join tblMovimientosCXCDetalle cxc with(nolock) on cxc.id = det.idMovimientoCXCDetalle \r\n                                   inner join tblCuentasDeCuentasPorCobrar cuenta with(nolock) on cuenta.id = cxc.idcxc \r\n                                   inner join tblc_FormaPago fp with(nolock) on fp.id = mpi.idTipoSAT \r\n                                   inner join tblClientes cli with(nolock) on cli.id = mov.idCliente \r\n                                   left join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta \r\n                                   left join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo \r\n                                   left join tblMonedas mon with(nolock) on mon.id = mov.idMoneda \r\n                                   left join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT \r\n                                   where isnull(mov.esCancelacion,0) = 0 and isnull(mpi.noGeneraComplemento,0) = 0 \r\n                                   {7}\r\n                                   and concepto.clave > 100 and tipo.clave != 140 \r\n                                   and isnull(cxc.complementoPago,0) = 0 \r\n                                   and doc.fechaCancelacion is null \r\n                                   and isnull(doc.uuid,(isnull(cxc.uuidMigracion, ''))) != ''  \r\n                                   {10}\r\n                                   {0} {1} and (CONVERT(varchar, mov.fecha, 112) between '{2}' and '{3}') {4} {5} {6}  \r\n                                   and isnull(mov.idReciboElectronico ,0) = 0\r\n                                    {11}\r\n                                   and (select count(m.id) from tblMovimientosPagos m where m.esCancelacion = 1 and m.folio = mov.folio) = 0";
      // Placeholders: {0} company, {1} branch, {2} and {3} the date range, {4} account, {5} caller
      // filters, {6} customer. {7} keeps only receivables with a migration uuid under
      // esMigracionCXC; otherwise it keeps the listed tdv.clave values without one. {10} adds the
      // tipoFormaPago-equals-2 condition except on EsCALNORIA. {11} is filtroComplementos or
      // nothing. Any literal brace added to the template must be doubled, because it passes
      // through string.Format.
      string query1 = string.Format(consulta, (object) empty3, (object) empty2, (object) fechaInicio, (object) fechaFin, (object) filtroCuenta, (object) filtros, (object) empty1, esMigracionCXC ? (object) " and isnull(cxc.uuidMigracion,'') != '' " : (object) " and tdv.clave in (30,40,60,70,80) and isnull(cxc.uuidMigracion,'') = '' ", esMigracionCXC ? (object) "cxc.importeAbono " : (object) "doc.totalComprobante ", esMigracionCXC ? (object) "isnull(cxc.uuidMigracion,'')" : (object) "doc.uuid", this.EsCALNORIA() ? (object) " " : (object) " and isnull(doc.tipoFormaPago,(isnull(cxc.esMigracionPPD,0))) = 2 ", flag ? (object) filtroComplementos : (object) "");
      // Runs through the current transaction for sm.currentDataBase, like every query in this
      // method, and returns the whole result set as a DataTable.
      DataTable dataTable1 = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query1);
      // Sorting by idMovimiento puts all detail lines of one movement next to each other. The
      // grouping loop only compares each row with the previous one, so without this sort a
      // movement whose lines came back interleaved would be split into several headers. ToTable
      // copies the rows in view order and keeps every column at its position.
      DataView defaultView = dataTable1.DefaultView;
      defaultView.Sort = "idMovimiento asc";
      DataTable table = defaultView.ToTable();
      if (table != null)
      {
        // anterior holds the key of the last row that was kept. It starts empty, and a movement id
        // is never empty, so the first kept row always opens a header.
        string anterior = "";
        foreach (DataRow row in (InternalDataCollectionBase) table.Rows)
        {
          // The movement id (column 41), taken as text, is the grouping key compared with
          // anterior.
          string actual = row[41].ToString();
          // Rows already covered by a complement (column 42 above 0) are skipped only while flag
          // is true. Column 42 is wrapped in isnull(...,0), so long.Parse always gets a number.
          // The continue also skips the update of anterior: for rows A, A(skipped), A the third
          // row joins the first header. For A(skipped), A the second row opens the header.
          if (flag && long.Parse(row[42].ToString()) > 0L)
            continue;
          // A new key opens a header built from this row. A repeated key adds a line to the last
          // header in source. Because the rows are sorted, that last header is the one opened for
          // this same movement.
          if (actual != anterior)
          {
            // Header fields come from movement-level columns that repeat on every line of the
            // movement, so reading them from the first row is enough.
            FacturaPagoParcialGlobal pagoParcialGlobal1 = new FacturaPagoParcialGlobal();
            EmpresaDTO empresaDto1 = new EmpresaDTO();
            int num1 = (int) row[0];
            empresaDto1.Id = num1;
            pagoParcialGlobal1.Empresa = empresaDto1;
            SucursalDTO sucursalDto1 = new SucursalDTO();
            int num2 = (int) row[1];
            sucursalDto1.Id = num2;
            int num3 = (int) row[2];
            sucursalDto1.Clave = num3;
            string str5 = row[3].ToString();
            sucursalDto1.Nombre = str5;
            pagoParcialGlobal1.Sucursal = sucursalDto1;
            string str6 = row[4].ToString();
            pagoParcialGlobal1.FormaPago = str6;
            int num4 = (int) row[5];
            pagoParcialGlobal1.IdMetodo = num4;
            int num5 = (int) row[6];
            pagoParcialGlobal1.IdCondicion = num5;
            long num6 = (long) row[41];
            pagoParcialGlobal1.IdMovimientoPago = num6;
            // FechaAbono prefers the receivable detail's fechaDeposito (column 35) and falls back
            // to the movement date (column 7) when fechaDeposito is DBNull.
            DateTime dateTime = row[35] == DBNull.Value ? (DateTime) row[7] : (DateTime) row[35];
            pagoParcialGlobal1.FechaAbono = dateTime;
            FacturaPagoParcialGlobal pagoParcialGlobal2 = pagoParcialGlobal1;
            // RfcReceptor comes from column 36, where the query substitutes a fixed literal when
            // the customer has no rfc.
            string str7 = row[36].ToString();
            pagoParcialGlobal2.RfcReceptor = str7;
            FacturaPagoParcialGlobal pagoParcialGlobal3 = pagoParcialGlobal1;
            // ImporteAbonado starts at zero and is built only from the detail amounts in column
            // 11, never from the movement total in column 8.
            pagoParcialGlobal3.ImporteAbonado = new Decimal(0);
            FacturaPagoParcialGlobal pagoParcialGlobal4 = pagoParcialGlobal1;
            Decimal num7;
            // When mov.abonar (column 40, 0 when null) is non-zero, the larger of abonar and
            // mov.abonado (column 8) is kept; otherwise abonado is used. For example, abonar 150
            // with abonado 100 gives 150, abonar 80 with abonado 100 gives 100, and abonar 0 with
            // abonado 100 gives 100.
            if ((Decimal) row[40] != new Decimal(0))
            {
              decimal num8 = (decimal) row[40];
              decimal num9;
              if (num8 <= (decimal) row[8])
              {
                num9 = (decimal) row[8];
              }
              else
              {
                decimal num10 = (decimal) row[40];
                num9 = num10;
              }
              num7 = num9;
            }
            else
              num7 = (Decimal) row[8];
            pagoParcialGlobal4.ImporteAbonadoOriginal = num7;
            FacturaPagoParcialGlobal pagoParcialGlobal5 = pagoParcialGlobal1;
            // Payment currency id and exchange rate (columns 9 and 10) come from the movement,
            // with nulls turned into 0 in SQL so the unboxing casts succeed.
            int num11 = (int) row[9];
            pagoParcialGlobal5.IdMonedaPago = num11;
            FacturaPagoParcialGlobal pagoParcialGlobal6 = pagoParcialGlobal1;
            Decimal num12 = (Decimal) row[10];
            pagoParcialGlobal6.TipoCambioPago = num12;
            FacturaPagoParcialGlobal pagoParcialGlobal7 = pagoParcialGlobal1;
            // Customer id and name are kept on the header and again in every detail line's
            // ClienteDTO.
            int num13 = (int) row[22];
            pagoParcialGlobal7.IdCliente = num13;
            FacturaPagoParcialGlobal pagoParcialGlobal8 = pagoParcialGlobal1;
            string str8 = row[24].ToString();
            pagoParcialGlobal8.NombreCliente = str8;
            FacturaPagoParcialGlobal pagoParcialGlobal9 = pagoParcialGlobal1;
            // Observaciones is mov.observaciones. It is also the value that the complement
            // subqueries compare with the complement operation number.
            string str9 = row[27].ToString();
            pagoParcialGlobal9.Observaciones = str9;
            FacturaPagoParcialGlobal pagoParcialGlobal10 = pagoParcialGlobal1;
            // Bank data in columns 30 to 34 is wrapped in isnull(...,'') in the query, so these
            // strings are empty, never null, when the movement has no client bank, account or
            // issuer bank.
            string str10 = row[30].ToString();
            pagoParcialGlobal10.RfcBancoCliente = str10;
            FacturaPagoParcialGlobal pagoParcialGlobal11 = pagoParcialGlobal1;
            string str11 = row[31].ToString();
            pagoParcialGlobal11.CuentaBancariaCliente = str11;
            FacturaPagoParcialGlobal pagoParcialGlobal12 = pagoParcialGlobal1;
            string str12 = row[32].ToString();
            pagoParcialGlobal12.CuentaBancariaEmpresa = str12;
            FacturaPagoParcialGlobal pagoParcialGlobal13 = pagoParcialGlobal1;
            string str13 = row[33].ToString();
            pagoParcialGlobal13.NombreBancoCliente = str13;
            FacturaPagoParcialGlobal pagoParcialGlobal14 = pagoParcialGlobal1;
            string str14 = row[34].ToString();
            pagoParcialGlobal14.RfcBancoEmpresa = str14;
            FacturaPagoParcialGlobal pagoParcialGlobal15 = pagoParcialGlobal1;
            // MonedaPagoSat is the SAT key of the movement's currency, falling back to the literal
            // 'MXN' in SQL when the movement has none.
            string str15 = row[39].ToString();
            pagoParcialGlobal15.MonedaPagoSat = str15;
            // Each header gets its own new detail list. The first line comes from the same row
            // that opened the header.
            pagoParcialGlobal1.Detalle = (IList<FacturaPagoParcialGlobalDetalle>) new ListaFacturaPagoParcialGlobalDetalle();
            // Invoice-side fields come from the left-joined document, mostly defaulted in SQL.
            // Serie stays null when column 18 is DBNull, and EsPPD is true only when column 37
            // equals 2. The unboxing casts require the exact CLR type of each column, so changing
            // a column's SQL type or nullability means changing the matching cast here.
            pagoParcialGlobal1.Detalle.Add(new FacturaPagoParcialGlobalDetalle()
            {
              Abonado = (Decimal) row[11],
              IdSucursal = (int) row[28],
              IdMovimientoCxcDetalle = row[29].ToString(),
              Cliente = new ClienteDTO()
              {
                Id = (int) row[22],
                Clave = (int) row[23],
                Nombre = row[24].ToString()
              },
              IdCuentaVenta = (int) row[26],
              IdCobrador = (int) row[14],
              IdMoneda = (int) row[15],
              IdVendedor = (int) row[13],
              IdVenta = (long) row[12],
              SaldoAnterior = (Decimal) row[38],
              MonedaSATFactura = row[21].ToString(),
              IdDocumentoVenta = (int) row[17],
              Serie = row[18] == DBNull.Value ? (string) null : row[18].ToString(),
              Folio = (long) row[19],
              TipoCambioFactura = (Decimal) row[16],
              Uuid = row[20].ToString(),
              EsPPD = (int) row[37] == 2
            });
            // The header total is the running sum of its lines. For example, lines of 40 and 60
            // give 100.
            pagoParcialGlobal1.ImporteAbonado += (Decimal) row[11];
            source.Add(pagoParcialGlobal1);
          }
          else
          {
            // Same fields as the first line above, read from this row and appended to the last
            // header in source.
            IList<FacturaPagoParcialGlobalDetalle> detalle = source[source.Count - 1].Detalle;
            FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle1 = new FacturaPagoParcialGlobalDetalle();
            Decimal num2 = (Decimal) row[11];
            pagoParcialGlobalDetalle1.Abonado = num2;
            int num3 = (int) row[28];
            pagoParcialGlobalDetalle1.IdSucursal = num3;
            string str1 = row[29].ToString();
            pagoParcialGlobalDetalle1.IdMovimientoCxcDetalle = str1;
            ClienteDTO clienteDto = new ClienteDTO();
            int num4 = (int) row[22];
            clienteDto.Id = num4;
            int num5 = (int) row[23];
            clienteDto.Clave = num5;
            string str2 = row[24].ToString();
            clienteDto.Nombre = str2;
            pagoParcialGlobalDetalle1.Cliente = clienteDto;
            int num6 = (int) row[26];
            pagoParcialGlobalDetalle1.IdCuentaVenta = num6;
            int num7 = (int) row[14];
            pagoParcialGlobalDetalle1.IdCobrador = num7;
            int num8 = (int) row[15];
            pagoParcialGlobalDetalle1.IdMoneda = num8;
            int num9 = (int) row[13];
            pagoParcialGlobalDetalle1.IdVendedor = num9;
            long num10 = (long) row[12];
            pagoParcialGlobalDetalle1.IdVenta = num10;
            Decimal num11 = (Decimal) row[38];
            pagoParcialGlobalDetalle1.SaldoAnterior = num11;
            string str3 = row[21].ToString();
            pagoParcialGlobalDetalle1.MonedaSATFactura = str3;
            int num12 = (int) row[17];
            pagoParcialGlobalDetalle1.IdDocumentoVenta = num12;
            string str4 = row[18] == DBNull.Value ? (string) null : row[18].ToString();
            pagoParcialGlobalDetalle1.Serie = str4;
            long num13 = (long) row[19];
            pagoParcialGlobalDetalle1.Folio = num13;
            Decimal num14 = (Decimal) row[16];
            pagoParcialGlobalDetalle1.TipoCambioFactura = num14;
            string str5 = row[20].ToString();
            pagoParcialGlobalDetalle1.Uuid = str5;
            int num15 = (int) row[37];
            pagoParcialGlobalDetalle1.EsPPD = num15 == 2;
            FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle2 = pagoParcialGlobalDetalle1;
            detalle.Add(pagoParcialGlobalDetalle2);
            IList<FacturaPagoParcialGlobal> pagoParcialGlobalList3 = source;
            IList<FacturaPagoParcialGlobal> pagoParcialGlobalList4 = source;
            int index2 = pagoParcialGlobalList4.Count - 1;
            // Adds this line's amount to the header's running total. Both local variables refer to
            // the same source list.
            Decimal num17 = pagoParcialGlobalList4[index2].ImporteAbonado + (Decimal) row[11];
            pagoParcialGlobalList3[index2].ImporteAbonado = num17;
          }
          // Only rows that pass the skip check reach this line, so anterior always names the
          // movement of the last header touched.
          anterior = actual;
        }
      }
      // These four SQL strings stay empty unless flag2 is true. Each later block runs only when
      // its string is non-empty, so without the configuration switch the result contains
      // main-query rows only.
      string corte = "";
      string query2 = "";
      string otro = "";
      string query3 = "";
      if (flag2)
      {
        // All four cash-register queries take the same five arguments: {0} company, {1} branch,
        // {2} and {3} the dates compared with the cut date in style 112, and {4} customer. The
        // account filter and filtros are not applied to them.
        object[] objArray1 = new object[5]
        {
          (object) empty3,
          (object) empty2,
          (object) fechaInicio,
          (object) fechaFin,
          (object) empty1
        };
        // Cheques recorded in general cash cuts, matched to their invoice by series id, document
        // type and folio. Column 4 is the fixed literal '02', payment currency and rate are the
        // literals 0 and 0.00, and column 27 is 'Cheque ' plus the cheque number. Only
        // non-cancelled invoices with tipoFormaPago 2 are returned, and only when tieneComplemento
        // is unset and no non-cancelled complement detail has the same series and folio. Column 25
        // is the grouping key, and column 30 holds the customer rfc.
        query3 = string.Format("\r\n                              select\r\n                                  mov.idempresa,\r\n                                  suc.id,\r\n                                  suc.clave,\r\n                                  suc.nombre,\r\n                                  '02',\r\n                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),\r\n                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),\r\n                                  mov.fecha,\r\n                                  cheque.importe,\r\n                                  0,\r\n                                  0.00,\r\n                                  cheque.importe,--11\r\n                                  doc.id,--12\r\n                                  isnull(doc.idVendedor,0),\r\n                                  isnull(doc.idCobrador,0),\r\n                                  isnull(doc.idMoneda,0),--15\r\n                                  isnull(doc.tipoCambio,0),\r\n                                  doc.idDocumentoVenta,--17\r\n                                  doc.serie,\r\n                                  doc.folio,\r\n                                  doc.uuid,\r\n                                  (select top 1 ms.clave from tblMonedasSAT ms inner join tblMonedas m with(nolock) on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),\r\n                                  cli.id,\r\n                                  cli.clave,\r\n                                  cli.nombre,--24\r\n                                  cheque.id,\r\n                                  isnull(doc.idCuentaVenta,0),\r\n                                  'Cheque ' + cheque.numeroCheque,--27\r\n                                  mov.idSucursal, --28\r\n                                  cheque.id,--29\r\n                                  isnull(cli.rfc,'XAXX010101000')--30\r\n                                      from tblChequesCajaGeneral cheque with(nolock)\r\n                                      inner join tblCortesCajaGeneral mov with(nolock) on mov.id = cheque.idCorteCaja\r\n                                      inner join tblSucursales suc with(nolock) on suc.id = mov.idSucursal\r\n\t\t\t\t\t\t\t                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idSerie = cheque.idSerie and cheque.idTipoComprobante = doc.idDocumentoVenta and cheque.folio = doc.folio \r\n\t\t\t\t\t\t\t                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente\r\n                                      inner join tblMonedas mon with(nolock) on mon.id = doc.idMoneda\r\n                                      inner join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT\r\n                                      where convert(varchar, mov.fecha,112) between '{2}' and '{3}' and doc.tipoFormaPago = 2 \r\n\r\n                                              and (select count(det2.id) from \r\n                                             tblDocumentosVentasEmitidosComplementosPagosDetalle det2 with(nolock)\r\n                                             inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idComplementoPago = det2.idComplementoPago\r\n\t\t\t\t\t\t\t\t\t                           inner join tblSeriesFoliosDocumentos serie with(nolock) on serie.id = cheque.idSerie\r\n                                             where det2.serie = serie.serie and det2.folio = cheque.folio and doc.fechaCancelacion is null) = 0\r\n\r\n                                     and doc.fechaCancelacion is null {4}\r\n\t\t\t\t\t\t\t                       and isnull(cheque.tieneComplemento,0) = 0 {0} {1}", objArray1);
        object[] objArray2 = new object[5]
        {
          (object) empty3,
          (object) empty2,
          (object) fechaInicio,
          (object) fechaFin,
          (object) empty1
        };
        // Cash entries of cuts (tblCorteCajaEfectivoPPD), in the same column layout as the cheque
        // query. Column 4 is the fixed literal '01', column 27 is 'Efectivo ', and column 25 is
        // the cash entry id used as grouping key. The same exclusions for cancelled invoices and
        // existing complements apply.
        query2 = string.Format("\r\n                              select\r\n                                  mov.idempresa,\r\n                                  suc.id,\r\n                                  suc.clave,\r\n                                  suc.nombre,\r\n                                  '01',\r\n                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),\r\n                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),\r\n                                  mov.fecha,\r\n                                  efectivo.importe,\r\n                                  0,\r\n                                  0.00,\r\n                                  efectivo.importe,--11\r\n                                  doc.id,--12\r\n                                  isnull(doc.idVendedor,0),\r\n                                  isnull(doc.idCobrador,0),\r\n                                  isnull(doc.idMoneda,0),--15\r\n                                  isnull(doc.tipoCambio,0),\r\n                                  doc.idDocumentoVenta,--17\r\n                                  doc.serie,\r\n                                  doc.folio,\r\n                                  doc.uuid,\r\n                                  (select top 1 ms.clave from tblMonedasSAT ms  with(nolock) inner join tblMonedas m with(nolock) on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),\r\n                                  cli.id,\r\n                                  cli.clave,\r\n                                  cli.nombre,--24\r\n                                  efectivo.id,\r\n                                  isnull(doc.idCuentaVenta,0),\r\n                                  'Efectivo ',--27\r\n                                  mov.idSucursal, --28\r\n                                  efectivo.id,--29\r\n                                  isnull(cli.rfc,'XAXX010101000')--30\r\n                              from tblCorteCajaEfectivoPPD efectivo with(nolock)\r\n                              inner join tblCortesCajaGeneral mov with(nolock) on mov.id = efectivo.idCorteCaja\r\n                              inner join tblSucursales suc with(nolock) on suc.id = mov.idSucursal\r\n\t\t\t\t\t\t\t                inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idSerie = efectivo.idSerie and efectivo.idTipoComprobante = doc.idDocumentoVenta and efectivo.folio = doc.folio \r\n\t\t\t\t\t\t\t                inner join tblClientes cli with(nolock) on cli.id = doc.idCliente\r\n                              inner join tblMonedas mon with(nolock) on mon.id = doc.idMoneda\r\n                              inner join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT\r\n                              where convert(varchar, mov.fecha,112) between '{2}' and '{3}' and doc.tipoFormaPago = 2 and doc.fechaCancelacion is null {4}\r\n                                        and (select count(det2.id) from \r\n                                             tblDocumentosVentasEmitidosComplementosPagosDetalle det2 with(nolock)\r\n                                             inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idComplementoPago = det2.idComplementoPago\r\n\t\t\t\t\t\t\t\t\t                           inner join tblSeriesFoliosDocumentos serie with(nolock) on serie.id = efectivo.idSerie\r\n                                             where det2.serie = serie.serie and det2.folio = efectivo.folio and doc.fechaCancelacion is null) = 0\r\n\t\t\t\t\t\t\t                and isnull(efectivo.tieneComplemento,0) = 0 {0} {1}\r\n                              \r\n\r\n", objArray2);
        object[] objArray3 = new object[5]
        {
          (object) empty3,
          (object) empty2,
          (object) fechaInicio,
          (object) fechaFin,
          (object) empty1
        };
        // Deposit slips of cuts, in the same layout. Here column 4 is looked up from the slip's
        // income method through tblc_FormaPago. If that lookup finds nothing, the value is DBNull
        // and FormaPago becomes an empty string. Column 27 is 'Depósito ', and column 25 is the
        // slip id.
        corte = string.Format("\r\n                              \r\n                             \r\n                              select\r\n                                  mov.idempresa,\r\n                                  suc.id,\r\n                                  suc.clave,\r\n                                  suc.nombre,\r\n                                  (select sat.clave from tblMetodosPagosIngresos mpi with(nolock) inner join tblc_FormaPago sat with(nolock) on sat.id = mpi.idTipoSAT where mpi.id = deposito.idMetodoPagoIngreso),\r\n                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),\r\n                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),\r\n                                  mov.fecha,\r\n                                  deposito.importe,\r\n                                  0,\r\n                                  0.00,\r\n                                  deposito.importe,--11\r\n                                  doc.id,--12\r\n                                  isnull(doc.idVendedor,0),\r\n                                  isnull(doc.idCobrador,0),\r\n                                  isnull(doc.idMoneda,0),--15\r\n                                  isnull(doc.tipoCambio,0),\r\n                                  doc.idDocumentoVenta,--17\r\n                                  doc.serie,\r\n                                  doc.folio,\r\n                                  doc.uuid,\r\n                                  (select top 1 ms.clave from tblMonedasSAT ms with(nolock) inner join tblMonedas m with(nolock) on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),\r\n                                  cli.id,\r\n                                  cli.clave,\r\n                                  cli.nombre,--24\r\n                                  deposito.id,\r\n                                  isnull(doc.idCuentaVenta,0),\r\n                                  'Depósito ',--27\r\n                                  mov.idSucursal, --28\r\n                                  deposito.id,--29\r\n                                  isnull(cli.rfc,'XAXX010101000')--30\r\n                                from tblFichasDepositoCajaGeneral deposito with(nolock)\r\n                                inner join tblCortesCajaGeneral mov with(nolock) on mov.id = deposito.idCorteCaja\r\n                                inner join tblSucursales suc with(nolock) on suc.id = mov.idSucursal\r\n\t\t\t\t\t\t\t                  inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idSerie = deposito.idSerie and deposito.idTipoComprobante = doc.idDocumentoVenta and deposito.folio = doc.folio \r\n\t\t\t\t\t\t\t                  inner join tblClientes cli with(nolock) on cli.id = doc.idCliente\r\n                                inner join tblMonedas mon with(nolock) on mon.id = doc.idMoneda\r\n                                inner join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT\r\n                                where convert(varchar, mov.fecha,112) between '{2}' and '{3}' and doc.tipoFormaPago = 2 \r\n\r\n                                              and (select count(det2.id) from \r\n                                             tblDocumentosVentasEmitidosComplementosPagosDetalle det2 with(nolock)\r\n                                             inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idComplementoPago = det2.idComplementoPago\r\n\t\t\t\t\t\t\t\t\t                           inner join tblSeriesFoliosDocumentos serie with(nolock) on serie.id = deposito.idSerie\r\n                                             where det2.serie = serie.serie and det2.folio = deposito.folio and doc.fechaCancelacion is null) = 0\r\n\r\n                                and doc.fechaCancelacion is null {4}  \r\n\t\t\t\t\t\t\t                  and isnull(deposito.tieneComplemento,0) = 0  {0} {1}", objArray3);
        object[] objArray4 = new object[5]
        {
          (object) empty3,
          (object) empty2,
          (object) fechaInicio,
          (object) fechaFin,
          (object) empty1
        };
        // Terminal movements of cuts, in the same layout. The form of payment is looked up from
        // the movement's idMetodoPago, column 27 is 'Tarjeta ', and column 25 is the movement id
        // used as grouping key.
        otro = string.Format("\r\n                                select\r\n                                  mov.idempresa,\r\n                                  suc.id,\r\n                                  suc.clave,\r\n                                  suc.nombre,\r\n                                  (select sat.clave from tblMetodosPagosIngresos mpi with(nolock) inner join tblc_FormaPago sat with(nolock) on sat.id = mpi.idTipoSAT where mpi.id = deposito.idMetodoPago),\r\n                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),\r\n                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p with(nolock) where p.idDocumentoVentaEmitido = doc.id),\r\n                                  mov.fecha,\r\n                                  deposito.importe,\r\n                                  0,\r\n                                  0.00,\r\n                                  deposito.importe,--11\r\n                                  doc.id,--12\r\n                                  isnull(doc.idVendedor,0),\r\n                                  isnull(doc.idCobrador,0),\r\n                                  isnull(doc.idMoneda,0),--15\r\n                                  isnull(doc.tipoCambio,0),\r\n                                  doc.idDocumentoVenta,--17\r\n                                  doc.serie,\r\n                                  doc.folio,\r\n                                  doc.uuid,\r\n                                  (select top 1 ms.clave from tblMonedasSAT ms with(nolock) inner join tblMonedas m with(nolock) on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),\r\n                                  cli.id,\r\n                                  cli.clave,\r\n                                  cli.nombre,--24\r\n                                  deposito.id,\r\n                                  isnull(doc.idCuentaVenta,0),\r\n                                  'Tarjeta ',--27\r\n                                  mov.idSucursal, --28\r\n                                  deposito.id,--29\r\n                                  isnull(cli.rfc,'XAXX010101000')--30\r\n                                  from tblMovimientosTerminalCorteCaja deposito with(nolock)\r\n                                  inner join tblCortesCajaGeneral mov with(nolock) on mov.id = deposito.idCorteCaja\r\n                                  inner join tblSucursales suc with(nolock) on suc.id = mov.idSucursal\r\n\t\t\t                      inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idSerie = deposito.idSerie and deposito.idTipoComprobante = doc.idDocumentoVenta and deposito.folio = doc.folio \r\n\t\t                          inner join tblClientes cli with(nolock) on cli.id = doc.idCliente\r\n                                  inner join tblMonedas mon with(nolock) on mon.id = doc.idMoneda\r\n                                  inner join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT\r\n                                  where convert(varchar, mov.fecha,112) between '{2}' and '{3}' and doc.tipoFormaPago = 2 \r\n\r\n                                              and (select count(det2.id) from \r\n                                             tblDocumentosVentasEmitidosComplementosPagosDetalle det2 with(nolock)\r\n                                             inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idComplementoPago = det2.idComplementoPago\r\n\t\t\t\t\t\t\t\t\t         inner join tblSeriesFoliosDocumentos serie with(nolock) on serie.id = deposito.idSerie\r\n                                             where det2.serie = serie.serie and det2.folio = deposito.folio and doc.fechaCancelacion is null) = 0\r\n\r\n                              and doc.fechaCancelacion is null {4}\r\n\t\t\t\t\t\t\t                and isnull(deposito.tieneComplemento,0) = 0  {0} {1} ", objArray4);
      }
      // Cheque rows are folded first, so their headers follow all main-query headers in source.
      if (!string.IsNullOrEmpty(query3))
      {
        DataTable dataTable2 = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query3);
        if (dataTable2 != null)
        {
          // anterior is reset for each source, so the first row of this table always opens a new
          // header and never extends one left by an earlier loop.
          string anterior = "";
          // These queries set no ORDER BY, so lines join one header only when rows with the same
          // column 25 id arrive next to each other.
          foreach (DataRow row in (InternalDataCollectionBase) dataTable2.Rows)
          {
            string actual = row[25].ToString();
            if (actual != anterior)
            {
              // Header fields match the main-query path except that FechaAbono is always the cut
              // date (column 7) and RfcReceptor is column 30. Bank fields, ImporteAbonadoOriginal
              // and MonedaPagoSat are left unset.
              FacturaPagoParcialGlobal pagoParcialGlobal1 = new FacturaPagoParcialGlobal();
              EmpresaDTO empresaDto1 = new EmpresaDTO();
              int num1 = (int) row[0];
              empresaDto1.Id = num1;
              pagoParcialGlobal1.Empresa = empresaDto1;
              SucursalDTO sucursalDto1 = new SucursalDTO();
              int num2 = (int) row[1];
              sucursalDto1.Id = num2;
              int num3 = (int) row[2];
              sucursalDto1.Clave = num3;
              string str3 = row[3].ToString();
              sucursalDto1.Nombre = str3;
              pagoParcialGlobal1.Sucursal = sucursalDto1;
              string str4 = row[4].ToString();
              pagoParcialGlobal1.FormaPago = str4;
              int num4 = (int) row[5];
              pagoParcialGlobal1.IdMetodo = num4;
              int num5 = (int) row[6];
              pagoParcialGlobal1.IdCondicion = num5;
              DateTime dateTime = (DateTime) row[7];
              pagoParcialGlobal1.FechaAbono = dateTime;
              FacturaPagoParcialGlobal pagoParcialGlobal2 = pagoParcialGlobal1;
              string str5 = row[30].ToString();
              pagoParcialGlobal2.RfcReceptor = str5;
              FacturaPagoParcialGlobal pagoParcialGlobal3 = pagoParcialGlobal1;
              pagoParcialGlobal3.ImporteAbonado = new Decimal(0);
              FacturaPagoParcialGlobal pagoParcialGlobal4 = pagoParcialGlobal1;
              int num6 = (int) row[9];
              pagoParcialGlobal4.IdMonedaPago = num6;
              FacturaPagoParcialGlobal pagoParcialGlobal5 = pagoParcialGlobal1;
              Decimal num7 = (Decimal) row[10];
              pagoParcialGlobal5.TipoCambioPago = num7;
              FacturaPagoParcialGlobal pagoParcialGlobal6 = pagoParcialGlobal1;
              int num8 = (int) row[22];
              pagoParcialGlobal6.IdCliente = num8;
              FacturaPagoParcialGlobal pagoParcialGlobal7 = pagoParcialGlobal1;
              string str6 = row[24].ToString();
              pagoParcialGlobal7.NombreCliente = str6;
              FacturaPagoParcialGlobal pagoParcialGlobal8 = pagoParcialGlobal1;
              string str7 = row[27].ToString();
              pagoParcialGlobal8.Observaciones = str7;
              pagoParcialGlobal1.Detalle = (IList<FacturaPagoParcialGlobalDetalle>) new ListaFacturaPagoParcialGlobalDetalle();
              // Lines from this query are marked EsChequeCorteCaja. SaldoAnterior and EsPPD are
              // not set on this path, so they keep their defaults.
              pagoParcialGlobal1.Detalle.Add(new FacturaPagoParcialGlobalDetalle()
              {
                Abonado = (Decimal) row[11],
                IdSucursal = (int) row[28],
                IdMovimientoCxcDetalle = row[29].ToString(),
                Cliente = new ClienteDTO()
                {
                  Id = (int) row[22],
                  Clave = (int) row[23],
                  Nombre = row[24].ToString()
                },
                IdCuentaVenta = (int) row[26],
                IdCobrador = (int) row[14],
                IdMoneda = (int) row[15],
                IdVendedor = (int) row[13],
                IdVenta = (long) row[12],
                EsChequeCorteCaja = true,
                MonedaSATFactura = row[21].ToString(),
                IdDocumentoVenta = (int) row[17],
                Serie = row[18] == DBNull.Value ? (string) null : row[18].ToString(),
                Folio = (long) row[19],
                TipoCambioFactura = (Decimal) row[16],
                Uuid = row[20].ToString()
              });
              // The header total is the sum of its cheque amounts from column 11.
              pagoParcialGlobal1.ImporteAbonado += (Decimal) row[11];
              source.Add(pagoParcialGlobal1);
            }
            else
            {
              // Appends to the header opened by the previous row with the same id, then adds the
              // amount to its total.
              IList<FacturaPagoParcialGlobalDetalle> detalle = source[source.Count - 1].Detalle;
              FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle1 = new FacturaPagoParcialGlobalDetalle();
              Decimal num2 = (Decimal) row[11];
              pagoParcialGlobalDetalle1.Abonado = num2;
              int num3 = (int) row[28];
              pagoParcialGlobalDetalle1.IdSucursal = num3;
              string str1 = row[29].ToString();
              pagoParcialGlobalDetalle1.IdMovimientoCxcDetalle = str1;
              ClienteDTO clienteDto = new ClienteDTO();
              int num4 = (int) row[22];
              clienteDto.Id = num4;
              int num5 = (int) row[23];
              clienteDto.Clave = num5;
              string str2 = row[24].ToString();
              clienteDto.Nombre = str2;
              pagoParcialGlobalDetalle1.Cliente = clienteDto;
              int num6 = (int) row[26];
              pagoParcialGlobalDetalle1.IdCuentaVenta = num6;
              int num7 = (int) row[14];
              pagoParcialGlobalDetalle1.IdCobrador = num7;
              int num8 = (int) row[15];
              pagoParcialGlobalDetalle1.IdMoneda = num8;
              int num9 = (int) row[13];
              pagoParcialGlobalDetalle1.IdVendedor = num9;
              long num10 = (long) row[12];
              pagoParcialGlobalDetalle1.IdVenta = num10;
              Decimal num11 = (Decimal) row[16];
              pagoParcialGlobalDetalle1.TipoCambioFactura = num11;
              string str3 = row[21].ToString();
              pagoParcialGlobalDetalle1.MonedaSATFactura = str3;
              int num12 = (int) row[17];
              pagoParcialGlobalDetalle1.IdDocumentoVenta = num12;
              string str4 = row[18] == DBNull.Value ? (string) null : row[18].ToString();
              pagoParcialGlobalDetalle1.Serie = str4;
              long num13 = (long) row[19];
              pagoParcialGlobalDetalle1.Folio = num13;
              string str5 = row[20].ToString();
              pagoParcialGlobalDetalle1.Uuid = str5;
              pagoParcialGlobalDetalle1.EsChequeCorteCaja = true;
              FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle2 = pagoParcialGlobalDetalle1;
              detalle.Add(pagoParcialGlobalDetalle2);
              IList<FacturaPagoParcialGlobal> pagoParcialGlobalList3 = source;
              IList<FacturaPagoParcialGlobal> pagoParcialGlobalList4 = source;
              int index2 = pagoParcialGlobalList4.Count - 1;
              Decimal num14 = pagoParcialGlobalList4[index2].ImporteAbonado + (Decimal) row[11];
              pagoParcialGlobalList3[index2].ImporteAbonado = num14;
            }
            anterior = actual;
          }
        }
      }
      // Cash rows are folded next, after the cheque headers. The fold is the same apart from the
      // EsEfectivoCorteCaja mark.
      if (!string.IsNullOrEmpty(query2))
      {
        DataTable dataTable2 = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query2);
        if (dataTable2 != null)
        {
          // Reset so that this table's first row opens its own header.
          string anterior = "";
          foreach (DataRow row in (InternalDataCollectionBase) dataTable2.Rows)
          {
            string actual = row[25].ToString();
            if (actual != anterior)
            {
              FacturaPagoParcialGlobal pagoParcialGlobal1 = new FacturaPagoParcialGlobal();
              EmpresaDTO empresaDto1 = new EmpresaDTO();
              int num1 = (int) row[0];
              empresaDto1.Id = num1;
              pagoParcialGlobal1.Empresa = empresaDto1;
              SucursalDTO sucursalDto1 = new SucursalDTO();
              int num2 = (int) row[1];
              sucursalDto1.Id = num2;
              int num3 = (int) row[2];
              sucursalDto1.Clave = num3;
              string str3 = row[3].ToString();
              sucursalDto1.Nombre = str3;
              pagoParcialGlobal1.Sucursal = sucursalDto1;
              string str4 = row[4].ToString();
              pagoParcialGlobal1.FormaPago = str4;
              int num4 = (int) row[5];
              pagoParcialGlobal1.IdMetodo = num4;
              int num5 = (int) row[6];
              pagoParcialGlobal1.IdCondicion = num5;
              // RfcReceptor is set before FechaAbono here. The order of these assignments has no
              // effect on the result.
              string str5 = row[30].ToString();
              pagoParcialGlobal1.RfcReceptor = str5;
              DateTime dateTime = (DateTime) row[7];
              pagoParcialGlobal1.FechaAbono = dateTime;
              FacturaPagoParcialGlobal pagoParcialGlobal2 = pagoParcialGlobal1;
              pagoParcialGlobal2.ImporteAbonado = new Decimal(0);
              FacturaPagoParcialGlobal pagoParcialGlobal3 = pagoParcialGlobal1;
              int num6 = (int) row[9];
              pagoParcialGlobal3.IdMonedaPago = num6;
              FacturaPagoParcialGlobal pagoParcialGlobal4 = pagoParcialGlobal1;
              Decimal num7 = (Decimal) row[10];
              pagoParcialGlobal4.TipoCambioPago = num7;
              FacturaPagoParcialGlobal pagoParcialGlobal5 = pagoParcialGlobal1;
              int num8 = (int) row[22];
              pagoParcialGlobal5.IdCliente = num8;
              FacturaPagoParcialGlobal pagoParcialGlobal6 = pagoParcialGlobal1;
              string str6 = row[24].ToString();
              pagoParcialGlobal6.NombreCliente = str6;
              FacturaPagoParcialGlobal pagoParcialGlobal7 = pagoParcialGlobal1;
              string str7 = row[27].ToString();
              pagoParcialGlobal7.Observaciones = str7;
              pagoParcialGlobal1.Detalle = (IList<FacturaPagoParcialGlobalDetalle>) new ListaFacturaPagoParcialGlobalDetalle();
              // Lines from this query are marked EsEfectivoCorteCaja. SaldoAnterior and EsPPD keep
              // their defaults.
              pagoParcialGlobal1.Detalle.Add(new FacturaPagoParcialGlobalDetalle()
              {
                Abonado = (Decimal) row[11],
                IdSucursal = (int) row[28],
                IdMovimientoCxcDetalle = row[29].ToString(),
                Cliente = new ClienteDTO()
                {
                  Id = (int) row[22],
                  Clave = (int) row[23],
                  Nombre = row[24].ToString()
                },
                IdCuentaVenta = (int) row[26],
                IdCobrador = (int) row[14],
                IdMoneda = (int) row[15],
                EsEfectivoCorteCaja = true,
                IdVendedor = (int) row[13],
                IdVenta = (long) row[12],
                MonedaSATFactura = row[21].ToString(),
                IdDocumentoVenta = (int) row[17],
                Serie = row[18] == DBNull.Value ? (string) null : row[18].ToString(),
                Folio = (long) row[19],
                TipoCambioFactura = (Decimal) row[16],
                Uuid = row[20].ToString()
              });
              pagoParcialGlobal1.ImporteAbonado += (Decimal) row[11];
              source.Add(pagoParcialGlobal1);
            }
            else
            {
              // A repeated cash entry id adds a line to the last header and raises its total by
              // column 11.
              IList<FacturaPagoParcialGlobalDetalle> detalle = source[source.Count - 1].Detalle;
              FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle1 = new FacturaPagoParcialGlobalDetalle();
              Decimal num2 = (Decimal) row[11];
              pagoParcialGlobalDetalle1.Abonado = num2;
              int num3 = (int) row[28];
              pagoParcialGlobalDetalle1.IdSucursal = num3;
              string str1 = row[29].ToString();
              pagoParcialGlobalDetalle1.IdMovimientoCxcDetalle = str1;
              ClienteDTO clienteDto = new ClienteDTO();
              int num4 = (int) row[22];
              clienteDto.Id = num4;
              int num5 = (int) row[23];
              clienteDto.Clave = num5;
              string str2 = row[24].ToString();
              clienteDto.Nombre = str2;
              pagoParcialGlobalDetalle1.Cliente = clienteDto;
              int num6 = (int) row[26];
              pagoParcialGlobalDetalle1.IdCuentaVenta = num6;
              int num7 = (int) row[14];
              pagoParcialGlobalDetalle1.IdCobrador = num7;
              int num8 = (int) row[15];
              pagoParcialGlobalDetalle1.IdMoneda = num8;
              int num9 = (int) row[13];
              pagoParcialGlobalDetalle1.IdVendedor = num9;
              long num10 = (long) row[12];
              pagoParcialGlobalDetalle1.IdVenta = num10;
              Decimal num11 = (Decimal) row[16];
              pagoParcialGlobalDetalle1.TipoCambioFactura = num11;
              string str3 = row[21].ToString();
              pagoParcialGlobalDetalle1.MonedaSATFactura = str3;
              int num12 = (int) row[17];
              pagoParcialGlobalDetalle1.IdDocumentoVenta = num12;
              string str4 = row[18] == DBNull.Value ? (string) null : row[18].ToString();
              pagoParcialGlobalDetalle1.Serie = str4;
              long num13 = (long) row[19];
              pagoParcialGlobalDetalle1.Folio = num13;
              string str5 = row[20].ToString();
              pagoParcialGlobalDetalle1.Uuid = str5;
              pagoParcialGlobalDetalle1.EsEfectivoCorteCaja = true;
              FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle2 = pagoParcialGlobalDetalle1;
              detalle.Add(pagoParcialGlobalDetalle2);
              IList<FacturaPagoParcialGlobal> pagoParcialGlobalList3 = source;
              IList<FacturaPagoParcialGlobal> pagoParcialGlobalList4 = source;
              int index2 = pagoParcialGlobalList4.Count - 1;
              Decimal num14 = pagoParcialGlobalList4[index2].ImporteAbonado + (Decimal) row[11];
              pagoParcialGlobalList3[index2].ImporteAbonado = num14;
            }
            anterior = actual;
          }
        }
      }
      // Deposit-slip rows are folded next, marked EsDepositoCorteCaja, using the same header and
      // grouping rules.
      if (!string.IsNullOrEmpty(corte))
      {
        DataTable dataTable2 = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), corte);
        if (dataTable2 != null)
        {
          // Reset so that this table's first row opens its own header.
          string anterior = "";
          foreach (DataRow row in (InternalDataCollectionBase) dataTable2.Rows)
          {
            string actual = row[25].ToString();
            if (actual != anterior)
            {
              FacturaPagoParcialGlobal pagoParcialGlobal1 = new FacturaPagoParcialGlobal();
              EmpresaDTO empresaDto1 = new EmpresaDTO();
              int num1 = (int) row[0];
              empresaDto1.Id = num1;
              pagoParcialGlobal1.Empresa = empresaDto1;
              SucursalDTO sucursalDto1 = new SucursalDTO();
              int num2 = (int) row[1];
              sucursalDto1.Id = num2;
              int num3 = (int) row[2];
              sucursalDto1.Clave = num3;
              string str3 = row[3].ToString();
              sucursalDto1.Nombre = str3;
              pagoParcialGlobal1.Sucursal = sucursalDto1;
              string str4 = row[4].ToString();
              pagoParcialGlobal1.FormaPago = str4;
              int num4 = (int) row[5];
              pagoParcialGlobal1.IdMetodo = num4;
              int num5 = (int) row[6];
              pagoParcialGlobal1.IdCondicion = num5;
              DateTime dateTime = (DateTime) row[7];
              pagoParcialGlobal1.FechaAbono = dateTime;
              FacturaPagoParcialGlobal pagoParcialGlobal2 = pagoParcialGlobal1;
              string str5 = row[30].ToString();
              pagoParcialGlobal2.RfcReceptor = str5;
              FacturaPagoParcialGlobal pagoParcialGlobal3 = pagoParcialGlobal1;
              pagoParcialGlobal3.ImporteAbonado = new Decimal(0);
              FacturaPagoParcialGlobal pagoParcialGlobal4 = pagoParcialGlobal1;
              int num6 = (int) row[9];
              pagoParcialGlobal4.IdMonedaPago = num6;
              FacturaPagoParcialGlobal pagoParcialGlobal5 = pagoParcialGlobal1;
              Decimal num7 = (Decimal) row[10];
              pagoParcialGlobal5.TipoCambioPago = num7;
              FacturaPagoParcialGlobal pagoParcialGlobal6 = pagoParcialGlobal1;
              int num8 = (int) row[22];
              pagoParcialGlobal6.IdCliente = num8;
              FacturaPagoParcialGlobal pagoParcialGlobal7 = pagoParcialGlobal1;
              string str6 = row[24].ToString();
              pagoParcialGlobal7.NombreCliente = str6;
              FacturaPagoParcialGlobal pagoParcialGlobal8 = pagoParcialGlobal1;
              string str7 = row[27].ToString();
              pagoParcialGlobal8.Observaciones = str7;
              pagoParcialGlobal1.Detalle = (IList<FacturaPagoParcialGlobalDetalle>) new ListaFacturaPagoParcialGlobalDetalle();
              // Lines from this query are marked EsDepositoCorteCaja. SaldoAnterior and EsPPD keep
              // their defaults.
              pagoParcialGlobal1.Detalle.Add(new FacturaPagoParcialGlobalDetalle()
              {
                Abonado = (Decimal) row[11],
                IdSucursal = (int) row[28],
                IdMovimientoCxcDetalle = row[29].ToString(),
                Cliente = new ClienteDTO()
                {
                  Id = (int) row[22],
                  Clave = (int) row[23],
                  Nombre = row[24].ToString()
                },
                IdCuentaVenta = (int) row[26],
                IdCobrador = (int) row[14],
                IdMoneda = (int) row[15],
                IdVendedor = (int) row[13],
                EsDepositoCorteCaja = true,
                IdVenta = (long) row[12],
                MonedaSATFactura = row[21].ToString(),
                IdDocumentoVenta = (int) row[17],
                Serie = row[18] == DBNull.Value ? (string) null : row[18].ToString(),
                Folio = (long) row[19],
                TipoCambioFactura = (Decimal) row[16],
                Uuid = row[20].ToString()
              });
              pagoParcialGlobal1.ImporteAbonado += (Decimal) row[11];
              source.Add(pagoParcialGlobal1);
            }
            else
            {
              // A repeated slip id adds a line to the last header and raises its total by column
              // 11.
              IList<FacturaPagoParcialGlobalDetalle> detalle = source[source.Count - 1].Detalle;
              FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle1 = new FacturaPagoParcialGlobalDetalle();
              Decimal num2 = (Decimal) row[11];
              pagoParcialGlobalDetalle1.Abonado = num2;
              int num3 = (int) row[28];
              pagoParcialGlobalDetalle1.IdSucursal = num3;
              string str1 = row[29].ToString();
              pagoParcialGlobalDetalle1.IdMovimientoCxcDetalle = str1;
              ClienteDTO clienteDto = new ClienteDTO();
              int num4 = (int) row[22];
              clienteDto.Id = num4;
              int num5 = (int) row[23];
              clienteDto.Clave = num5;
              string str2 = row[24].ToString();
              clienteDto.Nombre = str2;
              pagoParcialGlobalDetalle1.Cliente = clienteDto;
              int num6 = (int) row[26];
              pagoParcialGlobalDetalle1.IdCuentaVenta = num6;
              int num7 = (int) row[14];
              pagoParcialGlobalDetalle1.IdCobrador = num7;
              int num8 = (int) row[15];
              pagoParcialGlobalDetalle1.IdMoneda = num8;
              int num9 = (int) row[13];
              pagoParcialGlobalDetalle1.IdVendedor = num9;
              long num10 = (long) row[12];
              pagoParcialGlobalDetalle1.IdVenta = num10;
              Decimal num11 = (Decimal) row[16];
              pagoParcialGlobalDetalle1.TipoCambioFactura = num11;
              string str3 = row[21].ToString();
              pagoParcialGlobalDetalle1.MonedaSATFactura = str3;
              int num12 = (int) row[17];
              pagoParcialGlobalDetalle1.IdDocumentoVenta = num12;
              string str4 = row[18] == DBNull.Value ? (string) null : row[18].ToString();
              pagoParcialGlobalDetalle1.Serie = str4;
              long num13 = (long) row[19];
              pagoParcialGlobalDetalle1.Folio = num13;
              string str5 = row[20].ToString();
              pagoParcialGlobalDetalle1.Uuid = str5;
              pagoParcialGlobalDetalle1.EsDepositoCorteCaja = true;
              FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle2 = pagoParcialGlobalDetalle1;
              detalle.Add(pagoParcialGlobalDetalle2);
              IList<FacturaPagoParcialGlobal> pagoParcialGlobalList3 = source;
              IList<FacturaPagoParcialGlobal> pagoParcialGlobalList4 = source;
              int index2 = pagoParcialGlobalList4.Count - 1;
              Decimal num14 = pagoParcialGlobalList4[index2].ImporteAbonado + (Decimal) row[11];
              pagoParcialGlobalList3[index2].ImporteAbonado = num14;
            }
            anterior = actual;
          }
        }
      }
      // Terminal rows are folded last, marked EsTarjetaCorteCaja, using the same header and
      // grouping rules.
      if (!string.IsNullOrEmpty(otro))
      {
        DataTable dataTable2 = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), otro);
        if (dataTable2 != null)
        {
          // Reset so that this table's first row opens its own header.
          string anterior = "";
          foreach (DataRow row in (InternalDataCollectionBase) dataTable2.Rows)
          {
            string actual = row[25].ToString();
            if (actual != anterior)
            {
              FacturaPagoParcialGlobal pagoParcialGlobal1 = new FacturaPagoParcialGlobal();
              EmpresaDTO empresaDto1 = new EmpresaDTO();
              int num1 = (int) row[0];
              empresaDto1.Id = num1;
              pagoParcialGlobal1.Empresa = empresaDto1;
              SucursalDTO sucursalDto1 = new SucursalDTO();
              int num2 = (int) row[1];
              sucursalDto1.Id = num2;
              int num3 = (int) row[2];
              sucursalDto1.Clave = num3;
              string str3 = row[3].ToString();
              sucursalDto1.Nombre = str3;
              pagoParcialGlobal1.Sucursal = sucursalDto1;
              string str4 = row[4].ToString();
              pagoParcialGlobal1.FormaPago = str4;
              int num4 = (int) row[5];
              pagoParcialGlobal1.IdMetodo = num4;
              int num5 = (int) row[6];
              pagoParcialGlobal1.IdCondicion = num5;
              DateTime dateTime = (DateTime) row[7];
              pagoParcialGlobal1.FechaAbono = dateTime;
              FacturaPagoParcialGlobal pagoParcialGlobal2 = pagoParcialGlobal1;
              string str5 = row[30].ToString();
              pagoParcialGlobal2.RfcReceptor = str5;
              FacturaPagoParcialGlobal pagoParcialGlobal3 = pagoParcialGlobal1;
              pagoParcialGlobal3.ImporteAbonado = new Decimal(0);
              FacturaPagoParcialGlobal pagoParcialGlobal4 = pagoParcialGlobal1;
              int num6 = (int) row[9];
              pagoParcialGlobal4.IdMonedaPago = num6;
              FacturaPagoParcialGlobal pagoParcialGlobal5 = pagoParcialGlobal1;
              Decimal num7 = (Decimal) row[10];
              pagoParcialGlobal5.TipoCambioPago = num7;
              FacturaPagoParcialGlobal pagoParcialGlobal6 = pagoParcialGlobal1;
              int num8 = (int) row[22];
              pagoParcialGlobal6.IdCliente = num8;
              FacturaPagoParcialGlobal pagoParcialGlobal7 = pagoParcialGlobal1;
              string str6 = row[24].ToString();
              pagoParcialGlobal7.NombreCliente = str6;
              FacturaPagoParcialGlobal pagoParcialGlobal8 = pagoParcialGlobal1;
              string str7 = row[27].ToString();
              pagoParcialGlobal8.Observaciones = str7;
              pagoParcialGlobal1.Detalle = (IList<FacturaPagoParcialGlobalDetalle>) new ListaFacturaPagoParcialGlobalDetalle();
              // Lines from this query are marked EsTarjetaCorteCaja. SaldoAnterior and EsPPD keep
              // their defaults.
              pagoParcialGlobal1.Detalle.Add(new FacturaPagoParcialGlobalDetalle()
              {
                Abonado = (Decimal) row[11],
                IdSucursal = (int) row[28],
                IdMovimientoCxcDetalle = row[29].ToString(),
                Cliente = new ClienteDTO()
                {
                  Id = (int) row[22],
                  Clave = (int) row[23],
                  Nombre = row[24].ToString()
                },
                IdCuentaVenta = (int) row[26],
                IdCobrador = (int) row[14],
                IdMoneda = (int) row[15],
                EsTarjetaCorteCaja = true,
                IdVendedor = (int) row[13],
                IdVenta = (long) row[12],
                MonedaSATFactura = row[21].ToString(),
                IdDocumentoVenta = (int) row[17],
                Serie = row[18] == DBNull.Value ? (string) null : row[18].ToString(),
                Folio = (long) row[19],
                TipoCambioFactura = (Decimal) row[16],
                Uuid = row[20].ToString()
              });
              pagoParcialGlobal1.ImporteAbonado += (Decimal) row[11];
              source.Add(pagoParcialGlobal1);
            }
            else
            {
              // A repeated terminal movement id adds a line to the last header and raises its
              // total by column 11.
              IList<FacturaPagoParcialGlobalDetalle> detalle = source[source.Count - 1].Detalle;
              FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle1 = new FacturaPagoParcialGlobalDetalle();
              Decimal num2 = (Decimal) row[11];
              pagoParcialGlobalDetalle1.Abonado = num2;
              int num3 = (int) row[28];
              pagoParcialGlobalDetalle1.IdSucursal = num3;
              string str1 = row[29].ToString();
              pagoParcialGlobalDetalle1.IdMovimientoCxcDetalle = str1;
              ClienteDTO clienteDto = new ClienteDTO();
              int num4 = (int) row[22];
              clienteDto.Id = num4;
              int num5 = (int) row[23];
              clienteDto.Clave = num5;
              string str2 = row[24].ToString();
              clienteDto.Nombre = str2;
              pagoParcialGlobalDetalle1.Cliente = clienteDto;
              int num6 = (int) row[26];
              pagoParcialGlobalDetalle1.IdCuentaVenta = num6;
              int num7 = (int) row[14];
              pagoParcialGlobalDetalle1.IdCobrador = num7;
              int num8 = (int) row[15];
              pagoParcialGlobalDetalle1.IdMoneda = num8;
              int num9 = (int) row[13];
              pagoParcialGlobalDetalle1.IdVendedor = num9;
              long num10 = (long) row[12];
              pagoParcialGlobalDetalle1.IdVenta = num10;
              Decimal num11 = (Decimal) row[16];
              pagoParcialGlobalDetalle1.TipoCambioFactura = num11;
              string str3 = row[21].ToString();
              pagoParcialGlobalDetalle1.MonedaSATFactura = str3;
              int num12 = (int) row[17];
              pagoParcialGlobalDetalle1.IdDocumentoVenta = num12;
              string str4 = row[18] == DBNull.Value ? (string) null : row[18].ToString();
              pagoParcialGlobalDetalle1.Serie = str4;
              long num13 = (long) row[19];
              pagoParcialGlobalDetalle1.Folio = num13;
              string str5 = row[20].ToString();
              pagoParcialGlobalDetalle1.Uuid = str5;
              pagoParcialGlobalDetalle1.EsTarjetaCorteCaja = true;
              FacturaPagoParcialGlobalDetalle pagoParcialGlobalDetalle2 = pagoParcialGlobalDetalle1;
              detalle.Add(pagoParcialGlobalDetalle2);
              IList<FacturaPagoParcialGlobal> pagoParcialGlobalList3 = source;
              IList<FacturaPagoParcialGlobal> pagoParcialGlobalList4 = source;
              int index2 = pagoParcialGlobalList4.Count - 1;
              Decimal num14 = pagoParcialGlobalList4[index2].ImporteAbonado + (Decimal) row[11];
              pagoParcialGlobalList3[index2].ImporteAbonado = num14;
            }
            anterior = actual;
          }
        }
      }
      // Headers whose summed lines are zero or negative are dropped. For example, lines of 50 and
      // -50 give 0 and are removed. If no query returned rows, the result is an empty list.
      object obj1 = (object) source.Where<FacturaPagoParcialGlobal>((Func<FacturaPagoParcialGlobal, bool>) (P => P.ImporteAbonado > new Decimal(0))).ToList<FacturaPagoParcialGlobal>();
      // OrderBy is a stable sort, so headers of one customer keep their accumulated order:
      // main-query headers by movement id, then cheque, cash, deposit-slip and terminal headers.
      object obj2 = (object) ((IEnumerable<FacturaPagoParcialGlobal>) obj1).OrderBy<FacturaPagoParcialGlobal, string>((Func<FacturaPagoParcialGlobal, string>) (P => P.NombreCliente)).ToList<FacturaPagoParcialGlobal>();
      // The returned list is a new List built by ToList, but the header objects in it are the same
      // instances that were built above.
      return (IList<FacturaPagoParcialGlobal>) obj2;
    }
  }
}
