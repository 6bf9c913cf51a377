/*
 * Builds accounts-receivable analytic reports and balances for a partial service class. The report
 * method reads a SQL script from the application's Scripts folder, fills its @@ placeholders from
 * the report parameters, runs it inside the current database transaction and maps result rows to
 * report records by column position. Two converters turn query results into
 * RelacionAnaliticaCliente records, either from a DataTable or from an ArrayList of object arrays,
 * and both apply the same Diferencia adjustment to abonos. A helper appends one record, or a
 * placeholder carrying only an opening balance, to a caller's list. ObtenerSaldoPorMes sums cargos
 * and abonos over a window ending at a prior month for a customer, consignee or supplier and
 * returns their net difference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Criterion;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Spring.Context.Support;
using Spring.Context;
using System.Collections.Concurrent;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MovimientoCXC, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXC, IGenericServices<SuperADMINISTRADOR.Core.MovimientoCXC, int>
    {

        /// <summary>
        /// Ordenados por sucursal
        /// </summary>
        /// <param name="rptParametros"></param>
        /// <returns></returns>
        public List<RelacionAnaliticaCXCReporte> ObtenerRelacionesAnaliticasTotalesPorSucursal_old(rptRelacionAnalitica rptParametros)
        {
            // The database service is looked up by name in the Spring context, and the transaction
            // comes from the current database of sm, so the script runs inside whatever
            // transaction is already open for that database.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos svg = ((Spring.Objects.Factory.IObjectFactory)ctx).GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction myTransaction = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());

            // The script is read from disk on every call, relative to the application base
            // directory, and it must contain the @@ placeholders replaced below.
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\CuentasPorCobrar\\RelacionesAnaliticasCXC.sql";
            string query = Tools.LeerArchivo(path);
            List<RelacionAnaliticaCXCReporte> lst = new List<RelacionAnaliticaCXCReporte>();

            // The period is always one whole calendar month. For Mes 2, fechaFin is day 28, or day
            // 29 in a leap year, because DaysInMonth handles that. A Mes outside 1 to 12 makes the
            // DateTime constructor throw ArgumentOutOfRangeException.
            DateTime fechaIni = new System.DateTime(rptParametros.Anio, rptParametros.Mes, 1);
            DateTime fechaFin = new System.DateTime(rptParametros.Anio, rptParametros.Mes, System.DateTime.DaysInMonth(rptParametros.Anio, rptParametros.Mes)).Date;
            // order1 holds the ORDER BY column list. If Contenido is anything other than 2 or 3,
            // no branch runs, no query executes and the method returns an empty list.
            string order1 = "";
            switch (rptParametros.Contenido)
            {
                // Customer detail: rows are always sorted first by company, branch and account.
                // OrdenadoDespuesPor then appends one more column, and any value outside 1 to 5
                // adds nothing.
                case 2://Por cliente

                    order1 = "EmpresaClave,SucursalClave,CuentaClave";
                    switch (rptParametros.OrdenadoDespuesPor)
                    {
                        case 1:
                            // For choice 1, Orden 1 sorts by customer key and any other Orden
                            // sorts by customer name.
                            order1 += rptParametros.Orden == 1 ? ",ClienteClave" : ",ClienteNombre";
                            break;
                        case 2:
                            order1 += ",SaldoAnterior";
                            break;
                        case 3:
                            order1 += ",Cargos";
                            break;
                        case 4:
                            order1 += ",Abonos";
                            break;
                        case 5:
                            order1 += ",SaldoActual";
                            break;
                    }
                    // The credit-limit condition is added only when some WHERE text already exists
                    // and LimiteCredito is nonzero. The added text begins with "and", so StrWhere
                    // must already end in a complete condition.
                    if (!string.IsNullOrEmpty(rptParametros.StrWhere))
                    {
                        if (rptParametros.LimiteCredito != 0)
                        {
                            string operador="";
                            // Menor takes precedence over Igual, and with neither set the
                            // comparison is >=. For LimiteCredito 5000 with Igual set, the
                            // appended text is "and (c.limiteCredito  = 5000.00)".
                            if (rptParametros.Menor) operador=" <= ";
                            else if (rptParametros.Igual) operador=" = ";
                            else operador = " >= ";
                            // StrWhere is changed on the passed-in parameter object itself, so the
                            // appended condition is still there after the call returns.
                            rptParametros.StrWhere += "and (c.limiteCredito " + operador + rptParametros.LimiteCredito.ToString("0.00") + ")";
                        }
                    }

                    // Placeholders are replaced by plain text substitution. In this branch
                    // @@OrderBy2 receives the built list and @@OrderBy3 receives only
                    // EmpresaClave; the company-branch branch swaps the two. Both month slots get
                    // Mes, and the dates use yyyyMMdd. NotasCreditoNegativo passes 1 and adds a
                    // filter on ct.clave. NoMostrarEmpleados keeps only customers whose
                    // codigoNomina is null or empty.
                    string query1 = query.Replace("@@MesInicio", rptParametros.Mes.ToString())
                        .Replace("@@MesFin", rptParametros.Mes.ToString())
                        .Replace("@@TipoReporte", rptParametros.Contenido.ToString())
                        .Replace("@@Anio", rptParametros.Anio.ToString())
                        .Replace("@@FechaInicio", fechaIni.ToString("yyyyMMdd"))
                        .Replace("@@FechaFin", fechaFin.ToString("yyyyMMdd"))
                        .Replace("@@Where", rptParametros.StrWhere)
                        .Replace("@@OrderBy2", order1)
                        .Replace("@@OrderBy3", "EmpresaClave")
                        .Replace("@@NotaCreditoNegativo", rptParametros.NotasCreditoNegativo == true ? "1" : "0")
                        .Replace("@@FiltroNotaCredito", rptParametros.NotasCreditoNegativo == true ? "and ct.clave<>140 " : "")
                        .Replace("@@NoMostrarEmpleados", rptParametros.NoMostrarEmpleados == true ? "and isnull(c.codigoNomina,'') = '' " : "");
                        
                    // Columns are read by position, so for this report type the script must select
                    // empresa, sucursal, cuenta and cliente, each as id, clave and nombre,
                    // followed by four amounts. A DBNull in a numeric column makes Convert throw,
                    // while in a name column it becomes an empty string.
                    DataTable movs = svg.ObtenerDataTable(myTransaction, query1);

                    foreach (DataRow obj in movs.Rows)
                    {
                        lst.Add(new RelacionAnaliticaCXCReporte
                        {
                            EmpresaId = Convert.ToInt32(obj[0]),
                            EmpresaClave = Convert.ToInt32(obj[1]),
                            EmpresaNombre = obj[2].ToString(),
                            SucursalId = Convert.ToInt32(obj[3]),
                            SucursalClave = Convert.ToInt32(obj[4]),
                            SucursalNombre = obj[5].ToString(),
                            CuentaId = Convert.ToInt32(obj[6]),
                            CuentaClave = Convert.ToInt32(obj[7]),
                            CuentaNombre = obj[8].ToString(),
                            ClienteId = Convert.ToInt32(obj[9]),
                            ClienteClave = Convert.ToInt32(obj[10]),
                            ClienteNombre = obj[11].ToString(),
                            SaldoAnterior = Convert.ToDecimal(obj[12]),
                            Cargo = Convert.ToDecimal(obj[13]),
                            Abono = Convert.ToDecimal(obj[14]),
                            SaldoActual = Convert.ToDecimal(obj[15])
                        });
                    }

                    break;
                // Company-branch totals: OrdenadoDespuesPor alone chooses the sort, with no fixed
                // prefix. A value outside 1 to 5 leaves order1 empty, and that empty string then
                // fills @@OrderBy3.
                case 3://Por empresa-sucursal

                    switch (rptParametros.OrdenadoDespuesPor)
                    {
                        case 1:
                            order1 = "EmpresaClave,SucursalClave";
                            break;
                        case 2:
                            order1 = "SaldoAnterior";
                            break;
                        case 3:
                            order1 = "Cargos";
                            break;
                        case 4:
                            order1 = "Abonos";
                            break;
                        case 5:
                            order1 = "SaldoActual";
                            break;
                    }

                    if (!string.IsNullOrEmpty(rptParametros.StrWhere))
                    {
                        if (rptParametros.LimiteCredito != 0)
                        {
                            string operador = "";
                            if (rptParametros.Menor) operador = " <= ";
                            else if (rptParametros.Igual) operador = " = ";
                            else operador = " >= ";
                            rptParametros.StrWhere += "and (c.limiteCredito " + operador + rptParametros.LimiteCredito.ToString("0.00") + ")";
                        }

                    }
                    // The substitutions are the same as in the customer branch, except that the
                    // two ORDER BY slots are reversed and the ct.clave filter text has no trailing
                    // space.
                    string query2 = query.Replace("@@MesInicio", rptParametros.Mes.ToString())
                        .Replace("@@MesFin", rptParametros.Mes.ToString())
                        .Replace("@@TipoReporte", rptParametros.Contenido.ToString())
                        .Replace("@@Anio", rptParametros.Anio.ToString())
                        .Replace("@@FechaInicio", fechaIni.ToString("yyyyMMdd"))
                        .Replace("@@FechaFin", fechaFin.ToString("yyyyMMdd"))
                        .Replace("@@Where", rptParametros.StrWhere)
                        .Replace("@@OrderBy2", "EmpresaClave")
                        .Replace("@@OrderBy3", order1)
                        .Replace("@@NotaCreditoNegativo", rptParametros.NotasCreditoNegativo == true ? "1" : "0")
                        .Replace("@@FiltroNotaCredito", rptParametros.NotasCreditoNegativo == true ? "and ct.clave<>140" : "")
                        .Replace("@@NoMostrarEmpleados", rptParametros.NoMostrarEmpleados == true ? "and isnull(c.codigoNomina,'') = '' " : "");
                        
                    // Here the script returns ten columns: empresa and sucursal, each as id, clave
                    // and nombre, then the four amounts. The cuenta and cliente fields of each
                    // record keep their defaults.
                    DataTable movs1 = svg.ObtenerDataTable(myTransaction, query2);

                    foreach (DataRow obj in movs1.Rows)
                    {
                        lst.Add(new RelacionAnaliticaCXCReporte
                        {
                            EmpresaId = Convert.ToInt32(obj[0]),
                            EmpresaClave = Convert.ToInt32(obj[1]),
                            EmpresaNombre = obj[2].ToString(),
                            SucursalId = Convert.ToInt32(obj[3]),
                            SucursalClave = Convert.ToInt32(obj[4]),
                            SucursalNombre = obj[5].ToString(),
                            SaldoAnterior = Convert.ToDecimal(obj[6]),
                            Cargo = Convert.ToDecimal(obj[7]),
                            Abono = Convert.ToDecimal(obj[8]),
                            SaldoActual = Convert.ToDecimal(obj[9])
                        });
                    }
                    break;

            }


            // In both report types, rows whose four amounts are all zero are dropped. A row where
            // only SaldoAnterior is nonzero is kept.
            lst = lst.Where(f => f.SaldoAnterior != 0 || f.Cargo != 0 || f.Abono != 0 || f.SaldoActual != 0).ToList();

            return lst;
        }

        #region comportientosnuevos


        /// <summary>
        /// Maps each DataTable row to a RelacionAnaliticaCliente using fixed column positions 0 to
        /// 29. Column 22 gives the cuenta Id, while 15 and 16 give its clave and nombre. The result
        /// is a ConcurrentBag, which does not keep the order of the rows.
        /// </summary>
        private ConcurrentBag<RelacionAnaliticaCliente> ConvertirRelacionesDataTable(DataTable movs1)
        {
            ConcurrentBag<RelacionAnaliticaCliente> relaciones = new ConcurrentBag<RelacionAnaliticaCliente>();
            foreach (DataRow movc in movs1.Rows)
            {
                RelacionAnaliticaCliente relacion = new RelacionAnaliticaCliente();

                relacion.Cliente = new ClienteDTO()
                {
                    Id = Int32.Parse(movc[0].ToString()),
                    Clave = Int32.Parse(movc[1].ToString()),
                    Nombre = movc[2].ToString()
                };
                relacion.Empresa = new EmpresaDTO()
                {
                    Id = Int32.Parse(movc[3].ToString()),
                    Clave = Int32.Parse(movc[4].ToString()),
                    Nombre = movc[5].ToString()
                };
                relacion.Sucursal = new SucursalDTO()
                {
                    Id = Int32.Parse(movc[6].ToString()),
                    Clave = Int32.Parse(movc[7].ToString()),
                    Nombre = movc[8].ToString()
                };
                relacion.Cuenta = new CuentaDeCuentaPorCobrar()
                {
                    Id = Int32.Parse(movc[22].ToString()),
                    Clave = Int32.Parse(movc[15].ToString()),
                    Nombre = movc[16].ToString()
                };
                relacion.Mes = Int32.Parse(movc[21].ToString());
                relacion.CargoAbono = movc[23].ToString();

                // A DataRow indexer returns DBNull, not null, for an empty column, and
                // DBNull.ToString() is empty. So the IsNullOrEmpty test on the text is what
                // actually skips missing values here.
                if (movc[24] != null)
                    if (!string.IsNullOrEmpty(movc[24].ToString()))
                        relacion.FechaCancelacion = (DateTime)movc[24];
                if (movc[25] != null)
                    if (!string.IsNullOrEmpty(movc[25].ToString()))
                        relacion.Diferencia = decimal.Parse(movc[25].ToString());
                if (movc[26] != null)
                    if (!string.IsNullOrEmpty(movc[26].ToString()))
                        relacion.ImporteFactura = decimal.Parse(movc[26].ToString());
                // ImporteCargo is read for every row, but ImporteAbono is read only for rows
                // marked "A" and is otherwise left unset.
                if (movc[9] != null)
                    if (!string.IsNullOrEmpty(movc[9].ToString()))
                        relacion.ImporteCargo = movc[9] == null ? 0 : decimal.Parse(movc[9].ToString());
                
                if (relacion.CargoAbono == "A")
                {
                    if (movc[10] != null)
                        if (!string.IsNullOrEmpty(movc[10].ToString()))
                            relacion.ImporteAbono = decimal.Parse(movc[10] == null ? "0" : movc[10].ToString());
                }
                // A missing serie becomes an empty string, because DBNull.ToString() returns one.
                relacion.DocuSerie = movc[11] == null ? "" : movc[11].ToString();
                // DocuNumero and DocuAfectaNumero are required: an empty column gives empty text,
                // and Int64.Parse throws FormatException on it.
                relacion.DocuNumero = Int64.Parse(movc[12].ToString());
                relacion.DocuAfectaSerie = movc[13] == null ? "" : movc[13].ToString();
                relacion.DocuAfectaNumero = Int64.Parse(movc[14].ToString());
                
                relacion.FormaPago = movc[19] == null ? "" : movc[19].ToString();
                relacion.FechaEmision = (DateTime)movc[20];
                relacion.Concepto = new ConceptoCargoAbonoCuentaPorCobrar()
                {
                    Clave = Int32.Parse(movc[17].ToString()),
                    Nombre = movc[18].ToString()
                };
                // The clave values are also copied as strings, from the same columns used for the
                // nested objects.
                relacion.EmpresaClave = movc[4].ToString();
                relacion.SucursalClave = movc[7].ToString();
                relacion.CuentaClave = movc[15].ToString();
                relacion.ClienteClave = movc[1].ToString();
                // These last three columns are checked only against null. A DBNull in column 27
                // makes Int32.Parse throw, while in column 28 or 29 it yields an empty string.
                if (movc[27] != null)
                    relacion.TipoConcepto = Int32.Parse(movc[27].ToString());
                if (movc[28] != null)
                    relacion.SerieFolioOrigina = movc[28].ToString();

                if (movc[29] != null)
                    relacion.NumeroGuia = movc[29].ToString();

                // SerieFolioAfecta is filled only when the affected number is positive and both
                // that number and its serie differ from the document's own. For serie B and number
                // 57, it becomes "B57".
                if(relacion.DocuAfectaNumero > 0){
                    if(relacion.DocuAfectaNumero != relacion.DocuNumero && relacion.DocuAfectaSerie != relacion.DocuSerie)
                        relacion.SerieFolioAfecta = string.Format("{0}{1}", relacion.DocuAfectaSerie, relacion.DocuAfectaNumero);
                }
                // For abono rows with a positive invoice amount and a nonzero Diferencia, the
                // difference is added when the abono is below the invoice and subtracted when it
                // is above; an abono equal to the invoice is left unchanged. With ImporteFactura
                // 100 and Diferencia 10, an ImporteAbono of 90 becomes 100, and one of 110 also
                // becomes 100.
                if (relacion.CargoAbono == "A")
                {
                    if (relacion.ImporteFactura > 0)
                    {
                        if (relacion.Diferencia != 0)
                        {
                            if (relacion.ImporteAbono < relacion.ImporteFactura)
                            {
                                relacion.ImporteAbono += relacion.Diferencia;
                            }
                            else if (relacion.ImporteAbono > relacion.ImporteFactura)
                            {
                                relacion.ImporteAbono = relacion.ImporteAbono - relacion.Diferencia;
                            }
                        }
                    }
                }

                relaciones.Add(relacion);
            }
            return relaciones;
        }


        /// <summary>
        /// Does the same mapping as ConvertirRelacionesDataTable, but from an ArrayList whose items
        /// are object arrays of at least 31 elements, because column 30 is read first. Any other
        /// item type fails the cast. When monedaNacional is true, amounts are also multiplied by
        /// the rate found in column 30.
        /// </summary>
        private ConcurrentBag<RelacionAnaliticaCliente> ConvertirRelaciones(ArrayList movs, bool monedaNacional = false)
        {
            ConcurrentBag<RelacionAnaliticaCliente> relaciones = new ConcurrentBag<RelacionAnaliticaCliente>();

            for (int j = 0; j < movs.Count; j++)
            {
                RelacionAnaliticaCliente relacion = new RelacionAnaliticaCliente();
                // The rate from column 30 is made positive. A null or empty value leaves it at 0,
                // which later skips the conversion.
                decimal tipoCambio = 0;
                if (((object[])movs[j])[30] != null)
                    if (!string.IsNullOrEmpty(((object[])movs[j])[30].ToString()))
                        tipoCambio = decimal.Parse(((object[])movs[j])[30].ToString());
                if (tipoCambio < 0)
                {
                    tipoCambio *= -1;
                }
                relacion.Cliente = new ClienteDTO()
                {
                    Id = Int32.Parse(((object[])movs[j])[0].ToString()),
                    Clave = Int32.Parse(((object[])movs[j])[1].ToString()),
                    Nombre = ((object[])movs[j])[2].ToString()
                };
                relacion.Empresa = new EmpresaDTO()
                {
                    Id = Int32.Parse(((object[])movs[j])[3].ToString()),
                    Clave = Int32.Parse(((object[])movs[j])[4].ToString()),
                    Nombre = ((object[])movs[j])[5].ToString()
                };
                relacion.Sucursal = new SucursalDTO()
                {
                    Id = Int32.Parse(((object[])movs[j])[6].ToString()),
                    Clave = Int32.Parse(((object[])movs[j])[7].ToString()),
                    Nombre = ((object[])movs[j])[8].ToString()
                };
                relacion.Cuenta = new CuentaDeCuentaPorCobrar()
                {
                    Id = Int32.Parse(((object[])movs[j])[22].ToString()),
                    Clave = Int32.Parse(((object[])movs[j])[15].ToString()),
                    Nombre = ((object[])movs[j])[16].ToString()
                };
                relacion.Mes = Int32.Parse(((object[])movs[j])[21].ToString());
                relacion.CargoAbono = ((object[])movs[j])[23].ToString();
                // In this method only a null check guards the optional columns, and ImporteAbono
                // is read for every row, not only for abono rows. A null in column 9 or 10 is
                // treated as 0.
                if (((object[])movs[j])[24] != null)
                    relacion.FechaCancelacion = (DateTime)((object[])movs[j])[24];
                if (((object[])movs[j])[25] != null)
                    relacion.Diferencia = decimal.Parse(((object[])movs[j])[25].ToString());
                if (((object[])movs[j])[26] != null)
                    relacion.ImporteFactura = decimal.Parse(((object[])movs[j])[26].ToString());
                relacion.ImporteCargo = ((object[])movs[j])[9] == null ? 0 : decimal.Parse(((object[])movs[j])[9].ToString());
                relacion.ImporteAbono = decimal.Parse(((object[])movs[j])[10] == null ? "0" : ((object[])movs[j])[10].ToString());
                relacion.DocuSerie = ((object[])movs[j])[11] == null ? "" : ((object[])movs[j])[11].ToString();
                relacion.DocuNumero = Int64.Parse(((object[])movs[j])[12].ToString());
                relacion.DocuAfectaSerie = ((object[])movs[j])[13] == null ? "" : ((object[])movs[j])[13].ToString();
                relacion.DocuAfectaNumero = Int64.Parse(((object[])movs[j])[14].ToString());
                relacion.FormaPago = ((object[])movs[j])[19] == null ? "" : ((object[])movs[j])[19].ToString();
                relacion.FechaEmision = (DateTime)((object[])movs[j])[20];
                relacion.Concepto = new ConceptoCargoAbonoCuentaPorCobrar()
                {
                    Clave = Int32.Parse(((object[])movs[j])[17].ToString()),
                    Nombre = ((object[])movs[j])[18].ToString()
                };
                relacion.EmpresaClave = ((object[])movs[j])[4].ToString();
                relacion.SucursalClave = ((object[])movs[j])[7].ToString();
                relacion.CuentaClave = ((object[])movs[j])[15].ToString();
                relacion.ClienteClave = ((object[])movs[j])[1].ToString();
                if (((object[])movs[j])[27] != null)
                    relacion.TipoConcepto = Int32.Parse(((object[])movs[j])[27].ToString());
                if (((object[])movs[j])[28] != null)
                    relacion.SerieFolioOrigina = ((object[])movs[j])[28].ToString();

                if (((object[])movs[j])[29] != null)
                    relacion.NumeroGuia = ((object[])movs[j])[29].ToString();

                if (relacion.DocuAfectaNumero > 0)
                {
                    if (relacion.DocuAfectaNumero != relacion.DocuNumero && relacion.DocuAfectaSerie != relacion.DocuSerie)
                        relacion.SerieFolioAfecta = string.Format("{0}{1}", relacion.DocuAfectaSerie, relacion.DocuAfectaNumero);
                }
                if (relacion.CargoAbono == "A")
                {
                    if (relacion.ImporteFactura > 0)
                    {
                        if (relacion.Diferencia != 0)
                        {
                            if (relacion.ImporteAbono < relacion.ImporteFactura)
                            {
                                relacion.ImporteAbono += relacion.Diferencia;
                            }
                            else if (relacion.ImporteAbono > relacion.ImporteFactura)
                            {
                                relacion.ImporteAbono = relacion.ImporteAbono - relacion.Diferencia;
                            }
                        }
                    }
                }

                // The conversion runs after the Diferencia adjustment and only when the rate is
                // nonzero. It scales abono, cargo and invoice amounts but not Diferencia. For
                // example, ImporteCargo 50 with a column 30 value of -20 becomes 1000.
                if (monedaNacional)
                {
                    if (tipoCambio != 0)
                    {
                        relacion.ImporteAbono *= tipoCambio;
                        relacion.ImporteCargo *= tipoCambio;
                        relacion.ImporteFactura *= tipoCambio;
                    }
                }

                relaciones.Add(relacion);
            }


            return relaciones;

        }

        /// <summary>
        /// Appends one record, built from row i of movs, to the caller's list with the given
        /// opening balance. When esClienteSinMovs is set, only the customer, company, branch and
        /// account are taken from the row. The movement fields then get fixed empty values and a
        /// concept with clave 0 labelled as the previous month's closing balance, so a customer
        /// without movements still gets a line.
        /// </summary>
        private void AgregarRelacionAnalitica(ArrayList movs, IList<RelacionAnaliticaCliente> relaciones, int i, decimal saldoAnterior, bool esClienteSinMovs = false)
        {
            RelacionAnaliticaCliente relacion = new RelacionAnaliticaCliente();
            relacion.SaldoAnterior = saldoAnterior;
            relacion.Cliente = new ClienteDTO()
            {
                Id = Int32.Parse(((object[])movs[i])[0].ToString()),
                Clave = Int32.Parse(((object[])movs[i])[1].ToString()),
                Nombre = ((object[])movs[i])[2].ToString()
            };
            relacion.Empresa = new EmpresaDTO()
            {
                Id = Int32.Parse(((object[])movs[i])[3].ToString()),
                Clave = Int32.Parse(((object[])movs[i])[4].ToString()),
                Nombre = ((object[])movs[i])[5].ToString()
            };
            relacion.Sucursal = new SucursalDTO()
            {
                Id = Int32.Parse(((object[])movs[i])[6].ToString()),
                Clave = Int32.Parse(((object[])movs[i])[7].ToString()),
                Nombre = ((object[])movs[i])[8].ToString()
            };
            relacion.Cuenta = new CuentaDeCuentaPorCobrar()
            {
                Id = Int32.Parse(((object[])movs[i])[22].ToString()),
                Clave = Int32.Parse(((object[])movs[i])[15].ToString()),
                Nombre = ((object[])movs[i])[16].ToString()
            };
            if (!esClienteSinMovs)
            {
                // This method has no null fallback for columns 9 and 10, so both must hold values.
                relacion.ImporteCargo = decimal.Parse(((object[])movs[i])[9].ToString());
                relacion.ImporteAbono = decimal.Parse(((object[])movs[i])[10].ToString());
                relacion.DocuSerie = ((object[])movs[i])[11] == null ? "" : ((object[])movs[i])[11].ToString();
                relacion.DocuNumero = Int64.Parse(((object[])movs[i])[12].ToString());
                relacion.DocuAfectaSerie = ((object[])movs[i])[13] == null ? "" : ((object[])movs[i])[13].ToString();
                relacion.DocuAfectaNumero = Int64.Parse(((object[])movs[i])[14].ToString());
                // FormaPago joins the concept clave from column 17, two spaces, its name from
                // column 18 and, when present, column 19 after one space. Clave 5, name X and Y in
                // column 19 give "5  X Y". Column 17 is unboxed directly to int, so it must hold
                // an int and not another numeric type.
                relacion.FormaPago = ((int)((object[])movs[i])[17]).ToString() + "  " + ((object[])movs[i])[18].ToString() + (((object[])movs[i])[19] != null ? " " + ((object[])movs[i])[19].ToString() : "");
                relacion.FechaEmision = (DateTime)((object[])movs[i])[20];
                relacion.Concepto = new ConceptoCargoAbonoCuentaPorCobrar()
                {
                    Clave = Int32.Parse(((object[])movs[i])[17].ToString()),
                    Nombre = ((object[])movs[i])[18].ToString()
                };
            }
            else
            {
                relacion.Concepto = new ConceptoCargoAbonoCuentaPorCobrar() { Clave = 0, Nombre = "Saldo final al mes anterior." };
                relacion.ImporteCargo = 0;
                relacion.ImporteAbono = 0;
                relacion.DocuSerie = "";
                relacion.DocuNumero = 0;
                relacion.DocuAfectaSerie = "";
                relacion.DocuAfectaNumero = 0;
                relacion.FormaPago = "";
                relacion.FechaEmision = null;
            }
            relacion.EmpresaClave = ((object[])movs[i])[4].ToString();
            relacion.SucursalClave = ((object[])movs[i])[7].ToString();
            relacion.CuentaClave = ((object[])movs[i])[15].ToString();
            relacion.ClienteClave = ((object[])movs[i])[1].ToString();

            relaciones.Add(relacion);
        }

        /// <summary>
        /// Returns a net balance for one party over a date window. tipo 1 works on receivables
        /// (CXC) and filters on Cliente, or on Consignado using idConsignado when that is nonzero.
        /// Any other tipo uses CXP and Proveedor. The result is cargos minus abonos for tipo 1 and
        /// abonos minus cargos otherwise, with a missing sum counted as 0.
        /// </summary>
        public decimal ObtenerSaldoPorMes(int idCliente, int idEmp, int idSuc, int idCuenta, int mes, int anio, bool esSaldoAnterior = true, int tipo = 1, bool consolidado = false, bool estadoCuenta = false, int idConsignado = 0, bool consolidadoSucursales = false)
        {

            // This uses the same service lookup and current-transaction pattern as the report
            // method, while the two sums go through _DAO.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos svg = ((Spring.Objects.Factory.IObjectFactory)ctx).GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction myTransaction = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            decimal? cargos = 0;
            decimal? abonos = 0;


            string fechafin = string.Empty;
            string fechaIni = string.Empty;
            string cuenta = "";
            string clienteConsignado = "";

            if (tipo == 1)
            {
                if (idConsignado == 0)
                {
                    clienteConsignado = "Cliente";
                }
                else
                {
                    clienteConsignado = "Consignado";
                    idCliente = idConsignado;
                }

                cuenta = "CXC";
            }
            else
            {
                clienteConsignado = "Proveedor";
                cuenta = "CXP";
            }

            // With esSaldoAnterior set, the window starts at a fixed literal: the format string
            // has no placeholders, so anio plays no part. Otherwise the window starts on day 01 of
            // month mes - 1 in anio.
            if (esSaldoAnterior)
            {
                fechaIni = string.Format("20050101", anio);
            }
            else
            {
                fechaIni = string.Format("{0}{1}{2}", anio, (mes - 1).ToString("00"), "01");
            }

            // The window ends on the last day of the month before mes, or of mes itself when
            // estadoCuenta is set. For mes 3 that gives month 02 day 28 or 29, and with
            // estadoCuenta month 03 day 31. For mes 1 it always ends on the last day of December
            // of the previous year.
            if (mes > 1)
            {
                fechafin = string.Format("{0}{1}{2}", anio, estadoCuenta ? mes.ToString("00") : (mes - 1).ToString("00"), System.DateTime.DaysInMonth(anio, estadoCuenta ? mes : mes - 1).ToString("00"));
            }
            else
            {
                fechafin = string.Format("{0}{1}{2}", anio - 1, 12, System.DateTime.DaysInMonth(anio - 1, 12).ToString("00"));
            }

            decimal abonoDiferencias=0;
            if (tipo == 1)
            {
                string query = " select isnull((select sum(isnull(det.Diferencia,0)) from tblMovimientosCXCDetalle det " +
                    " inner join tblMovimientosCXC as m on m.id  = det.idMovimientoCXC " +
                    " inner join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc " +
                    " where det.idCliente = " + idCliente + " and (convert(varchar,coalesce(det.FechaCancelacion,m.Fecha),112) < '" + fechafin + "' or convert(varchar,m.Fecha,112) <='" + fechafin + "') " +
                    " and convert(varchar,m.Fecha,112) between '" + fechaIni + "' and '" + fechafin + "' " +
                    (!consolidadoSucursales ? " and m.idSucursal = " + idSuc : "") +
                    (consolidado ? "" : " and m.idEmpresa = " + idEmp + " and m.idSucursal = " + idSuc) +
                    (idCuenta == 0 ? " " : " and cxc.Id =  " + idCuenta) + " ),0)";
                abonoDiferencias = (decimal)svg.ExecuteScalar(myTransaction, query);
            }
            // Dates are compared as yyyyMMdd text using convert style 112, and the movement date
            // must fall inside the window. consolidado drops both the company and branch filters,
            // consolidadoSucursales drops only the branch filter, and idCuenta 0 includes all
            // accounts. Entity names are built from cuenta, for example MovimientoCXCDetalle
            // filtered on det.Cliente.Id.
            cargos = (decimal?)((IMovimientoCXCDAO)_DAO).FindObjectByQuery("select sum(det.ImporteCargo) from Movimiento" + cuenta + "Detalle det where det." + clienteConsignado + ".Id = " + idCliente + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cuenta + ".Fecha),112) < '" + fechafin + "' or convert(varchar,det.Movimiento" + cuenta + ".Fecha,112) <='" + fechafin + "') and convert(varchar,det.Movimiento" + cuenta + ".Fecha,112) between '" + fechaIni + "' and '" + fechafin + "' " +
                                                    (consolidado ? "" : " and det.Movimiento" + cuenta + ".Empresa.Id = " + idEmp + (consolidadoSucursales ? "" : " and det.Movimiento" + cuenta + ".Sucursal.Id = " + idSuc)) +
                                                    (idCuenta == 0 ? " " : " and det." + cuenta + ".Id = " + idCuenta), new string[0], new object[0]);

            // Abonos use exactly the same filters as cargos, so both sums cover the same set of
            // detail rows.
            abonos = (decimal?)((IMovimientoCXCDAO)_DAO).FindObjectByQuery("select sum(det.ImporteAbono) from Movimiento" + cuenta + "Detalle det where det." + clienteConsignado + ".Id = " + idCliente + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cuenta + ".Fecha),112) < '" + fechafin + "' or convert(varchar,det.Movimiento" + cuenta + ".Fecha,112) <='" + fechafin + "') and convert(varchar,det.Movimiento" + cuenta + ".Fecha,112) between '" + fechaIni + "' and '" + fechafin + "' " +
                                                    (consolidado ? "" : " and det.Movimiento" + cuenta + ".Empresa.Id = " + idEmp + (consolidadoSucursales ? "" : " and det.Movimiento" + cuenta + ".Sucursal.Id = " + idSuc)) +
                                                    (idCuenta == 0 ? " " : " and det." + cuenta + ".Id = " + idCuenta), new string[0], new object[0]);
            // For example, cargos 500 and abonos 200 return 300 for tipo 1 and -300 for any other
            // tipo.
            if (tipo == 1)
                return (!cargos.HasValue ? 0 : Convert.ToDecimal(cargos)) - (!abonos.HasValue ? 0 : Convert.ToDecimal(abonos));
            else
                return (!abonos.HasValue ? 0 : Convert.ToDecimal(abonos)) - (!cargos.HasValue ? 0 : Convert.ToDecimal(cargos));
        }
        #endregion comportientosnuevos

    }

}
