/*
 * Builds the data behind the policy verifier reports and leaves it in the web session for a later
 * print or download step. ObtenerVerificadorPolizas picks one of three paths from Contenido. For 3
 * it loads policies through the DAO and separates those tied to a cheque. For 4 it runs an SQL
 * script file with its placeholders replaced and maps each row to an anonymous object. For any
 * other value it runs a detail script, can add SAT capture lines, sorts the result and writes a
 * CSV with per-policy subtotals. ObtenerVerificadorCFDIPolizas matches SAT metadata to policies by
 * UUID and writes its own CSV, using FiltroQueryParametros to turn key lists such as "1,3,5-9"
 * into a parameterized condition.
 */
#region

using System.Data;

#endregion

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using System.Data.SqlClient;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    ///<summary>
    /// CLASE DE SEVICIOS PARA LA CLASE BASE CapturaPoliza
    ///</summary>
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        #region Verificador de polizas

        /// <summary>
        /// Fills a ParametrosReporteDTO from the UI selection, fills its ListObject along the path
        /// chosen by Contenido, and always stores the DTO in session under ImpresionParametros.
        /// Only Contenido 3 sets the returned text, as "entries|cheques"; every other value returns
        /// an empty string.
        /// </summary>
        public string ObtenerVerificadorPolizas(rptVerificadorPolizasUI _parametros)
        {
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();

            DateTime fechaReal = _parametros.FechaFin;
            string polizasFolios = "";

            // The title is the upper-cased report name followed directly by the date range text,
            // with no separator between them.
            parametros.Titulo = _parametros.NombreReporte.ToUpper() + _parametros.RangoFechas;
            parametros.TipoReporte = "true";
            // Contenido 3 selects the rptCapturaPoliza entity; every other value, including 4,
            // uses rptVerificadorPolizas.
            parametros.Entidad = _parametros.Contenido == 3 ? "rptCapturaPoliza" : "rptVerificadorPolizas";

            parametros.Hql = "";
            parametros.OcultarEncabezados = _parametros.NoEncabezados;
            // Contenido travels as its decimal text, so 3 becomes "3".
            parametros.IsTotalesDetalles = _parametros.Contenido.ToString();
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            // The whole UI object is serialized to JSON, so the printing step gets every filter
            // the user chose, not only the fields copied here.
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            parametros.Rango = _parametros.RangoFechas;

            if (_parametros.Contenido == 3)
            {


                List<CapturaPoliza> listaCapturaPolizas = new List<CapturaPoliza>();
                List<PolizaDTO> polizas = new List<PolizaDTO>();
                List<CapturaPoliza> capturasPolizaCheques = new List<CapturaPoliza>();

                // Style 112 turns cp.fecha into eight-digit year-month-day text, so the between is
                // a string comparison and the render values must use the same eight-digit form.
                string strWhere = string.Format(" and (convert(varchar,cp.fecha,112) between '{0}' and '{1}') ", _parametros.FechaInicioRender, _parametros.FechaFinRender);
                                
                // Every optional filter starts with " and ", so the finished fragment can be
                // appended after a condition the DAO query already has.
                if (!string.IsNullOrEmpty(_parametros.Empresa))
                {
                    strWhere += " and " + FiltroQuery("emp.clave", _parametros.Empresa);
                }

                if (!string.IsNullOrEmpty(_parametros.Sucursal))
                {
                    strWhere += " and " + FiltroQuery("suc.clave", _parametros.Sucursal);
                }

                if (!string.IsNullOrEmpty(_parametros.TipoPoliza))
                {
                    // Single quotes in the policy type are doubled before it is embedded in the
                    // literal, so O'X is written as 'O''X'.
                    strWhere += " and tp.clave = '" + _parametros.TipoPoliza.Replace("'", "''") + "' ";
                }

                if (!string.IsNullOrEmpty(_parametros.NumeroPoliza))
                {
                    strWhere += " and " + FiltroQuery("cp.clave", _parametros.NumeroPoliza);
                }

                if (!string.IsNullOrEmpty(_parametros.UsuarioElabora))
                {
                    strWhere += " and " + FiltroQuery("u.clave", _parametros.UsuarioElabora);
                }

                // Account levels, cost-center levels and the invoice belong to detail lines. They
                // are gathered into one subquery, and a policy is kept when at least one of its
                // details meets all the detail filters given.
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel1) || !string.IsNullOrEmpty(_parametros.CuentaNivel2) || !string.IsNullOrEmpty(_parametros.CuentaNivel3) || !string.IsNullOrEmpty(_parametros.CuentaNivel4) || !string.IsNullOrEmpty(_parametros.CuentaNivel5) ||
                    !string.IsNullOrEmpty(_parametros.CentroNivel1) || !string.IsNullOrEmpty(_parametros.CentroNivel2) || !string.IsNullOrEmpty(_parametros.CentroNivel3) || !string.IsNullOrEmpty(_parametros.CentroNivel4) || !string.IsNullOrEmpty(_parametros.CentroNivel5) || !string.IsNullOrEmpty(_parametros.Factura))
                {
                    // The subquery starts with "where 1=1", so each detail filter can begin with "
                    // and " whether or not another one came before it.
                    string strWhere2 = "";
                    if (!string.IsNullOrEmpty(_parametros.CuentaNivel1))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.cuentaNivel1", _parametros.CuentaNivel1);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CuentaNivel2))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.cuentaNivel2", _parametros.CuentaNivel2);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CuentaNivel3))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.cuentaNivel3", _parametros.CuentaNivel3);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CuentaNivel4))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.cuentaNivel4", _parametros.CuentaNivel4);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CuentaNivel5))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.cuentaNivel5", _parametros.CuentaNivel5);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CentroNivel1))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.CentroNivel1", _parametros.CentroNivel1);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CentroNivel2))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.CentroNivel2", _parametros.CentroNivel2);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CentroNivel3))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.CentroNivel3", _parametros.CentroNivel3);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CentroNivel4))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.CentroNivel4", _parametros.CentroNivel4);
                    }

                    if (!string.IsNullOrEmpty(_parametros.CentroNivel5))
                    {
                        strWhere2 += " and " + FiltroQuery("cc.CentroNivel5", _parametros.CentroNivel5);
                    }

                    if (!string.IsNullOrEmpty(_parametros.Factura))
                    {
                        strWhere2 += " and " + FiltroQuery("cpd.factura", _parametros.Factura);
                    }

                    // Details are joined to accounts on cc.idNivel = cpd.idCuentaContable, and
                    // only the ids of matching policies are returned to the outer cp.id in (...)
                    // test.
                    strWhere += " and cp.id in (select cpd.idCapturaPoliza from tblCapturasPolizaDetalle cpd with(NOLOCK)" +
                                    "inner join tblCuentasContables cc with(NOLOCK) on cc.idNivel = cpd.idCuentaContable where 1=1 " + strWhere2 + " )";
                }
                // The state condition is appended with no emptiness check, so this path always
                // filters on the Estado value sent by the UI.
                strWhere += " and cp.estado = " + _parametros.Estado;

                // The DAO receives a blank CapturaPoliza, the literal 7 and the assembled filter
                // fragment, and returns the matching policies.
                listaCapturaPolizas = _DAO.BuscarPolizas(new CapturaPoliza(), 7, strWhere);

                // OrdenadoPor2 = 1 orders by policy type key, then by policy number; any other
                // value orders by date only.
                if (_parametros.OrdenadoPor2 == 1)
                {
                    listaCapturaPolizas = listaCapturaPolizas.OrderBy(f => f.TipoPolizaClave).ThenBy(f => f.Clave).ToList();
                }
                else
                {
                    listaCapturaPolizas = listaCapturaPolizas.OrderBy(f => f.Fecha).ToList();
                }

                foreach (var item in listaCapturaPolizas)
                {
                    // Policies with IdCheque 0 are expanded through ObtenerPolizaReporte, which
                    // can add several DTOs per policy. Cheque-linked policies are not expanded and
                    // are kept aside as they are.
                    if (item.IdCheque == 0)
                    {
                        polizas.AddRange(ObtenerPolizaReporte(item));
                    }
                    else
                    {
                        capturasPolizaCheques.Add(item);
                    }
                }

                parametros.ListObject = polizas;

                // The cheque policies are left in session, so they can be handled after this call
                // returns.
                HttpContext.Current.Session["VerificadorPolizasCheque"] = capturasPolizaCheques;
                // The first count is of report DTOs, not policies. For example, 4 policies
                // expanding to 12 DTOs plus 3 cheque policies gives "12|3".
                polizasFolios = string.Format("{0}|{1}", polizas.Count, capturasPolizaCheques.Count);

            }
            else if (_parametros.Contenido == 4)
            {
                // The database service is looked up by name in the Spring context on every call.
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                List<dynamic> datos = new List<dynamic>();
                // This path puts no date condition in the fragment; the dates go into the script's
                // own placeholders instead.
                string strWhere = "";
                if (!string.IsNullOrEmpty(_parametros.Empresa))
                {
                    strWhere += " and " + FiltroQuery("emp.clave", _parametros.Empresa);
                }

                if (!string.IsNullOrEmpty(_parametros.Sucursal))
                {
                    strWhere += " and " + FiltroQuery("suc.clave", _parametros.Sucursal);
                }

                if (!string.IsNullOrEmpty(_parametros.TipoPoliza))
                {
                    strWhere += " and tp.clave='" + _parametros.TipoPoliza.Replace("'", "''") + "'";
                }

                // The script file is read from Scripts\Contabilidad under the application base
                // directory, so it must be deployed with the site.
                string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\VerificadorDePolizasErrores.sql";
                string contenidoString = Tools.LeerArchivo(filePath);

                // Placeholders are replaced as plain text: @@FechaInicio and @@FechaFin get
                // yyyyMMdd dates, and @@Where gets the filter fragment, which is empty when no
                // filter was chosen.
                contenidoString = contenidoString.Replace("@@FechaInicio", _parametros.FechaInicio.ToString("yyyyMMdd")).
                    Replace("@@FechaFin", _parametros.FechaFin.ToString("yyyyMMdd")).
                    Replace("@@Where", strWhere);

                // The script runs inside the current transaction of the session's database, so it
                // sees that transaction's uncommitted changes.
                DataTable dt = _ServiciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), contenidoString);

                foreach (var item in dt.Rows)
                {
                    DataRow row = (DataRow)item;
                    // Columns are read by position, so the script's column order must match these
                    // indexes. Several columns feed two properties, such as row[9] for ImporteDebe
                    // and ImporteCargo and row[13] for CierreClave and Numero. Fields with no
                    // source column get fixed zeros or empty strings. A DBNull in any converted
                    // column makes Convert throw.
                    datos.Add(new
                    {
                        UsuarioId = Convert.ToInt32(row[2]),
                        UsuarioClave = Convert.ToInt32(row[3]),
                        UsuarioNombre = row[4].ToString(),
                        CierreId = Convert.ToInt32(row[12]),
                        CierreClave = Convert.ToInt32(row[13]),
                        CierreNombre = row[14].ToString(),
                        CierreFolio = 0,
                        CierreFolioSucursal = 0,
                        CierreTipo = "",
                        EmpresaNombresFormateado = "",
                        IdCierre = row[5].ToString(),
                        SaldoInicial = 0,
                        CierreFecha = Convert.ToDateTime(row[6]),
                        SucursalNombreFormateado = row[11].ToString(),
                        Id = Convert.ToInt64(row[0]),
                        Mes = Convert.ToDateTime(row[6]).Month,
                        MesNombre = Tools.ObtenerMesNombre(Convert.ToDateTime(row[6]).Month, true),
                        CreadoPor = 0,
                        CajeroNombre = row[8].ToString(),
                        CreadoPorNombre = "",
                        Estado = 0,
                        EstadoClave = 0,
                        Sucursal = row[11].ToString(),
                        ImporteDebe = Convert.ToDecimal(row[9]),
                        ImporteHaber = Convert.ToDecimal(row[10]),
                        Orden = Convert.ToInt32(row[7]),
                        DestinoCajaNombre = "",
                        CapturaPolizaId = Convert.ToInt32(row[1]), PolizaRender = row[5].ToString(), Numero = Convert.ToInt32(row[13]),
                        CapturaPolizaFecha = Convert.ToDateTime(row[6]), CapturaPolizaConcepto = row[8].ToString(),
                        ImporteCargo = Convert.ToDecimal(row[9]), ImporteAbono = Convert.ToDecimal(row[10]),
                        EmpresaId = Convert.ToInt32(row[15]), EmpresaClave = Convert.ToInt32(row[16]), EmpresaNombre = row[17].ToString(),
                        SucursalId = Convert.ToInt32(row[18]), SucursalClave = Convert.ToInt32(row[19]), SucursalNombre = row[11].ToString(),
                        TipoPoliza = row[20].ToString(), CuentaContableLineaImpresion = row[21].ToString(), CuentaContableNombre = row[22].ToString(),
                        CuentaContableNumeroHijos = Convert.ToInt32(row[23]), Concepto = row[24].ToString()
                    });
                }

                // The items are dynamic, so these sort keys are resolved at run time. Output is
                // grouped by company, branch and policy text, in line order inside each policy.
                datos = datos.OrderBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.PolizaRender).ThenBy(f => f.Orden).ToList();
                parametros.ListObject = datos;
            }
            else
            {

                // This path handles every Contenido other than 3 and 4.
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\VerificadorDePolizasDetalle.sql";
                string contenidoString = Tools.LeerArchivo(filePath);
                // The transaction is fetched once here and passed to the detail script below.
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

                List<VerificadorPolizaDetalle> verificadorDetalles = new List<VerificadorPolizaDetalle>();

                // Both date bounds are inclusive and compared as yyyyMMdd text.
                String strWhere = "and (CONVERT(varchar,cp.fecha,112)>='" + _parametros.FechaInicio.ToString("yyyyMMdd")
                                    + "' and CONVERT(varchar,cp.fecha,112)<='" + _parametros.FechaFin.ToString("yyyyMMdd") + "') ";

                // StrWhere arrives written against object paths. Each "where" becomes "and", and
                // each path becomes an SQL alias. The longer paths must be replaced before
                // "cpd.CapturaPoliza" does; otherwise "cpd.CapturaPoliza.Empresa" would become
                // "cp.Empresa" instead of "emp". Replace is case-sensitive and changes every
                // lowercase "where" it finds.
                strWhere += _parametros.StrWhere
                    .Replace("where", "and")
                    .Replace("cpd.CapturaPoliza.Empresa", "emp")
                    .Replace("cpd.CapturaPoliza.Sucursal", "suc")
                    .Replace("cpd.CapturaPoliza.TipoPoliza", "tp")
                    .Replace("cpd.CapturaPoliza.InformacionGenerica.CodigoPersona", "u")
                    .Replace("cpd.CapturaPoliza", "cp")
                    .Replace("cpd.CentroCosto", "cen")
                    .Replace("cpd.CuentaContable", "cc");
                // Adds a condition on alias us with the logged-in user's id, so the script must
                // define that alias.
                strWhere = strWhere + " and us.idUsuario = " + sm.idUsuario + " ";

                // @@Tipo is always filled with "1" on this path.
                contenidoString = contenidoString.Replace("@@Tipo", "1").Replace("@@Where", strWhere);
                DataTable dt = _ServiciosBaseDatos.ObtenerDataTable(transaccion, contenidoString);
                foreach (var item in dt.Rows)
                {
                    DataRow row = (DataRow)item;
                    // Columns are again read by position. Columns 26 to 31 are read only for the
                    // SAT check below, and 32 and 33 hold the center name and the reconciliation
                    // reference.
                    VerificadorPolizaDetalle detalle = new VerificadorPolizaDetalle
                    {
                        EmpresaId = Convert.ToInt32(row[0]),
                        EmpresaClave = Convert.ToInt32(row[1]),
                        EmpresaNombre = row[2].ToString(),
                        SucursalId = Convert.ToInt32(row[3]),
                        SucursalClave = Convert.ToInt32(row[4]),
                        SucursalNombre = row[5].ToString(),
                        CapturaPolizaId = Convert.ToInt32(row[6]),
                        TipoPolizaId = Convert.ToInt32(row[7]),
                        TipoPoliza = row[8].ToString(),
                        TipoPolizaNombre = row[9].ToString(),
                        PolizaRender = row[10].ToString(),
                        Numero = Convert.ToInt32(row[11]),
                        CapturaPolizaFecha = Convert.ToDateTime(row[12]),
                        CapturaPolizaConcepto = row[13].ToString(),
                        Id = Convert.ToInt64(row[14]),
                        CuentaContableId = Convert.ToInt32(row[15]),
                        CuentaContableLineaImpresion = row[16].ToString(),
                        CuentaContableNombre = row[17].ToString(),
                        CuentaContableNumeroNivel = Convert.ToInt32(row[18]),
                        CuentaContableNumeroHijos = Convert.ToInt32(row[19]),
                        Concepto = row[20].ToString(),
                        ImporteCargo = Convert.ToDecimal(row[21]),
                        ImporteAbono = Convert.ToDecimal(row[22]),
                        Orden = Convert.ToInt32(row[23]),
                        CentroICGLineaImpresion = row[24].ToString(),
                        CentroICGNombre = row[32].ToString(),
                        ReferenciaConciliacion = row[33].ToString()
                    };
                    // The month comes from the policy date, so sort option 3 can group by it;
                    // MesNombre comes from ObtenerMesNombre called with true.
                    detalle.Mes = detalle.CapturaPolizaFecha.Month;
                    detalle.MesNombre = Tools.ObtenerMesNombre(detalle.Mes, true);
                    verificadorDetalles.Add(detalle);

                    if (_parametros.ImprimirCapturaSAT)
                    {
                        // A detail is expanded when the six counters in columns 26 to 31 add up to
                        // more than zero. For example, 0,0,1,0,0,0 sums to 1 and is expanded.
                        if (Convert.ToInt32(row[26]) + Convert.ToInt32(row[27]) + Convert.ToInt32(row[28]) + Convert.ToInt32(row[29]) + Convert.ToInt32(row[30]) + Convert.ToInt32(row[31]) > 0)
                        {
                            // The detail is loaded by its id and the first element is taken, so an
                            // empty result throws ArgumentOutOfRangeException.
                            CapturaPolizaDetalle capturaPolizaDetalle = _DAO.ObtenerCapturaPolizaDetalleLigera(0, detalle.Id)[0];
                            // A minimal policy header is rebuilt from values already read from the
                            // row, giving the SAT line helpers the type, number, date and concept
                            // they print.
                            capturaPolizaDetalle.CapturaPoliza = new CapturaPoliza
                            {
                                Id = detalle.CapturaPolizaId,
                                TipoPoliza = new TipoPoliza
                                {
                                    Id = detalle.TipoPolizaId,
                                    Clave = detalle.TipoPoliza,
                                    Nombre = detalle.TipoPolizaNombre
                                },
                                Clave = detalle.Numero,
                                Fecha = detalle.CapturaPolizaFecha,
                                Concepto = detalle.CapturaPolizaConcepto
                            };

                            // Each text line returned for the detail becomes an extra
                            // VerificadorPolizaDetalle placed after its parent. The sort below can
                            // move it. The cast needs ObtenerDetalleVerificador to return a
                            // VerificadorPolizaDetalle at run time.
                            foreach (string linea in ObtenerCapturaPolizaDetalleCapturasSATLineaReporte(capturaPolizaDetalle))
                            {
                                verificadorDetalles.Add((VerificadorPolizaDetalle)ObtenerDetalleVerificador(capturaPolizaDetalle, new EmpresaDTO { Id = detalle.EmpresaId, Clave = detalle.EmpresaClave, Nombre = detalle.EmpresaNombre }, new SucursalDTO { Id = detalle.SucursalId, Clave = detalle.SucursalClave, Nombre = detalle.SucursalNombre }, linea));
                            }
                        }
                    }
                }
                // OrdenadoPor takes 1, 2 or 3; any other value keeps the rows in script order,
                // followed by their added SAT lines.
                switch (_parametros.OrdenadoPor)
                {
                    case 1:
                        verificadorDetalles = verificadorDetalles.OrderBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.PolizaRender).ThenBy(f => f.TipoPoliza).ThenBy(f => f.Numero).ThenBy(f => f.CapturaPolizaId).ThenBy(f => f.Orden).ToList();
                        break;
                    case 2:
                        // Option 2 groups by account level and number of children, then by center
                        // and account print lines, so parent accounts and leaf accounts fall into
                        // separate blocks.
                        verificadorDetalles = verificadorDetalles.OrderBy(f => f.CuentaContableNumeroNivel).ThenBy(f => f.CuentaContableNumeroHijos).ThenBy(f => f.CentroICGLineaImpresion).ThenBy(f => f.CuentaContableLineaImpresion).ThenBy(f => f.TipoPoliza).ToList();

                        // For parent accounts (NumeroHijos > 0), the cargo and abono are replaced
                        // by the sums over leaf rows (NumeroHijos = 0) of the same policy type and
                        // number at the same or a deeper level. The match does not compare account
                        // codes. For example, leaves of 100 and 50 in type X, number 7 give that
                        // policy's parent 150.
                        foreach (var item in verificadorDetalles.Where(f => f.CuentaContableNumeroHijos > 0).ToList())
                        {
                            var listaDatos = verificadorDetalles.Where(f => f.TipoPolizaId == item.TipoPolizaId && f.Numero == item.Numero && f.CuentaContableNumeroNivel >= item.CuentaContableNumeroNivel && f.CuentaContableNumeroHijos == 0).ToList();
                            item.ImporteCargo = listaDatos.Sum(f => (decimal)f.ImporteCargo);
                            item.ImporteAbono = listaDatos.Sum(f => (decimal)f.ImporteAbono);
                        }
                        break;
                    case 3:
                        verificadorDetalles = verificadorDetalles.OrderBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.PolizaRender).ThenBy(f => f.Mes).ThenBy(f => f.TipoPoliza).ThenBy(f => f.Numero).ThenBy(f => f.CapturaPolizaId).ThenBy(f => f.Orden).ToList();
                        break;
                }

                // A new GUID names the file. The physical path uses a backslash for the disk, and
                // the session keeps a forward-slash relative path for the browser.
                var ruta = Guid.NewGuid().ToString();
                var rutaArchivoPhysical = String.Format("{0}{1}{2}.csv", AppDomain.CurrentDomain.BaseDirectory.ToString(), @"RespaldoBD\", ruta);
                var rutaArchivo = String.Format("{0}{1}.csv", @"RespaldoBD/", ruta);

                decimal totalDebe = 0, totalHaber = 0, totalDebeEmpSuc = 0, totalHaberEmpSuc = 0, totalDebePoliza = 0, totalHaberPoliza = 0;
                // FileMode.Create overwrites any file with the same name. This path does not
                // create RespaldoBD, so FileStream throws if the folder is missing.
                FileStream o2t1Stream = new FileStream(rutaArchivoPhysical, FileMode.Create);
                // Code page 1252 stores accented characters such as the ó in Póliza as single
                // bytes.
                var writer = new StreamWriter(o2t1Stream, Encoding.GetEncoding(1252));

                // The first header row describes the policy heading rows and the second describes
                // the detail rows.
                writer.WriteLine("Emp Suc,Póliza,Fecha,Concepto,,,,");
                writer.WriteLine("Cuenta,Centro,Catalogo,Concepto,Póliza,ReferenciaConciliacion,Emision,Debe,Haber");

                // Holds the previous row written; null marks that no row has been written yet.
                VerificadorPolizaDetalle empSucPoliza = null;

                foreach (VerificadorPolizaDetalle v in verificadorDetalles)
                {
                    // Policy headings and subtotals are written only for options 1 and 3. Those
                    // sorts put PolizaRender right after company and branch, so each policy's
                    // lines sit together; option 2 writes detail rows only.
                    if (_parametros.OrdenadoPor == 1 || _parametros.OrdenadoPor == 3)
                    {
                        if (empSucPoliza == null)
                        {
                            // Company and branch keys are padded with "00#", so 1 and 12 print as
                            // "001 012". Double quotes in the concept become spaces so the quoted
                            // CSV field stays intact.
                            writer.WriteLine("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",{6},{7}", string.Format("{0} {1}", v.EmpresaClave.ToString("00#"), v.SucursalClave.ToString("00#")), v.PolizaRender, v.CapturaPolizaFecha.ToString("dd/MM/yyyy"), v.CapturaPolizaConcepto.Replace("\"", " "), "", "", "", "", "");
                        }
                        else
                        {
                            // A new heading and subtotal are triggered only when PolizaRender
                            // changes; a change of company or branch alone does not start one.
                            if (empSucPoliza.PolizaRender != v.PolizaRender)
                            {
                                // The subtotal row has seven empty fields and then debe and haber
                                // with two decimals. The totals are reset so the next policy
                                // starts from zero.
                                writer.WriteLine("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",{6},{7},{8}", "", "", "", "", "", "", "", totalDebePoliza.ToString("0.00"), totalHaberPoliza.ToString("0.00"));
                                totalDebePoliza = 0;
                                totalHaberPoliza = 0;

                                writer.WriteLine("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",{6},{7}", string.Format("{0} {1}", v.EmpresaClave.ToString("00#"), v.SucursalClave.ToString("00#")), v.PolizaRender, v.CapturaPolizaFecha.ToString("dd/MM/yyyy"), v.CapturaPolizaConcepto.Replace("\"", " "), "", "", "", "", "");
                            }

                        }
                    }

                    // Every row gets a detail line in every sort mode. Quotes in the account name
                    // and the concept become spaces, and "0.00" formats amounts in the current
                    // culture, so 1234.5 prints as 1234.50 with that culture's decimal separator.
                    writer.WriteLine("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\",{7},{8}", v.CuentaContableLineaImpresion, v.CentroICGLineaImpresion, v.CuentaContableNombre.Replace("\"", " "), v.Concepto.Replace("\"", " "), v.PolizaRender, v.ReferenciaConciliacion, v.CapturaPolizaFecha.ToString("dd/MM/yyyy"), v.ImporteCargo.ToString("0.00"), v.ImporteAbono.ToString("0.00"));
                    // These totals are reset only at a policy change in options 1 and 3. In option
                    // 2 they keep growing across every row.
                    totalDebePoliza += v.ImporteCargo;
                    totalHaberPoliza += v.ImporteAbono;

                    empSucPoliza = v;
                }

                // Writes the last policy's subtotal, and is skipped when there are no rows. In
                // option 2 this single line holds the total of all rows.
                if (empSucPoliza != null)
                {
                    writer.WriteLine("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",{6},{7},{8}", "", "", "", "", "", "", "", totalDebePoliza.ToString("0.00"), totalHaberPoliza.ToString("0.00"));
                }

                // Closing the writer flushes the buffered text and closes the FileStream beneath
                // it.
                writer.Close();

                // The session keeps the relative path, so a later request can serve the CSV.
                HttpContext.Current.Session["ArchivoExcelVerificadorPoliza"] = rutaArchivo;

                // The session keeps the typed list, while ListObject gets the same objects as a
                // List<object>.
                HttpContext.Current.Session["VerificadorPolizaDetalle"] = verificadorDetalles;
                List<object> regresa = new List<object>();

                foreach (VerificadorPolizaDetalle v in verificadorDetalles)
                {
                    regresa.Add(v);
                }
                parametros.ListObject = regresa;
            }


            // All three paths end here, replacing any ImpresionParametros left by an earlier call.
            HttpContext.Current.Session["ImpresionParametros"] = parametros;

            return polizasFolios;
        }

        /// <summary>
        /// Verifier of the CFDIs in the SAT metadata (tblMetaDataSAT) against the policies whose national receipts
        /// carry their UUID. Contenido: 1 all, 2 without a policy, 3 with a policy, 4 with the tax detail of each
        /// receipt. The list is written as a CSV file that the client opens (session "ArchivoExcelVerificadorPoliza");
        /// returns "with|without" counts of CFDIs.
        /// </summary>
        public string ObtenerVerificadorCFDIPolizas(rptVerificadorPolizasUI _parametros)
        {
            // The company, branch and type filters sit inside the joined subquery. They restrict
            // which policies can match a CFDI, not which CFDIs are listed; a CFDI whose policies
            // are filtered out shows up as having none.
            string filtrosPoliza = "";
            // Collects the parameters created by FiltroQueryParametros. Their names follow the
            // list count, so two calls share it without clashing: Empresa "1,2" gives @clave0 and
            // @clave1, and Sucursal "5" then gives @clave2.
            List<SqlParameter> claves = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(_parametros.Empresa))
                filtrosPoliza += " and " + FiltroQueryParametros("emp.clave", _parametros.Empresa, claves);
            if (!string.IsNullOrEmpty(_parametros.Sucursal))
                filtrosPoliza += " and " + FiltroQueryParametros("suc.clave", _parametros.Sucursal, claves);
            // The @tipoPoliza value is added to the command later under the same condition.
            if (!string.IsNullOrEmpty(_parametros.TipoPoliza))
                filtrosPoliza += " and tp.clave = @tipoPoliza";

            StringBuilder sql = new StringBuilder();
            // The code below reads columns by these positions: 0 uuid to 7 effect, 8 company, 9
            // branch, 10 type, 11 number, 12 date, and 13 to 16 the taxes. A non-null column 9
            // marks a row matched to a policy.
            sql.Append("select md.uuid, md.rfcEmisor, md.nombreEmisor, md.rfcReceptor, md.nombreReceptor, md.fechaEmision, md.monto, md.efectoComprobante, ");
            sql.Append("pol.empresa, pol.sucursal, pol.tipoPoliza, pol.numero, pol.fecha, pol.subTotal, pol.iva, pol.isrRetenido, pol.ivaRetenido ");
            sql.Append("from tblMetaDataSAT md with(NOLOCK) ");
            // Receipts reach policies through idCapturaSAT on the detail lines, so a UUID used on
            // several details produces several rows for one CFDI.
            sql.Append("left join (select cn.uuid, emp.clave as empresa, suc.clave as sucursal, tp.clave as tipoPoliza, cp.clave as numero, cp.fecha, ");
            // isnull turns missing tax amounts of matched policies into 0, so the tax columns can
            // be converted without a DBNull check.
            sql.Append("isnull(cn.subTotal,0) as subTotal, isnull(cn.iva,0) as iva, isnull(cn.isrRetenido,0) as isrRetenido, isnull(cn.ivaRetenido,0) as ivaRetenido ");
            sql.Append("from tblCapturaPolizaDetalleComprobantesNacionales cn with(NOLOCK) ");
            sql.Append("inner join tblCapturasPolizaDetalle cpd with(NOLOCK) on cpd.idCapturaSAT = cn.idCapturaSAT ");
            sql.Append("inner join tblCapturasPoliza cp with(NOLOCK) on cp.id = cpd.idCapturaPoliza ");
            sql.Append("inner join tblEmpresas emp with(NOLOCK) on emp.id = cp.idEmpresa ");
            sql.Append("inner join tblSucursales suc with(NOLOCK) on suc.id = cp.idSucursal ");
            sql.Append("inner join tblTiposPolizas tp with(NOLOCK) on tp.id = cp.idTipoPoliza ");
            sql.Append("where 1=1 " + filtrosPoliza + ") pol on pol.uuid = md.uuid ");
            // The range is half-open on emission date. @fin is the day after FechaFin at midnight,
            // so every time on the final day is included.
            sql.Append("where md.fechaEmision >= @inicio and md.fechaEmision < @fin ");
            // Each RFC value is wrapped in % when bound, so these likes match any substring of the
            // RFC.
            if (!string.IsNullOrEmpty(_parametros.RFCEmisor))
                sql.Append("and md.rfcEmisor like @rfcEmisor ");
            if (!string.IsNullOrEmpty(_parametros.RFCReceptor))
                sql.Append("and md.rfcReceptor like @rfcReceptor ");
            if (!string.IsNullOrEmpty(_parametros.RFCEmisorReceptor))
                sql.Append("and (md.rfcEmisor like @rfcEmisorReceptor or md.rfcReceptor like @rfcEmisorReceptor) ");
            // Ordering by date and UUID keeps all rows of one CFDI next to each other in the CSV.
            sql.Append("order by md.fechaEmision, md.uuid, pol.tipoPoliza, pol.numero");

            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            DataTable dt = new DataTable();
            // The command uses the current transaction's connection and the transaction itself, as
            // SqlClient requires when that connection has an open transaction.
            using (SqlCommand comando = new SqlCommand(sql.ToString(), transaccion.Connection, transaccion))
            {
                comando.Parameters.AddWithValue("@inicio", _parametros.FechaInicio.Date);
                comando.Parameters.AddWithValue("@fin", _parametros.FechaFin.Date.AddDays(1));
                // The key parameters are added here, and their names already appear in
                // filtrosPoliza.
                comando.Parameters.AddRange(claves.ToArray());
                if (!string.IsNullOrEmpty(_parametros.TipoPoliza))
                    comando.Parameters.AddWithValue("@tipoPoliza", _parametros.TipoPoliza);
                if (!string.IsNullOrEmpty(_parametros.RFCEmisor))
                    comando.Parameters.AddWithValue("@rfcEmisor", "%" + _parametros.RFCEmisor + "%");
                if (!string.IsNullOrEmpty(_parametros.RFCReceptor))
                    comando.Parameters.AddWithValue("@rfcReceptor", "%" + _parametros.RFCReceptor + "%");
                if (!string.IsNullOrEmpty(_parametros.RFCEmisorReceptor))
                    comando.Parameters.AddWithValue("@rfcEmisorReceptor", "%" + _parametros.RFCEmisorReceptor + "%");
                using (SqlDataAdapter adaptador = new SqlDataAdapter(comando))
                    adaptador.Fill(dt);
            }

            List<DataRow> renglones = dt.Rows.Cast<DataRow>().ToList();
            // The distinct UUIDs that have at least one matched policy row; this drives both the
            // filters below and the returned count.
            List<string> conPoliza = renglones.Where(r => r[9] != DBNull.Value).Select(r => r[0].ToString()).Distinct().ToList();
            // Contenido 2 keeps UUIDs with no matched row anywhere, and 3 keeps only matched rows.
            // Any other value keeps matched rows plus unmatched rows whose UUID has no match
            // elsewhere.
            if (_parametros.Contenido == 2)
                renglones = renglones.Where(r => !conPoliza.Contains(r[0].ToString())).ToList();
            else if (_parametros.Contenido == 3)
                renglones = renglones.Where(r => r[9] != DBNull.Value).ToList();
            else
                renglones = renglones.Where(r => r[9] != DBNull.Value || !conPoliza.Contains(r[0].ToString())).ToList();

            // Only Contenido 4 adds the four tax columns to the header and to each line.
            bool detalleImpuestos = _parametros.Contenido == 4;
            var ruta = Guid.NewGuid().ToString();
            var carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD");
            // CreateDirectory does nothing when the folder already exists, so this path never
            // fails for a missing RespaldoBD.
            Directory.CreateDirectory(carpeta);
            // The using block disposes the writer and its stream even when writing throws, so the
            // file is not left open.
            using (var writer = new StreamWriter(new FileStream(Path.Combine(carpeta, ruta + ".csv"), FileMode.Create), Encoding.GetEncoding(1252)))
            {
                writer.WriteLine("UUID,RFC Emisor,Emisor,RFC Receptor,Receptor,Emision,Efecto,Monto,Emp Suc,Póliza,Fecha Póliza" + (detalleImpuestos ? ",SubTotal,IVA,ISR Retenido,IVA Retenido" : ""));
                foreach (DataRow r in renglones)
                {
                    bool tienePoliza = r[9] != DBNull.Value;
                    // Effect (r[7]) is printed before amount (r[6]) to match the header order.
                    // Company and branch are padded "00#", and the policy shows as type and
                    // number. An unmatched CFDI gets "SIN PÓLIZA" with blank company and date
                    // fields.
                    string linea = string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",{5},\"{6}\",{7},\"{8}\",\"{9}\",{10}",
                        r[0], r[1], r[2].ToString().Replace("\"", " "), r[3], r[4].ToString().Replace("\"", " "),
                        Convert.ToDateTime(r[5]).ToString("dd/MM/yyyy"), r[7], Convert.ToDecimal(r[6]).ToString("0.00"),
                        tienePoliza ? string.Format("{0} {1}", Convert.ToInt32(r[8]).ToString("00#"), Convert.ToInt32(r[9]).ToString("00#")) : "",
                        tienePoliza ? string.Format("{0} {1}", r[10], r[11]) : "SIN PÓLIZA",
                        tienePoliza ? Convert.ToDateTime(r[12]).ToString("dd/MM/yyyy") : "");
                    // Unmatched rows get four empty fields, so every line has as many columns as
                    // the header.
                    if (detalleImpuestos)
                        linea += tienePoliza ? string.Format(",{0},{1},{2},{3}", Convert.ToDecimal(r[13]).ToString("0.00"), Convert.ToDecimal(r[14]).ToString("0.00"), Convert.ToDecimal(r[15]).ToString("0.00"), Convert.ToDecimal(r[16]).ToString("0.00")) : ",,,,";
                    writer.WriteLine(linea);
                }
            }
            // The relative path is stored for the download, replacing any earlier verifier file in
            // this session.
            HttpContext.Current.Session["ArchivoExcelVerificadorPoliza"] = "RespaldoBD/" + ruta + ".csv";

            // The total is taken from the unfiltered table, so the counts ignore Contenido. For
            // example, 10 distinct UUIDs with 7 matched returns "7|3".
            int todos = dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).Distinct().Count();
            return string.Format("{0}|{1}", conPoliza.Count, todos - conPoliza.Count);
        }

        /// <summary>
        /// The filter of FiltroQuery over a list of keys and ranges ("1,3,5-9"), with each key as a parameter
        /// (@clave0, @clave1 ... added to parametros): a number when it reads as one, as FiltroQuery writes it.
        /// </summary>
        internal static string FiltroQueryParametros(string propiedad, string filtro, List<SqlParameter> parametros)
        {
            // Adds one parameter named from the current count and returns that name; Count - 1
            // after Add is the index just used. The value is trimmed and bound as a long when it
            // parses, so " 07" becomes 7; otherwise it stays trimmed text.
            Func<string, string> parametro = valor =>
            {
                long numero;
                parametros.Add(new SqlParameter("@clave" + parametros.Count, long.TryParse(valor.Trim(), out numero) ? (object)numero : valor.Trim()));
                return "@clave" + (parametros.Count - 1);
            };
            // Empty entries are dropped, so "1,,3" gives two keys. A filter with no keys left
            // produces "( ) ".
            List<string> claves = filtro.Split(',').Where(c => c.Trim().Length > 0).ToList();
            List<string> partes = new List<string>();
            // All plain keys share one IN list, built only when there is at least one.
            if (claves.Any(c => !c.Contains('-')))
                partes.Add(string.Format(" {0} in ({1}) ", propiedad, string.Join(",", claves.Where(c => !c.Contains('-')).Select(parametro).ToArray())));
            // Each "a-b" becomes a between with two new parameters, lower bound first because the
            // arguments are evaluated left to right. For "1,3,5-9" on emp.clave: @clave0 = 1 and
            // @clave1 = 3 go in the IN list, and @clave2 = 5 and @clave3 = 9 go in the between.
            partes.AddRange(claves.Where(c => c.Contains('-')).Select(c => string.Format(" {0} between {1} and {2} ", propiedad, parametro(c.Split('-')[0]), parametro(c.Split('-')[1]))));
            // The parts are joined with or and wrapped in parentheses, so the caller's preceding "
            // and " applies to the whole group.
            return "( " + string.Join(" or ", partes.ToArray()) + ") ";
        }
        #endregion
    }
}
