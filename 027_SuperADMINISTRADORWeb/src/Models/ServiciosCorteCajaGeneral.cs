/*
 * Builds, saves and reports the general cash close of a cashier for one company, branch and day.
 * Reads mix object queries through the data access object with raw SQL through a database service
 * that is looked up in the Spring context on each call; several raw queries run in the request's
 * current transaction taken from the session manager. BuscarCorteCajaPorParametros loads the
 * stored close, or an empty one, and appends the day's card terminals, deposit slips, cheques and
 * confirmed cash payments it does not hold yet. GuardarCorte takes the edited close back as JSON,
 * removes the close already stored for the same key and day, and inserts the whole graph again as
 * new rows. The remaining methods total or list the stored closes' details for reports and for
 * accounting policy lines, and ObtenerImportesCorteCaja returns the day's sale amounts as one
 * pipe-joined string.
 */
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Services for CorteCajaGeneral entities keyed by long; the base class receives the same data
    /// access object that is kept in _DAO.
    /// </summary>
    public class ServiciosCorteCajaGeneral : ServiciosBarraBotones<CorteCajaGeneral, long>, IServiciosCorteCajaGeneral
    {
        /// <summary>
        /// Data access object for closes, used for entity reads and writes and for the object
        /// queries (FindObjectByQuery, FindObjectsByQuery) of the report methods.
        /// </summary>
        private readonly ICorteCajaGeneralDAO _DAO;

        /// <summary>
        /// Session state read throughout: the connection string (cadenaConexion), the current
        /// database whose transaction most writes join, the logged-in user id and the database id
        /// tested by EsCALNORIA. A new instance is created with each service instance.
        /// </summary>
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// The DAO goes to the base class and is also kept here for the calls below.
        /// </summary>
        public ServiciosCorteCajaGeneral(ICorteCajaGeneralDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Thin pass-throughs to the DAO. GuardarCorte ends by calling Save with a rebuilt close
        /// whose own Id and child ids have all been reset to 0.
        /// </summary>
        public CorteCajaGeneral Save(CorteCajaGeneral entity)
        {
            return _DAO.Save(entity);
        }

        public CorteCajaGeneral FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<CorteCajaGeneral> FindAll()
        {
            return _DAO.FindAll();
        }

        public CorteCajaGeneral Update(CorteCajaGeneral entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Lists the credit sales (sale account pagoA 2) that the cashier issued on fecha with
        /// document type key equal to tipoComp, leaving out those already recorded in the credit
        /// detail of this cashier's close for that day.
        /// </summary>
        public IList<CorteCajaDetalleCredito> ObtenerDetallesCredito(int idEmpresa, int idSucursal, int idCajero, DateTime fecha, int tipoComp)
        {
            // The database service is resolved by name from the Spring context on each call
            // instead of being injected; the other raw-SQL methods of this class do the same.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _baseDatosServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<CorteCajaDetalleCredito> lst = new List<CorteCajaDetalleCredito>();

            // 0 when the cashier has no close for the day yet; the exclusion subquery then looks
            // for idCorteCaja = 0 and normally lets every matching sale through.
            long idCorteCaja = BuscarIdCorteCajaPorParametros(idEmpresa, idSucursal, idCajero, fecha);

            // Dates are compared as yyyyMMdd text (convert style 112), so any time of day on fecha
            // matches. tipoComp is written into the in() list as a single number.
            string sql = string.Format(@"
                                    select 
                                      doc.id,
                                      isnull(doc.serie,''),
                                      doc.folio,
                                      doc.totalComprobante,
                                      cli.nombre
                                    from tblDocumentosVentasEmitidos doc with(nolock)
                                      inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                      inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                      inner join tblTiposDocumentos td with(nolock)on td.id = tcv.idComprobanteTipo
                                      inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idCuentaVenta
                                    where 
                                      convert(varchar,doc.fechaEmision,112) = '{0}'
                                      and doc.idEmpresa = {1}
                                      and doc.idSucursal = {2}
                                      and cv.pagoA = 2 
                                      and doc.idTrabajador = {3} 
                                      and td.clave in({5})
                                      and doc.id not in(select c.idventa from tblCortesCajaDetallesCreditos c where c.idCorteCaja = {4})",
                                    fecha.ToString("yyyyMMdd"), idEmpresa, idSucursal, idCajero, idCorteCaja, tipoComp.ToString());

            // Given the connection string rather than the request's transaction, so it reads
            // through its own connection.
            var dt = _baseDatosServicios.ObtenerDataTable(sm.cadenaConexion, sql);

            foreach (DataRow dr in dt.Rows)
            {
                // Columns are read by position: 0 id (cast to long), 1 series, 2 folio, 3 total
                // (cast to decimal), 4 client name. SerieFolio joins series and folio with no
                // separator: series A with folio 125 gives A125, and an empty series gives 125.
                lst.Add(new CorteCajaDetalleCredito { IdVenta = (long)dr[0], SerieFolio = string.Format("{0}{1}", dr[1].ToString(), dr[2].ToString()), Importe = (decimal)dr[3], NombreCliente = dr[4].ToString() });
            }

            return lst;
        }

        /// <summary>
        /// Same shape as ObtenerDetallesCredito but for credit notes (document type key 50) on cash
        /// sale accounts (pagoA 1), leaving out those already in the close's cash credit-note
        /// detail.
        /// </summary>
        public IList<CorteCajaDetalleNotaCreditoContado> ObtenerDetallesNotasCreditoContado(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _baseDatosServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<CorteCajaDetalleNotaCreditoContado> lst = new List<CorteCajaDetalleNotaCreditoContado>();

            // As above, 0 when the day has no close, so no credit note is excluded by the
            // subquery.
            long idCorteCaja = BuscarIdCorteCajaPorParametros(idEmpresa, idSucursal, idCajero, fecha);

            string sql = string.Format(@"
                                    select 
                                      doc.id,
                                      isnull(doc.serie,''),
                                      doc.folio,
                                      doc.totalComprobante,
                                      cli.nombre
                                    from tblDocumentosVentasEmitidos doc with(nolock)
                                      inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                      inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                      inner join tblTiposDocumentos td with(nolock)on td.id = tcv.idComprobanteTipo
                                      inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idCuentaVenta
                                    where 
                                      convert(varchar,doc.fechaEmision,112) = '{0}'
                                      and doc.idEmpresa = {1}
                                      and doc.idSucursal = {2}
                                      and cv.pagoA = 1 
                                      and doc.idTrabajador = {3} 
                                      and td.clave = 50
                                      and doc.id not in(select c.idventa from tblCortesCajaDetallesNotasCreditosContado c where c.idCorteCaja = {4})",
                                    fecha.ToString("yyyyMMdd"), idEmpresa, idSucursal, idCajero, idCorteCaja);

            var dt = _baseDatosServicios.ObtenerDataTable(sm.cadenaConexion, sql);

            foreach (DataRow dr in dt.Rows)
            {
                // Same positional mapping as the credit list: id, series, folio, total and client
                // name.
                lst.Add(new CorteCajaDetalleNotaCreditoContado { IdVenta = (long)dr[0], SerieFolio = string.Format("{0}{1}", dr[1].ToString(), dr[2].ToString()), Importe = (decimal)dr[3], NombreCliente = dr[4].ToString() });
            }

            return lst;
        }

        /// <summary>
        /// Returns the close for a cashier's day, the stored one or an empty one, merged with the
        /// automatic movements found in the day's sales that it does not hold yet. fecha is a
        /// string turned into a date by Convert.ToDateTime, so it follows the current culture's
        /// date format. Stored rows keep their edited values; rows from sales are added only when
        /// their source data id is not present. Nothing is saved here.
        /// </summary>
        public CorteCajaGeneral BuscarCorteCajaPorParametros(int idEmpresa, int idSucursal, int idCajero, string fecha)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta _serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosBaseDatos _baseDatosServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // For EsCALNORIA databases, before anything is read, every terminal movement and every
            // deposit slip of every close gets idSerie reset from the series of the close's branch
            // and the row's document type; the statement has no filter on a close.
            if (EsCALNORIA())
            {
                _baseDatosServicios.ExecuteNonQuery(@"update terminal
								            set idSerie =  (select id from tblSeriesFoliosDocumentos where idSucursal = corte.idSucursal and idTipoDocto = terminal.idTipoComprobante)
								            from tblMovimientosTerminalCorteCaja terminal
								            inner join tblCortesCajaGeneral corte on corte.id = terminal.idCorteCaja
								            update ficha
								            set idSerie =  (select id from tblSeriesFoliosDocumentos where idSucursal = corte.idSucursal and idTipoDocto = ficha.idTipoComprobante)
								            from tblFichasDepositoCajaGeneral ficha
								            inner join tblCortesCajaGeneral corte on corte.id = ficha.idCorteCaja", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }

            // f is the close day; every query below uses it either as yyyyMMdd text or as separate
            // year, month and day parts.
            DateTime f = Convert.ToDateTime(fecha);
            // Matches on yyyyMMdd so the stored time of day is ignored. When no close is stored,
            // an empty CorteCajaGeneral is used, and the lists below are created when they are
            // still null.
            CorteCajaGeneral corte = (CorteCajaGeneral)_DAO.FindObjectByQuery(string.Format("from CorteCajaGeneral c where c.Empresa.Id = {0} and c.Sucursal.Id = {1} and c.Cajero.Id = {2} and convert(varchar,c.Fecha,112) = '{3}'", idEmpresa, idSucursal, idCajero, f.ToString("yyyyMMdd")), new string[0], new object[0]) ?? new CorteCajaGeneral();

            //Obtener la fecha del corte anterior
            corte.FechaCorteAnterior = (DateTime?)_baseDatosServicios.ExecuteScalar(sm.cadenaConexion, string.Format("select  top 1 fecha from tblCortesCajaGeneral with(nolock) where idEmpresa = {0} and idsucursal = {1} and idCajero = {2} and convert(varchar, fecha, 112) < '{3}' order by fecha desc", idEmpresa, idSucursal, idCajero, f.ToString("yyyyMMdd")));

            //Terminales
            #region Terminales
            bool DiversosVentasEnviarFormaPagoCorteCaja = bool.Parse(_serviciosVenta.ObtenerDiversosEmpresaSucursal(idEmpresa, idSucursal, "DiversosVentasEnviarFormaPagoCorteCaja", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString());

            //si esta activada la configuración de Forma de Pago
            if (DiversosVentasEnviarFormaPagoCorteCaja)
            {
                // Card terminal data of the day's uncancelled, non-global invoices and tickets
                // (document kinds 1 and 30) that the cashier issued on cash sale accounts, one row
                // per payment linked to the terminal data. Columns are read by position, and the
                // numbered markers give the indexes used below. Column 27 is the issue date of the
                // invoice that this one replaces, null when there is none.
                string sql = string.Format(@"
                          select 
                            t.idBanco,
                            banco.clave,
                            banco.nombre,
                            t.idCuentaBancaria,
                            cb.clave,
                            cb.nombre,
                            t.idTerminal,
                            tb.clave,
                            tb.nombre,
                            t.idMetodo,
                            pin.clave,
                            pin.nombre,
                            isnull(p.importe,0),
                            t.id,
                            isnull(tb.numero,''),
                            isnull(tcv.Nombre,''),
                            isnull(doc.serie,''),
                            isnull(doc.Folio,''),
                            isnull(t.numeroLote,''),
                            doc.idDocumentoVenta,--19
                            (select id from tblSeriesFoliosDocumentos where idSucursal = doc.idSucursal and idTipoDocto = doc.idDocumentoVenta and serie = doc.serie),--20
                            isnull(doc.serie,''),--21
                            doc.folio,--22
                            tcv.clave,--23
                            isnull(t.confirmado,0),--24
                            isnull(t.sustituyeOtraFactura,0),--25
                            isnull(t.facturaSustituye,''),--26
                            factSust.fechaEmision,--27
                            doc.totalComprobante,--28
                            pin.abreviacion--29
                          from tblDocumentosVentasEmitidosDatosTerminales t with(nolock)
                          inner join tblDocumentosVentasEmitidosPagos p with(nolock) on p.idDatosTerminal = t.id
                          inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = p.idDocumentoVentaEmitido
                          left join tblDocumentosVentasEmitidos factSust on factSust.id = t.idFacturasustituye
                          inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                          inner join tblTiposDocumentos td  with(nolock)on td.id = tcv.idComprobanteTipo
                          inner join tblBancos banco with(nolock) on banco.id = t.idBanco
                          inner join tblCuentasBancarias cb with(nolock) on cb.id = t.idCuentaBancaria
                          inner join tblTerminalesBancarias tb with(nolock) on tb.id = t.idTerminal
                          inner join tblMetodosPagosIngresos pin with(nolock) on pin.id = t.idMetodo
                          inner join tblCuentasVentas cv on cv.id = doc.idCuentaVenta
                          where doc.fechaCancelacion is null and doc.anio = {2} and doc.mes = {3} and doc.dia = {4} and cv.pagoA = 1 and isnull(doc.esVentaGlobal,0) = 0 and doc.idTrabajador = {1} and td.clave in(1,30)
                                and doc.idEmpresa= {5} and doc.idSucursal = {6}", f.ToString("yyyyMMdd"), idCajero, f.Year, f.Month, f.Day, idEmpresa, idSucursal);

                // Runs in the request's transaction, so it also sees rows written earlier in the
                // same request.
                DataTable dt = _baseDatosServicios.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);

                if (dt.Rows.Count > 0)
                {
                    if (corte.Terminales == null)
                    {
                        corte.Terminales = new List<CorteCajaMovimientoTerminal>();
                    }

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Terminal data already in the close, matched on the source row id in
                        // column 13, is skipped so stored movements keep their edited values.
                        if (corte.Terminales.Where(P => P.IdDatosTerminalVenta == (long)dr[13]).Count() == 0)
                        {
                            string serie = dr[21].ToString();
                            // The folio must parse as a long; a non-numeric value throws and ends
                            // the whole load.
                            long folio = long.Parse(dr[22].ToString());
                            bool agrgar = true;
                            // When movements for the same series and folio already exist, their
                            // amounts are added in list order and the new row is dropped once the
                            // running sum exceeds the document total (column 28). Example: total
                            // 500 with existing 300 and 400 gives 300, then 700 > 500, so nothing
                            // is added; existing 200 and 250 stay at 450 and the row is added.
                            // Stored movements must have Serie set for this lookup.
                            if (corte.Terminales.Where(P => P.Serie.Serie == serie && P.Folio == folio).Count() > 0)
                            {
                                List<CorteCajaMovimientoTerminal> lst = corte.Terminales.Where(P => P.Serie.Serie == serie && P.Folio == folio).Cast<CorteCajaMovimientoTerminal>().ToList();

                                decimal total = (decimal)dr[28], sumatoria = 0;

                                foreach (var t in lst)
                                {
                                    sumatoria += t.Importe;
                                    if (sumatoria > total)
                                    {
                                        agrgar = false;
                                        break;
                                    }
                                }
                            }

                            // New automatic movement (Id 0, Tipo 0). Importe: for a replacing
                            // invoice (column 25 true) the payment (column 12) counts only when
                            // the replaced invoice (column 27) was issued on the close day, and 0
                            // when it was issued another day or the date is null; other rows take
                            // the payment. Example: payment 800 and replaced invoice issued on f
                            // gives 800, issued the day before gives 0. Referencia joins voucher
                            // name, series with folio and a replacement note.
                            if (agrgar)
                                corte.Terminales.Add(new CorteCajaMovimientoTerminal
                                {
                                    Id = 0,
                                    Automatico = true,
                                    Banco =
                                        new Banco
                                        {
                                            Id = (int)dr[0],
                                            Clave = (int)dr[1],
                                            Nombre = dr[2].ToString()
                                        },
                                    CuentaBancaria =
                                        new CuentaBancaria
                                        {
                                            Id = (int)dr[3],
                                            Clave = (int)dr[4],
                                            Nombre = dr[5].ToString()
                                        },
                                    Terminal =
                                        new TerminalBancaria
                                        {
                                            Id = (int)dr[6],
                                            Clave = (int)dr[7],
                                            Nombre = dr[8].ToString(),
                                            Numero = dr[14].ToString()
                                        },
                                    MetodoPago =
                                        new MetodoPagoIngreso
                                        {
                                            Id = (int)dr[9],
                                            Clave = (int)dr[10],
                                            Nombre = dr[11].ToString(),
                                            Abreviacion = dr[29].ToString()
                                        },
                                    Importe = (bool)dr[25] ? (dr[27] == DBNull.Value ? 0 : ((DateTime)dr[27]).ToString("yyyyMMdd") == (f.Year.ToString() + f.Month.ToString("00") + f.Day.ToString("00")) ? decimal.Parse(dr[12].ToString()) : 0) : decimal.Parse(dr[12].ToString()),
                                    IdDatosTerminalVenta = (long)dr[13],
                                    Referencia = string.Format("{0} {1}{2} {3}", dr[15].ToString(), dr[16].ToString(), dr[17].ToString(), (bool)dr[25] ? "Sustituye a Factura " + dr[26].ToString() : ""),
                                    Tipo = 0,
                                    Confirmado = (bool)dr[24],
                                    NumeroLote = dr[18].ToString(),
                                    TipoComprobante =
                                        new TipoComprobanteVentaDTO
                                        {
                                            Id = (int)dr[19],
                                            Clave = (int)dr[23]
                                        },
                                    Serie =
                                        new SerieFolioDocumentoDTO
                                        {
                                            Id = (int)dr[20],
                                            Serie = dr[21].ToString()
                                        },
                                    Folio = long.Parse(dr[22].ToString())
                                });
                        }
                    }
                }

                // Second pass over all terminal movements, stored and new: a movement whose
                // document was cancelled on the close day is zeroed and tagged.
                if (corte.Terminales != null)
                {
                    //verificamos las que estan canceladas y descontar el importe
                    foreach (CorteCajaMovimientoTerminal t in corte.Terminales)
                    {
                        if (t.Serie != null)
                        {
                            // The document is found by company, branch, series and folio;
                            // TextoLiteralSql doubles any quote in the series.
                            string q = "select fechaCancelacion from tblDocumentosVentasEmitidos with(nolock) where idEmpresa =" + idEmpresa + " and idSucursal = " + idSucursal + " and serie = '" + TextoLiteralSql(t.Serie.Serie) + "' and folio = " + t.Folio;

                            object p = _baseDatosServicios.ExecuteScalar(sm.cadenaConexion, q);

                            // No row (null) or a null cancellation date leaves the movement as it
                            // is; so does a cancellation on another day.
                            if (p != null)
                            {
                                if (p != DBNull.Value)
                                {
                                    var x = (DateTime)p;
                                    if (x.ToString("yyyyMMdd") == f.ToString("yyyyMMdd"))
                                    {
                                        t.Importe = 0;
                                        // The tag is appended only when it is not there yet, so
                                        // reloading the same stored close does not repeat it.
                                        if (t.Referencia.IndexOf(", Cancelado.") == -1)
                                        {
                                            t.Referencia = t.Referencia + ", Cancelado.";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


            // Deposit slips of the same set of sales. Column 6 is the payment amount, 21 the
            // slip's conciliado flag, 22 the slip's own amount and 23 the replaced folio as text
            // ('0' when null).
            string sql2 = string.Format(@"
                          select 
                            t.idBanco,
                            banco.clave,
                            banco.nombre,
                            t.idCuentaBancaria,
                            cb.clave,
                            cb.nombre,
                            isnull(p.importe,0),
                            t.id,
                            isnull(tcv.Nombre,''),
                            isnull(doc.serie,''),
                            isnull(doc.Folio,''),
                            isnull(t.referencia,''),
                            t.fecha,
                            doc.idDocumentoVenta,--13
                            (select id from tblSeriesFoliosDocumentos where idSucursal = doc.idSucursal and idTipoDocto = doc.idDocumentoVenta and serie = doc.serie),--14
                            isnull(doc.serie,''),--15
                            doc.folio,--16
                            tcv.clave,--17
                            isnull(t.confirmado,0),--18
                            isnull(t.sustituyeOtraFactura,0),--19
                            isnull(t.facturaSustituye,''),--20
                            isnull(t.conciliado,0), --21
                            isnull(t.importe,0), --22
							                isnull(t.facturaSustituye,'0') --23
                          from tblDocumentosVentasEmitidosDatosDepositos t with(nolock)
                          inner join tblDocumentosVentasEmitidosPagos p with(nolock) on p.idDatosDeposito = t.id
                          inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = p.idDocumentoVentaEmitido
                          inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                          inner join tblTiposDocumentos td  with(nolock)on td.id = tcv.idComprobanteTipo
                          inner join tblBancos banco with(nolock) on banco.id = t.idBanco
                          inner join tblCuentasBancarias cb with(nolock) on cb.id = t.idCuentaBancaria
						              inner join tblCuentasVentas cv on cv.id = doc.idCuentaVenta
                          where doc.fechaCancelacion is null and doc.anio = {2} and doc.mes = {3} and doc.dia = {4} and cv.pagoA = 1 and isnull(esVentaGlobal,0) = 0 and doc.idTrabajador = {1} and td.clave in(1,30)
                                 and doc.idEmpresa= {5} and doc.idSucursal = {6}", f.ToString("yyyyMMdd"), idCajero, f.Year, f.Month, f.Day, idEmpresa, idSucursal);

            // Runs in the request's transaction like the terminal query.
            DataTable dt2 = _baseDatosServicios.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql2);

            if (dt2.Rows.Count > 0)
            {
                if (corte.FichasDeposito == null)
                {
                    corte.FichasDeposito = new List<FichaDepositoCajaGeneral>();
                }

                foreach (DataRow dr in dt2.Rows)
                {
                    // Slips already in the close, matched on the source id in column 7, are
                    // skipped.
                    if (corte.FichasDeposito.Where(P => P.IdDatosDeposito == (long)dr[7]).Count() == 0)
                    {
                        bool agrgar = true;

                        // A slip already marked conciliado is dropped when the close's own Fecha,
                        // read as a yyyyMMdd integer, is below a fixed cutoff; from the cutoff on,
                        // conciliado slips are kept. The comparison uses corte.Fecha, not the
                        // requested day f.
                        if ((bool)dr[21])
                        {
                            if ((int.Parse(corte.Fecha.ToString("yyyyMMdd")) < 20220428))
                            {
                                agrgar = false;
                            }
                        }

                        // New automatic slip. Importe is 0 for a slip that replaces another
                        // invoice (column 19) and the payment amount otherwise, while
                        // ImporteDeposito keeps the slip's full amount. FolioSustituye is 0 when
                        // column 23 is empty and long.Parse of it otherwise, which throws for
                        // non-numeric text.
                        if (agrgar)
                            corte.FichasDeposito.Add(new FichaDepositoCajaGeneral
                            {
                                Id = 0,
                                Automatico = true,
                                Banco =
                                    new Banco
                                    {
                                        Id = (int)dr[0],
                                        Clave = (int)dr[1],
                                        Nombre = dr[2].ToString()
                                    },
                                CuentaBancaria =
                                    new CuentaBancaria
                                    {
                                        Id = (int)dr[3],
                                        Clave = (int)dr[4],
                                        Nombre = dr[5].ToString()
                                    },
                                Importe = (bool)dr[19] ? 0 : decimal.Parse(dr[6].ToString()),
                                ImporteDeposito = (decimal)dr[22],
                                IdDatosDeposito = (long)dr[7],
                                Observaciones = string.Format("{0} {1}{2} {3}", dr[8].ToString(), dr[9].ToString(), dr[10].ToString(), (bool)dr[19] ? "Sustituye a Factura " + dr[20].ToString() : ""),
                                Referencia = dr[11].ToString(),
                                Fecha = (DateTime)dr[12],
                                TipoComprobante =
                                    new TipoComprobanteVentaDTO
                                    {
                                        Id = (int)dr[13],
                                        Clave = (int)dr[17]
                                    },
                                Serie =
                                    new SerieFolioDocumentoDTO
                                    {
                                        Id = (int)dr[14],
                                        Serie = dr[15].ToString()
                                    },
                                Folio = long.Parse(dr[16].ToString()),
                                Confirmado = (bool)dr[18],
                                FolioSustituye = !string.IsNullOrEmpty(dr[23].ToString()) ? long.Parse(dr[23].ToString()) : 0
                            });
                    }
                }
            }
            // Second pass over all slips: first compares replacement amounts, then zeroes slips
            // whose document was cancelled on the close day.
            if (corte.FichasDeposito != null)
            {
                foreach (FichaDepositoCajaGeneral f2 in corte.FichasDeposito)
                {
                    // Any exception in the replacement check is swallowed, so the slip still
                    // reaches the cancellation check below.
                    try
                    {
                        // For a slip that replaces another folio, the totals of both documents of
                        // the same type and series are read; isnull(...,0) turns a missing or
                        // zero-total document into 0. A mismatch adds one line per slip to
                        // ErroresDepositos. Example: folio 120 totals 1,000 and replaced folio 98
                        // totals 950, so a line is added; equal totals add nothing.
                        if (f2.FolioSustituye > 0)
                        {
                            //verificar diferencias si el folio a sustituir es diferente de importe
                            var importeFactura = (decimal)_baseDatosServicios.ExecuteScalar(sm.cadenaConexion, string.Format("select isnull((select totalComprobante from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = {0} and idSucursal = {1} and idDocumentoVenta = {2} and serie = '{3}' and folio = {4} and totalComprobante > 0),0)", idEmpresa, idSucursal, f2.TipoComprobante.Id, TextoLiteralSql(f2.Serie.Serie), f2.Folio));

                            var importeFacturaSustituye = (decimal)_baseDatosServicios.ExecuteScalar(sm.cadenaConexion, string.Format("select isnull((select totalComprobante from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = {0} and idSucursal = {1} and idDocumentoVenta = {2} and serie = '{3}' and folio = {4} and totalComprobante > 0),0)", idEmpresa, idSucursal, f2.TipoComprobante.Id, TextoLiteralSql(f2.Serie.Serie), f2.FolioSustituye));

                            if (importeFactura != importeFacturaSustituye)
                            {
                                corte.ErroresDepositos += string.Format("La factura {0} que sustituye a {1} es de diferente importe.\n", f2.Folio, f2.FolioSustituye);
                            }
                        }
                    }
                    catch { }

                    // Same cancellation lookup as for terminals, by company, branch, series and
                    // folio; the slip needs Serie set.
                    string q = "select fechaCancelacion from tblDocumentosVentasEmitidos with(nolock) where idEmpresa =" + idEmpresa + " and idSucursal = " + idSucursal + " and serie = '" + TextoLiteralSql(f2.Serie.Serie) + "' and folio = " + f2.Folio;

                    object p = _baseDatosServicios.ExecuteScalar(sm.cadenaConexion, q);

                    if (p != null)
                    {
                        if (p != DBNull.Value)
                        {
                            var x = (DateTime)p;
                            if (x.ToString("yyyyMMdd") == f.ToString("yyyyMMdd"))
                            {
                                // A slip whose document was cancelled on the close day counts 0
                                // and its Referencia gets the cancel tag appended.
                                f2.Importe = 0;
                                f2.Referencia = f2.Referencia + ", Cancelado.";
                            }
                        }
                    }
                }
            }

            //Cheques
            string sql3 = string.Format(@"
                          select 
                            t.id,
							              t.idBanco,
                            banco.clave,
                            banco.nombre,
							              isnull(t.numeroAutorizacion,''),
							              isnull(t.numerocheque,''),
							              isnull(t.numeroCuentaProteccion,''),
                            isnull(p.importe,0),
                            isnull(tcv.Nombre,''),
                            isnull(doc.serie,''),
                            isnull(doc.Folio,''),
                            tcv.id,
							              tcv.clave,
							              isnull(tcv.Nombre,''),
                            cli.nombre,
							              serie.id,
                            serie.serie,
                            t.fecha,
                            isnull(t.confirmado,0),
                            isnull(t.sustituyeOtraFactura,0),--19
                            isnull(t.facturaSustituye,'')--20
                          from tblDocumentosVentasEmitidosDatosCheques t with(nolock)
                          inner join tblDocumentosVentasEmitidosPagos p with(nolock) on p.idDatosCheque = t.id
                          inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = p.idDocumentoVentaEmitido
                          inner join tblSeriesFoliosDocumentos serie with(nolock) on serie.id = doc.idSerie
							            inner join tblclientes cli with(nolock) on cli.id = doc.idCliente
                          inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                          inner join tblTiposDocumentos td  with(nolock)on td.id = tcv.idComprobanteTipo
                          inner join tblBancos banco with(nolock) on banco.id = t.idBanco
							            inner join tblCuentasVentas cv on cv.id = doc.idCuentaVenta
                          where doc.fechaCancelacion is null and doc.anio = {2} and doc.mes = {3} and doc.dia = {4} and cv.pagoA = 1 and isnull(esVentaGlobal,0) = 0 and doc.idTrabajador = {1} and td.clave in(1,30)
                                    and doc.idEmpresa= {5} and doc.idSucursal = {6}", f.ToString("yyyyMMdd"), idCajero, f.Year, f.Month, f.Day, idEmpresa, idSucursal);

            // Cheques of the same set of sales, read in the request's transaction. Column 0 is the
            // cheque data id, 14 the client name, 15 and 16 the series row, 19 and 20 the
            // replacement flag and replaced folio.
            DataTable dt3 = _baseDatosServicios.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql3);

            if (dt3.Rows.Count > 0)
            {
                if (corte.Cheques == null)
                {
                    corte.Cheques = new List<ChequeCajaGeneral>();
                }

                foreach (DataRow dr in dt3.Rows)
                {
                    // Cheques already in the close, matched on the cheque data id, are skipped. A
                    // new cheque gets Importe 0 when it replaces another invoice and the payment
                    // amount otherwise, and Nombre takes the client name.
                    if (corte.Cheques.Where(P => P.IdDatosCheque == (long)dr[0]).Count() == 0)
                    {
                        corte.Cheques.Add(new ChequeCajaGeneral
                        {
                            Id = 0,
                            Automatico = true,
                            IdDatosCheque = (long)dr[0],
                            Banco =
                                new Banco
                                {
                                    Id = (int)dr[1],
                                    Clave = (int)dr[2],
                                    Nombre = dr[3].ToString()
                                },
                            NumeroAutorizacion = dr[4].ToString(),
                            NumeroCheque = dr[5].ToString(),
                            NumeroCuentaProteccion = dr[6].ToString(),
                            Importe = (bool)dr[19] ? 0 : decimal.Parse(dr[7].ToString()),
                            Observaciones = string.Format("{0} {1}{2} {3}", dr[8].ToString(), dr[9].ToString(), dr[10].ToString(), (bool)dr[19] ? "Sustituye a Factura " + dr[20].ToString() : ""),
                            Serie =
                                new SerieFolioDocumentoDTO
                                {
                                    Id = (int)dr[15],
                                    Serie = dr[16].ToString()
                                },
                            Folio = (long)dr[10],
                            Fecha = (DateTime)dr[17],
                            Confirmado = (bool)dr[18],
                            TipoComprobante =
                                new TipoComprobanteVentaDTO
                                {
                                    Id = (int)dr[11],
                                    Clave = (int)dr[12],
                                    Nombre = dr[13].ToString()
                                },
                            Nombre = dr[14].ToString()
                        });
                    }
                }
            }

            //Desglose de entrega parcial
            string sql4 = string.Format(@"
                          select 
                          p.importe, 
                          '',
                          confirmacion.serie + cast(confirmacion.folio as varchar),
                          isnull((select top 1 id from tblTiposEntregasParciales where paraConfirmacionesEfectivo=1),0),
                          confirmacion.idCuenta,
                          isnull((select top 1 id from tblCuentasBancarias cb where cb.idBanco = banco.id),0),
                          banco.nombre, 
                          isnull((select top 1 nombre from tblCuentasBancarias cb where cb.idBanco =banco.id),''),
                          isnull((select top 1 nombre from tblTiposEntregasParciales where paraConfirmacionesEfectivo=1),'CONFIGURAR')                          
                          from tblDocumentosVentasEmitidos doc with(nolock)
                          inner join tblDocumentosVentasEmitidosPagos p with(nolock) on p.idDocumentoVentaEmitido = doc.id
                          inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                          inner join tblTiposDocumentos td  with(nolock)on td.id = tcv.idComprobanteTipo
                          inner join tblCuentasVentas cv on cv.id = doc.idCuentaVenta
                          inner join tblMetodosPago mp on mp.id = p.idMetodoPago
                          inner join tblConfirmacionDeposito confirmacion on confirmacion.id = p.idConfirmacionDeposito
                          inner join tblConfirmacionDepositoCuenta depcuenta on depcuenta.id = confirmacion.idCuenta
                          inner join tblBancos banco with(nolock) on banco.id = depcuenta.idBanco
                          where 
                          mp.nombre  like '%efectivo%'
                          and isnull(p.idConfirmacionDeposito,0) > 0
                          and doc.fechaCancelacion is null and doc.anio = {2} and doc.mes = {3} and doc.dia = {4} and cv.pagoA = 1 and isnull(esVentaGlobal,0) = 0 and doc.idTrabajador = {1} and td.clave in(1,30)
                                    and doc.idEmpresa= {5} and doc.idSucursal = {6}", f.ToString("yyyyMMdd"), idCajero, f.Year, f.Month, f.Day, idEmpresa, idSucursal);

            // Cash payments (payment method name containing efectivo) of the same sales that carry
            // a deposit confirmation. Referencia is the confirmation's series followed by its
            // folio. Tipo is the first partial-delivery type flagged for cash confirmations, with
            // id 0 and the name CONFIGURAR when none is flagged; the account is the first one
            // found for the confirmation's bank.
            DataTable dt4 = _baseDatosServicios.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql4);

            if (dt4.Rows.Count > 0)
            {
                if (corte.DesgloseEntregaParcial == null)
                {
                    corte.DesgloseEntregaParcial = new List<CorteCajaDesgloseEntregaParcial>();
                }

                foreach (DataRow dr in dt4.Rows)
                {
                    // Rows are matched on Referencia, so several payments under one confirmation
                    // add only the first payment's amount, and a confirmation already stored in
                    // the close adds nothing.
                    if (corte.DesgloseEntregaParcial.Where(P => P.Referencia == dr[2].ToString()).Count() == 0)
                    {
                        corte.DesgloseEntregaParcial.Add(new CorteCajaDesgloseEntregaParcial
                        {
                            Importe = (decimal)dr[0],
                            Tipo = new TipoEntregaParcial { Id = (int)dr[3], Nombre = dr[8].ToString() },
                            Banco = new Banco { Id = (int)dr[4], Nombre = dr[6].ToString() },
                            CuentaBancaria = new CuentaBancaria { Id = (int)dr[5], Nombre = dr[7].ToString() },
                            Referencia = dr[2].ToString()
                        });
                    }
                }
            }



            // Cash payments recorded as close payments (esPagoDeCorteCaja) with a deposit
            // confirmation, taken from the payment movements table. The only filters are the day
            // and the branch, not the company or the cashier.
            string sql5 = string.Format(@"
                         select 
                                pago.abonar, 
                                '',
                                confirmacion.serie + cast(confirmacion.folio as varchar),
                                isnull((select top 1 id from tblTiposEntregasParciales where paraConfirmacionesEfectivo=1),0),
                                confirmacion.idCuenta,
                                isnull((select top 1 id from tblCuentasBancarias cb where cb.idBanco = banco.id),0),
                                banco.nombre, 
                                isnull((select top 1 nombre from tblCuentasBancarias cb where cb.idBanco =banco.id),''),
                                isnull((select top 1 nombre from tblTiposEntregasParciales where paraConfirmacionesEfectivo=1),'CONFIGURAR')                          
                                from tblMovimientosPagos pago with(nolock)
                                inner join tblMetodosPagosIngresos mp on mp.id = pago.idMetodo
                                inner join tblConceptosCargosAbonosCuentasPorCobrar concepto on concepto.id = pago.idConcepto
                                inner join tblConfirmacionDeposito confirmacion on confirmacion.id = pago.idConfirmacionDeposito
                                 inner join tblConfirmacionDepositoCuenta depcuenta on depcuenta.id = confirmacion.idCuenta
                                inner join tblBancos banco with(nolock) on banco.id = depcuenta.idBanco

                                where pago.esPagoDeCorteCaja = 1 and mp.nombre  like '%efectivo%'
                                and isnull(pago.idConfirmacionDeposito,0) > 0 and CONVERT(varchar, pago.fecha,112) = '{0}' and pago.idSucursal = {1}",
            f.ToString("yyyyMMdd"), idSucursal);

            // Read in the request's transaction, with the same column layout as the previous
            // partial-delivery query.
            DataTable dt5 = _baseDatosServicios.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql5);

            if (dt5.Rows.Count > 0)
            {
                if (corte.DesgloseEntregaParcial == null)
                {
                    corte.DesgloseEntregaParcial = new List<CorteCajaDesgloseEntregaParcial>();
                }

                foreach (DataRow dr in dt5.Rows)
                {
                    // The same Referencia rule spans both queries: a confirmation already added
                    // from the sales or stored in the close is not added again.
                    if (corte.DesgloseEntregaParcial.Where(P => P.Referencia == dr[2].ToString()).Count() == 0)
                    {
                        corte.DesgloseEntregaParcial.Add(new CorteCajaDesgloseEntregaParcial
                        {
                            Importe = (decimal)dr[0],
                            Tipo = new TipoEntregaParcial { Id = (int)dr[3], Nombre = dr[8].ToString() },
                            Banco = new Banco { Id = (int)dr[4], Nombre = dr[6].ToString() },
                            CuentaBancaria = new CuentaBancaria { Id = (int)dr[5], Nombre = dr[7].ToString() },
                            Referencia = dr[2].ToString()
                        });
                    }
                }
            }
            }
            #endregion

            // Returned unsaved; the caller receives the stored rows merged with the new automatic
            // ones.
            return corte;
        }

        /// <summary>
        /// Id of the close for the company, branch, cashier and day, compared as yyyyMMdd, or 0
        /// when none exists. The credit-detail queries use it to exclude recorded rows, and
        /// GuardarCorte uses it to find the close it replaces.
        /// </summary>
        public long BuscarIdCorteCajaPorParametros(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            long? cnt = (long?)_DAO.FindObjectByQuery(string.Format("select c.Id from CorteCajaGeneral c where c.Empresa.Id = {0} and c.Sucursal.Id = {1} and c.Cajero.Id = {2} and convert(varchar,c.Fecha,112) = '{3}'", idEmpresa, idSucursal, idCajero, fecha.ToString("yyyyMMdd")), new string[0], new object[0]);

            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Saves a close sent as JSON by deleting the close already stored for the same company,
        /// branch, cashier and target day and inserting the received one as new rows. strFecha is
        /// the target day as day/month/year separated by '/', and it overrides the JSON date only
        /// after the authorization check. idUsuario is recorded as the person on the close, while
        /// the closed-state check reads the session's user instead. Child rows, source sale data
        /// and deposit confirmations are all updated along the way.
        /// </summary>
        public CorteCajaGeneral GuardarCorte(string srtJson, int idUsuario, string strFecha)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _baseDatosServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosAutorizacionCorteCaja _serviciosAutorizacionCorteCaja = (IServiciosAutorizacionCorteCaja)ctx.GetObject("ServiciosAutorizacionCorteCaja");
            IServiciosVenta _serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosConfirmacionDeposito _serviciosConfirmacionDeposito = (IServiciosConfirmacionDeposito)ctx.GetObject("ServiciosConfirmacionDeposito");

            // ';amp_' in the payload is turned back into '&' before deserializing.
            CorteCajaGeneral corte = (CorteCajaGeneral)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), srtJson.Replace(";amp_", "&"));

            // Id the close had when it was loaded; used at the end to rename its document folder
            // after the save gives it a new id.
            long idAnterior = corte.Id;

            //validar autorizacion
            bool DiversosCorteCerrarDiario = bool.Parse(_serviciosVenta.ObtenerDiversosEmpresaSucursal(corte.Empresa.Id, corte.Sucursal.Id, "DiversosCorteCerrarDiario", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString());

            // With daily closing on (DiversosCorteCerrarDiario), a new close (Id 0) dated before
            // today needs an authorization key. The check uses the date inside the JSON, because
            // strFecha is applied only afterwards. An empty key throws the coded exception, a
            // wrong key throws a message, and a valid key is deactivated through the authorization
            // service and cleared so it is not stored with the close.
            if (DiversosCorteCerrarDiario && corte.Id == 0 && corte.Fecha < DateTime.Today)
            {
                if (string.IsNullOrEmpty(corte.NumeroAutorizacion))
                {
                    throw new VelleLioException("", 55, "");
                }
                else
                {
                    if (!_serviciosAutorizacionCorteCaja.ValidarAutorizacion(corte.Empresa.Id, corte.Sucursal.Id, corte.Cajero.Id, corte.Fecha, corte.NumeroAutorizacion))
                    {
                        throw new Exception("La clave de autorización no es correcta, verifique.");
                    }

                    _serviciosAutorizacionCorteCaja.Desactivar(corte.Empresa.Id, corte.Sucursal.Id, corte.Cajero.Id, corte.Fecha);

                    corte.NumeroAutorizacion = "";
                }
            }

            //OBTENER LA FECHA DE LA cadena (representa la fecha a la que cambia el corte)

            corte.Fecha = new DateTime(int.Parse(strFecha.Split('/')[2]), int.Parse(strFecha.Split('/')[1]), int.Parse(strFecha.Split('/')[0]));

            // The date set just above splits strFecha on '/' as day, month and year; a value not
            // in that form throws. fechaCreacionOriginal keeps the creation date of the close
            // being replaced so it can be restored before saving.
            DateTime? fechaCreacionOriginal = null;

            // Profile flag of the session's user (sm.idUsuario): when set, a close already stored
            // in the Cerrado state cannot be saved again.
            bool DiversosCorteCajaNoActualizarsiYaCerro = (bool)_baseDatosServicios.ExecuteScalar(sm.cadenaConexion, "select isnull(p.noActualizarCorteCajaCerrado,0) from tblUsuarios u with(nolock) inner join tblPerfiles p with(nolock) on u.idPerfil = p.id where u.id = " + sm.idUsuario);
            if (DiversosCorteCajaNoActualizarsiYaCerro && corte.Id > 0)
            {
                int statusCorte = (int)_baseDatosServicios.ExecuteScalar(sm.cadenaConexion, "select idEstado from tblCortesCajaGeneral with(nolock) where id = " + corte.Id);

                if (statusCorte == (int)CorteCajaGeneral.EstadosCorteCaja.Cerrado)
                {
                    throw new Exception("El corte de caja se encuentra CERRADO, no se pude modificar, verifique con el responsable del sistema.");
                }
            }

            // Checked on the date taken from strFecha; today itself is allowed.
            if (corte.Fecha > DateTime.Today)
            {
                throw new Exception("La fecha no puede ser mayor a la actual , verifique.");
            }

            // Stays 0 when no close exists for the target day, and the save then counts as a
            // creation.
            int idUsuarioAlta = 0;

            // Found by the target day, so moving a close to a day that already has a close
            // replaces that day's close.
            long idCorteCajaAEliminar = BuscarIdCorteCajaPorParametros(corte.Empresa.Id, corte.Sucursal.Id, corte.Cajero.Id, corte.Fecha);

            if (idCorteCajaAEliminar > 0)
            {
                if (DiversosCorteCerrarDiario)
                {
                    // With daily closing on, a locked close can be replaced only when the last
                    // history entry sent is an unlock ('Desbloqueo de corte'); Historico must then
                    // hold at least one entry.
                    bool bloqueado = (bool)_baseDatosServicios.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(EstaBloqueado,0) from tblCortesCajaGeneral with(nolock) where id = " + idCorteCajaAEliminar);

                    if (bloqueado && corte.Historico[corte.Historico.Count - 1].TipoModificacion != "Desbloqueo de corte")
                    {
                        throw new Exception("El corte se encuentra bloqueado, consultar con el administrador del sistema.");
                    }
                }

                // The original creator and creation date come from the JSON's FechasyComentarios,
                // which must be present whenever a close is being replaced.
                idUsuarioAlta = corte.FechasyComentarios.CodigoPersona.Id;
                fechaCreacionOriginal = corte.FechasyComentarios.Alta;

                // For a close loaded from the database, its terminal movements, deposit slips and
                // PPD cash rows are deleted by SQL, and the deposit confirmations used by its cash
                // breakdown and partial deliveries are released through the confirmation service
                // so they can be assigned again after the save. These steps use corte.Id, while
                // the record removed next is the one found for the target day.
                if (corte.Id > 0)
                {
                    _baseDatosServicios.ExecuteNonQuery(@"delete tblMovimientosTerminalCorteCaja with(rowlock) where idCorteCaja = " + corte.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    _baseDatosServicios.ExecuteNonQuery(@"delete tblFichasDepositoCajaGeneral with(rowlock) where idCorteCaja = " + corte.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                    _baseDatosServicios.ExecuteNonQuery(@"delete tblCorteCajaEfectivoPPD with(rowlock) where idCorteCaja = " + corte.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                    // isnull turns breakdown rows without a confirmation into 0, which the loop
                    // skips; the value is cast to long.
                    var dt = _baseDatosServicios.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(idConfirmacion,0) from tblCortesCajaDesgloseEfectivo with(nolock) where idCorteCaja = " + corte.Id);

                    foreach (DataRow dr in dt.Rows)
                    {
                        if ((long)dr[0] > 0)
                        {
                            _serviciosConfirmacionDeposito.AsignarConfirmacionDepositoCancelar((long)dr[0]);
                        }
                    }

                    dt = _baseDatosServicios.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(idconfirmacion,0) from tblCortesCajaDesgloseEntregaParcial with(nolock) where idCorteCaja = " + corte.Id);

                    foreach (DataRow dr in dt.Rows)
                    {
                        if ((long)dr[0] > 0)
                        {
                            _serviciosConfirmacionDeposito.AsignarConfirmacionDepositoCancelar((long)dr[0]);
                        }
                    }
                }

                // Deletes the close found for the target day through the DAO; the object passed
                // carries only that Id.
                _DAO.MakeTransient(new CorteCajaGeneral() { Id = idCorteCajaAEliminar });
            }

            // Id 0 on the close and on every child below makes Save insert the whole graph as new
            // rows; each child also gets its back-reference set to this close.
            corte.Id = 0;

            if (corte.FacturasCredito != null)
            {
                foreach (CorteCajaFacturasCreditos f in corte.FacturasCredito)
                {
                    f.Id = 0;
                    f.CorteCaja = corte;
                }
            }

            if (corte.FacturasPorLiquidar != null)
            {
                foreach (ComprobantePendienteLiquidar f in corte.FacturasPorLiquidar)
                {
                    f.Id = 0;
                    f.CorteCaja = corte;
                }
            }

            if (corte.Cheques != null)
            {
                foreach (ChequeCajaGeneral f in corte.Cheques)
                {
                    f.Id = 0;
                    f.CorteCaja = corte;
                }
            }

            if (corte.Terminales != null)
            {
                foreach (CorteCajaMovimientoTerminal f in corte.Terminales)
                {
                    f.Id = 0;
                    f.CorteCaja = corte;
                    if (!string.IsNullOrEmpty(f.NumeroLote))
                    {
                        try
                        {
                            // NumeroLote is padded to six digits when it parses as a number, so 42
                            // becomes 000042; a longer number keeps all its digits, and
                            // non-numeric text stays as sent because the parse error is swallowed.
                            long numMov = long.Parse(f.NumeroLote);
                            f.NumeroLote = numMov.ToString("000000");
                        }
                        catch { }
                    }
                }
            }

            if (corte.FichasDeposito != null)
            {
                foreach (FichaDepositoCajaGeneral f in corte.FichasDeposito)
                {
                    f.Id = 0;
                    f.CorteCaja = corte;
                }
            }

            if (corte.DesgloseEfectivo != null)
            {
                foreach (CorteCajaDesgloseEfectivo det in corte.DesgloseEfectivo)
                {
                    det.Id = 0;
                    det.CorteCaja = corte;
                }
            }

            if (corte.DesgloseEntregaParcial != null)
            {
                foreach (CorteCajaDesgloseEntregaParcial det in corte.DesgloseEntregaParcial)
                {
                    det.Id = 0;
                    det.CorteCaja = corte;
                }
            }

            if (corte.DetalleCredito != null)
            {
                foreach (CorteCajaDetalleCredito det in corte.DetalleCredito)
                {
                    det.Id = 0;
                    det.CorteCaja = corte;
                }
            }

            if (corte.DetalleNotasCredito != null)
            {
                foreach (CorteCajaDetalleNotaCredito det in corte.DetalleNotasCredito)
                {
                    det.Id = 0;
                    det.CorteCaja = corte;
                }
            }

            if (corte.DetalleNotasCreditoContado != null)
            {
                foreach (CorteCajaDetalleNotaCreditoContado det in corte.DetalleNotasCreditoContado)
                {
                    det.Id = 0;
                    det.CorteCaja = corte;
                }
            }

            if (corte.FacturasPorLiquidar != null)
            {
                foreach (ComprobantePendienteLiquidar cxc in corte.FacturasPorLiquidar)
                {
                    cxc.CorteCaja = corte;
                }
            }

            // Second pass: cheques, terminals and deposit slips that come from sales data and
            // still count an amount are checked for cancellation on the close day through the
            // sales service; a cancelled one is zeroed and tagged [Cancelada].
            if (corte.Cheques != null)
            {
                foreach (ChequeCajaGeneral f in corte.Cheques)
                {
                    f.CorteCaja = corte;
                    if (f.IdDatosCheque > 0 & f.Importe > 0)
                    {
                        if (_serviciosVenta.VerificarCancelacionPorCheque(f.IdDatosCheque, corte.Fecha))
                        {
                            f.Importe = 0;
                            f.Observaciones += " [Cancelada] ";
                        }
                    }
                }
            }

            if (corte.Terminales != null)
            {
                foreach (CorteCajaMovimientoTerminal f in corte.Terminales)
                {
                    f.CorteCaja = corte;
                    if (f.IdDatosTerminalVenta > 0 && f.Importe > 0)
                    {
                        // Errors of the terminal cancellation check are swallowed, and the
                        // movement then keeps its amount.
                        try
                        {
                            if (_serviciosVenta.VerificarCancelacionPorTerminal(f.IdDatosTerminalVenta, corte.Fecha))
                            {
                                f.Importe = 0;
                                f.Referencia += " [Cancelada] ";
                            }
                        }
                        catch { }
                    }
                }
            }

            if (corte.FichasDeposito != null)
            {
                foreach (FichaDepositoCajaGeneral f in corte.FichasDeposito)
                {
                    f.CorteCaja = corte;
                    if (f.IdDatosDeposito > 0 && f.Importe > 0)
                    {
                        if (_serviciosVenta.VerificarCancelacionPorDeposito(f.IdDatosDeposito, corte.Fecha))
                        {
                            f.Importe = 0;
                            f.Observaciones += " [Cancelada] ";
                        }
                    }
                }
            }

            // When DiversosCorteValidarReferencias is on, each non-empty cash breakdown
            // Observaciones and partial-delivery Referencia goes through ExisteReferencia, which
            // throws if a different close already uses it; the close being replaced is excluded by
            // its id.
            bool diversosCorteValidarReferencias = bool.Parse(_serviciosVenta.ObtenerDiversosEmpresaSucursal(corte.Empresa.Id, corte.Sucursal.Id, "DiversosCorteValidarReferencias", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString());

            if (corte.DesgloseEfectivo != null)
            {
                foreach (CorteCajaDesgloseEfectivo f in corte.DesgloseEfectivo)
                {
                    f.CorteCaja = corte;
                    if (diversosCorteValidarReferencias && !string.IsNullOrEmpty(f.Observaciones))
                    {
                        ExisteReferencia(f.Observaciones, idCorteCajaAEliminar);
                    }
                }
            }

            if (corte.DesgloseEntregaParcial != null)
            {
                foreach (CorteCajaDesgloseEntregaParcial f in corte.DesgloseEntregaParcial)
                {
                    f.CorteCaja = corte;

                    if (diversosCorteValidarReferencias && !string.IsNullOrEmpty(f.Referencia))
                    {
                        ExisteReferencia(f.Referencia, idCorteCajaAEliminar);
                    }
                }
            }

            if (corte.Historico != null)
            {
                // History rows are inserted again together with the close.
                foreach (CorteGlobalModificacion f in corte.Historico)
                {
                    f.Id = 0;
                    f.CorteCajaGeneral = corte;
                }
            }

            if (corte.CorteCajaEfectivoPPD != null)
            {
                foreach (CorteCajaEfectivoPPD f in corte.CorteCajaEfectivoPPD)
                {
                    f.Id = 0;
                    f.CorteCaja = corte;
                }

                
            }

            // Source terminal, deposit and cheque data with an id are marked conciliado = 1 in the
            // same transaction as the save. Ids are joined with commas, so 5 and 9 give in (5,9).
            if (corte.Terminales != null)
            {
                if (corte.Terminales.Where(P =>P.IdDatosTerminalVenta > 0).Count() > 0)
                {
                    //Actualizar la venta para indicar que ya se considero en el coret de caja
                    var ids = string.Join(",", corte.Terminales.Where(P => P.IdDatosTerminalVenta > 0).Select(P => P.IdDatosTerminalVenta));
                    _baseDatosServicios.ExecuteNonQuery("update tblDocumentosVentasEmitidosDatosTerminales with(rowlock) set conciliado = 1 where id in (" + ids + ")", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
            }

            if (corte.FichasDeposito != null)
            {
                if (corte.FichasDeposito.Where(P => P.IdDatosDeposito > 0).Count() > 0)
                {
                    //Actualizar la venta para indicar que ya se considero en el coret de caja
                    var ids = string.Join(",", corte.FichasDeposito.Where(P => P.IdDatosDeposito > 0).Select(P => P.IdDatosDeposito));
                    _baseDatosServicios.ExecuteNonQuery("update tblDocumentosVentasEmitidosDatosDepositos with(rowlock) set conciliado = 1 where id in(" + ids + ")", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
            }

            if (corte.Cheques != null)
            {
                if (corte.Cheques.Where(P => P.IdDatosCheque > 0).Count() > 0)
                {
                    //Actualizar la venta para indicar que ya se considero en el coret de caja
                    var ids = string.Join(",", corte.Cheques.Where(P => P.IdDatosCheque > 0).Select(P => P.IdDatosCheque));
                    _baseDatosServicios.ExecuteNonQuery("update tblDocumentosVentasEmitidosDatosCheques with(rowlock) set conciliado = 1 where id in(" + ids + ")", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
            }

            if (corte.FechasyComentarios == null)
            {
                corte.FechasyComentarios = new InformacionGenerica();
            }

            // corte.Id is always 0 at this point, so only idUsuarioAlta decides: a first save sets
            // Alta, while a replacement sets Cambio and then restores the original Alta below.
            if (corte.Id == 0 && idUsuarioAlta == 0)
            {
                corte.FechasyComentarios.Alta = DateTime.Now;
            }
            else
            {
                corte.FechasyComentarios.Cambio = DateTime.Now;
            }

            if (idUsuarioAlta > 0)
            {
                corte.FechasyComentarios.Alta = fechaCreacionOriginal;
            }

            //Sin Cuenta Bancaria en la Cuenta de Depósito
            if (corte.CuentaDeposito != null)
            {
                // An account with Id 0 from the client is dropped, so no reference to a
                // non-existing account row is saved.
                if (corte.CuentaDeposito.Id == 0)
                {
                    corte.CuentaDeposito = null;
                }
            }

            //bloquear si Diversos.CorteCaja.CerrarDiario esta habilitado
            if (corte.BloquearAlGrabar && corte.Historico[corte.Historico.Count - 1].TipoModificacion != "Desbloqueo de corte")
            {
                corte.EstaBloqueado = true;
            }
            else
            {
                if (!DiversosCorteCerrarDiario)
                {
                    corte.EstaBloqueado = false;
                }
                else
                {
                    if (corte.Fecha < System.DateTime.Today && corte.Historico[corte.Historico.Count - 1].TipoModificacion != "Desbloqueo de corte")
                    {
                        corte.EstaBloqueado = true;
                    }
                    else
                    {
                        corte.EstaBloqueado = false;
                    }
                }
            }

            // An unlock keeps the person sent in the JSON; any other save records idUsuario. This
            // line always reads the last history entry, so every save needs at least one.
            if (corte.Historico[corte.Historico.Count - 1].TipoModificacion != "Desbloqueo de corte")
            {
                corte.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = idUsuario };
            }

            // After Save the child rows carry their new ids, which the confirmation assignments
            // below rely on.
            corte = Save(corte);

            //Asignar a las confirmaciones
            long idConfirmacion = 0;
            // Each cash breakdown row with a confirmation links that confirmation to the row's new
            // id, passed as the fourth argument; partial-delivery rows pass theirs as the fifth.
            if (corte.DesgloseEfectivo != null)
            {
                foreach (CorteCajaDesgloseEfectivo f in corte.DesgloseEfectivo)
                {
                    if (f.IdConfirmacion > 0)
                    {
                        idConfirmacion = f.Id;
                        _serviciosConfirmacionDeposito.AsignarConfirmacionDeposito(f.IdConfirmacion, 0, 0, idConfirmacion, 0);
                    }
                }
            }

            if (corte.DesgloseEntregaParcial != null)
            {
                foreach (CorteCajaDesgloseEntregaParcial f in corte.DesgloseEntregaParcial)
                {
                    if (f.IdConfirmacion > 0)
                    {
                        idConfirmacion = f.Id;
                        _serviciosConfirmacionDeposito.AsignarConfirmacionDeposito(f.IdConfirmacion, 0, 0, 0, idConfirmacion);
                    }
                }
            }


            // A close's digital documents live in a folder named by its id under the application's
            // repository; because the save gives the close a new id, the folder of the old id is
            // moved to the new one when the base, type and old folders all exist. Directory.Move
            // throws when the destination folder already exists.
            string dirBase = System.AppDomain.CurrentDomain.BaseDirectory + @"Repositorio Documentos Digitales\";
            string dir = dirBase + @"\[TipoRepositorio] CorteCajaGeneral";

            string dir1 = dir + @"\" + idAnterior;
            string dir2 = dir + @"\" + corte.Id;

            if (System.IO.Directory.Exists(dirBase))
            {
                if (System.IO.Directory.Exists(dir))
                {
                    if (System.IO.Directory.Exists(dir1))
                    {
                        System.IO.Directory.Move(dir1, dir2);
                    }
                }
            }

            return corte;
        }

        /// <summary>
        /// Throws when a cash breakdown row of another close has Observaciones equal to the
        /// reference, naming that close's branch and date (dd/MM/yyyy); returns false otherwise.
        /// Every space is removed from the stored value, while the reference is only trimmed and
        /// has quotes doubled. Example: stored 'DEP 123' becomes 'DEP123' and matches a reference '
        /// DEP123 '.
        /// </summary>
        private bool ExisteReferencia(string referencia, long idcorte)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _baseDatosServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            
            string existe = _baseDatosServicios.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 suc.nombre + ' del día ' + FORMAT (corte.fecha, 'dd/MM/yyyy') from tblCortesCajaDesgloseEfectivo e with(nolock) inner join tblCortesCajaGeneral corte on corte.id = e.idCorteCaja inner join tblSucursales suc on suc.id = corte.idSucursal where replace(e.observaciones,' ','')  ='" + referencia.Trim().Replace("'", "''") + "' and e.idCorteCaja != " + idcorte + "),'')").ToString();
            
            if (existe.Length > 0)
            {
                throw new Exception("La referencia "+ referencia + " ya se encuentra utilizada en otro Corte de Caja: " + existe);
            }

            bool esta = (int)_baseDatosServicios.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select count(id) from tblCortesCajaDesgloseEntregaParcial with(nolock) where replace(referencia,' ','')  ='" + referencia.Trim().Replace("'", "''") + "' and idCorteCaja != " + idcorte) > 0;

            return false;
        }

        public void Delete(CorteCajaGeneral entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Pass-throughs to the DAO for the pending balance of the previous day;
        /// ObtenerImportesCorteCaja uses the amount and date ones.
        /// </summary>
        public decimal ObtenerSaldoPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            return _DAO.ObtenerSaldoPendienteDiaAnterior(idEmpresa, idSucursal, idCajero, fecha);
        }

        public bool ObtenerEsSaldoFavorPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            return _DAO.ObtenerEsSaldoFavorPendienteDiaAnterior(idEmpresa, idSucursal, idCajero, fecha);
        }

        public DateTime? ObtenerFechaSaldoPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            return _DAO.ObtenerFechaSaldoPendienteDiaAnterior(idEmpresa, idSucursal, idCajero, fecha);
        }

        /// <summary>
        /// Sums SaldoPendienteLiquidarVentaDelDia of every close of the company and branch on the
        /// day, across all cashiers; 0 when there is none.
        /// </summary>
        public decimal ObtenerSaldoPendienteDiaAnteriorGrabado(int idEmpresa, int idSucursal, DateTime fecha)
        {
            decimal? cnt = 0;
            cnt = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(c.SaldoPendienteLiquidarVentaDelDia) from CorteCajaGeneral c where Empresa.Id = {0} and Sucursal.Id = {1} and convert(varchar,fecha,112) = '{2}'", idEmpresa, idSucursal, fecha.ToString("yyyyMMdd")), new string[0], new object[0]);

            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Terminal movements of the closes on one day. An id of 0 or less drops that filter, so 0
        /// means all companies, branches or cashiers; 'between d and d' on yyyyMMdd text selects
        /// exactly that day.
        /// </summary>
        public IList<CorteCajaMovimientoTerminal> ObtenerTerminalesCortesCaja(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            IList<CorteCajaMovimientoTerminal> lst;
            StringBuilder sql = new StringBuilder();
            sql.Append("select c.Terminales from CorteCajaGeneral c where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));

            lst = ((IEnumerable)_DAO.FindObjectsByQuery(sql.ToString(), 1)).Cast<CorteCajaMovimientoTerminal>().ToList();

            // Sorted by bank name, then user key.
            lst = lst.OrderBy(P => P.BancoNombre).ThenBy(P => P.ClaveUsuario).Cast<CorteCajaMovimientoTerminal>().ToList();

            lst.GroupBy(P => P.BancoNombre);
            lst.GroupBy(P => P.ClaveUsuario);

            return lst;
        }

        /// <summary>
        /// Sum of the cash breakdown amounts of the day's closes under the same optional filters.
        /// nullif turns zeros into nulls, so a day with only zeros or with no rows gives null and 0
        /// is returned.
        /// </summary>
        public decimal ObtenerImporteEfectivoEntregado(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            decimal? cnt = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(nullif(efectivo.Importe,0)) from CorteCajaGeneral c inner join c.DesgloseEfectivo efectivo where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            cnt = (decimal?)_DAO.FindObjectByQuery(sql.ToString(), new string[0], new object[0]);
            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Dollars converted at each close's own exchange rate and summed, so 100 dollars at 17.50
        /// add 1,750.
        /// </summary>
        public decimal ObtenerImporteDolares(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            decimal? cnt = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(c.Dolares*c.TipoCambio) from CorteCajaGeneral c where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            cnt = (decimal?)_DAO.FindObjectByQuery(sql.ToString(), new string[0], new object[0]);
            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Sum of the partial-delivery amounts, with the same filters and null handling as the cash
        /// sum.
        /// </summary>
        public decimal ObtenerImporteEntregasParciales(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            decimal? cnt = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(nullif(entregaparcial.Importe,0)) from CorteCajaGeneral c inner join c.DesgloseEntregaParcial entregaparcial where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            cnt = (decimal?)_DAO.FindObjectByQuery(sql.ToString(), new string[0], new object[0]);
            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Sum of the deposit slip amounts, with the same filters and null handling.
        /// </summary>
        public decimal ObtenerImporteDeposito(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            decimal? cnt = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(nullif(deposito.Importe,0)) from CorteCajaGeneral c inner join c.FichasDeposito deposito where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            cnt = (decimal?)_DAO.FindObjectByQuery(sql.ToString(), new string[0], new object[0]);
            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Per-branch totals of the non-zero partial deliveries, cash breakdown rows and cheques of
        /// the company's closes on one day. The three result sets are merged and sorted by branch
        /// id, then collapsed: the first row of each run keeps its object and later rows with the
        /// same branch name are added into it. Example: branch 1 rows 100 and 50 and branch 2 row
        /// 30 give 150 and 30.
        /// </summary>
        public IList<CorteCajaSupervisorOtrosPendientes> ObtenerEntregasParcialesAgrupadas(int idEmp, DateTime fecha)
        {
            IList<CorteCajaSupervisorOtrosPendientes> lstT = new List<CorteCajaSupervisorOtrosPendientes>();
            IList<CorteCajaSupervisorOtrosPendientes> lst = new List<CorteCajaSupervisorOtrosPendientes>();

            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format(@"select ep.Importe, ep.CorteCaja.Sucursal.Id, ep.CorteCaja.Sucursal.Nombre from CorteCajaGeneral c inner join c.DesgloseEntregaParcial ep where c.Empresa.Id = {0} and convert(varchar,c.Fecha,112) = '{1}' and ep.Importe != 0 ", idEmp, fecha.ToString("yyyyMMdd")));

            ArrayList arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);

            sql.Clear();
            sql.Append(string.Format(@"select ep.Importe, ep.CorteCaja.Sucursal.Id, ep.CorteCaja.Sucursal.Nombre from CorteCajaGeneral c inner join c.DesgloseEfectivo ep where c.Empresa.Id = {0} and convert(varchar,c.Fecha,112) = '{1}' and ep.Importe != 0 ", idEmp, fecha.ToString("yyyyMMdd")));

            ArrayList arl2 = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);

            arl.AddRange(arl2);

            sql.Clear();
            sql.Append(string.Format(@"select ep.Importe, ep.CorteCaja.Sucursal.Id, ep.CorteCaja.Sucursal.Nombre from CorteCajaGeneral c inner join c.Cheques ep where c.Empresa.Id = {0} and convert(varchar,c.Fecha,112) = '{1}' and ep.Importe != 0 ", idEmp, fecha.ToString("yyyyMMdd")));

            ArrayList arl3 = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);

            arl.AddRange(arl3);

            // Each result row is an object array of amount, branch id and branch name.
            foreach (object[] data in arl)
            {
                lstT.Add(new CorteCajaSupervisorOtrosPendientes
                {
                    Importe = (decimal)data[0],
                    Sucursal = new SucursalDTO { Id = (int)data[1], Nombre = data[2].ToString() }
                });
            }

            lstT = lstT.OrderBy(P => P.Sucursal.Id).Cast<CorteCajaSupervisorOtrosPendientes>().ToList();

            string sucursal = "";
            int cont = 0;
            foreach (CorteCajaSupervisorOtrosPendientes f in lstT)
            {
                //group by sucursal
                if (sucursal != f.Sucursal.Nombre)
                {
                    lst.Add(f);
                    cont++;
                }
                else //sumatoria del importe
                {
                    lst[cont - 1].Importe += f.Importe;
                }

                sucursal = f.Sucursal.Nombre;
            }

            return lst;
        }

        /// <summary>
        /// Pending invoices recorded in the branch's closes on fecha; delDia picks invoices dated
        /// that day (=) or earlier ones (&lt;). Sorted by branch key, then cashier key.
        /// </summary>
        public IList<ComprobantePendienteLiquidar> ObtenerListaComprobantesPendienteLiquidarSucursal(int idSucursal, DateTime fecha, bool delDia)
        {
            IList<ComprobantePendienteLiquidar> lst = new List<ComprobantePendienteLiquidar>();
            lst = ((IEnumerable)_DAO.FindObjectsByQuery("select f from CorteCajaGeneral c inner join c.FacturasPorLiquidar f where c.Sucursal.Id = " + idSucursal + " and convert(varchar,c.Fecha,112) = '" + fecha.ToString("yyyyMMdd") + "' and  convert(varchar,f.Fecha,112) " + (delDia ? "=" : "<") + fecha.ToString("yyyyMMdd"), 1)).Cast<ComprobantePendienteLiquidar>().ToList();
            lst = lst.OrderBy(P => P.SucursalClave).ThenBy(P => P.CajeroClave).Cast<ComprobantePendienteLiquidar>().ToList();
            lst.GroupBy(P => P.SucursalClave);
            lst.GroupBy(P => P.CajeroClave);
            return lst;
        }

        /// <summary>
        /// Pending invoices taken from the single latest close dated before fecha that matches the
        /// company and the optional branch and cashier filters (0 leaves a filter out), limited by
        /// delDia to invoices dated on fecha or before it. The query orders by folio and the list
        /// is then re-sorted by branch and cashier key.
        /// </summary>
        public IList<ComprobantePendienteLiquidar> ObtenerListaComprobantesPendienteLiquidarSucursal(int idEmpresa, int idSucursal, DateTime fecha, bool delDia, int idCajero)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _baseDatosServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ComprobantePendienteLiquidar> lst = new List<ComprobantePendienteLiquidar>();

            string sql = string.Format(@"select
                  isnull(cc.abono,0),
                  cliente.id,
                  cliente.clave,
                  cliente.nombre,
                  cc.fecha,
                  isnull(cc.importe,0),
                  isnull(cc.saldo,0),
                  isnull(cc.idSerie,0),
                  isnull(serie.serie, ''),
                  cc.folio,
                  cc.idTipoComprobante,
                  isnull(tcv.clave,0), 
                  isnull(tcv.nombre,''),
                  suc.id,
                  suc.clave, 
                  suc.Nombre,
                  usu.id,
                  usu.clave, 
                  usu.Nombre
            from tblComprobantesPendientesLiquidar cc 
						inner join tblCortesCajaGeneral c on cc.idCorteCaja = c.id 
            inner join tblclientes cliente on cc.idcliente = cliente.id
            inner join tblSucursales suc on suc.id = c.idsucursal
            inner join tblUsuarios usu on usu.id = c.idCajero
            left join tblSeriesFoliosDocumentos serie on serie.id = cc.idSerie
            left join tblTiposComprobantesVentas tcv on tcv.id = cc.idTipoComprobante

						where convert(varchar,cc.fecha,112) {3} '{1}' 
						and c.id = 
						(select top 1 id from tblCortesCajaGeneral cid where c.idEmpresa = {4} and convert(varchar,cid.fecha,112) < '{1}' {2} {0} order by cid.fecha desc) order by cc.folio asc",
                           idSucursal > 0 ? "and cid.idSucursal = " + idSucursal : "",
                           fecha.ToString("yyyyMMdd"),
                           idCajero > 0 ? "and cid.idCajero = " + idCajero : "",
                           delDia ? "=" : "<",
                           idEmpresa);

            // Given the connection string rather than the request's transaction.
            var dt = _baseDatosServicios.ObtenerDataTable(sm.cadenaConexion, sql);

            foreach (DataRow dr in dt.Rows)
            {
                // Columns are read by position; each row gets a CorteCajaGeneral that carries only
                // the branch and cashier of its close.
                lst.Add(new ComprobantePendienteLiquidar
                {
                    CorteCaja = new CorteCajaGeneral
                    {
                        Sucursal = new SucursalDTO { Id = (int)dr[13], Clave = (int)dr[14], Nombre = dr[15].ToString() },
                        Cajero = new UsuarioDTO { Id = (int)dr[16], Clave = (int)dr[17], Nombre = dr[18].ToString() }
                    },
                    Abono = (decimal)dr[0],
                    Cliente = new ClienteDTO { Id = (int)dr[1], Clave = (int)dr[2], Nombre = dr[3].ToString() },
                    Fecha = (DateTime)dr[4],
                    Importe = (decimal)dr[5],
                    Saldo = (decimal)dr[6],
                    Serie = new SerieFolioDocumentoDTO { Id = (int)dr[7], Serie = dr[8].ToString() },
                    Folio = (long)dr[9],
                    TipoComprobante = new TipoComprobanteVentaDTO { Id = (int)dr[10], Clave = (int)dr[11], Nombre = dr[12].ToString() }
                });
            }

            lst = lst.OrderBy(P => P.SucursalClave).ThenBy(P => P.CajeroClave).Cast<ComprobantePendienteLiquidar>().ToList();
            lst.GroupBy(P => P.SucursalClave);
            lst.GroupBy(P => P.CajeroClave);
            return lst;
        }

        /// <summary>
        /// Deposit slips of the day's closes with cashier, bank, account, reference, date and
        /// amount; company, branch, bank and account filters apply only when greater than 0. Sorted
        /// by cashier key, then date.
        /// </summary>
        public IList<DetalleCorteCajaSucursalContado> ObtenerDetalleDeposito(int idEmpresa, int idSucursal, DateTime fecha, int idBanco = 0, int idCuentaBancaria = 0)
        {
            IList<DetalleCorteCajaSucursalContado> lst = new List<DetalleCorteCajaSucursalContado>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select  c.Cajero.Clave,c.Cajero.Nombre, deposito.Banco.Nombre, deposito.CuentaBancaria.Nombre, deposito.Referencia, deposito.Fecha, deposito.Importe from CorteCajaGeneral c inner join c.FichasDeposito deposito where 1=1");

            if (idEmpresa > 0)
            {
                sql.Append(" and c.Empresa.Id=" + idEmpresa);
            }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idBanco > 0) { sql.Append(" and deposito.Banco.Id=" + idBanco); }
            if (idCuentaBancaria > 0) { sql.Append(" and deposito.CuentaBancaria.Id=" + idCuentaBancaria); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));

            ArrayList arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);

            if (arl != null)
            {
                foreach (object[] data in arl)
                {
                    lst.Add(new DetalleCorteCajaSucursalContado
                    {
                        ClaveUsuario = int.Parse(data[0].ToString()),
                        NombreUsuario = data[1].ToString(),
                        NombreBanco = data[2].ToString(),
                        CuentaBancaria = data[3].ToString(),
                        Referencia = data[4].ToString(),
                        Fecha = (DateTime)data[5],
                        Importe = decimal.Parse(data[6].ToString())
                    });
                }
            }

            lst = lst.OrderBy(P => P.ClaveUsuario).ThenBy(P => P.Fecha).Cast<DetalleCorteCajaSucursalContado>().ToList();
            lst.GroupBy(P => P.ClaveUsuario);

            return lst;
        }

        /// <summary>
        /// Terminal movements of the day's closes with the same optional filters; the left joins
        /// keep movements without account, method or terminal, shown as 'Sin Cuenta', 'Sin Método'
        /// and an empty number. The date column is the close's date.
        /// </summary>
        public IList<DetalleCorteCajaSucursalContado> ObtenerDetalleTerminales(int idEmpresa, int idSucursal, DateTime fecha, int idBanco = 0, int idCuentaBancaria = 0)
        {
            IList<DetalleCorteCajaSucursalContado> lst = new List<DetalleCorteCajaSucursalContado>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select  c.Cajero.Clave,c.Cajero.Nombre, terminal.Banco.Nombre, coalesce(cuenta.Nombre,'Sin Cuenta'), c.Fecha, terminal.Importe, coalesce(t.Numero,''), coalesce(pago.Nombre,'Sin Método') from CorteCajaGeneral c inner join c.Terminales terminal left join terminal.CuentaBancaria cuenta left join terminal.MetodoPago pago left join terminal.Terminal t  where 1=1");
            if (idEmpresa > 0)
            {
                sql.Append(" and c.Empresa.Id=" + idEmpresa);
            }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idBanco > 0) { sql.Append(" and terminal.Banco.Id=" + idBanco); }
            if (idCuentaBancaria > 0) { sql.Append(" and terminal.CuentaBancaria.Id=" + idCuentaBancaria); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));

            ArrayList arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);

            if (arl != null)
            {
                foreach (object[] data in arl)
                {
                    lst.Add(new DetalleCorteCajaSucursalContado
                    {
                        ClaveUsuario = int.Parse(data[0].ToString()),
                        NombreUsuario = data[1].ToString(),
                        NombreBanco = data[2].ToString(),
                        CuentaBancaria = data[3].ToString(),
                        Referencia = "",
                        Fecha = (DateTime)data[4],
                        Importe = decimal.Parse(data[5].ToString()),
                        NumeroMovimiento = data[6] == null ? "" : data[6].ToString(),
                        Metodo = data[7].ToString()
                    });
                }
            }

            lst = lst.OrderBy(P => P.ClaveUsuario).ThenBy(P => P.Fecha).Cast<DetalleCorteCajaSucursalContado>().ToList();
            lst.GroupBy(P => P.ClaveUsuario);

            return lst;
        }

        /// <summary>
        /// Sum of cheque amounts of the day; coalesce counts a null amount as 0.
        /// </summary>
        public decimal ObtenerImporteCheques(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            decimal? cnt = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(coalesce(cheque.Importe,0)) from CorteCajaGeneral c inner join c.Cheques cheque where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            cnt = (decimal?)_DAO.FindObjectByQuery(sql.ToString(), new string[0], new object[0]);
            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Cheques of the day's closes with cashier, series, folio, amount, cheque number, bank and
        /// client; a null series or client shows as empty text. Sorted by cashier key, series, then
        /// folio.
        /// </summary>
        public IList<DetalleCorteCajaSucursalContado> ObtenerDetalleCheques(int idEmpresa, int idSucursal, DateTime fecha)
        {
            IList<DetalleCorteCajaSucursalContado> lst = new List<DetalleCorteCajaSucursalContado>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select  c.Cajero.Clave,c.Cajero.Nombre,cheque.Serie.Serie, cheque.Folio,cheque.Importe, cheque.NumeroCheque, cheque.Banco.Nombre, cheque.Nombre from CorteCajaGeneral c inner join c.Cheques cheque where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            ArrayList arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);
            if (arl != null)
            {
                foreach (object[] data in arl)
                {
                    lst.Add(new DetalleCorteCajaSucursalContado { ClaveUsuario = int.Parse(data[0].ToString()), NombreUsuario = data[1].ToString(), Serie = data[2] != null ? data[2].ToString() : "", Folio = long.Parse(data[3].ToString()), Importe = decimal.Parse(data[4].ToString()), NumeroCheque = data[5].ToString(), NombreBanco = data[6].ToString(), NombreCliente = data[7] == null ? "" : data[7].ToString() });
                }
            }

            lst = lst.OrderBy(P => P.ClaveUsuario).ThenBy(P => P.Serie).ThenBy(P => P.Folio).Cast<DetalleCorteCajaSucursalContado>().ToList();
            lst.GroupBy(P => P.ClaveUsuario);

            return lst;
        }

        /// <summary>
        /// Latest earlier balance: closes before fecha are grouped by date, newest first, and the
        /// first date whose non-zero SaldoFinal total is not null wins. Example: the previous day
        /// totals 0, which nullif makes null, and the day before totals 1,200, so 1,200 is
        /// returned. 0 when no such date exists.
        /// </summary>
        public decimal ObtenerImporteSaldoDelDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(nullif(c.SaldoFinal,0)), c.Fecha from CorteCajaGeneral c where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) < '{0}' group by c.Fecha order by convert(varchar,c.Fecha,112) desc", fecha.ToString("yyyyMMdd")));
            ArrayList arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);
            if (arl == null)
            {
                return 0;
            }
            else if (arl.Count == 0)
            {
                return 0;
            }
            else
            {
                int cnt = 0;
                decimal importe = 0;
                for (cnt = 0; cnt < arl.Count; cnt++)
                {
                    if (((object[])arl[cnt])[0] != null)
                    {
                        importe = (decimal)((object[])arl[cnt])[0];
                        break;
                    }
                }
                return importe;
            }
        }

        /// <summary>
        /// Same as the previous method but only for fecha itself; 0 when its total is null or there
        /// is no close.
        /// </summary>
        public decimal ObtenerImporteSaldoDelDia(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(nullif(c.SaldoFinal,0)), c.Fecha from CorteCajaGeneral c where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) = '{0}' group by c.Fecha order by convert(varchar,c.Fecha,112) desc", fecha.ToString("yyyyMMdd")));
            ArrayList arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);
            if (arl == null)
            {
                return 0;
            }
            else if (arl.Count == 0)
            {
                return 0;
            }
            else
            {
                int cnt = 0;
                decimal importe = 0;
                for (cnt = 0; cnt < arl.Count; cnt++)
                {
                    if (((object[])arl[cnt])[0] != null)
                    {
                        importe = (decimal)((object[])arl[cnt])[0];
                        break;
                    }
                }
                return importe;
            }
        }

        /// <summary>
        /// Total the cashier delivered on the day: cash, cheques, terminals, dollars at the
        /// exchange rate, partial deliveries and deposit slips, each from its own query, rounded
        /// with Math.Round's default to-even rule, so 10.125 becomes 10.12.
        /// </summary>
        public decimal ObtenerTotalEntregado(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            decimal efectivo = 0, cheque = 0, terminales = 0, dolares = 0, entregas = 0, depositos = 0;
            StringBuilder sql = new StringBuilder();
            StringBuilder sb = new StringBuilder();
            efectivo = ObtenerImporteEfectivoEntregado(idEmpresa, idSucursal, idCajero, fecha);
            cheque = ObtenerImporteCheques(idEmpresa, idSucursal, idCajero, fecha);
            terminales = ObtenerImporteTerminales(idEmpresa, idSucursal, idCajero, fecha);
            dolares = ObtenerImporteDolares(idEmpresa, idSucursal, idCajero, fecha);
            entregas = ObtenerImporteEntregasParciales(idEmpresa, idSucursal, idCajero, fecha);
            depositos = ObtenerImporteDepositos(idEmpresa, idSucursal, idCajero, fecha);
            return Math.Round(efectivo + cheque + terminales + dolares + entregas + depositos, 2);
        }

        /// <summary>
        /// Sum of the non-zero pending balances (Saldo) of invoices recorded in the day's closes;
        /// delDia true counts invoices dated the close day and false counts earlier ones.
        /// </summary>
        public decimal ObtenerImporteFacturasPendientesLiquidar(int idEmpresa, int idSucursal, int idCajero, DateTime fecha, bool delDia = true)
        {
            decimal? cnt = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(nullif(f.Saldo,0)) from CorteCajaGeneral c inner join c.FacturasPorLiquidar f where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) = '{0}' and convert(varchar,f.Fecha,112) {1} {0} ", fecha.ToString("yyyyMMdd"), delDia ? "=" : "<"));
            cnt = (decimal?)_DAO.FindObjectByQuery(sql.ToString(), new string[0], new object[0]);
            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Sum of deposit slip amounts, built like ObtenerImporteDeposito; ObtenerTotalEntregado
        /// uses this one.
        /// </summary>
        public decimal ObtenerImporteDepositos(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            decimal? cnt = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(nullif(f.Importe,0)) from CorteCajaGeneral c inner join c.FichasDeposito f where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            cnt = (decimal?)_DAO.FindObjectByQuery(sql.ToString(), new string[0], new object[0]);
            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Sum of terminal movement amounts with the same filters and null handling.
        /// </summary>
        public decimal ObtenerImporteTerminales(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            decimal? cnt = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select sum(nullif(f.Importe,0)) from CorteCajaGeneral c inner join c.Terminales f where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            if (idCajero > 0) { sql.Append(" and c.Cajero.Id=" + idCajero); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            cnt = (decimal?)_DAO.FindObjectByQuery(sql.ToString(), new string[0], new object[0]);
            return !cnt.HasValue ? 0 : cnt.Value;
        }

        /// <summary>
        /// Pending invoices of the day's closes with cashier, series, folio, balance and client.
        /// Sorted by cashier key, series, then folio.
        /// </summary>
        public IList<DetalleCorteCajaSucursalContado> ObtenerDetalleFacturasPendientesLiquidar(int idEmpresa, int idSucursal, DateTime fecha)
        {
            IList<DetalleCorteCajaSucursalContado> lst = new List<DetalleCorteCajaSucursalContado>();
            StringBuilder sql = new StringBuilder();
            sql.Append("select c.Cajero.Clave,c.Cajero.Nombre,f.Serie.Serie, f.Folio,f.Saldo,f.Cliente.Clave, f.Cliente.Nombre from CorteCajaGeneral c inner join c.FacturasPorLiquidar f where 1=1");
            if (idEmpresa > 0) { sql.Append(" and c.Empresa.Id=" + idEmpresa); }
            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{0}'", fecha.ToString("yyyyMMdd")));
            ArrayList arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);
            if (arl != null)
            {
                foreach (object[] data in arl)
                {
                    lst.Add(new DetalleCorteCajaSucursalContado { ClaveUsuario = int.Parse(data[0].ToString()), NombreUsuario = data[1].ToString(), Serie = data[2] != null ? data[2].ToString() : "", Folio = long.Parse(data[3].ToString()), Importe = decimal.Parse(data[4].ToString()), ClaveCliente = data[5].ToString(), NombreCliente = data[6].ToString() });
                }
            }

            lst = lst.OrderBy(P => P.ClaveUsuario).ThenBy(P => P.Serie).ThenBy(P => P.Folio).Cast<DetalleCorteCajaSucursalContado>().ToList();
            lst.GroupBy(P => P.ClaveUsuario);

            return lst;
        }

        public IList<CorteCajaDetalleDepositoCuentaBancaria> ObtenerDepositosyTerminalesParaPoliza(string where, DateTime fechaInicio, DateTime fechaFin)
        {
            IList<CorteCajaDetalleDepositoCuentaBancaria> lst = new List<CorteCajaDetalleDepositoCuentaBancaria>(), lst2 = new List<CorteCajaDetalleDepositoCuentaBancaria>();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _baseDatosServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            StringBuilder filtro = new StringBuilder();
            DataTable dt = new DataTable();

            CorteCajaGeneral corte = new CorteCajaGeneral();

            if (!string.IsNullOrEmpty(where))
            {
                // A filter that contains 'where' has it turned into 'and' so it can follow the
                // script's own conditions, so ' where c.Sucursal.Id = 3' becomes ' and
                // c.Sucursal.Id = 3'.
                filtro.Append(where.Contains("where") ? where.Replace("where", "and") : where);
            }
            filtro.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{1}'", fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd")));

            string query = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\GeneracionPoliza\\FichasDeposito.sql";

            // The script file is read from disk on every call.
            string filtroFile = Tools.LeerArchivo(query);

            filtroFile = filtroFile.Replace("@@Where", filtro.ToString());

            dt = _baseDatosServicios.ObtenerDataTable(trans, filtroFile);

            filtro.Clear();

            bool agrupar = false;
            string agrupador = "";

            foreach (DataRow dr in dt.Rows)
            {
                int sucursal = (int)dr[14];
                decimal importe = (decimal)dr[2];
                DateTime fecha = (DateTime)dr[6];
                string referencia = dr[7].ToString();
                string refCuenta = dr[0].ToString();
                string refSuc = dr[12].ToString();

                // Default concept: 'DEP', bank, reference and amount with thousands separators and
                // two decimals, so 1234.5 shows as 1,234.50 under a culture that uses those
                // separators.
                string conceptoAuxiliar = "DEP " + refCuenta + " " + referencia + " " + importe.ToString("#,##0.00") + " ";

                // For EsCALNORIA the concept becomes the first three characters of the reference
                // (which must have at least three), the date as dd/MM/yyyy and 'Transferencia'
                // with column 12; the row is flagged to merge, and its agrupador is the account
                // (column 5), the branch id padded to three digits and column 12, lower-cased.
                if (EsCALNORIA())
                {
                    agrupar = true;

                    conceptoAuxiliar = string.Format("{0} {1} Transferencia {2}", referencia.Substring(0, 3), fecha.ToString("dd/MM/yyyy"), refSuc);

                    agrupador = dr[5].ToString() + conceptoAuxiliar;

                    agrupador = string.Format("{0}{1}{2}", dr[5].ToString(), sucursal.ToString("000"), refSuc).ToLower();
                }



                CorteCajaDetalleDepositoCuentaBancaria ccdc = new CorteCajaDetalleDepositoCuentaBancaria()
                {
                    Banco = new Banco() { Nombre = refCuenta, Id = (int)dr[3] },
                    CuentaBancaria = new CuentaBancaria() { Nombre = dr[1].ToString(), Id = (int)dr[4], CuentaContable = dr[5].ToString() },
                    Importe = importe,
                    Fecha = fecha,
                    Agrupar = agrupar,
                    CuentaAgrupadora = agrupador,
                    Concepto = conceptoAuxiliar,
                    CodigoContableSucursal = dr[8].ToString(),

                    SucursalId = sucursal,
                    Sucursal = Convert.ToInt32(dr[9]),
                    SucursalNombre = dr[7].ToString(),
                    TipoClave = Convert.ToInt32(dr[10]),
                    TipoNombre = dr[11].ToString(),
                    Referencia = refSuc,

                    ImporteDeposito = (decimal)dr[13],
                    Agrupador = agrupador
                };

                // For EsCALNORIA only positive amounts are kept, and rows with the same
                // Referencia, branch id and ImporteDeposito are summed into the first one, so
                // several payments behind one slip become one line; other databases keep every
                // row.
                if (EsCALNORIA())
                {
                    if (ccdc.Importe > 0)
                    {
                        if (lst.Where(P => P.Referencia == ccdc.Referencia && P.SucursalId == ccdc.SucursalId && P.ImporteDeposito == ccdc.ImporteDeposito).Count() == 0)
                        {
                            lst.Add(ccdc);
                        }
                        else
                        {
                            lst.Where(P => P.Referencia == ccdc.Referencia && P.SucursalId == ccdc.SucursalId && P.ImporteDeposito == ccdc.ImporteDeposito).Cast<CorteCajaDetalleDepositoCuentaBancaria>().FirstOrDefault().Importe += ccdc.Importe;
                        }
                    }
                }
                else
                {
                    lst.Add(ccdc);
                }

                agrupador = "";

            }

            if (EsCALNORIA())
            {
                // Each merged line then shows the slip amount, and Diferencia holds payments minus
                // slip. Example: slip 1,000 with payments summing 980 gives Diferencia (1,000 -
                // 980) * -1 = -20 and Importe 1,000.
                foreach (CorteCajaDetalleDepositoCuentaBancaria f in lst)
                {
                    f.Diferencia = (f.ImporteDeposito - f.Importe) * (-1);
                    f.Importe = f.ImporteDeposito;
                }
            }


            filtro.Clear();

            if (!string.IsNullOrEmpty(where))
            {
                filtro.Append(where.Contains("where") ? where.Replace("where", "and") : where);
            }
            filtro.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{1}'", fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd")));

            string queryMetodoTerminal = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\GeneracionPoliza\\Terminales.sql";

            string filtroFileMetodoTerminal = Tools.LeerArchivo(queryMetodoTerminal);

            filtroFileMetodoTerminal = filtroFileMetodoTerminal.Replace("@@Where", filtro.ToString());

            // Terminal rows from the second script, filtered the same way.
            dt = _baseDatosServicios.ObtenerDataTable(trans, filtroFileMetodoTerminal);

            foreach (DataRow dr in dt.Rows)
            {
                DateTime fecha = (DateTime)dr[6];
                string referencia = dr[13].ToString();
                // Terminal concept: 'DEP-', branch number formatted 00#, 'TPV', column 8 and the
                // lot in parentheses when column 9 is not empty. Branch 7 with lot 000042 gives
                // 'DEP-007 TPV ... (Lote: 000042)'; branch 123 stays 123.
                string concepto = string.Format(!string.IsNullOrEmpty(dr[9].ToString()) ? "DEP-{0} TPV {1} (Lote: {2})" : "DEP-{0} TPV {1}", Convert.ToInt32(dr[7]).ToString("00#"), dr[8] == null ? "" : dr[8].ToString(), dr[9].ToString());
                int claveTipo = Convert.ToInt32(dr[11]);
                string tipoNombre = dr[12].ToString();
                string cuentaContable = dr[5].ToString();

                // For EsCALNORIA the concept is the first three characters of column 13, the date
                // and column 15; rows whose bank name matches a fixed name, ignoring case, get a
                // 'Tarjetas' concept, type key 999 and type name Tarjetas instead.
                if (EsCALNORIA())
                {
                    string b = dr[0].ToString();

                    concepto = string.Format("{0} {1} {2}", referencia.Substring(0, 3), fecha.ToString("dd/MM/yyyy"), dr[15].ToString());

                    if (b.ToLower() == "santander")
                    {
                        concepto = string.Format("{0} {1} Tarjetas", referencia.Substring(0, 3), fecha.ToString("dd/MM/yyyy"));
                        claveTipo = 999;
                        tipoNombre = "Tarjetas";
                    }
                }

                lst.Add(new CorteCajaDetalleDepositoCuentaBancaria()
                {
                    Banco = new Banco() { Nombre = dr[0].ToString(), Id = (int)dr[3] },
                    CuentaBancaria = new CuentaBancaria() { Nombre = dr[1].ToString(), Id = (int)dr[4], CuentaContable = cuentaContable },
                    Importe = (decimal)dr[2],
                    Fecha = fecha,
                    Concepto = concepto,
                    CodigoContableSucursal = dr[10].ToString(),
                    TipoClave = claveTipo,
                    TipoNombre = tipoNombre,
                    Sucursal = Convert.ToInt32(dr[7]),
                    SucursalNombre = referencia
                });
            }

            filtro.Clear();

            if (!string.IsNullOrEmpty(where))
            {
                filtro.Append(where.Contains("where") ? where.Replace("where", "and") : where);
            }
            filtro.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{1}'", fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd")));

            string queryDepositosDelDia = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\GeneracionPoliza\\DepositosDelDia.sql";

            string filtroFileQueryDepositosDelDia = Tools.LeerArchivo(queryDepositosDelDia);

            filtroFileQueryDepositosDelDia = filtroFileQueryDepositosDelDia.Replace("@@Where", filtro.ToString());

            // Day deposits from the third script are added as they come, with no concept, so the
            // final merge never joins them.
            dt = _baseDatosServicios.ObtenerDataTable(trans, filtroFileQueryDepositosDelDia);

            foreach (DataRow dr in dt.Rows)
            {
                lst.Add(new CorteCajaDetalleDepositoCuentaBancaria()
                {
                    Banco = new Banco() { Nombre = dr[0].ToString(), Id = (int)dr[3] },
                    CuentaBancaria = new CuentaBancaria() { Nombre = dr[1].ToString(), Id = (int)dr[4], CuentaContable = dr[5].ToString() },
                    Importe = (decimal)dr[2],
                    Fecha = (DateTime)dr[6],
                    CodigoContableSucursal = dr[7].ToString(),
                    Sucursal = Convert.ToInt32(dr[8]),
                    SucursalNombre = dr[9].ToString(),
                });
            }


            filtro.Clear();

            if (!string.IsNullOrEmpty(where))
            {
                filtro.Append(where.Contains("where") ? where.Replace("where", "and") : where);
            }
            filtro.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{1}'", fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd")));

            string queryEntregasParciales = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\GeneracionPoliza\\EntregasParciales.sql";

            string filtroFileQueryEntregasParciales = Tools.LeerArchivo(queryEntregasParciales);

            // @@InnerLeftDeposito becomes a left join for EsCALNORIA and an inner join otherwise,
            // before @@Where is filled.
            filtroFileQueryEntregasParciales = filtroFileQueryEntregasParciales.Replace("@@InnerLeftDeposito", EsCALNORIA() ? " left " : " inner ").Replace("@@Where", filtro.ToString());

            dt = _baseDatosServicios.ObtenerDataTable(trans, filtroFileQueryEntregasParciales);

            foreach (DataRow dr in dt.Rows)
            {
                decimal importe = (decimal)dr[2];
                string refCuenta = dr[0].ToString();
                DateTime fecha = (DateTime)dr[6];
                string refSuc = dr[7].ToString();
                // Default concept 'Entrega Parcial' with bank, column 7 and amount; EsCALNORIA
                // uses the first three characters of column 7 (which needs at least three), 'Ent
                // Parcial', column 13 and the amount.
                string conceptoAuxiliar = "Entrega Parcial " + refCuenta + " " + dr[7].ToString() + " " + importe.ToString("#,##0.00") + " ";

                if (EsCALNORIA())
                {
                    conceptoAuxiliar = string.Format("{0} {1} {2} {3}", refSuc.Substring(0, 3), "Ent Parcial", dr[13].ToString(), importe.ToString("#,##0.00"));
                }

                CorteCajaDetalleDepositoCuentaBancaria entregas = new CorteCajaDetalleDepositoCuentaBancaria()
                {
                    Banco = new Banco() { Nombre = refCuenta, Id = (int)dr[3] },
                    CuentaBancaria = new CuentaBancaria() { Nombre = dr[1].ToString(), Id = (int)dr[4], CuentaContable = dr[5].ToString() },
                    Importe = importe,
                    Fecha = (DateTime)dr[6],
                    Concepto = conceptoAuxiliar,
                    CodigoContableSucursal = dr[8].ToString(),
                    Sucursal = Convert.ToInt32(dr[9]),
                    SucursalNombre = refSuc,
                    TipoClave = Convert.ToInt32(dr[10]),
                    TipoNombre = dr[11].ToString(),
                    TipoCodigoContable = dr[12].ToString(),
                    Referencia = dr[15].ToString()
                };

                if (EsCALNORIA())
                {
                    // For EsCALNORIA the account comes from columns 12 to 14, and the row is never
                    // merged: Agrupar is false and its agrupador is made unique with a new Guid.
                    entregas.CuentaBancaria = new CuentaBancaria()
                    {
                        Id = (int)dr[12],
                        Nombre = dr[13].ToString(),
                        CuentaContable = dr[14].ToString()
                    };

                    entregas.Agrupar = false;
                    entregas.Agrupador = string.Format("{0}{1}", entregas.CuentaBancaria.CuentaContable, Guid.NewGuid().ToString());
                }

                lst.Add(entregas);
            }

            // Sorted by bank, account and concept so that equal concepts sit next to each other.
            lst = lst.OrderBy(P => P.Banco.Nombre).ThenBy(P => P.CuentaBancaria.Nombre).ThenBy(P => P.Concepto).Cast<CorteCajaDetalleDepositoCuentaBancaria>().ToList();
            lst.GroupBy(P => P.Banco.Nombre);
            lst.GroupBy(P => P.CuentaBancaria.Nombre);
            lst.GroupBy(P => P.Concepto);

            agrupador = "";
            foreach (CorteCajaDetalleDepositoCuentaBancaria f in lst)
            {
                //Agrupando Entregas por numero de cuenta bancaria
                string b = f.Concepto;
                // A row is summed into the previous output row when its concept equals the
                // previous row's concept, is not empty, and the row is marked Agrupar; the sum
                // changes the object already in lst2. Example: two merged deposit lines with the
                // same concept for 500 and 300 give one line of 800.
                if (b == agrupador && !string.IsNullOrEmpty(f.Concepto) && f.Agrupar)
                {
                    lst2[lst2.Count - 1].Importe += f.Importe;
                }
                else
                {
                    lst2.Add(f);
                }

                agrupador = f.Concepto;
            }

            return lst2;
        }

        /// <summary>
        /// Deposit slip and terminal amounts per bank and account for closes between the two dates,
        /// with optional company and branch filters (0 leaves them out). Terminals without an
        /// account count as 'Sin Cuenta' with id 0.
        /// </summary>
        public IList<CorteCajaDetalleDepositoCuentaBancaria> ObtenerDepositosyTerminalesPorCuentaBancaria(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFin, bool agrupar = true)
        {
            IList<CorteCajaDetalleDepositoCuentaBancaria> lst = new List<CorteCajaDetalleDepositoCuentaBancaria>(), lst2 = new List<CorteCajaDetalleDepositoCuentaBancaria>();
            StringBuilder sql = new StringBuilder();

            sql.Append("select f.Banco.Nombre, f.CuentaBancaria.Nombre, f.Importe, f.Banco.Id, f.CuentaBancaria.Id from CorteCajaGeneral c inner join c.FichasDeposito f where 1=1");
            if (idEmpresa > 0)
            {
                sql.Append(" and c.Empresa.Id=" + idEmpresa);
            }

            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{1}'", fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd")));

            ArrayList arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);
            sql.Clear();

            if (arl != null)
            {
                foreach (object[] data in arl)
                {
                    lst.Add(new CorteCajaDetalleDepositoCuentaBancaria
                    {
                        Banco = new Banco() { Nombre = data[0].ToString(), Id = (int)data[3] },
                        CuentaBancaria = new CuentaBancaria() { Nombre = data[1].ToString(), Id = (int)data[4] },
                        Importe = (decimal)data[2]
                    });
                }
            }

            sql = new StringBuilder();
            sql.Append("select f.Banco.Nombre, coalesce(cuenta.Nombre,'Sin Cuenta'), f.Importe, f.Banco.Id, coalesce(cuenta.Id,0) from CorteCajaGeneral c inner join c.Terminales f left join f.CuentaBancaria cuenta where 1=1");
            if (idEmpresa > 0)
            {
                sql.Append(" and c.Empresa.Id=" + idEmpresa);
            }

            if (idSucursal > 0) { sql.Append(" and c.Sucursal.Id=" + idSucursal); }
            sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{1}'", fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd")));

            arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);

            if (arl != null)
            {
                foreach (object[] data in arl)
                {
                    lst.Add(new CorteCajaDetalleDepositoCuentaBancaria
                    {
                        Banco = new Banco() { Nombre = data[0].ToString(), Id = (int)data[3] },
                        CuentaBancaria = new CuentaBancaria() { Nombre = data[1].ToString(), Id = (int)data[4] },
                        Importe = (decimal)data[2]
                    });
                }
            }


            //verificar si es multisucursal
            if (idSucursal == 0)
            {
                // With no branch filter, the day deposits of supervisor closes in the date range
                // are added too; this query has no company filter.
                sql.Clear();
                sql.Append("select f.Banco.Nombre, coalesce(cuenta.Nombre,'Sin Cuenta'), f.Importe, f.Banco.Id, coalesce(cuenta.Id,0) from CorteCajaGeneralSupervisor c inner join c.DepositosPorDepositarDelDia f left join f.CuentaBancaria cuenta where 1=1");

                sql.Append(string.Format(" and convert(varchar,c.Fecha,112) between '{0}' and '{1}'", fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd")));
                arl = (ArrayList)_DAO.FindObjectsByQuery(sql.ToString(), 1);

                if (arl != null)
                {
                    foreach (object[] data in arl)
                    {
                        lst.Add(new CorteCajaDetalleDepositoCuentaBancaria
                        {
                            Banco = new Banco() { Nombre = data[0].ToString(), Id = (int)data[3] },
                            CuentaBancaria = new CuentaBancaria() { Nombre = data[1].ToString(), Id = (int)data[4] },
                            Importe = (decimal)data[2]
                        });
                    }
                }
            }


            lst = lst.OrderBy(P => P.Banco.Nombre).ThenBy(P => P.CuentaBancaria.Nombre).Cast<CorteCajaDetalleDepositoCuentaBancaria>().ToList();

            // When agrupar is true, the rows sorted by bank then account are summed while the bank
            // and account names repeat, and the first row of each run keeps its object. Example:
            // bank X account A 100, bank X account A 50 and bank X account B 20 give 150 and 20.
            // With agrupar false the sorted list is returned as it is.
            if (agrupar)
            {
                string agrupador = "";
                foreach (CorteCajaDetalleDepositoCuentaBancaria f in lst)
                {
                    //Agrupando Entregas y Depósitos por cuenta bancaria
                    string b = string.Format("{0}{1}", f.Banco.Nombre, f.CuentaBancaria.Nombre);
                    if (b == agrupador)
                    {
                        lst2[lst2.Count - 1].Importe += f.Importe;
                    }
                    else
                    {
                        lst2.Add(f);
                    }

                    agrupador = string.Format("{0}{1}", f.Banco.Nombre, f.CuentaBancaria.Nombre);
                }

            }
            else
            {
                lst2 = lst;
            }

            return lst2;
        }

        /// <summary>
        /// totalSaldoDebe of the latest supervisor close dated before fecha, with 0 for a null
        /// value, read through ObtenerFieldArticuloCosteo as a single decimal.
        /// </summary>
        public decimal ObtenerSaldoDebeCajaGeneralDiaAnterior(int idEmpresa, DateTime fecha)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _baseDatosServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            decimal cnt = 0;

            cnt = _baseDatosServicios.ObtenerFieldArticuloCosteo(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()), @"select top 1 isnull(totalSaldoDebe,0) from tblCortesCajaSupervisor where convert(varchar,fecha,112) < '" + fecha.ToString("yyyyMMdd") + "' order by fecha desc " );

            return cnt;
        }

        /// <summary>
        /// Doubles single quotes for a quoted SQL literal, so A'B becomes A''B; null gives an empty
        /// string.
        /// </summary>
        private static string TextoLiteralSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// True when the session's database id equals either of two fixed ids; it switches the
        /// series refresh in BuscarCorteCajaPorParametros and the concepts, merging and accounts of
        /// the policy lines.
        /// </summary>
        bool EsCALNORIA()
        {
            return sm.idBaseDatos == "637762251137637554" || sm.idBaseDatos == "637762251137637555";
        }

        /// <summary>
        /// A query of the cash close with its values as parameters, in the request's transaction.
        /// </summary>
        private DataTable ConsultarCorte(string sql, params object[] valores)
        {
            // The command runs on the connection and transaction of the request's current
            // database, so it sees that transaction's uncommitted changes. Values bind in order to
            // @p0, @p1 and so on, and AddWithValue takes each parameter's type from its value.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            SqlCommand comando = new SqlCommand(sql, transaccion.Connection, transaccion);
            for (int i = 0; i < valores.Length; i++)
            {
                comando.Parameters.AddWithValue("@p" + i, valores[i]);
            }
            DataTable tabla = new DataTable();
            new SqlDataAdapter(comando).Fill(tabla);
            return tabla;
        }

        /// <summary>The date of a cashier's first (or last) close at a company and branch; null when there is none.</summary>
        public DateTime? ObtenerPrimerUltimoCorte(int idEmpresa, int idSucursal, int idCajero, bool esPrimero)
        {
            // min or max over the cashier's closes; an aggregate always returns one row, which
            // holds DBNull when there are no closes.
            object fecha = ConsultarCorte("select " + (esPrimero ? "min" : "max") + "(fecha) from tblCortesCajaGeneral where idEmpresa = @p0 and idSucursal = @p1 and idCajero = @p2",
                idEmpresa, idSucursal, idCajero).Rows[0][0];
            return fecha == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(fecha);
        }

        /// <summary>
        /// The users of a branch who can be chosen as cashier of a close (active users of the branch or assigned to it).
        /// </summary>
        public IList<ConsultaGenerica> ObtenerCajeros(int idSucursal)
        {
            // Active users (baja null) whose home branch is the given one or who are linked to it
            // in tblUsuarioSucursales, ordered by name; @p0 is used in both places.
            DataTable tabla = ConsultarCorte(@"select u.id, u.clave, u.nombre from tblUsuarios u
                where u.baja is null and (u.idSucursal = @p0 or exists(select 1 from tblUsuarioSucursales us where us.idUsuario = u.id and us.idSucursal = @p0))
                order by u.nombre", idSucursal);
            return tabla.Rows.Cast<DataRow>().Select(r => new ConsultaGenerica { Id = Convert.ToInt32(r[0]), Clave = r[1].ToString(), Nombre = r[2].ToString() }).ToList();
        }

        /// <summary>
        /// The amounts of a cashier's day that the close screen reads by position, joined by '|': 0 cash sales, 1 credit
        /// sales, 2 advances delivered, 3 advances applied, 4 advances applied to credit, 5 cash returns, 6 credit returns,
        /// 7 the returns' folios, 8 the invoices' folios, 9 cash-to-credit transfers, 10 the balance pending from the
        /// previous close, 11 its date, 12 returns paid by cheque, 13 card payments, 14 whether cash sales already count
        /// the advances. Sales are the day's uncancelled invoices and tickets (document kinds 1 and 30) that the cashier
        /// issued, by the sale account's kind (pagoA 1 cash, 2 credit); returns are its credit notes (kind 50). Advances,
        /// transfers and cheque returns have no document kind in the schema, and card payments are the close's terminals
        /// (not mapped yet): they are 0.
        /// </summary>
        public string ObtenerImportesCorteCaja(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            // The date goes in as yyyyMMdd text and is compared with the style-112 text of the
            // issue date; credit notes (kind 50) come in the same rows as the sales of kinds 1 and
            // 30, ordered by folio.
            DataTable tabla = ConsultarCorte(@"select td.clave, cv.pagoA, doc.totalComprobante, isnull(doc.serie,'') + cast(doc.folio as varchar)
                from tblDocumentosVentasEmitidos doc
                inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta
                inner join tblTiposDocumentos td on td.id = tcv.idComprobanteTipo
                inner join tblCuentasVentas cv on cv.id = doc.idCuentaVenta
                where doc.fechaCancelacion is null and isnull(doc.esVentaGlobal,0) = 0 and doc.idEmpresa = @p0 and doc.idSucursal = @p1
                  and doc.idTrabajador = @p2 and convert(varchar, doc.fechaEmision, 112) = @p3 and td.clave in (1,30,50)
                order by doc.folio", idEmpresa, idSucursal, idCajero, fecha.ToString("yyyyMMdd"));
            // Totals must come back as decimal; the folio text is series plus folio, so A with 125
            // gives A125.
            var filas = tabla.Rows.Cast<DataRow>().Select(r => new { Clave = Convert.ToInt32(r[0]), PagoA = Convert.ToInt32(r[1]), Importe = (decimal)r[2], Folio = r[3].ToString() }).ToList();
            // suma totals rows by return flag and account kind. Example: kind 1 pagoA 1 for 100,
            // kind 30 pagoA 1 for 50 and kind 50 pagoA 1 for 20 give suma(false,1) 150 and
            // suma(true,1) 20; folios lists the matching folios joined with ', '.
            Func<bool, int, decimal> suma = (devolucion, pagoA) => filas.Where(f => (f.Clave == 50) == devolucion && f.PagoA == pagoA).Sum(f => f.Importe);
            Func<bool, string> folios = devolucion => string.Join(", ", filas.Where(f => (f.Clave == 50) == devolucion).Select(f => f.Folio));
            // When there is no previous pending balance date, fecha itself is written in position
            // 11.
            DateTime? fechaSaldo = ObtenerFechaSaldoPendienteDiaAnterior(idEmpresa, idSucursal, idCajero, fecha);
            // Fifteen values joined with '|'; decimals are written in the current culture's number
            // format, and position 14 is the literal text True.
            return string.Join("|", new object[]
            {
                suma(false, 1), suma(false, 2), 0m, 0m, 0m, suma(true, 1), suma(true, 2), folios(true), folios(false), 0m,
                ObtenerSaldoPendienteDiaAnterior(idEmpresa, idSucursal, idCajero, fecha), (fechaSaldo ?? fecha).ToString("dd/MM/yyyy"),
                0m, 0m, "True"
            });
        }
    }
}
