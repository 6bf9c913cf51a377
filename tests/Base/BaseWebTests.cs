// Tests of VelleLio.Base (002) that need no database: the JSON answer of an action, the JSON the server and client
// exchange, the user's session values kept by SessionManager, EncryptionHelper and the no-lock interceptor.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using NHibernate.SqlCommand;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Base
{
    /// <summary>A real HttpContext for one request, with an in-process session, set as HttpContext.Current.</summary>
    public sealed class Peticion : IDisposable
    {
        public HttpContext Context { get; private set; }
        public StringWriter Salida { get; private set; }

        /// <summary>
        /// With no id given, the session id is the first 24 characters of a new GUID in its
        /// 32-character "N" form, so each Peticion gets its own session.
        /// </summary>
        public Peticion(string sessionId = null)
        {
            Salida = new StringWriter();
            Context = new HttpContext(new HttpRequest("", "http://localhost/Home/Index", ""), new HttpResponse(Salida));
            NuevaSesion(sessionId ?? Guid.NewGuid().ToString("N").Substring(0, 24));
            // HttpContext.Current is set last so that code under test reading the static current
            // context sees this request; Dispose clears it again, so a Peticion must be disposed
            // before the next test builds its own.
            HttpContext.Current = Context;
        }

        /// <summary>Gives the request a new, empty session under the id (what ASP.NET does when a session expired).</summary>
        public void NuevaSesion(string sessionId)
        {
            // The previous session is cleared from both the context items and the session state
            // before the new container is added, so a second call replaces the session instead of
            // stacking on it. The container is in-process, cookie-based, has a 20-minute timeout
            // and starts with an empty item collection.
            Context.Items.Remove("AspSession");
            SessionStateUtility.RemoveHttpSessionStateFromContext(Context);
            SessionStateUtility.AddHttpSessionStateToContext(Context, new HttpSessionStateContainer(
                sessionId, new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
        }

        public ControllerContext ControllerContext()
        {
            // The controller context wraps the same HttpContext, so any result executed with it
            // writes into Salida. A bare controller subclass fills the controller argument.
            return new ControllerContext(new RequestContext(new HttpContextWrapper(Context), new RouteData()), new EmptyController());
        }

        public void Dispose()
        {
            // Only the static current context is reset; the context object and its writer are not
            // touched.
            HttpContext.Current = null;
        }

        private class EmptyController : Controller { }
    }

    /// <summary>
    /// DataContract and DataMember mark the three properties that JsonManager writes and reads in
    /// the round-trip test.
    /// </summary>
    [DataContract]
    public class Documento
    {
        [DataMember] public string Serie { get; set; }
        [DataMember] public DateTime Fecha { get; set; }
        [DataMember] public decimal Total { get; set; }
    }

    public class BaseWebTests
    {
        [Fact]
        public void JsonDataResult_WritesItsTextUnchanged()
        {
            using (var peticion = new Peticion())
            {
                // The text uses unquoted keys, single quotes and an accented letter, and it must
                // reach the output unchanged. Flush pushes the response's buffered output into the
                // StringWriter before it is read.
                new JsonDataResult("{success:true, message:'Guardó'}").ExecuteResult(peticion.ControllerContext());
                peticion.Context.Response.Flush();
                Assert.Equal("{success:true, message:'Guardó'}", peticion.Salida.ToString());
            }
        }

        [Fact]
        public void JsonManager_WritesDatesAsTheClientReadsThemAndReadsItsOwnJsonBack()
        {
            var doc = new Documento { Serie = "A", Fecha = new DateTime(2024, 3, 1, 0, 0, 0, DateTimeKind.Utc), Total = 1160.5m };
            string json = JsonManager.ConvertObjectToJSON(doc, "registro");
            // Fecha is 2024-03-01 00:00 UTC, which is 1,709,251,200 seconds after 1970-01-01 UTC,
            // so it must appear as the milliseconds 1709251200000 inside the escaped /Date(...)/
            // form.
            Assert.Contains("\"Fecha\":\"\\/Date(1709251200000)\\/\"", json);
            var copia = (Documento)JsonManager.ConvertJsonToObject(typeof(Documento), json);
            Assert.Equal(1160.5m, copia.Total);
            // The read-back date is compared after ToUniversalTime, so the test holds whatever
            // DateTimeKind the deserialiser returns.
            Assert.Equal(doc.Fecha, copia.Fecha.ToUniversalTime());
            // The message is wrapped in single quotes, so the quotes around B must come out
            // escaped with a backslash.
            Assert.Equal("{success:false,message:'No existe la serie \\'B\\''}", JsonManager.CreateJSONMessage(false, "No existe la serie 'B'", ""));
        }

        [Fact]
        public void SessionManager_StoresValuesInTheUserSessionAndRecoversThemAfterTheSessionIsLost()
        {
            using (var peticion = new Peticion())
            {
                string id = peticion.Context.Session.SessionID;
                var sm = new SessionManager();
                // Setting a property stores it in the request's session under the property's name,
                // as the direct Session["currentDataBase"] read shows, and a fresh SessionManager
                // reads the same value back.
                sm.currentDataBase = "SERVIDOR_Empresa.config";
                sm.idUsuario = "7";
                Assert.Equal("SERVIDOR_Empresa.config", peticion.Context.Session["currentDataBase"]);
                Assert.Equal("7", new SessionManager().idUsuario);

                // A new, empty session under the same id loses idUsuario. RecuperarSesion then
                // restores both values, so they were kept outside the in-process session in a way
                // that this id can reach.
                peticion.NuevaSesion(id);
                Assert.Null(new SessionManager().idUsuario);
                new SessionManager().RecuperarSesion();
                Assert.Equal("7", new SessionManager().idUsuario);
                Assert.Equal("SERVIDOR_Empresa.config", new SessionManager().currentDataBase);

                // After LimpiarArchivosSesiones the same recovery leaves idUsuario null, so the
                // values recovered above come from what that call clears.
                Tools.LimpiarArchivosSesiones();
                peticion.NuevaSesion(id);
                new SessionManager().RecuperarSesion();
                Assert.Null(new SessionManager().idUsuario);
            }
        }

        [Fact]
        public void SessionManager_OutsideTheSessionKeepsValuesInTheObject()
        {
            using (var peticion = new Peticion())
            {
                // With Tipo set to 2, the value stays on the object and the request's session gets
                // no idEmpresa entry.
                var sm = new SessionManager { Tipo = 2 };
                sm.idEmpresa = "3";
                Assert.Equal("3", sm.idEmpresa);
                Assert.Null(peticion.Context.Session["idEmpresa"]);
            }
        }

        [Fact]
        public void EncryptionHelper_RoundTrips()
        {
            // Encrypt must change the text and Decrypt must restore it. Decrypt of "|||" is
            // expected to return an empty string rather than throw.
            string cifrado = EncryptionHelper.Encrypt("Clave123");
            Assert.NotEqual("Clave123", cifrado);
            Assert.Equal("Clave123", EncryptionHelper.Decrypt(cifrado));
            string base64 = EncryptionHelper.Base64Encode("José & Cía >> ñ");
            // Every "+" in the Base64 text is replaced by "_mas_" before decoding, so Base64Decode
            // must accept that form. The accents, "&" and ">>" exercise non-ASCII and markup
            // characters.
            Assert.Equal("José & Cía >> ñ", EncryptionHelper.Base64Decode(base64.Replace("+", "_mas_")));
            Assert.Equal(string.Empty, EncryptionHelper.Decrypt("|||"));
        }

        [Fact]
        public void NoLockInterceptor_HintsEachTableReadAndKeepsTheParameters()
        {
            SqlString sql = SqlString.Parse(
                "SELECT this_.id as id1_0_, l1_.nombre as n2_1_ FROM tblArticulos this_ left outer join tblLineas l1_ on this_.idLinea=l1_.id, tblEmpresas e2_ WHERE this_.clave = ? and isnull(this_.x, 0) = ?");
            // "with (nolock)" is expected after the alias of each table read in the FROM clause,
            // including the outer-joined table and the comma-joined one. The WHERE clause,
            // including the isnull call, and both ? parameters stay as they were.
            SqlString con = new AddNoLockHintsInterceptor().OnPrepareStatement(sql);
            Assert.Equal(
                "SELECT this_.id as id1_0_, l1_.nombre as n2_1_ FROM tblArticulos this_ with (nolock) left outer join tblLineas l1_ with (nolock) on this_.idLinea=l1_.id, tblEmpresas e2_ with (nolock) WHERE this_.clave = ? and isnull(this_.x, 0) = ?",
                con.ToString());
            Assert.Equal(2, con.GetParameterCount());

            SqlString update = SqlString.Parse("UPDATE tblArticulos SET nombre = ? WHERE id = ?");
            // An UPDATE statement must come back unchanged.
            Assert.Equal(update.ToString(), new AddNoLockHintsInterceptor().OnPrepareStatement(update).ToString());
        }

        [Fact]
        public void ConvertirImporteALetras_WritesTheAmountAsPagaresPrintIt()
        {
            // With these settings, 1221.5 is written with the shortened VEINTIÚN before PESOS. The
            // cents follow the mask, so .5 becomes 50/100 and .07 becomes 07/100.
            var convertidor = new ConvertirImporteALetras { ApocoparUnoParteEntera = true, MascaraSalidaDecimal = "00/100 M.N.", SeparadorDecimalSalida = "PESOS" };
            Assert.Equal("MIL DOSCIENTOS VEINTIÚN PESOS 50/100 M.N.", convertidor.Espanol(1221.5m));
            Assert.Equal("DOS MILLONES CIENTO UN MIL CIEN PESOS 07/100 M.N.", convertidor.Espanol(2101100.07m));
            convertidor.SeparadorDecimalSalida = "DOLLARS";
            convertidor.MascaraSalidaDecimal = "00/100 USD";
            Assert.Equal("ONE THOUSAND TWO HUNDRED THIRTY-FOUR DOLLARS 05/100 USD", convertidor.Ingles(1234.05m));
        }

        [Fact]
        public void JScript_ReadsTheRowsTheClientSends()
        {
            // The input mixes single- and double-quoted strings, an escaped quote, an integer, a
            // decimal, true, null and a trailing comma after the last row. The expected results
            // are 5 as an int and 7.5 as a double. The second row's second item is itself an array
            // written as a string, and it is parsed again below.
            Array[] filas = VelleLio.Base.JScript.ConvertirEnArreglo("[['2024/01/01','2024/12/31','Juan\\'s',5,7.5,true],['x',\"[['5','8']]\",-1,null],]");
            Assert.Equal(2, filas.Length);
            Assert.Equal("Juan's", filas[0].GetValue(2));
            Assert.Equal(5, filas[0].GetValue(3));
            Assert.Equal(7.5, filas[0].GetValue(4));
            Assert.Equal(true, filas[0].GetValue(5));
            Assert.Null(filas[1].GetValue(3));
            Array[] anidado = VelleLio.Base.JScript.ConvertirEnArreglo(filas[1].GetValue(1).ToString());
            Assert.Equal("8", anidado[0].GetValue(1));
            // An empty array yields no rows.
            Assert.Empty(VelleLio.Base.JScript.ConvertirEnArreglo("[]"));
        }

        [Fact]
        public void EsDesarrollo_IsNeverTrue()
        {
            Assert.False(Tools.EsDesarrollo());
        }
    }
}
