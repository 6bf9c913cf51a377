/*
 * Builds, stores and prints promissory notes (Pagare) for accounts receivable. ObtenerPagare and
 * ObtenerPagares start from the stored Pagare with the given id, or a new one, and overwrite its
 * fields with the caller's values. They look up the currency and beneficiary through services
 * taken from the Spring context and write the amount out in words; the first takes loosely typed
 * arrays from the client, the second typed lists. Save and the other CRUD members go to the
 * injected IPagareDAO, and ObtenerUltimoFolio proposes the next folio for each beneficiary.
 * Printing runs ImprimirPagare, then GenerarPagare, ParametrizarRpt and GenerarPdf, loading an
 * ActiveReports template named by the beneficiary's print format and writing a PDF under the
 * CFD/Temp folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Handlers;
using System.Configuration;
using System.Web;
using DataDynamics.ActiveReports;
using VelleLio.Base.Utils;
using System.IO;
using System.Data;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using DataDynamics.ActiveReports.Export.Pdf;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service layer for Pagare on top of the generic ServiciosBarraBotones base; most members
    /// fetch the services they work with from the Spring application context at call time instead
    /// of receiving them through the constructor.
    /// </summary>
    public class ServiciosPagare : ServiciosBarraBotones<Pagare, int>, IServiciosPagare
    {
        /// <summary>
        /// Typed DAO kept next to the base class's copy so Pagare-specific queries such as
        /// ObtenerListaPagare, FindObjectByQuery and ObtenerRelacionPagare can be called.
        /// </summary>
        IPagareDAO _DAO;

        /// <summary>
        /// Session manager whose cadenaConexion supplies the connection string that
        /// ObtenerRelacionPagare hands to the database service.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        public ServiciosPagare(IPagareDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// Obtener Un Pagare (Cuentas x Cobrar)
        /// </summary>
        public Pagare ObtenerPagare(int id, int idBeneficiario, int folio, string fecha, int totalPagares, decimal importe, int dias,
            string interesMoratorio, int moneda, System.Array seriesPagareDetalle, System.Array deudores, System.Array avales, bool incluirObservaciones
            , string observaciones)
        {

            // Each service is resolved by its Spring object name; a name that the context does not
            // define makes GetObject throw before any field of the note is touched.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBeneficiario servBeneficiario = (IServiciosBeneficiario)ctx.GetObject("ServiciosBeneficiario");

            //Avales y deudores
            IServiciosAval servAval = (IServiciosAval)ctx.GetObject("ServiciosAval");
            IServiciosDeudor servDeudor = (IServiciosDeudor)ctx.GetObject("ServiciosDeudor");
            IServiciosSeriesPagare servSerie = (IServiciosSeriesPagare)ctx.GetObject("ServiciosSeriesPagare");
            IServiciosMoneda servMoneda = (IServiciosMoneda)ctx.GetObject("ServiciosMoneda");

            //convertidor de dinero a letras
            ConvertirImporteALetras convertidor = new ConvertirImporteALetras();

            //parametros del convertidor a la terminacion en pesos
            convertidor.ApocoparUnoParteEntera = true;
            convertidor.MascaraSalidaDecimal = "00/100 M.N.";
            convertidor.SeparadorDecimalSalida = "PESOS";

            //el objeto de Pagare que se va guardar
            Pagare objetoPagare = _DAO.FindById(id);
            // When no stored note has this id, for example id 0 for a new note, a blank Pagare is
            // built, so the same method serves both editing and creating.
            if (objetoPagare == null)
            {
                objetoPagare = new Pagare();
            }

            //propiedades simples de Pagare
            objetoPagare.Id = id;
            objetoPagare.Folio = folio;
            // An empty date string keeps whatever Fecha the entity already holds, the stored date
            // of a loaded note or the default of a new one, instead of trying to parse the empty
            // text.
            if (fecha != "")
            {
                // Convert.ToDateTime parses with the current culture, so the client must send the
                // date in that culture's format; malformed text throws a FormatException.
                objetoPagare.Fecha = Convert.ToDateTime(fecha);
            }
            else
            {
                fecha = null;
            }
            objetoPagare.TotalPagares = totalPagares;
            objetoPagare.Importe = importe;

            //se busca en objecto moneda
            objetoPagare.Moneda = servMoneda.FindById(moneda);

            //parametros del convertidor
            convertidor.MascaraSalidaDecimal = "00" + objetoPagare.Moneda.LeyendaCentavos;
            // The cents mask and the currency word come from the Moneda just looked up, so the
            // moneda id must name an existing currency; a null result fails here on the property
            // access.
            convertidor.SeparadorDecimalSalida = objetoPagare.Moneda.NombrePlural;

            // Currency id 1 is written out with the Spanish converter and every other id with the
            // English one; for moneda 1 and importe 1500.50, Espanol is used with the mask "00"
            // followed by that currency's LeyendaCentavos.
            if (moneda == 1)
            {
                objetoPagare.ImporteLetra = convertidor.Espanol(importe);
            }
            else
            {
                objetoPagare.ImporteLetra = convertidor.Ingles(importe);
            }
            objetoPagare.Dias = dias;
            objetoPagare.InteresMoratorio = interesMoratorio;

            //propiedades de las observaciones
            objetoPagare.IncluirObsevaciones = incluirObservaciones;
            objetoPagare.Observaciones = observaciones;

            //se busca en el objecto Beneficiario
            if (objetoPagare.Beneficiario == null)
            {
                objetoPagare.Beneficiario = new Beneficiario(enumTipoPersonaPagare.Beneficiario);
            }
            // The beneficiary is always replaced by the one found for idBeneficiario, whatever the
            // entity held before.
            objetoPagare.Beneficiario = servBeneficiario.FindById(idBeneficiario);

            //se crea la entidad SeriesPagare
            if (objetoPagare.SeriesPagare == null)
            {
                objetoPagare.SeriesPagare = new List<SeriesPagare>();
            }
            // The series service fills the entity's own SeriesPagare list from the raw client
            // array and uses the currency id; the list is created just above when the entity had
            // none.
            servSerie.ObtenerSeriePagarePorArray(seriesPagareDetalle, objetoPagare.SeriesPagare, objetoPagare.Moneda.Id);


            //se crea la entidad Deudor
            if (objetoPagare.Deudores == null)
            {
                objetoPagare.Deudores = new List<Deudor>();
            }
            // Deudores are filled the same way into the entity's own list, which is created first
            // if missing.
            servDeudor.ObtenerDeudoresAvalesPorArray(deudores, objetoPagare.Deudores);


            //se crea la entidad Aval
            if (objetoPagare.Avales == null)
            {
                objetoPagare.Avales = new List<Aval>();
            }

            // A one-element array holding "0" means the note has no avales, so the list is reset
            // to empty; avales must be a string array with at least one element, or the cast or
            // the index throws.
            if (((string[])avales)[0] == "0" && avales.Length == 1)
            {
                objetoPagare.Avales = new List<Aval>();
            }
            else
            {
                servAval.ObtenerDeudoresAvalesPorArray(avales, objetoPagare.Avales);
            }

            // Nothing is persisted here; storing the built note takes a separate Save call.
            return objetoPagare;
        }


        public IList<object> ObtenerListaPagare(Pagare p)
        {
            return _DAO.ObtenerListaPagare(p);
        }


        /// <summary>
        /// Obtiene un Pagare a partir de listas de series, deudores y avales. Usado para cualquier caso
        /// </summary>
        public Pagare ObtenerPagares(int id, int idBeneficiario, int folio, DateTime fecha, int totalPagares, decimal importe, int dias,
            string interesMoratorio, int moneda, IList<SeriesPagare> seriesPagareDetalle, IList<Deudor> deudores, IList<Aval> avales, bool incluirObservaciones
            , string observaciones)
        {
            // Same lookups, currency conversion and field assignments as ObtenerPagare, except
            // that the DateTime is always applied and the details arrive as typed lists instead of
            // client arrays.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBeneficiario servBeneficiario = (IServiciosBeneficiario)ctx.GetObject("ServiciosBeneficiario");

            //Avales y deudores
            IServiciosAval servAval = (IServiciosAval)ctx.GetObject("ServiciosAval");
            IServiciosDeudor servDeudor = (IServiciosDeudor)ctx.GetObject("ServiciosDeudor");
            IServiciosSeriesPagare servSerie = (IServiciosSeriesPagare)ctx.GetObject("ServiciosSeriesPagare");
            IServiciosMoneda servMoneda = (IServiciosMoneda)ctx.GetObject("ServiciosMoneda");


            //convertidor de dinero a letras
            ConvertirImporteALetras convertidor = new ConvertirImporteALetras();

            //parametros del convertidor a la terminacion en pesos
            convertidor.ApocoparUnoParteEntera = true;
            convertidor.MascaraSalidaDecimal = "00/100 M.N.";
            convertidor.SeparadorDecimalSalida = "PESOS";

            //el objeto de Pagare que se va guardar
            Pagare objetoPagare = _DAO.FindById(id);
            if (objetoPagare == null)
            {
                objetoPagare = new Pagare();
            }

            //propiedades simples de Pagare
            objetoPagare.Id = id;
            objetoPagare.Folio = folio;
            objetoPagare.Fecha = fecha;
            objetoPagare.TotalPagares = totalPagares;
            objetoPagare.Importe = importe;

            //se busca en objecto moneda
            objetoPagare.Moneda = servMoneda.FindById(moneda);

            //parametros del convertidor
            convertidor.MascaraSalidaDecimal = "00" + objetoPagare.Moneda.LeyendaCentavos;
            convertidor.SeparadorDecimalSalida = objetoPagare.Moneda.NombrePlural;

            if (moneda == 1)
            {
                objetoPagare.ImporteLetra = convertidor.Espanol(importe);
            }
            else
            {
                objetoPagare.ImporteLetra = convertidor.Ingles(importe);
            }
            objetoPagare.Dias = dias;
            objetoPagare.InteresMoratorio = interesMoratorio;

            //propiedades de las observaciones
            objetoPagare.IncluirObsevaciones = incluirObservaciones;
            objetoPagare.Observaciones = observaciones;

            //se busca en el objecto Beneficiario
            if (objetoPagare.Beneficiario == null)
            {
                objetoPagare.Beneficiario = new Beneficiario(enumTipoPersonaPagare.Beneficiario);
            }
            objetoPagare.Beneficiario = servBeneficiario.FindById(idBeneficiario);

            objetoPagare.SeriesPagare = new List<SeriesPagare>();
            IList<SeriesPagare> sp = new List<SeriesPagare>();

            //se crea la entidad SeriesPagare
            for (int i = 0; i < seriesPagareDetalle.Count; i++)
            {
                // Each incoming series is copied into a fresh SeriesPagare that carries only the
                // fields assigned below, so an incoming Id is not kept; its ImporteLetra is
                // recomputed from its own Importe with the converter set for the note's currency.
                SeriesPagare objetoSeriesPagare = new SeriesPagare();
                objetoSeriesPagare.Clave = seriesPagareDetalle[i].Clave;
                objetoSeriesPagare.Comentarios = seriesPagareDetalle[i].Comentarios;
                objetoSeriesPagare.Estatus = seriesPagareDetalle[i].Estatus;
                objetoSeriesPagare.FechaEstatus = seriesPagareDetalle[i].FechaEstatus;
                objetoSeriesPagare.Actualizado = seriesPagareDetalle[i].Actualizado;
                objetoSeriesPagare.FechaVencimientoParaReporte = seriesPagareDetalle[i].FechaVencimientoParaReporte;
                objetoSeriesPagare.Importe = seriesPagareDetalle[i].Importe;
                if (moneda == 1)
                {
                    objetoSeriesPagare.ImporteLetra = convertidor.Espanol(seriesPagareDetalle[i].Importe);
                }
                else
                {
                    objetoSeriesPagare.ImporteLetra = convertidor.Ingles(seriesPagareDetalle[i].Importe);
                }
                objetoSeriesPagare.Orden = seriesPagareDetalle[i].Orden;
                objetoSeriesPagare.Vencimiento = seriesPagareDetalle[i].Vencimiento;
                sp.Add(objetoSeriesPagare);
            }

            //se le asigna a SeriesPagare a la entidad pagare
            objetoPagare.SeriesPagare = sp;

            //se le asignan los deudores a la entidad pagare
            objetoPagare.Deudores = deudores;


            //se le asignan los avales a la entidad pagare
            objetoPagare.Avales = avales;

            // Deudores and avales are the caller's own list instances, not copies, so later
            // changes to those lists show up in the returned entity.
            return objetoPagare;
        }

        /// <summary>
        /// Finds a note by the pair of folio and beneficiary id rather than by its Id.
        /// </summary>
        public Pagare ObtenerPagarePorClaveSL(int idBeneficiario, int folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            return _DAO.FindByProperties(new string[] { "Folio", "Beneficiario.Id" }
                        , new object[] { folio, idBeneficiario });
        }

        /// <summary>
        /// Turns a grid's array of rows into SeriesPagare objects; each row must itself be an Array
        /// with clave at 0, importe at 1, vencimiento at 2, estatus text at 3, fecha estatus at 4
        /// and comentarios at 5.
        /// </summary>
        public List<SeriesPagare> GetListDetail(Array listArray)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            List<SeriesPagare> lstSP = new List<SeriesPagare>();
            for (int i = 0; i < listArray.Length; i++)
            {
                SeriesPagare sp = new SeriesPagare();
                Array row = (Array)listArray.GetValue(i);
                /*Creamos la serie del pagare para mostrarla en un grid*/
                sp.Clave = row.GetValue(0).ToString();
                // Convert.ToDecimal and Convert.ToDateTime turn a null cell into 0 or
                // DateTime.MinValue, while a null at position 0 or 5 throws on ToString.
                sp.Importe = Convert.ToDecimal(row.GetValue(1));
                sp.Vencimiento = Convert.ToDateTime(row.GetValue(2));
                // Only the texts "Cancelado", "Nada" and "Pagado" set Estatus; any other text
                // leaves the enum's default value in place.
                switch (row.GetValue(3).ToString())
                {
                    case "Cancelado":
                        sp.Estatus = enumTipoEstatusPagare.Cancelado;
                        break;
                    case "Nada":
                        sp.Estatus = enumTipoEstatusPagare.Nada;
                        break;
                    case "Pagado":
                        sp.Estatus = enumTipoEstatusPagare.Pagado;
                        break;
                }
                sp.FechaEstatus = Convert.ToDateTime(row.GetValue(4));
                sp.Comentarios = row.GetValue(5).ToString();
                lstSP.Add(sp);
            }
            return lstSP;
        }


        /// <summary>
        /// Obtener el último folio basándose en serie.
        /// </summary>
        /// <param name="serie">Id del beneficiario.</param>
        /// <returns>El siguiente folio disponible.</returns>
        public long ObtenerUltimoFolio(Int32 serie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPagare servPagare = (IServiciosPagare)ctx.GetObject("ServiciosPagare");

            // serie is matched against Beneficiario.Id, so folios are numbered separately for each
            // beneficiary.
            int countFolio = 0;
            // The count runs first so a beneficiary with no notes yields 1 without casting a null
            // maximum; folios 3 and 7 give count 2 and max 7, so the result is 8. The maximum is
            // unboxed as int, so Folio must map to a 32-bit integer.
            long count = (long)_DAO.FindObjectByQuery("select count(pag.Folio) from Pagare pag" +
                    " where pag.Beneficiario.Id = :serie"
                    , new string[] { "serie" }, new object[] { serie });

            //checar si el contador viene vacio
            if (count != 0)
            {
                //obtener los folios maximos
                countFolio = (int)_DAO.FindObjectByQuery("select max(pag.Folio) from Pagare pag" +
                     " where pag.Beneficiario.Id = :serie"
                    , new string[] { "serie" }, new object[] { serie });
            }

            return countFolio + 1;
        }

        /// <summary>
        /// Same count, maximum and plus-one computation as ObtenerUltimoFolio.
        /// </summary>
        public long ObtenerUltimoFolioSL(Int32 serie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPagare servPagare = (IServiciosPagare)ctx.GetObject("ServiciosPagare");

            int countFolio = 0;
            long count = (long)_DAO.FindObjectByQuery("select count(pag.Folio) from Pagare pag" +
                    " where pag.Beneficiario.Id = :serie"
                    , new string[] { "serie" }, new object[] { serie });

            //checar si el contador viene vacio
            if (count != 0)
            {
                //obtener los folios maximos
                countFolio = (int)_DAO.FindObjectByQuery("select max(pag.Folio) from Pagare pag" +
                     " where pag.Beneficiario.Id = :serie"
                    , new string[] { "serie" }, new object[] { serie });
            }

            return countFolio + 1;
        }

        /// <summary>
        /// The PDF is produced only when bEjecutarEsquema is true, otherwise an empty string is
        /// returned. The path "CFD/Temp/&lt;FormatoImpresion&gt;.pdf" points to the file
        /// GenerarPagare writes under SystemUrl, so format "Normal" gives "CFD/Temp/Normal.pdf".
        /// oEntity needs at least one note with a Beneficiario.
        /// </summary>
        public string ImprimirPagare(IList<Pagare> oEntity, bool bEsImpresionCliente = false, bool bEsUpdate = false, bool bEjecutarEsquema = false, bool bValidarCSD = true)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPagare sr = (IServiciosPagare)ctx.GetObject("ServiciosPagare");

            string strRutaExportar = string.Empty;

            string strNombreArchivoImpreso = string.Empty;
            PathSettings pathVar = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            try
            {
                if (bEjecutarEsquema)
                {

                    GenerarPagare(oEntity, oEntity[0].Beneficiario.FormatoImpresion, bEsImpresionCliente);
                    strRutaExportar = "CFD/Temp/" + oEntity[0].Beneficiario.FormatoImpresion + ".pdf";
                }
                return strRutaExportar;
            }
            catch (VelleLioException exception)
            {
                // A VelleLioException is rethrown as a new VelleLioException carrying only the
                // original message.
                throw new VelleLioException(exception.Message);
            }
        }

        private void GenerarPagare(IList<Pagare> entity, string strNombreRpx, bool esImpresionCliente)
        {
            try
            {
                PathSettings pathVar = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                string nombreArchivo = string.Empty;
                ActiveReport report = null;
                // The template path is SystemUrl, RutaPagare and the format name joined with no
                // separator added, so the configured folder values must already end in one.
                string strRutaPlantilla = pathVar.SystemUrl + pathVar.RutaPagare + strNombreRpx;
                IList<Pagare> documentos = new List<Pagare>();

                #region SE CREA REPORTES DE DOCUMENTOS DE PAGARE

                // All notes in the list go into one report; the first note's Logotipo is passed as
                // the name used for the image parameter.
                report = this.ParametrizarRpt(esImpresionCliente, strRutaPlantilla, entity, pathVar.SystemUrl, entity[0].Beneficiario.Logotipo);

                #endregion

                #region SE EJECTUTAN LOS REPORTES RESULTANTE Y SE LES HACE MERGE

                // The PDF goes to SystemUrl\CFD\Temp\<format>.pdf, so its name depends only on the
                // format, matching the relative path ImprimirPagare returns.
                GenerarPdf(report, pathVar.SystemUrl + "CFD\\Temp\\" + strNombreRpx + ".pdf");

                #endregion
            }

            catch (DataDynamics.ActiveReports.ReportException)
            {
                // A ReportException from loading or running the template becomes a user message
                // that blames the format chosen for the beneficiary and says the note was not
                // saved.
                throw new VelleLioException("Hubo un error al generar el Pagaré. Probablemente el formato del reporte en el catalogo de Serie/Beneficiario este mal diseñado o se esta usando uno incorrecto. No se guardo el Pagaré.");
            }
            catch (VelleLioException ex)
            {
                throw new VelleLioException(ex.Message);
            }
        }

        /// <summary>
        /// Adds a single report parameter "direccion" whose value is &lt;application
        /// base&gt;\Pagare\&lt;name&gt;.png, with name being the beneficiary's logo, and loads the
        /// template with the notes through Tools.ParametrizarRpt.
        /// </summary>
        private ActiveReport ParametrizarRpt(bool mostrarControles, string strRutaFormatoImpresion
                                               , IList<Pagare> documentos, string rutaSistema, string strNombreRpx)
        {
            try
            {
                IList<DataDynamics.ActiveReports.Parameter> lstParametros = new List<DataDynamics.ActiveReports.Parameter>();
                DataDynamics.ActiveReports.Parameter parametro = new DataDynamics.ActiveReports.Parameter();
                parametro.Key = "direccion";
                parametro.Value = (AppDomain.CurrentDomain.BaseDirectory) + "Pagare\\" + strNombreRpx + ".png";
                lstParametros.Add(parametro);
                ActiveReport result = Tools.ParametrizarRpt(strRutaFormatoImpresion, documentos, mostrarControles, lstParametros);
                return result;
            }
            catch (FileNotFoundException)
            {
                // A missing template file becomes a user message pointing to the Ventas, Series y
                // Folios menu to pick a print format.
                throw new VelleLioException("No se encontró la plantilla del reporte rpx, favor de ir al menú Ventas - Series y Folios y seleccionar un formato de impresión para esta Serie.");
            }
        }

        /// <summary>
        /// Exports the rendered document to the given path and then disposes both the exporter and
        /// the report, so the report cannot be used after this call.
        /// </summary>
        private void GenerarPdf(ActiveReport rpt, string strRutaDocumentosEmitidos)
        {
            PdfExport pdf = new PdfExport();
            pdf.Export(rpt.Document, strRutaDocumentosEmitidos);
            pdf.Dispose();
            rpt.Dispose();
        }
        public DataTable ObtenerRelacionPagare(string fInicio, string fFin, string where, string orderBy)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPagare servPagare = (IServiciosPagare)ctx.GetObject("ServiciosPagare");
            IServiciosBaseDatos baseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The table comes from the database service, built from the session's connection
            // string, the caller's where and orderBy fragments and the two date bounds; this
            // DataTable is what the method returns.
            DataTable dt = baseDatos.ObtenerPagares(sm.cadenaConexion.ToString(), @where, orderBy, fInicio, fFin);
            System.Collections.ArrayList ListaTotales = _DAO.ObtenerRelacionPagare(fInicio, fFin, @where, orderBy);
            return dt;
        }

        /// <summary>
        /// Obtiene los nombres de los archivos .rpx que estan en Reports\Especiales\CuentasPorCobrar y elimina la extension del archivo.
        /// </summary>
        public IList<string> ObtenerFormatoImpresion()
        {
            PathSettings pathVar = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            string rutaFormato = pathVar.SystemUrl + "Reports\\Especiales\\CuentasPorCobrar\\";
            DirectoryInfo infoCarpeta = new DirectoryInfo(rutaFormato);
            IList<string> formatosImpresion = new List<string>();
            foreach (FileInfo file in infoCarpeta.GetFiles())
            {
                // Only file names containing ".rpx" are listed, with their last four characters
                // cut, so "Normal.rpx" becomes "Normal"; a missing folder makes GetFiles throw
                // DirectoryNotFoundException.
                if (file.Name.IndexOf(".rpx") != -1)
                {
                    formatosImpresion.Add(file.Name.Substring(0, file.Name.Length - 4));
                }
            }

            return formatosImpresion;
        }

        /// <summary>
        /// Guardar un Pagare (Cuentas x Cobrar)
        /// </summary>
        public Pagare Save(Pagare entity)
        {
            // Id 0 marks a new note that is inserted, and any other Id is an update; the entity
            // that was passed in is returned, not a value from the DAO.
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                _DAO.Save(entity);
            }
            return entity;
        }

        public Pagare SaveSL(Pagare entity)
        {
            // Same insert-or-update choice on Id as Save.
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                _DAO.Save(entity);
            }
            return entity;
        }

        /// <summary>
        /// Encontrar un Pagare (Cuentas x Cobrar) por Id
        /// </summary>
        public Pagare FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Encontrar todos los Pagare (Cuentas x Cobrar)
        /// </summary>
        public IList<Pagare> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualizar Pagare (Cuentas x Cobrar)
        /// </summary>
        public Pagare Update(Pagare entity)
        {
            return _DAO.Update(entity);
        }

        public Pagare UpdateSL(Pagare entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Eliminar Pagare (Cuentas x Cobrar)
        /// </summary>
        public void Delete(Pagare entity)
        {
            // Deletion goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Regresa el contenido del archivo PagareVelleLio.txt
        /// </summary>
        public string ObtenerPagareVelleLio()
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            //Ruta de PagareVelleLio.txt
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Documentos", "PagareVelleLio.txt");
            string pagareVelleLio = servBase.LeerArchivo(path);

            return pagareVelleLio;
        }
    }
}
