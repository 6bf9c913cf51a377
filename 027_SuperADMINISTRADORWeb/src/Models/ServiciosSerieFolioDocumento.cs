using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.CFD;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The series and folios of the sales documents: the series a document of a company's branch takes (its own, or
    /// one shared through its branch and document-type filters), its folios and certificates in force, the next folio
    /// and the series' print settings. The purchase side is ServiciosSerieFolioComprobanteCompra, which this follows.
    /// Members that no line calls and whose rules no caller gives throw NotImplementedException (see their comment).
    /// </summary>
    public class ServiciosSerieFolioDocumento : ServiciosBarraBotones<SerieFolioDocumento, int>, IServiciosSerieFolioDocumento
    {
        private readonly ISerieFolioDocumentoDAO _DAO;
        private readonly ISucursalDAO _sucursalDAO;
        private readonly ITipoComprobanteVentaDAO _tipoComprobanteDAO;

        public ServiciosSerieFolioDocumento(ISerieFolioDocumentoDAO dao, ISucursalDAO sucursalDAO, ITipoComprobanteVentaDAO tipoComprobanteDAO)
            : base(dao)
        {
            _DAO = dao;
            _sucursalDAO = sucursalDAO;
            _tipoComprobanteDAO = tipoComprobanteDAO;
        }

        #region The series of a document

        /// <summary>
        /// The series of the company with this name for the branch and document type: the one registered for both, else
        /// one whose branch filter and/or document-type filter (keys, "1,3-5") take them in.
        /// </summary>
        public SerieFolioDocumento ObtenerSerieFolioDocumento(int iEmpresa, int iSucursal, int iDocumento, string strSerie, bool nolock = false)
        {
            if (iEmpresa == 0 || iSucursal == 0 || iDocumento == 0)
            {
                return null;
            }
            IList<SerieFolioDocumento> series = _DAO.FindAllByProperties(new[] { "Empresa.Id" }, iEmpresa)
                .Where(s => (s.Serie ?? "") == (strSerie ?? "")).ToList();
            SerieFolioDocumento serie = series.FirstOrDefault(s => s.Sucursal.Id == iSucursal && s.TipoComprobante.Id == iDocumento);
            if (serie != null)
            {
                return serie;
            }
            bool sucursalEncontrada = series.Any(s => s.Sucursal.Id == iSucursal);
            bool documentoEncontrado = series.Any(s => s.TipoComprobante.Id == iDocumento);
            string claveSucursal = Convert.ToString(_sucursalDAO.FindByExpressionsProjections(new[] { "Id" }, new object[] { iSucursal }, new[] { "Clave" }).GetValue(0));
            string claveDocumento = Convert.ToString(_tipoComprobanteDAO.FindByExpressionsProjections(new[] { "Id" }, new object[] { iDocumento }, new[] { "Clave" }).GetValue(0));
            if (!sucursalEncontrada && !documentoEncontrado)
            {
                return series.FirstOrDefault(s => Desglosar(s.FiltroSucursales).Contains(claveSucursal) && Desglosar(s.FiltroTipoDoctos).Contains(claveDocumento));
            }
            if (!sucursalEncontrada)
            {
                return series.FirstOrDefault(s => s.TipoComprobante.Id == iDocumento && Desglosar(s.FiltroSucursales).Contains(claveSucursal));
            }
            if (!documentoEncontrado)
            {
                serie = series.FirstOrDefault(s => s.Sucursal.Id == iSucursal && Desglosar(s.FiltroTipoDoctos).Contains(claveDocumento));
                if (serie != null)
                {
                    serie.TipoDoctoFiltro = _tipoComprobanteDAO.FindById(iDocumento);
                }
            }
            return serie;
        }

        /// <summary>
        /// The keys of a filter: "1,3-5" gives 1, 3, 4, 5.
        /// </summary>
        private static List<string> Desglosar(string filtro)
        {
            List<string> desglose = new List<string>();
            if (string.IsNullOrEmpty(filtro))
            {
                return desglose;
            }
            foreach (string parte in filtro.Split(','))
            {
                string[] desdeHasta = parte.Split('-');
                int desde, hasta;
                if (desdeHasta.Length == 2 && int.TryParse(desdeHasta[0].Trim(), out desde) && int.TryParse(desdeHasta[1].Trim(), out hasta) && desde < hasta)
                {
                    for (int p = desde; p <= hasta; p++)
                    {
                        if (!desglose.Contains(p.ToString())) desglose.Add(p.ToString());
                    }
                }
                else if (!desglose.Contains(parte.Trim()))
                {
                    desglose.Add(parte.Trim());
                }
            }
            return desglose;
        }

        public SerieFolioDocumento ObtenerSerieFolioDocumentoImpresion(int idEmp, int idSuc, int idDocto, string serie)
        {
            return ObtenerSerieFolioDocumento(idEmp, idSuc, idDocto, serie);
        }

        public SerieFolioDocumento ObtenerSerieFolioDocumentoConsulta(int idEmp, int idSuc, int idDocto, string serie)
        {
            return ObtenerSerieFolioDocumento(idEmp, idSuc, idDocto, serie);
        }

        public SerieFolioDocumento ObtenerSerieImprimir(int idEmpresa, int idSucursal, int idTipoComp, string serie, string conn)
        {
            return ObtenerSerieFolioDocumento(idEmpresa, idSucursal, idTipoComp, serie);
        }

        public SerieFolioDocumento ObtenerSerieParaTicket(int idEmpresa, int idSucursal, int idTipoComp, string serie)
        {
            return ObtenerSerieFolioDocumento(idEmpresa, idSucursal, idTipoComp, serie);
        }

        /// <summary>
        /// The series, for the sales screen to tell whether its documents may be changed (NoPermiteActualizacion).
        /// </summary>
        public SerieFolioDocumento NoPermitirActualizarSerie(int idEmpresa, int idSucursal, int idTipoComp, string serie)
        {
            return ObtenerSerieFolioDocumento(idEmpresa, idSucursal, idTipoComp, serie);
        }

        public SerieFolioDocumento ObtenerSerieFolioDocumentoImpresionPorId(int idSerie)
        {
            return _DAO.FindById(idSerie);
        }

        public SerieFolioDocumento ObtenerSeriePorEmpresaSucursal(int empresa, int sucursal, int documento, string serie)
        {
            return _DAO.ObtenerSeriePorEmpresaSucursal(empresa, sucursal, documento, serie);
        }

        public IList<SerieFolioDocumento> ObtenerSeriesxEmpSucDo(int iEmpresa, int iSucursal, int iDocumento)
        {
            return _DAO.ObtenerSeriesxEmpSucDo(iEmpresa, iSucursal, iDocumento);
        }

        /// <summary>
        /// The company's series that are shared through a document-type filter (of the branch, or of any branch when
        /// idSucursal is 0).
        /// </summary>
        public IList<SerieFolioDocumento> ObtenerSeriesConFiltros(int idEmpresa, int idSucursal)
        {
            return _DAO.FindAllByProperties(new[] { "Empresa.Id" }, idEmpresa)
                .Where(s => !string.IsNullOrEmpty(s.FiltroTipoDoctos) && (idSucursal == 0 || s.Sucursal.Id == idSucursal)).ToList();
        }

        /// <summary>
        /// The ids of the document types that have a series in the branch (of the keys the HQL condition on tc names,
        /// when given).
        /// </summary>
        public IList<int> ObtenerSeriesPorTiposDocumentos(int iEmpresa, int iSucursal, string whereClaveDocumentos)
        {
            string hql = "select s.TipoComprobante.Id from SerieFolioDocumento s inner join s.TipoComprobante tc where s.Empresa.Id = " + iEmpresa + " and s.Sucursal.Id = " + iSucursal
                         + (string.IsNullOrEmpty(whereClaveDocumentos) ? "" : " and " + whereClaveDocumentos);
            return _DAO.FindObjectsByQuery(hql).Cast<object>().Select(Convert.ToInt32).ToList();
        }

        #endregion

        #region Settings of a series

        public int ObtenerEsquema(int idSerie)
        {
            SerieFolioDocumento serie = _DAO.FindById(idSerie);
            return serie == null || serie.Esquema == null ? 0 : serie.Esquema.Clave;
        }

        public string ObtenerEfecto(int idSerie)
        {
            SerieFolioDocumento serie = _DAO.FindById(idSerie);
            return serie == null || serie.TipoComprobante == null || serie.TipoComprobante.Efecto == null ? string.Empty : serie.TipoComprobante.Efecto.Clave;
        }

        public string ObtenerRazonesSerie(int idEmp, int idSuc, int idTipoCom, string serie)
        {
            SerieFolioDocumento s = ObtenerSerieFolioDocumento(idEmp, idSuc, idTipoCom, serie);
            return s == null ? string.Empty : s.RazonesComprobantes ?? string.Empty;
        }

        public string ObtenerRazonesSerie(int idSerie)
        {
            SerieFolioDocumento s = _DAO.FindById(idSerie);
            return s == null ? string.Empty : s.RazonesComprobantes ?? string.Empty;
        }

        /// <summary>
        /// The rate of the series' tax (0 without one).
        /// </summary>
        public decimal ObtenerTasaSerie(int idSerie)
        {
            SerieFolioDocumento s = _DAO.FindById(idSerie);
            return s == null || s.Impuesto == null ? 0 : s.Impuesto.Tasa;
        }

        /// <summary>
        /// The ticket printer the series prints to, empty when it prints on paper.
        /// </summary>
        public string EsImprimirTiquetera(int iIdEmpresa, int iIdSucursal, int idTipoComprobante, string serie)
        {
            SerieFolioDocumento s = ObtenerSerieFolioDocumento(iIdEmpresa, iIdSucursal, idTipoComprobante, serie);
            return s != null && s.ImprimirTiquetera ? s.NombreTiquetera ?? string.Empty : string.Empty;
        }

        /// <summary>
        /// The invoice layouts (.rpx of the invoices' folder, RutaFacturas in the web app), without their extension.
        /// </summary>
        public IList<string> ObtenerFormatoImpresion()
        {
            PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            IList<string> formatos = new List<string>();
            foreach (FileInfo file in new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pathSettings.RutaFacturas.Replace('\\', Path.DirectorySeparatorChar))).GetFiles())
            {
                if (file.Name.IndexOf(".rpx") != -1)
                {
                    formatos.Add(file.Name.Substring(0, file.Name.Length - 4));
                }
            }
            return formatos;
        }

        /// <summary>
        /// The invoice layouts for a kind of print (its callers, the quotation's options and the CFDI 3.3 wizard, ask for
        /// kind 1, the CFDs).
        /// </summary>
        public IList<string> ObtenerFormatoImpresion(int tipo)
        {
            return ObtenerFormatoImpresion();
        }

        /// <summary>
        /// The company whose PAC (stamping provider) settings the documents use.
        /// </summary>
        public Empresa ObtenerPacEmpresa(int idEmpresa)
        {
            return ((IServiciosEmpresa)ContextRegistry.GetContext().GetObject("ServiciosEmpresa")).FindById(idEmpresa);
        }

        #endregion

        #region Folios and certificates

        public long ObtenerFolioMayor(int emp, int suc, int doc, string serie, string filtroSucursales = "")
        {
            return _DAO.ObtenerFolioMayor(emp, suc, doc, serie, filtroSucursales);
        }

        /// <summary>
        /// The range of folios in force on the date (the earliest when several are), or the one holding folioEmitir, which
        /// must be in force too; throws when there is none.
        /// </summary>
        public Folio ObtenerFolioVigente(SerieFolioDocumento entity, DateTime fecha, long folioEmitir = 0)
        {
            Folio folio = null;
            if (entity.HistFolios != null)
            {
                if (folioEmitir == 0)
                {
                    folio = entity.HistFolios.Where(f => f.VigDesde <= fecha.Date && f.VigHasta >= fecha.Date).OrderBy(f => f.VigDesde).FirstOrDefault();
                }
                else
                {
                    folio = entity.HistFolios.Where(f => f.FolioDesde <= folioEmitir && f.FolioHasta >= folioEmitir).OrderBy(f => f.VigDesde).FirstOrDefault();
                    if (folio == null)
                    {
                        throw new VelleLioException("El Folio proporcionado no se encuentra dentro del rango de Folios válidos en la instalación de Series y Folios de Comprobantes.", 0);
                    }
                    if (!(folio.VigDesde <= fecha && folio.VigHasta >= fecha))
                    {
                        folio = null;
                    }
                }
            }
            if (folio == null)
            {
                throw new VelleLioException("Favor de revisar los Folios asignados a la Serie, no se encontro ninguno vigente.", 0);
            }
            return folio;
        }

        /// <summary>
        /// The certificate (CSD) in force on the date (the earliest when several are); null or an exception when there is
        /// none, and an exception when it expires within the month if asked.
        /// </summary>
        public CSD ObtenerCSDVigente(SerieFolioDocumento entity, DateTime fecha, bool decodificar = true, bool lanzarExcepcion = true, bool lanzarExcepcionProximoVencer = false)
        {
            CSD csd = entity.HistCSD == null ? null : entity.HistCSD.Where(c => c.VigDesde <= fecha && c.VigHasta >= fecha).OrderBy(c => c.VigDesde).FirstOrDefault();
            if (csd == null)
            {
                if (lanzarExcepcion)
                {
                    throw new VelleLioException("Favor de revisar los Certificados de Sello Digital asignados a la Serie, no se encontro ninguno vigente.", 0);
                }
                return null;
            }
            if (lanzarExcepcionProximoVencer && csd.VigHasta <= fecha.AddMonths(1))
            {
                throw new VelleLioException("El Certificado de Sello Digital de la Serie vence el " + csd.VigHasta.ToString("dd/MM/yyyy") + ".", 0);
            }
            return csd;
        }

        /// <summary>
        /// Empty while the series has folios and a certificate in force today, else the message that says which is missing.
        /// </summary>
        public string ObtenerVigenciaSerie(int iEmpresa, int iSucursal, int iDocumento, string strSerie, bool lanzarExcepcionProximoVencer = false)
        {
            SerieFolioDocumento serie = ObtenerSerieFolioDocumento(iEmpresa, iSucursal, iDocumento, strSerie);
            if (serie == null)
            {
                return string.Empty;
            }
            try
            {
                ObtenerFolioVigente(serie, DateTime.Now);
                ObtenerCSDVigente(serie, DateTime.Now, false, true, lanzarExcepcionProximoVencer);
                return string.Empty;
            }
            catch (VelleLioException ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// The last folio of the series (the caller adds one): before any document the one before its range in force;
        /// after, the highest folio issued (DiversosVentasSugerirUltimoFolio, or a document-type filter) or the highest folio of
        /// the sales of the series (as ServiciosSerieFolioComprobanteCompra does for purchases).
        /// </summary>
        public long ObtenerUltimoFolio(int empresa, int sucursal, int documento, string serie)
        {
            SerieFolioDocumento serieBuscada = ObtenerSerieFolioDocumento(empresa, sucursal, documento, serie);
            if (serieBuscada == null)
            {
                throw new VelleLioException("No existen datos de Series y Folios de Comprobantes.", 0);
            }
            return UltimoFolio(serieBuscada, empresa, sucursal, serie);
        }

        private long UltimoFolio(SerieFolioDocumento serieBuscada, int empresa, int sucursal, string serie)
        {
            if (!(serieBuscada.UltimoFolio > 0))
            {
                Folio f = ObtenerFolioVigente(serieBuscada, DateTime.Now);
                return f.FolioDesde == 0 ? 0 : f.FolioDesde - 1;
            }
            int documento = serieBuscada.TipoComprobante.Id;
            var configuracion = (IServiciosConfiguracionGlobal)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionGlobal");
            ConfiguracionGlobal sugerir = configuracion.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasSugerirUltimoFolio", empresa, sucursal });
            bool sugerirUltimoFolio = (sugerir != null && bool.Parse(sugerir.Valor)) || !string.IsNullOrEmpty(serieBuscada.FiltroTipoDoctos);
            if (sugerirUltimoFolio)
            {
                return string.IsNullOrEmpty(serieBuscada.FiltroTipoDoctos) ? ObtenerFolioMayor(empresa, sucursal, documento, serie) : serieBuscada.UltimoFolio;
            }
            string hql = "select max(v.Folio) from Venta v where v.Empresa.Id = :empresa and v.Sucursal.Id = :sucursal and v.TipoComprobanteVenta.Id = :documento and "
                         + (string.IsNullOrEmpty(serie) ? "(v.Serie is null or v.Serie = '')" : "v.Serie = :serie");
            object maximo = string.IsNullOrEmpty(serie)
                ? _DAO.FindObjectByQuery(hql, new[] { "empresa", "sucursal", "documento" }, empresa, sucursal, documento)
                : _DAO.FindObjectByQuery(hql, new[] { "empresa", "sucursal", "documento", "serie" }, empresa, sucursal, documento, serie);
            return maximo == null ? 0 : Convert.ToInt64(maximo);
        }

        /// <summary>
        /// The last folio and, through the out values, the series' settings that the sale being saved takes.
        /// </summary>
        public long ObtenerUltimoFolio(int empresa, int sucursal, int documento, string serie, out int esquema, out bool bRetieneISR, out bool bRetieneIVA, out bool bCartaPorte, out bool imprimirPagare, out bool imprimirObservaciones, out bool esImpresionDirecta, out string cuentasVentas, out bool noPermiteEliminar, out SerieFolioDocumento objetoSerie, out string formatoContraRecibo, out int idMetodoPago33, out bool permitirRetencionesDePersonaMoralAFisica, out string regimenFiscal, bool nolock = false)
        {
            SerieFolioDocumento s = ObtenerSerieFolioDocumento(empresa, sucursal, documento, serie, nolock);
            if (s == null)
            {
                throw new VelleLioException("No existen datos de Series y Folios de Comprobantes.", 0);
            }
            objetoSerie = s;
            esquema = s.Esquema == null ? 0 : s.Esquema.Clave;
            bRetieneISR = s.RetenerISR;
            bRetieneIVA = s.RetenerIVA;
            bCartaPorte = s.CartaPorte;
            imprimirPagare = s.ImprimirPagare;
            imprimirObservaciones = s.ImprimirObservaciones;
            esImpresionDirecta = s.ImprimirImpresoraPredeterminada;
            cuentasVentas = s.CuentaVentasNormales;
            noPermiteEliminar = s.NoPermitirEliminarComprobante;
            formatoContraRecibo = s.FormatoContraRecibo;
            idMetodoPago33 = s.MetodoPago33 == null ? 0 : s.MetodoPago33.Id;
            permitirRetencionesDePersonaMoralAFisica = s.PermitirRetencionesDePersonaMoralAFisica;
            regimenFiscal = s.RegimenSAT == null ? string.Empty : s.RegimenSAT.Clave;
            return UltimoFolio(s, empresa, sucursal, serie);
        }

        /// <summary>
        /// Whether a series is shared: one whose branch filter or document-type filter lets other branches or document
        /// types take it.
        /// </summary>
        public bool ExistenSeriesCompartidas()
        {
            object compartidas = _DAO.FindObjectByQuery("select count(s.Id) from SerieFolioDocumento s where (s.FiltroSucursales is not null and s.FiltroSucursales <> '') or (s.FiltroTipoDoctos is not null and s.FiltroTipoDoctos <> '')");
            return Convert.ToInt64(compartidas) > 0;
        }

        /// <summary>
        /// The ids of the kinds of sales document that have a series, separated by commas (the document types of a
        /// profile that names none).
        /// </summary>
        public string ObtenerTiposComprobantesConSeries()
        {
            return string.Join(",", _DAO.FindObjectsByQuery("select distinct s.TipoComprobante.Id from SerieFolioDocumento s").Cast<object>().Select(Convert.ToInt32).OrderBy(id => id));
        }

        /// <summary>
        /// The series of the company, branch and document type for the mobile application: Id, the series as Nombre
        /// and ClaveNombre ("series description").
        /// </summary>
        public IList<SuperADMINISTRADOR.Core.ConsultaGenerica> ObtenerSeriesParaMoviles(int idEmpresa, int idSucursal, int idTipoDocto)
        {
            return ObtenerSeriesxEmpSucDo(idEmpresa, idSucursal, idTipoDocto)
                .Select(s => new SuperADMINISTRADOR.Core.ConsultaGenerica { Id = s.Id, Nombre = s.Serie ?? "", ClaveNombre = ((s.Serie ?? "") + " " + s.Nombre).Trim() }).ToList();
        }

        /// <summary>
        /// Whether sales documents of the company, branch and document type were issued with the series.
        /// </summary>
        public bool VerificarSerieEnUso(int idEmpresa, int idSucursal, int idTipoComprobante, string serie)
        {
            string hql = "select count(v.Id) from Venta v where v.Empresa.Id = :empresa and v.Sucursal.Id = :sucursal and v.TipoComprobanteVenta.Id = :documento and "
                         + (string.IsNullOrEmpty(serie) ? "(v.Serie is null or v.Serie = '')" : "v.Serie = :serie");
            object usados = string.IsNullOrEmpty(serie)
                ? _DAO.FindObjectByQuery(hql, new[] { "empresa", "sucursal", "documento" }, idEmpresa, idSucursal, idTipoComprobante)
                : _DAO.FindObjectByQuery(hql, new[] { "empresa", "sucursal", "documento", "serie" }, idEmpresa, idSucursal, idTipoComprobante, serie);
            return Convert.ToInt64(usados) > 0;
        }

        #endregion

        #region The catalogue screen

        public SerieFolioDocumento ObtenerSerieFolioDocumentoSL(int iId, int iClave, EmpresaDTO oEmpresa, SucursalDTO oSucursal, TipoComprobanteVenta oTipoDocto, string strSerie, string strDescripcion, EsquemaCFD oEsquema, string strFiltroSucursales, string strFiltroTipoDoctos, Array arrayHistFolios, Array arrayHistCSD, string strFormatoImpresion, string strSegundoFormatoImpresion, long iUltimoFolio, InformacionGenerica oInformacionGenerica, bool retenerIVA, bool retenerISR, bool bCartaPorte, bool usarDatosPruebaPAC, int iPac, string strUsuarioPac, string strUsuarioPassPac, bool imprimirPagare, string pagare, bool imprimirObservaciones, bool imprimirImpresoraPredeterminada, string observaciones, string strNumeroAutorizacion, DateTime? dateFechaAutorizacion, bool seleccionarFormato, bool razonarComprobantes, string razonCliente, string razonCancelacion, string razonesComprobantes, string nombreLogotipo, string nombreLogotipoTiquetera, string nombreCedula, string lema, c_RegimenFiscal regimen, string cuentaVentasNormales, int iNumeroRegistrosPagina, string nombreImpresora, bool imprimirTiquetera, string nombreTiquetera, int tipoTiquetera, bool noPermitirEliminarComprobante, bool observacionesComoAddenda, int clienteParaTicket, int tipoComprobanteTicket = 0, int serieTicket = 0, string comentarioGlobalTicket = "", bool incluirFoliosTicket = false)
        {
            SerieFolioDocumento sfd = iId > 0 ? _DAO.FindById(iId) : null;
            if (sfd == null)
            {
                sfd = new SerieFolioDocumento();
            }
            else if (sfd.Esquema != null && sfd.Esquema.Id != oEsquema.Id && _DAO.EsquemaSerieUtilizada(sfd))
            {
                // The caller answers that the scheme of a series in use cannot change.
                return null;
            }
            sfd.Id = iId;
            sfd.Clave = iClave;
            sfd.Empresa = oEmpresa;
            sfd.Sucursal = oSucursal;
            sfd.TipoComprobante = oTipoDocto;
            sfd.Serie = string.IsNullOrEmpty(strSerie) ? null : strSerie;
            sfd.Nombre = strDescripcion;
            sfd.Esquema = oEsquema;
            sfd.FiltroSucursales = strFiltroSucursales;
            sfd.FiltroTipoDoctos = strFiltroTipoDoctos;
            sfd.FormatoImpresion = strFormatoImpresion;
            sfd.SegundoFormatoImpresion = strSegundoFormatoImpresion;
            sfd.UltimoFolio = iUltimoFolio;
            sfd.InformacionGenerica = oInformacionGenerica;
            sfd.RetenerIVA = retenerIVA;
            sfd.RetenerISR = retenerISR;
            sfd.CartaPorte = bCartaPorte;
            sfd.UsarDatosPruebaPAC = usarDatosPruebaPAC;
            sfd.Pac = iPac;
            sfd.UsuarioPac = strUsuarioPac;
            if (strUsuarioPassPac != sfd.UsuarioPassPac)
            {
                sfd.UsuarioPassPac = EncryptionHelper.Base64Encode(strUsuarioPassPac ?? "");
            }
            sfd.ImprimirPagare = imprimirPagare;
            sfd.Pagare = pagare;
            sfd.ImprimirObservaciones = imprimirObservaciones;
            sfd.ImprimirImpresoraPredeterminada = imprimirImpresoraPredeterminada;
            sfd.Observaciones = observaciones;
            sfd.NumeroAutorizacion = strNumeroAutorizacion;
            sfd.FechaAutorizacion = dateFechaAutorizacion;
            sfd.SeleccionarFormato = seleccionarFormato;
            sfd.RazonarComprobantes = razonarComprobantes;
            sfd.RazonCliente = razonCliente;
            sfd.RazonCancelacion = razonCancelacion;
            sfd.RazonesComprobantes = razonesComprobantes;
            sfd.NombreLogotipo = nombreLogotipo;
            sfd.NombreLogotipoTiquetera = nombreLogotipoTiquetera;
            sfd.NombreCedula = nombreCedula;
            sfd.Lema = lema;
            sfd.RegimenSAT = regimen != null && regimen.Id > 0 ? regimen : null;
            sfd.CuentaVentasNormales = cuentaVentasNormales;
            sfd.NumeroRegistrosPagina = iNumeroRegistrosPagina;
            sfd.NombreImpresora = nombreImpresora;
            sfd.ImprimirTiquetera = imprimirTiquetera;
            sfd.NombreTiquetera = nombreTiquetera;
            sfd.TipoTiquetera = tipoTiquetera;
            sfd.NoPermitirEliminarComprobante = noPermitirEliminarComprobante;
            sfd.ObservacionesComoAddenda = observacionesComoAddenda;
            sfd.ClienteParaTicket = clienteParaTicket > 0 ? new ClienteDTO { Id = clienteParaTicket } : null;
            sfd.TipoComprobanteTicket = tipoComprobanteTicket > 0 ? new TipoComprobanteVenta { Id = tipoComprobanteTicket } : null;
            sfd.SerieTicket = serieTicket > 0 ? _DAO.FindById(serieTicket) : null;
            sfd.ComentarioGlobalTicket = comentarioGlobalTicket;
            sfd.IncluirFoliosTicket = incluirFoliosTicket;
            AsignarHistorial(sfd, arrayHistFolios, arrayHistCSD);
            return sfd;
        }

        /// <summary>
        /// The folio ranges and certificates the screen sends (rows of [validFrom, validTo, approvalNumber,
        /// approvalYear, fromFolio, toFolio, id, order, cbbPath] and [validFrom, validTo, serialNumber, cerPath,
        /// keyPath, password, id, order]; dates yyyy/MM/dd): rows with an id update theirs, rows with id 0 are added,
        /// and the ones the screen no longer sends are removed.
        /// </summary>
        private static void AsignarHistorial(SerieFolioDocumento sfd, Array foliosEnviados, Array csdEnviados)
        {
            if (sfd.HistFolios == null)
            {
                sfd.HistFolios = new List<Folio>();
            }
            if (sfd.HistCSD == null)
            {
                sfd.HistCSD = new List<CSD>();
            }
            var fecha = System.Globalization.CultureInfo.InvariantCulture;
            List<Folio> folios = new List<Folio>();
            foreach (Array fila in foliosEnviados ?? new Array[0])
            {
                int id = Convert.ToInt32(fila.GetValue(6));
                Folio folio = sfd.HistFolios.FirstOrDefault(f => id > 0 && f.Id == id) ?? new Folio();
                folio.VigDesde = DateTime.ParseExact(fila.GetValue(0).ToString(), "yyyy/MM/dd", fecha);
                folio.VigHasta = DateTime.ParseExact(fila.GetValue(1).ToString(), "yyyy/MM/dd", fecha);
                folio.NoAprob = fila.GetValue(2).ToString() == "" ? (long?)null : long.Parse(fila.GetValue(2).ToString());
                folio.AnoAprob = fila.GetValue(3).ToString() == "" ? (int?)null : int.Parse(fila.GetValue(3).ToString());
                folio.FolioDesde = fila.GetValue(4).ToString() == "" ? 0 : long.Parse(fila.GetValue(4).ToString());
                folio.FolioHasta = fila.GetValue(5).ToString() == "" ? 0 : long.Parse(fila.GetValue(5).ToString());
                folio.Consecutivo = Convert.ToInt32(fila.GetValue(7));
                folio.RutaCBB = fila.Length > 8 ? fila.GetValue(8).ToString() : null;
                folio.SerieFolioDocto = sfd;
                folios.Add(folio);
            }
            foreach (Folio folio in sfd.HistFolios.Except(folios).ToList())
            {
                sfd.HistFolios.Remove(folio);
            }
            foreach (Folio folio in folios.Where(f => !sfd.HistFolios.Contains(f)))
            {
                sfd.HistFolios.Add(folio);
            }
            List<CSD> certificados = new List<CSD>();
            foreach (Array fila in csdEnviados ?? new Array[0])
            {
                int id = Convert.ToInt32(fila.GetValue(6));
                CSD csd = sfd.HistCSD.FirstOrDefault(c => id > 0 && c.Id == id) ?? new CSD();
                csd.VigDesde = DateTime.ParseExact(fila.GetValue(0).ToString(), "yyyy/MM/dd", fecha);
                csd.VigHasta = DateTime.ParseExact(fila.GetValue(1).ToString(), "yyyy/MM/dd", fecha);
                csd.NoSerie = fila.GetValue(2).ToString();
                csd.RutaCer = fila.GetValue(3).ToString();
                csd.RutaKey = fila.GetValue(4).ToString();
                csd.Contrasena = fila.GetValue(5).ToString();
                csd.Consecutivo = Convert.ToInt32(fila.GetValue(7));
                csd.SerieFolioDocto = sfd;
                certificados.Add(csd);
            }
            foreach (CSD csd in sfd.HistCSD.Except(certificados).ToList())
            {
                sfd.HistCSD.Remove(csd);
            }
            foreach (CSD csd in certificados.Where(c => !sfd.HistCSD.Contains(c)))
            {
                sfd.HistCSD.Add(csd);
            }
        }

        #endregion

        #region PAC and cancelled CFDIs

        /// <summary>
        /// The access key of the third PAC: the company's licence check (ServiciosEmpresa.ValidarClaveAccesoPorEmpresa).
        /// </summary>
        public bool ValidarClaveAccesoPorEmpresaPAC(int idEmpresa, string claveAccesoPAC)
        {
            return ((IServiciosEmpresa)ContextRegistry.GetContext().GetObject("ServiciosEmpresa")).ValidarClaveAccesoPorEmpresa(idEmpresa, claveAccesoPAC);
        }

        /// <summary>
        /// The stamped sales of the series (its company, kind of document and series) cancelled here (estado 0) whose
        /// cancellation the SAT has not recorded yet (no fechaCancelacionSAT).
        /// </summary>
        public IList<VelleLio.Infraestructure.Core.ComprobanteCanceladoCFDI> ObtenerCFDISCancelados(int idSerie, string cadenaConexion, string currentDatabase)
        {
            var cancelados = new List<VelleLio.Infraestructure.Core.ComprobanteCanceladoCFDI>();
            using (var conexion = new System.Data.SqlClient.SqlConnection(cadenaConexion))
            using (var comando = new System.Data.SqlClient.SqlCommand("select d.serie, d.folio from tblDocumentosVentasEmitidos d " +
                "inner join tblSeriesFoliosDocumentos s on s.idEmpresa = d.idEmpresa and s.idTipoDocto = d.idDocumentoVenta and s.serie = d.serie " +
                "where s.id = @idSerie and d.estado = 0 and d.fechaCancelacionSAT is null " +
                "and exists (select 1 from tblCFD c where c.idDocumento = d.id and c.cfdEnviado = 1)", conexion))
            {
                comando.Parameters.AddWithValue("@idSerie", idSerie);
                conexion.Open();
                using (var lector = comando.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        cancelados.Add(new VelleLio.Infraestructure.Core.ComprobanteCanceladoCFDI { Serie = lector.GetString(0), Folio = lector.GetInt64(1) });
                    }
                }
            }
            return cancelados;
        }

        #endregion

        #region Members that no screen reaches yet

        /// <summary>
        /// Whether the company has a series that stamps at the PAC (its id in the PAC list, the series' PAC).
        /// </summary>
        public bool VerificarSeriePac(int idPac, int idEmpresa)
        {
            return Convert.ToInt64(_DAO.FindObjectByQuery("select count(s.Id) from SerieFolioDocumento s where s.Pac = :pac and s.Empresa.Id = :empresa",
                new[] { "pac", "empresa" }, idPac, idEmpresa)) > 0;
        }

        /// <summary>
        /// The series that the deleted document took gives back its last folio, in the database of the connection.
        /// </summary>
        public void DisminuirFolioSerieAlEliminar(int idSerie, string cadenaConexion)
        {
            using (var conexion = new System.Data.SqlClient.SqlConnection(cadenaConexion))
            using (var comando = new System.Data.SqlClient.SqlCommand("update tblSeriesFoliosDocumentos set ultimoFolio = ultimoFolio - 1 where id = @idSerie and ultimoFolio > 0", conexion))
            {
                comando.Parameters.AddWithValue("@idSerie", idSerie);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
        }

        public string ObtenerCategoriasSerie(int idEmpresa, int idSucursal, int idDocto, string serie)
        {
            SerieFolioDocumento s = ObtenerSerieFolioDocumento(idEmpresa, idSucursal, idDocto, serie);
            return s == null ? string.Empty : s.Categorias ?? string.Empty;
        }

        public string ObtenerNombreFormato(int idEmp, int idSuc, int idTipoComp, string serie)
        {
            SerieFolioDocumento s = ObtenerSerieFolioDocumento(idEmp, idSuc, idTipoComp, serie);
            return s == null ? string.Empty : s.FormatoImpresion ?? string.Empty;
        }

        /// <summary>
        /// The company's series of that name, of every branch and document type.
        /// </summary>
        public IList<SerieFolioDocumento> ObtenerSerieFolioDocumentoParaFolio(int idEmp, string serie, bool nolock = false)
        {
            return _DAO.FindAllByProperties(new[] { "Empresa.Id" }, idEmp).Where(s => (s.Serie ?? "") == (serie ?? "")).ToList();
        }

        /// <summary>
        /// The company's series that another branch or document type takes through its filters: by the document type's
        /// key when the series filters no branch, else by the branch's key (as the purchase series do).
        /// </summary>
        public IList<SerieFolioDocumento> ObtenerSeriesDesdeFiltroDocumento(int iempresa, int isucursal, int idocumento)
        {
            string claveDocumento = Convert.ToString(_tipoComprobanteDAO.FindByExpressionsProjections(new[] { "Id" }, new object[] { idocumento }, new[] { "Clave" }).GetValue(0));
            string claveSucursal = Convert.ToString(_sucursalDAO.FindByExpressionsProjections(new[] { "Id" }, new object[] { isucursal }, new[] { "Clave" }).GetValue(0));
            return _DAO.FindAllByProperties(new[] { "Empresa.Id" }, iempresa)
                .Where(s => string.IsNullOrEmpty(s.FiltroSucursales) ? Desglosar(s.FiltroTipoDoctos).Contains(claveDocumento) : Desglosar(s.FiltroSucursales).Contains(claveSucursal)).ToList();
        }

        /// <summary>
        /// The builder of the older screen, without the later print and ticket settings (the folio cut is not kept).
        /// </summary>
        public SerieFolioDocumento ObtenerSerieFolioDocumento(int iId, int iClave, EmpresaDTO oEmpresa, SucursalDTO oSucursal, TipoComprobanteVenta oTipoDocto, string strSerie, string strDescripcion, EsquemaCFD oEsquema, string strFiltroSucursales, string strFiltroTipoDoctos, Array arrayHistFolios, Array arrayHistCSD, string strFormatoImpresion, string strSegundoFormatoImpresion, TipoFolio oCorteFolio, long iUltimoFolio, InformacionGenerica oInformacionGenerica, bool retenerIVA, bool retenerISR, bool bCartaPorte, bool usarDatosPruebaPAC, int iPac, string strUsuarioPac, string strUsuarioPassPac, bool imprimirPagare, string pagare, bool imprimirObservaciones, string observaciones)
        {
            return ObtenerSerieFolioDocumentoSL(iId, iClave, oEmpresa, oSucursal, oTipoDocto, strSerie, strDescripcion, oEsquema, strFiltroSucursales, strFiltroTipoDoctos, arrayHistFolios, arrayHistCSD, strFormatoImpresion, strSegundoFormatoImpresion, iUltimoFolio, oInformacionGenerica, retenerIVA, retenerISR, bCartaPorte, usarDatosPruebaPAC, iPac, strUsuarioPac, strUsuarioPassPac, imprimirPagare, pagare, imprimirObservaciones, false, observaciones, null, null, false, false, null, null, null, null, null, null, null, null, null, 0, null, false, null, 0, false, false, 0);
        }

        /// <summary>
        /// The stamps used, available and contracted at the PAC of the series (the one given, else the company's, branch's,
        /// type's and series'), with its user and password and the company's RFC as issuer.
        /// </summary>
        public void ObtenerCFDIDisponibles(int empresa, int sucursal, int documento, string serie, string tokenInfinito, out long usados, out long disponibles, out long contratados, SerieFolioDocumento objSerie)
        {
            SerieFolioDocumento s = objSerie ?? ObtenerSerieFolioDocumento(empresa, sucursal, documento, serie);
            if (s == null)
            {
                throw new VelleLioException("No existen datos de Series y Folios de Comprobantes.", 0);
            }
            var ctx = ContextRegistry.GetContext();
            string pac = ((IServiciosVenta)ctx.GetObject("ServiciosVenta")).obtenerPACById(s.Pac).Value;
            ((VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD)ctx.GetObject("ServiciosCFD")).ObtenerCFDIDisponibles(pac, s.UsuarioPac, s.UsuarioPassPac, ObtenerPacEmpresa(s.Empresa.Id).Rfc, tokenInfinito,
                out usados, out disponibles, out contratados);
        }

        // No line calls these, and their callers' rules are not known: the sales account comes back as an int though the
        // series keeps an account string; the series keeps no electronic-commerce flag; the PAC change is written in the
        // controller (Ventas/CambiarPACSerie); the company/document-type lookup and the file saves name no rule of theirs.
        public int ObtenerCuentasVentasNormasles(int idEmpresa, int idSucursal, int tipoComp, string serie) { throw new NotImplementedException(); }
        public bool EsParaComercioElectronico(int idEmpresa, int idSucursal, int idDocto, string serie) { throw new NotImplementedException(); }
        public void CambiarPACSerie(int idEmp, int idSuc, int idTipoComp, string serie, int pac, string usuario, string contrasena) { throw new NotImplementedException(); }
        public SerieFolioDocumento ObtenerPorEmpresaTipoDocumento(int idEmpresa, int idSucursal, int idTipoDocumento, int idTipoDocumentoEmitir, bool porClave = false) { throw new NotImplementedException(); }
        public void GuardarArchivosCerKeySL(SerieFolioDocumento entity, string nombre) { throw new NotImplementedException(); }
        public void GuardarArchivoCBBSL(SerieFolioDocumento entity, string nombre) { throw new NotImplementedException(); }

        #endregion
    }
}
