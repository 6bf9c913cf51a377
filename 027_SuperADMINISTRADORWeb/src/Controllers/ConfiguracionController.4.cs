/*
 * Serves configuration screens: it lists vehicle alerts, stores and reads a pending-receipt
 * status, lists current orders and quotes, and handles key, certificate and backup uploads. Every
 * action resolves its services by name from the Spring application context on each call. The alert
 * actions fetch a list from the vehicle service, sort it and return it as JSON. The upload actions
 * copy the raw request body into folders under the application base directory, and RutaDentroDe
 * keeps each path inside its folder. A key must be uploaded before ValidarPasswordKey can check
 * it, and a certificate before ObtenerDatosCertificado can read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.ActionFilters;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.IO;
using VelleLio.Base.Data;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ConfiguracionController : SuperAdminController
    {
        /// <summary>
        /// Returns the license alerts from the vehicle service, sorted by company key and then
        /// date, as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        /// <summary>
        /// Obtiene la información de las alertas dependiendo al tipo especifico que se quiera buscar.
        /// </summary>
        /// <returns></returns>
        public ActionResult ObtenerAlertasMantenimientoVehiculosLicencia(int idEmpresa, int idSucursal)
        {
            // GetObject looks each service up by its object name, so these strings must match the
            // names in the Spring context configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVehiculo sv = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            
            
            
            IList<AlertasMantenimientoVehiculos> alertasMantenimiento = sv.ObtenerAlertasMantenimientoVehiculosLicencia();
            // OrderBy and ThenBy form a stable sort, so alerts with the same key and date keep the
            // service's order. For example, (A, day 2), (B, day 1), (A, day 1) sorts to (A, day
            // 1), (A, day 2), (B, day 1). ToList builds a new list.
            alertasMantenimiento = alertasMantenimiento.OrderBy(P => P.EmpresaClave).ThenBy(P => P.Fecha).Cast<AlertasMantenimientoVehiculos>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(alertasMantenimiento));
        }

        [SessionPerRequestFilter]
        /// <summary>
        /// Obtiene la información de las alertas dependiendo al tipo especifico que se quiera buscar.
        /// Se agrego filtro de vehiculos placas
        /// </summary>
        /// <returns></returns>
        public ActionResult ObtenerAlertasMantenimientoPlacaVehiculos(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVehiculo sv = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            
            
            // Same flow as the license alerts, but the list comes from the plate alert query.
            IList<AlertasMantenimientoVehiculos> alertasMantenimiento = sv.ObtenerAlertasMantenimientoVehiculosPlaca();
            alertasMantenimiento = alertasMantenimiento.OrderBy(P => P.EmpresaClave).ThenBy(P => P.Fecha).Cast<AlertasMantenimientoVehiculos>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(alertasMantenimiento));
        }

        [SessionPerRequestFilter]
        /// <summary>
        /// Obtiene la información de las alertas dependiendo al tipo especifico que se quiera buscar.
        /// Se agrego filtro de vehiculos tajeta circulacion
        /// </summary>
        /// <returns></returns>
        public ActionResult ObtenerAlertasTarjetaCirculacionVehiculos(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVehiculo sv = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            
            
            // Same flow again, with the circulation card alert query as the source.
            IList<AlertasMantenimientoVehiculos> alertasMantenimiento = sv.ObtenerAlertasTarjetaCirculacion();
            alertasMantenimiento = alertasMantenimiento.OrderBy(P => P.EmpresaClave).ThenBy(P => P.Fecha).Cast<AlertasMantenimientoVehiculos>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(alertasMantenimiento));
        }

        [SessionPerRequestFilter]
        /// <summary>
        /// Obtiene la información de las alertas dependiendo al tipo especifico que se quiera buscar.
        /// </summary>
        /// <returns></returns>
        public ActionResult ObtenerAlertasMantenimientoSeguroVehiculos(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVehiculo sv = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            
            
            IList<AlertasMantenimientoVehiculos> alertasMantenimiento = sv.ObtenerAlertasMantenimientoVehiculosSeguro();
            alertasMantenimiento = alertasMantenimiento.OrderBy(P => P.EmpresaClave).ThenBy(P => P.Fecha).Cast<AlertasMantenimientoVehiculos>().ToList();
            // Unlike the sibling actions, the JSON is Base64 encoded and placed in the message
            // field of a success object, so the client must decode message before it parses the
            // list.
            return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode( JsonManager.ConvertObjectToJSON(alertasMantenimiento, string.Empty)) + "'}");
        }

        [SessionPerRequestFilter]
        /// <summary>
        /// Obtiene la información de las alertas dependiendo al tipo especifico que se quiera buscar.
        /// </summary>
        /// <returns></returns>
        public ActionResult ObtenerAlertasMantenimientoServiciosVehiculos(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVehiculo sv = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            

            // Both filters are passed as empty strings. This list is sorted only by date, not by
            // company first.
            IList<AlertasMantenimientoVehiculos> alertasMantenimiento = sv.ObtenerVehiculosServicios("", "");
            alertasMantenimiento = alertasMantenimiento.OrderBy(P => P.Fecha).Cast<AlertasMantenimientoVehiculos>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(alertasMantenimiento));
        }

        [SessionPerRequestFilter]
        /// <summary>
        /// Actualiza la alerta del mantenimiento desde el popup de agregar servicio vehiculo
        /// </summary>
        /// <returns></returns>
        public ActionResult ActualizarAlertaMantenimientoServiciosVehiculos(string strAlerta, string strServicioVehiculoRealizado)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVehiculo sv = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Both arguments arrive as Base64 text wrapping JSON. Each is decoded and then
            // deserialized into its type before use.
            AlertasMantenimientoVehiculos amv = (AlertasMantenimientoVehiculos)JsonManager.ConvertJsonToObject(typeof(AlertasMantenimientoVehiculos), EncryptionHelper.Base64Decode(strAlerta));
            ServicioVehiculoRealizado svr = (ServicioVehiculoRealizado)JsonManager.ConvertJsonToObject(typeof(ServicioVehiculoRealizado), EncryptionHelper.Base64Decode(strServicioVehiculoRealizado));

            // The alert's IdVehiculo selects the vehicle. The performed service is appended to
            // that vehicle's collection, which is created first if it is null.
            Vehiculo v = sv.FindById(amv.IdVehiculo);
            v.NoEliminarRegistros = true;
            if (v.ServiciosRealizados == null)
            {
                v.ServiciosRealizados = new List<ServicioVehiculoRealizado>();
            }
            v.ServiciosRealizados.Add(svr);
            // Only the first scheduled entry whose Id equals the alert's Id is advanced. Its
            // odometer target becomes the performed odometer plus the repeat interval, for example
            // 15000 + 5000 = 20000, and its hour target becomes the vehicle's Hora plus
            // RepetirPorHora. If no entry matches, only the performed service is added.
            foreach (ServicioProgramadoDetalle sp in v.ServiciosProgramados)
            {
                if (sp.Id == amv.Id)
                {
                    sp.FechaSiguienteServicio = sv.SiguienteServicio(sp, svr.Fecha);
                    sp.OdometroServicio = svr.Odometro + sp.RepetirPorOdometro;
                    sp.HoraServicio = v.Hora + sp.RepetirPorHora;
                    break;
                }
            }

            // One Update persists both the appended service record and the rescheduled entry.
            sv.Update(v);



            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarEstatusCompPend(string estatusOrdComp)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The SQL runs on the current transaction for the database named by
            // sm.currentDataBase.
            System.Data.SqlClient.SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            System.Data.DataTable table = new System.Data.DataTable();

            // Single quotes are doubled so the value can sit inside a SQL string literal, for
            // example O'K becomes O''K. A null input is stored as an empty string.
            string estatusSeguro = (estatusOrdComp ?? string.Empty).Replace("'", "''");

            // tblPrincipal is handled as a single-row settings table. If any row exists, every row
            // is updated; otherwise exactly one row is inserted. Repeated calls from here
            // therefore never add a second row.
            table = sb.ObtenerDataTable(transaccion, " if((select count(id) from tblPrincipal) <> 0) " +
                                                     " update tblPrincipal set estatusComprobantePendiente = '" + estatusSeguro + "'" +
                                                     " else " + 
                                                     " insert into tblPrincipal (estatusComprobantePendiente)" +
                                                     "values( '" + estatusSeguro + "') ");

            // The response is just the JSON form of an empty string, with no status echoed back.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(""));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerEstatusCompPendGen()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            System.Data.SqlClient.SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            System.Data.DataTable table = new System.Data.DataTable();

            // Reads only the first row. This matches the single-row handling in
            // GuardarEstatusCompPend.
            table = sb.ObtenerDataTable(transaccion, "select top 1 estatusComprobantePendiente from tblPrincipal");

            string estatusPend = "";

            // With no row, the empty string is returned. TOP 1 makes the loop run at most once,
            // and a NULL column yields an empty string through DBNull.ToString.
            if (table.Rows.Count > 0)
            {

                foreach (System.Data.DataRow row in table.Rows)
                {

                    estatusPend = row[0].ToString();

                }

            }

            // The stored text is returned as is, not serialized to JSON like in the other actions.
            return new JsonDataResult((estatusPend));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerPedidosCotizacionesVigentes(int idEmpresa, int idSucursal)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoCXC smCtx = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            IServiciosConfiguracionPedidosVigentes scpv = (IServiciosConfiguracionPedidosVigentes)ctx.GetObject("ServiciosConfiguracionPedidosVigentes");
            
            IList<FacturaPedidoVigente> fpv = new List<FacturaPedidoVigente>();

            #region Configuracion

            ConfiguracionPedidosVigentes configuracionPedidosVigentes = scpv.ObtenerConfiguracion(idEmpresa, idSucursal);

            // noTomarHoras is a mode value passed to the query. It is 1 by default and 2 when the
            // configuration sets NoTomarHorasVigencia; a missing configuration keeps 1.
            int noTomarHoras = 1;
            if (configuracionPedidosVigentes != null)
                if (configuracionPedidosVigentes.NoTomarHorasVigencia) noTomarHoras = 2;

            #endregion

            System.Data.DataTable table = sb.ObtenerPedidosCotizacionesVigentes(idEmpresa,idSucursal,sm.cadenaConexion, noTomarHoras);

            

            if (table != null)
            {
                if (table.Rows.Count > 0)
                {

                    foreach (System.Data.DataRow row in table.Rows)
                    {

                        // Columns are read by position, so the query's column order must match
                        // these indexes. Direct casts throw on NULL, except in column 9, where
                        // NULL means false. Surtido is Parcial when column 12 is above zero, for
                        // example 3.5, and Sin Surtir at 0.
                        fpv.Add(new FacturaPedidoVigente {
                            IdDocto = (long)row[0],
                            FechaEmision = (DateTime)row[1],
                            IdTipoComprobante = (int)row[2],
                            Serie = row[3].ToString(),
                            Folio = (long)row[4],
                            HorasVigencia = (int)row[5],
                            Tipo = row[6].ToString(),
                            Total = (decimal)row[7],
                            IdCliente = (int)row[8],
                            SolicitarAutorizacionFacturar = row[9] != DBNull.Value && (bool)row[9],
                            ClaveNombreCliente = string.Format("{0} - {1}", row[10].ToString(), row[11].ToString()),
                            Surtido = (decimal)row[12] > 0 ? "Parcial" : "Sin Surtir"
                        });

                    }

                }

            }

            #region SaldosVencidos

            // Only when NoFacturarConSaldoVencido is on are the authorization flags recomputed and
            // written back for each document.
            if (configuracionPedidosVigentes != null)
            {
                if (configuracionPedidosVigentes.NoFacturarConSaldoVencido)
                {

                    foreach (FacturaPedidoVigente item in fpv)
                    {

                        // Pending receipts are fetched once per document for that document's
                        // client, so a client with several documents is queried several times.
                        IList<FacturaPorPagar> listLotes2 =
                                smCtx.ObtenerComprobantesPendientes(idEmpresa, idSucursal, 0, item.IdCliente, sm.cadenaConexion.ToString(), 0, 0);

                        if (listLotes2.Count > 0)
                        {
                            try
                            {
                                // Only receipts with a positive balance count. DiasVencidos
                                // becomes the largest DiasTranscurridos among them.
                                listLotes2 = listLotes2.Where(P => P.Saldo > 0).Cast<FacturaPorPagar>().ToList();


                                if (listLotes2.Count > 0)
                                {

                                    item.DiasVencidos = listLotes2.Max(P => P.DiasTranscurridos);

                                    // Example with NumeroDiasSaldoVencido set to 30. At 45 days
                                    // with column 9 true, the flag is written as 1. At 45 days
                                    // with column 9 false, or at 20 days, it is written as 0.
                                    if (item.DiasVencidos > configuracionPedidosVigentes.NumeroDiasSaldoVencido)
                                    {

                                        if (item.SolicitarAutorizacionFacturar)
                                        {

                                            item.SolicitaAutorizacion = true;

                                            sb.ExecuteNonQuery(sm.cadenaConexion, "update tbldocumentosventasemitidos set solicitarAutorizacionFacturar = 1 where id = " + item.IdDocto ,
                                                null);

                                        }
                                        else
                                        {

                                            sb.ExecuteNonQuery(sm.cadenaConexion, "update tbldocumentosventasemitidos set solicitarAutorizacionFacturar = 0 where id = " + item.IdDocto, 
                                                null);

                                            item.SolicitaAutorizacion = false;
                                        }


                                    }
                                    else
                                    {
                                        sb.ExecuteNonQuery(sm.cadenaConexion, "update tbldocumentosventasemitidos set solicitarAutorizacionFacturar = 0 where id = " + item.IdDocto, null);
                                        item.SolicitaAutorizacion = false;
                                    }

                                }
                                else
                                {
                                    sb.ExecuteNonQuery(sm.cadenaConexion, "update tbldocumentosventasemitidos set solicitarAutorizacionFacturar = 0 where id = " + item.IdDocto, null);
                                    item.SolicitaAutorizacion = false;
                                }
                            }
                            catch { }


                        }

                    }

                }
            }
            
            #endregion

            // The final list is ordered by series and then by folio number, whatever order the
            // query returned.
            fpv = fpv.OrderBy(P => P.Serie).ThenBy(P => P.Folio).Cast<FacturaPedidoVigente>().ToList(); 
            ActionResult jdr = new JsonDataResult(JsonManager.ConvertObjectToJSON(fpv));
            return jdr;

        }


        #region CER y KEY
        [SessionPerRequestFilter]
        public void SubirKey(string nombreArchivo)
        {

                // Keys are stored in KeySubir under the application base directory. The trailing
                // separator keeps the folder path in the form that RutaDentroDe compares against.
                string dirFiles =
                      Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "KeySubir") + Path.DirectorySeparatorChar;

                string fileName = nombreArchivo;

                // With an empty name, nothing is written and the request body is not read.
                if (!String.IsNullOrEmpty(fileName))
                {

                    // The path is checked before the folder is created, so an invalid name throws
                    // before anything changes on disk.
                    string rutaArchivo = RutaDentroDe(dirFiles, fileName);

                    #region Crear Carpetas

                    if (!System.IO.Directory.Exists(dirFiles))
                        System.IO.Directory.CreateDirectory(dirFiles);

                    #endregion

                    #region Eliminar Archivos

                    // Deletes only the first file whose full path contains the name as a
                    // substring, so a name like a.key also matches xa.key. File.Create then
                    // creates or overwrites the target.
                    string[] files = System.IO.Directory.GetFiles(dirFiles);

                    foreach (string item in files)
                    {

                        if (item.Contains(fileName)) { System.IO.File.Delete(item); break; }

                    }
                    #endregion

                    // The whole request body is taken as the file content and copied in 4096-byte
                    // chunks until Read returns 0.
                    using (System.IO.FileStream fileToupload = System.IO.File.Create(rutaArchivo))
                    {

                        byte[] bytes = new byte[4096];
                        int read;

                        while ((read = Request.InputStream.Read(bytes, 0, bytes.Length)) != 0)
                        {
                            fileToupload.Write(bytes, 0, read);
                        }

                    }

                }

        }

        /// <summary>
        /// Resolves nombre against dirBase and throws ArgumentException when the result falls
        /// outside it. GetFullPath collapses '..' segments before the prefix check, and the added
        /// separator stops a sibling folder such as KeySubirX from passing as KeySubir. Example:
        /// base C:\app\KeySubir\ with ..\web.config resolves to C:\app\web.config and throws. An
        /// absolute nombre replaces the base in Path.Combine and faces the same check.
        /// </summary>
        private static string RutaDentroDe(string dirBase, string nombre)
        {
            string baseCompleta = Path.GetFullPath(dirBase);
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseCompleta += Path.DirectorySeparatorChar;
            string ruta = Path.GetFullPath(Path.Combine(baseCompleta, nombre));
            if (!ruta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Nombre de archivo no válido.");
            return ruta;
        }

        [SessionPerRequestFilter]
        public void SubirRespaldoRecuperar(string nombreArchivo)
        {

            PostedFile file = new PostedFile();

            // The backup goes to RespaldoBD under the base directory, and the folder is created if
            // it is missing.
            string rutaRespaldo = RutaDentroDe(System.AppDomain.CurrentDomain.BaseDirectory + "RespaldoBD\\", nombreArchivo);

            if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "RespaldoBD\\"))
                System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + "RespaldoBD\\");

            Stream ms = null;
            // The body is written to disk, then the file is rewound and copied into a MemoryStream
            // set back to position 0. This keeps the data readable after the FileStream is
            // disposed.
            using (FileStream fs = System.IO.File.Create(rutaRespaldo))
            {
                byte[] bytes = new byte[4096];
                int read;

                while ((read = Request.InputStream.Read(bytes, 0, bytes.Length)) != 0)
                {
                    fs.Write(bytes, 0, read);
                }

                ms = new MemoryStream();
                fs.Position = 0;
                fs.CopyTo(ms);
                ms.Position = 0;
            }

            file.FileFisic = ms;
            file.FileName = nombreArchivo;
            // The backup's full contents, together with its name, are kept in memory in session
            // state under the key file for a later request.
            Session.Add("file", file);

        }

        [SessionPerRequestFilter]
        public ActionResult ValidarPasswordKey(string nombreArchivo, string pass)
        {
            try
            {

                // Looks first for the name plus .key in KeySubir, then falls back to the name as
                // given in Uploads. Both paths pass through RutaDentroDe, so an invalid name
                // reaches the outer catch.
                string pathPai = RutaDentroDe(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "KeySubir") + Path.DirectorySeparatorChar, nombreArchivo + ".key");

                if (!System.IO.File.Exists(pathPai))
                {

                    pathPai = RutaDentroDe(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Uploads") + Path.DirectorySeparatorChar, nombreArchivo);
                }

                // The password may arrive Base64 encoded. If decoding throws, the text is used
                // exactly as received.
                try { pass = EncryptionHelper.Base64Decode(pass); }
                catch { }
                try
                {
                    char[] passKey = pass.ToCharArray();
                    // Decrypts the encrypted PKCS#8 private key with the password; a wrong
                    // password surfaces as InvalidCipherTextException. The cast then requires the
                    // key to be an RSA CRT key.
                    System.IO.FileStream fs = System.IO.File.OpenRead(pathPai);
                    Org.BouncyCastle.Asn1.Asn1Object derPrivate = Org.BouncyCastle.Asn1.Asn1Object.FromStream(fs);

                    Org.BouncyCastle.Asn1.Pkcs.EncryptedPrivateKeyInfo eNCpRIV = Org.BouncyCastle.Asn1.Pkcs.EncryptedPrivateKeyInfo.GetInstance(derPrivate);
                    Org.BouncyCastle.Asn1.Pkcs.PrivateKeyInfo pRIV = Org.BouncyCastle.Pkcs.PrivateKeyInfoFactory.CreatePrivateKeyInfo(passKey, eNCpRIV);

                    Org.BouncyCastle.Crypto.AsymmetricKeyParameter myPrivateKey_ = Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(pRIV);
                    Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters rsaPrivateKey = (Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)myPrivateKey_;

                    Org.BouncyCastle.Crypto.ISigner sig = null;


                    // Starting a SHA1-with-RSA signature over a fixed sample string confirms that
                    // the decrypted key can be used for signing. GenerateSignature is not called,
                    // so no signature is produced.
                    sig = Org.BouncyCastle.Security.SignerUtilities.GetSigner("SHA1WithRSAEncryption");

                    sig.Init(true, rsaPrivateKey);

                    byte[] cadenaSegura = System.Text.Encoding.UTF8.GetBytes("CadenaEjemplo");

                    sig.BlockUpdate(cadenaSegura, 0, cadenaSegura.Length);

                    return new JsonDataResult("{success:true}");

                }
                catch (System.IO.FileNotFoundException)
                {

                    // Reached when neither the KeySubir path nor the Uploads path exists.
                    return new JsonDataResult("{success:false, message:'No se pudo encontrar la llave privada de Certificado de Sello Digital.'}");

                }
                catch (Org.BouncyCastle.Crypto.InvalidCipherTextException)
                {

                    return new JsonDataResult("{success:false, message:'La contraseña para abrir la llave privada de Certificado de Sello Digital no es válida.'}");
                }

            }
            catch (Exception ex)
            {


                // Any other failure, including a bad name or a non-RSA key, returns the exception
                // message as the failure text.
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");

            }

        }

        [SessionPerRequestFilter]
        public void SubirCertificado(string nombreArchivo)
        {

                // Same upload flow as SubirKey, but files go to CsdSubir, the folder
                // ObtenerDatosCertificado reads from.
                string dirFiles =
                     Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CsdSubir") + Path.DirectorySeparatorChar;

                string fileName = nombreArchivo;

                if (!String.IsNullOrEmpty(fileName))
                {

                    string rutaArchivo = RutaDentroDe(dirFiles, fileName);

                    #region Crear Carpetas

                    if (!System.IO.Directory.Exists(dirFiles))
                        System.IO.Directory.CreateDirectory(dirFiles);

                    #endregion

                    string[] files = System.IO.Directory.GetFiles(dirFiles);

                    #region Eliminar Archivos

                    foreach (string item in files)
                    {

                        if (item.Contains(fileName)) { System.IO.File.Delete(item); break; }

                    }

                    #endregion

                    using (System.IO.FileStream fileToupload = System.IO.File.Create(rutaArchivo))
                    {

                        byte[] bytes = new byte[4096];
                        int read;

                        while ((read = Request.InputStream.Read(bytes, 0, bytes.Length)) != 0)
                        {
                            fileToupload.Write(bytes, 0, read);
                        }

                    }

                }

        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosCertificado(string nombreArchivo)
        {
            try
            {



                string dirFiles = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CsdSubir") + Path.DirectorySeparatorChar;

                Org.BouncyCastle.X509.X509CertificateParser certParser = new Org.BouncyCastle.X509.X509CertificateParser();

                // Opens the name plus .cer from CsdSubir, so SubirCertificado must have stored it
                // first.
                System.IO.Stream certFile = new System.IO.FileStream(RutaDentroDe(dirFiles, nombreArchivo + ".cer"), System.IO.FileMode.Open);

                // ReadCertificate returns null when the stream holds no certificate, which leads
                // to the failure message below.
                Org.BouncyCastle.X509.X509Certificate cert = certParser.ReadCertificate(certFile);

                certFile.Close();

                if (cert != null)
                {
                    // The message holds the start and end of validity, each formatted as
                    // dd/MM/yyyy and followed by a pipe, including a trailing one after the end
                    // date.
                    return new JsonDataResult("{success:true, message:'" + string.Format("{0}|{1}|",
                        cert.NotBefore.ToString("dd/MM/yyyy"), cert.NotAfter.ToString("dd/MM/yyyy")) + "'}");

                }
                else
                    return new JsonDataResult("{success:false, message:'No se pudo validar el certificado.'}");



            }
            catch (Exception ex)
            {

                // Missing files, invalid names and parse errors all end up here, and the exception
                // message is returned as the failure text.
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");

            }

        }

        #endregion
    }
}
