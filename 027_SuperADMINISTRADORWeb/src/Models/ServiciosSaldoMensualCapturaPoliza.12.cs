/*
 * Builds the data for an analytic-relations report. It loads monthly balance rows through the SQL
 * data-access object, inside the transaction currently open for the active database, and folds
 * them into one BalanzaComprobacionReporte row per account line. Amounts are kept as they are or
 * divided by 1000, depending on the requested content. The folded rows are then cut down to a
 * single account level unless 99 is requested. They reach the printing step only through the web
 * session under "ImpresionParametros", together with the report settings, while the caller gets
 * the unfolded rows back, so the method needs a live HTTP request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {
        /// <summary>
        /// Returns the raw rows from the data-access object, not the aggregated list; the
        /// aggregated list is only stored in the session. fechaInicio and fechaFin default to empty
        /// strings and are passed to the query unchanged. _parametros is dereferenced at once, so a
        /// null argument throws before any query runs.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros, string fechaInicio = "", string fechaFin = "")
        {
            // The Spring container is resolved on every call, and the budget service is fetched
            // from it by its registered object name. An unregistered name makes GetObject fail
            // before any report work is done.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosPresupuestoContabilidad _servicioPresupuesto = (IServiciosPresupuestoContabilidad)ctx.GetObject("ServiciosPresupuestoContabilidad");

            // The DTO collects everything the print step needs. It is filled field by field here
            // and completed with ListObject just before it is placed in the session.
            ParametrosReporteDTO _reporteDTO = new ParametrosReporteDTO();

            List<BalanzaComprobacionReporte> Lista = new List<BalanzaComprobacionReporte>();

            // The query below runs inside this transaction for the current database, so it sees
            // the same uncommitted state as the rest of the unit of work.
            SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The report name is uppercased and the four-digit year of FechaInicio is appended
            // with no separator. For example, a name "abc" produces the title "ABC" followed
            // directly by the year digits.
            _reporteDTO.Titulo = _parametros.NombreReporte.ToUpper() + _parametros.FechaInicio.Year.ToString();
            // TipoReporte, Entidad and the other string settings are fixed literals here. Entidad
            // names the report definition the print step should use.
            _reporteDTO.TipoReporte = "true";
            _reporteDTO.Entidad = "rptRelacionesAnaliticas";
            _reporteDTO.Hql = "";
            _reporteDTO.OcultarEncabezados = _parametros.NoEncabezados;
            _reporteDTO.IsTotalesDetalles = _parametros.Contenido.ToString();
            _reporteDTO.NombrePantalla = "";
            _reporteDTO.NumeroCeros = "";
            // The full parameter object is serialized to JSON, so the print step can read back
            // every selection the user made without needing the UI object.
            _reporteDTO.Seleccion = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(_parametros);
            _reporteDTO.Rango = _parametros.RangoFechas;

            // The InlcuirExtraLibro flag goes to the query as a separate argument, even though the
            // same parameter object is passed alongside it.
            var Lis = _DAO_SQL.ObtenerRelacionesAnaliticas(_parametros, tx, fechaInicio, fechaFin, _parametros.InlcuirExtraLibro);
             List<PresupuestoContabilidad> ListaPresupuesto = new List<PresupuestoContabilidad>();
            if (_parametros.EsPresupuesto)
            {
                string Filtro = "";
                if (!string.IsNullOrEmpty(_parametros.Empresa))
                {
                    Filtro += " and " + FiltroQuery("emp.clave", _parametros.Empresa);
                }

                if (!string.IsNullOrEmpty(_parametros.Sucursal))
                { Filtro += " and " + FiltroQuery("suc.clave", _parametros.Sucursal); }

                if (!string.IsNullOrEmpty(_parametros.CuentaNivel1))
                { Filtro += " and " + FiltroQuery("cc.cuentaNivel1", _parametros.CuentaNivel1); }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel2))
                { Filtro += " and " + FiltroQuery("cc.cuentaNivel2", _parametros.CuentaNivel2); }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel3))
                { Filtro += " and " + FiltroQuery("cc.cuentaNivel3", _parametros.CuentaNivel3); }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel4))
                { Filtro += " and " + FiltroQuery("cc.cuentaNivel4", _parametros.CuentaNivel4); }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel5))
                { Filtro += " and " + FiltroQuery("cc.cuentaNivel5", _parametros.CuentaNivel5); }

                if (!string.IsNullOrEmpty(_parametros.CentroNivel1))
                { Filtro += " and " + FiltroQuery("cen.centroNivel1", _parametros.CentroNivel1); }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel2))
                { Filtro += " and " + FiltroQuery("cen.centroNivel2", _parametros.CentroNivel2); }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel3))
                { Filtro += " and " + FiltroQuery("cen.centroNivel3", _parametros.CentroNivel3); }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel4))
                { Filtro += " and " + FiltroQuery("cen.centroNivel4", _parametros.CentroNivel4); }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel5))
                { Filtro += " and " + FiltroQuery("cen.centroNivel5", _parametros.CentroNivel5); }

                ListaPresupuesto = _servicioPresupuesto.ObtenerPresupuestos(Filtro);
            }

            // Each movement is merged into Lista by account line. Lista starts empty, so the first
            // movement for a line creates its row and later ones only add amounts. An empty result
            // from the query leaves Lista empty.
            foreach (var Mov in Lis)
            {

                BalanzaComprobacionReporte Cuenta;
                // Only Contenido 2 (plain amounts) and 3 (amounts divided by 1000) produce rows.
                // Any other value skips every movement, so the session receives an empty list
                // while the raw rows are still returned.
                switch (_parametros.Contenido)
                {

                    case 2:
                        Cuenta = null;
                        // The lookup key depends on Orden. With Orden 1, rows are matched by
                        // CuentaContableClave against the movement's LineaImpresion; with any
                        // other value, CuentaContableNombre is compared with that same
                        // LineaImpresion.
                        if (_parametros.Orden == 1)
                        {
                            // A row is merged into only when exactly one existing row matches.
                            // Because a new row is added whenever there is no match, each key
                            // normally has at most one row. The Where filter is run twice, once to
                            // count and once to fetch.
                            if (Lista.Where(x => x.CuentaContableClave == Mov.CuentaContable.LineaImpresion).ToList().Count == 1)
                            {
                                Cuenta = Lista.Where(x => x.CuentaContableClave == Mov.CuentaContable.LineaImpresion).ToList()[0];

                            }
                        }
                        else
                        {
                            if (Lista.Where(x => x.CuentaContableNombre == Mov.CuentaContable.LineaImpresion).ToList().Count == 1)
                            {
                                Cuenta = Lista.Where(x => x.CuentaContableNombre == Mov.CuentaContable.LineaImpresion).ToList()[0];

                            }
                        }


                        // Merging adds every debit column D00 to D13, every credit column H00 to
                        // H13, and the S00 to S12 columns. Identity fields such as Id, Empresa,
                        // Sucursal and Anio stay as set by the first movement of that account
                        // line.
                        if (Cuenta != null)
                        {
                            Cuenta.D00 += Mov.D00;
                            Cuenta.D01 += Mov.D01;
                            Cuenta.D02 += Mov.D02;
                            Cuenta.D03 += Mov.D03;
                            Cuenta.D04 += Mov.D04;
                            Cuenta.D05 += Mov.D05;
                            Cuenta.D06 += Mov.D06;
                            Cuenta.D07 += Mov.D07;
                            Cuenta.D08 += Mov.D08;
                            Cuenta.D09 += Mov.D09;
                            Cuenta.D10 += Mov.D10;
                            Cuenta.D11 += Mov.D11;
                            Cuenta.D12 += Mov.D12;
                            Cuenta.D13 += Mov.D13;

                            Cuenta.H00 += Mov.H00;
                            Cuenta.H01 += Mov.H01;
                            Cuenta.H02 += Mov.H02;
                            Cuenta.H03 += Mov.H03;
                            Cuenta.H04 += Mov.H04;
                            Cuenta.H05 += Mov.H05;
                            Cuenta.H06 += Mov.H06;
                            Cuenta.H07 += Mov.H07;
                            Cuenta.H08 += Mov.H08;
                            Cuenta.H09 += Mov.H09;
                            Cuenta.H10 += Mov.H10;
                            Cuenta.H11 += Mov.H11;
                            Cuenta.H12 += Mov.H12;
                            Cuenta.H13 += Mov.H13;

                            Cuenta.S00 += Mov.S00;
                            Cuenta.S01 += Mov.S01;
                            Cuenta.S02 += Mov.S02;
                            Cuenta.S03 += Mov.S03;
                            Cuenta.S04 += Mov.S04;
                            Cuenta.S05 += Mov.S05;
                            Cuenta.S06 += Mov.S06;
                            Cuenta.S07 += Mov.S07;
                            Cuenta.S08 += Mov.S08;
                            Cuenta.S09 += Mov.S09;
                            Cuenta.S10 += Mov.S10;
                            Cuenta.S11 += Mov.S11;
                            Cuenta.S12 += Mov.S12;

                            // The running totals cover months 01 to 12 only, leaving out the 00
                            // and 13 columns. For example, a movement with D01 = 100, D02 = 50 and
                            // every other D column 0 raises TAD by 150, whatever its D00 or D13
                            // holds.
                            Cuenta.TAD += Mov.D01 + Mov.D02 + Mov.D03 + Mov.D04 + Mov.D05 + Mov.D06 + Mov.D07 + Mov.D08 + Mov.D09 + Mov.D10 + Mov.D11 + Mov.D12;
                            Cuenta.TAH += Mov.H01 + Mov.H02 + Mov.H03 + Mov.H04 + Mov.H05 + Mov.H06 + Mov.H07 + Mov.H08 + Mov.H09 + Mov.H10 + Mov.H11 + Mov.H12;
                        }
                        else
                        {
                            // A new row copies identifying data from the movement's Empresa,
                            // Sucursal and CuentaContable. Any of those being null throws here,
                            // whereas the merge branch touches only CuentaContable. The level
                            // stored in CuentaContableNivel is what the level filter after the
                            // loop tests.
                            Lista.Add(new BalanzaComprobacionReporte
                            {
                                Id = Mov.Id,
                                EmpresaId = Mov.Empresa.Id,
                                EmpresaClave = Mov.Empresa.Clave,
                                EmpresaNombre = Mov.Empresa.Nombre,
                                SucursalId = Mov.Sucursal.Id,
                                SucursalClave = Mov.Sucursal.Clave,

                                SucursalNombre = Mov.Sucursal.Nombre,
                                Anio = Mov.Anio,
                                CuentaContableId = Mov.CuentaContable.Id,
                                CuentaContableClave = Mov.CuentaContable.LineaImpresion,
                                CuentaContableNombre = Mov.CuentaContable.Nombre,
                                CuentaContableNaturaleza = Mov.CuentaContable.NaturalezaDelSaldo == 1 && Mov.CuentaContable.NaturalezaDelSaldo != null ? "D" : "A",
                                CuentaContableNivel = Mov.CuentaContable.NumeroNivel,
                                Orden = Mov.CuentaContable.OrdenRubro,
                                D00 = Mov.D00,
                                D01 = Mov.D01,
                                D02 = Mov.D02,
                                D03 = Mov.D03,
                                D04 = Mov.D04,
                                D05 = Mov.D05,
                                D06 = Mov.D06,
                                D07 = Mov.D07,
                                D08 = Mov.D08,
                                D09 = Mov.D09,
                                D10 = Mov.D10,
                                D11 = Mov.D11,
                                D12 = Mov.D12,
                                D13 = Mov.D13,
                                H00 = Mov.H00,
                                H01 = Mov.H01,
                                H02 = Mov.H02,
                                H03 = Mov.H03,
                                H04 = Mov.H04,
                                H05 = Mov.H05,
                                H06 = Mov.H06,
                                H07 = Mov.H07,
                                H08 = Mov.H08,
                                H09 = Mov.H09,
                                H10 = Mov.H10,
                                H11 = Mov.H11,
                                H12 = Mov.H12,
                                H13 = Mov.H13,
                                S00 = Mov.S00,
                                S01 = Mov.S01,
                                S02 = Mov.S02,
                                S03 = Mov.S03,
                                S04 = Mov.S04,
                                S05 = Mov.S05,
                                S06 = Mov.S06,
                                S07 = Mov.S07,
                                S08 = Mov.S08,
                                S09 = Mov.S09,
                                S10 = Mov.S10,
                                S11 = Mov.S11,
                                S12 = Mov.S12,
                                TAD = Mov.D01 + Mov.D02 + Mov.D03 + Mov.D04 + Mov.D05 + Mov.D06 + Mov.D07 + Mov.D08 + Mov.D09 + Mov.D10 + Mov.D11 + Mov.D12,
                                TAH = Mov.H01 + Mov.H02 + Mov.H03 + Mov.H04 + Mov.H05 + Mov.H06 + Mov.H07 + Mov.H08 + Mov.H09 + Mov.H10 + Mov.H11 + Mov.H12
                            });
                        }
                        break;
                    // Same matching and merging as case 2, except every amount is divided by 1000
                    // before it is stored or added.
                    case 3:
                        Cuenta = null;
                        if (_parametros.Orden == 1)
                        {
                            if (Lista.Where(x => x.CuentaContableClave == Mov.CuentaContable.LineaImpresion).ToList().Count == 1)
                            {
                                Cuenta = Lista.Where(x => x.CuentaContableClave == Mov.CuentaContable.LineaImpresion).ToList()[0];

                            }
                        }
                        else
                        {
                            if (Lista.Where(x => x.CuentaContableNombre == Mov.CuentaContable.LineaImpresion).ToList().Count == 1)
                            {
                                Cuenta = Lista.Where(x => x.CuentaContableNombre == Mov.CuentaContable.LineaImpresion).ToList()[0];

                            }
                        }

                        if (Cuenta != null)
                        {
                            // Each column is divided on its own before being added. For example, a
                            // movement with D01 = 2500 adds 2500 / 1000 to the row's D01.
                            Cuenta.D00 += Mov.D00 / 1000;
                            Cuenta.D01 += Mov.D01 / 1000;
                            Cuenta.D02 += Mov.D02 / 1000;
                            Cuenta.D03 += Mov.D03 / 1000;
                            Cuenta.D04 += Mov.D04 / 1000;
                            Cuenta.D05 += Mov.D05 / 1000;
                            Cuenta.D06 += Mov.D06 / 1000;
                            Cuenta.D07 += Mov.D07 / 1000;
                            Cuenta.D08 += Mov.D08 / 1000;
                            Cuenta.D09 += Mov.D09 / 1000;
                            Cuenta.D10 += Mov.D10 / 1000;
                            Cuenta.D11 += Mov.D11 / 1000;
                            Cuenta.D12 += Mov.D12 / 1000;
                            Cuenta.D13 += Mov.D13 / 1000;

                            Cuenta.H00 += Mov.H00 / 1000;
                            Cuenta.H01 += Mov.H01 / 1000;
                            Cuenta.H02 += Mov.H02 / 1000;
                            Cuenta.H03 += Mov.H03 / 1000;
                            Cuenta.H04 += Mov.H04 / 1000;
                            Cuenta.H05 += Mov.H05 / 1000;
                            Cuenta.H06 += Mov.H06 / 1000;
                            Cuenta.H07 += Mov.H07 / 1000;
                            Cuenta.H08 += Mov.H08 / 1000;
                            Cuenta.H09 += Mov.H09 / 1000;
                            Cuenta.H10 += Mov.H10 / 1000;
                            Cuenta.H11 += Mov.H11 / 1000;
                            Cuenta.H12 += Mov.H12 / 1000;
                            Cuenta.H13 += Mov.H13 / 1000;

                            Cuenta.S00 += Mov.S00 / 1000;
                            Cuenta.S01 += Mov.S01 / 1000;
                            Cuenta.S02 += Mov.S02 / 1000;
                            Cuenta.S03 += Mov.S03 / 1000;
                            Cuenta.S04 += Mov.S04 / 1000;
                            Cuenta.S05 += Mov.S05 / 1000;
                            Cuenta.S06 += Mov.S06 / 1000;
                            Cuenta.S07 += Mov.S07 / 1000;
                            Cuenta.S08 += Mov.S08 / 1000;
                            Cuenta.S09 += Mov.S09 / 1000;
                            Cuenta.S10 += Mov.S10 / 1000;
                            Cuenta.S11 += Mov.S11 / 1000;
                            Cuenta.S12 += Mov.S12 / 1000;

                            // Here the twelve monthly values are summed first and the total is
                            // divided by 1000 once, rather than adding the separately divided
                            // columns.
                            Cuenta.TAD += (Mov.D01 + Mov.D02 + Mov.D03 + Mov.D04 + Mov.D05 + Mov.D06 + Mov.D07 + Mov.D08 + Mov.D09 + Mov.D10 + Mov.D11 + Mov.D12) / 1000;
                            Cuenta.TAH += (Mov.H01 + Mov.H02 + Mov.H03 + Mov.H04 + Mov.H05 + Mov.H06 + Mov.H07 + Mov.H08 + Mov.H09 + Mov.H10 + Mov.H11 + Mov.H12) / 1000;
                        }
                        else
                        {
                            // A new row is built exactly as in case 2, but with every amount
                            // divided by 1000. The balance nature is "D" only when
                            // NaturalezaDelSaldo equals 1; a null or any other value gives "A".
                            Lista.Add(new BalanzaComprobacionReporte
                            {
                                Id = Mov.Id,
                                EmpresaId = Mov.Empresa.Id,
                                EmpresaClave = Mov.Empresa.Clave,
                                EmpresaNombre = Mov.Empresa.Nombre,
                                SucursalId = Mov.Sucursal.Id,
                                SucursalClave = Mov.Sucursal.Clave,

                                SucursalNombre = Mov.Sucursal.Nombre,
                                Anio = Mov.Anio,
                                CuentaContableId = Mov.CuentaContable.Id,
                                CuentaContableClave = Mov.CuentaContable.LineaImpresion,
                                CuentaContableNombre = Mov.CuentaContable.Nombre,
                                CuentaContableNaturaleza = Mov.CuentaContable.NaturalezaDelSaldo == 1 && Mov.CuentaContable.NaturalezaDelSaldo != null ? "D" : "A",
                                CuentaContableNivel = Mov.CuentaContable.NumeroNivel,
                                Orden = Mov.CuentaContable.OrdenRubro,
                                D00 = Mov.D00 / 1000,
                                D01 = Mov.D01 / 1000,
                                D02 = Mov.D02 / 1000,
                                D03 = Mov.D03 / 1000,
                                D04 = Mov.D04 / 1000,
                                D05 = Mov.D05 / 1000,
                                D06 = Mov.D06 / 1000,
                                D07 = Mov.D07 / 1000,
                                D08 = Mov.D08 / 1000,
                                D09 = Mov.D09 / 1000,
                                D10 = Mov.D10 / 1000,
                                D11 = Mov.D11 / 1000,
                                D12 = Mov.D12 / 1000,
                                D13 = Mov.D13 / 1000,
                                H00 = Mov.H00 / 1000,
                                H01 = Mov.H01 / 1000,
                                H02 = Mov.H02 / 1000,
                                H03 = Mov.H03 / 1000,
                                H04 = Mov.H04 / 1000,
                                H05 = Mov.H05 / 1000,
                                H06 = Mov.H06 / 1000,
                                H07 = Mov.H07 / 1000,
                                H08 = Mov.H08 / 1000,
                                H09 = Mov.H09 / 1000,
                                H10 = Mov.H10 / 1000,
                                H11 = Mov.H11 / 1000,
                                H12 = Mov.H12 / 1000,
                                H13 = Mov.H13 / 1000,
                                S00 = Mov.S00 / 1000,
                                S01 = Mov.S01 / 1000,
                                S02 = Mov.S02 / 1000,
                                S03 = Mov.S03 / 1000,
                                S04 = Mov.S04 / 1000,
                                S05 = Mov.S05 / 1000,
                                S06 = Mov.S06 / 1000,
                                S07 = Mov.S07 / 1000,
                                S08 = Mov.S08 / 1000,
                                S09 = Mov.S09 / 1000,
                                S10 = Mov.S10 / 1000,
                                S11 = Mov.S11 / 1000,
                                S12 = Mov.S12 / 1000,
                                TAD = (Mov.D01 + Mov.D02 + Mov.D03 + Mov.D04 + Mov.D05 + Mov.D06 + Mov.D07 + Mov.D08 + Mov.D09 + Mov.D10 + Mov.D11 + Mov.D12) / 1000,
                                TAH = (Mov.H01 + Mov.H02 + Mov.H03 + Mov.H04 + Mov.H05 + Mov.H06 + Mov.H07 + Mov.H08 + Mov.H09 + Mov.H10 + Mov.H11 + Mov.H12) / 1000
                            });
                        }
                        break;
                }
            }
            // The value 99 keeps every level. Any other value keeps only rows whose account level
            // equals it, so a level with no rows leaves an empty list. The filter runs after
            // aggregation and does not roll lower levels up into the one kept.
            if (_parametros.NumeroNivelImprimir != 99)
            {

                Lista = Lista.Where(x => x.CuentaContableNivel == _parametros.NumeroNivelImprimir).ToList();
            }

            // The filtered, aggregated list becomes the report's data source.
            _reporteDTO.ListObject = Lista;
            // Storing the DTO uses HttpContext.Current, so calling this method outside an HTTP
            // request throws here, after the query and aggregation have already run. Each call
            // replaces whatever the session held under this key.
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = _reporteDTO;



            // The caller receives the list exactly as the data-access object returned it. The
            // level filter and the division by 1000 apply only to the copy placed in the session.
            return Lis;
        }
    }
}
