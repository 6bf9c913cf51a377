/*
 * Builds the bank reconciliation summary report and keeps reconciliation indications. Basic save,
 * find, update and delete calls go to the DAO given to the constructor. The SaveSL and UpdateSL
 * variants first stamp the session user and a timestamp. ObtenerIndicadores runs a SQL script for
 * the session user and maps its first row, or returns current-month defaults.
 * ObtenerResumenConciliacion takes the BancariaDeudora flag from those indicators and opening and
 * closing balances from the balances service. It then queries pending bank movements up to the end
 * date, sorts them into four lists and leaves everything in the HTTP session for a later printing
 * step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System.Text;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Models {
    /// <summary>
    /// Handles reconciliation indications keyed by int; the same DAO is handed to the
    /// ServiciosBarraBotones base and kept in _DAO for the direct calls below.
    /// </summary>
    public class ServiciosIndicacionConciliacion : ServiciosBarraBotones<IndicacionConciliacion, int>, IServiciosIndicacionConciliacion, IGenericServices<IndicacionConciliacion, int> {
        /// <summary>
        /// Same instance the base class receives; every persistence call in this class goes through
        /// it.
        /// </summary>
        private IIndicacionConciliacionDAO _DAO;
        /// <summary>
        /// Each method reads idUsuario and currentDataBase from this session wrapper when it runs,
        /// so results depend on the current web session.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosIndicacionConciliacion( IIndicacionConciliacionDAO dao ) : base(dao) {
            _DAO = dao;
        }

        /// <summary>
        /// Returns nothing: it fills parametrosSL and writes its output to the session keys
        /// ImpresionObjetos, ImpresionListObject and ImpresionParametros. FechaInicio and FechaFin
        /// must have values, because .Value on an empty nullable throws InvalidOperationException.
        /// Both services are looked up by name in the Spring context on every call.
        /// </summary>
        public void ObtenerResumenConciliacion( rptResumenConciliacionUI parametrosSL ) {
            // variables
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBDUtil = (IServiciosBaseDatos)((IObjectFactory)contexto).GetObject("ServiciosBaseDatos");
            IServiciosConciliacionSaldos ServiciosConciliacionSaldos = (IServiciosConciliacionSaldos)((IObjectFactory)contexto).GetObject("ServiciosConciliacionSaldos");
            // Only BancariaDeudora is used from the indicators; it is copied into parametrosSL so
            // it is carried in the serialized report selection.
            IndicacionConciliacion indicadores = ObtenerIndicadores( parametrosSL.EmpresaId , parametrosSL.SucursalId , Convert.ToInt32(sm.idUsuario));
            parametrosSL.BancariaDeudora = indicadores.BancariaDeudora;
            DataTable dtTable;
            // Transaction for the session's current database; every query in this method runs
            // inside it through ServiciosBDUtil.
            SqlTransaction myTran = NHibernateHelper.Instance.GetCurrentTransaction( sm.currentDataBase.ToString() );
            String sentenciaSQL = String.Empty;
            StringBuilder cadena = new StringBuilder();
            IList<object> listObjetos = new List<object>();
            IList<object> listError = new List<object>();
            List<ConciliacionBancaria> detallesRetiros = new List<ConciliacionBancaria>();
            List<ConciliacionBancaria> detallesDepositos = new List<ConciliacionBancaria>();
            List<ConciliacionBancaria> detallesCargos = new List<ConciliacionBancaria>();
            List<ConciliacionBancaria> detallesAbonos = new List<ConciliacionBancaria>();

            // codigo

            ConciliacionSaldos SaldosAnteriores = new ConciliacionSaldos() { 
                                                    Empresa = new EmpresaDTO() { Id = parametrosSL.EmpresaId } ,
                                                    Sucursal = new SucursalDTO() { Id = parametrosSL.SucursalId}, 
                                                    CT = new CuentaTesoreriaNivel() { Id = parametrosSL.CuentaTesoreriaId}, 
                                                    Serie = new IndicacionConciliacionSerie() { Id = parametrosSL.SerieId}, 
                                                    FechaInicio = parametrosSL.FechaInicio.Value, 
                                                    FechaFin =  parametrosSL.FechaFin.Value,
                                                    Tipo = 1
                                                };
            // The two BuscarSaldos calls differ only in Tipo (1 here, 2 below); each variable is
            // replaced by the object the service returns. The rows below take their SaldoAnterior
            // from whichever one matches their own Tipo.
            SaldosAnteriores = ServiciosConciliacionSaldos.BuscarSaldos( SaldosAnteriores );

            ConciliacionSaldos SaldosActuales = new ConciliacionSaldos() { 
                                                    Empresa = new EmpresaDTO() { Id = parametrosSL.EmpresaId } ,
                                                    Sucursal = new SucursalDTO() { Id = parametrosSL.SucursalId}, 
                                                    CT = new CuentaTesoreriaNivel() { Id = parametrosSL.CuentaTesoreriaId}, 
                                                    Serie = new IndicacionConciliacionSerie() { Id = parametrosSL.SerieId}, 
                                                    FechaInicio = parametrosSL.FechaInicio.Value, 
                                                    FechaFin =  parametrosSL.FechaFin.Value,
                                                    Tipo = 2
                                                };
            SaldosActuales =  ServiciosConciliacionSaldos.BuscarSaldos( SaldosActuales );

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = parametrosSL.Titulo;
            parametros.TipoReporte = "true";
            parametros.Entidad = "ResumenConciliacion";
            parametros.Hql = "";
            parametros.OcultarEncabezados = false;
            parametros.IsTotalesDetalles = parametrosSL.Rango;
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Rango = "";
            
            // Worked example: SaldoAnterior 1000, Abonos 300, Cargos 200 gives 1000 + 300 - 200 =
            // 1100; when the bank account is flagged as debtor, the signs swap and it gives 1000 +
            // 200 - 300 = 900.
            parametrosSL.SaldoActualEllos = SaldosActuales.SaldoAnterior + SaldosActuales.Abonos - SaldosActuales.Cargos;
            if (indicadores.BancariaDeudora) {
                parametrosSL.SaldoActualEllos = SaldosActuales.SaldoAnterior + SaldosActuales.Cargos - SaldosActuales.Abonos;
            }
            
            // Must stay after SaldoActualEllos and BancariaDeudora are set, since the JSON
            // snapshot of parametrosSL is taken here and later changes to it are not reflected in
            // parametros.
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(parametrosSL, "");


             // Selects movements of the given series, company and treasury account dated on or
             // before FechaFin that were either never reconciled or reconciled after FechaFin.
             // Dates are compared as yyyyMMdd strings, so time of day is ignored and fixed-width
             // text order matches date order. The mapping below reads columns by position (0 cb.id
             // through 27 sucursalOrigen), so inserting or removing a select column shifts every
             // later dr[n]. The isnull calls default conciliado and automatica to 0 and
             // sucursalOrigen to the branch clave.
             sentenciaSQL = " select " +
                      " cb.id, " +
                      " e.id, " +
                      " e.clave, " +
                      " e.nombre, " +
                      " s.id, " +
                      " s.clave, " +
                      " s.nombre, " +
                      " cb.fecha, " +
                      " cb.referencia, " +
                      " cb.saldoAnterior, " +
                      " cb.cargo, " +
                      " cb.abono, " +
                      " isnull(cb.conciliado,0), " +
                      " cb.movimientoTesDetalle, " +
                      " cb.tipo,  " +
                      " cb.idCT, " +
                      " cb.numeroCheque, " +
                      " cb.concepto, " +
                      " numRef,tipo,orden,poliza " +
                      " ,se.Id " +
                      " ,se.Clave " +
                      " ,se.Nombre " +
                      " ,isnull(cb.automatica,0) " +
                      " ,cb.fechaConciliado " +
                      " ,isnull(cb.sucursalOrigen,s.clave) " +
                      "from " +
                      "tblConciliacionesBancarias as cb " +
                      "inner join tblIndicacionConciliacionSeries se on se.id = cb.idSerie " +
                      "left join tblMovimientosTesoreria as mt on mt.id = cb.movimientoTesDetalle " +
                      "left join tblEmpresas as e on cb.idEmpresa = e.id " +
                      "left join tblSucursales as s on s.id = cb.idSucursal " +
                      "left join tblNiveles as n on n.id = cb.idct " +
                      "where cb.idSerie = " + parametrosSL.SerieId +
                      " and cb.idEmpresa = "+ parametrosSL.EmpresaId +
                      " and cb.idCT = "+ parametrosSL.CuentaTesoreriaId +
                      " and  convert(varchar,cb.fecha,112) <= '" + parametrosSL.FechaFin.Value.ToString("yyyyMMdd") + "' " +
                      " and ( " +
                      "   conciliado = 0  " +
                      "   or (conciliado = 1 and convert(varchar,cb.fechaConciliado,112) > '" + parametrosSL.FechaFin.Value.ToString("yyyyMMdd") + "' ) " +
                      " ) " +
                      "order by cb.fecha ";

             // The period bounds are kept as yyyyMMdd integers so that plain integer comparison
             // orders dates: a later day always formats to a larger eight-digit number.
             int fi, fc;

             fi = Convert.ToInt32( parametrosSL.FechaInicio.Value.ToString("yyyyMMdd") );
             fc = Convert.ToInt32(parametrosSL.FechaFin.Value.ToString("yyyyMMdd") );

            dtTable = ServiciosBDUtil.ObtenerDataTable( myTran, sentenciaSQL );

            // With zero rows the four lists stay empty, but they are still stored in the session
            // below.
            if (dtTable.Rows.Count > 0) { 
                foreach (DataRow dr in dtTable.Rows) {
                    ConciliacionBancaria rptConciliacion = new ConciliacionBancaria();
                    // The id goes through Int32.Parse before widening to long, so the value must
                    // fit in Int32.
                    rptConciliacion.Id = (long) System.Int32.Parse(dr[0].ToString());
                    rptConciliacion.EmpresaId = System.Convert.ToInt32(dr[1]);
                    rptConciliacion.EmpresaClave = System.Convert.ToInt32(dr[2]);
                    rptConciliacion.EmpresaNombre = dr[3].ToString();
                    rptConciliacion.Empresa = new EmpresaDTO() { Id = System.Convert.ToInt32(dr[1]) , Clave = System.Convert.ToInt32(dr[2]), Nombre = dr[3].ToString() };
                    rptConciliacion.SucursalId = System.Convert.ToInt32(dr[4]);
                    rptConciliacion.SucursalClave = System.Convert.ToInt32(dr[5]);
                    rptConciliacion.SucursalNombre = dr[6].ToString();
                    rptConciliacion.Sucursal = new SucursalDTO() { Id = System.Convert.ToInt32(dr[4]), Clave = System.Convert.ToInt32(dr[5]), Nombre = dr[6].ToString() };
                    rptConciliacion.Serie = new IndicacionConciliacionSerie() { Id = Convert.ToInt32( dr[22] ) , Clave = Convert.ToInt32( dr[23] ) , Nombre = dr[24].ToString() };
                    rptConciliacion.SerieId = rptConciliacion.Serie.Id;
                    rptConciliacion.SerieClave = rptConciliacion.Serie.Clave;
                    rptConciliacion.SerieNombre = rptConciliacion.Serie.Nombre;
                    rptConciliacion.Fecha = new DateTime?(DateTime.Parse(dr[7].ToString()));
                    rptConciliacion.Referencia = dr[8].ToString();
                    // fechaConciliado is the only date here that may be null; FechaConciliacion
                    // stays unset in that case.
                    if (dr[26].GetType() != typeof(DBNull)) {
                        rptConciliacion.FechaConciliacion = new DateTime?(Convert.ToDateTime(dr[26]));
                    }

                    // A null cargo or abono turns into an empty string through ToString, so the
                    // amount keeps its default instead of reaching Decimal.Parse.
                    if (!String.IsNullOrEmpty(dr[10].ToString())) rptConciliacion.Cargo = Decimal.Parse(dr[10].ToString());
                    if (!String.IsNullOrEmpty(dr[11].ToString())) rptConciliacion.Abono = Decimal.Parse(dr[11].ToString());

                    rptConciliacion.Conciliado = Convert.ToBoolean(dr[12]);


                    // Conciliado stays true only if the reconciliation date falls in the closed
                    // range fi to fc. A row the query admitted because it was reconciled after
                    // FechaFin has fec greater than fc and is shown as not reconciled for this
                    // period.
                    if (rptConciliacion.Conciliado && rptConciliacion.FechaConciliacion.HasValue) {
                        int fec = Convert.ToInt32(rptConciliacion.FechaConciliacion.Value.ToString("yyyyMMdd"));
                        rptConciliacion.Conciliado = (!(fec < fi) && !(fec > fc));
                    }

                    


                    // The same empty-string check guards each optional numeric column; a null
                    // leaves the property at its default.
                    if (!String.IsNullOrEmpty(dr[15].ToString()))
                        rptConciliacion.Ct = new CuentaTesoreriaNivel() { Id = Int32.Parse(dr[15].ToString()) };
                    if (!String.IsNullOrEmpty(dr[16].ToString())) {
                        rptConciliacion.NumeroCheque = Int32.Parse(dr[16].ToString());
                    }
                    rptConciliacion.Concepto = dr[17].ToString();
                    if (!String.IsNullOrEmpty(dr[18].ToString()))
                        rptConciliacion.NumRef = Int32.Parse(dr[18].ToString());

                    if (!String.IsNullOrEmpty(dr[19].ToString()))
                        rptConciliacion.Tipo = Int32.Parse(dr[19].ToString());


                    // Movements of Tipo 1 carry the Tipo 1 opening balance, and all others carry
                    // the Tipo 2 balance, matching the two BuscarSaldos calls above.
                    rptConciliacion.SaldoAnterior = rptConciliacion.Tipo == 1 ? SaldosAnteriores.SaldoAnterior : SaldosActuales.SaldoAnterior;

                    if (!String.IsNullOrEmpty(dr[20].ToString()))
                        rptConciliacion.Orden = Int32.Parse(dr[20].ToString());

                    if (!String.IsNullOrEmpty(dr[21].ToString()))
                        rptConciliacion.Poliza = dr[21].ToString();

                    rptConciliacion.Automatica = Convert.ToBoolean( dr[25] );

                    // This is either cb.sucursalOrigen or, when that is null, the branch clave, so
                    // the value is always present for Convert.ToInt32.
                    rptConciliacion.SucursalOrigen = Convert.ToInt32( dr[27] );

                    // Example: SucursalOrigen 3 turns concept "Pago" into "Pago suc: 3"; branch 1
                    // and lower leave the concept unchanged.
                    if (rptConciliacion.SucursalOrigen > 1) {
                        rptConciliacion.Concepto +=  String.Format(" suc: {0}", rptConciliacion.SucursalOrigen);
                    }
                     
                    

                    // Tipo 1 rows with a nonzero cargo are withdrawals, and the rest are deposits;
                    // any other Tipo splits into charges and credits the same way. A row whose
                    // cargo is zero, including one with both amounts zero, falls into the deposit
                    // or credit list.
                    if (rptConciliacion.Tipo == 1) {
                        
                        if (rptConciliacion.Cargo != 0) { 
                            detallesRetiros.Add(rptConciliacion); 
                        } else { 
                            detallesDepositos.Add(rptConciliacion); 
                        } 

                    } else { 
                        if (rptConciliacion.Cargo != 0) { 
                            detallesCargos.Add(rptConciliacion); 
                        } else { 
                            detallesAbonos.Add(rptConciliacion); 
                        }  
                    }
                }
            }


            // The order retiros, depositos, cargos, abonos is the order in which the stored list
            // is filled, so code reading ImpresionObjetos by position relies on it.
            listObjetos.Add(detallesRetiros);
            listObjetos.Add(detallesDepositos);
            listObjetos.Add(detallesCargos);
            listObjetos.Add(detallesAbonos);

            System.Web.HttpContext.Current.Session.Add("ImpresionObjetos", listObjetos);
            // ImpresionListObject holds a single list: the withdrawals, or the deposits when there
            // are no withdrawals.
            listError.Add((detallesRetiros.Count == 0 ? detallesDepositos : detallesRetiros));
            System.Web.HttpContext.Current.Session["ImpresionListObject"] = listError;
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = parametros;
        }

        /// <summary>
        /// Runs a top 1 query on tblIndicacionConciliacion and maps that row; with no rows it
        /// returns a fresh IndicacionConciliacion with default values. Because of top 1 the loop
        /// body runs at most once.
        /// </summary>
        public IndicacionConciliacion ObtenerIndicacionesConciliacion( int idEmpresa , int idSucursal ) {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBDUtil = (IServiciosBaseDatos)((IObjectFactory)contexto).GetObject("ServiciosBaseDatos");
            IndicacionConciliacion indicador = new IndicacionConciliacion();
            DataTable dtTable;
            SqlTransaction myTran = NHibernateHelper.Instance.GetCurrentTransaction( sm.currentDataBase.ToString() );
            String sentenciaSQL = String.Empty;
            StringBuilder cadena = new StringBuilder();
            // The column order here fixes the dr[n] indexes used below (17 idEmpresa, 18
            // idSucursal, 15 idCt, 16 bloquearCT).
            String condicion = String.Format( "select top 1 id,clave,fechaInicio,fechaFin,bancariaDeudora,clienteDeudora,proveedoresAcreedora,digitoDocumento ,serieArchivo ,enDolares, alta ,baja ,cambio,comentarios,codigoUsuario,idCt ,ISNULL(bloquearCT,0) ,idEmpresa,idSucursal ,ISNULL(noImportarReferencia,0) from tblIndicacionConciliacion " , idEmpresa , idSucursal);

            dtTable = ServiciosBDUtil.ObtenerDataTable( myTran, condicion  );

            if (dtTable.Rows.Count > 0) { 
                foreach (DataRow dr in dtTable.Rows) {
                    indicador.Id = Int32.Parse(dr[0].ToString());
                    indicador.Clave = Int32.Parse(dr[1].ToString());
                    indicador.FechaInicio =new DateTime?(DateTime.Parse(dr[2].ToString()));
                    indicador.FechaFin = new DateTime?(DateTime.Parse(dr[3].ToString()));                    
                    // bit columns render as "True" or "False" through ToString, which bool.Parse
                    // accepts; a null in these columns would not parse.
                    indicador.BancariaDeudora= bool.Parse(dr[4].ToString());
                    indicador.ClienteDeudora = bool.Parse(dr[5].ToString());
                    indicador.ProveedoresAcreedora = bool.Parse(dr[6].ToString());
                    indicador.DigitoDocumento = System.Int32.Parse(dr[7].ToString());
                    indicador.SerieArchivo = dr[8].ToString();
                    indicador.EnDolares = bool.Parse(dr[9].ToString());
                    indicador.InformacionGenerica = new InformacionGenerica();
                    indicador.Empresa = new EmpresaDTO() { Id = Convert.ToInt32( dr[17]) } ;
                    indicador.Sucursal = new SucursalDTO() { Id = Convert.ToInt32(dr[18]) };

                    // A null audit date renders as an empty string, so Alta, Baja or Cambio stay
                    // null instead of failing in DateTime.Parse.
                    if (!String.IsNullOrEmpty(dr[10].ToString()))
                        indicador.InformacionGenerica.Alta = new DateTime?(DateTime.Parse(dr[10].ToString()));
                    if (!String.IsNullOrEmpty(dr[11].ToString()))
                        indicador.InformacionGenerica.Baja = new DateTime?(DateTime.Parse(dr[11].ToString()));
                    if (!String.IsNullOrEmpty(dr[12].ToString()))
                        indicador.InformacionGenerica.Cambio = new DateTime?(DateTime.Parse(dr[12].ToString()));
                    indicador.InformacionGenerica.Comentario = dr[13].ToString();

                    if (!String.IsNullOrEmpty(dr[15].ToString())) indicador.Ct = new CuentaTesoreriaNivel() { Id = Int32.Parse(dr[15].ToString()) }; 

                    // ISNULL in the query guarantees a 0 or 1 here, so Convert.ToBoolean never
                    // sees DBNull.
                    indicador.BloquearCT = Convert.ToBoolean(dr[16]);    
                }
            }

            return indicador;
        }


        /// <summary>
        /// Returns the indication for the given user. The defaults are id 0, clave 1 and the
        /// current calendar month from day 1 to DaysInMonth (28 to 31 days). They hold only when
        /// the script yields no rows; otherwise the first row replaces them completely.
        /// </summary>
        public IndicacionConciliacion ObtenerIndicadores( int idEmpresa , int idSucursal , int idUsuario ) {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBDUtil = (IServiciosBaseDatos)((IObjectFactory)contexto).GetObject("ServiciosBaseDatos");
            SqlTransaction myTran = NHibernateHelper.Instance.GetCurrentTransaction( sm.currentDataBase.ToString() );
            DateTime ahora = DateTime.Now;
            IndicacionConciliacion lIndicacionResultado = new IndicacionConciliacion()
            {
                Id = 0,
                Empresa = new EmpresaDTO() { Id = idEmpresa },
                Sucursal = new SucursalDTO() { Id = idSucursal },
                FechaInicio = new DateTime?(new DateTime(ahora.Year, ahora.Month, 1)),
                FechaFin = new DateTime?(new DateTime(ahora.Year, ahora.Month, DateTime.DaysInMonth(ahora.Year, ahora.Month))),
                Clave = 1,
                InformacionGenerica = new InformacionGenerica() { CodigoPersona = new UsuarioDTO() { Id = idUsuario } }
             };

            // The script is read from Scripts/Tesoreria/ObtenerIndicadores.sql under the
            // application base directory on every call.
            string nombreArchivo = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "Tesoreria", "ObtenerIndicadores.sql");
            string contenidoArchivo = Tools.LeerArchivo(nombreArchivo);
            // The user id is inserted by plain text replacement of @@IdUsuario, so the script must
            // contain that exact token for the filter to apply.
            contenidoArchivo = contenidoArchivo.Replace( "@@IdUsuario" , idUsuario.ToString() );

            DataTable table = ServiciosBDUtil.ObtenerDataTable( myTran, contenidoArchivo );
            



            // Column positions come from the script: 0 to 14 identity, company, branch and
            // account; 16 to 23 flags; 24 to 30 audit data and user; 31 to 33 series; 34
            // NoImportarReferencia; 35 account code.
            foreach (DataRow dr in table.Rows) {
                IndicacionConciliacion lIndicacion = new IndicacionConciliacion();
                lIndicacion.Id = Convert.ToInt32(dr[0]);
                lIndicacion.Clave = Convert.ToInt32(dr[1]);
                lIndicacion.FechaInicio = new DateTime?(Convert.ToDateTime(dr[2]));
                lIndicacion.FechaFin = new DateTime?(Convert.ToDateTime(dr[3]));
                lIndicacion.Empresa = new EmpresaDTO() { Id = Convert.ToInt32(dr[4]), Clave = Convert.ToInt32(dr[5]), Nombre = dr[6].ToString() };
                lIndicacion.Sucursal = new SucursalDTO() { Id = Convert.ToInt32(dr[7]), Clave = Convert.ToInt32(dr[8]), Nombre = dr[9].ToString() };
                lIndicacion.Ct = new CuentaTesoreriaNivel() { Id = Convert.ToInt32(dr[10]), Clave = Convert.ToInt32(dr[11]), Nombre = dr[12].ToString(), LineaImpresion = dr[13].ToString(), NumeroNivel = Convert.ToInt32(dr[14]) , CodigoContable = dr[35].ToString() };
                lIndicacion.Serie = new IndicacionConciliacionSerie() {Id = Convert.ToInt32(dr[31]) , Clave= Convert.ToInt32(dr[32]) , Nombre = dr[33].ToString() };
                lIndicacion.BancariaDeudora = Convert.ToBoolean(dr[16]);
                lIndicacion.ClienteDeudora = Convert.ToBoolean(dr[17]);
                lIndicacion.ProveedoresAcreedora = Convert.ToBoolean(dr[18]);
                lIndicacion.DigitoDocumento = Convert.ToInt32(dr[19]);
                lIndicacion.SerieArchivo = dr[20].ToString();
                lIndicacion.EnDolares = Convert.ToBoolean(dr[21]);
                lIndicacion.BloquearCT = Convert.ToBoolean(dr[22]);
                lIndicacion.LineaImpresion = Convert.ToBoolean(dr[23]);
                lIndicacion.InformacionGenerica = new InformacionGenerica() { Alta = new DateTime?(Convert.ToDateTime(dr[24])), Comentario = dr[27].ToString(), CodigoPersona = new UsuarioDTO() { Id = Convert.ToInt32(dr[28]), Clave = Convert.ToInt32(dr[29]), Nombre = dr[30].ToString() } };
                lIndicacion.NoImportarReferencia = Convert.ToBoolean(dr[34]);
                // The defaults are replaced wholesale, so Empresa, Sucursal and dates come from
                // the row and not from the method arguments.
                lIndicacionResultado = lIndicacion;
                // Baja and Cambio may be null in the result, so they are set only when present;
                // the other mapped columns go straight through Convert and must be non-null.
                if (dr[25].GetType() != typeof(DBNull)) {
                    lIndicacionResultado.InformacionGenerica.Baja = new DateTime?(Convert.ToDateTime(dr[25]));
                }
                if (dr[26].GetType() != typeof(DBNull)) {
                    lIndicacionResultado.InformacionGenerica.Cambio = new DateTime?(Convert.ToDateTime(dr[26]));
                }
                // A parent account is attached only for a positive id in column 15; zero leaves
                // Ct.Padre unset.
                if (Convert.ToInt32(dr[15]) > 0) {
                    lIndicacionResultado.Ct.Padre = new CuentaTesoreriaNivel() { Id = Convert.ToInt32(dr[15]) };
                }
                // Only the first row is used; any further rows from the script are ignored.
                break;
            }

            return lIndicacionResultado;
        }

        /// <summary>
        /// Saves as given, with no audit stamping; SaveSL is the variant that fills user and
        /// creation time.
        /// </summary>
        public IndicacionConciliacion Save( IndicacionConciliacion entity ) {
            return _DAO.Save(entity);
        }

        
        /// <summary>
        /// Creates InformacionGenerica and CodigoPersona when missing, then stamps the session user
        /// and the current time as Alta before saving. Int32.Parse throws if idUsuario is not
        /// numeric, and nothing is saved in that case.
        /// </summary>
        public IndicacionConciliacion SaveSL( IndicacionConciliacion entity ) {
            if (entity.InformacionGenerica == null) {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            if (entity.InformacionGenerica.CodigoPersona == null) {
                entity.InformacionGenerica.CodigoPersona = new UsuarioDTO();
            }

            entity.InformacionGenerica.CodigoPersona.Id = Int32.Parse( sm.idUsuario );
            entity.InformacionGenerica.Alta = new DateTime?(DateTime.Now);
            return _DAO.Save( entity );
        }

        public IndicacionConciliacion FindById( Int32 id ) {
            return _DAO.FindById(id);
        }

        public IList<IndicacionConciliacion> FindAll() {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates as given; UpdateSL adds the audit stamping.
        /// </summary>
        public IndicacionConciliacion Update( IndicacionConciliacion entity ) {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Alta is set only when InformacionGenerica was missing, so an existing creation time is
        /// kept. Cambio and the session user are overwritten on every call before the DAO update.
        /// </summary>
        public IndicacionConciliacion UpdateSL( IndicacionConciliacion entity ) {
            if (entity.InformacionGenerica == null) {
                entity.InformacionGenerica = new InformacionGenerica();
                entity.InformacionGenerica.Alta = new DateTime?(DateTime.Now);
            }

            if (entity.InformacionGenerica.CodigoPersona == null) {
                entity.InformacionGenerica.CodigoPersona = new UsuarioDTO();
            }

            entity.InformacionGenerica.Cambio = DateTime.Now;
            entity.InformacionGenerica.CodigoPersona.Id = Int32.Parse( sm.idUsuario );

            return _DAO.Update( entity );
        }

        /// <summary>
        /// Removal is delegated to the DAO's MakeTransient.
        /// </summary>
        public void Delete( IndicacionConciliacion entity ) {
            _DAO.MakeTransient(entity);
        }
    }
}
