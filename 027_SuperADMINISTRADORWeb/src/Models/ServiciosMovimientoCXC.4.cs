/*
 * Provides accounts-receivable queries and updates over the movement detail table: a
 * payment-complement flag, the oldest open invoice, an invoice lookup, a per-account balance, a
 * collections dashboard filled from an SQL script file, a history report built in temp tables,
 * credit note authorization for prompt-payment bonuses, and a backfill of company and branch ids.
 * Nearly every method resolves its collaborators from the Spring application context on each call
 * instead of holding them in fields. Raw SQL runs in one of three ways: through the current
 * NHibernate transaction, through a connection string, or through a SqlTransaction supplied by the
 * caller. Entity-level queries go through the _DAO member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;

using Spring.Objects.Factory;
using Spring.Context;
using System.Web.Mvc;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Reads the complementoPago column of the detail row whose id is given. The outer isnull
        /// makes an id with no row return 0 instead of no value. The unboxing cast to bool needs
        /// the column to come back as a SQL bit.
        /// </summary>
        public bool TieneComplementoPagoGenerado(long idMovimientoCXC)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                // The id is a long, so concatenating it into the SQL text can only add digits. The
                // query runs inside the current NHibernate transaction, so it sees changes that
                // transaction has not committed yet.
                return (bool)ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select isnull(complementoPago,0) from tblMovimientosCXCDetalle with(nolock) where id = " + idMovimientoCXC + "),0)");

        }
        /// <summary>
        /// Fills the collection figures of the dashboard object and returns that same instance. The
        /// figures come from the TableroCXC.sql script under Scripts/CuentasPorCobrar in the
        /// application base directory. The method fills the script's @@ tokens with yyyyMMdd
        /// strings, the company id and the configured concept list, then runs it.
        /// </summary>
        public TableroCXC ColocarDatosCobranza(TableroCXC t, int idEmpresa, DateTime fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IServiciosConfiguracionPanelInformacionGlobal ServiciosConfiguracionPanelInformacionGlobal = (IServiciosConfiguracionPanelInformacionGlobal)ctx.GetObject("ServiciosConfiguracionPanelInformacionGlobal");

            // A configuration record is expected here. Its ConceptosCXC text is pasted verbatim
            // into the script at the @@concepto token below.
            var confg = ServiciosConfiguracionPanelInformacionGlobal.FindAll().FirstOrDefault();
                

            string archivo = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "CuentasPorCobrar", "TableroCXC.sql");

            string cadena = ServiciosBaseDatos.LeerArchivo(archivo);

            // Year-to-date range. For 15 March of year Y this gives "Y0101" to "Y0315".
            string fAnualInicial = fecha.Year + "0101";
            string fAnualFinal = fecha.ToString("yyyyMMdd");
            string fAnualAnteriorInicial = (fecha.Year-1) + "0101";
            // The same range one year back. AddYears(-1) on 29 February lands on 28 February, so
            // the end date always stays a valid date.
            string fAnualAnteriorFinal = fecha.AddYears(-1).ToString("yyyyMMdd");
            string cobranzaMesActualAnioActualI = fecha.ToString("yyyyMM") + "01";
            string cobranzaMesActualAnioActualF = fecha.ToString("yyyyMMdd");


            // The previous month starts on day 01. AddMonths(-1) yields the prior calendar month
            // even from the 31st, so the yyyyMM part is correct; only the end day needs clamping
            // below.
            string cobranzaMesAnteriorAnioActualI = fecha.AddMonths(-1).ToString("yyyyMM") + "01";
            string cobranzaMesAnteriorAnioActualF = "";


            // The end day keeps the current day number unless the previous month is shorter. For
            // 31 March, February has 28 or 29 days, so the end becomes "...0228" (or "...0229")
            // instead of the invalid "...0231". For 15 March it is "...0215".
            if (fecha.Day > DateTime.DaysInMonth(fecha.AddMonths(-1).Year, fecha.AddMonths(-1).Month))
            {
                cobranzaMesAnteriorAnioActualF = fecha.AddMonths(-1).ToString("yyyyMM") + DateTime.DaysInMonth(fecha.AddMonths(-1).Year, fecha.AddMonths(-1).Month).ToString("00");
            }
            else
            {
                cobranzaMesAnteriorAnioActualF = fecha.AddMonths(-1).ToString("yyyyMM") + fecha.Day.ToString("00");
            }

            // Same month of the previous year, from day 01 up to the same day number, using the
            // same AddYears clamping as above.
            string cobranzaMesActualAnioAnteriorI = fecha.AddYears(-1).ToString("yyyyMM") + "01";
            string cobranzaMesActualAnioAnteriorF = fecha.AddYears(-1).ToString("yyyyMMdd"); 

            // Replace is plain text substitution. No token here is a prefix of another, so the
            // order of these calls does not matter. A new token that extends an existing one would
            // have to be replaced before the shorter one.
            cadena = cadena.Replace("@@fAnualInicial",fAnualInicial);
            cadena = cadena.Replace("@@fAnualFinal",fAnualFinal);
            cadena = cadena.Replace("@@fAnualAnteriorInicial", fAnualAnteriorInicial);
            cadena = cadena.Replace("@@fAnualAnteriorFinal", fAnualAnteriorFinal);
            cadena = cadena.Replace("@@concepto", confg.ConceptosCXC);
            cadena = cadena.Replace("@@idEmpresa", idEmpresa.ToString());
            cadena = cadena.Replace("@@cobranzaMesActualAnioActualI", cobranzaMesActualAnioActualI);
            cadena = cadena.Replace("@@cobranzaMesActualAnioActualF", cobranzaMesActualAnioActualF);
            cadena = cadena.Replace("@@cobranzaMesAnteriorAnioActualI", cobranzaMesAnteriorAnioActualI);
            cadena = cadena.Replace("@@cobranzaMesAnteriorAnioActualF", cobranzaMesAnteriorAnioActualF);
            cadena = cadena.Replace("@@cobranzaMesActualAnioAnteriorI", cobranzaMesActualAnioAnteriorI);
            cadena = cadena.Replace("@@cobranzaMesActualAnioAnteriorF", cobranzaMesActualAnioAnteriorF);
            
            
          
            // The finished script runs through the connection string, outside the current
            // NHibernate transaction.
            DataTable dt = ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, cadena);

            // Only a null table is handled. Otherwise the first row must exist and hold five
            // non-null decimal columns, in this order: year to date, previous year to date,
            // current month, previous month, and same month of last year. The unboxing casts throw
            // on any other type or on DBNull.
            if (dt != null)
            {
                decimal cobranzaAnioActual = (decimal)dt.Rows[0][0];
                decimal cobranzaAnioAnterior = (decimal)dt.Rows[0][1];

                t.CobranzaAnioActual = cobranzaAnioActual;
                t.CobranzaAnioAnterior = cobranzaAnioAnterior;
                t.CobranzaMesActualAnioActual = (decimal)dt.Rows[0][2];
                t.CobranzaMesAnteriorAnioActual = (decimal)dt.Rows[0][3];
                t.CobranzaMesActualAnioAnterior = (decimal)dt.Rows[0][4];

                // Linear yearly forecast: year-to-date collections divided by the month number,
                // times 12, rounded to 2 decimals. For example, 300,000 collected by March (month
                // 3) gives 100,000 × 12 = 1,200,000. Month is always between 1 and 12, so the
                // division never divides by zero.
                t.PronosticoCobranzaAnioActual = Math.Round((cobranzaAnioActual / fecha.Month) * 12, 2);
              
            }

            

            return t;
        }




        /// <summary>
        /// Builds a message for the client's open charge with the earliest due date. A charge ('C')
        /// counts as open when it is not cancelled and its importeCargo exceeds the sum of abonos
        /// ('A') that point to its serie and number. For example, a 1,000 charge with abonos of 600
        /// and 400 is excluded. The due date is formatted dd/mm/yyyy (style 103).
        /// </summary>
        public string ObtenerFacturaMasAtrasada(int idCliente)
        {

            
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");


            string cadenaSQL = string.Format(@"
                                            select 
                                            top 1
                                             ('Factura mas antigüa: '+ isnull(det.docuserie,'')+ isnull(convert(varchar, det.docunumero),'')+ ' vencida desde '+ convert(varchar, det.fechaVencimiento,103))
                                            from tblMovimientosCXCDetalle det  with(nolock)
                                            where det.cargoAbono = 'C' and det.fechaCancelacion is null and det.idCliente = {0}
                                            and (det.importeCargo - ( select isnull(sum(isnull(d.importeAbono,0)),0) from tblMovimientosCXCDetalle d  with(nolock) where d.idCliente = det.idCliente and d.cargoAbono = 'A' and d.docuAfectaSerie = det.docuSerie and d.docuAfectaNumero = det.docuNumero)) > 0
                                            order by det.fechaVencimiento asc", idCliente);



            // Runs in the current NHibernate transaction. A client with no open charge yields no
            // row.
            object x =  ServiciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), cadenaSQL);


            // No row comes back as null. A row whose concatenation is NULL comes back as DBNull,
            // for example when fechaVencimiento is null. Both cases return an empty string.
            if (x == null || x == System.DBNull.Value)
            {
                return "";
            }
            else
            {
                return x.ToString();
            }


        }

        /// <summary>
        /// Passes the property names and values unchanged to the DAO and returns its list.
        /// </summary>
        public IList<MovimientoCXC> FindAllByProperties(string[] parametros, object[] valores)
        {

            return _DAO.FindAllByProperties(parametros, valores);

        }

      

        /// <summary>
        /// For each bonus entry, the method first calls the DAO with the entry's serie and folio,
        /// then saves an authorization record. The record has Tipo 1, zero subtotal, IVA and
        /// IdVenta, and a total equal to the entry's ImporteCargo.
        /// </summary>
        public void AutorizarNotasDeCreditoFacturasProntoPago(IList<BonificacionProntoPagoCliente> listaFacturas,int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

             IServiciosAutorizacionNotaCredito ServiciosAutorizacionNotaCredito = ctx.GetObject("ServiciosAutorizacionNotaCredito") as IServiciosAutorizacionNotaCredito;

            // Entries are handled one at a time. An exception on any entry stops the loop, and the
            // entries before it stay processed.
            foreach (BonificacionProntoPagoCliente v in listaFacturas)
            {

                _DAO.AutorizarNotasDeCreditoFacturasProntoPago(v.Serie,v.Folio);


                // The authorizing user id is read with int.Parse, which throws FormatException on
                // a non-numeric value.
                ServiciosAutorizacionNotaCredito.Save(new AutorizacionNotaCredito()
                {
                    Empresa = new EmpresaDTO { Id = idEmpresa },
                    Sucursal = new SucursalDTO { Id = idSucursal },
                    FechaAutorizacion = DateTime.Now,
                    FechaEmisionFactura = v.FechaEmision,
                    Tipo = 1,
                    Folio = v.Folio,
                    IdVenta = 0,
                    Iva = 0,
                    NombreCliente = v.ClienteNombre,
                    ClaveCliente = v.ClienteClave,
                    Serie = v.Serie,
                    Subtotal = 0,
                    Total = v.ImporteCargo,
                    UsuarioAutoriza = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }
                });


            }

        }

        /// <summary>
        /// Returns one HistoricoPago per detail row that matches the where text. That text is
        /// inserted verbatim right after the joins, so it must be empty or a full clause starting
        /// with WHERE. When agrupar is true, company and branch names go to the front of the sort,
        /// so rows are grouped by them first.
        /// </summary>
        public IList<HistoricoPago> ObtenerHistoricoComprobantes(string where, string conn, bool agrupar)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            
            IList<HistoricoPago> lista = new List<HistoricoPago>();
            
            // The script drops leftover temp tables, ignoring errors, and loads the joined detail
            // rows into #tabla. Rows with concept key up to 100 are grouped by their own
            // serie+folio; higher keys are grouped by the document they affect and turned into
            // negative importeCargo equal to -(abono + diferencia). The rows are then copied into
            // #tablaFinal in sorted order, so the identity id follows that order. A payment row's
            // saldo is the running sum of non-cancelled importeCargo up to its id in the group.
            // For a 1,000 charge followed by payments of 300 and 200, the saldo is 700 and then
            // 500.
            string cadenaSQL = string.Format(@"

                    BEGIN TRY
	                  EXEC('drop table #tabla')
                   END TRY
                   BEGIN CATCH
                   END CATCH

                   BEGIN TRY
	                  EXEC('drop table #tablaFinal')
                   END TRY
                   BEGIN CATCH
                   END CATCH

                  create TABLE #tabla(
	                  id int identity,
	                  empNombre varchar(200),
	                  sucNombre varchar(200),
	                  emision smalldatetime,
	                  clienteClave int,
	                  clienteNombre varchar(200),
	                  serie varchar(10),
	                  folio bigint,
	                  serieFolio varchar(30),
	                  serieAfecta varchar(10),
	                  folioAfecta bigint,
	                  serieFolioAfecta varchar(30),
	                  conceptoClave int,
	                  conceptoNombre varchar(100),
	                  importeCargo decimal(18,6),
	                  importeAbono decimal(18,6),
	                  fechaCancelacion smalldatetime NULL,
	                  saldo decimal(18,6),
	                  agrupador varchar(50),
	                  observaciones varchar(100),
	                  saldoAgrupador decimal(18,6),
	                  fechaVencimiento smalldatetime NULL,
					          diferencia  decimal(18,6)
                  );

                  create TABLE #tablaFinal (
	                  id int identity,
	                  empNombre varchar(200),
	                  sucNombre varchar(200),
	                  emision smalldatetime,
	                  clienteClave int,
	                  clienteNombre varchar(200),	
	                  serieFolio varchar(30),
	                  serieFolioAfecta varchar(30),
	                  importeCargo decimal(18,6),
	                  saldo decimal(18,6),
	                  observaciones varchar(100),
	                  fechaCancelacion smalldatetime NULL,	
	                  agrupador varchar(50),	
	                  saldoAgrupador decimal(18,6),
	                  conceptoClave int,
	                  conceptoNombre varchar(100),
	                  fechaVencimiento smalldatetime NULL,
	                  diasVencidos int,
	                  atrasado bit,
					          diferencia  decimal(18,6)
                  );

                  INSERT INTO #tabla
                  select 
                  emp.nombre, 
                  suc.nombre, 
                  cxc.fecha,
                  cli.clave,
                  cli.nombre, 
                  det.docuSerie,
                  det.docuNumero,
                  isnull(det.docuSerie,'') + cast(isnull(det.docuNumero,0) as varchar),
                  det.docuAfectaSerie,
                  det.docuAfectaNumero,
                  isnull(det.docuAfectaSerie,'') + cast(isnull(det.docuAfectaNumero,0) as varchar),
                  tipo.clave, 
                  concepto.nombreCorto,
                  isnull(det.importeCargo,0),
                  isnull(det.importeAbono,0),
                  det.fechaCancelacion,
                  0,
                  '',
                  '',
                  0,
                  det.fechaVencimiento,
                  isnull(det.diferencia,0)
                  from tblMovimientosCXCDetalle det
                  inner join tblMovimientosCXC cxc on cxc.id = det.idMovimientoCXC
                  inner join tblCuentasDeCuentasPorCobrar cuenta on cuenta.id = det.idcxc
                  inner join tblEmpresas emp on emp.id = cxc.idEmpresa
                  inner join tblSucursales suc on suc.id = cxc.idSucursal
                  inner join tblClientes cli on cli.id = det.idCliente
                  left join tblGrupos grupo on grupo.id = cli.idGrupo
                  left join tblDocumentosVentasEmitidos doc on doc.id = det.idVenta
                  left join tblUsuarios vendedor on vendedor.id = doc.idVendedor
                  inner join tblConceptosCargosAbonosCuentasPorCobrar concepto on concepto.id = det.idConceptoCargoAbonoCXC
                  inner join tblTiposConceptosCargosAbonosCuentasPorCobrar tipo on tipo.id = concepto.idTipo
                  {0}
                  update #tabla
                  set agrupador = serieFolio where conceptoClave <=100

                  update #tabla
                  set agrupador = serieFolioAfecta where conceptoClave > 100
                  
                  update #tabla
                  set conceptoNombre = 'Cancelación: ' + conceptoNombre where conceptoClave = 140 and importeAbono<0
                  
                  update #tabla
                  set importeCargo = (importeAbono + diferencia) * -1, importeAbono = 0 where conceptoClave > 100

                  update #tabla
                  set serieFolio = '' where serieFolio = '0'

                  update #tabla
                  set serieFolioAfecta = '' where serieFolioAfecta = '0'

                  update #tabla
                  set observaciones = conceptoNombre

                  update #tabla
                  set observaciones = conceptoNombre +' [' + serieFolio + ']' where conceptoClave = 140 and isnull(serieFolioAfecta ,'') = ''

					        update #tabla
                  set observaciones = conceptoNombre + ' ' + serieFolio + ' => ' + serieFolioAfecta where conceptoClave = 140 and isnull(serieFolioAfecta ,'') != ''
                  update #tabla set saldo = importeCargo where serieFolioAfecta = '' and conceptoClave < 100 and importeCargo >= 0

                  update t
	                  set t.saldoAgrupador = (select MAX(importeCargo) from #tabla t2 where t2.agrupador = t.agrupador and t2.conceptoClave < 100)
                  from #tabla t

                  update #tabla 
                  set saldoAgrupador = 0 where saldoAgrupador is null

                  update #tabla
                  set fechaCancelacion = null  where conceptoClave < 100 and importeCargo = saldo

                  update #tabla
                  set observaciones = 'Cancelación: '+ conceptoNombre + ' ' + serieFolio + ' ' + CONVERT(varchar, emision,111)
                  where fechaCancelacion is not null

                  INSERT INTO #tablafinal
                  select
	                  empNombre,
	                  sucNombre,
	                  emision,
	                  clienteClave,
	                  clienteNombre,
	                  serieFolio, 
	                  serieFolioAfecta,
	                  importeCargo,
	                  saldo,
	                  observaciones,
	                  fechaCancelacion,
	                  agrupador,
	                  saldoAgrupador, 
	                  conceptoClave,
	                  conceptoNombre,
	                  fechaVencimiento,
	                  0,0,0
                   from #tabla
 
                  order by {1} clienteNombre, agrupador,emision, importeCargo desc

                  update t
                   set t.saldo = (select SUM(tt.importecargo) from #tablafinal tt where tt.id <= t.id and tt.agrupador = t.agrupador and tt.fechaCancelacion is null)     
                   from #tablafinal t where serieFolioAfecta != ''

                   update t
                    set t.diasVencidos = DATEDIFF(D, t.emision, (select top 1 emision from #tablafinal where serieFolioAfecta = '' and agrupador = t.agrupador  ) ) +1
                   from #tablafinal t where conceptoClave > 100 and conceptoClave != 140

                  update #tablafinal set diasVencidos = 0 where diasVencidos > 0

                  update t
                  set t.atrasado = 1
                  from #tablafinal t where serieFolioAfecta = '' and t.importeCargo - (select SUM(importeCargo * -1) from #tablafinal where serieFolioAfecta = t.serieFolio) >0 and t.fechaVencimiento < GETDATE()

                  select 
	                  isnull(empNombre,''),
	                  isnull(sucNombre,''),
	                  emision,
	                  fechaVencimiento,
	                  isnull(clienteClave,0),
	                  isnull(clienteNombre,''),
	                  isnull(serieFolio,''),
	                  isnull(serieFolioAfecta,0),
	                  isnull(importeCargo,0),
	                  isnull(saldo,0),
	                  isnull(diasVencidos,0),
	                  isnull(atrasado,0),
	                  fechaCancelacion,
	                  isnull(observaciones,''),
	                  isnull(agrupador,''), 
	                  isnull(conceptoClave,0),
	                  isnull(conceptoNombre,'')
                  from #tablafinal", where, agrupar ? " empNombre, sucNombre," : "");

            

            // The rows are read by position, in the order of the final select. The unboxing casts
            // need int keys, decimal amounts, a bit flag and a non-null emission date, or they
            // throw.
            DataTable dt = ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, cadenaSQL);

            foreach (DataRow dr in dt.Rows)
            {
                lista.Add(new HistoricoPago
                    {
                        EmpresaNombre = dr[0].ToString(),
                        SucursalNombre =dr[1].ToString(),
                        Emision = (DateTime)dr[2],
                        Vencimiento = dr[3] != System.DBNull.Value ? (DateTime?)dr[3] : null,
                        ClienteClave = (int)dr[4],
                        NombreCliente = dr[5].ToString(),
                        SerieFolio = dr[6].ToString(),
                        SerieFolioAfecta = dr[7].ToString(),
                        ImporteMovimiento = (decimal)dr[8],
                        Saldo = (decimal)dr[9],
                        DiasVencidos = (decimal)((dr[10]) == System.DBNull.Value ? 0 : (int)dr[10]),
                        Atrasado = (bool)dr[11],
                        Cancelacion = dr[12] != System.DBNull.Value? (DateTime?)dr[12] : null,
                        Observaciones = dr[13].ToString(),
                        Agrupador =  dr[14].ToString(),
                        ClaveConcepto = (int)dr[15],
                        NombreConcepto = dr[16].ToString()
                       
                        

                    });
            }

            return lista;

        }

        /// <summary>
        /// Looks up a document by serie and folio and returns an object[] with client id, movement
        /// date, cancellation date, ImportePagar and a fifth slot, or null when nothing matches.
        /// When idEmp is 0, the company and branch filters are left out. Rows with a negative
        /// ImportePagar never match.
        /// </summary>
        public object[] BuscarDatosFacturaChequePagare(int idEmp, int idSuc, string serie, long folio)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosMovimientoCXC ServiciosMovimientoCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");


            object[] datos = null;



            if (string.IsNullOrEmpty(serie))
            {
                // With an empty serie, the match is on a null DocuSerie. The amount stays
                // unrounded, and the fifth slot keeps the literal 0 from the query.
                datos = (object[])_DAO.FindObjectByQuery(string.Format(@"select md.Cliente.Id,md.MovimientoCXC.Fecha, md.FechaCancelacion, md.ImportePagar,0 from MovimientoCXCDetalle md where " + (idEmp == 0 ? "" : "md.MovimientoCXC.Empresa.Id = {0} and md.MovimientoCXC.Sucursal.Id = {1} and ") + @" md.DocuSerie is null and md.DocuNumero = {2} and md.ImportePagar>=0 order by md.DocuNumero", idEmp, idSuc, folio), new string[0], new object[0]);
            }
            else
            {
                // Single quotes in serie are doubled before the serie goes into the quoted
                // literal, so a serie containing ' is matched as text.
                System.Collections.ArrayList listaDatos = (System.Collections.ArrayList)_DAO.FindObjectsByQuery(string.Format(@"select md.Cliente.Id,md.MovimientoCXC.Fecha, md.FechaCancelacion, md.ImportePagar,0 from MovimientoCXCDetalle md where " + (idEmp == 0 ? "" : "md.MovimientoCXC.Empresa.Id = {0} and md.MovimientoCXC.Sucursal.Id = {1} and ") + @" md.DocuSerie = '{2}' and md.DocuNumero = {3} and md.ImportePagar>=0 order by md.DocuSerie,md.DocuNumero", idEmp, idSuc, serie.Replace("'", "''"), folio), 1);

                if (listaDatos != null)
                {
                    if (listaDatos.Count > 0)
                    {
                        datos = (object[])listaDatos[0];


                        // The amount is rounded to 2 decimals. The fifth slot is then replaced
                        // with the balance returned by ObtenerSaldoPorComprobante, called through
                        // the container-resolved service with zeros and false for its remaining
                        // arguments.
                        datos[3] = Math.Round((decimal)datos[3], 2);

                        datos[4] = ServiciosMovimientoCXC.ObtenerSaldoPorComprobante(idEmp, idSuc, serie, folio, 0, 0, false);

                    }
                }


            }




            return datos;

        }


        /// <summary>
        /// Returns charges minus abonos over non-cancelled detail rows for one account and client.
        /// For example, charges of 1,500 and abonos of 400 give 1,100. With no rows, the isnull
        /// returns 0. The command runs on the connection of the caller's transaction, so sqlTrans
        /// must be non-null and open, and the sum includes that transaction's uncommitted rows.
        /// </summary>
        public decimal ObtenerSaldoPorCuenta(int idCuenta, int idEmpresa, int idSucursal, int idCliente, string cadenaConexion, SqlTransaction sqlTrans)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");


            SqlCommand sqlComando = sqlTrans.Connection.CreateCommand();

            sqlComando.Transaction = sqlTrans;

            string campoWhere = string.Format("select isnull(sum(isnull(importeCargo,0)) -  sum(isnull(importeAbono,0)),0) from tblmovimientoscxcdetalle det with(nolock) inner join  tblMovimientosCXC mov with(nolock) on  mov.id = det.idMovimientoCXC where det.fechacancelacion is null and det.idcxc = {0} and det.idCliente = {1}",idCuenta,idCliente);

            // Company and branch filters are added only for positive ids, so 0 or a negative id
            // means all companies or all branches.
            if (idEmpresa > 0)
            {
                campoWhere += " and mov.idEmpresa = " + idEmpresa;
            }

            if (idSucursal > 0)
            {
                campoWhere += " and mov.idsucursal = " + idSucursal;
            }

            sqlComando.CommandText = campoWhere;

            return (decimal)sqlComando.ExecuteScalar();
        }


        /// <summary>
        /// Copies idEmpresa and idSucursal from each parent movement onto detail rows whose
        /// idEmpresa is null or 0. The update runs in the current NHibernate transaction. A detail
        /// row already holding a company id is not touched, even when its branch is empty.
        /// </summary>
        public void ActualizarIds()
        {

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Any exception from the update is caught and discarded, so callers get no signal when
            // the backfill fails.
            try 
	        {	        
		        ServiciosBaseDatos.ExecuteNonQuery(@"
                                    update det
                                    set det.idempresa = cxc.idEmpresa, det.idsucursal = cxc.idSucursal
                                    from tblMovimientosCXCDetalle det with(rowlock)
                                  inner join tblMovimientosCXC cxc with(rowlock) on cxc.id = det.idMovimientoCXC
                                  where det.idEmpresa is null or det.idEmpresa = 0", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

	        }
	        catch 
	        {		

	        }



        }

        
        
        
    }
}
