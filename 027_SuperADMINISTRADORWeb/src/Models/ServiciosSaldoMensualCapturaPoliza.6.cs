/*
 * Builds a company's monthly trial-balance XML for electronic accounting, saves and zips it under
 * a RespaldoBD folder, and stores a verification report in the session. Services are resolved by
 * name from the Spring context. Accounts relevant to the chosen depth are first checked for a
 * grouping code. If any lack one, a report of those accounts is produced and an empty string is
 * returned. Otherwise balances are refreshed, the month's analytic relations are loaded and
 * filtered the same way, and the result is "zipPath|charges|credits" or an exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Xml;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Contabilidad.Core;
using SuperADMINISTRADOR.Contabilidad.Core.BusinessInterfaces;
using System.IO;
using VelleLio.Base.Utils;
namespace SuperADMINISTRADOR.Web.Models
{

    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {
        #region Metodos de IServiciosSaldoMensualCapturaPoliza
        public string GenerarXMLBalanzaMensual(GenerarXMLBalanzaMensual _parametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBalanza serv_servbalanza = (IServiciosBalanza)ctx.GetObject("ServiciosBalanza");
            IServiciosCuentaContable serv_cuenta = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosEmpresa serv_empresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCSDContabilidad IServiciosCSD = (IServiciosCSDContabilidad)ctx.GetObject("ServiciosCSDContabilidad");
            // This transaction is passed to ObtenerRelacionesAnaliticas so the relation query runs
            // inside the current database session.
            SqlTransaction _currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Both totals are filled by reference by the balance XML generator and stay 0 if
            // generation throws first.
            decimal _totalCar = 0;
            decimal _totalAbo = 0;
            string _resultado = "";
            _parametros.EmpresaRFC = serv_empresa.BuscarRfcEmpresa(_parametros.Empresa);
            List<CuentaContable> _listCuentas = serv_cuenta.ObtenerCuentasContables_SQL(_parametros.Empresa, "");
            //Eliminar las cuentas que no se muestren en los reportes
            _listCuentas = (_listCuentas.Where(f => !f.NoMostrarContabilidadElectronica)).ToList();
            List<CuentaContable> _listCuentasSinCodigoAgrupador = new List<CuentaContable>();
            // With one level only leaf accounts (no children) must have a grouping code. Otherwise
            // accounts above level 3 are checked, where every level-2 account and any childless
            // level-1 account needs one.
            if (_parametros.Niveles == 1)
            {
                //Validacion de que exista el codigo agrupador a nivel hijo 
                _listCuentasSinCodigoAgrupador = _listCuentas.Where(f => f.NumeroHijos == 0 && f.CodigoAgrupadorSATRender == null).ToList();
            }
            else
            {
                List<CuentaContable> _ListCuentasTemp = (from f in _listCuentas where f.NumeroNivel < 3 select f).ToList();
                _listCuentasSinCodigoAgrupador = (from f in _ListCuentasTemp
                                                  where (f.NumeroNivel == 2 || f.NumeroHijos == 0) && f.CodigoAgrupadorSATRender == null
                                                  select f).ToList();
            }
            // Generation is skipped entirely when any account lacks a code, so _resultado is still
            // "" on return.
            if (_listCuentasSinCodigoAgrupador.Count > 0)
            {
                serv_cuenta.ReporteCuentasContablesSinCodigoAgrupador(_listCuentasSinCodigoAgrupador, _parametros.EmpresaRFC, "", "");
            }
            else
            {
                // Balances are recalculated before the relations are read so the XML reflects the
                // latest posted data.
                ActualizarSaldos("");
                //Generar la ruta con el nombre XML
                //La misma que ZIP con la diferencia de extension
                String _rutaXML = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD")).FullName + System.IO.Path.DirectorySeparatorChar;
                // The name is RFC + year + two-digit month + "B" + TipoEnvio; for example Mes 3
                // gives "03", while Anual replaces the month with "13".
                String _nombreArchivo = string.Format("{0}{1}{2}B{3}", _parametros.EmpresaRFC, _parametros.Anio,
                     _parametros.Anual ? "13" : _parametros.Mes.ToString("0#"), _parametros.TipoEnvio);
                //Eliminar el archivo XML
                if (File.Exists(_rutaXML + _nombreArchivo + ".xml"))
                {
                    File.Delete(_rutaXML + _nombreArchivo + ".xml");
                }

                //Eliminar el archivo ZIP
                if (File.Exists(_rutaXML + _nombreArchivo + ".zip"))
                {
                    File.Delete(_rutaXML + _nombreArchivo + ".zip");
                }

                // The period spans day 1 to the last day of Mes, even when Anual is set. A Mes
                // outside 1–12 makes the DateTime constructor throw here, outside the try block.
                rptRelacionesAnaliticasUI _relaciones = new rptRelacionesAnaliticasUI()
                {
                    Contenido = 1,
                    Orden = 99,
                    FechaInicio = new DateTime(_parametros.Anio, _parametros.Mes, 1),
                    FechaFin = new DateTime(_parametros.Anio, _parametros.Mes, DateTime.DaysInMonth(_parametros.Anio, _parametros.Mes)),
                    StrWhere = string.Format(" where smcp.Empresa.Id={0} ", _parametros.Empresa)
                };
                // The query and the certificate lookup sit outside the try, so their exceptions
                // reach the caller instead of becoming the returned message.
                List<SaldoMensualCapturaPoliza> _listrelacionesaanaliticas = _DAO_SQL.ObtenerRelacionesAnaliticas(_relaciones, _currentTransaction, "", "", false);
                CSDContabilidad _csd = IServiciosCSD.ObtenerCSDVigente(_parametros.Empresa, DateTime.Now);
                try
                {
                    // Relations whose account is flagged as hidden are dropped, matching the
                    // earlier account filter.
                    _listrelacionesaanaliticas = (from f in _listrelacionesaanaliticas where !f.CuentaContable.NoMostrarContabilidadElectronica select f).ToList();

                    if (_parametros.Niveles == 2)
                    {
                        // For two levels only accounts above level 3 are kept, the same depth used
                        // in the grouping-code validation.
                        _listrelacionesaanaliticas = (from f in _listrelacionesaanaliticas where f.CuentaContable.NumeroNivel < 3 select f).ToList();
                    }

                    XmlDocument _arch = serv_servbalanza.GenerarXMLBalanzaMensual(_listrelacionesaanaliticas, _parametros, ref _totalCar, ref _totalAbo, _csd);
                    _arch.Save(_rutaXML + _nombreArchivo + ".xml");
                    Tools.EmpaquetarZIP(new List<string> { _rutaXML + _nombreArchivo + ".xml" }, _rutaXML, _nombreArchivo + ".zip");
                    // The relative path lets the caller build a download link, and the two totals
                    // follow after pipe separators.
                    _resultado = "RespaldoBD/" + _nombreArchivo + ".zip" + "|" + _totalCar.ToString() + "|" + _totalAbo.ToString();
                    //Agregar la session del reporte
                    ParametrosReporteDTO _prd = new ParametrosReporteDTO();
                    _prd.Titulo = string.Format("Verificador de Balanza SAT. {0} del {1}", _parametros.Anual ? "Anual" : Tools.ObtenerMesNombre(_parametros.Mes, true), _parametros.Anio);
                    _prd.TipoReporte = "true";
                    _prd.Entidad = "rptBalanzaSAT";
                    _prd.Hql = "";
                    _prd.OcultarEncabezados = false;
                    _prd.IsTotalesDetalles = "1";
                    _prd.NombrePantalla = "";
                    _prd.NumeroCeros = "";
                    _prd.Seleccion = "";

                    // The same filtered relations feed the on-screen balance so it matches the
                    // submitted XML.
                    List<BalanzaCtas> _balanza = serv_servbalanza.ObtenerBalanza(_listrelacionesaanaliticas, _parametros);
                    _prd.ListObject = _balanza;
                    // The print view reads these parameters from the "ImpresionParametros" session
                    // key, which needs a live HTTP request.
                    System.Web.HttpContext.Current.Session["ImpresionParametros"] = _prd;


                }
                catch (Exception ex)
                {
                    // Only the message is returned, so any XML or ZIP already written before the
                    // failure stays on disk.
                    _resultado = ex.Message;
                }

            }


            return _resultado;
        }

        #endregion
    }
}
