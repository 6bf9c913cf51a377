/*
 * Regenerates the inventory kardex (costing records) for a date range, or for the articles of a
 * single inventory movement, by re-running costing over stored movement detail lines and then
 * recalculating stock. The range method can reprocess cost over the filtered rows or just
 * recalculate cost and stock. Reprocessing first patches zero-cost detail rows with a SQL batch
 * and deletes the existing costing records. It then reprocesses each row through
 * ReprocesarArticulosCosteoNuevo and recalculates existences. Progress is pushed to the calling
 * user through EnviarMensajeCliente, and both public methods report their outcome as a "true|" or
 * "false|" prefix followed by a message.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, Int32>, IServiciosMovimientoInventario
    {
        #region Methods

        #region Kardex Regeneracion APP

        /// <summary>
        /// Runs a range regeneration: with eliminandoRegistros it reprocesses every matching row
        /// itself, otherwise it delegates to RecalcularCostosyExistencias; in both cases it then
        /// writes a bitácora entry and sends the FIN_REGENERACION message. Early exits return
        /// "false|" with a reason and skip the bitácora entry and the final message.
        /// </summary>
        public string RegenerarMovimientosdeInventariosKardexNueva(string fechaInicial, string fechaFinal, string empresaId, string sucursalId, string cuentaInventarioId, string articuloId, string linea, string subLinea, bool eliminandoRegistros = false, bool afectarSalidasPeriodo = false, VelleLio.Infraestructure.Core.BaseDatos entityDB = null, string categorias = "", string cuentasIdId = "")
        {
            // Collaborators are resolved by name from the Spring context on every call, so each
            // named object must be registered there or the cast or lookup fails before any work
            // starts.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IArticuloCosteoDAO servicioDAO = (IArticuloCosteoDAO)ctx.GetObject("ArticuloCosteoDAO");

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)ctx.GetObject("ServiciosBitacora");


            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPoliza ServiciosTipoPoliza = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloServicio ServiciosArticuloServicio = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");

            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa ServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal ServiciosSucursal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos ServiciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The same current SQL transaction is passed to both the cost-patching batch and the
            // delete query below, so both run inside whatever transaction is already open for the
            // current database.
            System.Data.SqlClient.SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSesionUsuario servSesionUsuario = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSesionUsuario)ctx.GetObject("ServiciosSesionUsuario");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosUsuario servUsuario = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloCosteo serviciosArticuloCosteo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            DateTime y = DateTime.Now;

            string regresar = string.Empty;
            string bitacoraLog = string.Empty;
            MovimientoInventarioDetalleRegenerar regenerar = new MovimientoInventarioDetalleRegenerar();

            // currentProcess is the start time used for the elapsed-time text shown in each
            // progress message.
            currentProcess = DateTime.Now;
            // Only this branch deletes costing records and reprocesses rows; the else branch only
            // recalculates.
            if (eliminandoRegistros)
            {
                EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex", "Obteniendo lista de registros", 0);
                // The rows to reprocess are fetched before anything is deleted, so the deletion
                // below cannot change which rows are visited.
                IList<MovimientoInventarioDetalleRegenerar> listaRegenerar = _DAO.ObtenerListaMovInvRegenerarPorParametros(fechaInicial, fechaFinal, empresaId, sucursalId, cuentaInventarioId, articuloId, linea, subLinea, categorias);

                // An empty list returns "false|" at once, before any update, delete or bitácora
                // entry.
                if (listaRegenerar.Count > 0)
                {
                    regenerar = listaRegenerar[0];
                    EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex", "Revisando Usuarios y Preparando datos para iniciar el proceso", 0);

                    bool preparacion = false;

                    // Reads the user id from the ASP.NET session, so this path needs an active
                    // HTTP request with "idUsuario" set or it throws.
                    var userId = Int32.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());

                    string usuario = servUsuario.ObtenerNombreUsuario(userId);
                    var clotNumero = servSesionUsuario.ObtenerNumeroSesionesPorEmpresa(Int32.Parse(empresaId));
                    bool volumen = false;
                    // A bulk run (articuloId exactly "") while the company has more than one open
                    // session is blocked by setting volumen, unless the upper-cased user name
                    // contains the fixed marker; a null articuloId never counts as bulk.
                    if (clotNumero > 1 && articuloId == "")
                    {
                        if (usuario.ToUpper().IndexOf("VELLELIO") > -1)
                        {
                            volumen = false;
                        }
                        else
                        {
                            volumen = true;
                        }
                    }
                    else
                    { 
                        volumen = false;
                    }

                    // Builds the first day of the previous month as yyyyMMdd for the SQL filter
                    // below, e.g. current month 5 of year Y gives "Y0401", and current month 1
                    // rolls back to month 12 of year Y-1.
                    int fechaOfInterestYear = DateTime.Now.Year;
                    int fechaOfInterestMonth = DateTime.Now.Month;
                    int fechaOfInterestYearPreviousMonth = fechaOfInterestYear;
                    int fechaOfInterestPreviousMonth = fechaOfInterestMonth - 1;
                    if (fechaOfInterestPreviousMonth <= 0)
                    {
                        fechaOfInterestPreviousMonth = 12;
                        fechaOfInterestYearPreviousMonth = fechaOfInterestYear - 1;
                    }
                    // PadLeft keeps the month two digits wide so the string compares correctly
                    // against convert(varchar, fecha, 112).
                    string fechaOfInterest = fechaOfInterestYearPreviousMonth.ToString() + fechaOfInterestPreviousMonth.ToString().PadLeft(2, '0') + "01";
                    // The patch batch runs only when both ids are non-empty lists of digits,
                    // commas and whitespace, because they are spliced directly into the SQL text.
                    if (!string.IsNullOrEmpty(sucursalId) && !string.IsNullOrEmpty(empresaId) && EsListaNumerica(sucursalId) && EsListaNumerica(empresaId))
                    {
                        // The four updates run in this order on purpose: the first two give
                        // zero-cost lines with a quantity a unit cost of 0.001, and that makes the
                        // same lines match the last two, which fill the empty amount with quantity
                        // times unit cost; e.g. quantity 5, cost 0, importeCargo 0, CargoAbono 'C'
                        // ends with cost 0.001 and importeCargo 0.005.
                        StringBuilder strVarios = new StringBuilder();
                        strVarios.Append("   ");
                        strVarios.Append("  update mid set costoUnitarioVenta = 0.001, costoUnitarioCompra = 0.001 ");
                        strVarios.Append("  from tblMovimientosInventarios mii  ");
                        strVarios.Append("  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id  ");
                        strVarios.Append("  where idSucursal in ( " + sucursalId + ") and idEmpresa =  " + empresaId + " and convert(varchar,mii.fecha, 112) >=  '" + fechaOfInterest + "'  and mid.costoUnitarioVenta = 0 and mid. cantidadVenta <> 0  and (mid.importeCargo = 0) and CargoAbono = 'C'   ");
                        strVarios.Append("   ");
                        // Same patch as above, for abono lines ('A') whose importeAbono is still
                        // zero.
                        strVarios.Append("  update mid set costoUnitarioVenta = 0.001, costoUnitarioCompra = 0.001 ");
                        strVarios.Append("  from tblMovimientosInventarios mii  ");
                        strVarios.Append("  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id  ");
                        strVarios.Append("  where  idSucursal in ( " + sucursalId + ")  and idEmpresa =  " + empresaId + " and convert(varchar,mii.fecha, 112) >=  '" + fechaOfInterest + "'  and mid.costoUnitarioVenta = 0 and mid. cantidadVenta <> 0  and (mid.importeAbono = 0) and CargoAbono = 'A'   ");
                        strVarios.Append("   ");
                        // Fills importeCargo for cargo lines that now have a non-zero unit cost
                        // but no amount.
                        strVarios.Append("  update mid set importeCargo = mid.cantidadVenta * mid.costoUnitarioVenta  ");
                        strVarios.Append("  from tblMovimientosInventarios mii  ");
                        strVarios.Append("  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id  ");
                        strVarios.Append("  where  idSucursal in ( " + sucursalId + ")  and idEmpresa =  " + empresaId + " and convert(varchar,mii.fecha, 112) >=  '" + fechaOfInterest + "' and mid.costoUnitarioVenta <> 0 and mid. cantidadVenta <> 0  and (mid.importeCargo = 0) and CargoAbono = 'C'   ");
                        strVarios.Append("    ");
                        strVarios.Append("  update mid set importeAbono = mid.cantidadVenta * mid.costoUnitarioVenta  ");
                        strVarios.Append("  from tblMovimientosInventarios mii  ");
                        strVarios.Append("  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id  ");
                        strVarios.Append("  where  idSucursal in ( " + sucursalId + ")  and idEmpresa =  " + empresaId + " and convert(varchar,mii.fecha, 112) >= '" + fechaOfInterest + "'  and mid.costoUnitarioVenta <> 0 and mid. cantidadVenta <> 0  and (mid.importeAbono = 0) and CargoAbono = 'A'  ");
                        strVarios.Append("   ");

                        // The batch result is not checked; an exception here is not caught and
                        // ends the whole method.
                        object oBorrarGastos = ServiciosBaseDatos.EjecutarAccionTablaPorQuery(transaction, strVarios.ToString());
                    }
                    // The DAO only builds the delete statement text here; it is executed below,
                    // and only when the run is not blocked as bulk.
                    string strEliminar = servicioDAO.QueryEliminarListaArticuloCosteoARegenerarKardex(fechaInicial, fechaFinal, empresaId, sucursalId, cuentaInventarioId, articuloId, linea, subLinea, categorias);

                    // A blocked bulk run and any failure of the delete both leave preparacion
                    // false, which sends control to the error returns further down.
                    try
                    {
                        if (volumen)
                        {
                            preparacion = false;
                        }
                        else
                        {
                            object oBorrar = ServiciosBaseDatos.EjecutarAccionTablaPorQuery(transaction, strEliminar);
                            preparacion = true;
                        }
                    }
                    catch
                    {
                        preparacion = false;
                    }
                    EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex", "Iniciando el Proceso", 0);

                    // Reprocessing and the existences recalculation happen only after the costing
                    // records were successfully deleted.
                    if (preparacion)
                    {
                        #region RegeneracionProgramada
                        // denominador is the total row count, used both for the percentage and to
                        // choose how often progress is sent.
                        decimal denominador = (decimal)listaRegenerar.Count;
                        decimal numeradorx = 0;
                        int contadorDummy = 1;
                        foreach (MovimientoInventarioDetalleRegenerar a in listaRegenerar)
                        {
                            // obtenida is the zero-based position of the row in the list, used as
                            // the progress counter.
                            decimal obtenida = (decimal)listaRegenerar.IndexOf(a);
                            // Rows whose article has ManejoCostoIdentificado set get neither
                            // progress messages nor reprocessing in this loop.
                            bool articuloIdentificacion = a.ArticuloServicio.ManejoCostoIdentificado;
                            int longClave = 30;
                            string tr = "00:00:00";
                            // Elapsed time is shown as hh:mm:ss from the hours, minutes and
                            // seconds parts only, so whole days are not shown.
                            var ts = DateTime.Now - currentProcess;
                            if (ts.Hours > 0 || ts.Minutes > 0 || ts.Seconds > 0)
                            {
                                tr = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
                            }
                            // Builds the progress label from the row's year, month, company,
                            // branch, key and article, cutting the article name to at most 30
                            // characters.
                            string cadena = "Recalculando Costos\nA" + a.MiAnio + "- M" + a.MiMes + "- E" + a.MiEmpresaId + "- S" + a.MiSucursalId + "- I" + a.MiClave + "- C" + a.ArticuloServicio.Clave + " - " + a.ArticuloServicio.Nombre.Substring(0, (a.ArticuloServicio.Nombre.Length < longClave) ? a.ArticuloServicio.Nombre.Length : longClave) + "\n";
                            // The first row always sends a message, before the throttling below
                            // applies.
                            if (contadorDummy == 1)
                            {
                                EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex (ModReg)", cadena + "  -  Movtos.(" + obtenida.ToString("##,###,###") + "/" + listaRegenerar.Count.ToString("##,###,###") + ")   \n" + "Transcurrido:  " + tr, System.Convert.ToInt32(numeradorx));
                                contadorDummy++;
                            }
                            // Progress is throttled by list size: above 5000 rows it is sent at
                            // positions that are multiples of 100, above 1000 at multiples of 10,
                            // otherwise every row; e.g. with 12,000 rows, position 600 sends
                            // round(600/12000*100) = 5 percent.
                            if (!articuloIdentificacion)
                            {
                                if (denominador > 5000)
                                {
                                    if (obtenida / 100M == Math.Ceiling(obtenida / 100M))
                                    { // multiplos de 100
                                        numeradorx = Math.Round(obtenida / denominador * 100, 0);
                                        EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex (ModReg)", cadena + "  -  Movtos.(" + obtenida.ToString("##,###,###") + "/" + listaRegenerar.Count.ToString("##,###,###") + ")  " + "\nTranscurrido:  " + tr, System.Convert.ToInt32(numeradorx));
                                    }
                                }
                                else if (denominador > 1000)
                                {
                                    if (obtenida / 10M == Math.Ceiling(obtenida / 10M))
                                    {// multiplos de 10
                                        numeradorx = Math.Round(obtenida / denominador * 100, 0);
                                        EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex (ModReg)", cadena + "  -  Movtos.(" + obtenida.ToString("##,###,###") + "/" + listaRegenerar.Count.ToString("##,###,###") + ")  " + "\nTranscurrido:  " + tr, System.Convert.ToInt32(numeradorx));
                                    }
                                }
                                else
                                {
                                    numeradorx = Math.Round(obtenida / denominador * 100, 0);
                                    EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex (ModReg)", cadena + "  -  Movtos.(" + obtenida.ToString("##,###,###") + "/" + listaRegenerar.Count.ToString("##,###,###") + ")  " + "\nTranscurrido:  " + tr, System.Convert.ToInt32(numeradorx));
                                }
                                decimal unpunto = 100;
                                if (Math.Round(obtenida / unpunto, 0) == obtenida / unpunto)
                                    numeradorx = obtenida;
                                #region pricipal
                                MovimientoInventarioDetalleRegenerar actualizarPrecios = null;
                                // Rows that are not cancelled, or whose sale plus purchase
                                // quantity is not negative, are reprocessed with no matching row
                                // to update.
                                if (a.FechaCancelado == null || a.CantidadVenta + a.CantidadCompra >= 0)
                                {
                                    ReprocesarArticulosCosteoNuevo(a, null, actualizarPrecios, afectarSalidasPeriodo);
                                }
                                else
                                {
                                    // For a cancelled row with a negative net quantity, the
                                    // matching movement is looked up so its prices can be updated;
                                    // a missing TipoPoliza leaves the numbering start at 0.
                                    int iniciaNumeracionTipoPoliza = 0;
                                    TipoPoliza tipoPolizaTmp = ServiciosTipoPoliza.FindById(a.MiTipoPolizaId);
                                    if (tipoPolizaTmp != null)
                                    {
                                        iniciaNumeracionTipoPoliza = tipoPolizaTmp.IniciaNumeracion;
                                    }
                                    // The lookup matches company, branch, poliza type, date, key,
                                    // article, order, numbering start and the receipt series and
                                    // folio, and returns 0 when nothing matches.
                                    long i = _DAO.BuscarIdMovimientoInventarioPorEmpresaSucursalCancelado(a.MiEmpresaId, a.MiSucursalId, a.MiTipoPolizaId, a.Fecha, a.MiClave, a.ArticuloServicio.Id, a.Orden, iniciaNumeracionTipoPoliza, a.ComprobanteSerie, a.ComprobanteFolio);

                                    // A found id is loaded through the NHibernate session of the
                                    // current database.
                                    if (i != 0)
                                    {
                                        actualizarPrecios = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<MovimientoInventarioDetalleRegenerar>(i);
                                    }
                                    // If no row was obtained by id, a second DAO search by the
                                    // same keys without series and folio is tried; the row is
                                    // reprocessed even if both come back null.
                                    if (actualizarPrecios == null)
                                    {
                                        actualizarPrecios = _DAO.BuscarMovimientoInventarioDetalleRegenerarPorEmpresaSucursal(a.MiEmpresaId, a.MiSucursalId, a.MiTipoPolizaId, a.Fecha, a.MiClave, a.ArticuloServicio.Id, a.Orden, true);
                                    }
                                    ReprocesarArticulosCosteoNuevo(a, null, actualizarPrecios, afectarSalidasPeriodo);
                                }
                                #endregion pricipal
                            }
                        }
                        // Existences are recalculated once for the whole range after all rows are
                        // reprocessed; any exception in this step is swallowed, so the run still
                        // ends as successful.
                        try
                        {
                            long registrosExistencias = listaRegenerar.Count;
                            string listoParaRecalculoExistencias = "Iniciando Recalculo de Existencias : \n" + registrosExistencias.ToString() + "\n";
                            EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex (Recalc)", listoParaRecalculoExistencias + "  -  Movtos.(" + registrosExistencias.ToString("##,###,###") + "/" + registrosExistencias.ToString("##,###,###") + ")", 100);

                            // Dates are parsed with the current culture and passed on as yyyyMMdd
                            // text.
                            string fd = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
                            string ffinal = Convert.ToDateTime(fechaFinal).ToString("yyyyMMdd");
                            // The call's return value replaces the row count, so the closing
                            // message shows the number it reports.
                            registrosExistencias = serviciosArticuloCosteo.RegeneracionExpressdeRecaculodeExistencias(fd, ffinal, empresaId.ToString(), sucursalId.ToString().ToString(),                                cuentaInventarioId.ToString(), "", articuloId.ToString());

                            listoParaRecalculoExistencias = "Terminó Recalculo de Existencias : \n" + registrosExistencias.ToString() + "\n";
                            EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex (Recalc)", listoParaRecalculoExistencias + "  -  Movtos.(" + registrosExistencias.ToString("##,###,###") + "/" + registrosExistencias.ToString("##,###,###") + ")", 100);
                        }
                        catch
                        {

                        }
                        #endregion
                        bitacoraLog = "Regeneración de Kardex Recalculando Existencias";
                    }
                    else
                    {
                        // Distinguishes the two failure causes: a blocked bulk run while other
                        // users are connected, or a failed delete.
                        if (volumen)
                        {
                            regresar = "Se esta Intentando hacer una REGENERACION DE KARDEX en VOLUMEN (No por Articulo ) y aun hay usuarios conectados, favor de esperar a que no haya usuarios o avisarles para que cierren " +
                                "la sesión y se pueda hacer la Regeneración.";
                            return "false|" + regresar;
                        }
                        else
                        {
                            regresar = "No se pudo procesar, errores en la preparacion de datos para la regeneración.";
                            return "false|" + regresar;
                        }

                    }
                }
                else
                {
                    // No matching rows in the range.
                    regresar = "No hay registros que Procesar en el rango especificado.";
                    return "false|" + regresar;
                }
                // This assignment follows the reprocessing block, so a successful
                // delete-and-reprocess run is logged as "Eliminando registros".
                bitacoraLog = "Regeneración de Kardex Eliminando registros.";
            }
            else
            {
                // Without deletion, costs and existences are only recalculated over the same
                // filters, with false as the last flag.
                RecalcularCostosyExistencias(fechaInicial, fechaFinal, empresaId, sucursalId, cuentaInventarioId, articuloId, linea, subLinea, servicioDAO, false);
                bitacoraLog = "Regeneración de Kardex Recalculando Existencias";
            }

            string stringTmpClave = string.Empty;
            bool cuentaError = false;
            string articuloIdString = "";
            // An article filter adds the article's key to the bitácora text; with a comma list
            // only the first id is used for the lookup.
            if (!string.IsNullOrEmpty(articuloId))
            {
                // E.g. "15,16" gives "15", whose Clave is looked up below; this lookup needs a
                // numeric id or long.Parse throws.
                if (articuloId.Split(',').Length > 1)
                    articuloIdString = articuloId.Split(',')[0].ToString();
                else
                    articuloIdString = articuloId;

                // A value containing both '~' and ',' is used as the key text itself, with
                // trailing '~' characters removed, instead of looking up an article.
                cuentaError = articuloId.IndexOf('~') >= 0 && articuloId.IndexOf(',') >= 0;
                if (cuentaError)
                {
                    stringTmpClave = articuloId.TrimEnd('~');
                }
                else
                {
                    stringTmpClave = ServiciosArticuloServicio.FindById(long.Parse(articuloIdString)).Clave;
                }
            }

            string cadenaBitacora = bitacoraLog;
            // The detailed description, with article, dates and filters, is appended only when
            // key, company, branch and inventory account are all non-empty.
            if (!string.IsNullOrEmpty(stringTmpClave) && !string.IsNullOrEmpty(empresaId) && !string.IsNullOrEmpty(sucursalId) && !string.IsNullOrEmpty(cuentaInventarioId))
            {
                cadenaBitacora = cadenaBitacora + ",  Articulo: " + stringTmpClave + " Fechas :" + fechaInicial + "=>" + fechaFinal + " Filtros:  Empresa [" + empresaId + "], Sucursal[" + sucursalId + "], Cuenta Inv.[" + cuentaInventarioId + "] Recalculo de Costos y Existencias [" + ((eliminandoRegistros) ? "Si" : "No") + "]  Categoria []";
            }
            // Defaults of 1 and generic names are used for any session value that is null.
            int int_idEmpresa = 1;
            int int_idSucursal = 1;
            int int_idUsuario = 1;
            string str_nombreEmpresa = "Empresa";
            string str_nombreSucursal = "Sucursal";
            string str_nombreUsuario = "Usuario";

            if (sm.idEmpresa != null)
            {
                int_idEmpresa = Int32.Parse(sm.idEmpresa.ToString());
            }
            if (sm.idSucursal != null)
            {
                int_idSucursal = Int32.Parse(sm.idSucursal.ToString());
            }
            if (sm.idUsuario != null)
            {
                int_idUsuario = Int32.Parse(sm.idUsuario.ToString());
            }
            if (sm.nombreEmpresa != null)
            {
                str_nombreEmpresa = sm.nombreEmpresa;
            }
            if (sm.nombreSucursal != null)
            {
                str_nombreSucursal = sm.nombreSucursal;
            }
            if (sm.nombreUsuario != null)
            {
                str_nombreUsuario = sm.nombreUsuario;
            }
            // The bitácora entry is recorded as a change in the "KardexRegeneracion" catalog,
            // using the connection string from the session.
            Bitacora bitacora = new Bitacora() { Catalogo = "KardexRegeneracion", Fecha = DateTime.Now, Descripcion = cadenaBitacora, IdEmpresa = int_idEmpresa, NombreEmpresa = str_nombreEmpresa, IdSucursal = int_idSucursal, NombreSucursal = str_nombreSucursal, IdUsuario = int_idUsuario, NombreUsuario = str_nombreUsuario, TipoMovimiento = EnumTipoMovimiento.Cambio };
            servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

            // mandar mensaje a los usuarios que hay disponibilidad y todo termino
            EnviarMensajeCliente(Int32.Parse(sm.idUsuario.ToString()), "Regeneración de Kardex", "FIN_REGENERACION", 100);
            // Reached only after the bitácora entry and the final message were sent.
            regresar = "Regeneración terminada correctamente";
            return "true|" + regresar;
        }

        /// <summary>
        /// Returns true only for a non-empty string made solely of digits, commas and whitespace,
        /// e.g. "1, 2,3" passes and "1;2" fails.
        /// </summary>
        private static bool EsListaNumerica(string valor)
        {
            return !string.IsNullOrEmpty(valor) && Regex.IsMatch(valor, @"^[0-9,\s]+$");
        }

        /// <summary>
        /// Regenerates the kardex for the articles of one movement, from its date up to ten days
        /// after today, article by article; with eliminandoRegistros it deletes and reprocesses
        /// costing before recalculating, otherwise it only recalculates.
        /// </summary>
        public string RegeneracionAutomaticadeKardex(MovimientoInventario mi, bool eliminandoRegistros, VelleLio.Infraestructure.Core.BaseDatos entityDB = null, Nullable<DateTime> fechaCancelado = null, string categoria = "", string cuentasIdId = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IArticuloCosteoDAO servicioDAO = (IArticuloCosteoDAO)ctx.GetObject("ArticuloCosteoDAO");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPoliza ServiciosTipoPoliza = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloCosteo serviciosArticuloCosteo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            VelleLio.Infraestructure.Services.ServiciosBaseDatos ServiciosBaseDatos = (VelleLio.Infraestructure.Services.ServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string regresar = string.Empty;
            DateTime y = DateTime.Now;
            // The end date is today plus 10 days as a short date string in the current culture.
            y = y.AddDays(10);
            string strFechaFinal = y.ToShortDateString();
            y = mi.Fecha;
            // The start date comes from the movement's own date in fixed dd/MM/yyyy format.
            string strFecha = y.ToString("dd/MM/yyyy");
            string strIdEmpresa = mi.Empresa.Id.ToString();
            string strIdSucursal = mi.Sucursal.Id.ToString();

            string strIdCuentaInventario = string.Empty;
            string strArticuloId = string.Empty;
            string strArticuloClave = string.Empty;
            string strCategorias = string.Empty;

            IList<MovimientoInventarioDetalle> lista = mi.MovimientosDetalle;
            // A movement with no detail lines returns "false|" without touching any data.
            if (lista.Count > 0)
            {
                // Each detail line is handled on its own: delete its article's costing records,
                // reprocess its rows, then recalculate.
                if (eliminandoRegistros)
                {
                    foreach (MovimientoInventarioDetalle d in lista)
                    {
                        MovimientoInventarioDetalle movtoDetalle = d;
                        strArticuloId = movtoDetalle.ArticuloServicio.Id.ToString();

                        // The delete is scoped to the movement's company and branch and to this
                        // one article, with the inventory account left empty.
                        bool ok = servicioDAO.EliminarListaArticuloCosteoARegenerarKardex(strFecha, strFechaFinal, mi.Empresa.Id.ToString(), mi.Sucursal.Id.ToString(), "", strArticuloId, strArticuloClave, strCategorias);
                        if (ok)
                        {
                            strArticuloId = movtoDetalle.ArticuloServicio.Id.ToString();

                            // After a successful delete, the article's detail rows in the date
                            // range are fetched and reprocessed one by one with the flag set to
                            // true.
                            IList<MovimientoInventarioDetalle> listaDetalle = _DAO.ObtenerListaMovimientoInventarioPorParametros(strFecha, strFechaFinal, strIdEmpresa, strIdSucursal, strIdCuentaInventario, strArticuloId, strArticuloClave, strCategorias);
                            foreach (MovimientoInventarioDetalle dd in listaDetalle)
                            {
                                MovimientoInventarioDetalle actualizarPrecios = null;
                                // Cancelled rows with a negative net quantity need the matching
                                // movement before reprocessing; all others are reprocessed
                                // directly.
                                if (dd.FechaCancelado == null || dd.CantidadVenta + dd.CantidadCompra >= 0)
                                {
                                    ReprocesarArticulosCosteo(dd, null, actualizarPrecios, true);
                                }
                                else
                                {
                                    int iniciaNumeracionTipoPoliza = 0;
                                    // In this method, a cancelled row whose TipoPoliza is not
                                    // found is not reprocessed at all.
                                    TipoPoliza tipoPolizaTmp = ServiciosTipoPoliza.FindById(dd.MovimientoInventario.TipoPoliza.Id);
                                    if (tipoPolizaTmp != null)
                                    {
                                        iniciaNumeracionTipoPoliza = tipoPolizaTmp.IniciaNumeracion;
                                        // Matches by company, branch, poliza type, date, key,
                                        // article, order and numbering start; a non-zero id is
                                        // loaded through NHibernate, otherwise the DAO search by
                                        // the same keys is tried.
                                        long i = _DAO.BuscarIdMovimientoInventarioPorEmpresaSucursal(dd.MovimientoInventario.Empresa.Id, dd.MovimientoInventario.Sucursal.Id, dd.MovimientoInventario.TipoPoliza.Id, dd.Fecha, dd.MovimientoInventario.Clave, dd.ArticuloServicio.Id, dd.Orden, iniciaNumeracionTipoPoliza);

                                        if (i != 0)
                                        {
                                            actualizarPrecios = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<MovimientoInventarioDetalle>(i);
                                        }
                                        if (actualizarPrecios == null)
                                        {
                                            actualizarPrecios = _DAO.BuscarMovimientoInventarioDetallePorEmpresaSucursal(dd.MovimientoInventario.Empresa.Id, dd.MovimientoInventario.Sucursal.Id, dd.MovimientoInventario.TipoPoliza.Id, dd.Fecha, dd.MovimientoInventario.Clave, dd.ArticuloServicio.Id, dd.Orden, true);
                                        }
                                        ReprocesarArticulosCosteo(dd, null, actualizarPrecios, true);
                                    }
                                }
                            }
                            // When fechaCancelado is given, the start date changes to it as a
                            // short date string, and the change carries over to every later detail
                            // line of the loop.
                            if (fechaCancelado != null)
                            {
                                y = (DateTime)fechaCancelado;
                                strFecha = y.ToShortDateString();
                            }
                            strArticuloId = movtoDetalle.ArticuloServicio.Id.ToString();

                            RecalcularCostosyExistencias(strFecha, strFechaFinal, strIdEmpresa, strIdSucursal, strIdCuentaInventario, strArticuloId, strArticuloClave, strCategorias, servicioDAO, true);
                        }
                        else
                        {
                            regresar = "No se pudo procesar, errores en la preparacion de datos para la regeneración";
                            // A failed delete returns at once; detail lines handled before it stay
                            // reprocessed and recalculated.
                            return "false|" + regresar;
                        }
                    }
                }
                else
                {
                    // Without deletion, fechaCancelado replaces the start date once for all detail
                    // lines.
                    if (fechaCancelado != null)
                    {
                        y = (DateTime)fechaCancelado;
                        strFecha = y.ToShortDateString();
                    }
                    foreach (MovimientoInventarioDetalle d in lista)
                    {
                        MovimientoInventarioDetalle movtoDetalle = d;

                        // A line without CuentaInventario keeps the account id of the previous
                        // line, or stays empty for the first line.
                        if (movtoDetalle.CuentaInventario != null)
                        {
                            strIdCuentaInventario = movtoDetalle.CuentaInventario.Id.ToString();
                        }
                        strArticuloId = movtoDetalle.ArticuloServicio.Id.ToString();
                        // Costs and existences are recalculated per article, with the flag set to
                        // true.
                        RecalcularCostosyExistencias(strFecha, strFechaFinal, strIdEmpresa, strIdSucursal, strIdCuentaInventario, strArticuloId, strArticuloClave, strCategorias, servicioDAO, true);
                    }
                }
            }
            else
            {
                // No detail lines in the movement.
                regresar = "No hay registros que Procesar en el rango especificado";
                return "false|" + regresar;
            }
            // Reached only when every detail line was processed without a failed delete.
            regresar = "Regeneración terminada correctamente";
            return "true|" + regresar;
        }
        #endregion Kardex Regeneracion APP

        #endregion Methods
    }
}
