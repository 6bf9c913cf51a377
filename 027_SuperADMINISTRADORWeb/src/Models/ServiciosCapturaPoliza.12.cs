/*
 * Builds the data for two printed statements, one for an accounting account and one for a cost
 * center, and leaves it in the web session. Each public method resolves its services from the
 * Spring context and loads the year's monthly debit and credit totals for the chosen node. It then
 * fetches detailed movements when the node has no children, or the service's monthly balances when
 * it is a parent. It numbers those rows and walks from the top-level node down the Hijo chain to
 * build header rows. A per-month footer of opening balance, debit, credit and closing balance is
 * computed from D and H properties read by reflection, and everything is stored in a
 * ParametrosReporteDTO under the session key "ImpresionParametros".
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Web;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using HtmlAgilityPack;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.Xml.Schema;
using SuperADMINISTRADOR.Web.Models;
using Bytescout.XLS;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        #region Estado de Cuenta
        /// <summary>
        /// FechaInicio and FechaFin are used as month indexes, so every value in that range must
        /// name existing D and H properties of the monthly balance. If a property is missing,
        /// GetProperty returns null and the read throws.
        /// </summary>
        public void ObtenerEstadoCuentaContable(rptEstadoCuentaContableUI _parametros)
        {

            // Services are looked up by name in the Spring registry, so these names must match the
            // container's object definitions, and the casts require the registered objects to
            // implement these interfaces.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosSaldoMensualCapturaPoliza servicio = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCarteraContabilidadCXPSaldo serviciosCXP = (IServiciosCarteraContabilidadCXPSaldo)ctx.GetObject("ServiciosCarteraContabilidadCXPSaldo");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            ParametrosReporteDTO param = new ParametrosReporteDTO();
            List<EstadoCuentaContableMovimiento> listaEstados = new List<EstadoCuentaContableMovimiento>();
            // Stays null unless at least one payable balance is found, so ListObject4 is null
            // rather than empty when there are none or when the account has children.
            List<EstadoCuentaContableMovimiento> listaEstadosCXP = null;
            

            // Loads the account's monthly totals for the whole year. Its CuentaContable decides
            // the leaf or parent branch, the balance nature and the header chain.
            SaldoMensualCapturaPoliza mOv = servicio.ObtenerSaldosCuentaContable(_parametros.Empresa, _parametros.Sucursal, _parametros.Anio, _parametros.CuentaContable, 0);
            // An account without children carries its own movements, so the statement lists
            // individual policy lines plus the payable balances tied to that account.
            if (mOv.CuentaContable.NumeroHijos == 0)
            {
                listaEstados = ObtenerCapturaPolizaDetalleMesEstadoCuenta(_parametros.Empresa, _parametros.Sucursal, _parametros.Anio, _parametros.FechaInicio, _parametros.FechaFin, _parametros.CuentaContable);
                // Sorting by date, then policy type, policy key and line order keeps the lines of
                // one policy together and in sequence.
                listaEstados = listaEstados.OrderBy(f => f.Fecha.Value).ThenBy(f => f.PolizaTipo).ThenBy(f => f.PolizaClave).ThenBy(f => f.Orden).ToList();

                // The filter is a raw SQL fragment handed to ObtenerSaldos, with the ids formatted
                // straight into the text; the sucursal condition is added only when a single
                // branch is requested.
                string filtros = String.Format(" and cxp.idEmpresa={0} and cpd.idCuentaContable={1}", _parametros.Empresa, _parametros.CuentaContable);
                if (!_parametros.TodasSucursales)
                {
                    filtros += " and cxp.idSucursal=" + _parametros.Sucursal.ToString() + " ";
                }
                // CONVERT style 112 renders the date as yyyyMMdd, so a plain string comparison
                // orders correctly. Payables dated up to December 31 of the selected year are
                // kept, regardless of the month range.
                DateTime fechaMenorIgualPoliza = new DateTime(_parametros.Anio, 12, 31);
                filtros += " and CONVERT(varchar, cxp.fecha,112)<='" + fechaMenorIgualPoliza.ToString("yyyyMMdd") + "' ";
                List<CarteraContabilidadCXPSaldo> listaCX = serviciosCXP.ObtenerSaldos(filtros, _parametros.TodasSucursales);
                foreach (CarteraContabilidadCXPSaldo saldo in listaCX)
                {
                    if (listaEstadosCXP == null)
                    {
                        listaEstadosCXP = new List<EstadoCuentaContableMovimiento>();
                    }
                    // Each payable becomes a row with the policy date as Fecha, the invoice as
                    // Concepto, the payable's own date as Vencimiento and its remaining balance as
                    // SaldoActual.
                    listaEstadosCXP.Add(new EstadoCuentaContableMovimiento() {  Poliza=saldo.Poliza
                        ,Fecha=saldo.PolizaFecha
                        ,Concepto=saldo.Factura
                        ,Vencimiento=saldo.Fecha
                        ,SaldoActual=saldo.Saldo
                    });
                }
            }
            else
                listaEstados.AddRange(servicio.ObtenerSaldosMensualesPorCuentaPadreEstadoCuenta(_parametros.Anio, _parametros.FechaInicio, _parametros.FechaFin, _parametros.CuentaContable, _parametros.Empresa, _parametros.Sucursal));

            // Ids are renumbered from 1 in the final sorted order, and the account's balance
            // nature is copied onto every row.
            int cont = 1;
            foreach (EstadoCuentaContableMovimiento item in listaEstados)
            {
                item.Id = cont;
                cont++;
                item.Naturaleza = mOv.CuentaContable.NaturalezaDelSaldo.Value;
            }
            param.Titulo = _parametros.NombreReporte.ToUpper();
            param.TipoReporte = "true";
            param.Entidad = "rptEstadoCuentaContable";
            param.Hql = "";
            param.OcultarEncabezados = true;
            param.IsTotalesDetalles = "1";
            param.NombrePantalla = "";
            param.NumeroCeros = "";
            // The whole request object is serialized to JSON so the report carries the selection
            // criteria.
            param.Seleccion = JsonManager.ConvertObjectToJSON(_parametros, null);

            param.Rango = _parametros.RangoFechas;

            var lHeader = new List<object>();
            // Header rows start at the account returned by ObtenerCuentaMayor and follow the Hijo
            // chain downward.
            var cuentaMayor = ObtenerCuentaMayor(mOv.CuentaContable);
            lHeader = obtenerHijosEstadoCuenta(cuentaMayor, lHeader, mOv);

            var lFooter = new List<object>();

            // One footer row is produced per month, from FechaInicio to FechaFin inclusive.
            for (int i = _parametros.FechaInicio; i < _parametros.FechaFin + 1; i++)
            {
                decimal sumaSaldoInicialD = 0;
                decimal sumaSaldoInicialH = 0;
                decimal totalMesD = 0;
                decimal totalMesH = 0;

                // The opening balance sums every D and H property from index 00 up to the month
                // before i. Names are two-digit, so i=3 reads D00, D01 and D02.
                for (int j = 0; j < i; j++)
                {
                    sumaSaldoInicialD += Convert.ToDecimal(mOv.GetType().GetProperty(String.Format("D{0}", j.ToString("0#"))).GetValue(mOv, null));
                    sumaSaldoInicialH += Convert.ToDecimal(mOv.GetType().GetProperty(String.Format("H{0}", j.ToString("0#"))).GetValue(mOv, null));
                }

                totalMesD += Convert.ToDecimal(mOv.GetType().GetProperty(String.Format("D{0}", i.ToString("0#"))).GetValue(mOv, null));
                totalMesH += Convert.ToDecimal(mOv.GetType().GetProperty(String.Format("H{0}", i.ToString("0#"))).GetValue(mOv, null));



                // Nature 1 means debit minus credit; any other value means credit minus debit.
                // Example with nature 1, D00=100, D01=50, H00=0, H01=30, and month 2 with D02=20,
                // H02=10: Saldo = 150-30 = 120 and Sumas = 170-40 = 130.
                lFooter.Add(new { Id = i, Mes = Tools.ObtenerMesNombre(i, false)
                    , Saldo = mOv.CuentaContable.NaturalezaDelSaldo == 1 ? sumaSaldoInicialD - sumaSaldoInicialH : sumaSaldoInicialH - sumaSaldoInicialD
                    , Debe = totalMesD
                    , Haber = totalMesH
                    , Sumas = mOv.CuentaContable.NaturalezaDelSaldo == 1 ? sumaSaldoInicialD + totalMesD - (sumaSaldoInicialH + totalMesH) : sumaSaldoInicialH + totalMesH - (sumaSaldoInicialD + totalMesD)
                });
            }

            param.ListObject = lHeader;
            param.ListObject2 = lFooter;
            param.ListObject3 = listaEstados;
            param.ListObject4 = listaEstadosCXP;
            // Replaces any report parameters previously stored in this session.
            HttpContext.Current.Session["ImpresionParametros"] = param;
        }

        /// <summary>
        /// Adds one header row per node, from the given account down through Hijo. A node whose Id
        /// already appears is skipped, so repeated Ids give a single row. Ids are read by
        /// reflection because the rows are anonymous objects, so every entry in the list must
        /// expose an int Id.
        /// </summary>
        private List<Object>  obtenerHijosEstadoCuenta(CuentaContable _cuentaMayor, List<Object> _listHeader, SaldoMensualCapturaPoliza mov)
        {
            if (_listHeader.Where(f => (int)f.GetType().GetProperty("Id").GetValue(f, null) == _cuentaMayor.Id).ToList().Count == 0)
            {
                _listHeader.Add(new
                {
                    Id = _cuentaMayor.Id,
                    Linea = _cuentaMayor.LineaImpresion,
                    Nombre = _cuentaMayor.Nombre,
                    IdEmpresa = mov.Empresa.Id,
                    ClaveEmpresa = mov.Empresa.Clave,
                    NombreEmpresa = mov.Empresa.Nombre
                });
            }
            // Recursion stops when Hijo is null, and the same list instance is threaded through
            // every call.
            if (_cuentaMayor.Hijo != null)
            {
                _listHeader = obtenerHijosEstadoCuenta(_cuentaMayor.Hijo, _listHeader, mov);
            }
            return _listHeader;
        }
        #endregion

        #region Estado de Centro Costo
        /// <summary>
        /// Follows the same flow as the account statement but is keyed by cost center. There are no
        /// payable rows, ListObject4 is left unset, and rows get no Naturaleza.
        /// </summary>
        public void ObtenerEstadoCentroCosto(rptEstadoCuentaContableUI _parametros)
        {

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosSaldoMensualCapturaPoliza servicio = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            ParametrosReporteDTO param = new ParametrosReporteDTO();
            List<EstadoCuentaContableMovimiento> listaEstados = new List<EstadoCuentaContableMovimiento>();

            // Loads the cost center's monthly totals for the year; its CentroCosto drives the leaf
            // or parent branch and the header chain.
            SaldoMensualCapturaPoliza mOv = servicio.ObtenerSaldosCentroCosto(_parametros.Empresa, _parametros.Sucursal, _parametros.Anio, 0, _parametros.CentroCosto);
            if (mOv.CentroCosto.NumeroHijos == 0)
            {
                // The cost center id is passed in the position where the account version passes
                // the account id.
                listaEstados = ObtenerCapturaPolizaDetalleMesEstadoCuenta(_parametros.Empresa, _parametros.Sucursal, _parametros.Anio, _parametros.FechaInicio, _parametros.FechaFin, _parametros.CentroCosto);
                listaEstados = listaEstados.OrderBy(f => f.Fecha.Value).ThenBy(f => f.PolizaTipo).ThenBy(f => f.PolizaClave).ThenBy(f => f.Orden).ToList();
            }
            else
                listaEstados.AddRange(servicio.ObtenerSaldosMensualesPorCuentaPadreEstadoCuenta(_parametros.Anio, _parametros.FechaInicio, _parametros.FechaFin, _parametros.CentroCosto, _parametros.Empresa, _parametros.Sucursal));

            int cont = 1;
            foreach (EstadoCuentaContableMovimiento item in listaEstados)
            {
                item.Id = cont;
                cont++;
            }
            param.Titulo = _parametros.NombreReporte.ToUpper();
            param.TipoReporte = "true";
            param.Entidad = "rptEstadoCuentaContable";
            param.Hql = "";
            param.OcultarEncabezados = true;
            param.IsTotalesDetalles = "1";
            param.NombrePantalla = "";
            param.NumeroCeros = "";
            param.Seleccion = JsonManager.ConvertObjectToJSON(_parametros, null);

            param.Rango = _parametros.RangoFechas;

            var lHeader = new List<object>();
            var centroMayor = ObtenerCentroMayor(mOv.CentroCosto);
            lHeader = obtenerHijosEstadoCentro(centroMayor, lHeader, mOv);

            var lFooter = new List<object>();

            // Footer values are computed exactly as for accounts, with the sign chosen from the
            // NaturalezaDelSaldo of mOv.CuentaContable rather than from the cost center.
            for (int i = _parametros.FechaInicio; i < _parametros.FechaFin + 1; i++)
            {
                decimal sumaSaldoInicialD = 0;
                decimal sumaSaldoInicialH = 0;
                decimal totalMesD = 0;
                decimal totalMesH = 0;

                for (int j = 0; j < i; j++)
                {
                    sumaSaldoInicialD += Convert.ToDecimal(mOv.GetType().GetProperty(String.Format("D{0}", j.ToString("0#"))).GetValue(mOv, null));
                    sumaSaldoInicialH += Convert.ToDecimal(mOv.GetType().GetProperty(String.Format("H{0}", j.ToString("0#"))).GetValue(mOv, null));
                }

                totalMesD += Convert.ToDecimal(mOv.GetType().GetProperty(String.Format("D{0}", i.ToString("0#"))).GetValue(mOv, null));
                totalMesH += Convert.ToDecimal(mOv.GetType().GetProperty(String.Format("H{0}", i.ToString("0#"))).GetValue(mOv, null));



                lFooter.Add(new
                {
                    Id = i
                  ,
                    Mes = Tools.ObtenerMesNombre(i, false)
                  ,
                    Saldo = mOv.CuentaContable.NaturalezaDelSaldo == 1 ? sumaSaldoInicialD - sumaSaldoInicialH : sumaSaldoInicialH - sumaSaldoInicialD
                 ,
                    Debe = totalMesD
                 ,
                    Haber = totalMesH
                 ,
                    Sumas = mOv.CuentaContable.NaturalezaDelSaldo == 1 ? sumaSaldoInicialD + totalMesD - (sumaSaldoInicialH + totalMesH) : sumaSaldoInicialH + totalMesH - (sumaSaldoInicialD + totalMesD)
                });
            }

            param.ListObject = lHeader;
            param.ListObject2 = lFooter;
            param.ListObject3 = listaEstados;
            HttpContext.Current.Session["ImpresionParametros"] = param;
        }

        /// <summary>
        /// Performs the same walk as obtenerHijosEstadoCuenta, over the cost center's Hijo chain,
        /// skipping duplicate Ids.
        /// </summary>
        private List<Object> obtenerHijosEstadoCentro(CentroCosto _centroMayor, List<Object> _listHeader, SaldoMensualCapturaPoliza mov)
        {
            if (_listHeader.Where(f => (int)f.GetType().GetProperty("Id").GetValue(f, null) == _centroMayor.Id).ToList().Count == 0)
            {
                _listHeader.Add(new
                {
                    Id = _centroMayor.Id,
                    Linea = _centroMayor.LineaImpresion,
                    Nombre = _centroMayor.Nombre,
                    IdEmpresa = mov.Empresa.Id,
                    ClaveEmpresa = mov.Empresa.Clave,
                    NombreEmpresa = mov.Empresa.Nombre
                });
            }
            if (_centroMayor.Hijo != null)
            {
                _listHeader = obtenerHijosEstadoCentro(_centroMayor.Hijo, _listHeader, mov);
            }
            return _listHeader;
        }
        #endregion
    }
}
