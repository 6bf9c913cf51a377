/*
 * Builds the print parameters for the comparative balance and income statement reports and stores
 * them in the ASP.NET session under "ImpresionParametros"; no method here returns the report data.
 * ObtenerBalanceComparativo reads a SQL script from disk and fills its placeholders with the two
 * selected month/year pairs and the rewritten filter. It runs the script in the current
 * transaction and maps each row, by column position, to a BalanceComparativoDTO, inserting one
 * "RESULTADO DEL EJERCICIO" row. ObtenerBalanceComparativo_old instead groups DAO entities by
 * print line and totals their monthly debit and credit properties through ObtenerImporteBalance.
 * Both get the result row amounts from ObtenerResultadoEjercicioMes, which narrows a parameter
 * copy to one month.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data;
using System.Data.SqlClient;

using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;


using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, Int32>, IServiciosSaldoMensualCapturaPoliza
    {
        #region Metodos para Actualizacion de Saldo

        /// <summary>
        /// Produces the comparative balance for two periods (Balance1Anio/Balance1 and
        /// Balance2Anio/Balance2) from the BALANCE_Comparativo.sql script. The caller reads the
        /// report through the session entry written at the end. NombreReporte and StrWhere must be
        /// non-null, because both are dereferenced without a check.
        /// </summary>
        public void ObtenerBalanceComparativo(rptBalanceComparativoUI _parametros)
        {
            // The database service is looked up by its registered object name in the Spring
            // context on every call.
            IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosBaseDatos bd = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            List<BalanceComparativoDTO> listaUI = new List<BalanceComparativoDTO>();
            // The script runs inside the transaction that is already open for the current
            // database, so it sees uncommitted work of that transaction.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            List<object> Lista = new List<object>();
            // Stays null until the first row flagged for the result of the exercise, which is what
            // limits the report to a single result row.
            BalanceComparativoDTO ui_resultado = null;



            // ToUpper throws a NullReferenceException when NombreReporte is null.
            parametros.Titulo = _parametros.NombreReporte.ToUpper();
            parametros.TipoReporte = "true";
            parametros.Entidad = "rptBalanceComparativo2";
            parametros.Hql = "";
            parametros.OcultarEncabezados = false;
            parametros.IsTotalesDetalles = _parametros.Contenido.ToString();
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            // The full user selection is kept as JSON so the report can show what was chosen.
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            parametros.Rango = _parametros.RangoFechas;

            // Parameters for the first period, used only to compute the result of the exercise for
            // Importe01. Start and end are both Balance1, and Contenido is fixed to 2 regardless
            // of the user's choice.
            rptBalanceUI balanceUI_1 = new rptBalanceUI()
            {
                Anio = _parametros.Balance1Anio,
                Contenido = 2,
                Empresa = _parametros.Empresa,
                EsBalance = true,
                Estado = _parametros.Estado,
                FechaFin = _parametros.Balance1,
                FechaInicio = _parametros.Balance1,
                NombreReporte = _parametros.NombreReporte,
                NumeroPoliza = _parametros.NumeroPoliza,
                Orden = _parametros.Orden,
                RangoFechas = _parametros.RangoFechas,
                SaltoCuentaMayor = _parametros.SaltoCuentaMayor,
                SaltoEmpresa = _parametros.SaltoEmpresa,
                SaltoSucursal = _parametros.SaltoSucursal,
                StrWhere = _parametros.StrWhere,
                Sucursal = _parametros.Sucursal,
                TipoMovimiento = _parametros.TipoMovimiento,
                TipoPoliza = _parametros.TipoPoliza,
                UsuarioElabora = _parametros.UsuarioElabora
            };

            // Same as the first period but with Balance2Anio and Balance2, and it feeds Importe02.
            // ObtenerResultadoEjercicioMes overwrites the month range again on a copy.
            rptBalanceUI balanceUI_2 = new rptBalanceUI()
            {
                Anio = _parametros.Balance2Anio,
                Contenido = 2,
                Empresa = _parametros.Empresa,
                EsBalance = true,
                Estado = _parametros.Estado,
                FechaFin = _parametros.Balance2,
                FechaInicio = _parametros.Balance2,
                NombreReporte = _parametros.NombreReporte,
                NumeroPoliza = _parametros.NumeroPoliza,
                Orden = _parametros.Orden,
                RangoFechas = _parametros.RangoFechas,
                SaltoCuentaMayor = _parametros.SaltoCuentaMayor,
                SaltoEmpresa = _parametros.SaltoEmpresa,
                SaltoSucursal = _parametros.SaltoSucursal,
                StrWhere = _parametros.StrWhere,
                Sucursal = _parametros.Sucursal,
                TipoMovimiento = _parametros.TipoMovimiento,
                TipoPoliza = _parametros.TipoPoliza,
                UsuarioElabora = _parametros.UsuarioElabora
            };

            // Requiere alias de acuerdo al procedimiento almacenado
            string whereExtraEmpresas = _parametros.StrWhere.Replace("where", "and")
                .Replace("smcp.Empresa.", "emp.")
                .Replace("smcp.Sucursal.", "suc.")
                .Replace("CuentaContable.", "cc.");

            // Requiere alias de acuerdo al procedimiento almacenado
            string whereExtraSucursales = _parametros.StrWhere.Replace("where", "and")
                .Replace("smcp.Empresa.", "emp2.")
                .Replace("smcp.Sucursal.", "suc2.")
                .Replace("CuentaContable.", "cc2.");

            // The script is resolved relative to the application base directory and read in full
            // on every call, so edits to the file take effect without a rebuild.
            string sPATH = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\BALANCE_Comparativo.sql";
            // The placeholders are replaced longer-name first. "@@Anio2" and "@@Mes2" come before
            // "@@Anio" and "@@Mes", and "@@Where2" before "@@Where". With Balance1Anio = 5,
            // replacing "@@Anio" first would turn "@@Anio2" into "52". @@Where receives the
            // emp/suc/cc filter and @@Where2 the emp2/suc2/cc2 one.
            string sqlx = Tools.LeerArchivo(sPATH);
            // Sustitutir parametros opcion procedimiento
            string sqlString = sqlx.Replace("@@Opcion", _parametros.Contenido.ToString())
                .Replace("@@Anio2", _parametros.Balance2Anio.ToString())
                .Replace("@@Anio", _parametros.Balance1Anio.ToString())
                .Replace("@@Mes2", _parametros.Balance2.ToString())
                .Replace("@@Mes", _parametros.Balance1.ToString())
                .Replace("@@ExtraLibro", _parametros.Balance2.ToString())
                .Replace("@@Where2", whereExtraSucursales)
                .Replace("@@Where", whereExtraEmpresas);

            // Columns are read by position below, so the script's column order is the contract.
            // Columns 1/2, 3/4 and 5/6 hold rubro, subrubro and subsubrubro key and name, 7/8 hold
            // account key and name, 9 is the result flag, and 10 to 14 are the amounts. Column 0
            // is not read.
            DataTable dtCxPStatement = bd.ObtenerDataTable(tran, sqlString);

            BalanceComparativoDTO dto;
            int nivel;

            // Rows are emitted in the order the script returns them; nothing is re-sorted here.
            foreach (DataRow sdr in dtCxPStatement.Rows)
            {
                // Id and Clave of each hierarchy level come from the same column, and company and
                // branch fields are zeroed. Convert.ToInt32 and Convert.ToDecimal throw on DBNull,
                // so columns 1, 3, 5 and 9 to 14 must never be null. The subrubro and subsubrubro
                // names go through AgregarEspaciosDobles with levels 1 and 2.
                dto = new BalanceComparativoDTO()
                {
                    EmpresaId = 0,
                    EmpresaClave = 0,
                    EmpresaNombre = "",

                    SucursalId = 0,
                    SucursalClave = 0,
                    SucursalNombre = "",

                    RubroId = Convert.ToInt32(sdr[1]),
                    RubroClave = Convert.ToInt32(sdr[1]),
                    RubroNombre = sdr[2].ToString(),
                    SubRubroId = Convert.ToInt32(sdr[3]),
                    SubRubroClave = Convert.ToInt32(sdr[3]),
                    SubRubroNombre = AgregarEspaciosDobles(sdr[4].ToString(), 1),
                    SubSubRubroId = Convert.ToInt32(sdr[5]),
                    SubSubRubroClave = Convert.ToInt32(sdr[5]),
                    SubSubRubroNombre = AgregarEspaciosDobles(sdr[6].ToString(), 2),
                    CuentaContableId = 0,
                    CuentaContableClave = sdr[7].ToString(),
                    CuentaContableNombre = sdr[8].ToString(),
                   
                    CuentaContableNaturaleza = 0,
                    Importe01 = Convert.ToDecimal(sdr[10]),
                    Importe02 = Convert.ToDecimal(sdr[11]),
                    Origen = Convert.ToDecimal(sdr[12]),
                    Aplicacion = Convert.ToDecimal(sdr[13]),
                    Diferencia = Convert.ToDecimal(sdr[14]),
                    AplicaResultado = Convert.ToInt32(sdr[9]) > 0
                };

                // Counts how many hierarchy ids are set. For example, RubroId 3, SubRubroId 7 and
                // SubSubRubroId 0 give nivel 2.
                nivel = (dto.RubroId > 0 ? 1 : 0) + (dto.SubRubroId > 0 ? 1 : 0) + (dto.SubSubRubroId > 0 ? 1 : 0);
                // The account name goes through AgregarEspaciosDobles with that level, so its
                // level follows how deep the row's hierarchy is.
                dto.CuentaContableNombre = AgregarEspaciosDobles(dto.CuentaContableNombre, nivel);

                // Fires only for the first row with column 9 greater than zero. Once ui_resultado
                // is set, later flagged rows are added as plain rows.
                if (Convert.ToInt32(sdr[9]) > 0 && ui_resultado == null)
                {
                    // The result row copies the triggering row's rubro hierarchy so it falls in
                    // the same group. int.MaxValue as id and key (text "2147483647") marks it
                    // apart from real accounts.
                    ui_resultado = new BalanceComparativoDTO()
                    {
                        EmpresaId = 0,
                        EmpresaClave = 0,
                        EmpresaNombre = "",

                        SucursalId = 0,
                        SucursalClave = 0,
                        SucursalNombre = "",

                        RubroId = dto.RubroId,
                        RubroClave = dto.RubroClave,
                        RubroNombre = dto.RubroNombre,
                        SubRubroId = dto.SubRubroId,
                        SubRubroClave = dto.SubRubroClave,
                        SubRubroNombre = dto.SubRubroNombre,
                        SubSubRubroId = dto.SubSubRubroId,
                        SubSubRubroClave = dto.SubSubRubroClave,
                        SubSubRubroNombre = dto.SubSubRubroNombre,

                        CuentaContableId = int.MaxValue,
                        CuentaContableClave = int.MaxValue.ToString(),
                        CuentaContableNombre = AgregarEspaciosDobles("RESULTADO DEL EJERCICIO", nivel),
                        CuentaContableNaturaleza = dto.CuentaContableNaturaleza,
                        Importe01 = ObtenerResultadoEjercicioMes(balanceUI_1, _parametros.Balance1), 
                        Importe02 = ObtenerResultadoEjercicioMes(balanceUI_2, _parametros.Balance2)
                    };

                    // Origen keeps only a positive Importe01 minus Importe02 and Aplicacion only a
                    // positive reverse difference. Diferencia is therefore the absolute gap: 1500
                    // and 1200 give Origen 300, Aplicacion 0, Diferencia 300.
                    ui_resultado.Origen = ui_resultado.Importe01 - ui_resultado.Importe02;
                    ui_resultado.Origen = ui_resultado.Origen < 0 ? 0 : ui_resultado.Origen;
                    ui_resultado.Aplicacion = ui_resultado.Importe02 - ui_resultado.Importe01;
                    ui_resultado.Aplicacion = ui_resultado.Aplicacion < 0 ? 0 : ui_resultado.Aplicacion;
                    ui_resultado.Diferencia = ui_resultado.Origen + ui_resultado.Aplicacion;
                    // Added before the triggering row's own DTO at the next step, so the result
                    // line precedes the first flagged account.
                    listaUI.Add(ui_resultado);
                }

                listaUI.Add(dto);
            }

            // Overwrites any earlier report parameters in the same session.
            parametros.ListObject = listaUI;
            HttpContext.Current.Session["ImpresionParametros"] = parametros;
        }

        /// <summary>
        /// Builds the same comparative report from DAO entities instead of the SQL script, with the
        /// layout "rptBalanceComparativo". Amounts come from summing monthly debit and credit
        /// properties by reflection.
        /// </summary>
        public void ObtenerBalanceComparativo_old(rptBalanceComparativoUI _parametros)
        {            
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            List<object> Lista = new List<object>();

            // Always false here, so amounts are never divided by 1000 in this method.
            bool _miles = false;
            BalanceComparativoDTO ui_resultado = null;
            
            parametros.Titulo = _parametros.NombreReporte.ToUpper();
            parametros.TipoReporte = "true";
            parametros.Entidad = "rptBalanceComparativo";
            parametros.Hql = "";
            parametros.OcultarEncabezados = false;
            parametros.IsTotalesDetalles = _parametros.Contenido.ToString();
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            parametros.Rango = _parametros.RangoFechas;
            
            rptBalanceUI balanceUI_1 = new rptBalanceUI()
            {
                Anio = _parametros.Balance1Anio,
                Contenido = 2,
                Empresa = _parametros.Empresa,
                EsBalance = true,
                Estado = _parametros.Estado,
                FechaFin = _parametros.Balance1,
                FechaInicio = _parametros.Balance1,
                NombreReporte = _parametros.NombreReporte,
                NumeroPoliza = _parametros.NumeroPoliza,
                Orden = _parametros.Orden,
                RangoFechas = _parametros.RangoFechas,
                SaltoCuentaMayor = _parametros.SaltoCuentaMayor,
                SaltoEmpresa = _parametros.SaltoEmpresa,
                SaltoSucursal = _parametros.SaltoSucursal,
                StrWhere = _parametros.StrWhere,
                Sucursal = _parametros.Sucursal,
                TipoMovimiento = _parametros.TipoMovimiento,
                TipoPoliza = _parametros.TipoPoliza,
                UsuarioElabora = _parametros.UsuarioElabora
            };

            rptBalanceUI balanceUI_2 = new rptBalanceUI()
            {
                Anio = _parametros.Balance2Anio,
                Contenido = 2,
                Empresa = _parametros.Empresa,
                EsBalance = true,
                Estado = _parametros.Estado,
                FechaFin = _parametros.Balance2,
                FechaInicio = _parametros.Balance2,
                NombreReporte = _parametros.NombreReporte,
                NumeroPoliza = _parametros.NumeroPoliza,
                Orden = _parametros.Orden,
                RangoFechas = _parametros.RangoFechas,
                SaltoCuentaMayor = _parametros.SaltoCuentaMayor,
                SaltoEmpresa = _parametros.SaltoEmpresa,
                SaltoSucursal = _parametros.SaltoSucursal,
                StrWhere = _parametros.StrWhere,
                Sucursal = _parametros.Sucursal,
                TipoMovimiento = _parametros.TipoMovimiento,
                TipoPoliza = _parametros.TipoPoliza,
                UsuarioElabora = _parametros.UsuarioElabora
            };

            // Drops movements whose account has no RubroTotal, because later steps dereference
            // RubroTotal.Tipo without a check. Sorts by type, rubro, subrubro and subsubrubro key
            // (0 when absent), then by print line.
            List<SaldoMensualCapturaPoliza> lstMovimiento = _DAO.ObtenerBalanceComparativo(_parametros)
                .Where(f => f.CuentaContable.RubroTotal != null)
                .OrderBy(f => f.CuentaContable.RubroTotal.Tipo.Clave)
                .ThenBy(f => f.CuentaContable.RubroTotal.Clave)
                .ThenBy(f => f.CuentaContable.Subrubrosubtotal != null ? f.CuentaContable.Subrubrosubtotal.Clave : 0)
                .ThenBy(f => f.CuentaContable.Subsubrubro != null ? f.CuentaContable.Subsubrubro.Clave : 0)
                .ThenBy(f => f.CuentaContable.LineaImpresion)
                .ToList();

            // Holds one DTO per distinct LineaImpresion, plus the result row.
            List<BalanceComparativoDTO> lstResultado = new List<BalanceComparativoDTO>();
            
            foreach (SaldoMensualCapturaPoliza _mov in lstMovimiento)
            {
                // Linear search on the print line; the first movement seen for a line supplies its
                // descriptive fields. Empresa and Sucursal must be non-null since they are read
                // directly.
                if (lstResultado.Where(e => e.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList().Count == 0)
                {
                    // Amounts start at zero and are filled in the second pass below.
                    lstResultado.Add(new BalanceComparativoDTO()
                    {
                        EmpresaId = _mov.Empresa.Id,
                        EmpresaClave = _mov.Empresa.Clave,
                        EmpresaNombre = _mov.Empresa.Nombre,

                        SucursalId = _mov.Sucursal.Id,
                        SucursalClave = _mov.Sucursal.Clave,
                        SucursalNombre = _mov.Sucursal.Nombre,

                        RubroId = _mov.CuentaContable.RubroTotal != null ? _mov.CuentaContable.RubroTotal.Id : 0,
                        RubroClave = _mov.CuentaContable.RubroTotal != null ? _mov.CuentaContable.RubroTotal.Clave : 0,
                        RubroNombre = _mov.CuentaContable.RubroTotal != null ? _mov.CuentaContable.RubroTotal.Nombre : "",
                        SubRubroId = _mov.CuentaContable.Subrubrosubtotal != null ? _mov.CuentaContable.Subrubrosubtotal.Id : 0,
                        SubRubroClave = _mov.CuentaContable.Subrubrosubtotal != null ? _mov.CuentaContable.Subrubrosubtotal.Clave : 0,
                        SubRubroNombre = _mov.CuentaContable.Subrubrosubtotal != null ? _mov.CuentaContable.Subrubrosubtotal.Nombre : "",
                        SubSubRubroId = _mov.CuentaContable.Subsubrubro != null ? _mov.CuentaContable.Subsubrubro.Id : 0,
                        SubSubRubroClave = _mov.CuentaContable.Subsubrubro != null ? _mov.CuentaContable.Subsubrubro.Clave : 0,
                        SubSubRubroNombre = _mov.CuentaContable.Subsubrubro != null ? _mov.CuentaContable.Subsubrubro.Nombre : "",

                        CuentaContableId = _mov.CuentaContable.Id,
                        CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                        CuentaContableNombre = _mov.CuentaContable.Nombre,
                        CuentaContableNaturaleza = _mov.CuentaContable.RubroTotal.Tipo.Clave,

                        Importe01 = 0,
                        Importe02 = 0


                    });
                }

                // AplicaResultadoEjercicio decides, per account, whether the movement belongs to
                // the block after which the result row is placed.
                bool n_aplica = AplicaResultadoEjercicio(_mov.CuentaContable);
                if (n_aplica)
                {
                    // Built once, on the first applicable movement, with amounts computed right
                    // away for both periods.
                    if (ui_resultado == null)
                    {
                        ui_resultado = new BalanceComparativoDTO()
                        {
                            EmpresaId = _mov.Empresa.Id,
                            EmpresaClave = _mov.Empresa.Clave,
                            EmpresaNombre = _mov.Empresa.Nombre,

                            SucursalId = _mov.Sucursal.Id,
                            SucursalClave = _mov.Sucursal.Clave,
                            SucursalNombre = _mov.Sucursal.Nombre,

                            RubroId = _mov.CuentaContable.RubroTotal != null ? _mov.CuentaContable.RubroTotal.Id : 0,
                            RubroClave = _mov.CuentaContable.RubroTotal != null ? _mov.CuentaContable.RubroTotal.Clave : 0,
                            RubroNombre = _mov.CuentaContable.RubroTotal != null ? _mov.CuentaContable.RubroTotal.Nombre : "",
                            SubRubroId = _mov.CuentaContable.Subrubrosubtotal != null ? _mov.CuentaContable.Subrubrosubtotal.Id : 0,
                            SubRubroClave = _mov.CuentaContable.Subrubrosubtotal != null ? _mov.CuentaContable.Subrubrosubtotal.Clave : 0,
                            SubRubroNombre = _mov.CuentaContable.Subrubrosubtotal != null ? _mov.CuentaContable.Subrubrosubtotal.Nombre : "",
                            SubSubRubroId = _mov.CuentaContable.Subsubrubro != null ? _mov.CuentaContable.Subsubrubro.Id : 0,
                            SubSubRubroClave = _mov.CuentaContable.Subsubrubro != null ? _mov.CuentaContable.Subsubrubro.Clave : 0,
                            SubSubRubroNombre = _mov.CuentaContable.Subsubrubro != null ? _mov.CuentaContable.Subsubrubro.Nombre : "",

                            CuentaContableId = int.MaxValue,
                            CuentaContableClave = int.MaxValue.ToString(),
                            CuentaContableNombre = "RESULTADO DEL EJERCICIO",
                            CuentaContableNaturaleza = _mov.CuentaContable.RubroTotal.Tipo.Clave,

                            Importe01 = ObtenerResultadoEjercicioMes(balanceUI_1, _parametros.Balance1),
                            Importe02 = ObtenerResultadoEjercicioMes(balanceUI_2, _parametros.Balance2)

                        };
                    }

                    // The result row is appended when the next movement is not applicable or when
                    // this is the last one. For applicable A and B followed by non-applicable C,
                    // it lands right after B's line.
                    int _pos = lstMovimiento.IndexOf(_mov);
                    if (_pos + 1 < lstMovimiento.Count)
                    {
                        SaldoMensualCapturaPoliza _movSig = lstMovimiento[_pos + 1];
                        if (!AplicaResultadoEjercicio(_movSig.CuentaContable))
                        {
                            {
                                lstResultado.Add(ui_resultado);
                            }
                        }
                    }
                    else
                        lstResultado.Add(ui_resultado);
                }
            }


            // Amounts are filled only when exactly one movement has this print line; with none or
            // several matches they stay as they are. The result row keeps its precomputed amounts
            // unless some LineaImpresion equals "2147483647".
            foreach (BalanceComparativoDTO _mov in lstResultado)
            {
                if (lstMovimiento.Where(f => f.CuentaContable.LineaImpresion == _mov.CuentaContableClave).Count() == 1)
                {
                    SaldoMensualCapturaPoliza saldoDTO1 = lstMovimiento.Where(f => f.CuentaContable.LineaImpresion == _mov.CuentaContableClave).ToList()[0];
                    _mov.Importe01 = ObtenerImporteBalance(_parametros.Balance1, saldoDTO1, saldoDTO1.CuentaContable.RubroTotal.Tipo.Clave, _miles);
                }
                if (lstMovimiento.Where(f => f.CuentaContable.LineaImpresion == _mov.CuentaContableClave).Count() == 1)
                {
                    SaldoMensualCapturaPoliza saldoDTO2 = lstMovimiento.Where(f => f.CuentaContable.LineaImpresion == _mov.CuentaContableClave).ToList()[0];
                    _mov.Importe02 = ObtenerImporteBalance(_parametros.Balance2, saldoDTO2, saldoDTO2.CuentaContable.RubroTotal.Tipo.Clave, _miles);
                }
            }            
            // Rows where both periods are zero are left out of the report.
            parametros.ListObject = lstResultado.Where(f => !(f.Importe01 == 0 && f.Importe02 == 0)).ToList();

            HttpContext.Current.Session["ImpresionParametros"] = parametros;
        }

        /// <summary>
        /// Sums debit properties D00..Dnn and credit properties H00..Hnn for every month from 0 up
        /// to and including _mes. The sign then follows the account type's nature.
        /// </summary>
        private decimal ObtenerImporteBalance(int _mes, SaldoMensualCapturaPoliza _mov, int _naturaleza, bool _miles = false)
        {
            decimal _origen = 0;
            decimal _aplicacion = 0;
            decimal _total = 0;


            // For _mes = 3 this reads D00, D01, D02 and D03 (and the matching H properties). The
            // "0#" format pads single digits, so 12 stays "12".
            for (int i = 0; i < _mes + 1; i++)
            {
                // GetProperty returns null for a missing name, which makes GetValue throw. The
                // entity must expose a D and H property for every index up to _mes.
                decimal Debe = Convert.ToDecimal(_mov.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(_mov, null));
                decimal Haber = Convert.ToDecimal(_mov.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(_mov, null));

                _origen += Debe;
                _aplicacion += Haber;
            }


            // Account types in this list are computed as debit minus credit, and all others as
            // credit minus debit.
            int[] _NatOrigen = { (int)Catalogo.TipoCuenta.ACTIVO, (int)Catalogo.TipoCuenta.IngresosEgresos, (int)Catalogo.TipoCuenta.CargosAbonos, (int)Catalogo.TipoCuenta.OperacionTodas, (int)Catalogo.TipoCuenta.GastosProduccion, (int)Catalogo.TipoCuenta.ResultadoServicios, (int)Catalogo.TipoCuenta.Ingresos, (int)Catalogo.TipoCuenta.Gastos, (int)Catalogo.TipoCuenta.IngresosIntereses, (int)Catalogo.TipoCuenta.GastosIntereses, (int)Catalogo.TipoCuenta.PerdidaUtilidadOperacionTodasClase };
            // With Debe 500 and Haber 200, a listed type gives 300 and any other type gives -300.
            _total = _NatOrigen.Contains(_naturaleza) ? _origen - _aplicacion : _aplicacion - _origen; ;
            // _miles divides by 1000; for example 125000 becomes 125.
            return _miles ? _total / 1000 : _total;
        }

        /// <summary>
        /// Returns the result of the exercise for a single month, using ObtenerResultadoEjercicio
        /// on a modified copy of the parameters.
        /// </summary>
        private decimal ObtenerResultadoEjercicioMes(rptBalanceUI _parametros, int _mes, bool _miles = false)
        {
            // The JSON round trip yields a new deserialized object, so setting the months below
            // leaves the caller's parameters unchanged.
            rptBalanceUI _parametrosAux = (rptBalanceUI)JsonManager.ConvertJsonToObject(typeof(rptBalanceUI), JsonManager.ConvertObjectToJSON(_parametros, ""));
            // Start and end are both _mes, so the result covers that one month as
            // ObtenerResultadoEjercicio interprets it.
            _parametrosAux.FechaInicio = _mes;
            _parametrosAux.FechaFin = _mes;
            decimal _importe = this.ObtenerResultadoEjercicio(_parametrosAux);

            return _miles ? _importe / 1000 : _importe;
        }
        #endregion

        #region Metodos para Estado de Resultados

        /// <summary>
        /// Prepares the income statement print parameters with the layout "rptEstadoResultados".
        /// The rows come from ObtenerListaResultadoEjercicio, and the caller reads them back from
        /// the session.
        /// </summary>
        public void ObtenerEstadoResultados(rptBalanceUI _parametros)
        {
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            List<object> Lista = new List<object>();

            parametros.Titulo = _parametros.NombreReporte.ToUpper();
            parametros.TipoReporte = "true";
            parametros.Entidad = "rptEstadoResultados";
            parametros.Hql = "";
            parametros.OcultarEncabezados = false;
            parametros.IsTotalesDetalles = _parametros.Contenido.ToString();
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Rango = _parametros.RangoFechas;
            // The date and time are printed unless the user asked not to print them.
            parametros.ImprimirFechaHora = !_parametros.NoImprimirFechaHora;
            parametros.ListObject = ObtenerListaResultadoEjercicio(_parametros);
            parametros.Titulo = _parametros.NombreReporte.ToUpper();
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            HttpContext.Current.Session["ImpresionParametros"] = parametros;
        }

        #endregion

    }
}
