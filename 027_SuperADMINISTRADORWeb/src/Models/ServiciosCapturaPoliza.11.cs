/*
 * Builds ordered general-ledger rows and produces the zipped electronic-accounting XML files for a
 * company, branch, year and month. OrdenarSaldoFinalMayor walks the account tree level by level
 * and places each account's balance row after its descendants, while
 * AgregarSaldosPadresListaMayorGeneral climbs from an account to its ancestors and copies their
 * balance rows in from a complete list. The three XML generators share one sequence: resolve the
 * RFC, stop and report if any visible leaf account lacks a grouping code, otherwise clear old
 * output in RespaldoBD, write the XML, zip it and return a relative path. The remaining methods
 * pass their arguments straight to a data-access object.
 */
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

using System;
using System.Data;
using System.Data.SqlClient;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Mapping;
using NHibernate.SqlCommand;
using SuperADMINISTRADOR.Contabilidad.Core;
using SuperADMINISTRADOR.Contabilidad.Core.BusinessInterfaces;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de Servicios.
    /// </summary>
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        /// <summary>
        /// Callers start with numeroNivel 1 and no parent, and pass the list to fill; the same list
        /// instance is appended to and returned. For a level-1 account A with one child A1 the
        /// order is: label row for A, A1's month rows, A1, A's month rows, A.
        /// </summary>
        List<MayorGeneralContabilidad> OrdenarSaldoFinalMayor(List<MayorGeneralContabilidad> listOrdenada, List<MayorGeneralContabilidad> _list, int numeroNivel, rptMayorGeneralUI _parametros, MayorGeneralContabilidad _itemPadre = null)
        {
            List<MayorGeneralContabilidad> ml;
            // Without a parent every row at this level is taken; with a parent, rows are matched
            // by key prefix, so parent key "11" picks up level rows keyed "1101" and "1102".
            if (_itemPadre == null)
                ml = _list.Where(f => f.CuentaContableNivel == numeroNivel).ToList();
            else
                ml = _list.Where(f => f.CuentaContableNivel == numeroNivel && f.CuentaContableClave.StartsWith(_itemPadre.CuentaContableClave)).ToList();

            foreach (var _item in ml)
            {
                // Only first-level accounts get a label row, whose Titulo is the key and name
                // separated by a space.
                if (numeroNivel == 1)
                {
                    listOrdenada.Add(new MayorGeneralContabilidad() { EsEtiqueta = true, Titulo = string.Format("{0} {1}", _item.CuentaContableClave, _item.CuentaContableNombre) });
                }

                // Descends only when the account reports children; the children are matched by
                // a key (CuentaContableClave) that starts with this item's key, so an item with children
                // but no matching rows at the next level adds nothing.
                if (_item.CuentaContableNumeroHijos > 0)
                {
                    // The recursive call appends to the same list it is given, so the reassignment
                    // keeps the reference unchanged.
                    listOrdenada = OrdenarSaldoFinalMayor(listOrdenada, _list, numeroNivel + 1, _parametros, _item);
                }
                // Month movements are the other rows of the account flagged EsMes; they are added only when
                // Contenido is 1, placing the detail directly above the account's balance line.
                var naux = _list.Where(f => f != _item && f.CuentaContableId == _item.CuentaContableId && f.EsMes).ToList();
                if(_parametros.Contenido == 1 && naux.Count > 0)
                    listOrdenada.AddRange(naux);

                // Added after the children and month rows, so each account's own balance line
                // closes its block.
                listOrdenada.Add(_item);                
            }

            return listOrdenada;
        }

        /// <summary>
        /// Ensures every ancestor of cc has a balance row in _list, taking it from _listCompleta.
        /// With a centro, only rows for that cost center count. The climb stops at the root or at
        /// the first ancestor already present, on the assumption that its own ancestors were added
        /// with it. If _listCompleta has no row for a needed parent, indexing [0] throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<SaldoMensualCapturaPoliza> AgregarSaldosPadresListaMayorGeneral(CuentaContable cc, List<SaldoMensualCapturaPoliza> _list, List<SaldoMensualCapturaPoliza> _listCompleta, CentroCosto centro = null)
        {
            SaldoMensualCapturaPoliza _aux;

            if (cc.Padre != null)
            {
                if (centro == null)
                {
                    // An existing row for the parent ends the recursion here, so calling this for
                    // many sibling accounts adds each parent only once.
                    if (_list.Where(f => f.CuentaContable == cc.Padre).ToList().Count == 0)
                    {
                        _aux = _listCompleta.Where(f => f.CuentaContable == cc.Padre).ToList()[0];
                        _list.Add(_aux);

                        _list = AgregarSaldosPadresListaMayorGeneral(cc.Padre, _list, _listCompleta);
                    }
                }
                else
                {
                    // Rows without a cost center are dropped before comparing, so only cost-center
                    // balances for this centro are considered.
                    if (_list.Where(f => f.CentroCosto != null).Where(f => f.CentroCosto == centro && f.CuentaContable == cc.Padre).ToList().Count == 0)
                    {
                        _aux = _listCompleta.Where(f => f.CentroCosto != null).Where(f => f.CentroCosto == centro && f.CuentaContable == cc.Padre).ToList()[0];
                        _list.Add(_aux);

                        // centro is passed on so the whole ancestor chain is taken from the same
                        // cost center.
                        _list = AgregarSaldosPadresListaMayorGeneral(cc.Padre, _list, _listCompleta, centro);
                    }
                }
                
            }

            return _list;
        }

        #region Cb pólizas


        #region Conta electrónica

        /// <summary>
        /// Returns "RespaldoBD/&lt;name&gt;.zip" on success, the exception message if generation,
        /// saving or zipping fails, or an empty string when accounts without a grouping code were
        /// reported instead. Callers must tell these three outcomes apart.
        /// </summary>
        public string GenerarXMLPolizas(GenerarXMLPolizas _parametros)
        {
            // The collaborating services are looked up by name from the Spring context on every
            // call.
            var ctx = ContextRegistry.GetContext();
            IServiciosPolizas serviciosPolizas = (IServiciosPolizas)ctx.GetObject("ServiciosPolizas");
            IServiciosCuentaContable serviciosCtaCont = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCSDContabilidad serviciosCSDContabilidad = (IServiciosCSDContabilidad)ctx.GetObject("ServiciosCSDContabilidad");

            string _respuesta = "";
            _parametros.EmpresaRFC = serviciosEmpresa.BuscarRfcEmpresa(_parametros.Empresa);

            List<CuentaContable> _listaCuentas = serviciosCtaCont.ObtenerCuentasContables(_parametros.Empresa, "");
            // Accounts flagged NoMostrarContabilidadElectronica are excluded before the check, so
            // they never block generation.
            _listaCuentas = _listaCuentas.Where(f => f.NoMostrarContabilidadElectronica == false).ToList();
            // Only leaf accounts (no children) are required to have a grouping code; a single one
            // missing switches the method to reporting mode.
            List<CuentaContable> _listaCuentasSinPadre = _listaCuentas.Where(f => f.NumeroHijos == 0 && f.CodigoAgrupadorSATRender == null).ToList();
            if (_listaCuentasSinPadre.Count > 0)
            {
                serviciosCtaCont.ReporteCuentasContablesSinCodigoAgrupador(_listaCuentasSinPadre, _parametros.EmpresaRFC, "", "");
            }
            else
            {

                // CreateDirectory returns the existing folder if it is already there; the trailing
                // separator lets file names be appended directly.
                string strDirDestino = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD")).FullName + System.IO.Path.DirectorySeparatorChar;
                // Mes is padded to two digits with "0#", so month 3 gives "03" and month 12 gives
                // "12"; the name is RFC, year, month, then "PL".
                string _archivoXML = string.Format("{0}{1}{2}PL", _parametros.EmpresaRFC, _parametros.Anio, _parametros.Mes.ToString("0#"));
                // Earlier output for the same period is deleted first, so if generation fails no
                // older file remains under this name.
                if (System.IO.File.Exists(strDirDestino + _archivoXML + ".xml"))
                {
                    System.IO.File.Delete(strDirDestino + _archivoXML + ".xml");
                }
                if (System.IO.File.Exists(strDirDestino + _archivoXML + ".zip"))
                {
                    System.IO.File.Delete(strDirDestino + _archivoXML + ".zip");
                }


                var _listMayorGeneral = _DAO.ObtenerPolizasEmpSucMes(_parametros.Empresa, _parametros.Sucursal, _parametros.Anio, _parametros.Mes);
                // The certificate chosen is the one valid at the current time, not at the reported
                // period.
                CSDContabilidad _csdContabilidad = serviciosCSDContabilidad.ObtenerCSDVigente(_parametros.Empresa, DateTime.Now);

                // Only generation, saving and zipping are caught; failures in the lookups above
                // propagate to the caller.
                try
                {
                    var xmlResult = serviciosPolizas.GenerarXMLPolizas(_listMayorGeneral, _parametros, _csdContabilidad);
                    xmlResult.Save(strDirDestino + _archivoXML + ".xml");
                    var files = new List<string>();
                    files.Add(strDirDestino + _archivoXML + ".xml");
                    VelleLio.Base.Utils.Tools.EmpaquetarZIP(files, strDirDestino, _archivoXML + ".zip");
                    // The returned path is relative to the application base directory and uses a
                    // forward slash.
                    _respuesta = "RespaldoBD/" + _archivoXML + ".zip";
                }
                catch (Exception ex)
                {
                    _respuesta = ex.Message;
                }
            }

            return _respuesta;
        }
        
        /// <summary>
        /// Same flow as GenerarXMLPolizas with suffix "XC", but the XML is built from the month's
        /// movement details plus the year's balances instead of the month's policies.
        /// </summary>
        public string GenerarXMLAuxiliarCuenta(GenerarXMLAuxiliarCuenta _parametros)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosAuxiliarCtas serviciosAuxiliarCtas = (IServiciosAuxiliarCtas)ctx.GetObject("ServiciosAuxiliarCtas");
            IServiciosCuentaContable serviciosCtaCont = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosSaldoMensualCapturaPoliza serviciosSaldosMensuales = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCSDContabilidad serviciosCSDContabilidad = (IServiciosCSDContabilidad)ctx.GetObject("ServiciosCSDContabilidad");

            string _respuesta = "";
            _parametros.EmpresaRFC = serviciosEmpresa.BuscarRfcEmpresa(_parametros.Empresa);

            List<CuentaContable> _listaCuentas = serviciosCtaCont.ObtenerCuentasContables(_parametros.Empresa, "");
            _listaCuentas = _listaCuentas.Where(f => f.NoMostrarContabilidadElectronica == false).ToList();
            List<CuentaContable> _listaCuentasSinPadre = _listaCuentas.Where(f => f.NumeroHijos == 0 && f.CodigoAgrupadorSATRender == null).ToList();
            if (_listaCuentasSinPadre.Count > 0)
            {
                serviciosCtaCont.ReporteCuentasContablesSinCodigoAgrupador(_listaCuentasSinPadre, _parametros.EmpresaRFC, "", "");
            }
            else
            {

                string strDirDestino = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD")).FullName + System.IO.Path.DirectorySeparatorChar;
                string _archivoXML = string.Format("{0}{1}{2}XC", _parametros.EmpresaRFC, _parametros.Anio, _parametros.Mes.ToString("0#"));
                if (System.IO.File.Exists(strDirDestino + _archivoXML + ".xml"))
                {
                    System.IO.File.Delete(strDirDestino + _archivoXML + ".xml");
                }
                if (System.IO.File.Exists(strDirDestino + _archivoXML + ".zip"))
                {
                    System.IO.File.Delete(strDirDestino + _archivoXML + ".zip");
                }


                // Start and end month are both Mes, so only one month is read; rows are ordered by
                // the account's LineaImpresion.
                var _detallePoliza = ObtenerCapturaPolizaDetalleMes(_parametros.Empresa, _parametros.Sucursal, _parametros.Anio, _parametros.Mes, _parametros.Mes).OrderBy(f => f.CuentaContable.LineaImpresion).ToList();
                
                // The filter is a query fragment built with string.Format from the integer company
                // and branch ids; the service receives the year as text.
                var _primerSaldoAno = serviciosSaldosMensuales.ObtenerSaldosAnuales(_parametros.Anio.ToString(), false, string.Format("where smcp.Empresa.Id={0} and smcp.Sucursal.Id={1}", _parametros.Empresa, _parametros.Sucursal), false);

                CSDContabilidad _csdContabilidad = serviciosCSDContabilidad.ObtenerCSDVigente(_parametros.Empresa, DateTime.Now);

                try
                {
                    var xmlResult = serviciosAuxiliarCtas.GenerarXMLAuxialCuenta(_detallePoliza, _primerSaldoAno, _parametros, _csdContabilidad);
                    xmlResult.Save(strDirDestino + _archivoXML + ".xml");
                    var files = new List<string>();
                    files.Add(strDirDestino + _archivoXML + ".xml");
                    VelleLio.Base.Utils.Tools.EmpaquetarZIP(files, strDirDestino, _archivoXML + ".zip");
                    _respuesta = "RespaldoBD/" + _archivoXML + ".zip";
                }
                catch (Exception ex)
                {
                    _respuesta = ex.Message;
                }
            }

            return _respuesta;
        }

        /// <summary>
        /// Same flow with suffix "XF" and the same monthly policy query as GenerarXMLPolizas, fed
        /// to the folio report service.
        /// </summary>
        public string GenerarXMLReporteAuxiliarFolios(GenerarXMLReporteAuxiliarFolios _parametros)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosRepAuxFol serviciosRepAuxFol = (IServiciosRepAuxFol)ctx.GetObject("ServiciosRepAuxFol");
            IServiciosCuentaContable serviciosCtaCont = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCSDContabilidad serviciosCSDContabilidad = (IServiciosCSDContabilidad)ctx.GetObject("ServiciosCSDContabilidad");

            string _respuesta = "";
            // Unlike the other two generators, the RFC is read from the company entity found by
            // id.
            _parametros.EmpresaRFC = serviciosEmpresa.FindById(_parametros.Empresa).Rfc;

            List<CuentaContable> _listaCuentas = serviciosCtaCont.ObtenerCuentasContables(_parametros.Empresa, "");
            _listaCuentas = _listaCuentas.Where(f => f.NoMostrarContabilidadElectronica == false).ToList();
            List<CuentaContable> _listaCuentasSinPadre = _listaCuentas.Where(f => f.NumeroHijos == 0 && f.CodigoAgrupadorSATRender == null).ToList();
            if (_listaCuentasSinPadre.Count > 0)
            {
                serviciosCtaCont.ReporteCuentasContablesSinCodigoAgrupador(_listaCuentasSinPadre, _parametros.EmpresaRFC, "", "");
            }
            else
            {

                string strDirDestino = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD")).FullName + System.IO.Path.DirectorySeparatorChar;
                string _archivoXML = string.Format("{0}{1}{2}XF", _parametros.EmpresaRFC, _parametros.Anio, _parametros.Mes.ToString("0#"));
                if (System.IO.File.Exists(strDirDestino + _archivoXML + ".xml"))
                {
                    System.IO.File.Delete(strDirDestino + _archivoXML + ".xml");
                }
                if (System.IO.File.Exists(strDirDestino + _archivoXML + ".zip"))
                {
                    System.IO.File.Delete(strDirDestino + _archivoXML + ".zip");
                }


                var _listMayorGeneral = _DAO.ObtenerPolizasEmpSucMes(_parametros.Empresa, _parametros.Sucursal, _parametros.Anio, _parametros.Mes);
                CSDContabilidad _csdContabilidad = serviciosCSDContabilidad.ObtenerCSDVigente(_parametros.Empresa, DateTime.Now);

                try
                {
                    var xmlResult = serviciosRepAuxFol.GenerarXMLReporteAuxiliarFolios(_listMayorGeneral, _parametros, _csdContabilidad);
                    xmlResult.Save(strDirDestino + _archivoXML + ".xml");
                    var files = new List<string>();
                    files.Add(strDirDestino + _archivoXML + ".xml");
                    VelleLio.Base.Utils.Tools.EmpaquetarZIP(files, strDirDestino, _archivoXML + ".zip");
                    _respuesta = "RespaldoBD/" + _archivoXML + ".zip";
                }
                catch (Exception ex)
                {
                    _respuesta = ex.Message;
                }
            }

            return _respuesta;
        }


        /// <summary>
        /// Arguments, including idCuentaContable with default 0, are passed unchanged; its meaning
        /// when 0 rests with the data-access object. GenerarXMLAuxiliarCuenta uses this for its
        /// movement details.
        /// </summary>
        public List<CapturaPolizaDetalle> ObtenerCapturaPolizaDetalleMes(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCuentaContable = 0)
        {
            return _DAO.ObtenerCapturaPolizaDetalleMes(idEmpresa,idSucursal,anio ,mesInicio ,mesFin ,idCuentaContable);
        }
        #endregion


        #region Estado de cuenta contable

        /// <summary>
        /// Uses the SQL-based data object _DAO_SQL rather than _DAO, returning statement-of-account
        /// movements for the month range.
        /// </summary>
        public List<EstadoCuentaContableMovimiento> ObtenerCapturaPolizaDetalleMesEstadoCuenta(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCuentaContable = 0)
        {
            return _DAO_SQL.ObtenerCapturaPolizaDetalleMesEstadoCuenta(idEmpresa, idSucursal, anio, mesInicio, mesFin, idCuentaContable);
        }

        #endregion


        #region Estado de cuenta CentroCosto

        /// <summary>
        /// Same as the account statement query but keyed by cost center; idCentroCosto defaults to
        /// 0 and is passed unchanged.
        /// </summary>
        public List<EstadoCentroCostoMovimiento> ObtenerCapturaPolizaDetalleMesEstadoCentro(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCentroCosto = 0)
        {
            return _DAO_SQL.ObtenerCapturaPolizaDetalleMesEstadoCentro(idEmpresa, idSucursal, anio, mesInicio, mesFin, idCentroCosto);
        }

        #endregion


        #endregion


    }
}
