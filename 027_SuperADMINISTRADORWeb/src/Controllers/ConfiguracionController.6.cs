/*
 * Finishes setting up a company that already exists, in one controller action that returns JSON.
 * It loads the company through services taken from the Spring application context. In demo mode it
 * writes fixed values: a sample address, a CFDI series with certificate and key files copied from
 * the CsdDemo folder, a logo, and two services priced at zero. Otherwise it applies the
 * registration data parsed from the configuration JSON: company fields, a series whose
 * certificate, key and logo come from a temporary upload folder, a service, an optional client,
 * mail settings and the credentials of user 1. Both paths then save the same sales and backup
 * settings and report the installation to a SOAP web service, and any exception in the main work
 * rolls back the current database transaction and returns success:false.
 */
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using Org.BouncyCastle.X509;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Web.ServicioRegistroEmpresa;



namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ConfiguracionController : SuperAdminController
    {



        #region RegistrarEmpresa
        /// <summary>
        /// In the demo case only idEmpresa and esDemo shape the setup, while empresa, modulos,
        /// claveAcceso, version, correo and tipo still reach the web service call at the end. When
        /// esDemo is false, configuracion must hold the RegistroEmpresa JSON, since every step of
        /// that branch reads from it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegistrarEmpresa(string empresa, string modulos, string claveAcceso, string version, string correo, string tipo, int idEmpresa, bool esDemo, string configuracion = "")
        {
            // The context and all six services are fetched before the try block, so a missing
            // object name or a failed cast leaves the action as an exception instead of producing
            // the success:false JSON.
            IApplicationContext ctx = ContextRegistry.GetContext();

            // Each GetObject looks a service up by its configured object name, and each cast
            // requires the registered object to implement that interface.
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCliente servCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosSerieFolioDocumento servSFDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IServiciosArticuloServicio servServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosUsuario servUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosConfiguracionGlobal servConfigGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

            try
            {


                #region  Alta de empresa

                // The company must already exist: if FindById returns null, the next assignment
                // throws and the outer catch turns it into success:false.
                var eEmpresa = servEmpresa.FindById(idEmpresa);

                // This flag is cleared for both branches. The demo branch persists it through its
                // first Update, and the registration branch through its own Update.
                eEmpresa.MostrarAsistente = false;

                // The demo path uses only literal values, and configuracion is never read on it.
                if (esDemo)
                {
                    // Replaces whatever address the company had with a fixed sample one. The same
                    // literal is reused in the registration branch when no country name is given.
                    eEmpresa.Direccion = new Direccion()
                    {
                        Pais = 1,
                        Ciudad = "CIUDAD OBREGON",
                        Municipio = "CAJEME",
                        CodigoPostal = "00000",
                        PaisNombre = "México",
                        Calle = "CALLE EJEMPLO",
                        NumeroExterior = "100",
                        Estado = 26,
                        EstadoNombre = "Sonora"
                    };
                    // Persists the cleared flag and the sample address before any dependent record
                    // is created.
                    servEmpresa.Update(eEmpresa);

                    // Builds the demo CFDI series. Its Id is read after Save to build the folders
                    // that receive its certificate and logo files.
                    SerieFolioDocumento eSerieFolioDocumento = new SerieFolioDocumento();
                    eSerieFolioDocumento.NombreLogotipo = "VELLELIO_CFD.png";

                    eSerieFolioDocumento.Empresa = new EmpresaDTO() { Id = idEmpresa };
                    eSerieFolioDocumento.Sucursal = new SucursalDTO() { Id = 1 };
                    // The voucher type, scheme, regime, tax and PAC values are catalog ids fixed
                    // in code. The registration branch uses the same ones, except that regime and
                    // PAC come from its data.
                    eSerieFolioDocumento.TipoComprobante = new TipoComprobanteVenta() { Id = 8 };
                    eSerieFolioDocumento.Serie = "CFDI";
                    eSerieFolioDocumento.Nombre = "Factura Electrónica CFDI";
                    eSerieFolioDocumento.Esquema = new EsquemaCFD() { Id = 5 };
                    // Sets one folio range, 1 to 9999999, valid from today until four years later.
                    // UltimoFolio starts at 0, below FolioDesde.
                    eSerieFolioDocumento.HistFolios = new List<Folio>() {
                                                                                    new Folio(){ VigDesde=DateTime.Today, VigHasta=DateTime.Today.AddYears(4), SerieFolioDocto=eSerieFolioDocumento, FolioDesde=1, FolioHasta=9999999}
                                                                               };
                    eSerieFolioDocumento.UltimoFolio = 0;
                    // The demo certificate entry is valid from five days ago to one year ahead and
                    // names the .cer and .key files copied below. Its password is stored as Base64
                    // of the ASCII bytes rather than as plain text.
                    eSerieFolioDocumento.HistCSD = new List<CSD>() {
                                                                                    new CSD(){ VigDesde=DateTime.Today.AddDays(-5), VigHasta=DateTime.Today.AddYears(1), SerieFolioDocto=eSerieFolioDocumento, Contrasena=Convert.ToBase64String(System.Text.ASCIIEncoding.ASCII.GetBytes("12345678a")),
                                                                                               RutaCer="CSD_Pruebas.cer", RutaKey="KEY_Pruebas.key"}
                                                                               };
                    eSerieFolioDocumento.FormatoImpresion = "Cfdi33";
                    eSerieFolioDocumento.RegimenSAT = new c_RegimenFiscal() { Id = 1 }; //OTROS
                    eSerieFolioDocumento.Impuesto = new ImpuestoVentaCompra() { Id = 2 }; //IVA
                    eSerieFolioDocumento.RetenerIVA = true;
                    eSerieFolioDocumento.RetenerISR = true;
                    eSerieFolioDocumento.PacUnoSeleccionado = true;
                    eSerieFolioDocumento.Pac = 4;
                    // Flags the series to use PAC test data. The PAC user and password are
                    // literals, and the password is already in its stored form.
                    eSerieFolioDocumento.UsarDatosPruebaPAC = true;
                    eSerieFolioDocumento.UsuarioPac = "demo";
                    eSerieFolioDocumento.UsuarioPassPac = "MTIzNDU2Nzg5";
                    // int.Parse throws a FormatException if sm.idUsuario is not a whole number.
                    // The outer catch handles that like any other failure; the same parse recurs
                    // in every record built here.
                    eSerieFolioDocumento.InformacionGenerica = new InformacionGenerica() { Alta = System.DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Serie CFDI predefinido para uso Demostración" };

                    servSFDocumento.Save(eSerieFolioDocumento);



                    // Source folder for the demo certificate files, directly under the
                    // application's base directory.
                    String pathOrigen = AppDomain.CurrentDomain.BaseDirectory + "CsdDemo\\";
                    PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                    // Builds BaseDirectory + RutaRaiz + idBaseDatos, then \1\1, the series Id and
                    // RutaCertificados, and swaps backslashes for the platform separator. If
                    // RutaRaiz were "Archivos\", idBaseDatos "7", the Id 15 and RutaCertificados
                    // "Certificados\", the result would end in Archivos\7\1\1\15\Certificados\.
                    // File names are appended by plain concatenation, so the path needs a trailing
                    // separator.
                    string pathDestino = (AppDomain.CurrentDomain.BaseDirectory + pathSettings.RutaRaiz + @sm.idBaseDatos + "\\1" + "\\1" + "\\" + eSerieFolioDocumento.Id + "\\" + pathSettings.RutaCertificados).Replace('\\', Path.DirectorySeparatorChar);
                    // CreateDirectory also creates any missing parent folders, so a new database
                    // or series gets its whole tree in this step.
                    if (!Directory.Exists(pathDestino))
                    {
                        Directory.CreateDirectory(pathDestino);
                    }
                    // Each required file is first checked in the source folder. A missing source
                    // aborts the demo setup with an exception, while a destination file that
                    // already exists is left untouched.
                    if (System.IO.File.Exists(pathOrigen + "CSD_Pruebas.cer"))
                    {
                        if (!System.IO.File.Exists(@pathDestino + "CSD_Pruebas.cer"))
                        {
                            System.IO.File.Copy(pathOrigen + "CSD_Pruebas.cer", @pathDestino + "CSD_Pruebas.cer", true);
                            // Sets the copy's attributes to Normal, clearing any read-only or
                            // other flags it carries.
                            System.IO.File.SetAttributes(@pathDestino + "CSD_Pruebas.cer", FileAttributes.Normal);
                        }
                    }
                    else
                    {
                        // This is thrown after the series has already been saved, so the outer
                        // catch's rollback is what undoes it.
                        throw new Exception("No se puede crear la Empresa Demostración, los archivos necesarios no fueron encontrados, no se encontró el archivo CSD_Pruebas.cer");
                    }
                    if (System.IO.File.Exists(pathOrigen + "KEY_Pruebas.key"))
                    {
                        if (!System.IO.File.Exists(@pathDestino + "KEY_Pruebas.key"))
                        {
                            System.IO.File.Copy(pathOrigen + "KEY_Pruebas.key", @pathDestino + "KEY_Pruebas.key", true);
                            System.IO.File.SetAttributes(@pathDestino + "KEY_Pruebas.key", FileAttributes.Normal);
                        }
                    }
                    else
                    {
                        throw new Exception("No se puede crear la Empresa Demostración, los archivos necesarios no fueron encontrados, no se encontró el archivo KEY_Pruebas.key");
                    }

                    // The logo is looked up and copied under pathSettings.SystemUrl rather than
                    // BaseDirectory, with the same \1\1\<series Id> layout ending in Logotipos.
                    // Unlike the certificate path, these strings keep their backslashes.
                    if (System.IO.File.Exists(pathSettings.SystemUrl + @"Cfd\Logotipos\VELLELIO_CFD.png"))
                    {
                        // The logo folder path is spelled out in full for the check, the creation
                        // and the copy, so all three expressions must stay identical.
                        if (!Directory.Exists(@pathSettings.SystemUrl + pathSettings.RutaRaiz + @sm.idBaseDatos + "\\1" + "\\1" + "\\" + eSerieFolioDocumento.Id + "\\Logotipos"))
                        {
                            Directory.CreateDirectory(@pathSettings.SystemUrl + pathSettings.RutaRaiz + @sm.idBaseDatos + "\\1" + "\\1" + "\\" + eSerieFolioDocumento.Id + "\\Logotipos");
                        }
                        if (!System.IO.File.Exists(@pathSettings.SystemUrl + pathSettings.RutaRaiz + @sm.idBaseDatos + "\\1" + "\\1" + "\\" + eSerieFolioDocumento.Id + "\\Logotipos\\VELLELIO_CFD.png"))
                        {
                            String pathOrigenLogo = pathSettings.SystemUrl + @"Cfd\Logotipos\VELLELIO_CFD.png";
                            // The copy runs without the overwrite flag, which is consistent with
                            // the existence check just above.
                            System.IO.File.Copy(pathOrigenLogo, @pathSettings.SystemUrl + pathSettings.RutaRaiz + @sm.idBaseDatos + "\\1" + "\\1" + "\\" + eSerieFolioDocumento.Id + "\\Logotipos\\VELLELIO_CFD.png");
                        }
                    }
                    else
                    {
                        throw new Exception("No se puede crear la Empresa Demostración, los archivos necesarios no fueron encontrados, no se encontró el archivo VELLELIO_CFD.png");
                    }


                    // First demo service: key "1", named Servicio, zero base price and the default
                    // SAT product key. The ids for class, category, type, account, currency, units
                    // and line are fixed catalog values.
                    ArticuloServicio eProductoServicio = new ArticuloServicio();
                    eProductoServicio.Empresa = new EmpresaDTO() { Id = idEmpresa };
                    eProductoServicio.Sucursal = new SucursalDTO() { Id = 1 };
                    eProductoServicio.Clave = "1";
                    eProductoServicio.Nombre = "Servicio";
                    eProductoServicio.NombreCorto = "";
                    eProductoServicio.ClaseArticulo = new ClaseArticulo() { Id = 2 };  //SERVICIO
                    eProductoServicio.Categoria = new CategoriaArticulo() { Id = 1 }; //GENERICO
                    eProductoServicio.TipoArticulo = new TipoArticulo() { Id = 1 };  //PRODUCTO
                    eProductoServicio.CuentaSAInventario = new CuentaInventario() { Id = 1 };
                    eProductoServicio.MonedaDelPrecio = new Moneda() { Id = 1 };  //PESOS
                    eProductoServicio.UnidadMedidaUno = new UnidadMedida() { Id = 40 }; //PIEZA
                    eProductoServicio.UnidadMedidaCompra = new UnidadMedida() { Id = 40 }; //PIEZA
                    eProductoServicio.Linea = new Linea() { Id = 73 };
                    eProductoServicio.NumeroDecimalesUno = 2;
                    eProductoServicio.InformacionGenerica = new InformacionGenerica() { Alta = System.DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Artículo/Servicio predefinido para uso Demostración" };
                    // The price history starts three days before today, so its Desde date is
                    // already in the past when the service is created.
                    eProductoServicio.HistoricosPrecioVenta = new List<ArticuloHistoricoPrecioVenta>() {
                           new ArticuloHistoricoPrecioVenta()
                           {
                               // Each history entry points back to its article, so the link exists
                               // in both directions before Save.
                               Articulo = eProductoServicio,
                               Desde = DateTime.Today.AddDays(-3),
                               PrecioBase = 0,
                               Impuesto = new ArticuloImpuestoAplicable(){ Id = 1}

                           }
                    };
                    eProductoServicio.ClaveProductoServicioSAT = new c_ClaveProdServ() { Id = 1 }; //DEFAULT
                    servServicio.Save(eProductoServicio);
                    // Second demo service, with key NM_PP and name Pago. It differs from the first
                    // only in key, name and SAT product key id.
                    ArticuloServicio eProductoServicio2 = new ArticuloServicio();
                    eProductoServicio2.Empresa = new EmpresaDTO() { Id = idEmpresa };
                    eProductoServicio2.Sucursal = new SucursalDTO() { Id = 1 };
                    eProductoServicio2.Clave = "NM_PP";
                    eProductoServicio2.Nombre = "Pago";
                    eProductoServicio2.NombreCorto = "";
                    eProductoServicio2.ClaseArticulo = new ClaseArticulo() { Id = 2 };  //SERVICIO
                    eProductoServicio2.Categoria = new CategoriaArticulo() { Id = 1 }; //GENERICO
                    eProductoServicio2.TipoArticulo = new TipoArticulo() { Id = 1 };  //PRODUCTO
                    eProductoServicio2.CuentaSAInventario = new CuentaInventario() { Id = 1 };
                    eProductoServicio2.MonedaDelPrecio = new Moneda() { Id = 1 };  //PESOS
                    eProductoServicio2.UnidadMedidaUno = new UnidadMedida() { Id = 40 }; //PIEZA
                    eProductoServicio2.UnidadMedidaCompra = new UnidadMedida() { Id = 40 }; //PIEZA
                    eProductoServicio2.Linea = new Linea() { Id = 73 };
                    eProductoServicio2.NumeroDecimalesUno = 2;
                    eProductoServicio2.InformacionGenerica = new InformacionGenerica() { Alta = System.DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Artículo/Servicio predefinido para uso Demostración" };
                    eProductoServicio2.HistoricosPrecioVenta = new List<ArticuloHistoricoPrecioVenta>() {
                           new ArticuloHistoricoPrecioVenta()
                           {
                               Articulo = eProductoServicio2,
                               Desde = DateTime.Today.AddDays(-3),
                               PrecioBase = 0,
                               Impuesto = new ArticuloImpuestoAplicable(){ Id = 1}

                           }
                    };
                    eProductoServicio2.ClaveProductoServicioSAT = new c_ClaveProdServ() { Id = 51542 };
                    servServicio.Save(eProductoServicio2);

                }
                else
                {
                    // Both dates start as today. If a .cer file in the temporary folder matches
                    // NombreCer, its NotBefore and NotAfter replace them on the first CSD entry;
                    // otherwise that entry keeps today for both ends.
                    var fechaActual = DateTime.Today;
                    var fechaVenceCertificado = DateTime.Today;
                    string nombreLogo = "";

                    // Parses the configuration JSON into RegistroEmpresa. If the conversion yields
                    // null, the first property access throws and the outer catch returns
                    // success:false.
                    var oRegistroEmpresa = (RegistroEmpresa)JsonManager.ConvertJsonToObject(typeof(RegistroEmpresa), configuracion);

                    eEmpresa.Nombre = empresa;
                    // The empty list is replaced at once by the parsed module list, so Modulos
                    // ends up exactly as sent in the JSON.
                    eEmpresa.Modulos = new List<SubModulo>();

                    eEmpresa.Modulos = oRegistroEmpresa.ListaModulos;
                    eEmpresa.EsDemo = false;
                    eEmpresa.MostrarAsistente = false;
                    eEmpresa.Rfc = oRegistroEmpresa.RfcEmpresa;
                    eEmpresa.Curp = oRegistroEmpresa.CurpEmpresa;
                    eEmpresa.NumeroEstaciones = oRegistroEmpresa.NumeroEstaciones;
                    // The company access key comes from the claveAcceso argument through
                    // EncryptionHelper.Encrypt. The user access key set later comes from the JSON
                    // instead.
                    eEmpresa.ClaveAcceso = EncryptionHelper.Encrypt(claveAcceso);
                    eEmpresa.Clase = new ClaseEmpresa() { Id = oRegistroEmpresa.IdClaseEmpresa };
                    // Address fields are copied one by one into the existing Direccion. The
                    // company must already have an address object and the JSON must carry
                    // DireccionEmpresa, or these lines throw.
                    eEmpresa.Direccion.Calle = oRegistroEmpresa.DireccionEmpresa.Calle;
                    eEmpresa.Direccion.Ciudad = oRegistroEmpresa.DireccionEmpresa.Ciudad;
                    eEmpresa.Direccion.CodigoPostal = oRegistroEmpresa.DireccionEmpresa.CodigoPostal;
                    eEmpresa.Direccion.Colonia = oRegistroEmpresa.DireccionEmpresa.Colonia;
                    eEmpresa.Direccion.EntreCalle = oRegistroEmpresa.DireccionEmpresa.EntreCalle;
                    eEmpresa.Direccion.Estado = oRegistroEmpresa.DireccionEmpresa.Estado;
                    eEmpresa.Direccion.EstadoNombre = oRegistroEmpresa.DireccionEmpresa.EstadoNombre;
                    eEmpresa.Direccion.Internet = oRegistroEmpresa.DireccionEmpresa.Internet;
                    eEmpresa.Direccion.Municipio = oRegistroEmpresa.DireccionEmpresa.Municipio;
                    eEmpresa.Direccion.Nombre = oRegistroEmpresa.DireccionEmpresa.Nombre;
                    eEmpresa.Direccion.NumeroExterior = oRegistroEmpresa.DireccionEmpresa.NumeroExterior;
                    eEmpresa.Direccion.NumeroInterior = oRegistroEmpresa.DireccionEmpresa.NumeroInterior;
                    eEmpresa.Direccion.Pais = oRegistroEmpresa.DireccionEmpresa.Pais;
                    eEmpresa.Direccion.PaisNombre = oRegistroEmpresa.DireccionEmpresa.PaisNombre;
                    eEmpresa.Direccion.Telefono = oRegistroEmpresa.DireccionEmpresa.Telefono;


                    // Saves the company before the country check, which may save it a second time.
                    servEmpresa.Update(eEmpresa);

                    // With no country name in the JSON, the address just copied is replaced by the
                    // fixed sample address and saved again.
                    if (String.IsNullOrEmpty(oRegistroEmpresa.DireccionEmpresa.PaisNombre))
                    {
                        eEmpresa.Direccion = new Direccion()
                        {
                            Pais = 1,
                            Ciudad = "CIUDAD OBREGON",
                            Municipio = "CAJEME",
                            CodigoPostal = "00000",
                            PaisNombre = "México",
                            Calle = "CALLE EJEMPLO",
                            NumeroExterior = "100",
                            Estado = 26,
                            EstadoNombre = "Sonora"
                        };
                        servEmpresa.Update(eEmpresa);
                    }

                    // Registration series: same layout as the demo one, but logo name, serie,
                    // regime, PAC user and passwords come from the JSON. As in the demo branch,
                    // the Id is read after Save to build the file paths.
                    SerieFolioDocumento eSerieFolioDocumento = new SerieFolioDocumento();
                    eSerieFolioDocumento.NombreLogotipo = oRegistroEmpresa.NombreLogo;

                    eSerieFolioDocumento.Empresa = new EmpresaDTO() { Id = eEmpresa.Id };
                    eSerieFolioDocumento.Sucursal = new SucursalDTO() { Id = 1 };
                    eSerieFolioDocumento.TipoComprobante = new TipoComprobanteVenta() { Id = 8 };
                    eSerieFolioDocumento.Serie = oRegistroEmpresa.Serie;
                    eSerieFolioDocumento.Nombre = "Factura Electrónica CFDI";
                    eSerieFolioDocumento.Esquema = new EsquemaCFD() { Id = 5 };
                    eSerieFolioDocumento.HistFolios = new List<Folio>() {
                                                                                    new Folio(){ VigDesde=DateTime.Today, VigHasta=DateTime.Today.AddYears(4), SerieFolioDocto=eSerieFolioDocumento, FolioDesde=1, FolioHasta=9999999}
                                                                               };
                    eSerieFolioDocumento.UltimoFolio = 0;
                    // Validity starts as today to today, and the certificate read in the loop
                    // overwrites both values on this first entry. The CSD password is stored
                    // through EncryptionHelper.Base64Encode.
                    eSerieFolioDocumento.HistCSD = new List<CSD>() {
                                                                                    new CSD(){ VigDesde=fechaActual, VigHasta=fechaVenceCertificado, SerieFolioDocto=eSerieFolioDocumento, Contrasena=EncryptionHelper.Base64Encode(oRegistroEmpresa.ContrasenaCSD),
                                                                                               RutaCer=oRegistroEmpresa.NombreCer, RutaKey=oRegistroEmpresa.NombreKey}
                                                                               };
                    eSerieFolioDocumento.FormatoImpresion = "Cfdi33";
                    eSerieFolioDocumento.RegimenSAT = new c_RegimenFiscal() { Id = oRegistroEmpresa.IdRegimen };
                    eSerieFolioDocumento.Impuesto = new ImpuestoVentaCompra() { Id = 2 }; //IVA
                    eSerieFolioDocumento.RetenerIVA = true;
                    eSerieFolioDocumento.RetenerISR = true;
                    eSerieFolioDocumento.PacUnoSeleccionado = true;
                    eSerieFolioDocumento.Pac = oRegistroEmpresa.Pac;
                    eSerieFolioDocumento.UsuarioPac = oRegistroEmpresa.UsuarioPAC;
                    eSerieFolioDocumento.UsuarioPassPac = EncryptionHelper.Base64Encode(oRegistroEmpresa.PassPAC);
                    eSerieFolioDocumento.InformacionGenerica = new InformacionGenerica() { Alta = System.DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Serie generada por el Asistente de Instalación" };

                    servSFDocumento.Save(eSerieFolioDocumento);

                    // Uploaded certificate, key and logo files are expected in CFD\CsdTemporal
                    // under the base directory. Directory.GetFiles throws if that folder is
                    // missing, which ends in success:false.
                    String pathOrigen = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CFD", "CsdTemporal");
                    PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                    // Uses the same destination layout as the demo branch, keyed by idBaseDatos
                    // and the new series Id.
                    string pathDestino = (AppDomain.CurrentDomain.BaseDirectory + pathSettings.RutaRaiz + @sm.idBaseDatos + "\\1" + "\\1" + "\\" + eSerieFolioDocumento.Id + "\\" + pathSettings.RutaCertificados).Replace('\\', Path.DirectorySeparatorChar);
                    if (!Directory.Exists(pathDestino))
                    {
                        Directory.CreateDirectory(pathDestino);
                    }
                    // Visits every file in the temporary folder. .cer and .key files are handled
                    // for the certificate folder, and any other file is treated as a logo.
                    var obtenerArchivosCsdTemporal = Directory.GetFiles(pathOrigen);
                    foreach (var ubicacionArchivo in obtenerArchivosCsdTemporal)
                    {
                        string archivoAmover = ubicacionArchivo;
                        // The extension test lowercases the path, so .CER or .Key match too. The
                        // name comparisons below, however, use exact, case-sensitive equality with
                        // NombreCer, NombreKey and NombreLogo.
                        string nombreArchivo = Path.GetFileName(archivoAmover);
                        //SE COPIA EL CERTIFICADO Y LLAVE 
                        if (ubicacionArchivo.ToLower().EndsWith(".cer") || ubicacionArchivo.ToLower().EndsWith(".key"))
                        {

                            // A certificate or key file is copied only when the destination has no
                            // file of that name and its name equals NombreCer or NombreKey. Other
                            // .cer or .key files in the folder are ignored.
                            if (!System.IO.File.Exists(@pathDestino + nombreArchivo))
                            {
                                if (nombreArchivo == oRegistroEmpresa.NombreCer || nombreArchivo == oRegistroEmpresa.NombreKey)
                                {
                                    System.IO.File.Copy(archivoAmover, @pathDestino + nombreArchivo, true);
                                    System.IO.File.SetAttributes(@pathDestino + nombreArchivo, FileAttributes.Normal);
                                }

                            }

                            if (ubicacionArchivo.ToLower().EndsWith(".cer"))
                            {
                                if (nombreArchivo == oRegistroEmpresa.NombreCer)
                                {

                                    // Validity is read from the matching certificate in the
                                    // temporary folder, not from the copy. It is read even when
                                    // the copy was skipped because the destination already held
                                    // the file.
                                    X509CertificateParser cp = new X509CertificateParser();
                                    // The stream is closed right after parsing, so the file is no
                                    // longer held open when the temporary files are deleted later.
                                    FileStream fs = new FileStream(ubicacionArchivo, FileMode.Open);
                                    X509Certificate cert = cp.ReadCertificate(fs);
                                    fs.Close();

                                    // NotAfter and NotBefore go into the first CSD entry after the
                                    // series was saved. Nothing later in this method saves the
                                    // series again.
                                    eSerieFolioDocumento.HistCSD[0].VigHasta = cert.NotAfter;
                                    eSerieFolioDocumento.HistCSD[0].VigDesde = cert.NotBefore;
                                }
                            }

                        }
                        else//SE COPIA LOGOTIPO
                        {
                            // Under the web application's folder, as the certificates above (SystemUrl is its address), joined for this system.
                            string pathLogotipos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Tools.RutaLocal(pathSettings.RutaRaiz) + sm.idBaseDatos, "1", "1", eSerieFolioDocumento.Id.ToString(), "Logotipos");
                            // The per-series Logotipos folder is created for any non-certificate
                            // file, even one that will not be copied because its name differs from
                            // NombreLogo.
                            if (!Directory.Exists(pathLogotipos))
                            {
                                Directory.CreateDirectory(pathLogotipos);
                            }

                            // Ends up holding the name of the last non-certificate file visited,
                            // whether or not it matched NombreLogo.
                            nombreLogo = nombreArchivo;

                            // A logo is copied only if it is absent from the folder and named
                            // exactly NombreLogo, the name the series already records as its logo.
                            if (!System.IO.File.Exists(Path.Combine(pathLogotipos, nombreArchivo)))
                            {
                                if (nombreArchivo == oRegistroEmpresa.NombreLogo)
                                {
                                    string pathOrigenLogo = archivoAmover;
                                    System.IO.File.Copy(pathOrigenLogo, Path.Combine(pathLogotipos, nombreArchivo));
                                }
                            }
                        }
                    }


                    // A registration with ClaveArticulo gets a service built from its key, name
                    // and base price under eEmpresa.Id. Without one, the same default service as
                    // in the demo is created under idEmpresa.
                    if (!String.IsNullOrEmpty(oRegistroEmpresa.ClaveArticulo))
                    {
                        ArticuloServicio eProductoServicio = new ArticuloServicio();
                        eProductoServicio.Empresa = new EmpresaDTO() { Id = eEmpresa.Id };
                        eProductoServicio.Sucursal = new SucursalDTO() { Id = 1 };
                        eProductoServicio.Clave = oRegistroEmpresa.ClaveArticulo;
                        eProductoServicio.Nombre = oRegistroEmpresa.NombreArticulo;
                        eProductoServicio.NombreCorto = "";
                        eProductoServicio.ClaseArticulo = new ClaseArticulo() { Id = 2 };  //SERVICIO
                        eProductoServicio.Categoria = new CategoriaArticulo() { Id = 1 }; //GENERICO
                        eProductoServicio.TipoArticulo = new TipoArticulo() { Id = 1 };  //PRODUCTO
                        eProductoServicio.CuentaSAInventario = new CuentaInventario() { Id = 1 };
                        eProductoServicio.MonedaDelPrecio = new Moneda() { Id = 1 };  //PESOS
                        eProductoServicio.UnidadMedidaUno = new UnidadMedida() { Id = 40 }; //PIEZA
                        eProductoServicio.NumeroDecimalesUno = 2;
                        eProductoServicio.InformacionGenerica = new InformacionGenerica() { Alta = System.DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Artículo/Servicio generado por el Asistente de Instalación" };
                        // The price history starts three days before today and uses the PrecioBase
                        // sent in the JSON.
                        eProductoServicio.HistoricosPrecioVenta = new List<ArticuloHistoricoPrecioVenta>() {
                            new ArticuloHistoricoPrecioVenta()
                            {
                                Articulo = eProductoServicio,
                                Desde = DateTime.Today.AddDays(-3),
                                PrecioBase = oRegistroEmpresa.PrecioBase,
                                Impuesto = new ArticuloImpuestoAplicable(){ Id = 1}
                            }
                        };

                        servServicio.Save(eProductoServicio);
                    }
                    else
                    {
                        // Default service with key "1", name Servicio, zero price and the default
                        // SAT product key, as in the demo branch.
                        ArticuloServicio eProductoServicio = new ArticuloServicio();
                        eProductoServicio.Empresa = new EmpresaDTO() { Id = idEmpresa };
                        eProductoServicio.Sucursal = new SucursalDTO() { Id = 1 };
                        eProductoServicio.Clave = "1";
                        eProductoServicio.Nombre = "Servicio";
                        eProductoServicio.NombreCorto = "";
                        eProductoServicio.ClaseArticulo = new ClaseArticulo() { Id = 2 };  //SERVICIO
                        eProductoServicio.Categoria = new CategoriaArticulo() { Id = 1 }; //GENERICO
                        eProductoServicio.TipoArticulo = new TipoArticulo() { Id = 1 };  //PRODUCTO
                        eProductoServicio.CuentaSAInventario = new CuentaInventario() { Id = 1 };
                        eProductoServicio.MonedaDelPrecio = new Moneda() { Id = 1 };  //PESOS
                        eProductoServicio.UnidadMedidaUno = new UnidadMedida() { Id = 40 }; //PIEZA
                        eProductoServicio.NumeroDecimalesUno = 2;
                        eProductoServicio.InformacionGenerica = new InformacionGenerica() { Alta = System.DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Artículo/Servicio predefinido para uso Demostración" };
                        eProductoServicio.HistoricosPrecioVenta = new List<ArticuloHistoricoPrecioVenta>() {
                               new ArticuloHistoricoPrecioVenta()
                               {
                                   Articulo = eProductoServicio,
                                   Desde = DateTime.Today.AddDays(-3),
                                   PrecioBase = 0,
                                   Impuesto = new ArticuloImpuestoAplicable(){ Id = 1}

                               }
                        };
                        eProductoServicio.ClaveProductoServicioSAT = new c_ClaveProdServ() { Id = 1 }; //DEFAULT
                        servServicio.Save(eProductoServicio);
                    }

                    // A client is created only when the JSON names one. Its key is fixed at 2, and
                    // DireccionCliente must be present or the field copies throw.
                    if (!String.IsNullOrEmpty(oRegistroEmpresa.NombreCliente))
                    {
                        Cliente eCliente = new Cliente();

                        eCliente.Empresa = new EmpresaDTO() { Id = idEmpresa };
                        eCliente.Sucursal = new SucursalDTO() { Id = 1 };
                        eCliente.Clave = 2;
                        eCliente.Nombre = oRegistroEmpresa.NombreCliente;
                        eCliente.TiposPersonasSAT = new TipoPersonaSAT() { Id = oRegistroEmpresa.TipoPersonaSAT };
                        eCliente.Rfc = oRegistroEmpresa.RfcCliente;
                        eCliente.Direccion = new Direccion();
                        eCliente.Direccion.Calle = oRegistroEmpresa.DireccionCliente.Calle;
                        eCliente.Direccion.Ciudad = oRegistroEmpresa.DireccionCliente.Ciudad;
                        eCliente.Direccion.CodigoPostal = oRegistroEmpresa.DireccionCliente.CodigoPostal;
                        eCliente.Direccion.Colonia = oRegistroEmpresa.DireccionCliente.Colonia;
                        eCliente.Direccion.EntreCalle = oRegistroEmpresa.DireccionCliente.EntreCalle;
                        eCliente.Direccion.Estado = oRegistroEmpresa.DireccionCliente.Estado;
                        eCliente.Direccion.EstadoNombre = oRegistroEmpresa.DireccionCliente.EstadoNombre;
                        eCliente.Direccion.Internet = oRegistroEmpresa.DireccionCliente.Internet;
                        eCliente.Direccion.Municipio = oRegistroEmpresa.DireccionCliente.Municipio;
                        eCliente.Direccion.Nombre = oRegistroEmpresa.DireccionCliente.Nombre;
                        eCliente.Direccion.NumeroExterior = oRegistroEmpresa.DireccionCliente.NumeroExterior;
                        eCliente.Direccion.NumeroInterior = oRegistroEmpresa.DireccionCliente.NumeroInterior;
                        eCliente.Direccion.Pais = oRegistroEmpresa.DireccionCliente.Pais;
                        eCliente.Direccion.PaisNombre = oRegistroEmpresa.DireccionCliente.PaisNombre;
                        eCliente.Direccion.Telefono = oRegistroEmpresa.DireccionCliente.Telefono;

                        // A contact with the client's mail, flagged EnviarCF, is added only when a
                        // mail address was given. Otherwise Contactos is left as the Cliente
                        // object has it.
                        if (!String.IsNullOrEmpty(oRegistroEmpresa.CorreoCliente))
                        {
                            eCliente.Contactos = new List<Contacto>() { new Contacto() { EnviarCF = true, Correo = oRegistroEmpresa.CorreoCliente } };
                        }


                        // Class, type, report totals, currency, payment form and method, and
                        // delivery type and channel are fixed catalog ids.
                        eCliente.Clase = new ClaseCliente() { Id = 1 };
                        eCliente.Tipo = new TipoCliente() { Id = 1 };
                        eCliente.TotalReporte = new TotalReporte() { Id = 1 };
                        eCliente.MonedaNormalVenta = new Moneda() { Id = 1 };
                        eCliente.FormaPago = new FormaPago() { Id = 2 };
                        eCliente.MetodoPago = new MetodoPago() { Id = 9 };
                        eCliente.TipoEntrega = new TipoEntregaCliente() { Id = 1 };
                        eCliente.ConductoEntrega = new ConductoEntrega() { Id = 1 };
                        eCliente.InformacionGenerica = new InformacionGenerica() { Alta = System.DateTime.Today, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = "Cliente generado por el Asistente de Instalación" };

                        servCliente.Save(eCliente);
                    }

                    // Mail server settings are stored as ConfiguracionGlobal rows keyed by Campo,
                    // for idEmpresa and Sucursal 1. Each value passes through
                    // Tools.ReemplazarCaracteres first.
                    servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "ServidorSMTP", Valor = Tools.ReemplazarCaracteres(oRegistroEmpresa.ServidorSMTP), Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                    servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "PuertoSMTP", Valor = Tools.ReemplazarCaracteres(oRegistroEmpresa.Puerto), Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                    servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "SMTPSSL", Valor = Tools.ReemplazarCaracteres(oRegistroEmpresa.UtilizaSSL.ToString()), Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                    servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "CorreoElectronico", Valor = Tools.ReemplazarCaracteres(oRegistroEmpresa.Correo), Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                    servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "ContrasenaSMTP", Valor = Tools.ReemplazarCaracteres(oRegistroEmpresa.ContrasenaCorreo), Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });

                    // Credentials go to the user with Id 1. The access key is stored as sent and
                    // the password through EncryptionHelper.EncriptarMD5; if FindById returns
                    // null, the assignment throws.
                    var usuarioCreado = servUsuario.FindById(1);

                    usuarioCreado.ClaveAcceso = oRegistroEmpresa.ClaveAccesoUsuario;
                    usuarioCreado.Contrasena = EncryptionHelper.EncriptarMD5(oRegistroEmpresa.ContrasenaUsuario);
                    servUsuario.Update(usuarioCreado);

                    System.GC.Collect();
                    var rutaAplicacion = System.AppDomain.CurrentDomain.BaseDirectory;
                    // Deletes every file left in CsdTemporal, including files that were not copied
                    // because their names did not match. This runs only after all records above
                    // were saved, so a failure earlier leaves the uploads in place.
                    var rutaArchivosTemporales = Directory.GetFiles(Path.Combine(rutaAplicacion, "CFD", "CsdTemporal"));
                    foreach (var archivoTemporal in rutaArchivosTemporales)
                    {
                        System.IO.File.Delete(archivoTemporal);
                    }
                }


                // These sales options are saved for both branches with the value "True", each as
                // its own ConfiguracionGlobal row for idEmpresa and Sucursal 1.
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasImprimirAlGuardar", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasImprimirLeyendas", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasSugerirUltimoFolio", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasUtilizarCapturaRapida", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasDespuesGrabarNuevaFactura", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasEnviarCorreo", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasEnviarCorreoConfirmacion", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasImprimirCondicionPago", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasCapturaRapidaRenglones", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasEnviarCorreoCancelado", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasColocarFormaPago", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasImprimirComprobanteFuente", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosVentasProponerRegistro", Valor = "True", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                // The physical and logical backup paths are both set to the same fixed Windows
                // folder, whatever the server's layout.
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosRutaFisica", Valor = "C:\\inetpub\\wwwroot\\SuperADMINISTRADOR\\RespaldoBD\\", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });
                servConfigGlobal.Save(new ConfiguracionGlobal() { Campo = "DiversosRutaLogica", Valor = "C:\\inetpub\\wwwroot\\SuperADMINISTRADOR\\RespaldoBD\\", Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = 1 } });



                // Registration with the remote web service has its own try block. A failure here
                // is logged and rolls back the transaction on the current database, but control
                // then falls through to the success:true result.
                try
                {
                    Service1SoapClient ws = new Service1SoapClient();

                    // Sends a fixed product label and the current time, with the version argument
                    // formatted as yyyyMMdd HH:mm:ss. A version holding only a date is sent with
                    // 00:00:00 as its time, and an unparseable one throws a FormatException that
                    // the inner catch handles.
                    string respuestaServRegistro = ws.RegistrarInstalacion("SuperADMINISTRADOR 2014",
                                                                              empresa,
                                                                              modulos,
                                                                              claveAcceso,
                                                                              "",
                                                                              System.DateTime.Now.ToString("yyyyMMdd HH:mm:ss"),
                                                                              Convert.ToDateTime(version).ToString("yyyyMMdd HH:mm:ss"),
                                                                              correo,
                                                                              tipo);


                }
                catch (Exception ex)
                {
                    // Uses the request URL as the log4net logger name, so entries for this failure
                    // are grouped under that URL.
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error("ERROR AL REGISTRAR EN EL WS: " + ex.Message);
                }

                #endregion


            }
            catch (Exception ex)
            {
                // Rolls back whatever the services wrote in the current database transaction.
                // Folders created and files copied before the failure are not removed.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // This is the result for any exception thrown in the try, including parse errors,
                // missing source files and null data.
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }

            // Reached after either branch and the web service step. A failure in the web service
            // call does not change this result.
            return new JsonDataResult("{success:true}");
        }
        #endregion
    }
}
