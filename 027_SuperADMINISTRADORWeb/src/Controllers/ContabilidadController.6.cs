/*
 * Builds two comparative accounting reports, a year-comparison balance sheet and a comparative
 * income statement, from a Base64-encoded JSON selection, and stores the resulting rows in session
 * for printing. Each public action decodes the selection and loads one SQL script from disk as a
 * text template. It then walks its account groups in a fixed order: for every detail that lists
 * accounts, ObtenerBalanceComparativoAnualReporte fills the template, runs it and maps the result
 * rows, and BalanceTotales sums rows into subtotal and total lines. Rows use Tipo 1 for headings,
 * 0 for detail lines and 2 for totals. The action answers only with a success flag; the rows reach
 * the report through the "ImpresionParametros" session entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.Utils;
using System.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Contabilidad;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using Spring.Context;
using System.Data.SqlClient;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using Spring.Context.Support;
using VelleLio.Base.Security;
using System.Xml.Serialization;

using VelleLio.Base.ActionFilters;
using System.IO.Packaging;
using ClosedXML.Excel;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {

        /// <summary>
        /// {26/08/2016}
        /// Generar reporte de balance comparativo anual
        /// </summary>
        /// <param name="strObj"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult ImprimirBalanceComparativoAnual(String strObj)
        {

            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());

            // strObj is Base64 text of a JSON document. It is decoded, then deserialized into the
            // selection that carries the year, start month, company, column choices and the
            // account groups for each section.
            BalanceComparativoAnual _balance = (BalanceComparativoAnual)JsonManager.ConvertJsonToObject(typeof(BalanceComparativoAnual), EncryptionHelper.Base64Decode(strObj));

            // The script path is relative to the application's base directory. The file's text is
            // used as a template whose @@ placeholders are replaced on every query, so one read
            // serves all groups.
            String storeName = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\ObtenerBalanceComparativoAnual.sql";

            string versionFileSQLBase = Tools.LeerArchivo(storeName);

            List<BalanceComparativoAnualReporte> lista_retorno = new List<BalanceComparativoAnualReporte>();

            // new DateTime throws ArgumentOutOfRangeException when MesInicio is outside 1–12, so
            // an invalid month fails here before any query runs.
            DateTime fechaIAux = new DateTime(_balance.Anio, _balance.MesInicio, 1);

            List<BalanceComparativoAnualReporte> _resultadoPartida = new List<BalanceComparativoAnualReporte>();

            List<BalanceComparativoAnualReporte> _granTotal = new List<BalanceComparativoAnualReporte>();

            // Only the circulating-asset loop below sets the company name. If that group returns
            // no rows, every row in the report ends up with an empty company name.
            String NombreEmpresa = "";

            // This heading is always emitted, even when no asset group returns data.
            lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "A C T I V O" });

            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            // Details with a null or empty Cuentas are skipped and never queried. Assets are
            // queried with naturaleza 1; every later group uses 2.
            foreach (BalanceComparativoAnualDetalle det in _balance.ActivoCirculante)
            {
                BalanceComparativoAnualDetalle _b = det;
                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 1);
                    if (_temp.Count > 0)
                    {
                        NombreEmpresa = _temp[0].EmpresaNombre;
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            // A section's heading, detail rows and subtotal appear only if at least one row came
            // back. Only detail rows go into _granTotal, never the subtotal row, so the asset
            // total does not count any amount twice.
            if (_resultadoPartida.Count > 0)
            {
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "Circulante" });
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "Total Circulante"));
                _granTotal.AddRange(_resultadoPartida);
            }

            // The list is recreated for each section, so every subtotal covers only that section's
            // rows.
            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            foreach (BalanceComparativoAnualDetalle det in _balance.ActivoFijo)
            {

                BalanceComparativoAnualDetalle _b = det;


                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 1);

                    if (_temp.Count > 0)
                    {
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            if (_resultadoPartida.Count > 0)
            {
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "Fijo" });
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "Total Fijo"));
                _granTotal.AddRange(_resultadoPartida);
            }


            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            foreach (BalanceComparativoAnualDetalle det in _balance.ActivoDiferido)
            {
                BalanceComparativoAnualDetalle _b = det;
                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 1);
                    if (_temp.Count > 0)
                    {
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            if (_resultadoPartida.Count > 0)
            {
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "Diferido" });
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "Total Diferido"));
                _granTotal.AddRange(_resultadoPartida);
            }


            // Added even when no asset section produced rows; summing an empty list gives a row of
            // zeros.
            lista_retorno.Add(BalanceTotales(_granTotal, "Total A C T I V O"));
            lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "PASIVO" });
            // _granTotal is cleared here so that the liability totals exclude all asset rows.
            _granTotal = new List<BalanceComparativoAnualReporte>();

            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            foreach (BalanceComparativoAnualDetalle det in _balance.PasivoCortoPlazo)
            {

                BalanceComparativoAnualDetalle _b = det;
                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 2);
                    if (_temp.Count > 0)
                    {
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            if (_resultadoPartida.Count > 0)
            {
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "Corto Plazo" });
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "Total Corto Plazo"));
                _granTotal.AddRange(_resultadoPartida);
            }


            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            foreach (BalanceComparativoAnualDetalle det in _balance.PasivoLargoPlazo)
            {
                BalanceComparativoAnualDetalle _b = det;
                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 2);
                    if (_temp.Count > 0)
                    {
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            if (_resultadoPartida.Count > 0)
            {
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "Largo Plazo" });
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "Total Largo Plazo"));
                _granTotal.AddRange(_resultadoPartida);
            }
            // Computed before the capital rows are appended to _granTotal, so "Total PASIVO"
            // covers only short- and long-term liabilities. The same list then also receives
            // capital, which gives "Total PASIVO Y CAPITAL" its wider scope.
            lista_retorno.Add(BalanceTotales(_granTotal, "Total PASIVO"));

            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            foreach (BalanceComparativoAnualDetalle det in _balance.Capital)
            {
                BalanceComparativoAnualDetalle _b = det;
                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 2);
                    if (_temp.Count > 0)
                    {
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            if (_resultadoPartida.Count > 0)
            {
                // The income and expense groups are queried only inside this branch. When no
                // Capital group returns rows, neither the CAPITAL section nor the year's result
                // appears, and the final total equals the liabilities total.
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "CAPITAL" });
                List<BalanceComparativoAnualReporte> _temp1 = new List<BalanceComparativoAnualReporte>();
                foreach (BalanceComparativoAnualDetalle det in _balance.Ingresos)
                {
                    

                    BalanceComparativoAnualDetalle _b = det;
                    if (!String.IsNullOrEmpty(_b.Cuentas))
                    {
                        // Income and expense rows are both queried with naturaleza 2 and pooled
                        // into _temp1, so the year's result is their plain sum. Any sign
                        // difference between income and expense must come from the script's
                        // output.
                        List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 2);
                        if (_temp.Count > 0)
                        {
                            _temp1.AddRange(_temp);
                        }
                    }
                }
                foreach (BalanceComparativoAnualDetalle det in _balance.Egresos)
                {
                    BalanceComparativoAnualDetalle _b = det;
                    if (!String.IsNullOrEmpty(_b.Cuentas))
                    {
                        List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 2);
                        if (_temp.Count > 0)
                        {
                            _temp1.AddRange(_temp);
                        }
                    }
                }
                // The sum is built as a total row but then changed to Tipo 0, so it shows as a
                // detail line inside CAPITAL and is included in TOTAL CAPITAL. Example: capital
                // rows of 100 and 50 with a pooled income and expense sum of 30 give TOTAL CAPITAL
                // 180.
                BalanceComparativoAnualReporte temporal = BalanceTotales(_temp1, "Resultado del Ejercicio");
                temporal.Tipo = 0;
                _resultadoPartida.Add(temporal);
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "TOTAL CAPITAL"));
                _granTotal.AddRange(_resultadoPartida);
            }

            lista_retorno.Add(BalanceTotales(_granTotal, "Total PASIVO Y CAPITAL"));

            // Overwrites the name on every row, including headings and totals, which
            // BalanceTotales and the heading initializers leave unset.
            foreach (BalanceComparativoAnualReporte row in lista_retorno)
            {
                row.EmpresaNombre = NombreEmpresa;
            }

            // Entidad names the report layout. Seleccion keeps the decoded selection as JSON, and
            // ListObject carries the ordered rows built above.
            ParametrosReporteDTO valores = new ParametrosReporteDTO();
            valores.Titulo = "BALANCE COMPARATIVO ANUAL ";

            valores.TipoReporte = "true";
            valores.Entidad = "rptBalanceComparativoAnual";
            valores.Hql = "";
            valores.OcultarEncabezados = false;
            valores.IsTotalesDetalles = "1";
            valores.NombrePantalla = "";
            valores.NumeroCeros = "";
            valores.Seleccion = JsonManager.ConvertObjectToJSON(_balance);
            valores.Rango = "";
            valores.ListObject = lista_retorno;
            // The rows are not sent in the response; this session entry is the only place they are
            // kept, and each call replaces the previous one.
            Session["ImpresionParametros"] = valores;

            // The body is the literal text {success:true}, with unquoted keys, not serialized
            // JSON.
            return new JsonDataResult("{success:true}");


        }

        /// <summary>
        /// {26/08/2016}
        /// Generar reporte de estado de resultados comparativo
        /// </summary>
        /// <param name="strObj"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult ImprimirEstadoResultadoComparativo(String strObj)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());

            BalanceComparativoAnual _balance = (BalanceComparativoAnual)JsonManager.ConvertJsonToObject(typeof(BalanceComparativoAnual), EncryptionHelper.Base64Decode(strObj));

            // Uses the same script as the balance sheet, so both reports share its column layout
            // and placeholders.
            String storeName = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\ObtenerBalanceComparativoAnual.sql";

            string versionFileSQLBase = Tools.LeerArchivo(storeName);

            List<BalanceComparativoAnualReporte> lista_retorno = new List<BalanceComparativoAnualReporte>();

            DateTime fechaIAux = new DateTime(_balance.Anio, _balance.MesInicio, 1);
            List<BalanceComparativoAnualReporte> _resultadoPartida = new List<BalanceComparativoAnualReporte>();

            List<BalanceComparativoAnualReporte> _granTotal = new List<BalanceComparativoAnualReporte>();

            // NombreEmpresa is reassigned by every group below that returns rows, so the name
            // comes from the last such group: Gastos if it has rows, otherwise Devoluciones,
            // otherwise Ventas.
            String NombreEmpresa = "";



            // Unlike the balance sheet, this report adds no leading heading; each section's
            // heading appears only when that section has rows.
            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            foreach (BalanceComparativoAnualDetalle det in _balance.Ventas)
            {

                BalanceComparativoAnualDetalle _b = det;
                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 2);
                    if (_temp.Count > 0)
                    {
                        NombreEmpresa = _temp[0].EmpresaNombre;
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            if (_resultadoPartida.Count > 0)
            {
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "Ventas" });
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "Total Ventas"));
                _granTotal.AddRange(_resultadoPartida);
            }

            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            foreach (BalanceComparativoAnualDetalle det in _balance.Devoluciones)
            {
                BalanceComparativoAnualDetalle _b = det;
                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 2);
                    if (_temp.Count > 0)
                    {
                        NombreEmpresa = _temp[0].EmpresaNombre;
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            if (_resultadoPartida.Count > 0)
            {
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "Devoluciones" });
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "Total Devoluciones"));
                _granTotal.AddRange(_resultadoPartida);
            }

            // Sums only the Ventas and Devoluciones detail rows gathered so far. It is skipped
            // when both were empty, so no zero line is printed.
            if (_granTotal.Count > 0)
            {
                lista_retorno.Add(BalanceTotales(_granTotal, "Total Utilidad Bruta"));
            }

            _resultadoPartida = new List<BalanceComparativoAnualReporte>();
            // Expenses also use naturaleza 2, the same as sales and returns.
            foreach (BalanceComparativoAnualDetalle det in _balance.Gastos)
            {

                BalanceComparativoAnualDetalle _b = det;
                if (!String.IsNullOrEmpty(_b.Cuentas))
                {
                    List<BalanceComparativoAnualReporte> _temp = ObtenerBalanceComparativoAnualReporte(_balance, versionFileSQLBase, _b, 2);
                    if (_temp.Count > 0)
                    {
                        NombreEmpresa = _temp[0].EmpresaNombre;
                        _resultadoPartida.AddRange(_temp);
                    }
                }
            }

            if (_resultadoPartida.Count > 0)
            {
                lista_retorno.Add(new BalanceComparativoAnualReporte() { Tipo = 1, Nombre = "Gastos" });
                lista_retorno.AddRange(_resultadoPartida);
                lista_retorno.Add(BalanceTotales(_resultadoPartida, "Total Gastos"));
                _granTotal.AddRange(_resultadoPartida);
            }
            // _granTotal is never cleared in this method, so "Resultado del Ejercicio" sums the
            // detail rows of sales, returns and expenses together. The signs of those amounts
            // decide whether expenses reduce the result.
            if (_granTotal.Count > 0)
            {
                lista_retorno.Add(BalanceTotales(_granTotal, "Resultado del Ejercicio"));
            }

            foreach (BalanceComparativoAnualReporte row in lista_retorno)
            {
                row.EmpresaNombre = NombreEmpresa;
            }

            ParametrosReporteDTO valores = new ParametrosReporteDTO();
            // Unlike the balance sheet's fixed title, the title comes from the caller's selection.
            valores.Titulo = _balance.NombreReporte;

            valores.TipoReporte = "true";
            // Reuses the balance sheet's report layout, so both reports print the same columns.
            valores.Entidad = "rptBalanceComparativoAnual";
            valores.Hql = "";
            valores.OcultarEncabezados = false;
            valores.IsTotalesDetalles = "1";
            valores.NombrePantalla = "";
            valores.NumeroCeros = "";
            valores.Seleccion = JsonManager.ConvertObjectToJSON(_balance);
            valores.Rango = "";
            valores.ListObject = lista_retorno;
            Session["ImpresionParametros"] = valores;

            return new JsonDataResult("{success:true}");
        }

        private List<BalanceComparativoAnualReporte> ObtenerBalanceComparativoAnualReporte(BalanceComparativoAnual _balance, String versionFileSQLBase, BalanceComparativoAnualDetalle _b, int naturaleza)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());


            DateTime fechaIAux = new DateTime(_balance.Anio, _balance.MesInicio, 1);
            List<BalanceComparativoAnualReporte> lista = new List<BalanceComparativoAnualReporte>();
            // @@FechaFin becomes the first day of the start month, for example Anio 2015 and
            // MesInicio 3 give "20150301". @@EmpId becomes the company, and @@CuentasNiveles
            // becomes a filter on cc.cuentaNivel1 built from the quoted account list.
            String _queryRetorno = versionFileSQLBase.Replace("@@FechaFin", fechaIAux.ToString("yyyyMMdd")).Replace("@@EmpId", _balance.Empresa.ToString()).Replace("@@NAT", naturaleza.ToString()).Replace("@@CuentasNiveles", " and cc.cuentaNivel1 in (" + ListaCuentasSegura(_b.Cuentas) + ") ");

            // The query runs on the session's current transaction for the selected database.
            DataTable temp = servicioBase.ObtenerDataTable(tran, _queryRetorno);

            foreach (DataRow row in temp.Rows)
            {
                // Result columns 1–4 hold the year figures. Columna1 picks column 1 when it is 1
                // and column 3 when it is 2; Columna2 picks column 2 or 4 the same way. Any other
                // choice yields 0. Convert.ToDecimal throws InvalidCastException on a DBNull
                // value, so the script must not return nulls in the columns read.
                decimal anio_0 = _balance.Columna1 == 1 ? Convert.ToDecimal(row[1]) : (_balance.Columna1 == 2 ? Convert.ToDecimal(row[3]) : 0);
                decimal anio_1 = _balance.Columna2 == 1 ? Convert.ToDecimal(row[2]) : (_balance.Columna2 == 2 ? Convert.ToDecimal(row[4]) : 0);



                // Columns 5–16 map in order to months M01–M12 and column 18 to the company name.
                // Column 0 and column 17 are not read.
                BalanceComparativoAnualReporte registro = new BalanceComparativoAnualReporte()
                {
                    Tipo = 0,
                    Nombre = _b.Nombre,

                    Anio1 = anio_0,
                    Anio2 = anio_1,

                    M01 = Convert.ToDecimal(row[5]),
                    M02 = Convert.ToDecimal(row[6]),
                    M03 = Convert.ToDecimal(row[7]),
                    M04 = Convert.ToDecimal(row[8]),
                    M05 = Convert.ToDecimal(row[9]),
                    M06 = Convert.ToDecimal(row[10]),
                    M07 = Convert.ToDecimal(row[11]),
                    M08 = Convert.ToDecimal(row[12]),
                    M09 = Convert.ToDecimal(row[13]),
                    M10 = Convert.ToDecimal(row[14]),
                    M11 = Convert.ToDecimal(row[15]),
                    M12 = Convert.ToDecimal(row[16]),

                    EmpresaNombre = row[18].ToString()
                };

                lista.Add(registro);
            }
            return lista;
        }

        /// <summary>
        /// Splits the comma-separated accounts, trims spaces and surrounding single quotes, doubles
        /// any quote left inside and wraps each value in quotes. Example: "101, '102',10'3" becomes
        /// "'101','102','10''3'". A trailing comma adds an empty '' entry. A null input throws, but
        /// callers pass only non-empty Cuentas.
        /// </summary>
        private static String ListaCuentasSegura(String cuentas)
        {
            IEnumerable<String> valores = cuentas.Split(',').Select(c => c.Trim().Trim('\'').Replace("'", "''"));
            return String.Join(",", valores.Select(c => "'" + c + "'"));
        }


        /// <summary>
        /// Returns a new Tipo 2 row with each year and month column summed across the given rows.
        /// An empty list gives all zeros. EmpresaNombre is left unset; the calling action fills it
        /// in afterwards.
        /// </summary>
        private BalanceComparativoAnualReporte BalanceTotales(List<BalanceComparativoAnualReporte> _temp, String nombre)
        {
            BalanceComparativoAnualReporte _granTotalResultado = new BalanceComparativoAnualReporte()
            {
                Tipo = 2,
                Nombre = nombre,


                Anio1 = _temp.Select(f => f.Anio1).ToList().Sum(),
                Anio2 = _temp.Select(f => f.Anio2).ToList().Sum(),

                M01 = _temp.Select(f => f.M01).ToList().Sum(),
                M02 = _temp.Select(f => f.M02).ToList().Sum(),
                M03 = _temp.Select(f => f.M03).ToList().Sum(),
                M04 = _temp.Select(f => f.M04).ToList().Sum(),
                M05 = _temp.Select(f => f.M05).ToList().Sum(),
                M06 = _temp.Select(f => f.M06).ToList().Sum(),
                M07 = _temp.Select(f => f.M07).ToList().Sum(),
                M08 = _temp.Select(f => f.M08).ToList().Sum(),
                M09 = _temp.Select(f => f.M09).ToList().Sum(),
                M10 = _temp.Select(f => f.M10).ToList().Sum(),
                M11 = _temp.Select(f => f.M11).ToList().Sum(),
                M12 = _temp.Select(f => f.M12).ToList().Sum(),
            };
            return _granTotalResultado;
        }


    }
}
