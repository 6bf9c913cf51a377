/*
 * Produces a PDF listing supplier or client balances at a cut-off date, and also lists report
 * templates and CSV files and offers CRUD over ICircularAuditoriaSaldoDAO.
 * ImprimirCircularAuditoriaSaldoSL calls GenerarCircularAuditoriaSaldo, which loads each selected
 * supplier or client, asks a movement service for its balance and filters by amount range. When
 * labels are requested it also groups records into pages. It then passes the records to
 * ParametrizarRpt to bind an .rpx template and to GenerarPdf to write the file. Other services
 * come by name from the Spring context on each call, and folder paths come from the pathSettings
 * configuration section.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using System.Drawing.Printing;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Configuration;
using VelleLio.Base.Handlers;
using System.IO;
using System.Linq;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Hands the DAO to the ServiciosBarraBotones base and also keeps it in _DAO for the CRUD
    /// methods at the end of the class.
    /// </summary>
    public class ServiciosCircularAuditoriaSaldo : ServiciosBarraBotones<CircularAuditoriaSaldo, Int32>,
        IServiciosCircularAuditoriaSaldo
    {
        private ICircularAuditoriaSaldoDAO _DAO;
        /// <summary>
        /// Session values read by ObtenerLogoSucursal. Each one goes through ToString and
        /// int.Parse, so a non-numeric value throws FormatException.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosCircularAuditoriaSaldo(ICircularAuditoriaSaldoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        /// <summary>
        /// Returns the full path of the logo of the first CircularAuditoria series for the
        /// session's company and branch, or an empty string when that file is not in the series
        /// folder. The path uses the SessionManager values, not the two arguments.
        /// </summary>
        public string ObtenerLogoSucursal(int idEmpresa, int idSucursal)
        {
            var ctx = ContextRegistry.GetContext();
            var gSE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            var gSSFCC = (IServiciosSerieFolioComprobanteCompra)ctx.GetObject("ServiciosSerieFolioComprobanteCompra");

            PathSettings ps = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            // Only the first series returned is used, both for its logo file name and for its Id
            // in the folder path.
            var series = gSSFCC.ObtenerSeriesporEmpresaSuccursalComprobante(
            int.Parse(sm.idEmpresa.ToString()),
            int.Parse(sm.idSucursal.ToString()), (int)IdComprobantesSerieFC.CircularAuditoria);
            string logo = "";
            // The folder is SystemUrl + RutaRaiz +
            // idBaseDatos\idEmpresa\idSucursal\Compras\serieId\ + RutaLogotipos. For example, base
            // 2, company 1, branch 3 and series 7 give ...RutaRaiz2\1\3\Compras\7\ followed by
            // RutaLogotipos.
            if (gSE.ExisteLogotipoEnRutaSistema(
                    series[0].NombreLogotipo,
                    ps.SystemUrl + ps.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + int.Parse(sm.idEmpresa.ToString()) +
                    "\\" + int.Parse(sm.idSucursal.ToString()) + "\\Compras\\" +
                    series[0].Id + "\\" + ps.RutaLogotipos))
            {
                // The same folder string is rebuilt here with the logo file name appended, so it
                // is the path that was just checked.
                logo = ps.SystemUrl + ps.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + int.Parse(sm.idEmpresa.ToString()) +
                    "\\" + int.Parse(sm.idSucursal.ToString()) + "\\Compras\\" +
                    series[0].Id + "\\" + ps.RutaLogotipos + series[0].NombreLogotipo;
            }
            return logo;
        }
        /// <summary>
        /// Turns a jagged array of rows into SeriesPagare objects. Each row must be an Array with
        /// six cells in this order: clave, importe, vencimiento, status text, status date and
        /// comments. Importe and the two dates go through Convert, so values that cannot be
        /// converted throw.
        /// </summary>
        public List<SeriesPagare> GetListDetail(Array listArray)
        {
            var ctx = ContextRegistry.GetContext();

            List<SeriesPagare> list = new List<SeriesPagare>();
            for (int i = 0; i < listArray.Length; i++)
            {
                SeriesPagare sP = new SeriesPagare();
                Array fila = (Array)listArray.GetValue(i);

                sP.Clave = fila.GetValue(0).ToString();
                sP.Importe = Convert.ToDecimal(fila.GetValue(1));
                sP.Vencimiento = Convert.ToDateTime(fila.GetValue(2));
                // Only the texts Cancelado, Nada and Pagado set Estatus. Any other text leaves
                // Estatus as the new object has it.
                switch (fila.GetValue(3).ToString())
                {
                    case "Cancelado":
                        sP.Estatus = enumTipoEstatusPagare.Cancelado;
                        break;
                    case "Nada":
                        sP.Estatus = enumTipoEstatusPagare.Nada;
                        break;
                    case "Pagado":
                        sP.Estatus = enumTipoEstatusPagare.Pagado;
                        break;
                }
                sP.FechaEstatus = Convert.ToDateTime(fila.GetValue(4));
                sP.Comentarios = fila.GetValue(5).ToString();
                list.Add(sP);
            }
            return list;
        }
        /// <summary>
        /// Lists report template names for the print dialog. Etiquetas picks the label folders over
        /// the circular folders, and a Gasto tipo picks the CXP folder while any other tipo picks
        /// CXC.
        /// </summary>
        public IList<string> ObtenerFormatoImpresion(int tipo, bool Etiquetas, bool esCsv)
        {
            PathSettings ps = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string Directorio = "";
            if (Etiquetas)
            {
                if (tipo == (int)IdTipoMovimiento.Gasto)
                {
                    Directorio = ps.SystemUrl + ps.RutaEtiquetaCXP;
                }
                else
                {
                    Directorio = ps.SystemUrl + ps.RutaEtiquetaCXC;
                }
            }
            else
            {
                if (tipo == (int)IdTipoMovimiento.Gasto)
                {
                    Directorio = ps.SystemUrl + ps.RutaCircularSaldoCXP;
                }
                else
                {
                    Directorio = ps.SystemUrl + ps.RutaCircularSaldoCXC;
                }
            }
            DirectoryInfo directorio;
            directorio = new DirectoryInfo(Directorio);

            IList<string> lista = new List<string>();
            foreach (FileInfo archivo in directorio.GetFiles())
            {
                // Keeps files whose name contains ".rpx" and drops the last four characters, so
                // "Formato.rpx" is listed as "Formato".
                if (archivo.Name.IndexOf(".rpx") != -1)
                {
                    lista.Add(archivo.Name.Substring(0, (archivo.Name.Length - 4)));
                }
            }
            return lista;
        }

        /// <summary>
        /// Same listing approach as ObtenerFormatoImpresion, but for the fixed RutaCsv folder and
        /// ".csv" files.
        /// </summary>
        public IList<string> ObtenerCsvSL()
        {
            PathSettings ps = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string Directorio = "";
            Directorio = ps.SystemUrl + ps.RutaCsv;
            DirectoryInfo directorio;
            directorio = new DirectoryInfo(Directorio);

            IList<string> lista = new List<string>();
            foreach (FileInfo archivo in directorio.GetFiles())
            {
                if (archivo.Name.IndexOf(".csv") != -1)
                {
                    lista.Add(archivo.Name.Substring(0, (archivo.Name.Length - 4)));
                }
            }
            return lista;
        }
        /// <summary>
        /// Genera el pdf del Circular Auditoria de Saldo y devuelve su ruta relativa
        /// </summary>

        public string ImprimirCircularAuditoriaSaldoSL(IList<object> oEntity, SucursalDTO sucDTO, Empresa empresa, string rutaLogo,
            decimal importeInicial, decimal importeFin, string fechaCorte, string nombreFormato, int tipo,
            bool ignorarEmpSuc, bool etiquetas = false, int columnas = 0, List<int> ListaClienProv = null, bool manejarCSV = false,
            IList<ClienteDTO> clientesDTO = null, string leyenda = "", bool conSaldo = false, int ordenado = (int)eOrdenado.Clave, string Cuentas = "")
        {
            var ctx = ContextRegistry.GetContext();
            var gSSP = (IServiciosPagare)ctx.GetObject("ServiciosPagare");
            string result = string.Empty;

            string strRutaDocumentosEmitidos = string.Empty;
            PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            try
            {
                //Obtenemos el archivo rpx y generamos el pdf
                GenerarCircularAuditoriaSaldo(oEntity, sucDTO, empresa, rutaLogo, importeInicial, importeFin, fechaCorte, nombreFormato,
                    tipo, ignorarEmpSuc, etiquetas, columnas, ListaClienProv, manejarCSV, clientesDTO, leyenda, conSaldo, ordenado,Cuentas);

                // Relative form of the file that GenerarCircularAuditoriaSaldo writes under
                // SystemUrl. Every call uses the same name, so each run replaces the previous PDF.
                result = "CFD/Temp/Auditoria de saldos.pdf";

                return result;
            }
            catch (VelleLio.Base.Excepciones.VelleLioException err)
            {
                // Rethrows as a new VelleLioException that keeps only the message.
                throw new VelleLio.Base.Excepciones.VelleLioException(err.Message);

            }
        }

        /// <summary>
        /// Maps a month number from 1 to 12 to its Spanish name for the date texts. Any other
        /// number gives an empty string.
        /// </summary>
        private string nombreMes(int mes)
        {
            switch (mes)
            {
                case 1:
                    return "Enero";
                case 2:
                    return "Febrero";
                case 3:
                    return "Marzo";
                case 4:
                    return "Abril";
                case 5:
                    return "Mayo";
                case 6:
                    return "Junio";
                case 7:
                    return "Julio";
                case 8:
                    return "Agosto";
                case 9:
                    return "Septiembre";
                case 10:
                    return "Octubre";
                case 11:
                    return "Noviembre";
                case 12:
                    return "Diciembre";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds one CircularAuditoriaSaldo per selected supplier or client and filters them by
        /// balance and amount range. It collects them either as a flat list or as label groups,
        /// binds them to the template and writes the PDF. The tipo argument decides supplier
        /// (Gasto) or client for every branch in the method.
        /// </summary>
        private void GenerarCircularAuditoriaSaldo(
            IList<object> entity, SucursalDTO sucDTO, Empresa empresa, string rutaLogo,
            decimal importeInicial, decimal importeFin, string fechaCorte, string nombreFormato, int tipo,
            bool ignorarEmpSuc, bool etiquetas = false, int columnas = 0, IList<int> ListaClienProv = null,
            bool manejarCSV = false, IList<ClienteDTO> clientesDTO = null, string leyenda = "", bool conSaldo = false, int ordenado = (int)eOrdenado.Clave, string cuentas = "")
        {
            var ctx = ContextRegistry.GetContext();
            var gSuc = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            var gC = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            var gP = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            var gMCXP = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
            var gMCXC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");

            // These lists are filled from ListaClienProv by Id and are indexed by position in the
            // main loop, so their order is the order of the output.
            IList<ProveedorDTO> proveedorDTOList = new List<ProveedorDTO>();
            IList<ClienteDTO> clienteDTOList = new List<ClienteDTO>();
            try
            {
                PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                string strRutaDocumentosEmitidos = string.Empty;
                IList<CircularAuditoriaSaldo> listaEnviar = new List<CircularAuditoriaSaldo>();
                // listaEnviare collects records for labels, grouped via etiqueta into
                // listaEtiquetas. listaEnviar collects records for the plain report.
                IList<CircularAuditoriaSaldo> listaEnviare = new List<CircularAuditoriaSaldo>();
                CircularAuditoriaSaldoEtiquetas etiqueta = new CircularAuditoriaSaldoEtiquetas();
                IList<CircularAuditoriaSaldoEtiquetas> listaEtiquetas = new List<CircularAuditoriaSaldoEtiquetas>();

                // Counts records added to the current label group. It only increases when
                // etiquetas is true.
                int contador = 0;
                if (ListaClienProv != null)
                {
                    for (int y = 0; y < ListaClienProv.Count(); y++)
                    {
                        if (tipo == (int)IdTipoMovimiento.Gasto)
                        {
                            proveedorDTOList.Add(gP.FindByIdDTO(ListaClienProv[y]));
                        }
                        else
                        {
                            clienteDTOList.Add(gC.FindByIdDTO(ListaClienProv[y]));
                        }
                    }
                }

                // Sorting by Clave when ordenado is eOrdenado.Clave, and by Nombre for any other
                // value, happens before the loop, so the report follows that order.
                if (ordenado == (int)eOrdenado.Clave)
                {
                    if (tipo == (int)IdTipoMovimiento.Gasto)
                    {
                        proveedorDTOList = proveedorDTOList.OrderBy(p => p.Clave).ToList();
                    }
                    else
                    {
                        clienteDTOList = clienteDTOList.OrderBy(p => p.Clave).ToList();
                    }
                }
                else
                {
                    if (tipo == (int)IdTipoMovimiento.Gasto)
                    {
                        proveedorDTOList = proveedorDTOList.OrderBy(p => p.Nombre).ToList();
                    }
                    else
                    {
                        clienteDTOList = clienteDTOList.OrderBy(p => p.Nombre).ToList();
                    }
                }
                if ((ListaClienProv != null) || (clientesDTO != null))
                {
                    // Loop length: for Gasto it is ListaClienProv.Count. For clients it is
                    // clientesDTO.Count when manejarCSV is set, otherwise ListaClienProv.Count.
                    for (int i = 0; i < (tipo == (int)IdTipoMovimiento.Gasto ? ListaClienProv.Count : (manejarCSV ? clientesDTO.Count : ListaClienProv.Count)); i++)
                    {
                        var circ = new CircularAuditoriaSaldo();
                        if (!manejarCSV)
                        {
                            if (tipo == (int)IdTipoMovimiento.Gasto)
                            {
                                circ.Proveedor = proveedorDTOList[i];
                                circ.Saldo = gMCXP.ObtenerSaldoProveedor(circ.Proveedor.Id, fechaCorte, tipo, empresa.Id, sucDTO.Id, ignorarEmpSuc, cuentas);
                            }
                            else
                            {
                                circ.Cliente = clienteDTOList[i];
                                // For clients the balance also comes from
                                // gMCXP.ObtenerSaldoProveedor, here passed the client Id together
                                // with tipo, the cut-off, company, branch and accounts.
                                circ.Saldo = gMCXP.ObtenerSaldoProveedor(tipo == (int)IdTipoMovimiento.Gasto ? circ.Proveedor.Id : circ.Cliente.Id,
                                fechaCorte, tipo, empresa.Id, sucDTO.Id, ignorarEmpSuc, cuentas);
                            }
                        }
                        else
                        {
                            // In CSV mode the client comes straight from clientesDTO and no
                            // balance is looked up, so Saldo keeps whatever a new record holds.
                            circ.Cliente = clientesDTO[i];
                        }
                        circ.Leyenda = leyenda;
                        circ.Fecha = DateTime.Now;
                        if (circ.Empresa == null)
                        {
                            circ.Empresa = new Empresa();
                        }
                        circ.Empresa = empresa;
                        circ.Sucursal = sucDTO;
                        circ.ImporteInicial = importeInicial;
                        circ.ImporteFin = importeFin;
                        circ.NombreLogotipo = rutaLogo;
                        circ.IgnorarEmpSuc = ignorarEmpSuc;

                        // A record can only be added when its balance is non-zero, or CSV mode is
                        // on, or conSaldo is false. With conSaldo true, zero-balance records are
                        // skipped.
                        if ((circ.Saldo != 0) || (manejarCSV) || (!conSaldo))
                        {
                            // Amount filter, where zero means no limit. Both zero adds everything.
                            // Both set keeps balances within the inclusive range. Only
                            // importeInicial keeps balance >= start, and only importeFin keeps
                            // balance <= end. For example, start 100 and end 0 keep a balance of
                            // 150 and drop 50.
                            if (importeInicial == 0 && importeFin == 0)
                            {
                                if (etiquetas == true)
                                {
                                    listaEnviare.Add(circ);
                                    contador++;
                                }
                                else
                                {
                                    listaEnviar.Add(circ);
                                }

                            }
                            else if (importeInicial != 0 && importeFin != 0)
                            {
                                if (circ.Saldo >= importeInicial)
                                {
                                    if (circ.Saldo <= importeFin)
                                    {
                                        if (etiquetas == true)
                                        {
                                            listaEnviare.Add(circ);
                                            contador++;
                                        }
                                        else
                                        {
                                            listaEnviar.Add(circ);
                                        }
                                    }
                                }
                            }
                            else if (importeInicial != 0 && importeFin == 0)
                            {
                                if (circ.Saldo >= importeInicial)
                                {
                                    if (etiquetas == true)
                                    {
                                        listaEnviare.Add(circ);
                                        contador++;
                                    }
                                    else
                                    {
                                        listaEnviar.Add(circ);
                                    }
                                }
                            }
                            else if (importeInicial == 0 && importeFin != 0)
                            {
                                if (circ.Saldo <= importeFin)
                                {
                                    if (etiquetas == true)
                                    {
                                        listaEnviare.Add(circ);
                                        contador++;
                                    }
                                    else
                                    {
                                        listaEnviar.Add(circ);
                                    }
                                }
                            }
                        }

                        // Built even for records that were filtered out. It reads municipio and
                        // state name from the company address, then "A", the current day, month
                        // name and year, all in upper case.
                        circ.CadenaFecha = circ.Empresa.Direccion.Municipio + ", " + circ.Empresa.Direccion.EstadoNombre
                            + ", A " + circ.Fecha.Day + " de " + nombreMes(circ.Fecha.Month) + " del " + circ.Fecha.Year;
                        circ.CadenaFecha = circ.CadenaFecha.ToUpper();
                        // fechaCorte must have the day in characters 0-1, the month number in 3-4
                        // and the year in 6-9. For example, a month of "03" becomes "Marzo"
                        // between the day and the year. Shorter text throws on Substring, and a
                        // non-numeric month throws on int.Parse.
                        circ.CadenaFechaCorte = fechaCorte.Substring(0, 2) + " de " + nombreMes(int.Parse(fechaCorte.Substring(3, 2))) + " del " + fechaCorte.Substring(6, 4);

                        // When the group reaches columnas records it is closed into listaEtiquetas
                        // with Id 100, and a fresh group starts. With columnas 3, every third
                        // label closes a group. When columnas is 0 and etiquetas is false this
                        // runs on every iteration and adds empty groups, which the plain report
                        // does not use.
                        if (contador == columnas)
                        {
                            etiqueta.Etiquetas = listaEnviare;
                            etiqueta.Id = 100;
                            listaEtiquetas.Add(etiqueta);
                            listaEnviare = new List<CircularAuditoriaSaldo>();
                            etiqueta = new CircularAuditoriaSaldoEtiquetas();
                            contador = 0;
                        }
                        else
                        {
                            // On the last iteration the partial group is closed as well. For
                            // Gasto, "last" is measured against entity.Count when entity is not
                            // empty, otherwise against ListaClienProv.Count. For clients it uses
                            // the same count as the loop.
                            if (i + 1 == (tipo == (int)IdTipoMovimiento.Gasto ?
                                (entity.Count == 0 ? ListaClienProv.Count : entity.Count)
                                : manejarCSV ? clientesDTO.Count : ListaClienProv.Count))
                            {
                                etiqueta.Etiquetas = listaEnviare;
                                etiqueta.Id = 100;
                                listaEtiquetas.Add(etiqueta);
                                listaEnviare = new List<CircularAuditoriaSaldo>();
                                etiqueta = new CircularAuditoriaSaldoEtiquetas();
                                contador = 0;
                            }
                        }
                    }
                }

                //Inicio MUESTRA REPORTE
                DataDynamics.ActiveReports.ActiveReport rpt = null;
                string rutaFormatoImpresion;
                // The template file is nombreFormato inside the CXP or CXC circular folder, or
                // inside the matching label folder when etiquetas is set. These are the same
                // folders that ObtenerFormatoImpresion lists.
                rutaFormatoImpresion = settings.SystemUrl + (tipo == (int)IdTipoMovimiento.Gasto ? settings.RutaCircularSaldoCXP : settings.RutaCircularSaldoCXC) + nombreFormato;
                if (etiquetas == true)
                {
                    rutaFormatoImpresion = settings.SystemUrl + (tipo == (int)IdTipoMovimiento.Gasto ? settings.RutaEtiquetaCXP : settings.RutaEtiquetaCXC) + nombreFormato;
                }

                IList<Pagare> listaPagare = new List<Pagare>();
                // rutaLogo is passed as the strNombreRpx argument and ends up as the "direccion"
                // report parameter.
                rpt = ParametrizarRpt(false, rutaFormatoImpresion, listaEtiquetas, settings.SystemUrl,
                    rutaLogo, listaEnviar, etiquetas);
                // Margins of 0.01 and a width of 8.188 are set after binding, on a Letter paper
                // kind with the default size turned off.
                rpt.PageSettings.Margins = new DataDynamics.ActiveReports.Document.Margins((float)0.01, (float)0.01, (float)0.01, (float)0.01);
                rpt.PageSettings.DefaultPaperSize = false;
                rpt.PageSettings.PaperWidth = (float)8.188;
                rpt.PageSettings.PaperKind = PaperKind.Letter;
                // Writes under SystemUrl at the fixed path that ImprimirCircularAuditoriaSaldoSL
                // returns in relative form.
                GenerarPdf(rpt, settings.SystemUrl + "CFD\\Temp\\Auditoria de saldos.pdf");
            }
            catch (DataDynamics.ActiveReports.ReportException)
            {
                // A template that the report engine cannot run is reported as a design or
                // selection problem with the Circular Auditoria de Saldo format.
                throw new VelleLio.Base.Excepciones.VelleLioException("Hubo un error al generar el Circular Auditoria de Saldo. Probablemente el formato del reporte en el catalogo de  Circular Auditoria de Saldo este mal diseñado o se esta usando uno incorrecto. No se guardo el Circular Auditoria de Saldo.");
            }
            catch (VelleLio.Base.Excepciones.VelleLioException err)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(err.Message);
            }

        }


        /// <summary>
        /// Loads the .rpx at strRutaFormatoImpresion and binds it with one parameter. The data
        /// source is the label groups when etiquetas is true, otherwise the flat record list.
        /// </summary>
        private DataDynamics.ActiveReports.ActiveReport ParametrizarRpt(bool mostrarControles, string strRutaFormatoImpresion,
            IList<CircularAuditoriaSaldoEtiquetas> documentos, string rutaSistema, string strNombreRpx, IList<CircularAuditoriaSaldo> documento, bool etiquetas)
        {
            try
            {
                IList<DataDynamics.ActiveReports.Parameter> listaParametrosRpt = new List<DataDynamics.ActiveReports.Parameter>();
                DataDynamics.ActiveReports.Parameter nombreRutaLogotipo = new DataDynamics.ActiveReports.Parameter();
                // The "direccion" parameter carries the logo path given to this method.
                nombreRutaLogotipo.Key = "direccion";
                nombreRutaLogotipo.Value = strNombreRpx;

                listaParametrosRpt.Add(nombreRutaLogotipo);

                DataDynamics.ActiveReports.ActiveReport rpt;
                if (etiquetas != true)
                {
                    rpt =
                         VelleLio.Base.Utils.Tools.ParametrizarRpt(strRutaFormatoImpresion, documento, mostrarControles,
                                                    listaParametrosRpt);
                }
                else
                {
                    rpt =
                    VelleLio.Base.Utils.Tools.ParametrizarRpt(strRutaFormatoImpresion, documentos, mostrarControles,
                                               listaParametrosRpt);
                }
                return rpt;
            }
            catch (System.IO.FileNotFoundException)
            {
                // A missing template file is turned into a VelleLioException that points the user
                // to choose a print format for the series.
                throw new VelleLio.Base.Excepciones.VelleLioException("No se encontró la plantilla del reporte rpx, favor de ir al menú Ventas - Series y Folios y seleccionar un formato de impresión para esta Serie.");
            }
        }

        /// <summary>
        /// Exports the report's rendered document to the given path, then disposes both the
        /// exporter and the report, so rpt must not be used after this call.
        /// </summary>
        private void GenerarPdf(DataDynamics.ActiveReports.ActiveReport rpt, string strRutaDocumentosEmitidos)
        {
            DataDynamics.ActiveReports.Export.Pdf.PdfExport pdf = new DataDynamics.ActiveReports.Export.Pdf.PdfExport();
            pdf.Export(rpt.Document, strRutaDocumentosEmitidos);
            pdf.Dispose();

            rpt.Dispose();
        }


        #region Metodos CRUD

        /// <summary>
        /// An Id other than 0 means the record exists and is updated, and 0 means it is inserted.
        /// The method returns the same entity instance it received, not the DAO's return value.
        /// </summary>
        public CircularAuditoriaSaldo Save(CircularAuditoriaSaldo entity)
        {
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else {
                _DAO.Save(entity);
            }
            return entity;
        }

        /// <summary>
        /// Same insert-or-update rule as Save.
        /// </summary>
        public CircularAuditoriaSaldo SaveSL(CircularAuditoriaSaldo entity)
        {
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else {
                _DAO.Save(entity);
            }
            return entity;
        }

        public CircularAuditoriaSaldo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CircularAuditoriaSaldo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Unlike Save, this returns whatever the DAO's Update returns.
        /// </summary>
        public CircularAuditoriaSaldo Update(CircularAuditoriaSaldo entity)
        {
            return _DAO.Update(entity);
        }

        public CircularAuditoriaSaldo UpdateSL(CircularAuditoriaSaldo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(CircularAuditoriaSaldo entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
