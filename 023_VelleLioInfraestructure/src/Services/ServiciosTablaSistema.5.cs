/*
 * Helpers for catalog imports. They write a per-row error log and expose it through ErrorLog, and
 * they build T-SQL subquery text that resolves account and cost-center ids from space-separated
 * level numbers. They also map numeric country and state codes to names, split a full name into
 * the _apnc, _amnc and _nsc fields, push progress messages to the client socket, and parse numbers
 * leniently. ImportarPronosticosVentas upserts sales forecasts by building transaction scripts
 * capped in length. Each script is sent through ServiciosBaseDatos, resolved from the Spring
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Web.Security;
using System.Data;
using Spring.Objects.Factory;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Text;
using VelleLio.CFD;
using System.ServiceModel.Channels;
using System.Net.Mail;

using System.Net.NetworkInformation;
using NHibernate.Criterion;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Base.Sockets;

namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosTablaSistema : VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosTablaSistema
    {
        /// <summary>
        /// Acts only when some row has a non-empty MensajeError, so a clean import leaves ErrorLog
        /// as it was. Each log line goes two ways: as plain text to a .txt file, and into a buffer
        /// joined with "&lt;br&gt;".
        /// </summary>
        private void GenerarLogErrores(IList<dynamic> list, string catalogoNombre)
        {
            if (list.Where(f => !string.IsNullOrEmpty(f.MensajeError)).ToList().Count > 0)
            {
                var date = DateTime.Now;
                // Hour, minute and second are each padded to two digits, so 9:05:03 ends the name
                // with "_090503". Two imports of the same catalog within one second produce the
                // same name.
                var nombreUnico = string.Format("Importacion"+ catalogoNombre + "_{0}_{1}{2}{3}", date.ToString("yyyyMMdd"), date.Hour.ToString("0#"), date.Minute.ToString("0#"), date.Second.ToString("0#"));
                // StreamWriter does not create folders, so the RespaldoBD directory must already
                // exist under the application base directory.
                var dir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD" + Path.DirectorySeparatorChar;
                // The relative path put into ErrorLog always uses a forward slash, whatever
                // Path.DirectorySeparatorChar is.
                var result = "RespaldoBD/";
                var sb = new StringBuilder();
                var sw = new StreamWriter(dir + nombreUnico + ".txt");
                string log = "### Bitácora de errores al importar " + catalogoNombre + " ### ";
                sb.Append(log + "<br>");
                sw.WriteLine(log);
                log = "Fecha: " + date.ToString();
                sb.Append(log + "<br>");
                sw.WriteLine(log);
                // Ordering by Renglon lists the errors in row order, whatever order the rows
                // arrived in.
                foreach (var dato in list.Where(f => !string.IsNullOrEmpty(f.MensajeError)).OrderBy(f => f.Renglon).ToList())
                {
                    log = String.Format("Renglon: {0}, Mensaje: {1}", dato.Renglon, dato.MensajeError);
                    sb.Append(log + "<br>");
                    sw.WriteLine(log);

                }
                // The writer must be closed before zipping so the text is flushed to disk.
                sw.Close();
                sw.Dispose();
                Tools.EmpaquetarZIP(new List<string> { dir+nombreUnico + ".txt" }, dir, nombreUnico + ".zip");
                // The pipe separates the relative zip path from the Base64-encoded HTML version of
                // the same log.
                ErrorLog = result + nombreUnico + ".zip|" + EncryptionHelper.Base64Encode(sb.ToString());
            }

        }
      
        private string ObtenerSQLIdCuentaContable(int EmpresaClave, string LineaImpresion)
        {
            var cuenta = LineaImpresion.Trim().Split(' ');
            var newnivelCollection = new List<string>();
            foreach (var nivelitem in cuenta)
            {
                if (!string.IsNullOrEmpty(nivelitem))
                {
                    newnivelCollection.Add(nivelitem);
                }
            }
            var cnt = newnivelCollection.ToArray();
            string query = "";
            for (int i = 0; i < cnt.Length; i++)
            {                
                if (!string.IsNullOrEmpty(cnt[i]))
                {
                    query += string.Format("{0} cc.cuentaNivel{1} = {2} ", i > 0 ? "and" : "", i + 1, Convert.ToInt32(cnt[i]));
                }
            }
            if (query.Length > 0)
            {
                return string.Format("(select top 1 cc.id from @tblCuentas cc where {0})",query);
            }
            // The literal text null lets callers splice the result straight into an INSERT or
            // UPDATE.
            return "null";

        }
      
        /// <summary>
        /// Null or empty input returns "null". Non-numeric tokens are skipped, but i still
        /// advances, so "1 x 3" filters on centroNivel1 = 1 and centroNivel3 = 3. Each condition
        /// starts with "and" because it follows the emp.Clave filter.
        /// </summary>
        private string ObtenerSQLIdCentroICG(int EmpresaClave, string LineaImpresion)
        {
            if (!string.IsNullOrEmpty(LineaImpresion))
            {
                LineaImpresion = LineaImpresion.Trim();
                var cuenta = LineaImpresion.Trim().Split(' ');
                var newnivelCollection = new List<string>();
                foreach (var nivelitem in cuenta)
                {
                    if (!string.IsNullOrEmpty(nivelitem))
                    {
                        newnivelCollection.Add(nivelitem);
                    }
                }
                var cnt = newnivelCollection.ToArray();
                string query = "";
                int mylevel = 0;
                for (int i = 0; i < cnt.Length; i++)
                {
                    if (!string.IsNullOrEmpty(cnt[i]))
                    {
                        if (int.TryParse(cnt[i], out mylevel))
                        {
                            query += string.Format("and cc.centroNivel{0} = {1} ", i + 1, mylevel);
                        }
                    }
                }
                if (query.Length > 0)
                {
                    return string.Format("(select top 1 n.id from tblNiveles n inner join tblCentrosCostos cc on cc.idNivel = n.id inner join tblEmpresas emp on emp.id = cc.idEmpresa where emp.Clave = {0} {1})", EmpresaClave, query);
                }

            }
            return "null";
        }
        
        private string ObtenerIdCuentaContablePorLineaImpresion(string lineaImpresion)
        {
            // Matches lineaImpresion exactly, restricted to levels used by tblCuentasContables.
            // Null becomes '' and single quotes are doubled so the text stays a valid T-SQL string
            // literal.
            return string.Format(" (select id from tblNiveles where id in (select idNivel from tblCuentasContables) and lineaImpresion = '{0}') ", (lineaImpresion ?? "").Replace("'", "''"));
        }

        private string obtenerNombreClienteProveedor(string[] datos)
        {
            // Joins datos[4], datos[5] and datos[6], skipping the first two when blank, while
            // datos[6] is appended even if empty. For example, "PEREZ", "" and "ANA" give "PEREZ
            // ANA". datos needs at least seven items.
            string nombreCliente = ((datos[4].Trim() != "") ? datos[4] + " " : "") + ((datos[5].Trim() != "") ? datos[5] + " " : "") + datos[6];
            // Apostrophes become spaces rather than being escaped, so names containing them
            // change.
            nombreCliente = Tools.StringTruncate(nombreCliente, 100).Replace('\'', ' ');
            return nombreCliente;
        }

        private string obtenerPaisNombre(int pais)
        {
            string paisNombre = "";
            switch (pais)
            {
                case 1: paisNombre = "MEXICO"; break;
                case 2: paisNombre = "UNITED STATES OF AMERICA"; break;
                case 3: paisNombre = "CANADA"; break;
                // Unknown codes fall back to MEXICO, the same as code 1.
                default: paisNombre = "MEXICO"; break;
            }
            return paisNombre;
        }

        private string obtenerEstadoNombre(int estado)
        {
            string estadoNombre = "";
            switch (estado)
            {
                case 1: estadoNombre = "AGUASCALIENTES"; break;
                case 2: estadoNombre = "BAJA CALIFORNIA"; break;
                case 3: estadoNombre = "BAJA CALIFORNIA SUR"; break;
                case 4: estadoNombre = "CAMPECHE"; break;
                case 5: estadoNombre = "COAHUILA"; break;
                case 6: estadoNombre = "COLIMA"; break;
                case 7: estadoNombre = "CHIAPAS"; break;
                case 8: estadoNombre = "CHIHUAHUA"; break;
                case 9: estadoNombre = "CIUDAD DE MEXICO"; break;
                case 10: estadoNombre = "DURANGO"; break;
                case 11: estadoNombre = "GUANAJUATO"; break;
                case 12: estadoNombre = "GUERRERO"; break;
                case 13: estadoNombre = "HIDALGO"; break;
                case 14: estadoNombre = "JALISCO"; break;
                case 15: estadoNombre = "MEXICO"; break;
                case 16: estadoNombre = "MICHOACAN"; break;
                case 17: estadoNombre = "MORELOS"; break;
                case 18: estadoNombre = "NAYARIT"; break;
                case 19: estadoNombre = "NUEVO LEON"; break;
                case 20: estadoNombre = "OAXACA"; break;
                case 21: estadoNombre = "PUEBLA"; break;
                case 22: estadoNombre = "QUERETARO"; break;
                case 23: estadoNombre = "QUINTANA ROO"; break;
                case 24: estadoNombre = "SAN LUIS POTOSI"; break;
                case 25: estadoNombre = "SINALOA"; break;
                case 26: estadoNombre = "SONORA"; break;
                case 27: estadoNombre = "TABASCO"; break;
                case 28: estadoNombre = "TAMAULIPAS"; break;
                case 29: estadoNombre = "TLAXCALA"; break;
                case 30: estadoNombre = "VERACRUZ"; break;
                case 31: estadoNombre = "YUCATAN"; break;
                case 32: estadoNombre = "ZACATECAS"; break;
                // Unlike the country mapping, an unknown state code yields an empty string.
                default: estadoNombre = ""; break;
            }
            return estadoNombre;

        }

        /// <summary>
        /// The message is serialized to JSON, Base64-encoded and written to the socket keyed by the
        /// current session id. This requires HttpContext.Current with a session, so a call outside
        /// a request throws.
        /// </summary>
        private void EnviarMensajeCliente(int IdUsuario, string Mensaje, int Porcentage)
        {
            var sm = new SocketMessage()
            {
                IdUsuario = IdUsuario,
                Message = Mensaje,
                Porcentage = Porcentage
            };
            string json = JsonManager.ConvertObjectToJSON(sm, "");
            var message = EncryptionHelper.Base64Encode(json);
            CFSocketServer.EscribirSocket(message, HttpContext.Current.Session.SessionID);
        }

        /// <summary>
        /// Results go into the fields _apnc, _amnc and _nsc instead of being returned. With three
        /// or more tokens, the first is _apnc. The second token is _amnc, or the second and third
        /// together when the second is DEL, DE, Y or LA, and the rest, space-joined, is _nsc. "P DE
        /// LA X" gives _amnc "DE LA" and _nsc "X".
        /// </summary>
        private void desglosarNombre(string nombreCompleto)
        {
            //Desglozar Nombre 
            if (!string.IsNullOrEmpty(nombreCompleto))
            {
                var nombres = nombreCompleto.Split(' ');
                if (nombres.Length > 2)
                {
                    var apellidoPaterno = nombres[0].ToString();
                    var apellidoMaterno = "";
                    int index = 2;
                    if (nombres[1].ToString().ToUpper() == "DEL" || nombres[1].ToString().ToUpper() == "DE" || nombres[1].ToString().ToUpper() == "Y" || nombres[1].ToString().ToUpper() == "LA")
                    {
                        apellidoMaterno = nombres[1].ToString() + " " + nombres[2].ToString();
                        index = 3;
                    }
                    else
                    {
                        apellidoMaterno = nombres[1].ToString();
                    }
                    var nombreRazonSocial = "";
                    for (; index < nombres.Count(); index++)
                    {
                        nombreRazonSocial += nombres[index].ToString();
                        if (index + 1 < nombres.Count())
                        {
                            nombreRazonSocial += " ";
                        }
                    }
                    _amnc = apellidoMaterno;
                    _apnc = apellidoPaterno;
                    _nsc = nombreRazonSocial;
                }
                else
                {
                    // With exactly two tokens _apnc is left unchanged. With a single token or
                    // empty input no field is assigned, so earlier values remain.
                    if (nombres.Length == 2)
                    {
                        _amnc = nombres[0].ToString();
                        _nsc = nombres[1].ToString();
                    }
                }
            }
        }

        public bool ExisteTabla(string conn, string nombreTabla)
        {
            return _DAO.ExisteTabla(conn, nombreTabla);
        }

        public DataTable ObtenerTablasRelacionadas(string connectionString)
        {

            return _DAO.ObtenerTablasRelacionadas(connectionString);
        }

        /// <summary>
        /// Looks up the database id for conn through ServiciosBaseDatos on every call and returns
        /// true only on an exact match with the fixed id.
        /// </summary>
        private bool EsDEIMAN(string conn)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var id = servBaseDatos.ObtenerBaseDatosId(conn);
            if (id == "637007760098498540")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// TryParse leaves result at 0 on failure, so null, empty, non-numeric or out-of-range
        /// input returns 0 rather than throwing. Parsing follows the current culture.
        /// </summary>
        public int ODINT(string dato)
        { 
            int result = 0;
            Int32.TryParse(dato, out result);
            return result;
        }

        /// <summary>
        /// Same lenient rule as ODINT: any unparsable text yields 0, and the decimal separator
        /// follows the current culture.
        /// </summary>
        public decimal ODDEC(string dato)
        {
            decimal result = 0;
            decimal.TryParse(dato, out result);
            return result;
        }

        /// <summary>
        /// Each pass builds one script wrapped in begin tran and commit tran, and each row in it is
        /// a lookup followed by an update or insert. Rows are appended until the next one would
        /// push the script past the length cap. That script is then executed, and the next pass
        /// resumes at the first row not yet sent. An empty list sends nothing, not even the DELETE.
        /// </summary>
        public void ImportarPronosticosVentas(List<PronosticoVentaImportar> lista,bool actualizar,bool NoEliminarRegistros)
        {
            var ctx = ContextRegistry.GetContext();
            var servBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var conn = sm.cadenaConexion.ToString();
            int conteo = 0;
            int currentPosition = 0;
            List<StringBuilder> listaQuerys = new List<StringBuilder>();
            // Rows that already carry an error message are excluded, and the rest are ordered by
            // year.
            lista = lista.Where(f => string.IsNullOrEmpty(f.MensajeError)).OrderBy(f => f.Anio).ToList();
           
            while (currentPosition < lista.Count)
            {
                // The variables are declared once per script and reused by every row's lookup in
                // that script.
                var qresult = new StringBuilder("begin tran declare @idProducto int = null, @idPronosticoVenta int = null,@idVendedor int = null;\r\n");

                if (!NoEliminarRegistros)
                    qresult.Append("DELETE tblPronosticoVenta;\r\n");

                // Take(lista.Count) never trims, so listaGuia holds every row not yet sent.
                var listaGuia = lista.Skip(currentPosition).Take(lista.Count).ToList();
                var sqlItem = new StringBuilder();

                foreach (var dato in listaGuia)
                {
                    sqlItem = new StringBuilder();
                    // One query resolves the product by A.clave and the seller by U.clave, plus
                    // any existing forecast for that seller, year, month and product. That last
                    // lookup decides between UPDATE and INSERT.
                    sqlItem.Append("SELECT TOP 1 @idProducto = A.id, @idVendedor = U.id, @idPronosticoVenta = PV.id ");
                    sqlItem.Append("FROM tblArticulos A ");
                    sqlItem.Append($"JOIN tblUsuarios U ON U.clave = {dato.IdVendedor} ");
                    sqlItem.Append($"LEFT JOIN tblPronosticoVenta PV ON PV.idVendedor = U.id AND PV.anio= {dato.Anio} ");
                    sqlItem.Append($" and PV.mes= {dato.Mes}  and PV.idArticulo=A.id ");
                    sqlItem.Append($"WHERE A.clave = '{dato.ClaveProducto?.Replace("'", "''")}'; \r\n");
                    sqlItem.Append("IF @idPronosticoVenta IS NOT NULL \r\n");
                    sqlItem.Append("BEGIN UPDATE tblPronosticoVenta  \r\n");
                    sqlItem.Append($"SET anio = {dato.Anio},mes = {dato.Mes},idVendedor = @idVendedor ,idArticulo = @idProducto,piezas ={dato.Piezas} ,importe = {dato.Importe} ,TKL = {dato.TKL} \r\n");
                    sqlItem.Append("WHERE id = @idPronosticoVenta \r\n");
                    sqlItem.Append("END ELSE BEGIN \r\n");
                    sqlItem.Append("INSERT INTO tblPronosticoVenta (anio, mes, idVendedor, idArticulo, piezas, importe, TKL) \r\n");
                    sqlItem.Append($"VALUES ( {dato.Anio},{dato.Mes},  @idVendedor, @idProducto, {dato.Piezas},{dato.Importe},{dato.TKL}) \r\n");
                    sqlItem.Append("END \r\n");
                    // If qresult holds 29,999,900 characters, only 80 remain, so a 500-character
                    // item is not appended. The current script runs without it, and since conteo
                    // did not count it, the row is rebuilt in the next pass.
                    if ((29999980 - qresult.Length) > sqlItem.Length) //Validamos que la cadena que contendra la seccion no exceda el caracter maximo
                    {
                        conteo++;
                        qresult.Append(sqlItem.ToString()); //Se agrega el item a la seccion
                    }
                    else
                    {
                        servBaseDatos.ExecuteScalar(conn, qresult.ToString() + " commit tran ");//Ejecutamos el query
                        break;
                    }
                    // Once every remaining row fits, the script runs and currentPosition will
                    // reach lista.Count, ending the while loop.
                    if (conteo == listaGuia.Count)
                    {
                        servBaseDatos.ExecuteScalar(conn, qresult.ToString() + " commit tran ");//Ejecutamos el query
                        break;
                    }
                }
                qresult.Clear();
                // The position advances only by rows actually appended, so no row is skipped or
                // sent twice across passes.
                currentPosition = currentPosition + conteo;//Se asigna la posicion incial para la cadena que contendra los querys
                conteo = 0;
            }
        }
    }
}
