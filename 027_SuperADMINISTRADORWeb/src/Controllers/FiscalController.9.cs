/*
 * Builds CFDI import and reconciliation data for the fiscal controller. One action takes a Base64
 * JSON list of imported receipts and adds the UUID and cancellation date of each one already sent,
 * found in tblCFD. It writes the result to a CSV file under RespaldoBD and returns that file's
 * relative path. ObtenerComprobantesPorArchivo parses a pipe-delimited text file in either of two
 * layouts into receipts with concept lines; consecutive lines with the same serie and folio are
 * grouped into one receipt. The other actions pass a JSON receipt list to Documento for
 * processing, read cancelled CFDIs for a series, and return the first search configuration.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using Spring.Context;
using Spring.Context.Support;
using Bytescout.XLS;
using System.Collections.Generic;
using ExcelDataReader;
using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Retenciones;
using log4net;

using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using VelleLio.CFD;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Contabilidad;
using VelleLio.CFDI.Core;

using SuperADMINISTRADOR.Web.CFD.Api;

using System.Web.Routing;
using System.Net.Mail;
using ArticuloServicioImportacion = SuperADMINISTRADOR.Core.ArticuloServicioImportacion;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController : System.Web.Mvc.Controller
    {

        /// <summary>
        /// Receives the import list as Base64-encoded JSON and adds the stamped UUID and any
        /// cancellation date found in tblCFD to each receipt. It then writes every receipt, matched
        /// or not, to a new CSV file and returns that file's path. Any exception is logged, the
        /// transaction is rolled back, and the message is returned with success:false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CFDISubirArchivoConciliacion(string strFile)
        {
            try
            {
                // Resolves the database service from the Spring context by object name; the cast
                // fails if that object does not implement IServiciosBaseDatos.
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

                // The lookup runs inside the current request's transaction. The catch block rolls
                // back the transaction for the same database key.
                SqlTransaction trx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

                // strFile is decoded from Base64 first, and the resulting text is parsed as JSON
                // into the receipt list.
                ListaComprobanteImportacion _lstComprobante = (ListaComprobanteImportacion)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteImportacion), EncryptionHelper.Base64Decode(strFile));



                // Rows are matched by serie concatenated with folio as text, and only rows with
                // cfdEnviado=1 are read. The {0} placeholder receives a comma-separated list of
                // quoted keys. Rows come back with the latest cancellation date first, so for
                // duplicate serie and folio rows the ones processed last win the UUID.
                string Query = @"select cfd.serie,cfd.folio,cfd.fecha,cfd.UUID,cfd.fechaCancelacion from tblCFD cfd where cfd.cfdEnviado=1 and CONCAT(cfd.serie,CONVERT(varchar,cfd.folio)) in ({0}) order by cfd.fechaCancelacion desc";

                List<String> lstFolios = new List<string>();
                foreach (ComprobanteImportacion C in _lstComprobante)
                {
                    // Builds one quoted key per receipt, for example Serie "A" and Folio 15 give
                    // 'A15'. A null serie counts as empty, and single quotes are doubled so each
                    // key stays one SQL string literal.
                    lstFolios.Add(string.Format("'{0}{1}'", (C.Serie ?? "").Replace("'", "''"), C.Folio));
                }

                // With no receipts the IN list would be empty, so the query is cleared and the
                // database call below is skipped.
                if (lstFolios.Count > 0)
                {
                    Query = string.Format(Query, string.Join(",", lstFolios.ToArray()));
                }
                else
                {
                    // An empty query means the CSV ends up with only its header row.
                    Query = "";
                }

                if (!string.IsNullOrEmpty(Query))
                {
                    // dtComprobantes columns follow the SELECT order: 0 serie, 1 folio, 2 fecha, 3
                    // UUID, 4 fechaCancelacion.
                    DataTable dtComprobantes = _serviciosBaseDatos.ObtenerDataTable(trx, Query);

                    foreach (DataRow dr in dtComprobantes.Rows)
                    {
                        // Serie and folio are compared separately here, because concatenation is
                        // ambiguous: serie "A1" with folio 5 and serie "A" with folio 15 both give
                        // 'A15'. Only the exact pair is updated, and only the first matching
                        // receipt in the list.
                        if (_lstComprobante.Where(P => P.Serie == dr[0].ToString() && P.Folio.ToString() == dr[1].ToString()).ToList().Count > 0)
                        {
                            _lstComprobante.Where(P => P.Serie == dr[0].ToString() && P.Folio.ToString() == dr[1].ToString()).ToList()[0].UUIDsRelacionados = dr[3].ToString();

                            // A NULL cancellation date leaves any date already set by an earlier
                            // row for the same receipt unchanged. The UUID above is still
                            // overwritten.
                            if (dr[4].GetType() != typeof(DBNull))
                            {
                                _lstComprobante.Where(P => P.Serie == dr[0].ToString() && P.Folio.ToString() == dr[1].ToString()).ToList()[0].FechaCancelacion = Convert.ToDateTime(dr[4]);
                            }
                        }
                    }
                }


                // A new GUID names each export, so repeated calls never overwrite an earlier file.
                // The physical path uses a backslash, and the relative path returned to the client
                // uses a forward slash.
                string strGuid = Guid.NewGuid().ToString();
                string fileName = AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD" + @"\" + strGuid + ".csv";
                string fileRelativeName = "RespaldoBD/" + strGuid + ".csv";

                // FileMode.Create makes a new file; the RespaldoBD folder must already exist under
                // the application base directory.
                FileStream fs = new FileStream(fileName, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding(1252));
                sw.WriteLine("Serie,Folio,Fecha,UUID,Fecha Cancelacion");
                foreach (ComprobanteImportacion Comp in _lstComprobante)
                {
                    // Values are written as they are, separated by commas, with dates in
                    // dd/MM/yyyy. A receipt with no cancellation date gets an empty last column,
                    // and one with no match gets an empty UUID column.
                    sw.WriteLine(string.Format("{0},{1},{2},{3},{4}", Comp.Serie, Comp.Folio, Comp.Fecha.ToString("dd/MM/yyyy"), Comp.UUIDsRelacionados, (Comp.FechaCancelacion != null) ? Comp.FechaCancelacion.Value.ToString("dd/MM/yyyy") : ""));
                }
                sw.Close();

                // On success the message field carries the relative CSV path, not a text message.
                return new JsonDataResult("{success:true,message:'" + fileRelativeName + "'}");
            }
            catch (Exception exc)
            {
                // The logger is named after the request URL, so errors are grouped by the action
                // that raised them.
                ILog Log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                Log.Error(exc);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + exc.Message + "'}");
            }
        }



        /// <summary>
        /// Reads every line of the stream into memory first and closes the reader, which also
        /// closes the stream, before parsing. Each non-empty line is split on '|'. Field 2 picks
        /// the layout: "3.3" selects the versioned layout, and anything else is read as the older
        /// layout with the date in field 2. A line whose serie and folio differ from the previous
        /// receipt's starts a new receipt. A matching line only adds a concept to the last receipt,
        /// so repeats that are not next to each other create separate receipts.
        /// </summary>
        public ListaComprobanteImportacion ObtenerComprobantesPorArchivo(Stream archivo)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento _serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)contexto.GetObject("ServiciosSerieFolioDocumento");

            ListaComprobanteImportacion _lstComprobante = new ListaComprobanteImportacion();
            StringBuilder _sb = new StringBuilder();
            // _serie and _folio hold the key of the last receipt created, kept as raw text, and
            // drive the grouping of consecutive lines.
            string _serie = "";
            string _folio = "";

            // These three values persist across lines: when a receipt leaves empresa, sucursal or
            // documento empty, the series lookup reuses the values from the previous receipt that
            // had them.
            int _empresa = 0;
            int _sucursal = 0;
            int _documento = 0;


            // Starts as 3.2 and becomes 3.3 as soon as any line uses the 3.3 layout. That switch
            // turns on the tax totals pass at the end for the whole list.
            decimal _tipoArchivo = Convert.ToDecimal("3.2");

            List<string> _lstLineas = new List<string>();

            // Encoding.Default is the system's ANSI code page, so the file is expected in that
            // encoding rather than UTF-8.
            StreamReader sr = new StreamReader(archivo, Encoding.Default);
            while (!sr.EndOfStream)
            {
                _lstLineas.Add(sr.ReadLine());
            }
            sr.Close();
            sr.Dispose();

            foreach (string Linea in _lstLineas)
            {
                string _linea = Linea;

                // ReadLine has already removed line terminators, so this replacement only affects
                // a bare line feed left inside a line.
                _linea = _linea.Replace('\n', '\0').ToString();

                if (!string.IsNullOrEmpty(_linea))
                {
                    // Fields are indexed by fixed position, so a line with fewer fields than its
                    // layout reads throws IndexOutOfRangeException. Parse failures throw as well,
                    // and any exception ends the whole method.
                    string[] _valoresDePosicion = _linea.Split(Convert.ToChar("|"));

                    // Older layout: 0 serie, 1 folio, 2 fecha, 3-9 payment and amounts, 10-12
                    // empresa/sucursal/documento, 13-25 receiver, 26-31 concept, 32-37 tax totals,
                    // 38 cancellation date, 39 account. Fields 40 and 41 are optional, so a line
                    // needs at least 40 fields.
                    if (_valoresDePosicion[2] != "3.3")
                    {
                        // A new serie/folio pair opens a receipt. Otherwise the line adds a
                        // concept to the last receipt and its header fields are ignored.
                        if (_valoresDePosicion[0] != _serie || _valoresDePosicion[1] != _folio)
                        {
                            ComprobanteImportacion _comprobante = new ComprobanteImportacion();
                            _serie = _valoresDePosicion[0];
                            _folio = _valoresDePosicion[1];

                            _comprobante.Seleccion = true;
                            _comprobante.Serie = _valoresDePosicion[0];
                            // Folio must be an integer and Fecha a date in the current culture's
                            // format. DateTime.Parse and Int64.Parse throw on anything else.
                            _comprobante.Folio = Int64.Parse(_valoresDePosicion[1]);
                            _comprobante.Fecha = DateTime.Parse(_valoresDePosicion[2]);
                            _comprobante.FormaPago = _valoresDePosicion[3];
                            _comprobante.Condiciones = _valoresDePosicion[4];
                            if (!string.IsNullOrEmpty(_valoresDePosicion[5]))
                            {
                                _comprobante.Subtotal = decimal.Parse(_valoresDePosicion[5]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[6]))
                            {
                                _comprobante.Descuento = decimal.Parse(_valoresDePosicion[6]);
                            }
                            _comprobante.MotivoDescuento = _valoresDePosicion[7];
                            if (!string.IsNullOrEmpty(_valoresDePosicion[8]))
                            {
                                _comprobante.Total = decimal.Parse(_valoresDePosicion[8]);
                            }
                            _comprobante.MetodoPago = _valoresDePosicion[9];
                            if (!string.IsNullOrEmpty(_valoresDePosicion[10]))
                            {
                                // The parsed value goes both on the receipt and into the
                                // carried-over variable used by the series lookup below.
                                _comprobante.Empresa = Int32.Parse(_valoresDePosicion[10]);
                                _empresa = Convert.ToInt32(_valoresDePosicion[10]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[11]))
                            {
                                _comprobante.Sucursal = Int32.Parse(_valoresDePosicion[11]);
                                _sucursal = Convert.ToInt32(_valoresDePosicion[11]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[12]))
                            {
                                _comprobante.Documento = Int32.Parse(_valoresDePosicion[12]);
                                _documento = Convert.ToInt32(_valoresDePosicion[12]);
                            }

                            // Any text in field 38 counts as a cancellation. The same test sets
                            // Accion to "CFDs a Cancelar" further down.
                            if (!string.IsNullOrEmpty(_valoresDePosicion[38]))
                            {
                                _comprobante.FechaCancelacion = DateTime.Parse(_valoresDePosicion[38]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[39]))
                            {
                                _comprobante.NumeroCuenta = _valoresDePosicion[39];
                            }

                            // Fields 40 and 41 are read only when the line is long enough, so
                            // older files without them still parse.
                            if (!(_valoresDePosicion.Length < 41))
                            {
                                if (!string.IsNullOrEmpty(_valoresDePosicion[40]))
                                {
                                    _comprobante.CampoUno = _valoresDePosicion[40];
                                }
                            }

                            if (!(_valoresDePosicion.Length < 42))
                            {
                                if (!string.IsNullOrEmpty(_valoresDePosicion[41]))
                                {
                                    _comprobante.CampoDos = _valoresDePosicion[41];
                                }
                            }



                            // Accion groups receipts by what will be done with them: cancel when a
                            // cancellation date is present, otherwise generate.
                            if (!string.IsNullOrEmpty(_valoresDePosicion[38]))
                            {
                                _comprobante.Accion = "CFDs a Cancelar";
                            }
                            else
                            {
                                _comprobante.Accion = "CFDs a Generar";
                            }



                            try
                            {
                                // The final false argument is passed through to the service as
                                // given. The lookup finds the series definition for the carried
                                // empresa, sucursal and documento with this serie.
                                SerieFolioDocumento _serieFolio = _serviciosSerieFolioDocumento.ObtenerSerieFolioDocumento(_empresa, _sucursal, _documento, _serie, false);

                                if (_serieFolio != null)
                                {
                                    // Effect ids 1, 2 and 3 map to Ingreso, Egreso and Traslado.
                                    // In this layout any other id leaves Tipo unset.
                                    switch (_serieFolio.ObtenerTipoDocumento().Efecto.Id)
                                    {
                                        case 1:
                                            _comprobante.Tipo = "Ingreso";
                                            break;
                                        case 2:
                                            _comprobante.Tipo = "Egreso";
                                            break;
                                        case 3:
                                            _comprobante.Tipo = "Traslado";
                                            break;
                                    }
                                }
                                else
                                {
                                    // No series definition was found, so the receipt is marked as
                                    // having no effect.
                                    _comprobante.Tipo = "Sin efecto";
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed lookup does not stop parsing; the receipt is simply
                                // marked "Sin efecto".
                                _comprobante.Tipo = "Sin efecto";
                            }



                            // Receiver data comes from fields 13 to 25 and is copied as text,
                            // empty strings included.
                            _comprobante.Receptor = new ReceptorImportacion
                            {
                                Rfc = _valoresDePosicion[13],
                                RazonSocial = _valoresDePosicion[14],
                                Correo = _valoresDePosicion[15],
                                DomCalle = _valoresDePosicion[16],
                                DomExterior = _valoresDePosicion[17],
                                DomInterior = _valoresDePosicion[18],
                                DomColonia = _valoresDePosicion[19],
                                DomLocalidad = _valoresDePosicion[20],
                                DomReferencia = _valoresDePosicion[21],
                                DomMunicipio = _valoresDePosicion[22],
                                DomEstado = _valoresDePosicion[23],
                                DomPais = _valoresDePosicion[24],
                                DomCP = _valoresDePosicion[25]
                            };

                            // In the older layout the tax totals come directly from the header
                            // fields 32 to 37 rather than being summed from concepts.
                            if (!string.IsNullOrEmpty(_valoresDePosicion[32]))
                            {
                                _comprobante.TotalIsrRetenido = decimal.Parse(_valoresDePosicion[32]);
                            }


                            if (!string.IsNullOrEmpty(_valoresDePosicion[33]))
                            {
                                _comprobante.TotalIvaRetenido = decimal.Parse(_valoresDePosicion[33]);
                            }

                            if (!string.IsNullOrEmpty(_valoresDePosicion[34]))
                            {
                                _comprobante.TasaIVA = decimal.Parse(_valoresDePosicion[34]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[35]))
                            {
                                _comprobante.TotalIvaTrasladado = decimal.Parse(_valoresDePosicion[35]);
                            }

                            if (!string.IsNullOrEmpty(_valoresDePosicion[36]))
                            {
                                _comprobante.TasaIEPS = decimal.Parse(_valoresDePosicion[36]);
                            }

                            if (!string.IsNullOrEmpty(_valoresDePosicion[37]))
                            {
                                _comprobante.TotalIEPS = decimal.Parse(_valoresDePosicion[37]);
                            }


                            // The first line of a receipt also carries its first concept in fields
                            // 26 to 31.
                            ArticuloServicioImportacion _articuloServicio = new ArticuloServicioImportacion();
                            if (!string.IsNullOrEmpty(_valoresDePosicion[26]))
                            {
                                _articuloServicio.Cantidad = decimal.Parse(_valoresDePosicion[26]);
                            }

                            _articuloServicio.Unidad = _valoresDePosicion[27];
                            _articuloServicio.Clave = _valoresDePosicion[28];
                            _articuloServicio.Descripcion = _valoresDePosicion[29];

                            if (!string.IsNullOrEmpty(_valoresDePosicion[30]))
                            {
                                _articuloServicio.Precio = decimal.Parse(_valoresDePosicion[30]);
                            }

                            if (!string.IsNullOrEmpty(_valoresDePosicion[31]))
                            {
                                _articuloServicio.Importe = decimal.Parse(_valoresDePosicion[31]);
                            }

                            _comprobante.Detalle.Add(_articuloServicio);

                            _lstComprobante.Add(_comprobante);
                        }
                        else
                        {
                            // Continuation line: only the concept fields 26 to 31 are read and
                            // added to the receipt created last.
                            ArticuloServicioImportacion _articuloServicio = new ArticuloServicioImportacion();
                            if (!string.IsNullOrEmpty(_valoresDePosicion[26]))
                            {
                                _articuloServicio.Cantidad = decimal.Parse(_valoresDePosicion[26]);
                            }

                            _articuloServicio.Unidad = _valoresDePosicion[27];
                            _articuloServicio.Clave = _valoresDePosicion[28];
                            _articuloServicio.Descripcion = _valoresDePosicion[29];

                            if (!string.IsNullOrEmpty(_valoresDePosicion[30]))
                            {
                                _articuloServicio.Precio = decimal.Parse(_valoresDePosicion[30]);

                            }

                            if (!string.IsNullOrEmpty(_valoresDePosicion[31]))
                            {
                                _articuloServicio.Importe = decimal.Parse(_valoresDePosicion[31]);
                            }
                            // Always appends to the last receipt in the list, which is the one
                            // whose serie and folio matched this line.
                            _lstComprobante[_lstComprobante.Count - 1].Detalle.Add(_articuloServicio);
                        }
                    }
                    else if (_valoresDePosicion[2] == "3.3")
                    {
                        // Marks the file as 3.3 so the concept totals are summed after parsing.
                        _tipoArchivo = Convert.ToDecimal("3.3");
                        // Same grouping rule as the older layout: a new serie/folio pair opens a
                        // receipt.
                        if (_valoresDePosicion[0] != _serie || _valoresDePosicion[1] != _folio)
                        {
                            ComprobanteImportacion _comprobante = new ComprobanteImportacion();
                            _serie = _valoresDePosicion[0];
                            _folio = _valoresDePosicion[1];

                            _comprobante.Seleccion = true;
                            _comprobante.Serie = _valoresDePosicion[0];
                            _comprobante.Folio = Int64.Parse(_valoresDePosicion[1]);
                            // Only the 3.3 layout stores the version and receipt type; later code
                            // checks TipoComprobante for "P".
                            _comprobante.Version = _valoresDePosicion[2];
                            _comprobante.TipoComprobante = _valoresDePosicion[3];
                            _comprobante.UsuCFDI = _valoresDePosicion[4];
                            // In this layout field 5 is the issue date, and field 6 is the
                            // cancellation date.
                            _comprobante.Fecha = DateTime.Parse(_valoresDePosicion[5]);

                            if (!string.IsNullOrEmpty(_valoresDePosicion[6]))
                            {
                                _comprobante.FechaCancelacion = DateTime.Parse(_valoresDePosicion[6]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[7]))
                            {
                                _comprobante.CampoUno = _valoresDePosicion[7];
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[8]))
                            {
                                _comprobante.CampoDos = _valoresDePosicion[8];
                            }
                            _comprobante.MetodoPago = _valoresDePosicion[9];
                            _comprobante.Condiciones = _valoresDePosicion[10];
                            _comprobante.TipoRelacion = _valoresDePosicion[11];
                            _comprobante.UUIDsRelacionados = _valoresDePosicion[12];

                            if (!string.IsNullOrEmpty(_valoresDePosicion[13]))
                            {
                                _comprobante.Subtotal = decimal.Parse(_valoresDePosicion[13]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[14]))
                            {
                                _comprobante.Descuento = decimal.Parse(_valoresDePosicion[14]);
                            }
                            _comprobante.MotivoDescuento = _valoresDePosicion[15];
                            if (!string.IsNullOrEmpty(_valoresDePosicion[16]))
                            {
                                _comprobante.Total = decimal.Parse(_valoresDePosicion[16]);
                            }
                            _comprobante.FormaPago = _valoresDePosicion[17];
                            if (!string.IsNullOrEmpty(_valoresDePosicion[18]))
                            {
                                _comprobante.TipoCambio = decimal.Parse(_valoresDePosicion[18]);
                            }
                            // When empty, the cents text defaults to " /100 M.N" and the currency
                            // defaults to "MXN" below.
                            _comprobante.TextoCentavos = " /100 M.N";
                            if (!string.IsNullOrEmpty(_valoresDePosicion[19]))
                            {
                                _comprobante.TextoCentavos = _valoresDePosicion[19];
                            }
                            // Default currency, replaced when field 20 has a value.
                            _comprobante.ClaveMoneda = "MXN";
                            if (!string.IsNullOrEmpty(_valoresDePosicion[20]))
                            {
                                _comprobante.ClaveMoneda = _valoresDePosicion[20];
                            }

                            // As in the older layout, these values persist for later receipts that
                            // leave them empty.
                            if (!string.IsNullOrEmpty(_valoresDePosicion[21]))
                            {
                                _comprobante.Empresa = Int32.Parse(_valoresDePosicion[21]);
                                _empresa = Convert.ToInt32(_valoresDePosicion[21]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[22]))
                            {
                                _comprobante.Sucursal = Int32.Parse(_valoresDePosicion[22]);
                                _sucursal = Convert.ToInt32(_valoresDePosicion[22]);
                            }
                            if (!string.IsNullOrEmpty(_valoresDePosicion[23]))
                            {
                                _comprobante.Documento = Int32.Parse(_valoresDePosicion[23]);
                                _documento = Convert.ToInt32(_valoresDePosicion[23]);
                            }

                            // Here the cancellation test uses the parsed date rather than the raw
                            // field, though the outcome is the same.
                            if (_comprobante.FechaCancelacion != null)
                            {
                                _comprobante.Accion = "CFDs a Cancelar";
                            }
                            else
                            {
                                _comprobante.Accion = "CFDs a Generar";
                            }



                            try
                            {
                                SerieFolioDocumento _serieFolio = _serviciosSerieFolioDocumento.ObtenerSerieFolioDocumento(_empresa, _sucursal, _documento, _serie, false);
                                // Tipo is set to "Sin efecto" before the switch, so in this layout
                                // an effect id other than 1, 2 or 3 leaves it that way.
                                _comprobante.Tipo = "Sin efecto";

                                if (_serieFolio != null)
                                {
                                    switch (_serieFolio.ObtenerTipoDocumento().Efecto.Id)
                                    {
                                        case 1:
                                            _comprobante.Tipo = "Ingreso";
                                            break;
                                        case 2:
                                            _comprobante.Tipo = "Egreso";
                                            break;
                                        case 3:
                                            _comprobante.Tipo = "Traslado";
                                            break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _comprobante.Tipo = "Sin efecto";
                            }



                            _comprobante.Receptor = new ReceptorImportacion
                            {
                                Rfc = _valoresDePosicion[24],
                                RazonSocial = _valoresDePosicion[25],
                                Correo = _valoresDePosicion[26],
                                DomCalle = _valoresDePosicion[27],
                                DomExterior = _valoresDePosicion[28],
                                DomInterior = _valoresDePosicion[29],
                                DomColonia = _valoresDePosicion[30],
                                DomLocalidad = _valoresDePosicion[31],
                                DomReferencia = _valoresDePosicion[32],
                                DomMunicipio = _valoresDePosicion[33],
                                DomEstado = _valoresDePosicion[34],
                                DomPais = _valoresDePosicion[35],
                                DomCP = _valoresDePosicion[36]
                            };

                            // For payment receipts ("P"), fields 37 to 40 hold payment date, form,
                            // currency and amount on the header. They are not concept fields, and
                            // all four must parse.
                            if (_comprobante.TipoComprobante == "P")
                            {
                                _comprobante.FechaPago = DateTime.Parse(_valoresDePosicion[37]);
                                _comprobante.FormaPagoPago = _valoresDePosicion[38];
                                _comprobante.MonedaPago = _valoresDePosicion[39];
                                _comprobante.MontoPago = Convert.ToDecimal(_valoresDePosicion[40]);
                            }

                            ArticuloServicioImportacion _articuloServicio = new ArticuloServicioImportacion();

                            // Non-payment receipts read a full concept with SAT keys and
                            // per-concept taxes from fields 37 to 52, so such lines need at least
                            // 53 fields.
                            if (_comprobante.TipoComprobante != "P")
                            {
                                if (!string.IsNullOrEmpty(_valoresDePosicion[37]))
                                {
                                    _articuloServicio.Cantidad = decimal.Parse(_valoresDePosicion[37]);
                                }

                                _articuloServicio.Unidad = _valoresDePosicion[38];
                                _articuloServicio.Clave = _valoresDePosicion[39];
                                // Descriptions longer than 1000 characters are cut to their first
                                // 1000.
                                _articuloServicio.Descripcion = _valoresDePosicion[40].Length > 1000 ? _valoresDePosicion[40].Substring(0, 1000) : _valoresDePosicion[40];

                                if (!string.IsNullOrEmpty(_valoresDePosicion[41]))
                                {
                                    _articuloServicio.Precio = decimal.Parse(_valoresDePosicion[41]);

                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[42]))
                                {
                                    _articuloServicio.Importe = decimal.Parse(_valoresDePosicion[42]);
                                }

                                _articuloServicio.ClaveSAT = _valoresDePosicion[43];
                                _articuloServicio.UnidadSAT = _valoresDePosicion[44];

                                if (!string.IsNullOrEmpty(_valoresDePosicion[45]))
                                {
                                    _articuloServicio.RetencionISRTasa = decimal.Parse(_valoresDePosicion[45]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[46]))
                                {
                                    _articuloServicio.RetencionISR = decimal.Parse(_valoresDePosicion[46]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[47]))
                                {
                                    _articuloServicio.RetencionIVATasa = decimal.Parse(_valoresDePosicion[47]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[48]))
                                {
                                    _articuloServicio.RetencionIVA = decimal.Parse(_valoresDePosicion[48]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[49]))
                                {
                                    _articuloServicio.IVATasa = decimal.Parse(_valoresDePosicion[49]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[50]))
                                {
                                    _articuloServicio.IVA = decimal.Parse(_valoresDePosicion[50]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[51]))
                                {
                                    _articuloServicio.IEPSTasa = decimal.Parse(_valoresDePosicion[51]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[52]))
                                {
                                    _articuloServicio.IEPS = decimal.Parse(_valoresDePosicion[52]);
                                }
                            }
                            else
                            {
                                // Payment lines use fields 41 to 48 for the related document:
                                // UUID, serie, folio, currency, method, installment number and
                                // balances.
                                _articuloServicio.UUID = _valoresDePosicion[41];
                                _articuloServicio.Serie = _valoresDePosicion[42];
                                _articuloServicio.Folio = _valoresDePosicion[43];
                                _articuloServicio.MonedaPago = _valoresDePosicion[44];
                                _articuloServicio.MetodoPago = _valoresDePosicion[45];
                                _articuloServicio.NumeroParcialidad = Convert.ToInt32(_valoresDePosicion[46]);
                                _articuloServicio.ImporteAnterior = Convert.ToDecimal(_valoresDePosicion[47]);
                                _articuloServicio.ImportePago = Convert.ToDecimal(_valoresDePosicion[48]);
                                // Remaining balance is the prior balance minus this payment, for
                                // example 1000 - 400 = 600.
                                _articuloServicio.SaldoActual = _articuloServicio.ImporteAnterior - _articuloServicio.ImportePago;
                            }

                            _comprobante.Detalle.Add(_articuloServicio);

                            _lstComprobante.Add(_comprobante);
                        }
                        else
                        {
                            ArticuloServicioImportacion _articuloServicio = new ArticuloServicioImportacion();

                            // A continuation line is read by the type of the receipt it joins: the
                            // last one in the list.
                            if (_lstComprobante[_lstComprobante.Count - 1].TipoComprobante != "P")
                            {
                                if (!string.IsNullOrEmpty(_valoresDePosicion[37]))
                                {
                                    _articuloServicio.Cantidad = decimal.Parse(_valoresDePosicion[37]);
                                }

                                _articuloServicio.Unidad = _valoresDePosicion[38];
                                _articuloServicio.Clave = _valoresDePosicion[39];
                                _articuloServicio.Descripcion = _valoresDePosicion[40].Length > 1000 ? _valoresDePosicion[40].Substring(0, 1000) : _valoresDePosicion[40];

                                if (!string.IsNullOrEmpty(_valoresDePosicion[41]))
                                {
                                    _articuloServicio.Precio = decimal.Parse(_valoresDePosicion[41]);

                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[42]))
                                {
                                    _articuloServicio.Importe = decimal.Parse(_valoresDePosicion[42]);
                                }

                                _articuloServicio.ClaveSAT = _valoresDePosicion[43];
                                _articuloServicio.UnidadSAT = _valoresDePosicion[44];

                                if (!string.IsNullOrEmpty(_valoresDePosicion[45]))
                                {
                                    _articuloServicio.RetencionISRTasa = decimal.Parse(_valoresDePosicion[45]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[46]))
                                {
                                    _articuloServicio.RetencionISR = decimal.Parse(_valoresDePosicion[46]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[47]))
                                {
                                    _articuloServicio.RetencionIVATasa = decimal.Parse(_valoresDePosicion[47]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[48]))
                                {
                                    _articuloServicio.RetencionIVA = decimal.Parse(_valoresDePosicion[48]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[49]))
                                {
                                    _articuloServicio.IVATasa = decimal.Parse(_valoresDePosicion[49]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[50]))
                                {
                                    _articuloServicio.IVA = decimal.Parse(_valoresDePosicion[50]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[51]))
                                {
                                    _articuloServicio.IEPSTasa = decimal.Parse(_valoresDePosicion[51]);
                                }

                                if (!string.IsNullOrEmpty(_valoresDePosicion[52]))
                                {
                                    _articuloServicio.IEPS = decimal.Parse(_valoresDePosicion[52]);
                                }
                            }
                            else
                            {
                                _articuloServicio.UUID = _valoresDePosicion[41];
                                _articuloServicio.Serie = _valoresDePosicion[42];
                                _articuloServicio.Folio = _valoresDePosicion[43];
                                _articuloServicio.MonedaPago = _valoresDePosicion[44];
                                _articuloServicio.MetodoPago = _valoresDePosicion[45];
                                _articuloServicio.NumeroParcialidad = Convert.ToInt32(_valoresDePosicion[46]);
                                _articuloServicio.ImporteAnterior = Convert.ToDecimal(_valoresDePosicion[47]);
                                _articuloServicio.ImportePago = Convert.ToDecimal(_valoresDePosicion[48]);
                                _articuloServicio.SaldoActual = _articuloServicio.ImporteAnterior - _articuloServicio.ImportePago;
                            }

                            _lstComprobante[_lstComprobante.Count - 1].Detalle.Add(_articuloServicio);
                        }
                    }
                }
            }

            // Runs for the whole list once any 3.3 line was seen, including receipts from the
            // older layout in the same file.
            if (_tipoArchivo == Convert.ToDecimal("3.3"))
            {
                foreach (ComprobanteImportacion _comprobantes in _lstComprobante)
                {
                    foreach (ArticuloServicioImportacion _conceptos in _comprobantes.Detalle)
                    {
                        // Each rate is overwritten by every concept, so the receipt keeps the last
                        // concept's rate. Each amount is added to the value already held, for
                        // example concepts with IVA 16 and 32 add 48.
                        _comprobantes.RetencionISRTasa = _conceptos.RetencionISRTasa;
                        _comprobantes.TotalIsrRetenido += _conceptos.RetencionISR;
                        _comprobantes.RetencionIVATasa = _conceptos.RetencionIVATasa;
                        _comprobantes.TotalIvaRetenido += _conceptos.RetencionIVA;
                        _comprobantes.TasaIVA = _conceptos.IVATasa;
                        _comprobantes.TotalIvaTrasladado += _conceptos.IVA;
                        _comprobantes.TasaIEPS = _conceptos.IEPSTasa;
                        _comprobantes.TotalIEPS += _conceptos.IEPS;
                    }
                }
            }



            return _lstComprobante;
        }

        /// <summary>
        /// Takes a plain JSON receipt list, not Base64, and hands it to Documento for processing
        /// against the session's database. The returned validation text is turned into a list of
        /// result entries, one per message block.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CFDImportarGenerarComprobantesSL(string comprobantes)
        {
            ListaComprobanteImportacion _lstComprobante = (ListaComprobanteImportacion)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteImportacion), comprobantes);
            ListaComprobanteImportacion _lstComprobanteRespuesta = new ListaComprobanteImportacion();

            Documento _documento = new Documento();
            SessionManager _sessionManager = new SessionManager();
            // The result is one text of message blocks separated by blank lines. The parsing below
            // depends on that "\r\n\r\n" and "\r\n" format.
            string _validaciones = _documento.ProcesarComprobantesLista(_lstComprobante, _sessionManager.currentDataBase.ToString(), true);

            // Each non-empty block becomes one entry. Empty pieces from leading, trailing or
            // doubled separators are skipped.
            string[] arrayMensajes = Regex.Split(_validaciones, "\r\n\r\n");
            foreach (string itemMensaje in arrayMensajes)
            {
                if (!string.IsNullOrEmpty(itemMensaje))
                {

                    string[] arrayMensajesLineas = Regex.Split(itemMensaje, "\r\n");

                    ComprobanteImportacion _comprobante = new ComprobanteImportacion();

                    // The first line of a block is the title, and the remaining lines are
                    // candidates for the description.
                    _comprobante.Titulo = arrayMensajesLineas[0];

                    for (int i = 0; i < arrayMensajesLineas.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(arrayMensajesLineas[i]))
                        {
                            if (i > 0)
                            {
                                // Every later non-empty line overwrites the description, so only
                                // the last one survives. For example "A\r\nB\r\nC" gives title A
                                // and description C.
                                _comprobante.DescripcionValidacion = arrayMensajesLineas[i];
                            }

                        }
                    }

                    _lstComprobanteRespuesta.Add(_comprobante);
                }
            }

            // Entries carry only Titulo and DescripcionValidacion; the other fields stay at the
            // values of a new ComprobanteImportacion.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_lstComprobanteRespuesta, ""));
        }

        /// <summary>
        /// Throws VelleLioException unless the posted file name ends in .txt, in any letter case. A
        /// null postedFile passes without a check.
        /// </summary>
        private void ExtensionTxtValida(PostedFile postedFile)
        {
            string fileName = string.Empty;
            if (postedFile != null)
            {
                // Keeps only the part after the last backslash, so a full client path like
                // "C:\dir\Datos.TXT" becomes "Datos.TXT".
                fileName = postedFile.FileName.Split(@"\"[0])[postedFile.FileName.Split(@"\"[0]).Length - 1];

                // The extension is the text after the last dot, lower-cased: "Datos.TXT" gives
                // "txt". A name with no dot yields the whole name, so "datos" fails.
                string extensionDocumento = fileName.Split(Convert.ToChar("."))[fileName.Split(Convert.ToChar(".")).Length - 1].ToLower();

                // An empty file name is accepted. Because & evaluates both sides, both tests are
                // always run.
                if (fileName != "" & !extensionDocumento.Equals("txt"))
                {
                    throw new VelleLioException("El Archivo de Texto no es válido.", 0, "");
                }
            }
        }

        /// <summary>
        /// Reads cancelled CFDIs for one series using the session's connection string and database.
        /// It returns them as JSON, ordered by serie and then by folio.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCFDISCancelados(int idSerie)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento _serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)contexto.GetObject("ServiciosSerieFolioDocumento");
            SessionManager _sesion = new SessionManager();

            IList<ComprobanteCanceladoCFDI> lstCFDIsCancelados = _serviciosSerieFolioDocumento.ObtenerCFDISCancelados(idSerie, _sesion.cadenaConexion.ToString(), _sesion.currentDataBase.ToString());
            // Sorting is done in memory after the service call, so the order does not depend on
            // what the service returns.
            lstCFDIsCancelados = lstCFDIsCancelados.OrderBy(P => P.Serie).ThenBy(P => P.Folio).Cast<ComprobanteCanceladoCFDI>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstCFDIsCancelados, ""));
        }


        /// <summary>
        /// Returns the search configuration as JSON. Only the first record from FindAll is used, so
        /// at least one must exist.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBusquedaComprobantesConfiguracion()
        {
            BusquedaComprobantesConfiguracion _busquedaComprobantesConfiguracion = new BusquedaComprobantesConfiguracion();
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBusquedaComprobantesConfiguracion _serviciosBusquedaComprobantesConfiguracion = (IServiciosBusquedaComprobantesConfiguracion)contexto.GetObject("ServiciosBusquedaComprobantesConfiguracion");
            // If FindAll returns no records, indexing the first one throws, and the action itself
            // has no catch.
            _busquedaComprobantesConfiguracion = _serviciosBusquedaComprobantesConfiguracion.FindAll()[0];
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_busquedaComprobantesConfiguracion, null));
        }

    }
}
