/*
 * Exposes MVC actions for fiscal work: creating supplier records in bulk from a SQL script run
 * over CFDI data, and the retention-certificate workflow of reading a receiver, saving and
 * stamping a retention, and proposing its next folio. Each action resolves its services by name
 * from the Spring context and takes the current SqlTransaction that NHibernateHelper holds for
 * sm.currentDataBase, so all reads and writes in one request share that transaction.
 * GuardarActualizarRetencion saves a new retention and then calls LlenarDatosCSD to gather
 * certificate paths, PAC data and the XML before stamping, and it writes the stamp back
 * afterwards. Previews and failures roll the shared transaction back. Every action answers with a
 * JsonDataResult whose JSON-like text is built by hand.
 */
namespace SuperADMINISTRADOR.Web.Controllers
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Text;
    using System.Linq;
    using System.Data;
    using System.Web.Mvc;

    using Ionic.Zip;

    using log4net;

    using Spring.Context;

    using VelleLio.Base;
    using VelleLio.Base.ActionFilters;
    using VelleLio.Base.Data;
    using VelleLio.Base.Security;
    using VelleLio.Base.Utils;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;

    public partial class FiscalController : Controller
    {
        /// <summary>
        /// Obtiene listados de Proveedores de Ventas con CFDI
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa</param>
        /// <param name="fechaInicio">Fecha Inicio</param>
        /// <param name="fechaFin">Fecha Fin</param>
        /// <param name="importe">Monto superior al cual se filtrarán las facturas</param>
        /// <returns>Inserta los clientes en cuestión</returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerProveedoresCFDI(int empresaId, string fechaInicio, string fechaFin, decimal importe)
        {
            // Services come from the Spring registry by object name. A name missing from the
            // registry fails here, before any query runs.
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IServiciosProveedor serviciosProveedor = (IServiciosProveedor)context.GetObject("ServiciosProveedor");

            // The database entity supplies NombreBaseDatos, which replaces @@BaseDatos in the
            // script so the query can name the database explicitly.
            BaseDatos baseDatos = serviciosBaseDatos.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            string cadenaEmpresa = "";

            // When esSELDATIA() is true the action reports zero created suppliers and never reads
            // the script.
            if (esSELDATIA())
            {
                return new JsonDataResult("{success:true,message:'0'}");
            }

            // An empresaId of zero or less leaves @@Empresa empty, so the script runs over every
            // company. For example, empresaId 7 injects " and emp.id=7 ".
            if (empresaId > 0)
            {
                cadenaEmpresa = " and emp.id=" + empresaId.ToString() + " ";
            }

            int registros = 0;

            // The script is read from disk on each call, relative to the application base
            // directory, so the file has to be deployed with the site.
            string filename = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Fiscal\ProveedoresCFDI.sql";
            string query = Tools.LeerArchivo(filename);
            // Placeholders are replaced as plain text. Single quotes in the date strings are
            // doubled so each date stays inside its SQL literal, for example a'b becomes a''b. A
            // null date becomes an empty string.
            query = query.Replace("@@Empresa", cadenaEmpresa).Replace("@@FechaInicio", (fechaInicio ?? "").Replace("'", "''")).Replace("@@FechaFin", (fechaFin ?? "").Replace("'", "''")).Replace("@@Importe", importe.ToString()).Replace("@@BaseDatos", baseDatos.NombreBaseDatos);
            // The rows are read positionally further down: 1 name, 2 RFC, 3 company, 4 branch,
            // 5–13 address parts, and 14–24 optional catalog ids. Reordering the script's columns
            // shifts every field.
            DataTable dataTable = serviciosBaseDatos.ObtenerDataTable(transaction, query);

            // Each row is handled on its own. An exception anywhere in a row, including a DBNull
            // that Convert.ToInt32 cannot convert, skips that row without stopping the loop.
            foreach (DataRow data in dataTable.Rows)
            {
                try
                {
                    int empresa = System.Convert.ToInt32(data[3]);
                    int sucursal = System.Convert.ToInt32(data[4]);

                    // ClaveSiguiente is asked for a key per row using that row's company and
                    // branch, and the new supplier is stamped with the current user and time as an
                    // automatic registration.
                    Proveedor proveedor = new Proveedor()
                    {
                        Clave = serviciosProveedor.ClaveSiguiente(empresa, sucursal),
                        Nombre = data[1].ToString(),
                        Rfc = data[2].ToString(),
                        Empresa = new EmpresaDTO() { Id = empresa },
                        Sucursal = new SucursalDTO() { Id = sucursal },
                        Direccion = new Direccion()
                        {
                            PaisNombre = data[5].ToString(),
                            CodigoPostal = data[6].ToString(),
                            Calle = data[7].ToString(),
                            Colonia = data[8].ToString(),
                            Ciudad = data[9].ToString(),
                            Municipio = data[10].ToString(),
                            EstadoNombre = data[11].ToString(),
                            NumeroExterior = data[12].ToString(),
                            NumeroInterior = data[13].ToString()
                        },
                        InformacionGenerica = new InformacionGenerica()
                        {
                            CodigoPersona = new UsuarioDTO() { Id = System.Convert.ToInt32(sm.idUsuario) },
                            Alta = System.DateTime.Now,
                            Comentario = "Alta Automática"
                        }
                        ,
                        TiposPersonasSAT = new TipoPersonaSAT() { Id = data[2].ToString().Length == 13 ? 1 : 2 }
                    };

                    // Columns 14 to 24 follow the same rule. A value above zero attaches the
                    // catalog reference, and zero or a negative value leaves that property unset.
                    if (System.Convert.ToInt32(data[14]) > 0)
                    {
                        proveedor.TipoDiot = new TipoProveedorTipo() { Id = System.Convert.ToInt32(data[14]) };
                    }

                    if (System.Convert.ToInt32(data[15]) > 0)
                    {
                        proveedor.TiposOpTerceros = new TipoOpTercero() { Id = System.Convert.ToInt32(data[15]) };
                    }

                    if (System.Convert.ToInt32(data[16]) > 0)
                    {
                        proveedor.Operacion = new DiotOperacion() { Id = System.Convert.ToInt32(data[16]) };
                    }

                    if (System.Convert.ToInt32(data[17]) > 0)
                    {
                        proveedor.Clase = new ClaseProveedor() { Id = System.Convert.ToInt32(data[17]) };
                    }

                    if (System.Convert.ToInt32(data[18]) > 0)
                    {
                        proveedor.Tipo = new TipoProveedor() { Id = System.Convert.ToInt32(data[18]) };
                    }

                    if (System.Convert.ToInt32(data[19]) > 0)
                    {
                        // Currency is stored as a bare integer rather than a reference object,
                        // unlike the other optional columns.
                        proveedor.Moneda1 = System.Convert.ToInt32(data[19]);
                    }

                    if (System.Convert.ToInt32(data[20]) > 0)
                    {
                        proveedor.FormaPago = new FormaPago() { Id = System.Convert.ToInt32(data[20]) };
                    }

                    if (System.Convert.ToInt32(data[21]) > 0)
                    {
                        proveedor.MetodoPago = new MetodoPago() { Id = System.Convert.ToInt32(data[21]) };
                    }

                    if (System.Convert.ToInt32(data[22]) > 0)
                    {
                        proveedor.TotalReporte = new TotalReporte() { Id = System.Convert.ToInt32(data[22]) };
                    }

                    if (System.Convert.ToInt32(data[23]) > 0)
                    {
                        proveedor.TipoEntrega = new TipoEntregaProveedor() { Id = System.Convert.ToInt32(data[23]) };
                    }

                    if (System.Convert.ToInt32(data[24]) > 0)
                    {
                        proveedor.ConductoEntrega = new ConductoEntrega() { Id = System.Convert.ToInt32(data[24]) };
                    }

                    // registros increases only after Save returns, so the count reports saved
                    // suppliers, not rows read.
                    serviciosProveedor.Save(proveedor);
                    registros++;
                }
                catch
                {
                }
            }

            // The count goes back as the message text. For example, 10 rows with 2 failing give
            // message '8'.
            return new JsonDataResult("{success:true,message:'" + registros.ToString() + "'}");
        }

        #region Retenciones

        /// <summary>
        /// Obtiene la constancia del receptor solicitada
        /// </summary>
        /// <returns>Constancia del receptor encontrada</returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerReceptor(int id)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosConstanciaReceptor serviciosConstanciaReceptor = (IServiciosConstanciaReceptor)context.GetObject("ServiciosConstanciaReceptor");

            // The receiver is looked up by id and serialized as it is returned, with no further
            // shaping.
            ConstanciaReceptor constanciaReceptor = serviciosConstanciaReceptor.FindById(id);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(constanciaReceptor, null));
        }

        /// <summary>
        /// Actualiza un registro de retención
        /// </summary>
        /// <param name="strObj">
        /// Retención codificada en formato de
        /// cadena con formato</param>
        /// <returns>
        /// Retencion de cobro actualizado</returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarRetencion(string strObj)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosRetenciones serviciosRetenciones = (IServiciosRetenciones)context.GetObject("ServiciosRetenciones");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IServiciosVenta serviciosVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");
            IServiciosCFD serviciosCFD = (IServiciosCFD)context.GetObject("ServiciosCFD");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            SuperADMINISTRADOR.Retenciones.Services.ServiciosRetenciones SR = new SuperADMINISTRADOR.Retenciones.Services.ServiciosRetenciones();
            SuperADMINISTRADOR.Retenciones.Services.ServiciosCSD SCSD = new SuperADMINISTRADOR.Retenciones.Services.ServiciosCSD();

            // strObj is Base64 text of a JSON document. The same decoded JSON fills two objects:
            // _ent is the persisted retention, and _retXML is the model used to build and stamp
            // the XML.
            string datosDoc = EncryptionHelper.Base64Decode(strObj);
            SuperADMINISTRADOR.Core.Retenciones _ent = (SuperADMINISTRADOR.Core.Retenciones)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.Retenciones), datosDoc);
            SuperADMINISTRADOR.Retenciones.Core.Retenciones _retXML = (SuperADMINISTRADOR.Retenciones.Core.Retenciones)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Retenciones.Core.Retenciones), datosDoc);
            // The XML model always gets version "2.0", and the period months are zero-padded to
            // two digits, so MesIni 3 becomes "03".
            _retXML.Version = "2.0";
            _retXML.Periodo.MesIniStr = _retXML.Periodo.MesIni.ToString("00");
            _retXML.Periodo.MesFinStr = _retXML.Periodo.MesFin.ToString("00");

            string htmlImpresion = "";
            SuperADMINISTRADOR.Retenciones.Core.CSDRetencion _csd = null;
            bool usarCertifiFact = false;

            try
            {
                // An Id of 0 marks a new retention, which is saved, filled and stamped. Any other
                // Id only updates the stored record and is not stamped again.
                if (_ent.Id == 0)
                {
                    // The issuer RFC and the name to stamp come from the company row rather than
                    // from the client's JSON. Each query runs separately on the shared
                    // transaction.
                    _retXML.Emisor.RFCEmisor = serviciosBaseDatos.ExecuteScalar(transaction, "select rfc from tblEmpresas where id = " + _ent.Empresa.Id + ";").ToString();
                    _retXML.Emisor.NomDenRazSocE = serviciosBaseDatos.ExecuteScalar(transaction, "select nombreTimbrar from tblEmpresas where id = " + _ent.Empresa.Id + ";").ToString();
                    _retXML.Emisor.NomDenRazSocE = ScapeXML(_retXML.Emisor.NomDenRazSocE);

                    // A receiver with no Nacional part is treated as foreign, and its Extranjero
                    // part is used.
                    if (_retXML.Receptor.Nacional != null)
                    {
                        _retXML.Receptor.Nacional.NomDenRazSocR = ScapeXML(_retXML.Receptor.Nacional.NomDenRazSocR);
                        _retXML.Receptor.Nacional.DomicilioFiscalR = ScapeXML(_retXML.Receptor.Nacional.DomicilioFiscalR);
                    }
                    else
                    {
                        _retXML.Receptor.Extranjero.NomDenRazSocR = ScapeXML(_retXML.Receptor.Extranjero.NomDenRazSocR);
                    }

                    // The CFDI number check runs before Save, so an exception from it stops the
                    // flow before anything is written.
                    serviciosCFD.ValidarNumeroCFDIDespacho(_ent.Empresa.Id);
                    // Save runs before LlenarDatosCSD because that method copies _ent.Id into the
                    // XML model and reads the stored document by that id.
                    _ent = serviciosRetenciones.Save(_ent);


                    _retXML = LlenarDatosCSD(_ent, _retXML);
                    // Timbrar works on _retXML in place. Sello, NumCert and Cert are then read
                    // from it and copied to the entity, and a second Update persists them.
                    SuperADMINISTRADOR.Retenciones.Services.ServiciosTimbrado.Timbrar(_retXML);
                    _ent.Sello = _retXML.Sello;
                    _ent.NumCert = _retXML.NumCert;
                    _ent.Cert = _retXML.Cert;
                    _ent = serviciosRetenciones.Update(_ent);

                }
                else
                {
                    _ent = serviciosRetenciones.Update(_ent);
                }

                // A preview renders the print HTML from the saved id and then rolls the
                // transaction back, so neither the save nor the stamp stays in the database.
                if (_ent.EsVistaPrevia == true)
                {
                    htmlImpresion = ObtenerImpresionRetencion(_ent.Id, false);
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in the block undoes everything written in this request, including a
                // retention that was saved before stamping failed.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Quotes are replaced with spaces because the message is put inside a
                // single-quoted value of the hand-built response.
                string mensaje = ex.Message.Replace("'", " ").Replace("\"", " ");
                ILog logger = LogManager.GetLogger(base.HttpContext.Request.Url.ToString());
                logger.Error(mensaje);

                string archivo = "";
                // When XML was already generated, it is written as UTF-8 under RespaldoBD with a
                // GUID file name, and the relative path is returned as fileToDownload so the
                // client can fetch it. An empty XML gives an empty path.
                if (!string.IsNullOrEmpty(_retXML.XML))
                {
                    string strWRitePath = System.AppDomain.CurrentDomain.BaseDirectory + "RespaldoBD\\";
                    string strFileName = string.Format("{0}.xml", System.Guid.NewGuid().ToString());
                    archivo = "RespaldoBD/" + strFileName;

                    StreamWriter csw;
                    csw = new StreamWriter(string.Format("{0}{1}", strWRitePath, strFileName), true, Encoding.UTF8);
                    csw.Write(_retXML.XML);
                    csw.Close();
                    csw.Dispose();
                }

                return new JsonDataResult("{success:false, message:'" + mensaje + "',fileToDownload:'" + archivo + "'}");
            }

            // On success the message carries the updated entity as Base64-encoded JSON, and
            // VistaPrevia carries the preview HTML or an empty string.
            return new JsonDataResult(
                "{success:true, "
                + "message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_ent, "")) + "', "
                + "VistaPrevia:'" + htmlImpresion + "'}");
        }

        /// <summary>
        /// Implementar Retenciones, llena y regresa los objetos necesarios para generar el CFDI
        /// </summary>
        /// <param name="_ent">Retención Core</param>
        /// <param name="_retXML">Retención para generar el XML</param>
        /// <returns>Regresa la retención para generar el XML</returns>
        private SuperADMINISTRADOR.Retenciones.Core.Retenciones LlenarDatosCSD(SuperADMINISTRADOR.Core.Retenciones _ent, SuperADMINISTRADOR.Retenciones.Core.Retenciones _retXML)
        {
            // It runs on the same transaction as the calling action, so it sees the retention just
            // saved there.
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosRetenciones serviciosRetenciones = (IServiciosRetenciones)context.GetObject("ServiciosRetenciones");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IServiciosVenta serviciosVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");

            SuperADMINISTRADOR.Retenciones.Services.ServiciosRetenciones SR = new SuperADMINISTRADOR.Retenciones.Services.ServiciosRetenciones();
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            SuperADMINISTRADOR.Retenciones.Services.ServiciosCSD SCSD = new SuperADMINISTRADOR.Retenciones.Services.ServiciosCSD();
            bool usarCertifiFact = false;
            SuperADMINISTRADOR.Retenciones.Core.CSDRetencion _csd = null;

            // A single query returns the series' certificate files, print layout, logo, a flag for
            // using the company certificate, the company's certificate fields, both test-mode
            // flags, the tax regime key, and the postal code, which is taken from the branch
            // address and falls back to the company address. Later code reads these by position
            // 0–14.
            string cadCSD = "select " +
                "s.idEmpresa " +
                ",s.idSucursal " +
                ",isnull(csd.rutaCer,'') " +
                ",isnull(csd.rutaKey,'') " +
                ",isnull(csd.contrasena,'') " +
                " " +
                ",isnull(s.formatoimpresion,'') " +
                ",isnull(s.nombreLogotipo,'') " +
                " " +
                ",ISNULL(s.utilizaCertificadoEmpresa,0) " +
                ", ISNULL(emp.certificado,'') " +
                ", ISNULL(emp.clavePrivada,'') " +
                ", ISNULL(emp.contrasenaClavePrivada,'') " +
                ", ISNULL(s.usarDatosPruebaPAC,0)" +
                ", ISNULL(emp.usarDatosPruebaPAC,0) " +
                "" +
                ", isnull(rf.clave,'') " +
                ", isnull(ds.geneCP,de.geneCP) " +
                " from tblSeriesFoliosDocumentos s " +
                " left join tblCSDs csd on csd.idSerieFolioDocumento = s.id " +
                " inner join tblEmpresas emp on emp.id = s.idEmpresa " +
                " inner join tblc_RegimenFiscal rf on rf.id = s.idRegimenSAT " +
                " inner join tblDirecciones de on de.id = emp.idDireccion " +
                " inner join tblSucursales suc on suc.id = s.idSucursal " +
                " left join tblDirecciones ds on ds.id = suc.idDireccion " +
                " where s.id =" + _ent.SerieFolio.Id;
            DataTable dtCSD = serviciosBaseDatos.ObtenerDataTable(transaction, cadCSD);
            VelleLio.Base.Handlers.PathSettings pathSettings = (VelleLio.Base.Handlers.PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");

            // The stamp fields are cleared first so that Timbrar starts from empty values even if
            // the JSON carried some.
            _retXML.Sello = "";
            _retXML.NumCert = "";
            _retXML.Cert = "";

            // When the series has no row, no certificate object is built, the paths stay unset,
            // and _csd is passed as null to XML generation.
            if (dtCSD.Rows.Count > 0)
            {
                // Column 7 equal to 1 switches every certificate choice below to the company's own
                // certificate instead of the series' certificate.
                usarCertifiFact = System.Convert.ToInt32(dtCSD.Rows[0][7]) == 1 ? true : false;
                int idEmpresa = System.Convert.ToInt32(dtCSD.Rows[0][0]);
                int idSucursal = System.Convert.ToInt32(dtCSD.Rows[0][1]);

                // Test mode is on for any preview, or when the test flag of the chosen source is
                // set: column 12 for the company and column 11 for the series.
                _retXML.EsPruebas = _ent.EsVistaPrevia || System.Convert.ToBoolean(usarCertifiFact ? dtCSD.Rows[0][12] : dtCSD.Rows[0][11]);
                // The regime and postal code are written to both objects, and an empty value in
                // either raises an exception that the calling action turns into an error response.
                _ent.Emisor.RegimenFiscalE = dtCSD.Rows[0][13].ToString();
                _retXML.Emisor.RegimenFiscalE = dtCSD.Rows[0][13].ToString();
                _ent.LugarExpRetenc = dtCSD.Rows[0][14].ToString();
                _retXML.LugarExpRetenc = dtCSD.Rows[0][14].ToString();

                if (string.IsNullOrEmpty(_ent.Emisor.RegimenFiscalE))
                {
                    throw new System.Exception("Debe indicar el Regimen Fiscal del EMISOR");
                }

                if (string.IsNullOrEmpty(_retXML.LugarExpRetenc))
                {
                    throw new System.Exception("Debe indicar el Codigo postal del EMISOR");
                }

                // The files are under the web application's folder (SystemUrl is its address), joined for this system.
                string raiz = System.AppDomain.CurrentDomain.BaseDirectory;
                // The series certificate folder is built as root, RutaRaiz, database id, company,
                // branch, series id and RutaCertificados. The company certificate replaces it with
                // a single shared folder.
                string rutaCSD = raiz +
                    pathSettings.RutaRaiz + sm.idBaseDatos.ToString() + @"\"
                    + idEmpresa + @"\"
                    + idSucursal + @"\"
                    + _ent.SerieFolio.Id.ToString()
                    + @"\"
                    + pathSettings.RutaCertificados;

                if (usarCertifiFact)
                {
                    rutaCSD = raiz + "CertificadosEmpresas_SAT" + @"\";
                }
                rutaCSD = VelleLio.Base.Utils.Tools.RutaLocal(rutaCSD);

                // The file names and password come from columns 8–10 for the company certificate
                // and 2–4 for the series. Only the company password is Base64-encoded here, while
                // the series password is passed on as it is stored.
                string cerCSD = usarCertifiFact ? dtCSD.Rows[0][8].ToString() : dtCSD.Rows[0][2].ToString();
                string keyCSD = usarCertifiFact ? dtCSD.Rows[0][9].ToString() : dtCSD.Rows[0][3].ToString();
                string passCSD = usarCertifiFact ? EncryptionHelper.Base64Encode(dtCSD.Rows[0][10].ToString()) : dtCSD.Rows[0][4].ToString();

                _csd = new SuperADMINISTRADOR.Retenciones.Core.CSDRetencion()
                {
                    RutaFisica = rutaCSD,
                    RutaCer = cerCSD,
                    RutaKey = keyCSD,
                    Contrasena = passCSD
                };

                // A certificate number already on the entity is reused. Otherwise it is read from
                // the certificate file through SCSD.
                if (!string.IsNullOrEmpty(_ent.NumCert))
                {
                    _retXML.NumCert = _ent.NumCert;
                }
                else
                {
                    _retXML.NumCert = SCSD.ObtenerNumeroCertificado(_csd);
                }

                // The store folder is per database, company and branch without the series. The
                // report template is RutaFacturas plus the print format name plus ".rpx".
                _retXML.RutaAlmacen = raiz +
                    pathSettings.RutaRaiz + sm.idBaseDatos.ToString() + @"\"
                    + idEmpresa + @"\"
                    + idSucursal + @"\"
                    + pathSettings.RutaAlmacen;

                _retXML.RutaRpx = raiz +
                   pathSettings.RutaFacturas + dtCSD.Rows[0][5].ToString() + ".rpx";

                _retXML.RutaAlmacen = VelleLio.Base.Utils.Tools.RutaLocal(_retXML.RutaAlmacen);
                _retXML.RutaRpx = VelleLio.Base.Utils.Tools.RutaLocal(_retXML.RutaRpx);
                _retXML.RutaLogotipoRpx = "";
                // The logo path is set only when the series names a logo, and it sits in the
                // series folder under RutaLogotipos. Otherwise it stays empty.
                if (!string.IsNullOrEmpty(dtCSD.Rows[0][6].ToString()))
                {
                    _retXML.RutaLogotipoRpx = raiz +
                        pathSettings.RutaRaiz + sm.idBaseDatos.ToString() + @"\"
                        + idEmpresa + @"\"
                        + idSucursal + @"\"
                        + _ent.SerieFolio.Id.ToString()
                        + @"\"
                        + pathSettings.RutaLogotipos + dtCSD.Rows[0][6].ToString();
                    _retXML.RutaLogotipoRpx = VelleLio.Base.Utils.Tools.RutaLocal(_retXML.RutaLogotipoRpx);
                }
            }


            string PAC = "";
            // PAC settings are read from the company row when the company certificate is used, and
            // from the series row otherwise, matched by the matching id.
            DataTable dtPAC = serviciosBaseDatos.ObtenerDataTable(transaction, " select pac,usuarioPac,usuarioPassPac "
                + " from " + (usarCertifiFact ? " tblEmpresas " : " tblSeriesFoliosDocumentos ") + " where id =" + (usarCertifiFact ? _ent.Empresa.Id.ToString() : _ent.SerieFolio.Id.ToString()));
            if (dtPAC.Rows.Count > 0)
            {
                PAC = serviciosVenta.obtenerPACById(System.Convert.ToInt32(dtPAC.Rows[0][0])).Value;

                // The PAC password gets the same treatment as the certificate password: it is
                // encoded for the company and left as stored for the series.
                string pacPass = usarCertifiFact ?
                    EncryptionHelper.Base64Encode(dtPAC.Rows[0][2].ToString()) :
                    dtPAC.Rows[0][2].ToString();

                // DatosPAC becomes an array of PAC name, user and password, three elements as long
                // as none of the values contains '|'.
                _retXML.DatosPAC = string.Format("{0}|{1}|{2}", PAC, dtPAC.Rows[0][1], pacPass).Split('|');
            }

            _retXML.Id = _ent.Id;

            // For a retention with a positive Id, the document stored in tblRetenciones is reused,
            // and NULL reads as an empty string.
            if (_ent.Id > 0)
            {
                _retXML.XML = serviciosBaseDatos.ExecuteScalar(
                    transaction,
                    "select top 1 isnull(documento,'') from tblRetenciones where id=" + _ent.Id).ToString();
            }

            // XML is generated only when no stored document exists, so a retention that already
            // has XML keeps it unchanged.
            if (string.IsNullOrEmpty(_retXML.XML))
            {
                System.Xml.XmlDocument xml = SR.GenerarXMLRetenciones(_retXML, _csd); 
                string cadOrig = SR.CadenaOriginal;
                List<string> listaCadenaOrig = SR.ListCadenaOriginal;

                _retXML.XML = xml.InnerXml;
            }

            _retXML.Serie = _ent.Serie;
            return _retXML;
        }

        private string ScapeXML(string texto)
        {
            // The text comes back exactly as given, so the callers' assignments leave names and
            // addresses as they are.
            return texto;
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerSiguienteFolioRetencion(int idEmpresa, int idSucursal, int idTipoComprobante, int idSerie)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The next folio is one more than the highest clave for this company, branch, document
            // type and series. With no rows it is 0 + 1 = 1, and with a maximum of 41 it is 42.
            int documento = System.Convert.ToInt32(
                serviciosBaseDatos.ExecuteScalar(
                    transaction,
                    string.Format("select isnull(max(clave),0) + 1 from tblRetenciones where idEmpresa = {0} and idSucursal = {1} and idTipoComprobanteVenta = {2} and idSerieFolio = {3}", idEmpresa, idSucursal, idTipoComprobante, idSerie)));

            // The folio is only proposed. Nothing is reserved, and the value is returned as the
            // message text.
            return new JsonDataResult(
                "{success:true,"
                    + "message:'" + documento.ToString() + "'}");
        }
        #endregion
    }
}
