/*
 * Builds a cost-center analytic report of accounting accounts. It reads a SQL script file and
 * fills its placeholders with the dates and a rewritten filter. It runs the script inside the
 * current transaction and turns each result row into a RelacionAnaliticaContabilidad carrying
 * print flags and leaf-level totals. Contenido 2 or 3 selects a twelve-month layout with running
 * balances; any other value gives single debit and credit columns. The rows are then filtered,
 * optionally regrouped by OrdenarSaldoFinalRel, stored in the session under "ImpresionParametros"
 * with the print parameters, and returned.
 */
using SuperADMINISTRADOR.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using Spring.Context.Support;
using System.Web.Script.Serialization;
using VelleLio.Base.Utils;
using System.Web.Mvc;
using VelleLio.Base.Data;
using VelleLio.Base.View;







namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        /// <summary>
        /// Copies the identity, account and amount fields of a row into a new row marked EsTotales,
        /// prefixing the account name with "TOTAL ". Cost-center fields, monthly columns and print
        /// flags are not copied and keep their defaults. A null argument throws when its first
        /// property is read.
        /// </summary>
        private RelacionAnaliticaContabilidad ObtenerItemTotal(RelacionAnaliticaContabilidad _iAnterior)
        {
            RelacionAnaliticaContabilidad _item = new RelacionAnaliticaContabilidad()
            {
                Id = _iAnterior.Id,
                EmpresaId = _iAnterior.EmpresaId,
                EmpresaClave = _iAnterior.EmpresaClave,
                EmpresaNombre = _iAnterior.EmpresaNombre,
                SucursalId = _iAnterior.SucursalId,
                SucursalClave = _iAnterior.SucursalClave,
                SucursalNombre = _iAnterior.SucursalNombre,
                Anio = _iAnterior.Anio,
                CuentaContableId = _iAnterior.CuentaContableId,
                CuentaContableClave = _iAnterior.CuentaContableClave,
                CuentaContableNombre = "TOTAL " + _iAnterior.CuentaContableNombre,
                CuentaContableNaturaleza = _iAnterior.CuentaContableNaturaleza,
                CuentaContableNivel = _iAnterior.CuentaContableNivel,
                CuentaContableNumeroHijos = _iAnterior.CuentaContableNumeroHijos,
                SaldoAnterior = _iAnterior.SaldoAnterior,
                Debe = _iAnterior.Debe,
                Haber = _iAnterior.Haber,
                SaldoActual = _iAnterior.SaldoActual,
                EsTotales = true
            };

            return _item;
        }

        public List<RelacionAnaliticaContabilidad> ObtenerRelacionesAnaliticasCentroCosto(rptRelacionesAnaliticasUI _parametros)
        {
            // Services are resolved by name from the Spring context, so these names must match the
            // configuration. The cast throws if the registered object does not implement the
            // interface.
            var _contexto = ContextRegistry.GetContext();

            var _Service_SaldoMensual = (IServiciosSaldoMensualCapturaPoliza)_contexto.GetObject("ServiciosSaldoMensualCapturaPoliza");

            var _Service_BaseDatos = (IServiciosBaseDatos)_contexto.GetObject("ServiciosBaseDatos");
            // The current transaction is passed to ObtenerDataTable so the report query runs
            // inside it.
            var _trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The suffix picks the monthly script variant: Contenido 2 reads
            // RelacionesAnaliticas_CentroCosto_13.sql, and Contenido 1 reads
            // RelacionesAnaliticas_CentroCosto.sql.
            string _sufijoArchivo = (_parametros.Contenido == 2 || _parametros.Contenido == 3) ? "_13" : "";

            var ListImpresiones = new List<RelacionAnaliticaContabilidad>();
            //Asignamos los parametros del reporte

            var _parametrosActual = new ParametrosReporteDTO();

            // The date range is appended straight after the upper-cased report name, with no
            // separator.
            _parametrosActual.Titulo = _parametros.NombreReporte.ToUpper() + _parametros.RangoFechas;
            _parametrosActual.TipoReporte = "true";
            _parametrosActual.Entidad = "rptRelacionesAnaliticasCentroCosto";


            _parametrosActual.Hql = "";
            _parametrosActual.OcultarEncabezados = true;
            // Stores the Contenido number as text.
            _parametrosActual.IsTotalesDetalles = _parametros.Contenido.ToString();
            _parametrosActual.NombrePantalla = "";
            _parametrosActual.NumeroCeros = "";
            // Keeps the complete request parameters serialized as JSON alongside the print
            // settings.
            _parametrosActual.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            _parametrosActual.Rango = _parametros.RangoFechas;
            _parametrosActual.OcultarNumeroPaginas = _parametros.NoMostrarPaginas;
            // Hiding page numbers and printing the date and time are kept as opposites.
            _parametrosActual.ImprimirFechaHora = !_parametros.NoMostrarPaginas;

            // The incoming filter is written against smcp.* paths. Turning "where" into "and" lets
            // it be appended to a condition already in the script, and each path becomes a SQL
            // alias. "smcp.CuentaContable.Tipo." must be replaced before "smcp.CuentaContable.",
            // or it would become "cc.Tipo.". Example: "where smcp.Empresa.Clave = 1" becomes "and
            // emp.Clave = 1". Replace is case-sensitive and affects every occurrence.
            string _filtroWhere = _parametros.StrWhere.Replace("where", "and")
                .Replace("smcp.Empresa.", "emp.")
                .Replace("smcp.Sucursal.", "suc.")
                .Replace("smcp.CuentaContable.Tipo.", "tc.")
                .Replace("smcp.CuentaContable.", "cc.")
                .Replace("smcp.CentroCosto.", "cen.");
            // The script path is built from the application base directory with Windows
            // separators.
            string _script = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\RelacionesAnaliticas_CentroCosto" + _sufijoArchivo + ".sql";

            string _scriptSql = Tools.LeerArchivo(_script);
            // Dates are written as eight digits, year then month then day. @@ExtraLibro becomes
            // ",6" or nothing, and @@TipoClave becomes ",tipoClave" only when Orden is 3.
            _scriptSql = _scriptSql.Replace("@@FechaInicio", _parametros.FechaInicio.ToString("yyyyMMdd"))
                .Replace("@@FechaFin", _parametros.FechaFin.ToString("yyyyMMdd"))
                .Replace("@@Where", _filtroWhere)
                .Replace("@@ExtraLibro", _parametros.InlcuirExtraLibro ? ",6" : "")
                .Replace("@@TipoClave", _parametros.Orden == 3 ? ",tipoClave" : "");

            DataTable _table = _Service_BaseDatos.ObtenerDataTable(_trans, _scriptSql);

            // Holds the previous row so that level changes between consecutive rows can be
            // detected.
            RelacionAnaliticaContabilidad _iAnterior = null;
            RelacionAnaliticaContabilidad _iActual;

            foreach (DataRow _dr in _table.Rows)
            {
                // Columns are read by position and must match the script's select order. Positions
                // 10 and 15 are not read, and a database null in any integer column makes
                // Convert.ToInt32 throw.
                _iActual = new RelacionAnaliticaContabilidad()
                {
                    EmpresaId = Convert.ToInt32(_dr[0]),
                    EmpresaClave = Convert.ToInt32(_dr[1]),
                    EmpresaNombre = _dr[2].ToString(),
                    SucursalId = Convert.ToInt32(_dr[3]),
                    SucursalClave = Convert.ToInt32(_dr[4]),
                    SucursalNombre = _dr[5].ToString(),
                    CuentaContableId = Convert.ToInt32(_dr[6]),
                    CuentaContableClave = _dr[7].ToString(),
                    CuentaContableNivel = Convert.ToInt32(_dr[8]),
                    CuentaContableNombre = _dr[9].ToString(),
                    CentroCostoId = Convert.ToInt32(_dr[11]),
                    CentroCostoClave = _dr[12].ToString(),
                    CentroCostoNivel = Convert.ToInt32(_dr[13]),
                    CentroCostoNombre = _dr[14].ToString(),

                };

                // Monthly layout: column 16 is the opening balance, 17–28 the debits for months
                // 1–12, 29–40 the credits, then closing balance, child count and nature.
                if (_parametros.Contenido == 2 || _parametros.Contenido == 3)
                {
                    _iActual.SaldoAnterior = Convert.ToDecimal(_dr[16]);
                    _iActual.MD01 = Convert.ToDecimal(_dr[17]);
                    _iActual.MD02 = Convert.ToDecimal(_dr[18]);
                    _iActual.MD03 = Convert.ToDecimal(_dr[19]);
                    _iActual.MD04 = Convert.ToDecimal(_dr[20]);
                    _iActual.MD05 = Convert.ToDecimal(_dr[21]);
                    _iActual.MD06 = Convert.ToDecimal(_dr[22]);
                    _iActual.MD07 = Convert.ToDecimal(_dr[23]);
                    _iActual.MD08 = Convert.ToDecimal(_dr[24]);
                    _iActual.MD09 = Convert.ToDecimal(_dr[25]);
                    _iActual.MD10 = Convert.ToDecimal(_dr[26]);
                    _iActual.MD11 = Convert.ToDecimal(_dr[27]);
                    _iActual.MD12 = Convert.ToDecimal(_dr[28]);
                    _iActual.MH01 = Convert.ToDecimal(_dr[29]);
                    _iActual.MH02 = Convert.ToDecimal(_dr[30]);
                    _iActual.MH03 = Convert.ToDecimal(_dr[31]);
                    _iActual.MH04 = Convert.ToDecimal(_dr[32]);
                    _iActual.MH05 = Convert.ToDecimal(_dr[33]);
                    _iActual.MH06 = Convert.ToDecimal(_dr[34]);
                    _iActual.MH07 = Convert.ToDecimal(_dr[35]);
                    _iActual.MH08 = Convert.ToDecimal(_dr[36]);
                    _iActual.MH09 = Convert.ToDecimal(_dr[37]);
                    _iActual.MH10 = Convert.ToDecimal(_dr[38]);
                    _iActual.MH11 = Convert.ToDecimal(_dr[39]);
                    _iActual.MH12 = Convert.ToDecimal(_dr[40]);

                    _iActual.SaldoActual = Convert.ToDecimal(_dr[41]);
                    _iActual.CuentaContableNumeroHijos = Convert.ToInt32(_dr[42]);
                    _iActual.CuentaContableNaturaleza = _dr[43].ToString();

                    // Running monthly balances are computed only for real accounts; cost-center
                    // rows (id 0) keep them at zero. Nature "1" adds debit minus credit, and any
                    // other value adds credit minus debit. Example: opening 100, nature "1", MD01
                    // 50, MH01 20 gives M01 130; then MD02 0, MH02 40 gives M02 90.
                    if (_iActual.CuentaContableId > 0)
                    {
                        _iActual.M01 = _iActual.SaldoAnterior + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD01 - _iActual.MH01 : _iActual.MH01 - _iActual.MD01);
                        _iActual.M02 = _iActual.M01 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD02 - _iActual.MH02 : _iActual.MH02 - _iActual.MD02);
                        _iActual.M03 = _iActual.M02 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD03 - _iActual.MH03 : _iActual.MH03 - _iActual.MD03);
                        _iActual.M04 = _iActual.M03 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD04 - _iActual.MH04 : _iActual.MH04 - _iActual.MD04);
                        _iActual.M05 = _iActual.M04 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD05 - _iActual.MH05 : _iActual.MH05 - _iActual.MD05);
                        _iActual.M06 = _iActual.M05 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD06 - _iActual.MH06 : _iActual.MH06 - _iActual.MD06);
                        _iActual.M07 = _iActual.M06 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD07 - _iActual.MH07 : _iActual.MH07 - _iActual.MD07);
                        _iActual.M08 = _iActual.M07 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD08 - _iActual.MH08 : _iActual.MH08 - _iActual.MD08);
                        _iActual.M09 = _iActual.M08 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD09 - _iActual.MH09 : _iActual.MH09 - _iActual.MD09);
                        _iActual.M10 = _iActual.M09 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD10 - _iActual.MH10 : _iActual.MH10 - _iActual.MD10);
                        _iActual.M11 = _iActual.M10 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD11 - _iActual.MH11 : _iActual.MH11 - _iActual.MD11);
                        _iActual.M12 = _iActual.M11 + (_iActual.CuentaContableNaturaleza == "1" ? _iActual.MD12 - _iActual.MH12 : _iActual.MH12 - _iActual.MD12);
                    }
                }
                else
                {
                    // Single-period layout: opening balance, debit, credit, closing balance, child
                    // count, nature, SAT code and account type are in columns 16–25.
                    _iActual.SaldoAnterior = Convert.ToDecimal(_dr[16]);
                    _iActual.Debe = Convert.ToDecimal(_dr[17]);
                    _iActual.Haber = Convert.ToDecimal(_dr[18]);
                    _iActual.SaldoActual = Convert.ToDecimal(_dr[19]);
                    _iActual.CuentaContableNumeroHijos = Convert.ToInt32(_dr[20]);
                    _iActual.CuentaContableNaturaleza = _dr[21].ToString();
                    _iActual.CodigoSAT = _dr[22].ToString();
                    _iActual.CuentaContableTipoId = Convert.ToInt32(_dr[23]);
                    _iActual.CuentaContableTipoClave = Convert.ToInt32(_dr[24]);
                    _iActual.CuentaContableTipoNombre = _dr[25].ToString();
                }

                // The first row acts as its own predecessor, so the level comparison below has a
                // value to read.
                if (_iAnterior == null)
                    _iAnterior = _iActual;

                // Rows with account id 0 display the cost-center key and name in the account
                // columns.
                _iActual.CuentaContableClave = _iActual.CuentaContableId != 0 ? _iActual.CuentaContableClave : _iActual.CentroCostoClave;
                _iActual.CuentaContableNombre = _iActual.CuentaContableId != 0 ? _iActual.CuentaContableNombre : _iActual.CentroCostoNombre;

                // Bold and break flags build up across the following checks; later checks only
                // ever set flags to true.
                _iActual.EsNegrita = _iActual.CuentaContableId == 0;

                // Level-1 accounts start a new block and print in bold.
                if (_iActual.CuentaContableId > 0 && _iActual.CuentaContableNivel == 1)
                {
                    _iActual.EsSalto = true;
                    _iActual.EsNegrita = true;
                }

                if (_iActual.CuentaContableId == 0)
                {
                    _iActual.EsSalto = true;
                }

                // A break is added when the level rises back toward the top, for example from
                // level 3 to 2. Level 1 is excluded because it was handled above.
                if (_iAnterior.CuentaContableNivel > _iActual.CuentaContableNivel && _iActual.CuentaContableNivel > 1)
                    _iActual.EsSalto = true;

                // Sub-accounts that have children print in bold as group headers.
                if (_iActual.CuentaContableNumeroHijos > 0 && _iActual.CuentaContableNivel > 1)
                    _iActual.EsNegrita = true;

                if (_iActual.CuentaContableId > 0 && _iActual.CuentaContableNivel == 1)
                    _iActual.EsCuentaMayor = true;

                // Only leaf accounts fill the *Totales fields; parent and cost-center rows leave
                // them at zero. A nature other than "1" or "2" puts zero in both the debit-side
                // and credit-side totals.
                if (_iActual.CuentaContableNumeroHijos == 0 && _iActual.CuentaContableId > 0)
                {
                    _iActual.SaldoAnteriorDeudoraTotales = _iActual.CuentaContableNaturaleza == "1" ? _iActual.SaldoAnterior : 0;
                    _iActual.SaldoAnteriorAcreedoraTotales = _iActual.CuentaContableNaturaleza == "2" ? _iActual.SaldoAnterior : 0;

                    if (_parametros.Contenido == 2 || _parametros.Contenido == 3)
                    {
                        _iActual.MT01 = _iActual.M01;
                        _iActual.MT02 = _iActual.M02;
                        _iActual.MT03 = _iActual.M03;
                        _iActual.MT04 = _iActual.M04;
                        _iActual.MT05 = _iActual.M05;
                        _iActual.MT06 = _iActual.M06;
                        _iActual.MT07 = _iActual.M07;
                        _iActual.MT08 = _iActual.M08;
                        _iActual.MT09 = _iActual.M09;
                        _iActual.MT10 = _iActual.M10;
                        _iActual.MT11 = _iActual.M11;
                        _iActual.MT12 = _iActual.M12;
                    }
                    else
                    {
                        _iActual.DebeTotales = _iActual.Debe;
                        _iActual.HaberTotales = _iActual.Haber;
                    }

                    _iActual.SaldoActualDeudoraTotales = _iActual.CuentaContableNaturaleza == "1" ? _iActual.SaldoActual : 0;
                    _iActual.SaldoActualAcreedoraTotales = _iActual.CuentaContableNaturaleza == "2" ? _iActual.SaldoActual : 0;
                }

                _iAnterior = _iActual;

                ListImpresiones.Add(_iActual);
            }

            // Monthly layout keeps only rows that have some debit or credit in any month.
            // Otherwise, a row is removed only when its account id and cost-center id are both
            // positive and all four amounts are zero, so every row with account id 0 stays.
            if (_parametros.Contenido == 2 || _parametros.Contenido == 3)
                ListImpresiones = ListImpresiones.Where(f => f.MD01 != 0 || f.MD02 != 0 || f.MD03 != 0 || f.MD04 != 0 || f.MD05 != 0 || f.MD06 != 0 || f.MD07 != 0
                || f.MD08 != 0 || f.MD09 != 0 || f.MD10 != 0 || f.MD11 != 0 || f.MD12 != 0 || f.MH01 != 0 || f.MH02 != 0 || f.MH03 != 0 || f.MH04 != 0 || f.MH05 != 0
                || f.MH06 != 0 || f.MH07 != 0 || f.MH08 != 0 || f.MH09 != 0 || f.MH10 != 0 || f.MH11 != 0 || f.MH12 != 0).ToList();
            else
                ListImpresiones = ListImpresiones.Where(f => !(f.SaldoAnterior == 0 && f.Debe == 0 && f.Haber == 0 && f.SaldoActual == 0 && f.CentroCostoId > 0) || !(f.CuentaContableId > 0)).ToList();

            //Ordenamos por saldo final

            if (_parametros.SaldoAlFinal)
            {
                var listOrdenada = new List<RelacionAnaliticaContabilidad>();
                // Regrouping starts at level 1 from an empty list, replacing the filtered order.
                listOrdenada = OrdenarSaldoFinalRel(listOrdenada, ListImpresiones, 1);
                ListImpresiones = listOrdenada;
            }

            // The session write needs HttpContext.Current, so this method must run on a request
            // thread.
            _parametrosActual.ListObject = ListImpresiones;
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = _parametrosActual;

            return ListImpresiones;
        }

        /// <summary>
        /// Works depth-first over the flat list. Each level-1 account is preceded by a label row
        /// "key name". Its descendants (the next level's rows whose key starts with the parent's
        /// key) come next, and the account itself comes last, so every parent follows its children.
        /// Rows never reached through this chain from level 1 are left out of the result.
        /// </summary>
        private List<RelacionAnaliticaContabilidad> OrdenarSaldoFinalRel(List<RelacionAnaliticaContabilidad> listOrdenada, List<RelacionAnaliticaContabilidad> _list, int numeroNivel, RelacionAnaliticaContabilidad _itemPadre = null)
        {
            var _listActual = _list.Where(f => f.CuentaContableNivel == numeroNivel).ToList();

            // Below level 1, only rows whose key begins with the parent's key are treated as its
            // children.
            if (_itemPadre != null)
                _listActual = _listActual.Where(f => f.CuentaContableClave.StartsWith(_itemPadre.CuentaContableClave)).ToList();

            foreach (var _item in _listActual)
            {
                if (numeroNivel == 1)
                    listOrdenada.Add(new RelacionAnaliticaContabilidad() { EsEtiqueta = true, Titulo = string.Format("{0} {1}", _item.CuentaContableClave, _item.CuentaContableNombre) });

                // Recursion happens only when the child count is positive; if no row matches the
                // prefix, nothing is added for that branch.
                if (_item.CuentaContableNumeroHijos > 0)
                    listOrdenada = OrdenarSaldoFinalRel(listOrdenada, _list, numeroNivel + 1, _item);

                // The item is added after its subtree, which places its balance beneath its
                // children.
                listOrdenada.Add(_item);
            }

            // Returns the same list instance it received, now extended.
            return listOrdenada;
        }



    }
}
