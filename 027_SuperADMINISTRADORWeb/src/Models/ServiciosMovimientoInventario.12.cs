/*
 * Regenerates running stock figures on inventory costing records and builds inventory movements
 * with their detail lines from captured data. RecalcularCostosyExistencias walks the costing
 * records of a date range, restarts a running balance from the last stored record whenever
 * company, branch, inventory account or article changes, writes each record back, and reports
 * progress to the session user. ObtenerMovimientoInventario loads or creates a movement, applies
 * per-branch global settings for national-currency storage and captured hour, merges incoming
 * detail lines and drops lines it did not touch. The GetListDetail overloads turn positional
 * object arrays into detail lines, and ObtenerMovimientoInventarioDTO projects only Id and Clave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Xml.Linq;
using System.ServiceModel;
using System.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Recomputes Existencia, ExistenciaAnterior and CostoFinalAnterior for every costing
        /// record returned for the filters and persists each one, either through _sac or, in
        /// cost-regeneration mode, by merging into the session of the current database. Nothing is
        /// done when the query returns no rows or fechaInicial is empty.
        /// </summary>
        private static void RecalcularCostosyExistencias(string fechaInicial, string fechaFinal, string empresaId
            , string sucursalId, string cuentaInventarioId, string articuloId, string linea, string subLinea, IArticuloCosteoDAO _sac, bool esDesdeRegCostos = false)
        {
            // Services are resolved by name from the Spring context, so the names must match the
            // configured object definitions.
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosTipoPoliza ServiciosTipoPoliza = (IServiciosTipoPoliza)appContext.GetObject("ServiciosTipoPoliza");
            IServiciosArticuloCosteo ServiciosArticuloCosteo = (IServiciosArticuloCosteo)appContext.GetObject("ServiciosArticuloCosteo");
            IList<ArticuloCosteo> col_articuloCosteo = new List<ArticuloCosteo>();

            //DATOS DE LA SESSION
            SessionManager newSessionManager = new SessionManager();

            // Sends an opening progress message at 0% to the user of the current session before
            // the query runs.
            EnviarMensajeCliente(int.Parse(newSessionManager.idUsuario.ToString()), "Regeneración de Kardex", "Obteniendo lista de registros", 0);

            col_articuloCosteo = ServiciosArticuloCosteo.ObtenerListaArticuloCosteoPorMovInvDetSQLParaRegeneracionAutomatica(fechaInicial, fechaFinal, empresaId, sucursalId, cuentaInventarioId, articuloId);

            if (col_articuloCosteo.Count > 0)
            {
                if (!string.IsNullOrEmpty(fechaInicial))
                {
                    // One minute before the start: a start at midnight becomes 23:59 of the
                    // previous day, so the yyyyMMdd key used for the opening balance names the day
                    // before the range.
                    DateTime fechaAnterior = Convert.ToDateTime(fechaInicial).AddMinutes(-1);

                    // These ids hold the grouping key of the previous record; starting them at 0
                    // makes the first record always open a new group.
                    long articuloAnteriorId = 0;
                    int empresaAnteriorId = 0;
                    int sucursalAnteriorId = 0;
                    int cuentaInventarioAnteriorId = 0;

                    // existencia and costoFinal hold the group's opening balance and cost, while
                    // existenciaTotal is the running balance carried from record to record.
                    decimal existencia = 0;
                    decimal existenciaTotal = 0;
                    decimal costoFinal = 0;
                    decimal progressPrc = 0;

                    var totalRecords = col_articuloCosteo.Count;

                    int contador = 1;
                    foreach (ArticuloCosteo movDetalle in col_articuloCosteo)
                    {
                        // Zero-based position of the record in the list, used both as the progress
                        // counter and to throttle messages.
                        decimal cont = (decimal)col_articuloCosteo.IndexOf(movDetalle);
                        // Article names longer than 30 characters are cut to their first 30 so the
                        // progress message stays short.
                        int articuloLongitud = 30;
                        string message = "";

                        if (esDesdeRegCostos)
                        {
                            message = "Recalculando Costos/Verificando Existencias\n" + movDetalle.Articulo.Clave + " - " + movDetalle.Articulo.Nombre.Substring(0, movDetalle.Articulo.Nombre.Length > articuloLongitud ? articuloLongitud : movDetalle.Articulo.Nombre.Length) + "\n";
                        }
                        else
                        {
                            message = "Solo Recálculo de Existencias\n" + movDetalle.Articulo.Clave + " - " + movDetalle.Articulo.Nombre.Substring(0, movDetalle.Articulo.Nombre.Length > articuloLongitud ? articuloLongitud : movDetalle.Articulo.Nombre.Length) + "\n";
                        }

                        // contador is raised after the first pass, so this message goes out once,
                        // for the first record, with the progress still at 0.
                        if (contador == 1)
                        {
                            EnviarMensajeCliente(int.Parse(newSessionManager.idUsuario.ToString()), "Regeneración de Kardex (Exi)", message + "    Movtos.(" + cont + "/" + totalRecords + ")", Convert.ToInt32(progressPrc));
                            contador++;
                        }
                        // Message frequency depends on the total: above 5000 records every 100th
                        // record reports, above 1000 every 10th, and otherwise every record
                        // reports.
                        if (totalRecords > 5000)
                        {
                            // Decimal division equals its ceiling only for whole multiples: cont
                            // 300 gives 3 == 3 and reports, while cont 301 gives 3.01 against 4
                            // and does not.
                            if (cont / 100 == Math.Ceiling(cont / 100))
                            {
                                // Progress is the rounded percentage of the position, for example
                                // cont 2500 of 10000 records gives 25.
                                progressPrc = Math.Round((((cont / (decimal)totalRecords) * 100)), 0);
                                EnviarMensajeCliente(int.Parse(newSessionManager.idUsuario.ToString()), "Regeneración de Kardex (Exi)", message + "    Movtos.(" + cont + "/" + totalRecords + ")", Convert.ToInt32(progressPrc));
                            }
                        }
                        else if (totalRecords > 1000)
                        {
                            if (cont / 10 == Math.Ceiling(cont / 10))
                            {
                                progressPrc = Math.Round((((cont / (decimal)totalRecords) * 100)), 0);
                                EnviarMensajeCliente(int.Parse(newSessionManager.idUsuario.ToString()), "Regeneración de Kardex (Exi)", message + "    Movtos.(" + cont + "/" + totalRecords + ")", Convert.ToInt32(progressPrc));
                            }
                        }
                        else
                        {
                            progressPrc = Math.Round((((cont / (decimal)totalRecords) * 100)), 0);
                            EnviarMensajeCliente(int.Parse(newSessionManager.idUsuario.ToString()), "Regeneración de Kardex  (Exi)", message + "    Movtos.(" + cont + "/" + totalRecords + ")", Convert.ToInt32(progressPrc));
                        }

                        // A change in any of the four keys starts a new group, so the running
                        // balance is carried only across consecutive records that share company,
                        // branch, inventory account and article.
                        if (movDetalle.IdEmpresa.Id != empresaAnteriorId || movDetalle.IdSucursal.Id != sucursalAnteriorId || movDetalle.IdCuentaInventario.Id != cuentaInventarioAnteriorId || articuloAnteriorId != movDetalle.Articulo.Id)
                        {
                            existencia = 0;
                            existenciaTotal = 0;
                            costoFinal = 0;

                            articuloAnteriorId = movDetalle.Articulo.Id;
                            empresaAnteriorId = movDetalle.IdEmpresa.Id;
                            sucursalAnteriorId = movDetalle.IdSucursal.Id;
                            cuentaInventarioAnteriorId = movDetalle.IdCuentaInventario.Id;

                            // The opening balance and cost come from the last stored record dated
                            // up to the day before the range; with no such record the group starts
                            // at zero.
                            ArticuloCosteo lastRecord = ServiciosArticuloCosteo.ObtenerUltimoRegistroFechaSQL(movDetalle.IdEmpresa.Id, movDetalle.IdSucursal.Id, movDetalle.IdCuentaInventario.Id, movDetalle.Articulo.Id, fechaAnterior.ToString("yyyyMMdd"));
                            if (lastRecord != null)
                            {
                                existencia = lastRecord.Existencia;
                                existenciaTotal = lastRecord.Existencia;
                                costoFinal = lastRecord.CostoFinal;
                            }
                        }

                        // New balance is the running balance plus charges minus credits, for
                        // example 10 carried, 5 charged and 2 credited gives 13.
                        movDetalle.Existencia = existenciaTotal + (movDetalle.CantidadCargo - movDetalle.CantidadAbono);
                        // existencia and costoFinal are set only when a group starts, so every
                        // record of a group receives the group's opening values here.
                        movDetalle.ExistenciaAnterior = existencia;
                        movDetalle.CostoFinalAnterior = costoFinal;

                        ArticuloCosteo subsecuenteArticuloCosteo = null;
                        if (esDesdeRegCostos)
                        {
                            // Only in cost-regeneration mode is the record loaded through the
                            // current database session; if the load throws, the record falls back
                            // to the _sac update path.
                            try
                            {
                                subsecuenteArticuloCosteo = VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(newSessionManager.currentDataBase.ToString()).Load<ArticuloCosteo>(movDetalle.Id);
                            }
                            catch
                            {
                                subsecuenteArticuloCosteo = null;
                            }
                        }
                        if (subsecuenteArticuloCosteo == null)
                        {
                            // Outside cost-regeneration mode, or when the load failed, the record
                            // is saved through _sac and its new balance becomes the running total.
                            _sac.Update(movDetalle);
                            existenciaTotal = movDetalle.Existencia;
                        }
                        else
                        {
                            try
                            {
                                // A failed merge is swallowed, and the running total below still
                                // advances, so later records keep building on this record's
                                // computed balance.
                                VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(newSessionManager.currentDataBase.ToString()).Merge("ArticuloCosteo", movDetalle);
                            }
                            catch
                            {
                            }
                            existenciaTotal = movDetalle.Existencia;
                        }
                        subsecuenteArticuloCosteo = new ArticuloCosteo();
                        subsecuenteArticuloCosteo = null;
                        if (esDesdeRegCostos)
                        {
                            // In cost-regeneration mode a garbage collection is forced after each
                            // record.
                            GC.Collect();
                        }

                    }
                } 
            }
        }

        /// <summary>
        /// Passes the lookup straight to the data access object.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventarioPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            return _DAO.ObtenerMovimientoInventarioPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha);
        }

        /// <summary>
        /// Builds the movement to save: when Id is nonzero the stored movement and its details are
        /// loaded and updated, when Id is 0 a new one is created. Details are matched by Id, new
        /// ones are inserted at their position in the incoming list, and details left unmarked are
        /// removed.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventario(int Id, int IdEmpresa,
            int idSucursal, int idTipoPoliza, int polizaNumero,
            List<MovimientoInventarioDetalle> detalleMovimientoInventario, string fecha,
            string hora, string observaciones, bool tipoMovimientoManual, int idMoneda = 0, decimal tipodeCambio = 0)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servicioConfGlobal = appContext.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            //Verificar Grabar Inventario en Moneda Nacional, global
            bool grabarInventarioEnMonedaNacional = false;
            // Reads the national-currency setting for this company and branch; a missing entry
            // means false, and a value bool.Parse cannot read throws.
            ConfiguracionGlobal globalGIMN = servicioConfGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosInventariosGrabarInventarioenMonedaNacional", IdEmpresa, idSucursal });
            if (globalGIMN == null)
            {
                grabarInventarioEnMonedaNacional = false;
            }
            else
            {
                grabarInventarioEnMonedaNacional = bool.Parse(globalGIMN.Valor);
            }

            //Verificar Utilizar Hora Capturada, global
            bool utilizarHoraCapturada = false;
            // Same lookup for the captured-hour setting, again defaulting to false when absent.
            ConfiguracionGlobal globalUHC = servicioConfGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosInventariosUtilizarHoraCapturada", IdEmpresa, idSucursal });
            if (globalUHC == null)
            {
                utilizarHoraCapturada = false;
            }
            else
            {
                utilizarHoraCapturada = bool.Parse(globalUHC.Valor);
            }

            var movInv = new MovimientoInventario();
            if (!Id.Equals(0))
            {
                movInv = ObtenerMovimientoInventarioPorIdMovimientoSQL(Id);
                foreach (var movD in movInv.MovimientosDetalle)
                {
                    // Each original detail is stored as a key of article, inventory account,
                    // charge amount, credit amount and charge/credit flag, joined by '|', in
                    // _movimientoSinModificar.
                    _movimientoSinModificar.Add(movD.ArticuloServicio.Id + "|" + movD.CuentaInventario.Id + "|" + movD.ImporteCargo + "|" + movD.ImporteAbono + "|" + movD.CargoAbono);
                }
            }
            else
            {
                movInv = new MovimientoInventario();
                movInv.MovimientosDetalle = new List<MovimientoInventarioDetalle>();

                //cuando se crea el nuevo movimiento, checa si hay que
                //guardarse en Moneda Nacional. Solo guarda la referencia
                //a la moneda para poder grabar la información en moneda
                //nacional.
                if (idMoneda != 0 && tipodeCambio != 0)
                {
                    if (grabarInventarioEnMonedaNacional)
                    {
                        movInv.Moneda = new Moneda() { Id = 1 };
                        movInv.TipodeCambio = tipodeCambio;
                    }
                    else
                    {
                        movInv.Moneda = new Moneda() { Id = idMoneda };
                        movInv.TipodeCambio = tipodeCambio;
                    }

                    movInv.MonedaCapturaManual = new Moneda() { Id = idMoneda };
                    movInv.TipodeCambioCapturaManual = tipodeCambio;
                }
            }


            if (!Id.Equals(0))
            {
                // An existing movement takes year and month from its stored date, a new one from
                // the fecha argument; the padding does not change the parsed number.
                string year = movInv.Fecha.Year.ToString();
                string month = movInv.Fecha.Month.ToString("0#");
                movInv.Id = Id;
                movInv.Anio = int.Parse(year);
                movInv.Mes = int.Parse(month);
            }
            else
            {
                string year = Convert.ToDateTime(fecha).Year.ToString();
                string month = Convert.ToDateTime(fecha).Month.ToString().PadLeft(2, '0');
                movInv.Id = Id;
                movInv.Anio = int.Parse(year);
                movInv.Mes = int.Parse(month);
            }

            movInv.Empresa = new EmpresaDTO { Id = IdEmpresa };
            movInv.Sucursal = new SucursalDTO { Id = idSucursal };
            movInv.TipoPoliza = new TipoPoliza { Id = idTipoPoliza };

            if (Id == 0)
            {
                // Only automatic new movements get a folio, taken for the first day of the
                // movement's month; manual ones keep the polizaNumero passed in.
                if (!tipoMovimientoManual)
                {
                    IServiciosMovimientoInventario ServiciosMovimientoInventario = (IServiciosMovimientoInventario)appContext.GetObject("ServiciosMovimientoInventario");
                    int folioTmp = ServiciosMovimientoInventario.ObtenerNuevoFolioTipoPoliza(idTipoPoliza, 2, IdEmpresa, idSucursal, new DateTime(movInv.Anio, movInv.Mes, 1));
                    polizaNumero = folioTmp;
                }
            }

            movInv.Clave = polizaNumero;

            // ordenInd is the position in the incoming list and becomes each detail's Orden, for
            // matched and inserted lines alike.
            int ordenInd = 0;
            if (detalleMovimientoInventario != null)
            {
                foreach (MovimientoInventarioDetalle instance in detalleMovimientoInventario)
                {
                    // A positive Id updates the loaded detail with that Id; if none matches, the
                    // incoming line is skipped and the loaded line stays unmarked.
                    if (instance.Id > 0)
                    {
                        foreach (var movInvD in movInv.MovimientosDetalle)
                        {
                            if (movInvD.Id == instance.Id)
                            {
                                AsignarDetalleInv(movInvD, instance, movInv);
                                movInvD.Orden = ordenInd;
                                movInvD.Actualizado = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (instance.CargoAbono == "C")
                        {
                            // New charge lines are converted to national currency by multiplying
                            // costs and amounts by the movement's rate, for example a unit cost of
                            // 10 at a rate of 20 becomes 200.
                            if (grabarInventarioEnMonedaNacional)
                            {
                                instance.Moneda = new Moneda {Id = 1};
                                instance.TipodeCambio = movInv.TipodeCambio;
                                instance.CostoUnitarioCompra = instance.CostoUnitarioCompra*movInv.TipodeCambio;
                                instance.CostoUnitarioVenta = instance.CostoUnitarioVenta*movInv.TipodeCambio;
                                instance.Importe = instance.Importe*movInv.TipodeCambio;
                                instance.ImporteAbono = instance.ImporteAbono*movInv.TipodeCambio;
                                instance.ImporteCargo = instance.ImporteCargo*movInv.TipodeCambio;
                            }
                            else
                            {
                                instance.Moneda = movInv.Moneda;
                                instance.TipodeCambio = movInv.TipodeCambio;
                            }
                        }

                        instance.MovimientoInventario = movInv;
                        instance.Orden = ordenInd;
                        instance.Actualizado = true;
                        // Inserting at ordenInd keeps new lines in the order they were captured
                        // relative to the lines already placed.
                        movInv.MovimientosDetalle.Insert(ordenInd, instance);
                    }
                    ordenInd++;
                }
            }

            List<MovimientoInventarioDetalle> eliminarRepetidos = new List<MovimientoInventarioDetalle>();

            // Any detail this call did not mark as Actualizado is removed, so loaded details
            // absent from the incoming list are dropped unless they already carried the flag.
            eliminarRepetidos = movInv.MovimientosDetalle.Where(f => !f.Actualizado).ToList();
            foreach (var item in eliminarRepetidos)
            {
                movInv.MovimientosDetalle.Remove(item);
            }

            movInv.Observaciones = observaciones;

            DateTime fec = DateTime.Now;
            // Without the captured-hour setting the passed hora is replaced by the server's
            // current time as HH:mm:ss.
            if (!utilizarHoraCapturada)
            {
                string horaIni = fec.TimeOfDay.Hours.ToString("0#");
                string minIni = fec.TimeOfDay.Minutes.ToString("0#");
                string segIni = fec.TimeOfDay.Seconds.ToString("0#");
                hora = horaIni + ":" + minIni + ":" + segIni;
            }

            // A new movement sets both Hora and Fecha from date plus hour; an existing one keeps
            // its Hora and takes the current time as Fecha when fecha parses to DateTime.MinValue.
            if (movInv.Id.Equals(0))
            {
                movInv.Hora = DateTime.Parse(fecha + ' ' + hora);
                movInv.Fecha = movInv.Hora;
            }
            else
            {
                if (DateTime.Parse(fecha) == System.DateTime.MinValue)
                {
                    movInv.Fecha = DateTime.Now;
                }
                else
                {
                    movInv.Fecha = DateTime.Parse(fecha + ' ' + hora);
                }
            }

            return movInv;
        }

        /// <summary>
        /// Turns each inner array into a detail line; a null input returns null rather than an
        /// empty list.
        /// </summary>
        public List<MovimientoInventarioDetalle> GetListDetail(Array listArray, bool TipoMovimientoManual, int idUsuarioSession, string fecha = "", string hora = "")
        {

            if (listArray == null) return null;

            var listDetail = new List<MovimientoInventarioDetalle>();

            for (int i = 0; i < listArray.Length; i++)
            {
                var detail = new MovimientoInventarioDetalle();
                var arr = (Array)listArray.GetValue(i);

                // Position 13 carries the stored detail id; 0 or null leaves the line as new,
                // since Convert.ToInt64 turns null into 0.
                if (Convert.ToInt64(arr.GetValue(13)) != 0)//Detalle del Asiento del Inventario
                {
                    detail.Id = Convert.ToInt64(arr.GetValue(13));
                }

                // All other positions are read by LlenadoMovimientoInventarioDetalle, which also
                // receives the manual flag, user, date and hour.
                LlenadoMovimientoInventarioDetalle(detail, arr, TipoMovimientoManual, idUsuarioSession, fecha, hora);

                listDetail.Add(detail);
            }
            return listDetail;
        }


        /// <summary>
        /// Builds detail lines from positional arrays in a different layout from the overload
        /// above: 0 account, 1 article, 2 concept, 3 series, 4 folio, 5 to 11 quantities, costs and
        /// amounts, 12 id, and optional 13 and 14 for purchase and sale links.
        /// </summary>
        public List<MovimientoInventarioDetalle> GetListDetail(Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");

            var listDetail = new List<MovimientoInventarioDetalle>();

            for (int i = 0; i < listArray.Length; i++)
            {
                var detail = new MovimientoInventarioDetalle();


                var arr = (Array)listArray.GetValue(i);

                detail.CuentaInventario = new CuentaInventario();
                detail.ArticuloServicio = new ArticuloDTO();
                detail.ConceptoEntradaSalida = new ConceptoEntradaSalida();

                // Account and article start as empty objects and are replaced only when the array
                // holds a value, so later code never sees them null.
                if ((CuentaInventario)arr.GetValue(0) != null) { detail.CuentaInventario = (CuentaInventario)arr.GetValue(0); }
                if ((ArticuloServicio)arr.GetValue(1) != null) { detail.ArticuloServicio = (ArticuloDTO)arr.GetValue(1); }
                // Position 2 must hold a concept, because its Clave is read below to decide charge
                // or credit.
                detail.ConceptoEntradaSalida = (ConceptoEntradaSalida)arr.GetValue(2);
                detail.ComprobanteSerie = arr.GetValue(3) != null ? arr.GetValue(3).ToString() : null;
                if (Convert.ToInt64(arr.GetValue(4)) != 0) { detail.ComprobanteFolio = Convert.ToInt64(arr.GetValue(4)); }
                // Null positions read as 0 through Convert.ToDecimal, so these quantities and
                // amounts always end up with a number.
                if (Convert.ToDecimal(arr.GetValue(5)) == 0) { detail.CantidadCompra = 0; } else { detail.CantidadCompra = Convert.ToDecimal(arr.GetValue(5)); }
                if (Convert.ToDecimal(arr.GetValue(6)) == 0) { detail.CantidadVenta = 0; } else { detail.CantidadVenta = Convert.ToDecimal(arr.GetValue(6)); }
                if (Convert.ToDecimal(arr.GetValue(7)) == 0) { detail.CostoUnitarioCompra = 0; } else { detail.CostoUnitarioCompra = Convert.ToDecimal(arr.GetValue(7)); }
                if (Convert.ToDecimal(arr.GetValue(8)) == 0) { detail.CostoUnitarioVenta = 0; } else { detail.CostoUnitarioVenta = Convert.ToDecimal(arr.GetValue(8)); }
                if (Convert.ToDecimal(arr.GetValue(9)) == 0) { detail.ImporteCargo = 0; } else { detail.ImporteCargo = Convert.ToDecimal(arr.GetValue(9)); }
                if (Convert.ToDecimal(arr.GetValue(10)) == 0) { detail.ImporteAbono = 0; } else { detail.ImporteAbono = Convert.ToDecimal(arr.GetValue(10)); }
                if (Convert.ToDecimal(arr.GetValue(11)) == 0) { detail.CantidadDos = 0; } else { detail.CantidadDos = Convert.ToDecimal(arr.GetValue(11)); }

                int claveConcepto = detail.ConceptoEntradaSalida.Clave;
                // Concept keys 1 to 100 and 201 to 300 are charges, 101 to 200 are credits, for
                // example 150 gives "A" and 250 gives "C"; any other key leaves CargoAbono unset.
                if (claveConcepto > 0 && claveConcepto <= 100 || (claveConcepto > 200 && claveConcepto <= 300))
                {
                    detail.CargoAbono = "C";
                }
                else if (claveConcepto > 100 && claveConcepto <= 200)
                {
                    detail.CargoAbono = "A";
                }

                // Manual capture marks the line as not automatic; every other line is flagged
                // automatic.
                if (tipoMovimientoManual)
                {
                    detail.MovimientoAutomatico = false;
                }
                else
                {
                    detail.MovimientoAutomatico = true;
                }
                // Here the detail id comes from position 12, unlike position 13 in the other
                // overload.
                detail.Id = Convert.ToInt64(arr.GetValue(12));

                // Arrays shorter than 14 or 15 elements simply have no purchase or sale detail
                // link.
                if (arr.Length < 14)
                {
                    detail.ComprobanteCompraDetalle = null;
                }
                else
                {
                    detail.ComprobanteCompraDetalle = (CompraDetalleMovimientoInventario)arr.GetValue(13);
                }
                if (arr.Length < 15)
                {
                    detail.ComprobanteVentaDetalle = null;
                }
                else
                {
                    detail.ComprobanteVentaDetalle = (VentaDetalleMovimientoInventario)arr.GetValue(14);
                }                

                //Guarda el id del usuario que lo capturó
                var servUsuario = ServiciosUsuario.FindDTOById(idUsuarioSession);
                // The capturing user is looked up once per row and stored on each detail line.
                detail.Usuario = servUsuario;

                listDetail.Add(detail);
            }
            return listDetail;
        }
        /// <summary>
        /// Looks up a movement by the given property names and values but fetches only Id and
        /// Clave; when nothing matches, both come back as 0 on an otherwise empty movement.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventarioDTO(string[] propertys, object[] values)
        {
            string[] properties = new string[] { "Id", "Clave" };
            var rst = _DAO.FindByExpressionsProjections(propertys, values, properties);

            var mv = new MovimientoInventario() { Id = (rst != null ? Convert.ToInt32(rst.GetValue(0)) : 0), Clave = (rst != null ? Convert.ToInt32(rst.GetValue(1)) : 0) };

            return mv;
        }
    }
    
}
