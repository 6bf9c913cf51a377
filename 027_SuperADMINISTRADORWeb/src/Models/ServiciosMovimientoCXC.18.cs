/*
 * Builds a per-client analytic list of receivable rows for one mes and anio. It runs a query,
 * either raw SQL through a database service taken from the Spring context or HQL through _DAO,
 * then sorts the rows held in auxList by empresa, sucursal, cuenta and client. On the first row
 * seen for each client, empresa, sucursal and cuenta combination, it reclassifies that group's
 * rows as prior-balance rows, nets them per document serie and number, and keeps the nonzero
 * balances. Rows whose Mes and emission year match the request are then added as movements. The
 * result is re-sorted so prior balances come before movements within each client, and day counts
 * are set from emission dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Data;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>,
                                                             IServiciosMovimientoCXC, IGenericServices<MovimientoCXC, int>
    {
        /// <summary>
        /// The ordenado argument chooses client ordering: 1 sorts by client key and any other value
        /// by client name. When notasCreditoNegativas is true, concept type 140 amounts are moved
        /// into ImporteCargo with their sign flipped. The sql flag chooses between a raw SQL query
        /// and an HQL query.
        /// </summary>
        public IList<RelacionAnaliticaCliente> ObtenerRelacionesAnaliticasConcurrentBag(string hql, int ordenado, int mes, int anio, string where, bool notasCreditoNegativas = false, bool sql = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The "as" cast leaves servicesDataBase null if the registered object does not
            // implement IServiciosBaseDatos, and the SQL branch would then fail.
            var servicesDataBase = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<RelacionAnaliticaCliente> auxList = new List<RelacionAnaliticaCliente>();
            DataTable tb;
            ArrayList auxarray;

            // With sql true the text in hql runs as SQL inside the current transaction; otherwise
            // it goes to _DAO as a query string.
            if (sql)
                tb = servicesDataBase.ObtenerDataTable(tx, hql);
            else
                auxarray = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);

            // Keys mark client, empresa, sucursal and cuenta groups whose prior balances are
            // already built, so each group is processed only once.
            Hashtable Santeriores = new Hashtable();
            IList<RelacionAnaliticaCliente> reportAnaliticaClienteList = new List<RelacionAnaliticaCliente>();

            IList<RelacionAnaliticaCliente> santeriorDataDosMeses = new List<RelacionAnaliticaCliente>();
            IList<RelacionAnaliticaCliente> listSAnteriorDosMeses = new List<RelacionAnaliticaCliente>();

            // Empresa sorts descending, and EsSaldoAnterior sorts descending so true rows come
            // first. Within a client, prior-balance rows therefore precede movements and both
            // follow DocuNumero order.
            if (ordenado == 1)//Ordenador por cliente
            {
                List<RelacionAnaliticaCliente> auxListRelAnalClient = auxList.OrderByDescending(P => P.EmpresaClave)
                                                                             .ThenBy(p => p.SucursalClave)
                                                                             .ThenBy(p => p.CuentaClave)
                                                                             .ThenBy(p => p.Cliente.Clave)
                                                                             .ThenByDescending(P => P.EsSaldoAnterior)
                                                                             .ThenBy(P => P.DocuNumero).ToList().Cast<RelacionAnaliticaCliente>().ToList();

                auxList = new List<RelacionAnaliticaCliente>(auxListRelAnalClient);
            }
            else
            {
                List<RelacionAnaliticaCliente> auxListRelAnalClient = auxList.OrderByDescending(P => P.EmpresaClave)
                                                                   .ThenBy(p => p.SucursalClave)
                                                                   .ThenBy(p => p.CuentaClave)
                                                                   .ThenBy(p => p.Cliente.Nombre)
                                                                   .ThenByDescending(P => P.EsSaldoAnterior)
                                                                   .ThenBy(P => P.DocuNumero).ToList().Cast<RelacionAnaliticaCliente>().ToList();

                auxList = new List<RelacionAnaliticaCliente>(auxListRelAnalClient);
            }
            foreach (RelacionAnaliticaCliente rel in auxList)
            {
                // Concept type 140 rows emitted and cancelled inside the requested month are
                // zeroed and skipped, so they never reach the report and never start a group's
                // balance pass.
                if (rel.FechaCancelacion.HasValue && rel.TipoConcepto == 140)
                {
                    // Year and zero-padded month are joined into a yyyyMM integer, so month 3
                    // becomes the digits 03 after the year and the three values compare as whole
                    // periods.
                    var FechaEmision = Convert.ToInt32(rel.FechaEmision.Value.Year.ToString() + rel.FechaEmision.Value.Month.ToString("0#"));
                    var FechaCancelacion = Convert.ToInt32(rel.FechaCancelacion.Value.Year.ToString() + rel.FechaCancelacion.Value.Month.ToString("0#"));
                    var FechaMesActual = Convert.ToInt32(anio.ToString() + mes.ToString("0#"));

                    if (FechaEmision == FechaMesActual && FechaCancelacion == FechaMesActual)
                    {
                        rel.EsSaldoAnterior = false;
                        rel.SaldoAnterior = 0;
                        rel.ImporteAbono = 0;
                        rel.ImporteCargo = 0;
                        continue;
                    }
                }

                bool continuar = true;
                // The ids are joined without separators, and mes and anio are the same for every
                // row, so in practice the key identifies one client, empresa, sucursal and cuenta
                // combination.
                string keyHashtable = rel.Cliente.Id.ToString() + rel.Empresa.Id.ToString() + rel.Sucursal.Id.ToString() + rel.Cuenta.Id.ToString() + mes.ToString() + anio.ToString();

                if (Santeriores[keyHashtable] == null)
                {
                    var dataAnteriores = auxList.Where(P => P.Cliente.Id == rel.Cliente.Id
                                         && P.Empresa.Id == rel.Empresa.Id
                                         && P.Sucursal.Id == rel.Sucursal.Id
                                         && P.Cuenta.Id == rel.Cuenta.Id)
                                         .Select(P => P).ToList().Cast<RelacionAnaliticaCliente>().ToList();

                    foreach (RelacionAnaliticaCliente santerior in dataAnteriores)
                    {
                        if (santerior.FechaCancelacion.HasValue && !(santerior.FechaCancelacion.Value.Month == mes && santerior.FechaCancelacion.Value.Year == anio))
                        {
                            santerior.EsSaldoAnterior = false;
                            santerior.SaldoAnterior = 0;
                            santerior.ImporteAbono = 0;
                            santerior.ImporteCargo = 0;
                        }
                        else if (santerior.FechaCancelacion.HasValue && (santerior.FechaCancelacion.Value.Month == mes || santerior.FechaCancelacion.Value.Year == anio))
                        {
                            // Example: a row emitted in month 4 and cancelled in month 5, with mes
                            // 5, matches after AddMonths(-1) and falls through to become a prior
                            // balance. A row emitted and cancelled in month 5 stays a movement,
                            // with SaldoAnterior 0 and its charge and credit unchanged.
                            if (santerior.FechaCancelacion.Value.AddMonths(-1).ToString("MM/yyyy") != santerior.FechaEmision.Value.ToString("MM/yyyy"))
                            {
                                santerior.EsSaldoAnterior = false;
                                santerior.SaldoAnterior = 0;
                                continue;
                            }
                        }
                        // Each remaining row becomes a prior balance equal to charge minus credit.
                        // For example, cargo 1000 and abono 250 give SaldoAnterior 750, with both
                        // amounts cleared.
                        santerior.EsSaldoAnterior = true;
                        santerior.SaldoAnterior = santerior.ImporteCargo - santerior.ImporteAbono;
                        santerior.ImporteCargo = 0;
                        santerior.ImporteAbono = 0;
                        santerior.SaldoActual = 0;
                        santerior.FormaPago = "Saldo Anterior";
                    }

                    string compararNumSerieDocu = "";
                    // Sorting by serie then number puts rows of the same document next to each
                    // other, which the consecutive-key check in the next loop relies on.
                    dataAnteriores = dataAnteriores.OrderBy(P => P.DocuSerie).ThenBy(P => P.DocuNumero).ToList();

                    foreach (RelacionAnaliticaCliente santerior in dataAnteriores)
                    {
                        // Only the first row of each serie and number combination is processed.
                        // Its SaldoAnterior becomes the sum over the whole document, for example
                        // 1000 and -400 give 600, and the later rows of that document are skipped.
                        if (compararNumSerieDocu != santerior.DocuSerie + santerior.DocuNumero)
                        {
                            santerior.SaldoAnterior = santerior.SaldoAnterior = (dataAnteriores.Where(P => P.DocuSerie == santerior.DocuSerie && P.DocuNumero == santerior.DocuNumero)).Sum(P => P.SaldoAnterior);

                            if (santerior.SaldoAnterior != 0)
                            {
                                santerior.ImporteCargo = 0;
                                santerior.ImporteAbono = 0;

                                if (santerior.SaldoAnterior > 0)
                                {
                                    // Days are counted from emission to the current clock time,
                                    // only for positive balances.
                                    santerior.Dias = ((System.DateTime.Now).Subtract(santerior.FechaEmision.Value).Days);
                                }

                                listSAnteriorDosMeses.Add(santerior);
                            }
                        }
                        compararNumSerieDocu = santerior.DocuSerie + santerior.DocuNumero;
                    }

                    Santeriores.Add(keyHashtable, listSAnteriorDosMeses);

                    // Union followed by ToList builds a new list, so clearing
                    // listSAnteriorDosMeses afterwards does not remove the balances already copied
                    // in.
                    reportAnaliticaClienteList = reportAnaliticaClienteList.Union(listSAnteriorDosMeses).ToList().Cast<RelacionAnaliticaCliente>().ToList();

                    dataAnteriores.Clear();
                    listSAnteriorDosMeses.Clear();
                }

                // Rows emitted in the requested month and year are added as movements. Their
                // amounts may already have been changed by the balance pass above.
                if (rel.Mes == mes && rel.FechaEmision.Value.Year == anio)
                {
                    // For credit rows ("A") that have a FormaPago, the concept name is replaced by
                    // that text.
                    if (rel.CargoAbono == "A")
                    {
                        if (!string.IsNullOrEmpty(rel.FormaPago))
                        {
                            if (rel.Concepto != null)
                            {
                                rel.Concepto.Nombre = rel.FormaPago;
                            }
                        }
                    }

                    if (continuar == true)
                    {
                        if (notasCreditoNegativas == true)
                        {
                            // Example: a type 140 row with abono 500 becomes cargo -500 and abono
                            // 0, and one with cargo 300 becomes cargo -300.
                            if (rel.TipoConcepto == 140)
                            {
                                if (rel.ImporteAbono != 0)
                                {
                                    rel.ImporteCargo = rel.ImporteAbono * -1;
                                    rel.ImporteAbono = 0;
                                }
                                else if (rel.ImporteCargo != 0)
                                {
                                    rel.ImporteCargo = rel.ImporteCargo * -1;
                                    rel.ImporteAbono = 0;
                                }
                            }
                        }
                        reportAnaliticaClienteList.Add(rel);
                    }
                    continuar = true;
                }
            }

            // The report is re-sorted with the same keys as the first sort. The name branch uses
            // ClienteNombre here instead of Cliente.Nombre.
            if (ordenado == 1)//Ordenador por cliente
            {
                var totalReportAnaliticClient = reportAnaliticaClienteList.OrderByDescending(P => P.EmpresaClave)
                                                                 .ThenBy(p => p.SucursalClave)
                                                                 .ThenBy(p => p.CuentaClave)
                                                                 .ThenBy(p => p.Cliente.Clave)
                                                                 .ThenByDescending(P => P.EsSaldoAnterior)
                                                                 .ThenBy(P => P.DocuNumero).ToList().Cast<RelacionAnaliticaCliente>().ToList();
                reportAnaliticaClienteList = new List<RelacionAnaliticaCliente>(totalReportAnaliticClient);

                IEnumerable<IGrouping<string, RelacionAnaliticaCliente>> Empresas = reportAnaliticaClienteList.GroupBy(p => p.EmpresaClave);
                IEnumerable<IGrouping<string, RelacionAnaliticaCliente>> Sucursales = reportAnaliticaClienteList.GroupBy(p => p.SucursalClave);
                IEnumerable<IGrouping<string, RelacionAnaliticaCliente>> Cuentas = reportAnaliticaClienteList.GroupBy(p => p.CuentaClave);
                IEnumerable<IGrouping<string, RelacionAnaliticaCliente>> Clientes = reportAnaliticaClienteList.GroupBy(p => p.ClienteClave);
                IEnumerable<IGrouping<bool, RelacionAnaliticaCliente>> AntValor = reportAnaliticaClienteList.GroupBy(p => p.EsSaldoAnterior);
            }
            else
            {
                var totalReportAnaliticClient = reportAnaliticaClienteList.OrderByDescending(P => P.EmpresaClave)
                                                                 .ThenBy(p => p.SucursalClave)
                                                                 .ThenBy(p => p.CuentaClave)
                                                                 .ThenBy(p => p.ClienteNombre)
                                                                 .ThenByDescending(P => P.EsSaldoAnterior)
                                                                 .ThenBy(P => P.DocuNumero).ToList().Cast<RelacionAnaliticaCliente>().ToList();
                reportAnaliticaClienteList = new List<RelacionAnaliticaCliente>(totalReportAnaliticClient);

                IEnumerable<IGrouping<string, RelacionAnaliticaCliente>> Empresas = reportAnaliticaClienteList.GroupBy(p => p.EmpresaClave);
                IEnumerable<IGrouping<string, RelacionAnaliticaCliente>> Sucursales = reportAnaliticaClienteList.GroupBy(p => p.SucursalClave);
                IEnumerable<IGrouping<string, RelacionAnaliticaCliente>> Cuentas = reportAnaliticaClienteList.GroupBy(p => p.CuentaClave);
                IEnumerable<IGrouping<string, RelacionAnaliticaCliente>> Clientes = reportAnaliticaClienteList.GroupBy(p => p.ClienteNombre);
                IEnumerable<IGrouping<bool, RelacionAnaliticaCliente>> AntValor = reportAnaliticaClienteList.GroupBy(p => p.EsSaldoAnterior);
            }
            List<int> auxIdClientes = new List<int>();
            foreach (RelacionAnaliticaCliente rac in reportAnaliticaClienteList)
            {
                // Any row with a nonzero charge gets its day count from emission to now, replacing
                // a value set during the balance pass.
                if (rac.ImporteCargo != 0)
                {
                    rac.Dias = ((System.DateTime.Now).Subtract(rac.FechaEmision.Value).Days);
                }
                var S4 = reportAnaliticaClienteList.Where(P => P.EsSaldoAnterior == true).Sum(P => P.SaldoAnterior);
                var S3 = reportAnaliticaClienteList.Where(P => P.EsSaldoAnterior == false).Sum(P => P.ImporteCargo);
                var S2 = reportAnaliticaClienteList.Where(P => P.EsSaldoAnterior == false).Sum(P => P.ImporteAbono);
                var S1 = reportAnaliticaClienteList.Where(P => P.EsSaldoAnterior == false).Sum(P => P.SaldoActual);

                if (S4 == 0 && S3 == 0 && S2 == 0 && S1 == 0)
                {
                    if (!auxIdClientes.Contains(rac.Cliente.Id))
                    {
                        auxIdClientes.Add(rac.Cliente.Id);
                    }
                }
            }
            // A fresh list is returned, holding the same RelacionAnaliticaCliente objects that
            // were modified above.
            IList<RelacionAnaliticaCliente> lista = reportAnaliticaClienteList.ToList().Cast<RelacionAnaliticaCliente>().ToList();
            return lista;
        }
    }
}
