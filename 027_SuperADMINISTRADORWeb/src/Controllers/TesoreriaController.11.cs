/*
 * Serves treasury screens: it turns an uploaded bank statement into a month's list of bank
 * movements, and it reads and writes deposit confirmations through services that Spring resolves
 * by name. ImportarMovimientosEllos must run first, because GenerarMovimientosEllos reads the text
 * file that it saves under RespaldoBD in the application folder. The other actions pass decoded
 * JSON to a service, or serialize what a service returns. Most put their payload Base64-encoded in
 * a hand-built JSON "message". When one of those actions fails, it rolls back the session's
 * current transaction and answers success:false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Mvc;

using Ionic.Zip;
using VelleLio.Base.Data;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using System.Data.SqlClient;

using log4net;

using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Crea los movimientos bancarios desde lo que viene en el archivo txt
        /// </summary>
        /// <param name="idParametrosAscii"></param>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="fechaInicio"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GenerarMovimientosEllos(int idParametrosAscii, int idEmpresa, int idSucursal, string fechaInicio)
        {

            #region declaraciones
            // Reads the saved statement line by line and shapes each line with the format
            // definition loaded by idParametrosAscii. Every numeric field of that definition is a
            // string that is parsed with int.Parse where it is used, so a non-numeric field
            // throws, and this action does not catch it. idEmpresa and idSucursal are not read
            // here.
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosConciliacionFormatoAscii serviciosConciliacionFormatoAscii = context.GetObject("ServiciosConciliacionFormatoAscii") as IServiciosConciliacionFormatoAscii;

            // In the delimited branch, NC fields are 1-based column numbers, PI fields are 1-based
            // start positions and NP fields are lengths. The positional branch uses PI and PF with
            // different bases for different fields, as noted below.
            ConciliacionFormatoAscii conciliacionFormatoAscii = serviciosConciliacionFormatoAscii.FindById(idParametrosAscii);

            IList<ConciliacionBancaria> conciliacionBancarias = new List<ConciliacionBancaria>();
            int registros = 0;
            string cadenaposted;
            int VarMesActivo = 0, VarAnioActivo = 0;
            // fechaInicio is split on '/' as day/month/year: the second part becomes the active
            // month and the third the active year. A value with fewer than three parts throws
            // IndexOutOfRangeException.
            VarMesActivo = int.Parse(fechaInicio.Split('/')[1].ToString());
            VarAnioActivo = int.Parse(fechaInicio.Split('/')[2].ToString());

            string rootPath = AppDomain.CurrentDomain.BaseDirectory.ToString();
            // This is the fixed path that ImportarMovimientosEllos writes when tipo is not 2. If
            // the file is missing, the StreamReader constructor throws FileNotFoundException.
            string pathOfPartialsView = rootPath + @"\RespaldoBD\ArchivoTexto.txt";
            StreamReader sr = new StreamReader(pathOfPartialsView);

            // The literal word "pipe" maps to '|'. Any other non-empty value goes through
            // Convert.ToChar, which accepts only a one-character string.
            char separadorCaracter = string.IsNullOrEmpty(conciliacionFormatoAscii.Separador) ? ' ' : conciliacionFormatoAscii.Separador == "pipe" ? '|' : Convert.ToChar(conciliacionFormatoAscii.Separador);

            #endregion


            // Each line of the file yields at most one ConciliacionBancaria.
            while ((cadenaposted = sr.ReadLine()) != null)
            {
                ConciliacionBancaria movimiento = new ConciliacionBancaria();

                //quitamos estos caracteres de todas la lineas
                cadenaposted = cadenaposted.Replace('$', ' ');
                // Each character is swapped for a single space, so the line keeps its length and
                // fixed positions used later still point at the same characters.
                cadenaposted = cadenaposted.Replace('®', ' ');

                // When the format has a title row, the first line read is skipped, even if it is
                // blank. registros becomes 1 here, so no later line is skipped as a title.
                if (!conciliacionFormatoAscii.SinTitulo && registros == 0)
                {
                    registros++;
                    continue;
                }
                // Blank lines are skipped before registros is incremented, so they are not
                // counted.
                if (string.IsNullOrEmpty(cadenaposted)) continue;

                string[] cadenadividida;

                // A null separator is treated as empty, which sends the line to the positional
                // branch below.
                string separador = conciliacionFormatoAscii.Separador == null ? "" : conciliacionFormatoAscii.Separador;
                if (!string.IsNullOrEmpty(separador))
                {
                    // Columns are then picked by NC minus one, so NC "3" reads cadenadividida[2].
                    // An NC beyond the column count throws IndexOutOfRangeException.
                    cadenadividida = cadenaposted.Split(separadorCaracter);

                    #region leer archivo separado por signo
                    DateTime fechaMovimiento = new DateTime();


                    var esvalidoFecha = false;

                    // The day column must be at least as long as AnioEmisionPF. Otherwise no date
                    // is built, Fecha stays without a value, and the final filter drops the line.
                    if (!(cadenadividida[int.Parse(conciliacionFormatoAscii.DiaEmisionNC) - 1].Length < int.Parse(conciliacionFormatoAscii.AnioEmisionPF)))
                    {
                        // The date text is the day, month and year substrings joined with '/'.
                        // Each substring is cut from its own column, starting at PI minus one and
                        // running NP characters.
                        string fechaMovimientoStr = cadenadividida[int.Parse(conciliacionFormatoAscii.DiaEmisionNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.DiaEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.DiaEmisionNP)) + "/" + cadenadividida[int.Parse(conciliacionFormatoAscii.MesEmisionNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.MesEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.MesEmisionNP)) + "/" + cadenadividida[int.Parse(conciliacionFormatoAscii.AnioEmisionNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.AnioEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.AnioEmisionNP));
                        // Parsing uses the current culture. On failure fechaMovimiento is
                        // DateTime.MinValue, whose year 1 never matches, so the line is left
                        // undated.
                        DateTime.TryParse(fechaMovimientoStr, out fechaMovimiento);
                        // Only dates in the same month and year as fechaInicio go on to fill the
                        // movement.
                        if (fechaMovimiento.Year == VarAnioActivo)
                        {
                            if (fechaMovimiento.Month == VarMesActivo)
                                esvalidoFecha = true;
                        }  
                    }


                        if (esvalidoFecha)
                        {
                            // Obtener la fecha del movimiento
                            movimiento.Fecha = DateTime.Parse(cadenadividida[int.Parse(conciliacionFormatoAscii.DiaEmisionNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.DiaEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.DiaEmisionNP)) + "/" + cadenadividida[int.Parse(conciliacionFormatoAscii.MesEmisionNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.MesEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.MesEmisionNP)) + "/" + cadenadividida[int.Parse(conciliacionFormatoAscii.AnioEmisionNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.AnioEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.AnioEmisionNP)));
                            // obtenemos los datos de importes 
                            string sCargo = cadenadividida[int.Parse(conciliacionFormatoAscii.ImporteCargoNC) - 1];
                            // Amounts are whole columns. A text that does not parse leaves that
                            // amount at 0.
                            string sAbono = cadenadividida[int.Parse(conciliacionFormatoAscii.ImporteAbonoNC) - 1];
                            decimal cargo = 0;
                            decimal abono = 0;

                            int referencia = 0;
                            decimal.TryParse(sCargo, out cargo);
                            decimal.TryParse(sAbono, out abono);

                            movimiento.Cargo = cargo;
                            movimiento.Abono = abono;

                            // Referencia and Concepto get the same text: it starts at PI minus
                            // one, and its length is PF capped at the column length. For example,
                            // a 30-character column with PI 1 and PF 40 yields the whole column.
                            movimiento.Referencia = cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPI) - 1, (cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Length > int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPF) ? int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPF) : cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Length));
                            movimiento.Concepto = cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPI) - 1, (cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Length > int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPF) ? int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPF) : cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Length));

                            // A cheque number is looked for only when the concept column is longer
                            // than 13 characters. Otherwise NumeroCheque is not assigned.
                            if (cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Length > 13)
                            {

                                // The NP characters at PI are taken only if the column reaches PI
                                // minus one plus NP. Otherwise the text is empty and referencia
                                // stays 0.
                                var numeroCheque = cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Length >= (int.Parse(conciliacionFormatoAscii.NumeroChequePI) - 1) + int.Parse(conciliacionFormatoAscii.NumeroChequeNP) ? cadenadividida[int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoNC) - 1].Substring(int.Parse(conciliacionFormatoAscii.NumeroChequePI) - 1, int.Parse(conciliacionFormatoAscii.NumeroChequeNP)) : "";
                                int.TryParse(numeroCheque.Trim(), out referencia);
                                // The number is kept only when its digit count equals NP and the
                                // line has no credit. For example, with NP 7 the text "0012345"
                                // parses to 12345, which has five digits, so referencia is reset
                                // to 0.
                                if (referencia.ToString().Length != int.Parse(conciliacionFormatoAscii.NumeroChequeNP) || abono != 0)
                                {
                                    referencia = 0;
                                }
                                movimiento.NumeroCheque = referencia;
                            }
                        }
                    
                    #endregion
                }
                else
                {
                    #region leer archivo por posiciones
                    // The positional branch reads the date from fixed 1-based positions of the
                    // whole line. DateTime.Parse throws on text it cannot read, and that ends the
                    // request. Here the year is not compared with fechaInicio; only the month
                    // filter at the end applies.
                    movimiento.Fecha = DateTime.Parse(cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.DiaEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.DiaEmisionNP)) + "/" + cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.MesEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.MesEmisionNP)) + "/" + cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.AnioEmisionPI) - 1, int.Parse(conciliacionFormatoAscii.AnioEmisionNP)));

                    // These take the text from the identification start to two characters before
                    // the end of the line. The charge or credit marker (the PF field) is then
                    // searched inside it.
                    var varIdentificadorCargoPI = cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.IdentificacionCargoPI) - 1, cadenaposted.Length - int.Parse(conciliacionFormatoAscii.IdentificacionCargoPI) - 1);
                    var varIdentificadorAbonoPI = cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.IdentificacionAbonoPI) - 1, cadenaposted.Length - int.Parse(conciliacionFormatoAscii.IdentificacionCargoPI) - 1);
                    // If the marker is at index k, the charge length is PI + k − (PI − 1), which
                    // is k + 1; if the marker is absent, the length is 0. The credit length is
                    // built the same way, from IdentificacionCargoPI + k − (IdentificacionAbonoPI
                    // − 1).
                    var varIdentificadorCargoPF = varIdentificadorCargoPI.IndexOf(conciliacionFormatoAscii.IdentificacionCargoPF) == -1 ? 0 : int.Parse(conciliacionFormatoAscii.IdentificacionCargoPI) + varIdentificadorCargoPI.IndexOf(conciliacionFormatoAscii.IdentificacionCargoPF) - (int.Parse(conciliacionFormatoAscii.IdentificacionCargoPI) - 1);
                    var varIdentificadorAbonoPF = varIdentificadorAbonoPI.IndexOf(conciliacionFormatoAscii.IdentificacionAbonoPF) == -1 ? 0 : int.Parse(conciliacionFormatoAscii.IdentificacionCargoPI) + varIdentificadorAbonoPI.IndexOf(conciliacionFormatoAscii.IdentificacionAbonoPF) - (int.Parse(conciliacionFormatoAscii.IdentificacionAbonoPI) - 1);
                    // With the marker at index 0, the validation text is one character long. This
                    // is the only case in which the amount below is kept.
                    var varCargoValidacion = cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.IdentificacionCargoPI) - 1, varIdentificadorCargoPF);
                    var varAbonoValidaion = cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.IdentificacionAbonoPI) - 1, varIdentificadorAbonoPF);

                    // Here PI is a 0-based start and PF an exclusive end. The last two digits are
                    // cents: for example, "000012345" becomes "0000123.45", which parses to
                    // 123.45. A field shorter than two characters throws.
                    string sCargo = cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.ImporteCargoPI), int.Parse(conciliacionFormatoAscii.ImporteCargoPF) - int.Parse(conciliacionFormatoAscii.ImporteCargoPI));
                    sCargo = sCargo.Substring(0, sCargo.Length - 2) + "." + sCargo.Substring(sCargo.Length - 2, 2);

                    string sAbono = cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.ImporteAbonoPI), int.Parse(conciliacionFormatoAscii.ImporteAbonoPF) - int.Parse(conciliacionFormatoAscii.ImporteAbonoPI));
                    sAbono = sAbono.Substring(0, sAbono.Length - 2) + "." + sAbono.Substring(sAbono.Length - 2, 2);

                    decimal cargo = 0;
                    decimal abono = 0;

                    int referencia = 0;

                    decimal.TryParse(sCargo, out cargo);
                    decimal.TryParse(sAbono, out abono);

                    // The charge is assigned only when the marker sits right at the identification
                    // start. Otherwise Cargo keeps its initial value. The same rule applies to the
                    // credit below.
                    if (!string.IsNullOrEmpty(varCargoValidacion))
                    {
                        if (varCargoValidacion.Length == 1)
                            movimiento.Cargo = cargo;
                    }

                    if (!string.IsNullOrEmpty(varAbonoValidaion))
                    {
                        if (varAbonoValidaion.Length == 1)
                            movimiento.Abono = abono;
                    }

                    // The concept uses a 0-based start of PI and a length of PF minus PI. This
                    // branch never sets Referencia.
                    movimiento.Concepto = cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPI), int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPF) - int.Parse(conciliacionFormatoAscii.BeneficiarioConceptoPI));

                    var cheque = "";
                    // The cheque number is read only from lines longer than 120 characters, over
                    // 1-based positions PI through PF inclusive. For example, PI 111 and PF 120
                    // give 10 characters. Text that does not parse leaves NumeroCheque at 0.
                    if (cadenaposted.Length > 120)
                    {
                        cheque = cadenaposted.Substring(int.Parse(conciliacionFormatoAscii.NumeroChequePI) - 1, int.Parse(conciliacionFormatoAscii.NumeroChequePF) - (int.Parse(conciliacionFormatoAscii.NumeroChequePI) - 1));
                    }
                    int.TryParse(cheque, out referencia);
                    movimiento.NumeroCheque = referencia;
                    #endregion

                }

                // A movement is returned only if it has a date in the active month and a non-zero
                // charge or credit.
                if (movimiento.Fecha.HasValue && movimiento.Fecha.Value.Month == VarMesActivo)
                    if (movimiento.Cargo != 0 || movimiento.Abono != 0)
                        conciliacionBancarias.Add(movimiento);
                
                registros++;
            }
            sr.Close();
            sr.Dispose();

            // The list is serialized to JSON, Base64-encoded and placed in message. registros is
            // not part of the answer.
            return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(conciliacionBancarias, string.Empty)) + "',errorLog:''}");
        }

        /// <summary>
        /// Importa el Archivo seleccionado a la carpeta de respaldo
        /// </summary>
        /// <param name="tipo">1 texto, 2 excel</param>
        /// <returns></returns>
        public ActionResult ImportarMovimientosEllos(int tipo)
        {
            #region declaraciones
            // The uploaded file is expected in the session under "file".
            // GuardarActualizarDocumentoConfirmacionDeposito reads the same key.
            PostedFile file = Session["file"] as PostedFile;

            string rootPath = AppDomain.CurrentDomain.BaseDirectory.ToString();
            // tipo 2 saves ArchivoExcel.xlsx, and any other value saves ArchivoTexto.txt, the file
            // that GenerarMovimientosEllos reads.
            string pathOfPartialsView = rootPath + @"\RespaldoBD\Archivo" + (tipo == 2 ? "Excel.xlsx" : "Texto.txt");

            #endregion

            // The previous copy is removed first. An IOException from the delete is ignored, and
            // SaveAs then overwrites the file or fails on its own.
            if (System.IO.File.Exists(pathOfPartialsView))
            {
                try { System.IO.File.Delete(pathOfPartialsView); }
                catch (IOException)
                {
                }
            }

            PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            file.SaveAs(pathOfPartialsView);
            // The posted file is disposed once it is on disk. The answer carries no record count.
            file.Dispose();
            return new JsonDataResult("{success:true,registros:'',errorLog:''}");
        }

        // Metodo para convertir el archivo seleccionado a formato para leer por renglones
        private string leerArchivoPosted(StreamReader sr)
        {
            // Joins the reader's non-empty lines with '¬' and drops the trailing separator. For
            // example, the lines "a", "" and "b" become "a¬b". Lines made only of spaces are kept.
            StringBuilder s = new StringBuilder();
            while (!sr.EndOfStream)
            {
                string temporal = sr.ReadLine();
                if (temporal != "")
                {
                    s.Append(temporal + "¬");
                }
            }
            if (s.Length > 0)
                s.Remove(s.Length - 1, 1);
            try
            {
                // The reader is disposed here, so the caller must not use it afterward. A failure
                // while closing is logged under a logger named after the request URL and otherwise
                // ignored.
                sr.Dispose();
                sr.Close();
            }
            catch
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error("Error al cerrar el archivo.");
            }
            return s.ToString();
        }

        /// <summary>
        /// Returns the branch's confirmation series, the next folio, the cash reference and whether
        /// the session user's profile may authorize. If no branch row is found, the default text is
        /// sent, with folio 1 and no EsSupervisor key.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSerieFolioConfirmacionDeposito(int idSucursal)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                string resultado = "{ 'Serie':'', Folio:1, 'Referencia':'' }";
                // The row is read by column position, so the select order (series, reference, next
                // folio, authorize flag) must stay as it is. The next folio is the branch's
                // highest folio plus one, which gives 1 when the branch has none. The reference is
                // joined on the branch's clave, not its id.
                string query = "select ISNULL(suc.serieConfirmacionDeposito,'') 'serieConfirmacionDeposito' " +
                    ",isnull(re.referencia,'') 'referencia' " +
                    ",(isnull((select max(folio) from tblConfirmacionDeposito where idSucursal = suc.id),0)+1)  'FolioSiguiente' " +
                    " ,isnull((select p.puedeAutorizarConfirmacionDeposito from tblPerfiles p inner join tblUsuarios u on u.idPerfil = p.id where u.id=" + sm.idUsuario + "),0) " +
                    "from tblSucursales suc " +
                    "left join tblReferenciaEfectivo re on re.idSucursal = suc.clave " +
                    " where suc.id = " + idSucursal;
                DataTable dt = serviciosBaseDatos.ObtenerDataTable(transaccion, query);

                if (dt.Rows.Count > 0)
                {
                    // Only the first row is used when the reference join returns several.
                    string serie = dt.Rows[0][0].ToString();
                    string referencia = dt.Rows[0][1].ToString();
                    string folio = dt.Rows[0][2].ToString();
                    // The flag defaults to 0 in the query, so a user with no profile match becomes
                    // false.
                    string esSupervisor = Convert.ToBoolean(dt.Rows[0][3]) ? "true" : "false";

                    // Slashes are removed from the reference before it is placed in the hand-built
                    // JSON text.
                    resultado = "{ 'Serie':'" + serie + "', 'Folio':" + folio + ", 'Referencia':'" +
                        referencia.Replace("/", "") + "', 'EsSupervisor':" + esSupervisor + " }";
                }
                resultado = EncryptionHelper.Base64Encode(resultado);

                return new JsonDataResult("{success:true,message:'" + resultado + "'}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // The same "could not save" message is sent even though this action only reads.
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        /// <summary>
        /// strObj is Base64-encoded JSON for a ConfirmacionDeposito. A positive Id updates the
        /// record; otherwise the record is created.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarDocumentoConfirmacionDeposito(string strObj)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDeposito servicios = context.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;

                ConfirmacionDeposito confirmacion = (ConfirmacionDeposito)JsonManager.ConvertJsonToObject(typeof(ConfirmacionDeposito), EncryptionHelper.Base64Decode(strObj));

                // BloquearTablas is called before the update or the folio check and save.
                servicios.BloquearTablas();

                if (confirmacion.Id > 0)
                {
                    confirmacion = servicios.Update(confirmacion);
                }
                else
                {
                    // The folio is raised one at a time until the service accepts it. For example,
                    // if 10 and 11 are rejected, the record is saved as 12.
                    while (!servicios.EsFolioValido(confirmacion))
                    {
                        confirmacion.Folio += 1;
                    }
                    confirmacion = servicios.Save(confirmacion);
                }

                // The saved Id is returned as a bare number in message, not Base64-encoded.
                return new JsonDataResult("{success:true,message:" + confirmacion.Id + "}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        /// <summary>
        /// Attaches the file held in the session under "file" to the confirmation with this id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarDocumentoConfirmacionDeposito(long id)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDeposito servicios = context.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;

                PostedFile file = Session["file"] as PostedFile;

                servicios.GuardarDocumentoAdjunto(id, file);

                return new JsonDataResult("{success:true}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        /// <summary>
        /// Lists the confirmations for a user and a date range as Base64-encoded JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfirmacionesDeposito(int idUsuario, string fechaInicio, string fechaFin)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDeposito servicios = context.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;

                List<ConfirmacionDeposito> lista = servicios.ObtenerConfirmaciones(idUsuario, fechaInicio, fechaFin);

                string serializado = JsonManager.ConvertObjectToJSON(lista);
                serializado = EncryptionHelper.Base64Encode(serializado);

                return new JsonDataResult("{success:true,message:'" + serializado + "'}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarConfirmacionDepositoMovimiento(int idCuenta, string fechaInicio, string fechaFin, string strObj, int esDia)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDepositoMovimiento servicios = context.GetObject("ServiciosConfirmacionDepositoMovimiento") as IServiciosConfirmacionDepositoMovimiento;

                // strObj is a Base64-encoded JSON array. The whole decoded list goes to the
                // service with the account, the date range and esDia.
                List<ConfirmacionDepositoMovimiento> movimientos = (List<ConfirmacionDepositoMovimiento>)JsonManager.ConvertJsonToObject(typeof(List<ConfirmacionDepositoMovimiento>), EncryptionHelper.Base64Decode(strObj));
                servicios.GuardarConfirmacionDepositoMovimiento(idCuenta, fechaInicio, fechaFin, movimientos, esDia);

                return new JsonDataResult("{success:true,message:''}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult EliminarConfirmacionDepositoMovimiento(int idMovimiento)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDepositoMovimiento servicios = context.GetObject("ServiciosConfirmacionDepositoMovimiento") as IServiciosConfirmacionDepositoMovimiento;

                // Delete receives an entity whose only assigned property is Id.
                ConfirmacionDepositoMovimiento movimiento = new ConfirmacionDepositoMovimiento()
                {
                    Id = idMovimiento
                };
                servicios.Delete(movimiento);

                return new JsonDataResult("{success:true,message:''}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        /// <summary>
        /// esGeneral defaults to true and is passed straight to the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfirmacionDepositoMovimientos(int idCuenta, string fechaInicio, string fechaFin, bool esGeneral = true)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDepositoMovimiento servicios = context.GetObject("ServiciosConfirmacionDepositoMovimiento") as IServiciosConfirmacionDepositoMovimiento;

                List<ConfirmacionDepositoMovimiento> lista = servicios.ObtenerLista(idCuenta, fechaInicio, fechaFin, esGeneral);

                string serializado = JsonManager.ConvertObjectToJSON(lista);
                serializado = EncryptionHelper.Base64Encode(serializado);

                return new JsonDataResult("{success:true,message:'" + serializado + "'}");
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Single quotes are stripped from the exception text so that it cannot end the
                // quoted message in the hand-built JSON.
                return new JsonDataResult("{success:false, message:'Error al obtener las confirmaciones: " +
                    exc.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>
        /// Looks up the movements of an account that the service matches by date and amount.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfirmacionDepositoMovimientosCoincide(int idCuenta, string fecha, decimal importe)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDepositoMovimiento servicios = context.GetObject("ServiciosConfirmacionDepositoMovimiento") as IServiciosConfirmacionDepositoMovimiento;

                List<ConfirmacionDepositoMovimiento> lista = servicios.ObtenerListaCoincide(idCuenta, fecha, importe);

                string serializado = JsonManager.ConvertObjectToJSON(lista);
                serializado = EncryptionHelper.Base64Encode(serializado);

                return new JsonDataResult("{success:true,message:'" + serializado + "'}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        /// <summary>
        /// Removes a deposit confirmation by id through the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarConfirmacionDeposito(long id)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDeposito servicios = context.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;

                servicios.Eliminar(id);

                return new JsonDataResult("{success:true,message:''}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }
        }

        /// <summary>
        /// Authorizes a deposit confirmation by id through the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AutorizarConfirmacionDepositoMovimiento(long id)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDeposito servicios = context.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;

                servicios.Autorizar(id);

                return new JsonDataResult("{success:true,message:''}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'No se pudo autorizar.'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ImprimirConfirmacionDepositoMovimiento(long id)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDeposito servicios = context.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;

                string pdf = servicios.Imprimir(id);

                // The text from Imprimir is placed in message as it is, without Base64 encoding.
                return new JsonDataResult("{success:true,message:'" + pdf + "'}");
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Unlike most actions in this class, the failure answer here carries the exception
                // text, with single quotes removed.
                return new JsonDataResult("{success:false, message:'" + exc.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>
        /// Lists a client's confirmations for a payment form and a date as Base64-encoded JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfirmacionesDepositoCliente(int idCliente, int idFormaPago, string fecha)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDeposito servicios = context.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;

                List<ConfirmacionDeposito> lista = servicios.ObtenerConfirmacionesDepositoCliente(idCliente, idFormaPago, fecha);

                string serializado = JsonManager.ConvertObjectToJSON(lista);
                serializado = EncryptionHelper.Base64Encode(serializado);

                return new JsonDataResult("{success:true,message:'" + serializado + "'}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'Error no controlado'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerConfirmacionesSeguritec(int idSucursal, string fecha, bool esSeguritec = true)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosConfirmacionDeposito servicios = context.GetObject("ServiciosConfirmacionDeposito") as IServiciosConfirmacionDeposito;

                // esSeguritec defaults to true and is passed to ObtenerConfirmacionesGalrelia
                // together with the branch and date.
                List<ConfirmacionDeposito> lista = servicios.ObtenerConfirmacionesGalrelia(idSucursal, fecha, esSeguritec);

                string serializado = JsonManager.ConvertObjectToJSON(lista);
                serializado = EncryptionHelper.Base64Encode(serializado);

                return new JsonDataResult("{success:true,message:'" + serializado + "'}");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'Error no controlado'}");
            }
        }

        /// <summary>
        /// Trae la configuración de confirmación depósito. Si no existe, la crea.
        /// </summary>
        /// <param name="idEmpresa"></param>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfirmacionDepositoConfiguracion(int idEmpresa)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosConfirmacionDepositoConfiguracion servicios = context.GetObject("ServiciosConfirmacionDepositoConfiguracion") as IServiciosConfirmacionDepositoConfiguracion;

            ConfirmacionDepositoConfiguracion configuracion = servicios.ObtenerConfirmacionDepositoConfiguracion(idEmpresa);
            // An Id of 0 means the service returned a configuration that is not stored yet. It is
            // tied to the company and saved, so later calls find it. This action has no try/catch,
            // and it answers with plain JSON rather than a Base64 message.
            if(configuracion.Id == 0)
            {
                configuracion.Empresa = new EmpresaDTO() { Id = idEmpresa };
                configuracion = servicios.Save(configuracion);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracion));
        }
    }
}
