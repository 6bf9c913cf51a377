/*
 * Runs a global physical-inventory pass for one company, branch and inventory account over a date
 * range, in one of two modes chosen by esGeneracionDiferencias. In generation mode it deletes
 * earlier automatic global movements that were never applied, then builds a new movement from the
 * pending source captures, and optionally a second movement that takes uncaptured articles with
 * stock to zero. In apply mode it runs the adjustments of those automatic movements and then marks
 * the source captures as applied. Every query and save runs on the transaction fetched at the
 * start, and EnviarMensajeCliente reports progress along the way. The method returns a message for
 * the user, or an error text when captured system stock does not agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using Spring.Context;
using Spring.Context.Support;

using VelleLio.Infraestructure.Core;
using VelleLio.Base.Data;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Services;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using VelleLio.Base;
using VelleLio.CFD;
using SuperADMINISTRADOR.Contabilidad;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisico :
        ServiciosBarraBotones<MovimientosInventarioFisico, long>, IServiciosMovimientosInventarioFisico
    {

        /// <summary>
        /// Returns a user-facing message in every path; it never signals failure by exception on
        /// purpose. The parameters idempresa, idSucursal and idCuentaInventario drive every query,
        /// while idUsuario is stamped on each generated detail. The movements written in generation
        /// mode carry EsAutomaticoGlobal = 1 and esParaAplicacionGlobal = 0, which are exactly the
        /// flags the delete query and the apply query look for, so the two modes are meant to be
        /// called one after the other.
        /// </summary>
        public string AplicacionGlobaldeCapturasdeInventarioFisico(DateTime fechaInicial, DateTime fechaFinal,
            int idempresa, int idSucursal, int idCuentaInventario, bool sololoCapturado
            , int idUsuario, Boolean esGeneracionDiferencias, string _categoriasAfiltrar)
        {

            // Services are resolved by name from the Spring context; a missing or differently
            // typed entry fails here with an exception.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)context["ServiciosBaseDatos"];
            IServiciosSucursal _ServicioSucursal = (IServiciosSucursal)context["ServiciosSucursal"];
            IServiciosEmpresa _ServicioEmpresa = (IServiciosEmpresa)context["ServiciosEmpresa"];
            IServiciosCuentaInventario _ServicioCuentaInventario = (IServiciosCuentaInventario)context["ServiciosCuentaInventario"];

            // Every later query and SaveSL call uses this transaction, looked up by
            // sm.currentDataBase, so deletes and inserts made in generation mode belong to the
            // same unit of work.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosArticuloServicio _ServiciosArticuloServicio = (IServiciosArticuloServicio)context["ServiciosArticuloServicio"];
            IServiciosBitacora _ServicioBitacora = (IServiciosBitacora)context["ServiciosBitacora"];

            // Default result, returned unchanged whenever no matching rows are found; its wording
            // depends on the mode.
            string _msg = "No hay registros " + (esGeneracionDiferencias ? "para generar Diferencias" : "de diferencias por Aplicar Ajustes") + " con los parametros indicados";
            // These values come from the web session, not from the parameters, so the setting read
            // below is looked up for the session's company and branch even when idempresa or
            // idSucursal differ.
            int _idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            int _idEmpresa = int.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString());
            int _idSucursal = int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString());
            bool calculoDeExistenciasCadaRegistro = false;
            // Optional setting; when it is present and parses as true, each captured article's
            // system stock is recalculated during generation instead of trusting the stored value,
            // and the stock-consistency check is skipped.
            object _DiversosInventariosCalcularExistenciasAlGenerarDiferenciasEnInventarioFisico = servicios.ObtenerDiversos(_idEmpresa, _idSucursal, "DiversosInventariosCalcularExistenciasAlGenerarDiferenciasEnInventarioFisico", sqlTran);
            if (_DiversosInventariosCalcularExistenciasAlGenerarDiferenciasEnInventarioFisico != null)
            {
                // Convert.ToBoolean on a string accepts only "True" or "False" in any letter case;
                // any other stored text throws FormatException.
                if (Convert.ToBoolean(_DiversosInventariosCalcularExistenciasAlGenerarDiferenciasEnInventarioFisico.ToString()))
                {
                    calculoDeExistenciasCadaRegistro = true;
                }
            }

            // Reads the DiversosInventarioAplicarSeleccionados setting for the requested company
            // and branch; it is only used in apply mode to force every detail line of the source
            // captures to be applied.
            string _rpt = "select top 1 valor " +
                            " FROM tblConfiguracionGlobal " +
                            " where idEmpresa = {0} and idSucursal = {1} and campo like (\'DiversosInventarioAplicarSeleccionados\')";
            _rpt = string.Format(_rpt, idempresa, idSucursal);
            bool aplicarSeleccionados = false;
            object _valorAplicarSeleccionados = servicios.ExecuteScalar(sqlTran, _rpt);
            // False when the setting row does not exist (ExecuteScalar returns null), so the
            // default is to keep each detail's own Aplicar flag.
            aplicarSeleccionados = _valorAplicarSeleccionados != null && Convert.ToBoolean(_valorAplicarSeleccionados.ToString());

            string _sql = string.Empty;
            DataTable tablaRes = new DataTable();
            // Keeps the calendar day of fechaInicial but takes the time from the current clock, so
            // generated movements and the log entry carry the time of the run; later date filters
            // only use the yyyyMMdd part.
            fechaInicial = Convert.ToDateTime(fechaInicial.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());

            int ordenPosicionDetalleIF = 0;
            int idConcepto_Inventario_Entradas = 0, idConcepto_Inventario_Salidas = 0;

            // The log entry is written here, before either mode does any work, so it is recorded
            // even when the run later returns an error message.
            if (tablaRes != null)
            {
                string _nombreEmpresa = "Empresa no Registrada", _nombreSucursal = "Sucursal no Registrada";
                int idclaveCuentaInventario = 0, idClaveEmpresa = 0, idClaveSucursal = 0;
                // Ids of zero or less skip the lookup and leave the clave at 0 and the name at its
                // "no Registrada" text in the log entry.
                if (idCuentaInventario > 0)
                {
                    idclaveCuentaInventario = _ServicioCuentaInventario.FindById(idCuentaInventario).Clave;
                }
                if (idempresa > 0)
                {
                    idClaveEmpresa = _ServicioEmpresa.FindById(idempresa).Clave;
                    _nombreEmpresa = _ServicioEmpresa.FindById(idempresa).Nombre;
                }
                if (idSucursal > 0)
                {
                    idClaveSucursal = _ServicioSucursal.FindById(idSucursal).Clave;
                    _nombreSucursal = _ServicioSucursal.FindById(idSucursal).Nombre;
                }
                string _refBitacora = string.Empty;
                if (esGeneracionDiferencias)
                {
                    // The log text records the parameters with claves rather than ids, plus the
                    // categories string as received.
                    _refBitacora = "Se Generaron Diferencias de Inventario Fisico Global  con los Siguientes Parametros: " +
                                    " Fecha " + fechaInicial.ToShortDateString() +
                                    ", Solo de lo Capturado :" + (sololoCapturado ? "SI" : "NO") +
                                    ", Empresa :" + idClaveEmpresa + 
                                    ", Sucursal: " + idClaveSucursal + 
                                    ",Cuenta de Inventario: " + idclaveCuentaInventario +
                                    ", Categorias : " + _categoriasAfiltrar +
                                    ", La generacion de Diferencias se  realizo el : " + DateTime.Now.ToString();
                }
                else
                {
                    _refBitacora = "Se Aplicó Inventario Fisico Global  con los Siguientes Parametros: " +
                                    " Fecha " + fechaInicial.ToShortDateString() +
                                    ", Solo de lo Capturado :" + (sololoCapturado ? "SI" : "NO") +
                                    ", Empresa :" + idClaveEmpresa +
                                    ", Sucursal: " + idClaveSucursal +
                                    ",Cuenta de Inventario: " + idclaveCuentaInventario +
                                    ", Categorias : " + _categoriasAfiltrar +
                                    ", La Aplicacion se  realizo el : " + DateTime.Now.ToString();
                }
                // TipoMovimiento is set to Descarga and the user fields come from sm, not from the
                // idUsuario parameter.
                Bitacora bitacora = new Bitacora
                {
                    Catalogo = "AplicacionGlobaldeInventarioFisico",
                    Fecha = DateTime.Now,
                    Descripcion = _refBitacora,
                    IdEmpresa = idempresa,
                    NombreEmpresa = _nombreEmpresa,
                    IdSucursal = idSucursal,
                    NombreSucursal = _nombreSucursal,
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Descarga
                };
                _ServicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

            }
            if (esGeneracionDiferencias)
            {
                #region - Generacion de Diferencias, elimina las anteriores

                // An empty category list adds no filter; otherwise the list is normalised by
                // FormatearListaClavesSql and compared to CAT.Clave, so the caller passes category
                // claves, not ids.
                string __Filtrocategorias = string.Empty;
                if (!string.IsNullOrEmpty(_categoriasAfiltrar))
                {
                    __Filtrocategorias = " and CAT.Clave in (" + FormatearListaClavesSql(_categoriasAfiltrar) + ")";
                }

                // The last argument is the progress value; in this mode it rises from 1 to 100.
                EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                    "Generación de  Diferencias Global", "Verificando diferencias generadas y no se ha aplicado aun para eliminarla", 1);

                // Finds earlier automatic global movements still unapplied in the date range.
                // Distinct is needed because the join to details yields one row per detail line.
                // Style 112 turns dates into yyyyMMdd text, so string comparison matches date
                // order and the time of day is ignored. Only movements with at least one class 1
                // article in the filtered categories are returned.
                _sql = "select Distinct MIF.id,MIF.idConceptoEntrada,MIF.idConceptoSalida, MIF.folio " +
                        " from tblMovimientosInventarioFisico MIF inner join tblMovimientosInventarioFisicoDetalle MIFD on MIFD.idMovimientoFisico = MIF.id " +
                        " inner join tblARticulos AR on AR.id = MIFD.idArticuloServicio " +
                        " inner join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria " +
                        " where ( AR.idclase = 1 and " +
                             " mif.aplicado = 0 AND mif.esParaAplicacionGlobal = 0 AND mif.EsAutomaticoGlobal = 1 )" +
                         " AND convert(varchar,MIF.Fecha,112) >= '" + fechaInicial.ToString("yyyyMMdd") + "' " +
                        " AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") + "' AND MIF.idEmpresa = " +
                        idempresa + " AND MIF.idSucursal =  " + idSucursal
                        + "  AND MIF.idCuentaInventario =  " + idCuentaInventario + __Filtrocategorias
                        + " order by MIF.id,MIF.idConceptoEntrada,MIF.idConceptoSalida, MIF.folio "
                    ;

                tablaRes = servicios.ObtenerDataTable(sqlTran, _sql);
                if (tablaRes.Rows.Count > 0)
                {
                    EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                        "Generación de  Diferencias Global", "Quitando diferencias anteriores. . .", 3);
                    // Each earlier movement is removed in one batch, detail lines first and then
                    // the header, so a fresh generation replaces rather than adds to unapplied
                    // results.
                    foreach (DataRow row in tablaRes.Rows)
                    {
                        long _idIF = long.Parse(row[0].ToString());
                        _sql = " delete midf from tblMovimientosInventarioFisico mif " +
                                " inner join  tblMovimientosInventarioFisicoDetalle midf on midf.idMovimientoFisico = mif.id " +
                                " inner join tblARticulos AR on AR.id = midf.idArticuloServicio " +
                                " inner join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria " +
                                " where mif.id =  " + _idIF;
                        _sql += " delete mif from tblMovimientosInventarioFisico mif" +
                                " where mif.id =  " + _idIF;
                        int j1 = servicios.EjecutarAccionTablaPorQuery(sqlTran, _sql);
                    }
                    EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                        "Generación de  Diferencias Global", "Se termino de Quitar diferencias anteriores. . .", 6);
                }
                else
                {
                    EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                        "Generación de  Diferencias Global", "No hay diferencias anteriores. . .", 6);
                }
                #endregion

                #region Nuevas Diferencias
                List<MovimientosInventarioFisicoDetalle> listDetalles = new List<MovimientosInventarioFisicoDetalle>();

                // Aggregates every pending source capture (esParaAplicacionGlobal = 1, not
                // cancelled, not applied) per article and concept pair. Columns used later by
                // index: 2 account, 3 article id, 4 clave, 5 name, 6 average system stock, 7
                // summed count, 8 difference, 9 unit, 10 average cost, 11 entry concept, 12 exit
                // concept, 13 maximum system stock, 14 average pending-to-deliver. Example: two
                // captures of one article with system stock 50, counts 20 and 25 and pending 5
                // each give 50 - ((20-5)+(25-5)) = 15.
                _sql = "select MIF.idEmpresa,MIF.idSucursal,MIF.idCuentaInventario, AR.id, AR.clave,AR.nombre,AVG(MIFD.existenciaSistema) as ExistenciaSistema " +
                        " ,SUM(MIFD.conteoFisico) as ConteoFisico,(AVG(MIFD.existenciaSistema)-SUM(MIFD.conteoFisico" +
                        "- ISNULL(MIFD.pendienteporSurtir,0))" +
                        ") as Diferencia, " +
                        " UM.abreviacion,AVG(MIFD.Costo),MIF.idConceptoEntrada,MIF.idConceptoSalida,MAX(MIFD.existenciaSistema) as maxExistencia " +
                    ", AVG(MIFD.pendienteporSurtir) "
                        +
                        " from tblArticulos AR left join tblMovimientosInventarioFisicoDetalle MIFD on MIFD.idArticuloServicio = AR.id left join tblMovimientosInventarioFisico MIF on MIF.id = MIFD.idMovimientoFisico" +
                        "  left join tblUnidadesMedida UM on UM.id = AR.idUnidadMedidaUno " +
                        " inner join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria " +
                        "  where (mif.fechaCancelado is null and  MIF.id is not null AND mif.aplicado = 0 AND esParaAplicacionGlobal = 1 ) " +
                        " AND convert(varchar,MIF.Fecha,112) >= '" + fechaInicial.ToString("yyyyMMdd") + "' " +
                        " AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") + "' AND MIF.idEmpresa = " + idempresa + " AND MIF.idSucursal =  " +
                        idSucursal + "  AND MIF.idCuentaInventario =  " + idCuentaInventario + __Filtrocategorias +
                        "  group by  MIF.idEmpresa,MIF.idSucursal,MIF.idCuentaInventario, AR.id, AR.clave,AR.nombre , UM.abreviacion,MIF.idConceptoEntrada,MIF.idConceptoSalida ";

                tablaRes = servicios.ObtenerDataTable(sqlTran, _sql);
                EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                    "Generación de  Diferencias Global", "Creando consolidado de diferencias. . .", 10);


                ordenPosicionDetalleIF = 0;
                // With no pending source captures nothing more is created, and the
                // uncaptured-articles step below is skipped too, because it sits inside this
                // branch.
                if (tablaRes.Rows.Count > 0)
                {
                    decimal _progress1 = (decimal)(tablaRes.Rows.Count);
                    // One header holds the differences of every captured article. Its flags match
                    // the delete query above and the apply query below. The folio is requested
                    // here, before any detail is built.
                    MovimientosInventarioFisico mif = new MovimientosInventarioFisico
                    {
                        Empresa = new EmpresaDTO { Id = idempresa },
                        Sucursal = new SucursalDTO { Id = idSucursal },
                        CuentaInventario = new CuentaInventarioDTO { Id = idCuentaInventario },
                        Fecha = fechaInicial,
                        Hora = fechaInicial,
                        Folio = this.ObtenerFolioSiguienteMovimientosInventarioFisico(idempresa, idSucursal, idCuentaInventario, fechaInicial, null),
                        Anio = fechaInicial.Year,
                        Mes = fechaInicial.Month,
                        EsAutomaticoGlobal = true,
                        EsParaAplicacionGlobal = false,
                        Observaciones = "Movimiento automático generado en la Aplicación Global de Inventario Físico del " + fechaInicial.ToShortDateString().ToUpper()
                    };
                    EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                        "Generación de  Diferencias Global", "Verificando Existencias Correctas. . .", 12);

                    decimal __progressNEW = 0;
                    int __progress = 0;
                    foreach (DataRow row in tablaRes.Rows)
                    {

                        #region Progreso del mensaje

                        // Progress is the row's position as a percentage, shifted into the 12 to
                        // 83 band. With 10 rows: index 0 gives 0 and becomes 12; index 5 gives 50
                        // and stays 50; index 9 gives 90 and is capped at 83.
                        __progressNEW = (decimal)(tablaRes.Rows.IndexOf(row));
                        decimal __porcentaje = __progressNEW / _progress1 * 100;
                        if (__porcentaje < 12)
                        {
                            __porcentaje = __porcentaje + 12;
                        }
                        else if (__porcentaje > 80)
                        {
                            __porcentaje = 83;
                        }
                        __progress = Convert.ToInt32(Math.Round(__porcentaje, 0));

                        #endregion

                        #region - Verificacion de Existencias que sean correctas
                        if (!calculoDeExistenciasCadaRegistro)
                        {
                            // Average and maximum of the stored system stock differ only when the
                            // captures of one article recorded different stock values. In that
                            // case the run stops here and returns this text. The earlier deletes
                            // and any rows already processed are not undone by this method.
                            if (decimal.Parse(row[6].ToString()) != decimal.Parse(row[13].ToString()))
                            {
                                return "Hay una captura con existencia Erronea en artículo " + row[4].ToString() + "   "
                                    + row[5].ToString() + " Favor de Verificar en los Folios de Captura ";
                            }
                        }
                        #endregion

                        // Concept ids are taken per row, and the values left by the last row are
                        // the ones put on the movement header below and reused for the uncaptured
                        // movement.
                        idConcepto_Inventario_Entradas = int.Parse(row[11].ToString());
                        idConcepto_Inventario_Salidas = int.Parse(row[12].ToString());
                        var artId = int.Parse(row[3].ToString());
                        EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString())
                            , "Generación de  Diferencias Global", "Calculando . . .  ", __progress);

                        #region - Consulta los Lotes de los Articulos con Caducidades
                        // Loads the open lots (saldo not zero) of this article from any unapplied
                        // capture of the same company, branch and account. This query has no date
                        // filter, so lots from captures outside the range are included too.
                        string _qlotes = "  Select lif.*  from tblLotesdeInventarioFisico lif " +
                                " inner join tblMovimientosInventarioFisicoDetalle mifd on mifd.id = lif.idMovimientoInventarioFisicoDetalle" +
                                " inner join tblMovimientosInventarioFisico mif on mif.id = mifd.idMovimientoFisico " +
                                "  where  mif.Aplicado = 0 and  lif.saldo <> 0 and lif.idEmpresa = {0} and lif.idSucursal = {1} and " +
                                "lif.idCuentaInventario = {2} and  lif.idArticulo = {3} ";
                        _qlotes = string.Format(_qlotes, idempresa, idSucursal, idCuentaInventario, artId);


                        DataTable tLotes = servicios.ObtenerDataTable(sqlTran, _qlotes);
                        ListaLotesdeInventarioFisico _lotesIFglobal = new ListaLotesdeInventarioFisico();
                        if (tLotes.Rows.Count > 0)
                        {
                            // Each lot is copied by column position into a new object with fresh
                            // registration dates and status text "Activo". The list is attached to
                            // the detail only when it has at least one lot.
                            foreach (DataRow drLotes in tLotes.Rows)
                            {
                                LotesdeInventarioFisico lif = new LotesdeInventarioFisico
                                {
                                    Articulo = new ArticuloDTO { Id = artId },
                                    CantidadEnEntradas = decimal.Parse(drLotes[16].ToString()),
                                    CantidadEnSalidas = decimal.Parse(drLotes[17].ToString()),
                                    CantidadOriginal = decimal.Parse(drLotes[15].ToString()),
                                    CantidadUltimoMovimiento = decimal.Parse(drLotes[19].ToString()),
                                    CodigoCaducidad = drLotes[12].ToString(),
                                    ConceptoES = new ConceptoEntradaSalida { Id = int.Parse(drLotes[13].ToString()) },
                                    ConceptoESUltimoMovimiento = new ConceptoEntradaSalida { Id = int.Parse(drLotes[14].ToString()) },
                                    CuentaInventario = new CuentaInventarioDTO { Id = idCuentaInventario },
                                    Descripcion = drLotes[20].ToString(),
                                    DescripcionAdicional = drLotes[21].ToString(),
                                    Empresa = new EmpresaDTO { Id = idempresa },
                                    EsProduccionInterna = false,
                                    Estatus = new TiposdeEstatusdeLotes { Id = int.Parse(drLotes[22].ToString()) },
                                    FechaCaducidad = Convert.ToDateTime(drLotes[11].ToString()),
                                    FechaRegistro = DateTime.Now,
                                    FechaUltimoMovimiento = DateTime.Now,
                                    Identificador = drLotes[8].ToString(),
                                    NombreEstatus = "Activo",
                                    Numero = int.Parse(drLotes[7].ToString()),
                                    Saldo = decimal.Parse(drLotes[18].ToString()),
                                    Sucursal = new SucursalDTO { Id = idSucursal }
                                };
                                _lotesIFglobal.Add(lif);
                            }
                        }
                        #endregion

                        MovimientosInventarioFisicoDetalle itemFD;

                        int _idUsuarioMensaje = int.Parse(sm.idUsuario.ToString());
                        string _tituloMensaje = "Generación de  Diferencias Global";
                        string _msgHGR = "Armando detalle de Diferencias. . .[" + __progressNEW + "/" + _progress1 + "]";


                        EnviarMensajeCliente(_idUsuarioMensaje, _tituloMensaje, _msgHGR, __progress);

                        itemFD = new MovimientosInventarioFisicoDetalle();
                        itemFD.CuentaInventario = new CuentaInventarioDTO
                        {
                            Id = int.Parse(row[2].ToString())
                        };
                        itemFD.ArticuloServicio = new ArticuloDTO
                        {
                            Id = int.Parse(row[3].ToString())
                        };

                        // With recalculation on, the stored system stock is replaced by the value
                        // from ObtenerExistenciaArticulo, queried with the day after the movement
                        // date as yyyyMMdd text. The difference is then recomputed against it.
                        // Example: stock 40, count 30, pending 5 gives 40 - (30 - 5) = 15. With
                        // pending 0 both branches give 40 - 30 = 10.
                        if (calculoDeExistenciasCadaRegistro)
                        {
                            itemFD.ExistenciaSistema = decimal.Parse(row[6].ToString());
                            decimal _existencia = _ServiciosArticuloServicio.ObtenerExistenciaArticulo(mif.Empresa.Id,
                                    mif.Sucursal.Id, mif.CuentaInventario.Id, (long)itemFD.ArticuloServicio.Id, false, (mif.Fecha.AddDays(1)).ToString("yyyyMMdd"));
                            itemFD.ExistenciaSistema = _existencia;
                            itemFD.Costo = decimal.Parse(row[10].ToString());
                            itemFD.ConteoFisico = decimal.Parse(row[7].ToString());
                            itemFD.PendienteporSurtir = decimal.Parse(row[14].ToString());
                            if (itemFD.PendienteporSurtir != 0.00M)
                            {
                                itemFD.Diferencia = _existencia - (itemFD.ConteoFisico - itemFD.PendienteporSurtir);
                            }
                            else
                            {
                                itemFD.Diferencia = _existencia - itemFD.ConteoFisico;
                            }

                        }
                        else
                        {
                            // Without recalculation the stored values are used, and the difference
                            // is the one computed by the SQL aggregate (column 8).
                            itemFD.ExistenciaSistema = decimal.Parse(row[6].ToString());
                            itemFD.Costo = decimal.Parse(row[10].ToString());
                            itemFD.ConteoFisico = decimal.Parse(row[7].ToString());
                            itemFD.PendienteporSurtir = decimal.Parse(row[14].ToString());
                            itemFD.Diferencia = decimal.Parse(row[8].ToString());
                        }

                        itemFD.Fecha = fechaInicial;
                        itemFD.Hora = fechaInicial;
                        itemFD.Orden = ordenPosicionDetalleIF;
                        itemFD.Usuario = new UsuarioDTO { Id = idUsuario };
                        itemFD.NombreUnidad = row[9].ToString();
                        // A positive difference gets the entry concept; zero or negative gets the
                        // exit concept.
                        if (itemFD.Diferencia > 0)
                        {
                            itemFD.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConcepto_Inventario_Entradas };
                        }
                        else
                        {
                            itemFD.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConcepto_Inventario_Salidas };
                        }
                        itemFD.MovimientosInventarioFisico = mif;
                        // Every captured article is added with Aplicar set, even when its
                        // difference is zero. Orden is its position in the result set, starting at
                        // 0.
                        itemFD.Aplicar = true;
                        if (_lotesIFglobal.Count > 0)
                        {
                            itemFD.ListaLotesdeInventario = _lotesIFglobal;
                        }
                        listDetalles.Add(itemFD);
                        ordenPosicionDetalleIF = ordenPosicionDetalleIF + 1;
                    }

                    mif.MovimientosInventarioFisicoDetalle = listDetalles;

                    mif.ConceptoESEntradas = new ConceptoEntradaSalida
                    {
                        Id = idConcepto_Inventario_Entradas
                    };
                    mif.ConceptoESSalidas = new ConceptoEntradaSalida
                    {
                        Id = idConcepto_Inventario_Salidas
                    };
                    mif.ContadordeLlamadas = 1;
                    EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                        "Generación de  Diferencias Global", "Grabando Diferencias. . .", 80);
                    // The header and all its details are saved together through SaveSL. The folio
                    // in the message below is read after the save.
                    SaveSL(mif, null, null);

                    // The "_saltoLinea" marker is embedded literally in the message text, and the
                    // folio is left-padded to six digits, so folio 42 shows as 000042.
                    _msg = "Se generaron diferencias del Inventario Físico Global del " + fechaInicial.ToShortDateString()
                        + "_saltoLineaLo CAPTURADO con el Folio: " + mif.Folio.ToString().PadLeft(6, '0') + " ";
                    // Only when the caller did not restrict the run to captured articles: class 1
                    // articles with costing movements in the account but with no pending source
                    // capture in the range are driven to zero stock.
                    if (!sololoCapturado)
                    {
                        EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                            "Generación de  Diferencias Global", "Generando diferencias de lo No Capturado. . .", 85);
                        listDetalles = new List<MovimientosInventarioFisicoDetalle>();
                        // Column 4 is stock as of fechaInicial, computed as cargo minus abono from
                        // the costing table. Column 5 is the cost of the most recent costing row
                        // (highest id) with a positive final cost. The category filter is also
                        // appended inside the NOT IN and IN subqueries, where CAT refers to the
                        // outer join.
                        _sql = " select  AR.id, AR.clave,AR.nombre,UM.abreviacion," +
                            "(select SUM(AC.cantidadCargo-ac.cantidadAbono) from tblArticuloCosteo AC where AC.idArticuloServicio = AR.id AND AC.idEmpresa = " + idempresa + " AND AC.idSucursal =  " + idSucursal + "  AND AC.idCuentaInventario =   " + idCuentaInventario + "  and convert(varchar,ac.fecha,112) <= '" + fechaInicial.ToString("yyyyMMdd") + "'   ) AS Existencia," +
                            "(select top 1 costoFinal from tblArticuloCosteo AC where  AC.costoFinal > 0 and AC.idArticuloServicio = AR.id AND  AC.idEmpresa = " + idempresa + " AND AC.idSucursal =  " + idSucursal + "  AND AC.idCuentaInventario =   " + idCuentaInventario + "  and convert(varchar,ac.fecha,112) <= '" + fechaInicial.ToString("yyyyMMdd") + "' order by AC.id  desc ) AS CostoParaEntradas" +
                            " from tblArticulos AR left join tblUnidadesMedida UM on UM.id = AR.idUnidadMedidaUno "
                            + " inner join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria "
                            + " where  AR.idClase = 1 "
                            + " AND  AR.id NOT IN (select idArticuloServicio from tblMovimientosInventarioFisicoDetalle MIFD"
                            + " inner join tblMovimientosInventarioFisico MIF on MIF.id = MIFD.idMovimientoFisico where  MIF.id is not null AND MIF.aplicado = 0 AND esParaAplicacionGlobal = 1 "
                            + "  AND convert(varchar,MIF.Fecha,112) >= '" + fechaInicial.ToString("yyyyMMdd") + "' "
                            + " AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") + "'  AND MIF.idEmpresa = " + idempresa + " AND MIF.idSucursal =  " + idSucursal + "  AND MIF.idCuentaInventario =   " + idCuentaInventario
                            + __Filtrocategorias + " ) AND  AR.id IN (select idArticuloServicio from tblArticuloCosteo AC where AC.idArticuloServicio = AR.id AND  AC.idEmpresa = " + idempresa + " AND AC.idSucursal =  " + idSucursal + "  AND AC.idCuentaInventario =   " + idCuentaInventario + __Filtrocategorias + " ) "
                            + " ";
                        tablaRes = servicios.ObtenerDataTable(sqlTran, _sql);
                        ordenPosicionDetalleIF = 0;
                        if (tablaRes.Rows.Count > 0)
                        {
                            // A second header is created with its own folio, and with the same
                            // automatic-global flags as the first.
                            mif = new MovimientosInventarioFisico
                            {
                                Empresa = new EmpresaDTO { Id = idempresa },
                                Sucursal = new SucursalDTO { Id = idSucursal },
                                CuentaInventario = new CuentaInventarioDTO { Id = idCuentaInventario },
                                Fecha = fechaInicial,
                                Hora = fechaInicial,
                                Folio = this.ObtenerFolioSiguienteMovimientosInventarioFisico(idempresa, idSucursal, idCuentaInventario, fechaInicial, null),
                                Anio = fechaInicial.Year,
                                Mes = fechaInicial.Month,
                                EsAutomaticoGlobal = true,
                                EsParaAplicacionGlobal = false,
                                Observaciones = "Movimiento automático para poner en ceros a los productos  NO CAPTURADOS, generado en la Aplicación Global de Inventario Físico del " + fechaInicial.ToShortDateString().ToUpper()
                            };

                            foreach (DataRow row in tablaRes.Rows)
                            {
                                MovimientosInventarioFisicoDetalle itemFD = new MovimientosInventarioFisicoDetalle();
                                itemFD.CuentaInventario = new CuentaInventarioDTO
                                {
                                    Id = idCuentaInventario
                                };
                                itemFD.ArticuloServicio = new ArticuloDTO
                                {
                                    Id = long.Parse(row[0].ToString())
                                };
                                // A null stock or cost from the subqueries leaves the property at
                                // its default instead of parsing.
                                if (row[4] != null && !string.IsNullOrEmpty(row[4].ToString()))
                                {
                                    itemFD.ExistenciaSistema = decimal.Parse(row[4].ToString());
                                }
                                if (row[5] != null && !string.IsNullOrEmpty(row[5].ToString()))
                                {
                                    itemFD.Costo = decimal.Parse(row[5].ToString());
                                }
                                // The count is zero, so the difference equals the system stock.
                                // For example, stock 7 gives +7 with the entry concept, and stock
                                // -3 gives -3 with the exit concept.
                                itemFD.ConteoFisico = 0;
                                if (itemFD.ExistenciaSistema < 0)
                                {
                                    itemFD.Diferencia = itemFD.ExistenciaSistema;
                                }
                                else
                                {
                                    itemFD.Diferencia = itemFD.ExistenciaSistema;
                                }
                                itemFD.Fecha = fechaInicial;
                                itemFD.Hora = fechaInicial;
                                itemFD.Orden = ordenPosicionDetalleIF;
                                itemFD.Usuario = new UsuarioDTO { Id = idUsuario };
                                itemFD.NombreUnidad = row[3].ToString();
                                if (itemFD.Diferencia > 0)
                                {
                                    itemFD.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConcepto_Inventario_Entradas };
                                }
                                else
                                {
                                    itemFD.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConcepto_Inventario_Salidas };
                                }
                                itemFD.MovimientosInventarioFisico = mif;
                                // Only articles with nonzero stock become detail lines, but Orden
                                // still advances for every row, so saved Orden values can have
                                // gaps.
                                if (itemFD.ExistenciaSistema != 0)
                                {
                                    itemFD.Aplicar = true;
                                    listDetalles.Add(itemFD);
                                }
                                ordenPosicionDetalleIF = ordenPosicionDetalleIF + 1;
                            }

                            // If every uncaptured row had zero stock, the list is empty and the
                            // header is still saved with no details.
                            mif.MovimientosInventarioFisicoDetalle = listDetalles;

                            mif.ConceptoESEntradas = new ConceptoEntradaSalida
                            {
                                Id = idConcepto_Inventario_Entradas
                        };
                            mif.ConceptoESSalidas = new ConceptoEntradaSalida
                            {
                                Id = idConcepto_Inventario_Salidas
                        };
                            mif.ContadordeLlamadas = 1;
                            EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                                "Generación de  Diferencias Global", "Grabando diferencias de lo No Capturado. . .", 95);
                            SaveSL(mif, null, null);
                            _msg = _msg + "_saltoLineaLo NO CAPTURADO con el Folio: " + mif.Folio.ToString().PadLeft(6, '0') + ""; 
                            EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                                "Generación de  Diferencias Global", "Proceso Terminado. . .", 100);

                        }
                    }
                    #endregion

                }

                return _msg;
            }
            else
            {
                #region - Aplica Ajustes y Globales de Inventario
                // Apply mode. Progress starts at 10 and the loop spreads about 80 more points over
                // the automatic movements found.
                bool aplicados = false;
                int progress = 10;
                decimal progressNEW = 10M;
                EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                    "Aplicación de Captura Automatica Global del Inventario Fisico ",
                    "Aplicar Capturados y No Capturados Segun Aplique y este Configurado (Solo lo Capturado (SI/NO)). . .",
                    progress);
                // Selects the automatic global movements created by generation mode that are still
                // unapplied in the range. No category filter is used here.
                _sql = "select MIF.id,MIF.idConceptoEntrada,MIF.idConceptoSalida  from tblMovimientosInventarioFisico MIF "
                    + " where ( mif.aplicado = 0 AND mif.esParaAplicacionGlobal = 0 AND mif.EsAutomaticoGlobal = 1 ) "
                + "AND convert(varchar,MIF.Fecha,112) >= '" + fechaInicial.ToString("yyyyMMdd") + "' "
                + " AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") + "' AND MIF.idEmpresa = " + idempresa + " AND MIF.idSucursal =  " + idSucursal + "  AND MIF.idCuentaInventario =  " + idCuentaInventario
                + " order by  MIF.idEmpresa,MIF.idSucursal,MIF.idCuentaInventario ";

                tablaRes = servicios.ObtenerDataTable(sqlTran, _sql);
                if (tablaRes.Rows.Count > 0)
                {
                    // 80 / Rows.Count is integer division before the cast. Three movements give 26
                    // per step, and more than 80 movements give 0, so the reported progress stops
                    // moving.
                    decimal _progress1 = (decimal)(80 / tablaRes.Rows.Count);
                    int position = 0;
                    foreach (DataRow row in tablaRes.Rows)
                    {
                        progressNEW = progressNEW + _progress1;
                        position = position + 1;
                        // A progress message is sent only when the rounded value changes.
                        if (progress != System.Convert.ToInt32(progressNEW.ToString("0")))
                        {
                            progress = System.Convert.ToInt32(progressNEW.ToString("0"));
                            EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                            "Aplicación de Captura Global del Inventario Fisico ",
                            string.Format("Generando los Movimientos de Ajuste para Captura {0} de {1}...", position, tablaRes.Rows.Count),
                            progress);
                        }

                        long _idIFuente = long.Parse(row[0].ToString());

                        idConcepto_Inventario_Entradas = int.Parse(row[1].ToString());
                        idConcepto_Inventario_Salidas = int.Parse(row[2].ToString());
                        // Each automatic movement's adjustments are produced by
                        // AplicarAjustesMovimientosInventarioFisico, using that movement's own
                        // entry and exit concepts. Any successful call switches the run into the
                        // source-marking step.
                        MovimientosInventarioFisico mif = AplicarAjustesMovimientosInventarioFisico(_idIFuente, idUsuario, idConcepto_Inventario_Entradas, idConcepto_Inventario_Salidas, true);
                        aplicados = true;
                        mif.Aplicado = true;
                    }
                }
                // The source captures are marked only when at least one automatic movement was
                // applied in this call.
                if (aplicados)
                {
                    EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()),
                        "Aplicación de Captura Automatica Global del Inventario Fisico",
                        "Marcar como APLICADAS las capturas Fuentes que estan incluidas en el Global Aplicado "
                        , progress);
                    // Source captures (esParaAplicacionGlobal = 1, EsAutomaticoGlobal = 0) in the
                    // range are each loaded, stamped with fechaInicial as the applied date and
                    // time, and given a note prepended to their existing observations.
                    _sql = "select MIF.id from tblMovimientosInventarioFisico MIF "
                        + " where ( mif.aplicado = 0 AND mif.esParaAplicacionGlobal = 1 AND mif.EsAutomaticoGlobal = 0 )"
                        + " AND convert(varchar,MIF.Fecha,112) >= '" + fechaInicial.ToString("yyyyMMdd") + "' "
                    + " AND convert(varchar,MIF.Fecha,112) <= '" + fechaFinal.ToString("yyyyMMdd") + "' "
                    + "AND MIF.idEmpresa = " + idempresa + " AND MIF.idSucursal =  " + idSucursal + "  AND MIF.idCuentaInventario =  " + idCuentaInventario
                    + " order by  MIF.idEmpresa,MIF.idSucursal,MIF.idCuentaInventario ";
                    tablaRes = servicios.ObtenerDataTable(sqlTran, _sql);
                    if (tablaRes.Rows.Count > 0)
                    {
                        foreach (DataRow row in tablaRes.Rows)
                        {
                            long _idIF = long.Parse(row[0].ToString());
                            MovimientosInventarioFisico mif = _DAO.FindById(_idIF);
                            mif.FechaAplicado = fechaInicial;
                            mif.Aplicado = true;

                            mif.HoraAplicado = fechaInicial;
                            mif.Observaciones = "Esta Captura fue incluida en la  APLICACION GLOBAL DE INVENTARIO FISICO DEL " + fechaInicial.ToShortDateString().ToUpper()
                                + " Anotaciones Previas: " + mif.Observaciones;
                            #region - Verificar si se aplican los seleccionados
                            if (aplicarSeleccionados)
                            {
                                // When the setting read at the start is true, every detail line of
                                // the capture is flagged for application before saving.
                                foreach (var item in mif.MovimientosInventarioFisicoDetalle)
                                {
                                    item.Aplicar = true;
                                }
                            }
                            #endregion
                            SaveSL(mif, null, null);

                        }
                        _msg = "Se aplicó correctamente los ajustes de las diferencias - Inventario Global del " + fechaInicial.ToShortDateString();
                    }
                    // The success text is set only when source captures were found. If adjustments
                    // were applied but no source capture matched, the default "No hay registros"
                    // text is returned instead.
                    return _msg;
                }
                else
                {
                    return _msg;
                }
                #endregion
            }
        }

        /// <summary>
        /// Turns a comma-separated list into an SQL IN list. Each part is trimmed of spaces and
        /// surrounding single quotes, and empty parts are dropped. Integers are written in
        /// invariant form, and other text is quoted with inner quotes doubled. Example: " 007,
        /// 'AB', ,O'X" becomes "7,'AB','O''X'". A list made only of commas or blanks yields an
        /// empty string.
        /// </summary>
        private static string FormatearListaClavesSql(string lista)
        {
            List<string> claves = new List<string>();
            foreach (string parte in lista.Split(','))
            {
                string clave = parte.Trim().Trim('\'').Trim();
                if (clave.Length == 0)
                {
                    continue;
                }
                long numero;
                if (long.TryParse(clave, out numero))
                {
                    claves.Add(numero.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    claves.Add("'" + clave.Replace("'", "''") + "'");
                }
            }
            return string.Join(",", claves.ToArray());
        }
    }
}
