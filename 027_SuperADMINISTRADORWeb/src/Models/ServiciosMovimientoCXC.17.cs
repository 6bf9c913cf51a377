/*
 * Builds the monthly analytic receivables relation per customer. Rows are loaded through either a
 * SQL query or a DAO query. ProcesarRelaciones then sets each row's previous and current balance
 * per company, branch, account and customer, using obtenerlistawhere to pick that customer's rows
 * up to and within the month. ObtenerRelacionesAnaliticas then folds rows dated before the month
 * into one balance-before figure, sorts the rows, ages each charge in days and drops customers
 * whose totals are all zero. The row objects are shared and changed in place, so balances are set
 * before the fold, and the fold comes before the zero filter.
 */
#region

using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// hql is run as raw SQL when sql is true, otherwise as a DAO query; monedaNacional is only
        /// passed on in the DAO path. mes and anio pick the month, and mes must be 1–12 because the
        /// first day of that month is built from it. ordenado 1 sorts customers by key, and any
        /// other value sorts them by name.
        /// </summary>
        public IList<RelacionAnaliticaCliente> ObtenerRelacionesAnaliticas(string hql, int ordenado, int mes, int anio,
            string where, bool notasCreditoNegativas = false, bool sql = false, bool monedaNacional = false)
        {
            var appCtx = ContextRegistry.GetContext();
            var servicios =
    appCtx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // The transaction is looked up by the current database name and is only used by the
            // SQL path.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ConcurrentBag<RelacionAnaliticaCliente> relacionesRecorrer = new ConcurrentBag<RelacionAnaliticaCliente>();
            if (sql)
            {
                var dt = servicios.ObtenerDataTable(transaction, hql);
                relacionesRecorrer = ConvertirRelacionesDataTable(dt);
            }
            else
            {
                // The query result is cast to ArrayList, so any other list type throws
                // InvalidCastException here.
                var objs = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
                relacionesRecorrer = ConvertirRelaciones(objs, monedaNacional);
            }
            var listaClientes = new ConcurrentBag<string>();
            var relaciones = new ConcurrentBag<RelacionAnaliticaCliente>();



            var sw = new Stopwatch();
            sw.Start();

            // Keeps one row per distinct Agrupador; this only sets how many passes the loop below
            // makes. With no input rows there are no passes and relaciones stays empty.
            var listaTemporal = new ConcurrentBag<RelacionAnaliticaCliente>(relacionesRecorrer
                                .GroupBy(x => new { x.Agrupador })
                                .Select(x => x.First()).ToList());
            object _lock = new object();
            int i = 0;


            // Each pass is serialized by the lock. It runs ProcesarRelaciones over all of
            // relacionesRecorrer, not only the current item, and replaces relaciones with its
            // result, while listaClientes keeps growing across passes.
            Parallel.ForEach(listaTemporal, (item, state) =>
                {
                    lock (_lock)
                    {
                        ++i;
                        relaciones = ProcesarRelaciones(mes, anio, notasCreditoNegativas, relacionesRecorrer, listaClientes,
                                                        relaciones);
                    }
                });
            sw.Stop();
            var elapsed = sw.Elapsed;
            // Lines dated before the month are the customer's balance before it (every line of the customer carries it, as
            // the print takes one per customer), not charges or credits of the month.
            var inicioMes = new DateTime(anio, mes, 1);
            // Groups by the four ids joined with '|', the same key ProcesarRelaciones uses.
            // Example: before-month lines with charge 100 and credit 30, plus a month line with
            // charge 50, give SaldoAnterior 70 on all three lines, and the two earlier lines then
            // show 0 charge and 0 credit. A line with no FechaEmision compares false against
            // inicioMes, so it counts as in the month.
            foreach (var lineas in relaciones.GroupBy(r => r.Empresa.Id + "|" + r.Sucursal.Id + "|" + r.Cuenta.Id + "|" + r.Cliente.Id).ToList())
            {
                decimal saldoAnterior = lineas.Where(r => r.FechaEmision < inicioMes).Sum(r => r.ImporteCargo - r.ImporteAbono);
                foreach (var r in lineas)
                {
                    r.SaldoAnterior = saldoAnterior;
                    if (r.FechaEmision < inicioMes) r.ImporteCargo = r.ImporteAbono = 0;
                }
            }
            if (ordenado == 1)
            {
                // Sorts by company key descending, then branch, account and customer key, with
                // balance-before lines ahead of documents (true sorts first when descending), then
                // document number.
                relaciones = new ConcurrentBag<RelacionAnaliticaCliente>(relaciones
                    .OrderByDescending(P => P.EmpresaClave)
                    .ThenBy(p => p.SucursalClave)
                    .ThenBy(p => p.CuentaClave).ThenBy(p => p.Cliente.Clave)
                    .ThenByDescending(P => P.EsSaldoAnterior)
                    .ThenBy(P => P.DocuNumero)
                    .ToList());
                relaciones
                    .GroupBy(p => p.EmpresaClave);
                relaciones
                    .GroupBy(p => p.SucursalClave);
                relaciones
                    .GroupBy(p => p.CuentaClave);

                relaciones
                    .GroupBy(p => p.ClienteClave);
                relaciones
                    .GroupBy(p => p.EsSaldoAnterior);
            }
            else
            {
                // Same order as above, but customers are ordered by name instead of key.
                relaciones = new ConcurrentBag<RelacionAnaliticaCliente>(relaciones
                    .OrderByDescending(P => P.EmpresaClave)
                    .ThenBy(p => p.SucursalClave)
                    .ThenBy(p => p.CuentaClave).ThenBy(p => p.ClienteNombre)
                    .ThenByDescending(P => P.EsSaldoAnterior)
                    .ThenBy(P => P.DocuNumero)
                    .ToList());
                relaciones
                    .GroupBy(p => p.EmpresaClave);
                relaciones
                    .GroupBy(p => p.SucursalClave);
                relaciones
                    .GroupBy(p => p.CuentaClave);

                relaciones
                    .GroupBy(p => p.ClienteNombre);
                relaciones
                    .GroupBy(p => p.EsSaldoAnterior);
            }
            var idClientesCeros = new List<int>();
            //------------Calculo de Dias-----------------
            relaciones = new ConcurrentBag<RelacionAnaliticaCliente>(
                relaciones.Select(c =>
                {
                    // Lines with no charge keep their Dias; these include the before-month lines
                    // zeroed above. Other lines get whole days from emission to now, so a charge
                    // emitted 45 days and 5 hours ago gets 45. FechaEmision must be set on any
                    // line with a charge, or Value throws.
                    c.Dias = (c.ImporteCargo == 0) ? c.Dias : (DateTime.Now.Subtract(c.FechaEmision.Value).Days);
                    return c;
                }).ToList()
                );

            //------------Busqueda de Clientes Totales en Ceros
            var totalesClientes = relaciones.Select(x => new
            {
                x.Cliente.Id,
                x.SaldoAnterior,
                x.ImporteCargo,
                x.ImporteAbono,
                x.SaldoActual
            })
                .GroupBy(s => new { s.Id })
                .Select(g => new
                {
                    g.Key.Id,
                    SaldoAnterior = g.Sum(x => Math.Round((decimal)x.SaldoAnterior, 2)),
                    Cargos = g.Sum(x => Math.Round((decimal)x.ImporteCargo, 2)),
                    Abonos = g.Sum(x => Math.Round((decimal)x.ImporteAbono, 2)),
                    SaldoActual = g.Sum(x => Math.Round((decimal)x.SaldoActual, 2))
                })
                .Where(P => P.SaldoAnterior == 0 && P.Cargos == 0 && P.Abonos == 0 && P.SaldoActual == 0);
            // Totals are grouped by customer id only, across companies, branches and accounts.
            // Each line's values are rounded to two places before summing. Because SaldoAnterior
            // is repeated on every line, its sum is zero only when the customer's balance before
            // is zero.
            foreach (var elem in totalesClientes.AsEnumerable())
                idClientesCeros.Add((int)elem.Id);

            // Every line of a customer whose totals are all zero is removed.
            if (idClientesCeros.Count > 0)
                relaciones = new ConcurrentBag<RelacionAnaliticaCliente>(
                    relaciones.Where(P => !idClientesCeros.Contains(P.Cliente.Id)).ToList());



            System.GC.Collect();
            // The bag is copied into a list for the caller.
            IList<RelacionAnaliticaCliente> result = relaciones.Cast<RelacionAnaliticaCliente>().ToList();
            return result;
        }

        /// <summary>
        /// Processes each company, branch, account and customer group once, in parallel, setting
        /// SaldoAnterior and SaldoActual on the shared row objects and returning the rows kept. A
        /// row with zero previous balance, charge and credit does not start a group. It can still
        /// be processed as a member of a group started by another row.
        /// </summary>
        private ConcurrentBag<RelacionAnaliticaCliente> ProcesarRelaciones(int mes, int anio, bool notasCreditoNegativas, ConcurrentBag<RelacionAnaliticaCliente> relacionesRecorrer, ConcurrentBag<string> listaClientes, ConcurrentBag<RelacionAnaliticaCliente> relaciones)
        {
            // resultCollection is shared by all parallel groups, and later type 1 rows read it to
            // find their balance before.
            ConcurrentBag<RelacionAnaliticaCliente> resultCollection = new ConcurrentBag<RelacionAnaliticaCliente>();
            ConcurrentBag<RelacionAnaliticaCliente> listaSaldoAnterior = new ConcurrentBag<RelacionAnaliticaCliente>();
            object o = new object();
            // Holds the joined ids of each group already claimed; Add under the lock returns false
            // when another thread claimed the group first.
            var hechos = new HashSet<string>();

            Parallel.ForEach(relacionesRecorrer, (relacionAnaliticaCliente, state) =>
            {
                if (
                    relacionAnaliticaCliente.SaldoAnterior == 0 && relacionAnaliticaCliente.ImporteCargo == 0 &&
                    relacionAnaliticaCliente.ImporteAbono == 0)
                {
                    return;
                }
                // Each company, branch, account and customer once: its rows are all processed below.
                lock (hechos)
                    if (!hechos.Add(relacionAnaliticaCliente.Empresa.Id + "|" + relacionAnaliticaCliente.Sucursal.Id + "|" + relacionAnaliticaCliente.Cuenta.Id + "|" + relacionAnaliticaCliente.Cliente.Id))
                        return;
                // Takes all of this customer's rows up to and within the month from the full
                // input.
                var listaFiltrada = obtenerlistawhere(relacionesRecorrer, relacionAnaliticaCliente.Empresa.Id, relacionAnaliticaCliente.Sucursal.Id, relacionAnaliticaCliente.Cuenta.Id, relacionAnaliticaCliente.Cliente.Id, anio, mes);

                foreach (RelacionAnaliticaCliente relacion in listaFiltrada)
                {
                    if (relacion.TipoConcepto == 1)
                    {
                        // A type 1 row with document number 0 stands alone: its balance is its own
                        // charge minus credit, and it is kept only when that is non-zero.
                        if (relacion.DocuNumero == 0)
                        {
                            relacion.SaldoActual = relacion.ImporteCargo - relacion.ImporteAbono;
                            if (Math.Abs(relacion.SaldoActual - 0) > 0)
                            {
                                if (listaClientes.FirstOrDefault(p => p == relacion.Cliente.Clave.ToString()) == null)
                                {
                                    listaClientes.Add(relacion.Cliente.Clave.ToString());
                                   
                                }
                                // Without notasCreditoNegativas the row's SaldoActual is reset to
                                // its charge, dropping the credit. With it, charge minus credit
                                // stays, so a charge of 0 and a credit of 80 keeps -80.
                                Parallel.Invoke(() =>
                                {
                                    if (!notasCreditoNegativas)
                                    {
                                        
                                        relacion.SaldoActual = relacion.ImporteCargo;
                                        resultCollection.Add(relacion);
                                    }
                                    else
                                    {
                                        
                                        resultCollection.Add(relacion);
                                    }

                                });
                            }
                        }
                        else
                        {

                            // For other type 1 rows the balance before comes from this customer's
                            // rows already placed in resultCollection, so it depends on the order
                            // rows are met in. With none placed yet it is 0.
                            listaSaldoAnterior =
                              obtenerlistawhere(resultCollection, relacion.Empresa.Id, relacion.Sucursal.Id, relacion.Cuenta.Id, relacion.Cliente.Id, anio, mes);

                            relacion.SaldoAnterior = listaSaldoAnterior.Any()
                                                 ? CalcularSaldo(listaSaldoAnterior)
                                                 : 0;
                            relacion.SaldoActual = relacion.SaldoAnterior + (relacion.ImporteCargo - relacion.ImporteAbono);
                            // Credit notes count when they name this row's series and number,
                            // carry a different note series, and have a note folio unlike their
                            // document folio. The test weighs their total as ImporteNotaCredito
                            // times TipoCambio. If that is at most SaldoActual, the plain
                            // ImporteNotaCredito total is subtracted; otherwise SaldoActual is
                            // left as is. Example: SaldoActual 500 and one note of 100 at rate 1
                            // give 400.
                            relacion.SaldoActual =
                                relacion.NotasCreditoRelacionadas.Any(
                                    p =>
                                    p.DocuSerie == relacion.DocuSerie && p.DocuFolio == relacion.DocuNumero &&
                                    p.NotaCreditoSerie != relacion.DocuSerie && p.NotaCreditoFolio != p.DocuFolio)
                                    ? relacion.NotasCreditoRelacionadas.Where(
                                            p =>
                                            p.DocuSerie == relacion.DocuSerie && p.DocuFolio == relacion.DocuNumero &&
                                            p.NotaCreditoSerie != relacion.DocuSerie &&
                                            p.NotaCreditoFolio != p.DocuFolio).Sum(
                                                x => x.ImporteNotaCredito * x.TipoCambio) <= relacion.SaldoActual
                                          ? relacion.SaldoActual -
                                            relacion.NotasCreditoRelacionadas.Where(
                                                p =>
                                                p.DocuSerie == relacion.DocuSerie && p.DocuFolio == relacion.DocuNumero &&
                                                p.NotaCreditoSerie != relacion.DocuSerie &&
                                                p.NotaCreditoFolio != p.DocuFolio).Sum(x => x.ImporteNotaCredito)
                                          : relacion.SaldoActual
                                    : relacion.SaldoActual;

                            // The customer key is added to listaClientes only if it is not there
                            // yet.
                            if (listaClientes.All(p => p != relacion.Cliente.Clave.ToString()))
                                listaClientes.Add(relacion.Cliente.Clave.ToString());
                            lock (resultCollection) resultCollection.Add(relacion);
                        }
                    }
                    else
                    {
                        // Rows of other concept types take their balance before from the full
                        // input for the same customer and range, not from rows already processed.
                        listaSaldoAnterior = obtenerlistawhere(relacionesRecorrer, relacion.Empresa.Id, relacion.Sucursal.Id, relacion.Cuenta.Id, relacion.Cliente.Id, anio, mes);

                        relacion.SaldoAnterior = listaSaldoAnterior.Any()
                                             ? CalcularSaldo(listaSaldoAnterior)
                                             : 0;
                        relacion.SaldoActual = relacion.SaldoAnterior + (relacion.ImporteCargo - relacion.ImporteAbono);
                        // Same credit-note rule as for type 1 rows, except that when the notes
                        // exceed SaldoActual the balance becomes 0 instead of staying unchanged.
                        relacion.SaldoActual =
                            relacion.NotasCreditoRelacionadas.Any(
                                p =>
                                p.DocuSerie == relacion.DocuSerie && p.DocuFolio == relacion.DocuNumero &&
                                p.NotaCreditoSerie != relacion.DocuSerie &&
                                p.NotaCreditoFolio != p.DocuFolio)
                                ? relacion.NotasCreditoRelacionadas.Where(
                                        p =>
                                        p.DocuSerie == relacion.DocuSerie && p.DocuFolio == relacion.DocuNumero &&
                                        p.NotaCreditoSerie != relacion.DocuSerie &&
                                        p.NotaCreditoFolio != p.DocuFolio).Sum(
                                            x => x.ImporteNotaCredito * x.TipoCambio) <= relacion.SaldoActual
                                      ? relacion.SaldoActual -
                                        relacion.NotasCreditoRelacionadas.Where(
                                            p =>
                                            p.DocuSerie == relacion.DocuSerie && p.DocuFolio == relacion.DocuNumero &&
                                            p.NotaCreditoSerie != relacion.DocuSerie &&
                                            p.NotaCreditoFolio != p.DocuFolio).Sum(x => x.ImporteNotaCredito)
                                      : 0
                                : relacion.SaldoActual;
                        if (listaClientes.All(p => p != relacion.Cliente.Clave.ToString()))
                            listaClientes.Add(relacion.Cliente.Clave.ToString());
                        lock (resultCollection) resultCollection.Add(relacion);
                    }
                };
            });

            // Groups never started, and standalone rows whose balance is zero, are absent from the
            // result.
            return resultCollection;

        }

        /// <summary>
        /// Returns the rows up to the given year and month for one company, branch, account
        /// and customer, plus the rows emitted in that month.
        /// </summary>
        private ConcurrentBag<RelacionAnaliticaCliente> obtenerlistawhere(ConcurrentBag<RelacionAnaliticaCliente> listaSaldoAnterior,
                                                                        int idEmpresa, int idSucursal, int idCuenta, int idCliente, int anio, int mes)
        {
            ConcurrentBag<RelacionAnaliticaCliente> lista = new ConcurrentBag<RelacionAnaliticaCliente>();

            var coincide = false;


            object _lock = new object();
            // For mes 12, AddMonths(1) reaches January 1 of the next year. Example: mes 3 takes
            // rows of month 3 plus any emitted at midnight on day 1 of month 4. FechaEmision.Value
            // throws for a row that matches the four ids but has no date.
            Parallel.ForEach(listaSaldoAnterior, (item, state) =>
            {
                // The lock makes the parallel loop handle one item at a time, so each match is
                // added once.
                lock (_lock)
                {
                    // The company, branch, account and customer's rows up to the month, or emitted from the first of the
                    // month to the first of the next (both inclusive), whatever their concept kind (an earlier payment or
                    // credit note is part of the balance before, as in the relations by totals).
                    if (item.Empresa.Id == idEmpresa &&
                                              item.Sucursal.Id == idSucursal && item.Cuenta.Id == idCuenta &&
                                              item.Cliente.Id == idCliente
                                              && ((item.FechaEmision.Value.Year < anio || (item.FechaEmision.Value.Year == anio && item.Mes <= mes))
                                          || (item.FechaEmision >= new DateTime(anio, mes, 1, 0, 0, 0) &&
                                              item.FechaEmision <= new DateTime(anio, mes, 1, 0, 0, 0).AddMonths(1))))
                    {
                        lista.Add(item);
                        coincide = true;
                    }
                }
            });
            return lista;

        }

        /// <summary>
        /// Sums charge minus credit over the rows whose series equals serie and whose DocuNumero
        /// equals folio, and returns 0 when none match. Example: two such rows, one with charge 100
        /// and one with credit 40, give 60.
        /// </summary>
        private decimal obtenerlista(ConcurrentBag<RelacionAnaliticaCliente> listaSaldoAnterior, string serie, long folio)
        {
            var coincide = false;
            decimal suma = 0;

            object _lock = new object();
            Parallel.ForEach(listaSaldoAnterior, (item, state) =>
            {
                // The lock serializes the += on suma across the parallel loop, so no addition is
                // lost.
                lock (_lock)
                {
                    if (item.DocuSerie == serie && item.DocuNumero == folio)
                    {
                        suma += item.ImporteCargo-item.ImporteAbono;
                        coincide = true;
                    }
                }
            });
            return suma;

        }
    }


}
