/*
 * Builds a yearly, month-by-month inventory movement summary for one article from the rows of
 * tblArticuloCosteo. GeneraciondeListadoArticuloCosteoPorSQL builds and runs a filtered SQL query
 * and maps each result row into an ArticuloCosteo. ObtenerListaMovimientoInventarioAcumulado
 * groups those rows into month totals of entries (cargo) and exits (abono). It takes the January
 * opening stock from ObtenerExistenciaInicialAnio and carries each month's closing stock into the
 * next month. EscaparLiteral and LimpiarListaClaves prepare the text values that are written into
 * the SQL string, and ObtenerAniosdeConsulta lists the years that can be queried.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using System.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        #region Registros

        #region Reportes

        /// <summary>
        /// Returns twelve AcumuladoMensualCXC rows, January to December, each holding opening
        /// stock, entries, exits and closing stock as quantities for the article in the given year.
        /// Movements come from GeneraciondeListadoArticuloCosteoPorSQL, and January's opening comes
        /// from ObtenerExistenciaInicialAnio. Every later month opens with the previous month's
        /// closing, so a change to one month's totals flows into all the months after it. The anio
        /// argument has to be a real year: with the default 0, ObtenerExistenciaInicialAnio cannot
        /// build its cut-off date.
        /// </summary>
        public List<AcumuladoMensualCXC> ObtenerListaMovimientoInventarioAcumulado(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int anio = 0)
        {
            List<MovimientoInventarioAcumulado> listaMIA = new List<MovimientoInventarioAcumulado>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloServicio ServiciosArticuloSer = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosCuentaInventario ServiciosCtaInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            enumTipoCosteoArticulo tipoCosteo = ServiciosCtaInventario.ObtenerCosteoCuentaInventario(idCuentaInventario);

            IServiciosBaseDatos _DAOBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<AcumuladoMensualCXC> lstMovAcum = new List<AcumuladoMensualCXC>();

            // Passing anio here already limits the SQL to movements whose header year (mii.anio)
            // equals anio. The loop below then filters again on each row's own costing date.
            List<ArticuloCosteo> listaGeneral = GeneraciondeListadoArticuloCosteoPorSQL(idEmpresa, idSucursal, idCuentaInventario, idArticulo, anio);

            #region consulta y acumulado

            if (listaGeneral != null)
            {
                // The code below uses these rows only by position: 0 is opening stock, 1 is
                // entries, 2 is exits and 3 is closing stock. Adding or reordering rows would
                // shift every listaMIA[n] reference.
                listaMIA.Add(new MovimientoInventarioAcumulado("Existencia Inicial"));
                listaMIA.Add(new MovimientoInventarioAcumulado("Entradas"));
                listaMIA.Add(new MovimientoInventarioAcumulado("Salidas"));
                listaMIA.Add(new MovimientoInventarioAcumulado("Existencia Final"));

                foreach (ArticuloCosteo item in listaGeneral)
                {
                    #region para el año que se consulta
                    // Rows whose costing date falls in a different year than anio are skipped,
                    // even when their movement header year matched the SQL filter.
                    if (item.Fecha.Year == anio)
                    {
                        // Each movement is added to the month of its costing date. CantidadCargo
                        // goes to the entries row and CantidadAbono to the exits row. Each amount
                        // is quantity times Costo, rounded to 2 decimals per movement before
                        // summing. For example, a cargo of 3 at cost 1.005 adds 3 to the quantity
                        // and 3.02 (3.015 rounded) to the amount.
                        switch (item.Fecha.Month)
                        {
                            case 1:
                                listaMIA[1].EneroCantidad += item.CantidadCargo;
                                listaMIA[1].EneroImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].EneroCantidad += item.CantidadAbono;
                                listaMIA[2].EneroImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 2:
                                listaMIA[1].FebreroCantidad += item.CantidadCargo;
                                listaMIA[1].FebreroImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].FebreroCantidad += item.CantidadAbono;
                                listaMIA[2].FebreroImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 3:
                                listaMIA[1].MarzoCantidad += item.CantidadCargo;
                                listaMIA[1].MarzoImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].MarzoCantidad += item.CantidadAbono;
                                listaMIA[2].MarzoImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 4:
                                listaMIA[1].AbrilCantidad += item.CantidadCargo;
                                listaMIA[1].AbrilImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].AbrilCantidad += item.CantidadAbono;
                                listaMIA[2].AbrilImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 5:
                                listaMIA[1].MayoCantidad += item.CantidadCargo;
                                listaMIA[1].MayoImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].MayoCantidad += item.CantidadAbono;
                                listaMIA[2].MayoImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 6:
                                listaMIA[1].JunioCantidad += item.CantidadCargo;
                                listaMIA[1].JunioImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].JunioCantidad += item.CantidadAbono;
                                listaMIA[2].JunioImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 7:
                                listaMIA[1].JulioCantidad += item.CantidadCargo;
                                listaMIA[1].JulioImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].JulioCantidad += item.CantidadAbono;
                                listaMIA[2].JulioImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 8:
                                listaMIA[1].AgostoCantidad += item.CantidadCargo;
                                listaMIA[1].AgostoImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].AgostoCantidad += item.CantidadAbono;
                                listaMIA[2].AgostoImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 9:
                                listaMIA[1].SeptiembreCantidad += item.CantidadCargo;
                                listaMIA[1].SeptiembreImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].SeptiembreCantidad += item.CantidadAbono;
                                listaMIA[2].SeptiembreImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 10:
                                listaMIA[1].OctubreCantidad += item.CantidadCargo;
                                listaMIA[1].OctubreImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].OctubreCantidad += item.CantidadAbono;
                                listaMIA[2].OctubreImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 11:
                                listaMIA[1].NoviembreCantidad += item.CantidadCargo;
                                listaMIA[1].NoviembreImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].NoviembreCantidad += item.CantidadAbono;
                                listaMIA[2].NoviembreImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            case 12:
                                listaMIA[1].DiciembreCantidad += item.CantidadCargo;
                                listaMIA[1].DiciembreImporte += Math.Round(item.CantidadCargo * item.Costo, 2);

                                listaMIA[2].DiciembreCantidad += item.CantidadAbono;
                                listaMIA[2].DiciembreImporte += Math.Round(item.CantidadAbono * item.Costo, 2);

                                break;
                            default:
                                break;
                        }
                    }
                    #endregion
                }

                // January's opening is the only value not taken from the movement loop.
                // ObtenerExistenciaInicialAnio is called twice, once for the quantity and once for
                // the amount. Only the amount result is rounded here, because that method returns
                // it unrounded.
                listaMIA[0].EneroCantidad = ObtenerExistenciaInicialAnio(idEmpresa, idSucursal, idCuentaInventario, idArticulo, anio, enumTipoExistenciaCantidadImporte.Cantidad);
                listaMIA[0].EneroImporte = Math.Round(ObtenerExistenciaInicialAnio(idEmpresa, idSucursal, idCuentaInventario, idArticulo, anio, enumTipoExistenciaCantidadImporte.Importe), 2);
                // Closing equals opening plus entries minus exits. For example, an opening of 10,
                // entries of 5 and exits of 3 give a closing of 12, which the next block copies
                // into February's opening.
                listaMIA[3].EneroCantidad = (listaMIA[0].EneroCantidad + listaMIA[1].EneroCantidad) - listaMIA[2].EneroCantidad;
                listaMIA[3].EneroImporte = Math.Round((listaMIA[0].EneroImporte + listaMIA[1].EneroImporte) - listaMIA[2].EneroImporte, 2);

                // Roll-forward chain: each month's opening is the previous month's closing. The
                // chain therefore has to run in calendar order, since each step reads the closing
                // computed just before it.
                listaMIA[0].FebreroCantidad = listaMIA[3].EneroCantidad;
                listaMIA[0].FebreroImporte = Math.Round(listaMIA[3].EneroImporte, 2);
                listaMIA[3].FebreroCantidad = (listaMIA[0].FebreroCantidad + listaMIA[1].FebreroCantidad) - listaMIA[2].FebreroCantidad;
                listaMIA[3].FebreroImporte = Math.Round((listaMIA[0].FebreroImporte + listaMIA[1].FebreroImporte) - listaMIA[2].FebreroImporte, 2);

                listaMIA[0].MarzoCantidad = listaMIA[3].FebreroCantidad;
                listaMIA[0].MarzoImporte = Math.Round(listaMIA[3].FebreroImporte, 2);
                listaMIA[3].MarzoCantidad = (listaMIA[0].MarzoCantidad + listaMIA[1].MarzoCantidad) - listaMIA[2].MarzoCantidad;
                listaMIA[3].MarzoImporte = Math.Round((listaMIA[0].MarzoImporte + listaMIA[1].MarzoImporte) - listaMIA[2].MarzoImporte, 2);

                listaMIA[0].AbrilCantidad = listaMIA[3].MarzoCantidad;
                listaMIA[0].AbrilImporte = Math.Round(listaMIA[3].MarzoImporte, 2);
                listaMIA[3].AbrilCantidad = (listaMIA[0].AbrilCantidad + listaMIA[1].AbrilCantidad) - listaMIA[2].AbrilCantidad;
                listaMIA[3].AbrilImporte = Math.Round((listaMIA[0].AbrilImporte + listaMIA[1].AbrilImporte) - listaMIA[2].AbrilImporte, 2);

                listaMIA[0].MayoCantidad = listaMIA[3].AbrilCantidad;
                listaMIA[0].MayoImporte = Math.Round(listaMIA[3].AbrilImporte, 2);
                listaMIA[3].MayoCantidad = (listaMIA[0].MayoCantidad + listaMIA[1].MayoCantidad) - listaMIA[2].MayoCantidad;
                listaMIA[3].MayoImporte = Math.Round((listaMIA[0].MayoImporte + listaMIA[1].MayoImporte) - listaMIA[2].MayoImporte, 2);

                listaMIA[0].JunioCantidad = listaMIA[3].MayoCantidad;
                listaMIA[0].JunioImporte = Math.Round(listaMIA[3].MayoImporte, 2);
                listaMIA[3].JunioCantidad = (listaMIA[0].JunioCantidad + listaMIA[1].JunioCantidad) - listaMIA[2].JunioCantidad;
                listaMIA[3].JunioImporte = Math.Round((listaMIA[0].JunioImporte + listaMIA[1].JunioImporte) - listaMIA[2].JunioImporte, 2);

                listaMIA[0].JulioCantidad = listaMIA[3].JunioCantidad;
                listaMIA[0].JulioImporte = Math.Round(listaMIA[3].JunioImporte, 2);
                listaMIA[3].JulioCantidad = (listaMIA[0].JulioCantidad + listaMIA[1].JulioCantidad) - listaMIA[2].JulioCantidad;
                listaMIA[3].JulioImporte = Math.Round((listaMIA[0].JulioImporte + listaMIA[1].JulioImporte) - listaMIA[2].JulioImporte, 2);

                listaMIA[0].AgostoCantidad = listaMIA[3].JulioCantidad;
                listaMIA[0].AgostoImporte = Math.Round(listaMIA[3].JulioImporte, 2);
                listaMIA[3].AgostoCantidad = (listaMIA[0].AgostoCantidad + listaMIA[1].AgostoCantidad) - listaMIA[2].AgostoCantidad;
                listaMIA[3].AgostoImporte = Math.Round((listaMIA[0].AgostoImporte + listaMIA[1].AgostoImporte) - listaMIA[2].AgostoImporte, 2);

                listaMIA[0].SeptiembreCantidad = listaMIA[3].AgostoCantidad;
                listaMIA[0].SeptiembreImporte = Math.Round(listaMIA[3].AgostoImporte, 2);
                listaMIA[3].SeptiembreCantidad = (listaMIA[0].SeptiembreCantidad + listaMIA[1].SeptiembreCantidad) - listaMIA[2].SeptiembreCantidad;
                listaMIA[3].SeptiembreImporte = Math.Round((listaMIA[0].SeptiembreImporte + listaMIA[1].SeptiembreImporte) - listaMIA[2].SeptiembreImporte, 2);

                listaMIA[0].OctubreCantidad = listaMIA[3].SeptiembreCantidad;
                listaMIA[0].OctubreImporte = Math.Round(listaMIA[3].SeptiembreImporte, 2);
                listaMIA[3].OctubreCantidad = (listaMIA[0].OctubreCantidad + listaMIA[1].OctubreCantidad) - listaMIA[2].OctubreCantidad;
                listaMIA[3].OctubreImporte = Math.Round((listaMIA[0].OctubreImporte + listaMIA[1].OctubreImporte) - listaMIA[2].OctubreImporte, 2);

                listaMIA[0].NoviembreCantidad = listaMIA[3].OctubreCantidad;
                listaMIA[0].NoviembreImporte = Math.Round(listaMIA[3].OctubreImporte, 2);
                listaMIA[3].NoviembreCantidad = (listaMIA[0].NoviembreCantidad + listaMIA[1].NoviembreCantidad) - listaMIA[2].NoviembreCantidad;
                listaMIA[3].NoviembreImporte = Math.Round((listaMIA[0].NoviembreImporte + listaMIA[1].NoviembreImporte) - listaMIA[2].NoviembreImporte, 2);

                listaMIA[0].DiciembreCantidad = listaMIA[3].NoviembreCantidad;
                listaMIA[0].DiciembreImporte = Math.Round(listaMIA[3].NoviembreImporte, 2);
                listaMIA[3].DiciembreCantidad = (listaMIA[0].DiciembreCantidad + listaMIA[1].DiciembreCantidad) - listaMIA[2].DiciembreCantidad;
                listaMIA[3].DiciembreImporte = Math.Round((listaMIA[0].DiciembreImporte + listaMIA[1].DiciembreImporte) - listaMIA[2].DiciembreImporte, 2);
            }
            #endregion

            // Only the Cantidad fields are copied into the returned rows. SaldoAnterior, Cargos,
            // Abonos and SaldoActual map to rows 0, 1, 2 and 3. The Importe totals computed above
            // do not reach the result.
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Enero", SaldoAnterior = listaMIA[0].EneroCantidad, Cargos = listaMIA[1].EneroCantidad, Abonos = listaMIA[2].EneroCantidad, SaldoActual = listaMIA[3].EneroCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Febrero", SaldoAnterior = listaMIA[0].FebreroCantidad, Cargos = listaMIA[1].FebreroCantidad, Abonos = listaMIA[2].FebreroCantidad, SaldoActual = listaMIA[3].FebreroCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Marzo", SaldoAnterior = listaMIA[0].MarzoCantidad, Cargos = listaMIA[1].MarzoCantidad, Abonos = listaMIA[2].MarzoCantidad, SaldoActual = listaMIA[3].MarzoCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Abril", SaldoAnterior = listaMIA[0].AbrilCantidad, Cargos = listaMIA[1].AbrilCantidad, Abonos = listaMIA[2].AbrilCantidad, SaldoActual = listaMIA[3].AbrilCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Mayo", SaldoAnterior = listaMIA[0].MayoCantidad, Cargos = listaMIA[1].MayoCantidad, Abonos = listaMIA[2].MayoCantidad, SaldoActual = listaMIA[3].MayoCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Junio", SaldoAnterior = listaMIA[0].JunioCantidad, Cargos = listaMIA[1].JunioCantidad, Abonos = listaMIA[2].JunioCantidad, SaldoActual = listaMIA[3].JunioCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Julio", SaldoAnterior = listaMIA[0].JulioCantidad, Cargos = listaMIA[1].JulioCantidad, Abonos = listaMIA[2].JulioCantidad, SaldoActual = listaMIA[3].JulioCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Agosto", SaldoAnterior = listaMIA[0].AgostoCantidad, Cargos = listaMIA[1].AgostoCantidad, Abonos = listaMIA[2].AgostoCantidad, SaldoActual = listaMIA[3].AgostoCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Septiembre", SaldoAnterior = listaMIA[0].SeptiembreCantidad, Cargos = listaMIA[1].SeptiembreCantidad, Abonos = listaMIA[2].SeptiembreCantidad, SaldoActual = listaMIA[3].SeptiembreCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Octubre", SaldoAnterior = listaMIA[0].OctubreCantidad, Cargos = listaMIA[1].OctubreCantidad, Abonos = listaMIA[2].OctubreCantidad, SaldoActual = listaMIA[3].OctubreCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Noviembre", SaldoAnterior = listaMIA[0].NoviembreCantidad, Cargos = listaMIA[1].NoviembreCantidad, Abonos = listaMIA[2].NoviembreCantidad, SaldoActual = listaMIA[3].NoviembreCantidad });
            lstMovAcum.Add(new AcumuladoMensualCXC() { NombreMes = "Diciembre", SaldoAnterior = listaMIA[0].DiciembreCantidad, Cargos = listaMIA[1].DiciembreCantidad, Abonos = listaMIA[2].DiciembreCantidad, SaldoActual = listaMIA[3].DiciembreCantidad });

            return lstMovAcum;
        }

        /// <summary>
        /// Returns one ArticuloCosteo per row of tblArticuloCosteo that matches the filters, with
        /// related company, branch, inventory account, article, currency, line, movement detail and
        /// entry/exit concept data filled in. Every numeric filter argument left at 0, and every
        /// string left empty, adds no condition, so calling it with all zeros reads the whole
        /// table. The list is empty, not null, when nothing matches.
        /// </summary>
        public List<ArticuloCosteo> GeneraciondeListadoArticuloCosteoPorSQL(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int anio
            , string fechaInicial = "", string fechaFinal = "", string conceptosES_ = "", bool soloEntrdasyCancSalidas = false, long idACAfectaSalida = 0)
        {
            List<MovimientoInventarioAcumulado> listaMIA = new List<MovimientoInventarioAcumulado>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _DAOBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<AcumuladoMensualCXC> lstMovAcum = new List<AcumuladoMensualCXC>();

            // The always-true "1 = 1" condition lets every optional filter below be appended with
            // a leading "and", whichever of them are present.
            string filtros = " where 1 = 1 ";
            if (idEmpresa != 0)
            {
                filtros = filtros + " and aco.idEmpresa = " + idEmpresa.ToString();
            }
            if (idSucursal != 0)
            {
                filtros = filtros + " and aco.idSucursal = " + idSucursal.ToString();
            }
            if (idCuentaInventario != 0)
            {
                filtros = filtros + " and aco.idCuentaInventario = " + idCuentaInventario.ToString();
            }
            if (idArticulo != 0)
            {
                filtros = filtros + " and aco.idArticuloServicio = " + idArticulo.ToString();
            }
            // The year filter uses the movement header year (mii.anio), not the year of aco.fecha.
            if (anio != 0)
            {
                filtros = filtros + " and mii.anio = " + anio.ToString();
            }

            // Both bounds are needed for a date filter; with only one, no date condition is added.
            // Style 112 turns aco.fecha into eight-digit year-month-day text, so the bounds must
            // use the same format for the text comparison to match the dates. BETWEEN includes
            // both ends. Single quotes in the bounds are doubled by EscaparLiteral.
            if (!string.IsNullOrEmpty(fechaInicial) && !string.IsNullOrEmpty(fechaFinal))
            {
                filtros = filtros + "  and convert(varchar, aco.fecha,112) between '" + EscaparLiteral(fechaInicial) + "' and '" + EscaparLiteral(fechaFinal) + "'  ";
            }
            // The concept keys arrive as a comma-separated string and are reduced by
            // LimpiarListaClaves to bare integers before going into the IN list.
            if (!string.IsNullOrEmpty(conceptosES_)) {
                filtros = filtros + " and ces.clave  in (" + LimpiarListaClaves(conceptosES_) + " ) ";
            }

            // Keeps only two kinds of row: entries with a positive cargo that are not cancelled,
            // and rows with a negative abono that are cancelled.
            if (soloEntrdasyCancSalidas) {
                filtros += " and ((aco.cantidadCargo > 0 and aco.fechaCancelado is null) or (aco.cantidadAbono < 0 and  aco.fechaCancelado is not null)) ";
            }

            // Restricts the result to costing rows whose idAfecta points to the given costing id.
            if (idACAfectaSalida != 0)
            {
                filtros = filtros + " and aco.idAfecta = " + idACAfectaSalida.ToString();
            }

            #region consulta al Servidor
            #region STRING
            // The mapping loop below reads columns by position, not by name. For example, dr[17]
            // is aco.id, dr[26] is aco.fechaCancelado and dr[44] is mid.fechaCancelado, so adding,
            // removing or reordering a selected column shifts every index after it.
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(" select   ");
            sbSQL.Append(" emp.id, emp.clave, emp.nombre,  ");
            sbSQL.Append(" suc.id, suc.clave, suc.nombre,  ");
            sbSQL.Append(" cui.id, cui.clave, cui.nombre,  ");
            sbSQL.Append(" art.id, art.clave, art.nombre,  ");
            sbSQL.Append(" mon.id, mon.clave, mon.nombre,aco.tipodeCambio,  ");
            sbSQL.Append(" mid.CargoAbono,  ");
            sbSQL.Append(" aco.id,aco.cantidadCargo,aco.cantidadAbono,  ");
            sbSQL.Append(" aco.costo, aco.fecha, aco.existencia,  ");
            sbSQL.Append(" aco.costoFinal, aco.costoPromedioPonderado,  ");
            sbSQL.Append(" aco.idAfecta, aco.fechaCancelado,  ");
            sbSQL.Append(" aco.costoOtraMoneda, aco.costoFinalOtraMoneda,  ");
            sbSQL.Append(" mid.id,mid.comprobanteSerie, mid.comprobanteFolio, mid.idComprobanteVentaDetalle, mid.idComprobanteCompraDetalle, ");
            sbSQL.Append(" mii.id, mii.clave,mii.fecha, mii.anio,  ");
            sbSQL.Append(" niv.clave, niv.nombre, niv.lineaImpresion,  ");
            sbSQL.Append(" ces.id, ces.clave, ces.nombre,  ");
            sbSQL.Append(" mid.fechaCancelado  ");
            // Inner joins drop any costing row that lacks a movement detail, movement header,
            // company, branch, inventory account or article. Currency, line and entry/exit concept
            // are left joins, so those columns can be NULL.
            sbSQL.Append(" from tblArticuloCosteo aco ");
            sbSQL.Append(" inner join tblMovimientosInventariosDetalle mid on mid.id = aco.idMovimientoInventarioDetalle ");
            sbSQL.Append(" inner join tblEmpresas emp on emp.id = aco.idEmpresa  ");
            sbSQL.Append(" inner join tblSucursales suc on suc.id = aco.idSucursal  ");
            sbSQL.Append(" inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario  ");
            sbSQL.Append(" inner join tblArticulos art on art.id = aco.idArticuloServicio  ");
            sbSQL.Append(" inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento  ");
            sbSQL.Append(" left join tblMonedas mon on mon.id = aco.idMoneda  ");
            sbSQL.Append(" left join tblNiveles niv on niv.id = art.idLinea   ");
            sbSQL.Append(" left join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida  ");
            sbSQL.Append(filtros);
            #endregion

            List<ArticuloCosteo> listaGeneral = new List<ArticuloCosteo>();
            // The query runs on the current transaction of the session's database, so it sees
            // changes not yet committed in that transaction.
            DataTable dtData = _DAOBase.ObtenerDataTable(tx, sbSQL.ToString());

            if (dtData.Rows.Count > 0)
            {
                foreach (DataRow dr in dtData.Rows)
                {
                    ArticuloCosteo itemInventario = new ArticuloCosteo();
                    // The costing row's own id is read from column 17 (aco.id).
                    itemInventario.Id = int.Parse(dr[17].ToString());
                    // A SQL NULL comes back as DBNull.Value, not null, and DBNull.Value.ToString()
                    // returns an empty string. The IsNullOrEmpty test is therefore the check that
                    // skips missing values.
                    if (dr[0] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[0].ToString()))
                        {
                            itemInventario.IdEmpresa = new EmpresaDTO()
                            {
                                Id = int.Parse(dr[0].ToString()),
                                Clave = int.Parse(dr[1].ToString()),
                                Nombre = dr[2].ToString()
                            };
                            itemInventario.EmpresaClave = int.Parse(dr[1].ToString());
                        }
                    }
                    // Branch, inventory account and article come from inner joins and are parsed
                    // without a NULL check. Their id and numeric key columns must parse as int,
                    // while the article key is kept as text.
                    itemInventario.IdSucursal = new SucursalDTO()
                    {
                        Id = int.Parse(dr[3].ToString()),
                        Clave = int.Parse(dr[4].ToString()),
                        Nombre = dr[5].ToString()
                    };
                    itemInventario.SucursalClave = int.Parse(dr[4].ToString());
                    itemInventario.IdCuentaInventario = new CuentaInventarioDTO()
                    {
                        Id = int.Parse(dr[6].ToString()),
                        Clave = int.Parse(dr[7].ToString()),
                        Nombre = dr[8].ToString()
                    };
                    itemInventario.CuentaInventarioClave = int.Parse(dr[7].ToString());
                    itemInventario.Articulo = new ArticuloDTO()
                    {
                        Id = int.Parse(dr[9].ToString()),
                        Clave = dr[10].ToString(),
                        Nombre = dr[11].ToString()
                    };
                    itemInventario.ArticuloClave = dr[10].ToString();
                    // The line data comes from tblNiveles: niv.lineaImpresion (column 40) becomes
                    // SubLineaClave and niv.clave (column 38) becomes LineaClave. Both are set
                    // only when lineaImpresion has a value.
                    if (dr[40] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[40].ToString()))
                        {
                            itemInventario.SubLineaClave = dr[40].ToString();
                            itemInventario.LineaClave = int.Parse(dr[38].ToString());
                        }
                    }
                    // Currency and exchange rate are filled only when the left-joined currency id
                    // is present. Otherwise Moneda stays unset and TipodeCambio keeps its default.
                    if (dr[12] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[12].ToString()))
                        {
                            itemInventario.Moneda = new Moneda()
                            {
                                Id = int.Parse(dr[12].ToString()),
                                Clave = int.Parse(dr[13].ToString()),
                                Nombre = dr[14].ToString(),
                            };

                            itemInventario.TipodeCambio = Decimal.Parse(dr[15].ToString());
                        }
                    }
                    // Quantities, cost and date are parsed with the current culture's number and
                    // date formats.
                    itemInventario.CantidadCargo = Decimal.Parse(dr[18].ToString());
                    itemInventario.CantidadAbono = Decimal.Parse(dr[19].ToString());
                    itemInventario.Costo = Decimal.Parse(dr[20].ToString());
                    itemInventario.Fecha = Convert.ToDateTime(dr[21].ToString());

                    // The cancellation date on the costing row (aco.fechaCancelado) takes
                    // precedence. The movement detail's cancellation date is used only when the
                    // costing row has none.
                    if (dr[26] != null || dr[44] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[26].ToString()))
                        {
                            itemInventario.FechaCancelado = Convert.ToDateTime(dr[26].ToString());
                        }
                        else if (!string.IsNullOrEmpty(dr[44].ToString()))
                        {
                            itemInventario.FechaCancelado = Convert.ToDateTime(dr[44].ToString());
                        }
                    }

                    itemInventario.Existencia = Decimal.Parse(dr[22].ToString());
                    itemInventario.CostoFinal = Decimal.Parse(dr[23].ToString());

                    // MovimientoInventarioDetalleAfecta is built from the joined movement detail
                    // (column 29 onward), its movement header (columns 34, 35, 37) and the
                    // entry/exit concept (columns 41 to 43).
                    if (dr[29] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[29].ToString()))
                        {
                            itemInventario.MovimientoInventarioDetalleAfecta = new MovimientoInventarioDetalleDTO()
                            {
                                Id = int.Parse(dr[29].ToString()),
                                MovimientoInventario = new MovimientoInventario() { Id = int.Parse(dr[34].ToString()), Clave = int.Parse(dr[35].ToString()), Anio = int.Parse(dr[37].ToString()) },
                                ComprobanteSerie = dr[30].ToString(),
                                ComprobanteFolio = int.Parse(dr[31].ToString()),
                                MovimientoInventarioClave = int.Parse(dr[35].ToString()),
                                ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = int.Parse(dr[41].ToString()), Clave = int.Parse(dr[42].ToString()), Nombre = dr[43].ToString() }
                            };
                        }
                    }

                    // The same precedence between the two cancellation dates is applied to the
                    // detail object. This runs only after the detail object has been created
                    // above.
                    if ((dr[26] != null || dr[44] != null) && itemInventario.MovimientoInventarioDetalleAfecta != null)
                    {
                        if (!string.IsNullOrEmpty(dr[26].ToString()))
                        {
                            itemInventario.MovimientoInventarioDetalleAfecta.FechaCancelado = Convert.ToDateTime(dr[26].ToString());
                        }
                        else if (!string.IsNullOrEmpty(dr[44].ToString()))
                        {
                            itemInventario.MovimientoInventarioDetalleAfecta.FechaCancelado = Convert.ToDateTime(dr[44].ToString());
                        }
                    }

                    listaGeneral.Add(itemInventario);
                }
            }
            #endregion

            return listaGeneral;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside one quoted SQL string literal. For
        /// example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscaparLiteral(string valor)
        {
            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Splits the list on commas, trims spaces and single quotes from each part, and keeps only
        /// the parts that parse as int, re-emitted in their plain integer form. For example, "'1',
        /// 02,x" becomes "1,2".
        /// </summary>
        private static string LimpiarListaClaves(string claves)
        {
            List<string> lista = new List<string>();
            foreach (string parte in claves.Split(','))
            {
                int clave;
                if (int.TryParse(parte.Trim().Trim('\'').Trim(), out clave))
                {
                    lista.Add(clave.ToString());
                }
            }
            // When no part parses, the text "null" is returned so the caller's IN list becomes "in
            // (null)", which no row satisfies in SQL. The concept filter then returns nothing
            // instead of producing an empty, invalid list.
            return lista.Count > 0 ? string.Join(",", lista) : "null";
        }

        /// <summary>
        /// Returns the years available for the article and location exactly as
        /// _DAO.ObtenerListadeAniosConsultaPorArticulo gives them back.
        /// </summary>
        public List<object> ObtenerAniosdeConsulta(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            List<object> arraAniosConsulta = new List<object>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloServicio ServiciosArticuloSer = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosCuentaInventario ServiciosCtaInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            enumTipoCosteoArticulo tipoCosteo = ServiciosCtaInventario.ObtenerCosteoCuentaInventario(idCuentaInventario);

            List<object> lstMovAcum = _DAO.ObtenerListadeAniosConsultaPorArticulo(idEmpresa, idSucursal, idCuentaInventario, idArticulo);

            return lstMovAcum;
        }

        /// <summary>
        /// Returns the stock at the start of anio, either as a quantity or as a valued amount,
        /// depending on tipo. Any other tipo value returns 0.
        /// </summary>
        public decimal ObtenerExistenciaInicialAnio(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int anio, enumTipoExistenciaCantidadImporte tipo)
        {
            decimal ExistenciaCantImporte = 0;
            ArticuloCosteo itemInventario = new ArticuloCosteo();
            // The cut-off is January 1 of anio, built before tipo is checked. A value of anio
            // outside 1 to 9999, including 0, makes the DateTime constructor throw
            // ArgumentOutOfRangeException on both paths.
            DateTime fechaFin = new DateTime(anio, 1, 1);

            if (tipo == enumTipoExistenciaCantidadImporte.Cantidad)//cantidad
            {
                // The quantity path is answered entirely by the data layer for the given year.
                ExistenciaCantImporte = _DAO.ObtenerExistenciaArticuloInicialAnio(idEmpresa, idSucursal, idCuentaInventario, idArticulo, anio);
            }
            else if (tipo == enumTipoExistenciaCantidadImporte.Importe)//importe
            {
                // The amount path values the purchases that were still unconsumed at the cut-off.
                // Each purchase is checked individually against the exits linked to it through
                // ObtenerVentasXCompra.
                List<ArticuloCosteo> listaCompras = _DAO.ObtenerCompras(idEmpresa, idSucursal, idCuentaInventario, idArticulo, true);

                // Strictly earlier than January 1, so purchases dated on the first day of anio are
                // not counted.
                var comprasFiltradas = listaCompras.Where(l => l.Fecha < fechaFin).ToList();

                foreach (ArticuloCosteo dr in comprasFiltradas)
                {
                    decimal acumuladoVentasXCompra = 0;
                    List<ArticuloCosteo> listaSalidasAfectadas = _DAO.ObtenerVentasXCompra(dr.Id);

                    foreach (ArticuloCosteo ventasAfectadasPorCompra in listaSalidasAfectadas)
                    {
                        acumuladoVentasXCompra += ventasAfectadasPorCompra.CantidadAbono;
                    }

                    // The remaining quantity is the purchase's cargo minus the abonos of all exits
                    // linked to it. For example, a purchase of 10 at cost 5 with linked exits of 4
                    // leaves 6, which adds 6 × 5 = 30.
                    decimal comprasSinAfectar = dr.CantidadCargo - acumuladoVentasXCompra;

                    // A purchase whose linked exits reach or exceed its quantity adds nothing, so
                    // a remainder of 0 or less never lowers the total.
                    if (comprasSinAfectar > 0)
                    {
                        ExistenciaCantImporte = ExistenciaCantImporte + (comprasSinAfectar * dr.Costo);
                    }
                }


            }

            // The amount is returned unrounded, and the caller rounds it to 2 decimals.
            return ExistenciaCantImporte;
        }

        #endregion

        #endregion
    }
}
