/*
 * Deletes accounts-payable movements with an audit entry, builds a due-date aging summary from
 * movement details, computes the next movement number and walks a movement's details to compose
 * balance-adjustment statements. Collaborating services are fetched by name from the Spring
 * application context on each call, not injected. The aging routine is the largest piece. It sorts
 * charges into 17 day windows, offsets them with the payments that reference them and turns the
 * totals into rows with whole-number percentages. Deletion removes payment records tied to
 * purchases before the movement itself, and then writes the audit record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Servicio de MovimientoCXP.
    /// </summary>
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, Int32>, IServiciosMovimientoCXP
    {
        #region Metodos
        /// <summary>
        /// Deletes a movement and records the deletion in the audit log; a null movement does
        /// nothing. The detail text is gathered while iterating, before Delete runs, so the audit
        /// description can still list every detail line of the removed movement.
        /// </summary>
        public void EliminarMovimiento(MovimientoCXP mov)
        {
            // Services are looked up by their registered names in the Spring context, so a missing
            // or renamed definition fails at the cast or lookup and nothing is deleted yet.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCompra serviciosCompra = (IServiciosCompra)ctx["ServiciosCompra"];

            string detallesMovimiento = "";
            if (mov != null)
            {

                //Eliminar pagos, pagares de cuentas por pagar.
                foreach (MovimientoCXPDetalle mtoDetalle in mov.MovimientosCXPDetalles)
                {
                    // Only payment lines ("A") that point to a purchase get their payments and
                    // promissory notes removed, passing the purchase id and the paid amount;
                    // charge lines only contribute to the description text.
                    if (mtoDetalle.CargoAbono == "A")
                    {
                        if (mtoDetalle.Compra != null)
                        {
                            serviciosCompra.EliminarPagosPagaresSQL(mtoDetalle.Compra.Id, mtoDetalle.ImporteAbono);
                        }
                    }

                    // Each detail appends its series, number, affected series and number and
                    // amount to one running string, so a movement with three details yields three
                    // such segments in the audit description.
                    detallesMovimiento += "" +
                                            " Serie: " + mtoDetalle.DocuSerie + " folio: " + mtoDetalle.DocuNumero +
                                            " SerieAfecta: " + mtoDetalle.DocuAfectaSerie + " folioAfecta: " + mtoDetalle.DocuAfectaNumero + " Importe: " + mtoDetalle.ImportePagar + "";
                };

                // Runs after the per-detail cleanup; if a purchase cleanup call throws, the
                // movement is not deleted and no audit entry is written.
                Delete(mov);


                string direccion = string.Empty;
                if (mov != null)
                {
                    IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx["ServiciosBitacora"];
                    IServiciosTipoPoliza ServiciosTipoPoliza = (IServiciosTipoPoliza)ctx["ServiciosTipoPoliza"];
                    string descripcion = string.Empty;
                    // The policy type key is re-read through its service using the movement's
                    // TipoPoliza id. The date is formatted as day, abbreviated month and year in
                    // upper case under the current culture.
                    descripcion = "Se Elimino el Movimiento, Tipo Poliza: " + ServiciosTipoPoliza.FindById((int)mov.TipoPoliza.Id).Clave +
                                  ", con Numero: " + mov.Clave + ", con fecha :" + DateTime.Parse(mov.Fecha.ToString()).ToString("dd/MMM/yyyy").ToUpper() + " Detalles: " + detallesMovimiento;
                    // The audit record takes company and branch ids from the movement but their
                    // names, the user and the connection string from the session values held in
                    // sm, and is flagged as a removal (Baja).
                    Bitacora bitacora = new Bitacora
                    {
                        Catalogo = "MovimientoCXP",
                        Fecha = DateTime.Now,
                        Descripcion = descripcion,
                        IdEmpresa = mov.Empresa.Id,
                        NombreEmpresa = sm.nombreEmpresa.ToString(),
                        IdSucursal = mov.Sucursal.Id,
                        NombreSucursal = sm.nombreSucursal.ToString(),
                        IdUsuario = Int32.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = EnumTipoMovimiento.Baja
                    };
                    // The record is saved with the connection string taken from sm.
                    serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }

            }
        }
        /// <summary>
        /// Procesa El resumen de los Vencimientos de Cuentas por Cobrar
        /// </summary>
        /// <param name="listaMovs">Lista de movimientos</param>
        /// <param name="fechaActual">Fecha de actual de la consulta</param>
        /// <param name="ponerRegistrosEnCeros">Para saber si pondremos los registros en Cero.</param>
        /// <returns>El resumen de vencimientos a cobrar</returns>
        public IList<ResumenVencimiento> ProcesarResumenVencimientoReporte(IList<Object> listaMovs,
                                                                        DateTime fechaActual, bool ponerRegistrosEnCeros)
        {
            // planos collects monthly rows and the short-term totals, d collects yearly rows and
            // the long-term and general totals, and both are joined at the end with planos first.
            // df holds the payments found in the current pass, regreso the charges matched in it,
            // and efecto every payment that offset a charge.
            IList<ResumenVencimiento> planos = new List<ResumenVencimiento>();
            IList<ResumenVencimiento> d = new List<ResumenVencimiento>();
            IList<MovimientoCXCDetalleDTO> df = new List<MovimientoCXCDetalleDTO>();
            IList<MovimientoCXCDetalleDTO> efecto = new List<MovimientoCXCDetalleDTO>();
            IList<MovimientoCXCDetalleDTO> regreso = new List<MovimientoCXCDetalleDTO>();
            Boolean regresarMov = false;
            // Day windows: indexes 0 to 11 are 30-day steps up to 360 (short term), 12 to 15 are
            // one to five years, and 16 is a catch-all window of 1000000 days.
            int[] diasVencidos = { 30, 60, 90, 120, 150, 180, 210, 240, 270, 300, 330, 360, 720, 1080, 1440, 1800, 1000000 };
            int i = 0;
           
            // Declaracion de varables que se encargaran de guardar los pocentajes de cada classif.
            int procenPorVencer = 0;
            int porcenVencido = 0;
            int porcenRojoPorVencer = 0;
            int porcenRojoVencido = 0;

            // These counters and amounts are not reset inside the window loop, so they accumulate
            // across windows and feed the red, short-term, long-term and general total rows.
            Int32 rojaCount = 0;
            Int32 cortaCount = 0;
            Int32 largaCount = 0;
            Int32 documentosPorVencer = 0;
            Int32 documentosVencidos = 0;
            Int32 cortaVencido = 0;
            Int32 cortaPorVencer = 0;
            Int32 largaPorVencer = 0;
            Int32 porcenVencCorta = 0;
            Int32 porcenVencLarga = 0;
            Decimal totalRojaPV = 0;
            Decimal totalRojaVen = 0;
            Decimal totalCortaPV = 0;
            Decimal totalCortaVencido = 0;
            Int32 pTotalPorVencer = 0;
            Int32 pTotalVencido = 0;
            Decimal totalporVenPorClasificacion = 0;
            Decimal totalVencidoPorClasificacion = 0;
            Decimal totalporVenPorClasificacionLargo = 0;
            Decimal totalVencidoPorClasificacionLargo = 0;
            Decimal totalporVenciTotalGeneral = 0;
            Decimal totalVencidoTotalGeneral = 0;
            DateTime fechaMovimiento;

            // Every item of the input list must be a MovimientoCXCDetalleDTO, or the Cast throws
            // when the list is materialized.
            IList<MovimientoCXCDetalleDTO> listaMovimientos = listaMovs.Cast<MovimientoCXCDetalleDTO>().ToList();

            // One pass per window. Matched charges are removed from listaMovimientos at the end of
            // each pass, so each charge is counted in the first window whose limit it fits.
            for (i = 0; i < diasVencidos.Length; i++)
            {
                // Per-window figures start at zero each pass, which also leaves pTotalVencido,
                // pTotalPorVencer and porcenVencLarga at zero after the last pass, ready for the
                // percentage loops below.
                documentosVencidos = 0;
                documentosPorVencer = 0;
                totalporVenPorClasificacion = 0;
                porcenVencido = 0;
                totalVencidoPorClasificacion = 0;
                procenPorVencer = 0;
                largaPorVencer = 0;
                porcenVencCorta = 0;
                pTotalVencido = 0;
                pTotalPorVencer = 0;
                largaCount = 0;
                porcenVencLarga = 0;
                totalVencidoPorClasificacionLargo = 0;

                // Obtener Documentos con Cargo.
                foreach (MovimientoCXCDetalleDTO l in listaMovimientos)
                {
                    
                    regresarMov = false;
                    if (regresarMov == false)
                    {
                        //Si es cargo
                        if (l.CargoAbono == "C")
                        {
                            /*VENCIDAS
                             * Necesitamos preguntar si ImportePagar es mayor que 0 COMPARAMOS LA FECHA DE VENCIMIENTO CONTRA LA FECHA ACTUAL
                             * en base al parametro de consulta
                             */
                            if (l.ImporteCargo > 0 && l.FechaVencimiento.HasValue)
                            {
                                
                                // The test is days elapsed since the due date against the window
                                // limit. A charge 45 days past due fails 45 <= 30 at index 0 and
                                // matches 45 <= 60 at index 1. A due date still ahead gives a
                                // negative difference, so it matches index 0.
                                if ((fechaActual - Convert.ToDateTime(l.FechaVencimiento)).Days <= Convert.ToInt32(diasVencidos.GetValue(i)))
                                {
                                    porcenVencido = 0;
                                    
                                    // Amounts and counts are added only when Importe is positive,
                                    // yet the charge still enters regreso below, so it is removed
                                    // from later windows either way.
                                    if (l.Importe > 0)
                                    {
                                        
                                        //Obtener el total de cuentas por cobrar por Calsificacion
                                        totalVencidoPorClasificacion += l.ImporteCargo;
                                        totalVencidoTotalGeneral += l.ImporteCargo;

                                        // Contar la cantidad de documentos vencidos
                                        if (i < 12)
                                        {
                                            // Windows 0 to 11 count toward the per-window document
                                            // count, the short-term overdue count and the
                                            // short-term overdue amount.
                                            documentosVencidos++;
                                            rojaCount++;

                                            // Agregar a la lista de la cuentas vencidas
                                            totalRojaVen += l.ImporteCargo;
                                        }
                                        else
                                        {
                                            // Windows 12 to 16 count toward the long-term figures
                                            // only, not toward documentosVencidos.
                                            largaCount++;
                                            totalVencidoPorClasificacionLargo += l.ImporteCargo;
                                        }
                                        
                                    }
                                    // Remembered so that payments can be matched against it and so
                                    // that it is taken out of listaMovimientos after this pass.
                                    regreso.Add(l);
                                }
                            }
                            /*POR VENCER
                             */
                            else
                            {
                                // Comparamos la fecha de vencimiento con la fecha actual
                                if (l.ImporteCargo > 0 && l.FechaVencimiento.HasValue)
                                {
                                    if ((Convert.ToDateTime(l.FechaVencimiento) - fechaActual).Days <= Convert.ToInt32(diasVencidos.GetValue(i)))
                                    {
                                        documentosPorVencer = documentosPorVencer + 1;
                                        totalporVenPorClasificacion = totalporVenPorClasificacion + l.ImporteCargo;
                                        totalporVenciTotalGeneral = totalporVenciTotalGeneral + l.ImporteCargo;
                                        procenPorVencer = 0;

                                        if (l.Importe < 0)
                                        {
                                            // Contar la cantidad de documentos en rojo
                                            cortaCount++;
                                            totalRojaPV = totalRojaPV + l.ImporteCargo;
                                        }
                                        else if (l.Importe > 0)
                                        {
                                            // Contar la cantidad de documentos en corto
                                            if (i < 12)
                                            {
                                                cortaPorVencer++;
                                                totalCortaPV = totalCortaPV + l.ImporteCargo;
                                            }
                                            else
                                            {
                                                largaPorVencer++;
                                                totalporVenPorClasificacionLargo += l.ImporteCargo;
                                            }
                                           
                                        }
                                        regreso.Add(l);
                                    }

                                }
                               
                            }
                        }
                        else
                        {
                            //Recuperar fecha del movimiento
                            fechaMovimiento = l.MovimientoCXC.Fecha;

                            //TENEMOS QUE FILTRAR LOS ANTICIPOS POR LA FECHA DEL MOVIMIENTO
                            if (fechaMovimiento <= fechaActual)
                            {
                                // Obtenemos todos los cargos que estan afectados por algun abono
                                //Agregar el Abono ya filtrado de la fecha del movimiento.
                                if (l.ImporteAbono > 0)
                                {
                                    // Agregar detalles para obtener Filtrado
                                    df.Add(l);
                                }
                            }
                            
                        }
                    }
                }

                // Aqui los Abonos pueden cargar a varios cargos pero tambien varios dbonos pueden pagar un solo cargo O menos de uno........
                // ... Entonces necesitamos hacer otra validacion de un auxiliar....
                // ..... Las Validaciones son las SIGUIENTES:

                // Obtener dos listas, primero los Cargos
                // Verificamos todos los Abonos que afecta EN OTROS CARGOS
                foreach (MovimientoCXCDetalleDTO l in regreso)
                {
                    // Obtener todos los CARGOS y/o ABONOS que afecten al cargo actual, se agrupan segun "l"
                    IEnumerable<MovimientoCXCDetalleDTO> det = df.Where(x => x.CargoAbono == ("A") &&
                                                                x.DocuAfectaNumero == (l.DocuNumero) &&
                                                                x.DocuAfectaSerie == (l.DocuSerie));


                    // En caso que traiga algun elemento entramos al if.
                    foreach (MovimientoCXCDetalleDTO abono in det)
                    {
                        //Agregar detalle para que no se repita
                        efecto.Add(abono);

                        // Si CargoAbono es un Cargo restamos...
                        if (l.ImporteCargo > 0)
                        {
                            // - Documentos por vencer y/o Vencidos = Total de Documentos Cargo - Total de Doctos abono.
                            totalVencidoPorClasificacion = totalVencidoPorClasificacion - abono.ImporteAbono;
                            // A payment reduces a matched charge when its series and number equal
                            // the charge's DocuSerie and DocuNumero. With a 1000 charge and
                            // payments of 400 and 600 in a short window, the totals drop by 1000.
                            // The charge's ImporteCargo goes 1000, 600, 0, and on reaching exactly
                            // 0 it is uncounted as an overdue document.
                            totalVencidoTotalGeneral = totalVencidoTotalGeneral - abono.ImporteAbono;

                            //Realizar filtro si es Corta Corta Larga, Esto dependera del for principal
                            if(i < 12)
                            {
                                // Aqui realizamos una resta de los abonos realizados al documento.
                                l.ImporteCargo = l.ImporteCargo - abono.ImporteAbono;

                                // y restamos al Cargo original
                                totalRojaVen = totalRojaVen - abono.ImporteAbono;

                                // Condiciones para Conteo de Documentos....
                                if (l.ImporteCargo == 0)
                                {
                                    // Only an exact zero uncounts the document; a payment larger
                                    // than the remaining charge leaves a negative ImporteCargo,
                                    // and later payments then go to the else branch that feeds the
                                    // red balances.
                                    documentosVencidos = documentosVencidos - 1;
                                    rojaCount = rojaCount - 1;
                                }
                            }
                            // Si no es asi, entonces si es de tipo LARGA se resta de cantidad de abonos
                            // y todo lo demas ...
                            else
                            {
                                
                                // Long windows subtract the payment from the long-term overdue
                                // amount but do not reduce the charge's own ImporteCargo.
                                totalVencidoPorClasificacionLargo = totalVencidoPorClasificacionLargo - abono.ImporteAbono;

                                // Condiciones para Conteo de Documentos....
                                // Siempre contamos los que no tengan saldo.
                                if (l.ImporteCargo == 0)
                                {
                                    // Restar 1 documentos 
                                    documentosVencidos = documentosVencidos - 1;
                                    // Both the window's document count and the long-term count
                                    // drop by one.
                                    largaCount = largaCount - 1;
                                }

                            }
                        }
                        // Si CargoAbono es un Abono sumamos
                        else
                        {
                            // Reached when the charge's remaining ImporteCargo is no longer
                            // positive; such payments are counted and summed into the "Saldos en
                            // ROJO" overdue columns.
                            cortaVencido = cortaVencido + 1;
                            totalCortaVencido = totalCortaVencido + abono.ImporteAbono;
                        }
                    }
                }

                // Payments are collected again from listaMovimientos on the next pass, so one that
                // matched nothing now can still match a charge in a later window.
                df.Clear();

                // Guardamos La Union de la lista de movimientos...
                listaMovimientos = (listaMovimientos.Cast<MovimientoCXCDetalleDTO>().ToList().Union(efecto)).Cast<MovimientoCXCDetalleDTO>().ToList();
                // The Union only removes duplicates by the DTO's equality; the charges matched in
                // this pass are removed one by one so later windows never see them again.
                foreach (MovimientoCXCDetalleDTO cargo in regreso)
                {
                    listaMovimientos.Remove(cargo);
                }

                // Limpiamos la lista 
                regreso.Clear();


                // Aqui agregamos el Resumen.
                ResumenVencimiento dato = new ResumenVencimiento();
                // The row's percentages are still 0 here; they are computed after all windows from
                // the final grand totals.
                dato.DocumentosPorVencer = documentosPorVencer;
                dato.DocumentosVencidos = documentosVencidos;
                dato.ImportePorVencer = totalporVenPorClasificacion;
                dato.ImporteVencido = totalVencidoPorClasificacion;
                dato.PorcentajePorVencer = procenPorVencer;
                dato.PorcentajeVencido = porcenVencido;


                // Monthly label uses the window's days and month number, e.g. index 2 gives "a 90
                // días=   3 Meses".
                if (i < 12)
                {
                    // Asignacion de los vencimientos
                    dato.Vencimiento = String.Format("a {0}   días=   {1} Meses",
                                                        Convert.ToInt16(diasVencidos.GetValue(i)).ToString(),
                                                            Convert.ToString(i + 1));

                    // When ponerRegistrosEnCeros is false, a row with no positive due or overdue
                    // amount is dropped; when true, every row is kept.
                    if (!ponerRegistrosEnCeros)
                    {
                        if (dato.ImportePorVencer > 0 || dato.ImporteVencido > 0)
                        {
                            planos.Add(dato);
                        }
                    }
                    else
                    {
                        planos.Add(dato);
                    }

                }
                else
                {
                    // Only at the first yearly window are the red-balance and short-term rows
                    // appended, so in planos they follow all twelve monthly rows.
                    if (i == 12)
                    {
                        // Agregamos las rojas
                        ResumenVencimiento dlr = new ResumenVencimiento();
                        // Uses the cumulative red-balance counters: payments that hit an already
                        // settled or negative charge on the overdue side.
                        dlr.Vencimiento = "Saldos en ROJO";
                        dlr.DocumentosPorVencer = cortaCount;
                        dlr.DocumentosVencidos = cortaVencido;
                        dlr.ImportePorVencer = totalRojaPV;
                        dlr.ImporteVencido = totalCortaVencido;
                        dlr.PorcentajePorVencer = 0;
                        dlr.PorcentajeVencido = 0;

                        if (!ponerRegistrosEnCeros)
                        {
                            if (dlr.ImporteVencido > 0 || dlr.ImportePorVencer > 0)
                            {
                                planos.Add(dlr);
                            }
                        }
                        else
                        {
                            planos.Add(dlr);
                        }
                        

                        // Agregamos el Resumen de CORTA
                        ResumenVencimiento TotalCorta = new ResumenVencimiento();
                        // Short-term overdue figures are the running counts and amounts from
                        // windows 0 to 11 after payment offsets.
                        TotalCorta.Vencimiento = "Total a CORTO plazo";
                        TotalCorta.DocumentosPorVencer = cortaPorVencer;
                        TotalCorta.DocumentosVencidos = rojaCount;
                        TotalCorta.ImportePorVencer = totalCortaPV;
                        TotalCorta.ImporteVencido = totalRojaVen;
                        TotalCorta.PorcentajePorVencer = 0;
                        TotalCorta.PorcentajeVencido = 0;

                        if (!ponerRegistrosEnCeros)
                        {
                            if (TotalCorta.ImporteVencido > 0 || TotalCorta.ImportePorVencer > 0)
                            {
                                planos.Add(TotalCorta);
                            }
                        }
                        else
                        {
                            planos.Add(TotalCorta);
                        }
                        
                    }


                    // Yearly labels are chosen by index; each shows the day limit and its year
                    // count, e.g. index 13 gives "a 1080   días =  3 años".
                    switch (i)
                    {
                        case 12:
                            dato.Vencimiento = String.Format("a {0}   días =  2 años",
                                                                Convert.ToInt16(diasVencidos.GetValue(i)).ToString());
                            break;
                        case 13:
                            dato.Vencimiento = String.Format("a {0}   días =  3 años",
                                                                Convert.ToInt16(diasVencidos.GetValue(i)).ToString());
                            break;
                        case 14:
                            dato.Vencimiento = String.Format("a {0}   días =  4 años",
                                                                Convert.ToInt16(diasVencidos.GetValue(i)).ToString());
                            break;
                        case 15:
                            dato.Vencimiento = String.Format("a {0}   días =  5 años",
                                                                Convert.ToInt16(diasVencidos.GetValue(i)).ToString());
                            break;
                        case 16:
                            // Written as a literal because 1000000 does not fit in Int16, so
                            // Convert.ToInt16 would throw OverflowException for this window.
                            dato.Vencimiento = "+ 1800   días =  +5 años";
                            break;
                        default:
                            break;
                    }

                    // Same keep-or-drop rule as the monthly rows, but yearly rows go into d.
                    if (!ponerRegistrosEnCeros)
                    {
                        if (dato.ImportePorVencer > 0 || dato.ImporteVencido > 0)
                        {
                            d.Add(dato);
                        }
                    }
                    else
                    {
                        d.Add(dato);
                    }

                    // After the last window the long-term total and the general total are appended
                    // to d, after all yearly rows.
                    if (i == 16)
                    {
                        ResumenVencimiento TotalLarga = new ResumenVencimiento();
                        TotalLarga.Vencimiento = "Total a LARGO plazo";
                        TotalLarga.DocumentosPorVencer = largaPorVencer;
                        TotalLarga.DocumentosVencidos = largaCount;
                        TotalLarga.ImportePorVencer = totalporVenPorClasificacionLargo;
                        TotalLarga.ImporteVencido = totalVencidoPorClasificacionLargo;
                        if (!ponerRegistrosEnCeros)
                        {
                            if (TotalLarga.ImportePorVencer > 0 || TotalLarga.ImporteVencido > 0)
                            {
                                d.Add(TotalLarga);
                            }
                        }
                        else
                        {
                            d.Add(TotalLarga);
                        }
                        

                        // Agregamos el Total General
                        ResumenVencimiento TotalGeneral = new ResumenVencimiento();
                        TotalGeneral.Vencimiento = "Total General";
                        TotalGeneral.DocumentosPorVencer = cortaPorVencer + largaPorVencer;
                        TotalGeneral.DocumentosVencidos = rojaCount + largaPorVencer;
                        TotalGeneral.ImportePorVencer = totalCortaPV + totalporVenPorClasificacionLargo;
                        TotalGeneral.ImporteVencido = totalRojaVen + totalporVenPorClasificacionLargo;
                        // The general row's percentages are fixed at 100 when the corresponding
                        // amount is positive, and 0 otherwise.
                        TotalGeneral.PorcentajePorVencer = (totalCortaPV + totalporVenPorClasificacionLargo) > 0 ? 100 : 0;
                        TotalGeneral.PorcentajeVencido = (totalRojaVen + totalporVenPorClasificacionLargo) > 0 ? 100 : 0;
                        if (!ponerRegistrosEnCeros)
                        {
                            if (TotalGeneral.ImportePorVencer > 0 || TotalGeneral.ImporteVencido > 0)
                            {
                                d.Add(TotalGeneral);
                            }
                        }
                        else
                        {
                            d.Add(TotalGeneral);
                        }
                
                    }
                }
            }
            // Percentages for monthly rows are computed now because they need the grand totals,
            // which are only final after every window's payment offsets.
            foreach (ResumenVencimiento r in planos)
            {
                //Porcentaje Vencido
                if (r.Vencimiento != "Total a CORTO plazo" &&
                    r.Vencimiento != "Total a LARGO plazo" &&
                    r.Vencimiento != "Total General" &&
                    r.Vencimiento != "Saldos en ROJO")
                {
                    // Skipped when the overdue grand total is zero or negative, leaving the row at
                    // 0 and avoiding a division by zero.
                    if (totalVencidoTotalGeneral > 0)
                    {
                        // The share is rounded to two decimals and then to a whole Int16 with
                        // banker's rounding, so a 33.5% share becomes 34.
                        r.PorcentajeVencido = Convert.ToInt16(Math.Round(r.ImporteVencido * 100 / totalVencidoTotalGeneral, 2));
                        
                        // Ajustar Porcentajes a 100%
                        if (pTotalVencido + r.PorcentajeVencido > 100)
                            r.PorcentajeVencido = r.PorcentajeVencido - (pTotalVencido + r.PorcentajeVencido - 100);
                        // Running cap at 100: shares of 34, 34 and 33 would reach 101, so the
                        // third row is cut to 32 and the running total stays at 100.
                        pTotalVencido += r.PorcentajeVencido;
                    }



                    // Due-soon percentages are summed without the 100 cap used for overdue ones.
                    if (totalporVenciTotalGeneral > 0)
                    {
                        r.PorcentajePorVencer = Convert.ToInt16(Math.Round(r.ImportePorVencer * 100 / totalporVenciTotalGeneral, 2));
                        pTotalPorVencer = pTotalPorVencer + r.PorcentajePorVencer;
                    }
                }
                // Because planos lists monthly rows first, the short-term row receives the running
                // sums of the monthly percentages computed just before it.
                switch (r.Vencimiento)
                {
                    case "Total a CORTO plazo":
                        r.PorcentajePorVencer = pTotalPorVencer;
                        r.PorcentajeVencido = pTotalVencido;
                        break;
                    case "Saldos en ROJO":
                        r.PorcentajePorVencer = porcenRojoPorVencer;
                        r.PorcentajeVencido = porcenRojoVencido;
                        break;
                    default:
                        break;

                }
            }

            
            // Yearly rows use the same grand totals as the monthly rows, so their percentages are
            // shares of all windows combined.
            foreach (ResumenVencimiento r in d)
            {
                //Porcentaje Vencido
                if (r.Vencimiento != "Total a CORTO plazo" &&
                   r.Vencimiento != "Total a LARGO plazo" &&
                   r.Vencimiento != "Total General" &&
                   r.Vencimiento != "Saldos en ROJO")
                {
                    if (totalVencidoTotalGeneral > 0)
                    {
                        // porcenVencLarga adds up the overdue percentages of the yearly rows for
                        // the long-term total row.
                        r.PorcentajeVencido = Convert.ToInt16(Math.Round(r.ImporteVencido * 100 / totalVencidoTotalGeneral, 2));
                        porcenVencLarga = porcenVencLarga + r.PorcentajeVencido;
                    }


                    //Porcentaje por vencer
                    if (totalporVenciTotalGeneral > 0)
                    {
                        r.PorcentajePorVencer = Convert.ToInt16(Math.Round(r.ImportePorVencer * 100 / totalporVenciTotalGeneral, 2));
                        porcenVencCorta = r.PorcentajePorVencer;
                    }
                }
                // The long-term row comes after the yearly rows in d, so it receives the values
                // gathered from them.
                switch (r.Vencimiento)
                {
                    case "Total a LARGO plazo":
                        r.PorcentajePorVencer = porcenVencCorta;
                        r.PorcentajeVencido = porcenVencLarga;
                        break;
                    default:
                        break;
                }

            }

            // Monthly and short-term rows come first, followed by yearly, long-term and general
            // rows.
            planos = planos.Union(d).ToList();
            return planos;
        }

        /// <summary>
        /// Obtener nuevo folio del movimiento
        /// </summary>
        /// <param name="idTipoPoliza"></param>
        /// <param name="tipoMov"></param>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public Int32 ObtenerNuevoFolioTipoPoliza(Int32 idTipoPoliza, Int32 tipoMov, Int32 idEmpresa, Int32 idSucursal, DateTime fecha)
        {
            // The policy type is loaded first because its numbering setting decides whether the
            // count restarts monthly or yearly.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosTipoPoliza ServiciosTipoPoliza = (IServiciosTipoPoliza)ctx["ServiciosTipoPoliza"];

            TipoPoliza TP = ServiciosTipoPoliza.FindById(idTipoPoliza);

            Int32 folioNvo = 0;
            Object obj = null;
            // The object query takes the highest movement number for the same policy type,
            // company, branch and year.
            StringBuilder cmd = new StringBuilder(" select max(m.Clave) from MovimientoCXP as m ");
            cmd.Append(" where m.TipoPoliza.Id = " + idTipoPoliza + " and  m.Empresa.Id = " + idEmpresa + " and Sucursal.Id = " + idSucursal);
            cmd.Append(" and m.Anio = " + fecha.Year);
            // When IniciaNumeracion is 1 the month is also filtered, so numbering restarts every
            // month; any other value keeps one sequence for the whole year.
            if (TP.IniciaNumeracion == 1)
                cmd.Append(" and m.Mes = " + fecha.Month);
            // The first element of the returned ArrayList holds the max aggregate, which is null
            // when no movement matches the filters.
            obj = _DAO.FindObjectsByQuery(cmd.ToString(), 1);
            // No prior movement in the period gives folio 1.
            if (((System.Collections.ArrayList)(obj))[0] == null)
            {
                folioNvo = 1;
            }
            else
            {
                // Otherwise the highest existing number plus one, e.g. 57 gives 58.
                folioNvo = (Int32)((System.Collections.ArrayList)(obj))[0];
                folioNvo++;
            }
            return folioNvo;
        }

        /// <summary>
        /// Passes all arguments straight to _DAO.ObtenerTotalesMensuales and returns its list.
        /// </summary>
        public IList<Movimiento> ObtenerTotalesMensuales(int idCliente, int idCuenta, String fecha, int idEmpresa, int idSucursal, Boolean V)
        {
            return _DAO.ObtenerTotalesMensuales(idCliente, idCuenta, fecha, idEmpresa, idSucursal, V);
        }

        /// <summary>
        /// Actualiza el saldo de los documentos de venta para los movimientos editados
        /// </summary>
        public void ActualizaSaldo(MovimientoCXP movimiento)
        {
            // Company and branch come from the movement, so Sucursal and Empresa must be set or
            // these lines throw.
            Int32 idSucursal = movimiento.Sucursal.Id;
            Int32 idEmpresa = movimiento.Empresa.Id;
            decimal nuevoSaldo = 0;

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosTipoComprobanteCompra serviciosDocsVenta = (IServiciosTipoComprobanteCompra)ctx["ServiciosDocumentoCompra"];

            // For a movement that already exists (Id > 0) the saved detail snapshot in
            // _movimientoSinModificar must hold entries; an empty snapshot throws before anything
            // else runs.
            if (movimiento.Id > 0)
            {
                IList<string> lista;
                if (_movimientoSinModificar.Count > 0)
                {
                    lista = _movimientoSinModificar;
                }
                else
                {
                    throw new Exception();
                }
                foreach (string d in lista)
                {
                    // Each snapshot entry is a pipe-separated record. Field 0 is the client id, 2
                    // the amount to pay, 3 the payment amount, 6 and 7 the document series and
                    // number, and 8 and 9 the affected invoice series and number.
                    int idCliente = int.Parse(d.Split('|')[0]);
                    decimal importePagar = decimal.Parse(d.Split('|')[2]);
                    decimal importeAbono = decimal.Parse(d.Split('|')[3]);
                    // The amount to pay wins unless it is 0. For example, fields 2 and 3 of "0"
                    // and "150" give 150, while "80" and "150" give 80.
                    importeAbono = importePagar == 0 ? importeAbono : importePagar;
                    nuevoSaldo = importeAbono;
                    string serieDoc = d.Split('|')[6];
                    long folioDoc = long.Parse(d.Split('|')[7]);
                    string serieFactura = d.Split('|')[8];
                    long folioFactura = long.Parse(d.Split('|')[9]);
                    // The old amount is added back to the affected invoice's balance, matched by
                    // number, series (empty when there is none), client, branch and company.
                    string cmd = "update _DocumentoVenta set saldo = saldo + " + nuevoSaldo +
                                 " where Clave = " + folioFactura + " and ISNUll(DocuSerie,'') " + (serieFactura != "" ? " = '" + serieFactura + "'" : "= ''") +
                                 " and Cliente.Id= " + idCliente + " and CodiSucursal.Id = " + idSucursal + " and CodiEmpresa.Id =" + idEmpresa;
                }
            }
            // Each current detail gives a statement that subtracts its amount from the invoice it
            // affects.
            foreach (MovimientoCXPDetalle d in movimiento.MovimientosCXPDetalles)
            {
                int idCliente = d.Proveedor.Id;
                // Uses the detail's Importe, and the detail's provider id fills the Cliente.Id
                // filter of the statement.
                nuevoSaldo = d.Importe;
                string serieFactura = d.DocuAfectaSerie;
                long folioFactura = d.DocuAfectaNumero;

                string cmd = "update _DocumentoVenta set saldo = saldo - " + nuevoSaldo +
                              " where Clave = " + folioFactura + " and ISNUll(DocuSerie,'') " + (serieFactura != "" ? " = '" + serieFactura + "'" : " = ''") +
                              " and Cliente.Id= " + idCliente + " and CodiSucursal.Id = " + idSucursal + " and CodiEmpresa.Id =" + idEmpresa;
            }
        }
        #endregion
    }
}
