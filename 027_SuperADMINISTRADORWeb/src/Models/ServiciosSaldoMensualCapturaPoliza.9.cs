/*
 * Builds the rows of an income-statement report for the year and filters in an rptBalanceUI. It
 * reads balance rows through _DAO_SQL, sorts them, and finds the last month with movements so it
 * can title the report. It can load budgets, expands accounts that have sub-accounts into their
 * child rows, and turns each row into a report item. It then sorts the items, adds a running total
 * per company, drops empty rows, can scale amounts to thousands, and sets the footer. The method
 * also writes NombreReporte, StrWhere and PiePagina back into the parameters it was given.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza :
        ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {
        public List<Object> ObtenerListaResultadoEjercicio(rptBalanceUI _parametros)
        {
            
            // The three services are looked up by name in the Spring context on every call, and
            // each is cast to its interface.
            var _serviciosEmpresa = (IServiciosEmpresa)ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
            var _serviciosPresupuestoContabilidad  = (IServiciosPresupuestoContabilidad)ContextRegistry.GetContext().GetObject("ServiciosPresupuestoContabilidad");
            var _serviciosPiePaginaBalanceEstado = (IServiciosPiePaginaBalanceEstado)ContextRegistry.GetContext().GetObject("ServiciosPiePaginaBalanceEstado");
            
            var _lst = new List<BalanceContabilidad>();
            // This one transaction is passed to both DAO queries below, so the main rows and the
            // sub-account rows come from the same session.
            var _trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var _contenido1 = _parametros.Contenido;
            var _lunesArranque = _contenido1 == 3;
            // 13 means "no empty trailing month found", so the title falls on month 12. The scan
            // below can lower it.
            var _mesInicial = 13;
            var _where = _parametros.StrWhere;
            var _finalLista = _DAO_SQL.ObtenerBalanceResultado(_parametros, false, _trans);
            // Rows with no RubroTotal are dropped. The rest go by RubroTotal key descending, then
            // by sub-rubro and sub-sub-rubro keys (0 when absent), then by OrdenRubro.
            _finalLista = _finalLista
                .Where(f => f.CuentaContable.RubroTotal != null)
                .OrderByDescending(f => f.CuentaContable.RubroTotal.Clave)
                .ThenBy(
                    f => f.CuentaContable.Subrubrosubtotal != null ? f.CuentaContable.Subrubrosubtotal.Clave : 0)
                .ThenBy(f => f.CuentaContable.Subsubrubro != null ? f.CuentaContable.Subsubrubro.Clave : 0)
                .ThenBy(f=>f.CuentaContable.OrdenRubro)
                .ToList();
            
            _parametros.StrWhere = _where;
            
            // With Contenido 1 the scan is skipped, so _mesInicial stays 13 and NombreReporte
            // keeps its incoming value.
            if (_parametros.Contenido != 1)
            {
                // Walks back from December while a month's debit and credit sums are both zero,
                // and stops at the first month with movement. Example: movements only through
                // March leave _mesInicial = 4, so the title uses month 3 and its 31 days. If every
                // month is empty, _mesInicial ends at 1 and the title uses month 1.
                for (var i = 12; i > 0; i--)
                {
                    var sumaDebe = _finalLista.Sum(mov => mov.SaldoPeriodo(true, i, i));
                    var sumaHaber = _finalLista.Sum(mov => mov.SaldoPeriodo(false, i, i));
                    if (sumaDebe == 0 && sumaHaber == 0)
                    {
                        _mesInicial = i;
                    }
                    else
                    {
                        break;
                    }
                }
                _parametros.NombreReporte =
                    string.Format("ESTADO DE RESULTADOS AL {0} DE {1} DE {2}",
                                  DateTime.DaysInMonth(_parametros.Anio, _mesInicial > 1 ? _mesInicial - 1 : 1),
                                  Tools.ObtenerMesNombre(_mesInicial > 1 ? _mesInicial - 1 : 1, true), _parametros.Anio);
            }
            var _subCuentas = new List<SaldoMensualCapturaPoliza>();
            var _lstPresupuestos = new List<PresupuestoContabilidad>();
            if (_parametros.EsPresupuesto)
            {
                // Each filled-in parameter adds one " and "-prefixed FiltroQuery clause. With none
                // filled in, the filter stays an empty string.
                var _strw = "";
                if (!string.IsNullOrEmpty(_parametros.Empresa))
                {
                    _strw += " and " + FiltroQuery("emp.clave", _parametros.Empresa);
                }
                if (!string.IsNullOrEmpty(_parametros.Sucursal))
                {
                    _strw += " and " + FiltroQuery("suc.clave", _parametros.Sucursal);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel1))
                {
                    _strw += " and " + FiltroQuery("cc.cuentaNivel1", _parametros.CuentaNivel1);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel2))
                {
                    _strw += " and " + FiltroQuery("cc.cuentaNivel2", _parametros.CuentaNivel2);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel3))
                {
                    _strw += " and " + FiltroQuery("cc.cuentaNivel3", _parametros.CuentaNivel3);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel4))
                {
                    _strw += " and " + FiltroQuery("cc.cuentaNivel4", _parametros.CuentaNivel4);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel5))
                {
                    _strw += " and " + FiltroQuery("cc.cuentaNivel5", _parametros.CuentaNivel5);
                }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel1))
                {
                    _strw += " and " + FiltroQuery("cen.centroNivel1", _parametros.CentroNivel1);
                }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel2))
                {
                    _strw += " and " + FiltroQuery("cen.centroNivel2", _parametros.CentroNivel2);
                }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel3))
                {
                    _strw += " and " + FiltroQuery("cen.centroNivel3", _parametros.CentroNivel3);
                }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel4))
                {
                    _strw += " and " + FiltroQuery("cen.centroNivel4", _parametros.CentroNivel4);
                }
                if (!string.IsNullOrEmpty(_parametros.CentroNivel5))
                {
                    _strw += " and " + FiltroQuery("cen.centroNivel5", _parametros.CentroNivel5);
                }
                _lstPresupuestos = _serviciosPresupuestoContabilidad.ObtenerPresupuestos(_strw);
            }
            // The sub-account query runs only when at least one row has CuentaSubCuenta == 1.
            // Otherwise _subCuentas stays empty.
            if (_finalLista.Where(f => f.CuentaContable.CuentaSubCuenta == 1).ToList().Count > 0)
            {
                _subCuentas = _DAO_SQL.ObtenerBalanceResultadoSubCuentas(_parametros, false, _trans);
            }
            foreach (var _mov in _finalLista)
            {
                if (_mov.CuentaContable.CuentaSubCuenta == 1)
                {
                    var _listado = new List<SaldoMensualCapturaPoliza>();
                    // A child row is matched to its parent by Padre.Id. It is taken only if it has
                    // a cost center exactly when the parent row has one.
                    if (_mov.CentroCosto != null)
                    {
                        var _conCentro = _subCuentas.Where(cc => cc.CentroCosto != null);
                        _listado = _conCentro.Where(cc => cc.CuentaContable.Padre != null && cc.CuentaContable.Padre.Id == _mov.CuentaContable.Id).ToList();
                    }
                    else
                    {
                        var _sinCentro = _subCuentas.Where(cc => cc.CentroCosto == null);
                        _listado = _sinCentro.Where(cc => cc.CuentaContable.Padre != null && cc.CuentaContable.Padre.Id == _mov.CuentaContable.Id).ToList();
                    }
                    foreach (var _item in _listado)
                    {
                        // Children take the parent's EsVenta and OrdenRubro and are filed under
                        // the parent's rubro, sub-rubro and sub-sub-rubro. The parent row itself
                        // adds no item of its own.
                        _item.CuentaContable.EsVenta = _mov.CuentaContable.EsVenta;
                        _item.CuentaContable.OrdenRubro = _mov.CuentaContable.OrdenRubro;
                        // ObtenerItemEstadoResultado receives the accumulated list and returns it,
                        // so each call adds to the same _lst.
                        _lst = ObtenerItemEstadoResultado(_parametros, _item, _mov.CuentaContable.RubroTotal,
                                                                _mov.CuentaContable.Subrubrosubtotal, _mov.CuentaContable.Subsubrubro,
                                                                _mesInicial, _lst, _lstPresupuestos);
                    }
                }
                else
                {
                    _lst = ObtenerItemEstadoResultado(_parametros, _mov, _mov.CuentaContable.RubroTotal,
                                                                 _mov.CuentaContable.Subrubrosubtotal,
                                                                 _mov.CuentaContable.Subsubrubro, _mesInicial, _lst,
                                                                 _lstPresupuestos);
                }
            }
            var _order = new StringBuilder();
            var _dir = "asc";

            // With Orden 1 the result is grouped by company and branch first. The sort text then
            // reads "EmpresaClave asc, SucursalClave asc, RubroId asc, SubRubroId asc,
            // SubSubRubroId asc, Orden asc".
            if (_parametros.Orden == 1)
                _order.Append(string.Format("{0} {1}, {2} {1}, ", "EmpresaClave", _dir, "SucursalClave"));

            _order.Append(string.Format("{0} {1}, {2} {1}, {3} {1}, {4} {1} ", "RubroId", _dir, "SubRubroId",
                                        "SubSubRubroId", "Orden"));

            // The string form of OrderBy comes from a dynamic LINQ extension, so the property
            // names in _order must match the item type's properties.
            _lst = _lst.OrderBy(_order.ToString()).ToList();
            decimal _acumulado = 0;
            var _empresaClave = 0;
            // ImporteAlMomento is a running sum of Importe that restarts at each change of
            // EmpresaClave. Example: company 1 rows of 100 and 50 give 100 and 150. A following
            // company 2 row of 30 gives 30.
            foreach (var _mov in _lst)
            {
                if (_empresaClave == 0)
                {
                    _empresaClave = _mov.EmpresaClave;
                }

                if (_empresaClave != _mov.EmpresaClave)
                {
                    _acumulado = 0;
                }

                _acumulado += _mov.Importe;
                _mov.ImporteAlMomento = _acumulado;
                _empresaClave = _mov.EmpresaClave;
            }

            // This filter runs after the running totals are set. The dropped rows have Importe 0,
            // so the totals of the rows that remain are not changed.
            _lst = _lst.Where(f => f.Importe != 0 || f.ImporteActual != 0).ToList();
            // Contenido 3 divides the listed amount fields by 1000 using decimal division, so
            // 12500 becomes 12.5. ImporteAlMomento is not in the list and keeps its full value.
            if (_parametros.Contenido == 3)
            {
                foreach (var _mov in _lst)
                {
                    _mov.ImporteAnterior = _mov.ImporteAnterior/1000;
                    _mov.Importe = _mov.Importe/1000;
                    _mov.Importe01 = _mov.Importe01/1000;
                    _mov.Importe02 = _mov.Importe02/1000;
                    _mov.Importe03 = _mov.Importe03/1000;
                    _mov.Importe04 = _mov.Importe04/1000;
                    _mov.Importe05 = _mov.Importe05/1000;
                    _mov.Importe06 = _mov.Importe06/1000;
                    _mov.Importe07 = _mov.Importe07/1000;
                    _mov.Importe08 = _mov.Importe08/1000;
                    _mov.Importe09 = _mov.Importe09/1000;
                    _mov.Importe10 = _mov.Importe10/1000;
                    _mov.Importe11 = _mov.Importe11/1000;
                    _mov.Importe12 = _mov.Importe12 / 1000;
                    _mov.ImporteActual = _mov.ImporteActual/1000;
                    _mov.Presupuesto = _mov.Presupuesto/1000;
                    _mov.PresupuestoAcumulado = _mov.PresupuestoAcumulado/1000;
                }
            }
            if (_lst.Count > 0)
            {
                // The footer is fetched for the first row's EmpresaId. An empty list leaves
                // PiePagina as it was.
                var _piePagina = _serviciosPiePaginaBalanceEstado.ObtenerPiePagina(_lst[0].EmpresaId, 2);

                _parametros.PiePagina = _piePagina.TextoHTML;
            }



            // The items are returned as a list of object.
            return _lst.ToList<object>();
        }
    }
}
