/*
 * Serves JSON to lookup widgets and to catalogue screens for countries and states. The two
 * text-box catalogue actions build a SQL query from the requested table name. They may first
 * replace the company and branch ids with the ones a branch takes its catalogues from, then run
 * the query through the database service and turn each row into an id, a key and a "key name"
 * label, left-padding numeric keys with zeros. The generic search decodes Base64 arguments and
 * passes them to a service method chosen by entity name. The country and state actions fetch the
 * postal code service from the Spring context on every call. They either save edited lists or
 * convert entities into ConsultaGenerica rows sorted by numeric key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.View;
using VelleLio.Base.Security;

using Spring.Transaction;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using CFDI = VelleLio.CFDI.Core;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;
using Pais = VelleLio.Infraestructure.Core.Pais;
namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ControlController : System.Web.Mvc.Controller
    {
        /// <summary>
        /// Returns every row of the named catalogue whose name is not empty, as a JSON list of
        /// ConsultaGenericaBasica. The default query reads columns id, clave and nombre. A few
        /// catalogues replace it with queries over tblNiveles that return the same three columns in
        /// the same order, because the rows are read by position.
        /// </summary>
        [TransaccionSinBloqueos]
        public System.Web.Mvc.ActionResult ObtenerCatalogoCajaTexto(int idEmpresa, int idSucursal, string catalogo, int ceros = 0, string filtro = "", int top = 1000)
        {
            // The Spring context is looked up on every request, and services are fetched by object
            // name, so these names must match the context configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            Sucursal sucursal = null;
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var Catalogo = catalogo;
            // A branch lookup happens only for a positive branch id; with 0 the caller's ids are
            // used unchanged.
            if (idSucursal > 0)
            {
                sucursal = servSucursal.ObtenerSucursalCatalogos(idSucursal);
            }
            // The accounting account and fixed asset catalogues keep the caller's ids because
            // their queries below filter on them directly; accounts map the company themselves
            // through tblEmpresas.
            if (catalogo.ToLower() != "tblcuentascontables" && catalogo.ToLower() != "tblactivosfijos")
            {

                if (sucursal != null)
                {
                    // The ids are remapped only when the branch has both catalogue codes. For
                    // example, branch 7 whose codes point to company 1 and branch 1 is queried
                    // with idEmpresa 1 and idSucursal 1. If either code is null, the original ids
                    // are kept.
                    if (sucursal.CodigoCatalogoEmpresa != null && sucursal.CodigoCatalogoSucursal != null)
                    {
                        idEmpresa = sucursal.CodigoCatalogoEmpresa.Id;
                        idSucursal = sucursal.CodigoCatalogoSucursal.Id;
                    }
                }
            }
            string sqlCondicional = "";
            // The company and branch condition is added only when both ids are positive. Otherwise
            // the default query is not restricted to any company or branch.
            if (idEmpresa > 0 && idSucursal > 0)
            {
                sqlCondicional = "and idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal;
            }

            // The table name keeps the caller's casing. The filter text is appended as is after
            // the condition, so it must start with a connector such as "and" to form valid SQL.
            // Rows with a null or empty name are excluded, and the rest are ordered by name.
            string sql = "select id, clave, isnull(nombre,'') from " + Catalogo + " with(nolock) where isnull(nombre,'') != '' " + sqlCondicional + " " + filtro + " order by nombre";
            // Each matching case overwrites the default query completely, so filtro and
            // sqlCondicional have no effect on these catalogues; the match ignores case.
            switch (catalogo.ToLower())
            {
                // Tariff fractions are neither filtered by company nor ordered.
                case "tblfraccionesarancelarias":
                    sql = "select id, fraccion, nombre from tblFraccionesArancelarias";
                    break;
                case "tblcuentascontables":
                    // The company is translated to its idCodigoCatalogoEmpresa from tblEmpresas;
                    // isnull falls back to the given id when the subquery finds no row or a null
                    // value.
                    sql = "select n.id,n.lineaImpresion,n.nombre from tblCuentasContables cc with(nolock) inner join tblNiveles n with(nolock) on n.id = cc.idNivel where idEmpresa = isnull((select idCodigoCatalogoEmpresa from tblEmpresas with(nolock) where id = " + idEmpresa + "),"+idEmpresa+") order by cc.idEmpresa,n.lineaImpresion ";
                    break;
                case "tblcentroscostos":
                    sql = "select n.id,n.lineaImpresion,n.nombre from tblCentrosCostos cc with(nolock) inner join tblNiveles n with(nolock) on n.id = cc.idNivel where idEmpresa = " + idEmpresa + " order by cc.idEmpresa,n.lineaImpresion ";
                    break;
                case "tblcuentastesorerianivel":
                    sql = "select n.id,n.lineaImpresion,n.nombre from tblCuentasTesoreriaNivel cc with(nolock) inner join tblNiveles n with(nolock) on n.id = cc.idNivel where idEmpresa=" + idEmpresa + " and idSucursal=" + idSucursal + " order by cc.idEmpresa,n.lineaImpresion ";
                    break;
                case "tblactivosfijos":
                    sql = "select n.id,n.lineaImpresion,n.nombre from tblActivosFijos af with(nolock) inner join tblNiveles n with(nolock) on n.id = af.idNivel where af.idEmpresa = " + idEmpresa + " and af.idSucursal = " + idSucursal + " order by af.idEmpresa,af.idSucursal,n.lineaImpresion ";
                    break;
                case "tbllineas":
                    sql = " select n.id,n.lineaImpresion,n.nombre " +
                          " from tblLineas ln with(nolock) " +
                          " inner join tblNiveles n with(nolock) on n.id = ln.idNivel " +
                          " order by n.lineaImpresion ";
                    break;
                    
            }
            IList<ConsultaGenericaBasica> listaFormateada = new List<ConsultaGenericaBasica>();
            // The catalogue query runs before the padding width is worked out; the width only
            // affects formatting afterwards.
            DataTable dt = servBD.ObtenerDataTable(smgr.cadenaConexion, sql);

            // Only tblarticulos derives its padding width from the data; every other catalogue
            // uses the ceros argument.
            switch (catalogo.ToLower())
            {
                case "tblarticulos":
                    try
                    {
                        // Finds the longest numeric key within the same company and branch
                        // condition, or 0 when there is none. A width above zero replaces ceros.
                        // If the query or the int cast throws, ceros keeps the value it had.
                        int result = (int)servBD.ExecuteScalar(smgr.cadenaConexion, "select isnull((select top 1 LEN(clave) from tblArticulos with(nolock) where isnumeric(clave) = 1 " + sqlCondicional + " order by len(clave) desc),0)");
                        if (result > 0)
                        {
                            ceros = result;
                        }
                    }
                    catch { }
                    break;
                default:
                    break;
            }

            // Column 0 is parsed as a long, so an id that is not numeric throws and fails the
            // request.
            foreach (DataRow item in dt.Rows)
            {
                // Numeric keys are padded to the width ceros. For example, key "42" with ceros 6
                // and name "Tornillo" gives "000042 Tornillo". A width equal to or shorter than
                // the key, including 0, leaves the key as it is.
                listaFormateada.Add(new ConsultaGenericaBasica
                {

                    Id = long.Parse(item[0].ToString()),
                    Clave = item[1].ToString(),
                    ClaveNombre = string.Format("{0} {1}", IsNumeric(item[1].ToString()) ? item[1].ToString().PadLeft(ceros, '0') : item[1].ToString(), item[2].ToString())
                });
            }

            // The list is serialized to a JSON string first and then wrapped in the result object.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaFormateada, ""));
        }

        /// <summary>
        /// Same flow as ObtenerCatalogoCajaTexto, except that the default query returns at most top
        /// rows (20 by default), taken in name order, for type-ahead lookups. The catalogues with
        /// their own queries are not limited.
        /// </summary>
        [TransaccionSinBloqueos]
        public System.Web.Mvc.ActionResult ObtenerCatalogoCajaTextoKeyDown(int idEmpresa, int idSucursal, string catalogo, int ceros = 0, string filtro = "", int top = 20)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            Sucursal sucursal = null;
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var Catalogo = catalogo;
            if (idSucursal > 0)
            {
                sucursal = servSucursal.ObtenerSucursalCatalogos(idSucursal);
            }
            // Uses the same exclusion as the full list: accounting accounts and fixed assets keep
            // the caller's ids.
            if (catalogo.ToLower() != "tblcuentascontables" && catalogo.ToLower() != "tblactivosfijos")
            {

                if (sucursal != null)
                {
                    if (sucursal.CodigoCatalogoEmpresa != null && sucursal.CodigoCatalogoSucursal != null)
                    {
                        idEmpresa = sucursal.CodigoCatalogoEmpresa.Id;
                        idSucursal = sucursal.CodigoCatalogoSucursal.Id;
                    }
                }
            }
            string sqlCondicional = "";
            if (idEmpresa > 0 && idSucursal > 0)
            {
                sqlCondicional = "and idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal;
            }

            // top is inserted as a number, so with top 20 only the first 20 names in alphabetical
            // order come back.
            string sql = "select top "+top+ " id, clave, isnull(nombre,'') from " + Catalogo + " with(nolock) where isnull(nombre,'') != '' " + sqlCondicional + " " + filtro + " order by nombre";
            switch (catalogo.ToLower())
            {
                case "tblfraccionesarancelarias":
                    sql = "select id, fraccion, nombre from tblFraccionesArancelarias";
                    break;
                case "tblcuentascontables":
                    // This is the same company translation through tblEmpresas that the full list
                    // uses.
                    sql = "select n.id,n.lineaImpresion,n.nombre from tblCuentasContables cc with(nolock) inner join tblNiveles n with(nolock) on n.id = cc.idNivel where idEmpresa = isnull((select idCodigoCatalogoEmpresa from tblEmpresas with(nolock) where id = " + idEmpresa + ")," + idEmpresa + ") order by cc.idEmpresa,n.lineaImpresion ";
                    break;
                case "tblcentroscostos":
                    sql = "select n.id,n.lineaImpresion,n.nombre from tblCentrosCostos cc with(nolock) inner join tblNiveles n with(nolock) on n.id = cc.idNivel where idEmpresa = " + idEmpresa + " order by cc.idEmpresa,n.lineaImpresion ";
                    break;
                case "tblcuentastesorerianivel":
                    sql = "select n.id,n.lineaImpresion,n.nombre from tblCuentasTesoreriaNivel cc with(nolock) inner join tblNiveles n with(nolock) on n.id = cc.idNivel where idEmpresa=" + idEmpresa + " and idSucursal=" + idSucursal + " order by cc.idEmpresa,n.lineaImpresion ";
                    break;
                case "tblactivosfijos":
                    sql = "select n.id,n.lineaImpresion,n.nombre from tblActivosFijos af with(nolock) inner join tblNiveles n with(nolock) on n.id = af.idNivel where af.idEmpresa = " + idEmpresa + " and af.idSucursal = " + idSucursal + " order by af.idEmpresa,af.idSucursal,n.lineaImpresion ";
                    break;
                case "tbllineas":
                    sql = " select n.id,n.lineaImpresion,n.nombre " +
                          " from tblLineas ln with(nolock) " +
                          " inner join tblNiveles n with(nolock) on n.id = ln.idNivel " +
                          " order by n.lineaImpresion ";
                    break;

            }
            IList<ConsultaGenericaBasica> listaFormateada = new List<ConsultaGenericaBasica>();
            DataTable dt = servBD.ObtenerDataTable(smgr.cadenaConexion, sql);

            switch (catalogo.ToLower())
            {
                case "tblarticulos":
                    try
                    {
                        // The padding width for articles is computed exactly as in the full list
                        // and ignores top, so it reflects all matching articles, not only the rows
                        // returned.
                        int result = (int)servBD.ExecuteScalar(smgr.cadenaConexion, "select isnull((select top 1 LEN(clave) from tblArticulos with(nolock) where isnumeric(clave) = 1 " + sqlCondicional + " order by len(clave) desc),0)");
                        if (result > 0)
                        {
                            ceros = result;
                        }
                    }
                    catch { }
                    break;
                default:
                    break;
            }

            // Rows are formatted exactly as in the full list, reading id, key and name by
            // position.
            foreach (DataRow item in dt.Rows)
            {
                listaFormateada.Add(new ConsultaGenericaBasica
                {

                    Id = long.Parse(item[0].ToString()),
                    Clave = item[1].ToString(),
                    ClaveNombre = string.Format("{0} {1}", IsNumeric(item[1].ToString()) ? item[1].ToString().PadLeft(ceros, '0') : item[1].ToString(), item[2].ToString())
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaFormateada, ""));
        }

        /// <summary>
        /// Converts any object to text and tests whether it parses as a double using
        /// NumberStyles.Any and the invariant culture. Signs, a decimal point, thousands
        /// separators, exponents, surrounding spaces and a currency symbol all count as numeric. A
        /// null object becomes an empty string, which gives false.
        /// </summary>
        public Boolean IsNumeric(Object Expression)

        {   
            return double.TryParse(Convert.ToString(Expression),

            System.Globalization.NumberStyles.Any,

            System.Globalization.NumberFormatInfo.InvariantInfo,

            out _);

        }

        /// <summary>
        /// The search text, field list and where clause arrive Base64-encoded and are decoded
        /// before they reach the service method named BusquedaGenericaSQL for the entity
        /// nombreEntidad.
        /// </summary>
        [TransaccionSinBloqueos]
        public  System.Web.Mvc.ActionResult BusquedaGenericaSQL(string nombreEntidad, string textoBusqueda, string campos, int limite,string where,bool manejaExistencia = false, int idEmpresa = 0, int idSucursal = 0,int idCuentaInv = 0)
        {
            object result = null;
            // The longer call, which also passes the existence flag, company, branch and inventory
            // account, is used when existence handling is requested or when the entity is
            // ArticuloServicio. Every other entity gets only the five search arguments.
            if (manejaExistencia || nombreEntidad == "ArticuloServicio") 
            {
                result = EjecutarMetodoServicio(nombreEntidad, "BusquedaGenericaSQL", EncryptionHelper.Base64Decode(textoBusqueda), EncryptionHelper.Base64Decode(campos), limite, EncryptionHelper.Base64Decode(where), manejaExistencia, idEmpresa, idSucursal,idCuentaInv);
            }
            else
            {
                result = EjecutarMetodoServicio(nombreEntidad, "BusquedaGenericaSQL", EncryptionHelper.Base64Decode(textoBusqueda), EncryptionHelper.Base64Decode(campos), limite, EncryptionHelper.Base64Decode(where));
            }
            // A null result is returned as an empty string rather than as an empty JSON list.
            if (result != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(result, string.Empty));
            }
            else
            {
                return new JsonDataResult("");
            }
        }

        #region paises
        /// <summary>
        /// Deletes the country with the given id. The fixed reply is returned only if the service
        /// call completes; an exception from the service propagates.
        /// </summary>
        public ActionResult EliminarPais(int pais)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            servCP.EliminarPais(pais);
            return new JsonDataResult("{succes:true}");
        }

        /// <summary>
        /// The posted array goes to the service as it is, with no conversion here.
        /// </summary>
        public ActionResult GuardarActualizarPais(Array paises)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            servCP.GuardarActualizarPaises(paises);
            return new JsonDataResult("{succes:true}");
        }

        /// <summary>
        /// The JSON text is deserialized into a list of Pais before saving, unlike the Array
        /// overload above.
        /// </summary>
        public ActionResult GuardarActualizarPaisSL(string paises)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            IList<Pais> lstPaises = (IList<Pais>)JsonManager.ConvertJsonToObject(typeof(IList<Pais>), paises);
            servCP.GuardarActualizarPaisesSL(lstPaises);
            return new JsonDataResult("{succes:true}");
        }

        /// <summary>
        /// Builds key-and-name rows for the country grid. The Anterior fields start equal to the
        /// current values, and the list is wrapped under "registros".
        /// </summary>
        public ActionResult ComboTextPaises()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            IList<ConsultaGenerica> cg = new List<ConsultaGenerica>();
            IList<Pais> paises = servCP.ObtenerPaises();
            foreach (Pais p in paises)
            {
                ConsultaGenerica cgp = new ConsultaGenerica();
                cgp.Id = p.Id;
                cgp.Clave = p.Clave.ToString();
                cgp.ClaveAnterior = cgp.Clave;
                cgp.Nombre = p.Nombre;
                cgp.NombreAnterior = p.Nombre;
                cgp.ClaveNumero = p.Clave;
                cgp.ClaveNombre = p.Clave.ToString() + " " + p.Nombre;
                cg.Add(cgp);
            }
            // ClaveNumero holds the numeric Pais.Clave, so keys sort as numbers: 9 comes before
            // 10.
            cg = (from p in cg
                  orderby p.ClaveNumero
                  select p).Cast<ConsultaGenerica>().ToList();
            ActionResult json = new JsonDataResult(JsonManager.CreateJSONObjectWithMessage("registros", JsonManager.ConvertObjectToJSON(cg, string.Empty)));
            return json;
        }
        /// <summary>
        /// Lists the document types returned by the service for the given company, branch and user
        /// as a plain JSON array, with DatoExtra copied into Extra.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTiposdeComprobantesMovil(int idEmpresa, int idSucursal, int idUsuario)
        {
            IList<ConsultaGenerica> cg = new List<ConsultaGenerica>();

            // Any failure while loading or converting is swallowed. The response is then an empty
            // or partly filled list, not an error.
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosTipoDocumento servTipoDocumento = (IServiciosTipoDocumento)ctx.GetObject("ServiciosTipoDocumento");
                IList<TipoDocumento> tiposDocumentos = servTipoDocumento.ObtenerTiposdeComprobantesMovil(idEmpresa, idSucursal, idUsuario);
                foreach (TipoDocumento p in tiposDocumentos)
                {
                    ConsultaGenerica cgp = new ConsultaGenerica();
                    cgp.Id = p.Id;
                    cgp.Clave = p.Clave.ToString();
                    cgp.ClaveAnterior = cgp.Clave;
                    cgp.Nombre = p.Nombre;
                    cgp.NombreAnterior = p.Nombre;
                    cgp.ClaveNumero = p.Clave;
                    cgp.ClaveNombre = p.Clave.ToString() + " " + p.Nombre;
                    cgp.Extra = p.DatoExtra;
                    cg.Add(cgp);
                }
            }
            catch { }
            cg = (from p in cg
                  orderby p.ClaveNumero
                  select p).Cast<ConsultaGenerica>().ToList();
            ActionResult json = new JsonDataResult(JsonManager.ConvertObjectToJSON(cg));
            return json;
        }
        /// <summary>
        /// Like ComboTextPaises, but exceptions are swallowed and the result is an unwrapped array.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ComboTextPaises2()
        {
            IList<ConsultaGenerica> cg = new List<ConsultaGenerica>();
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
                IList<Pais> paises = servCP.ObtenerPaises();
                foreach (Pais p in paises)
                {
                    ConsultaGenerica cgp = new ConsultaGenerica();
                    cgp.Id = p.Id;
                    cgp.Clave = p.Clave.ToString();
                    cgp.ClaveAnterior = cgp.Clave;
                    cgp.Nombre = p.Nombre;
                    // Abreviacion is filled with the country name.
                    cgp.Abreviacion = p.Nombre; // the catalogue holds no short name
                    cgp.NombreAnterior = p.Nombre;
                    cgp.ClaveNumero = p.Clave;
                    cgp.ClaveNombre = p.Clave.ToString() + " " + p.Nombre;
                    cg.Add(cgp);
                }
            }
            catch { }
            cg = (from p in cg
                  orderby p.ClaveNumero
                  select p).Cast<ConsultaGenerica>().ToList();
                ActionResult json = new JsonDataResult(JsonManager.ConvertObjectToJSON(cg));
            return json;
        }
        /// <summary>
        /// Returns the Pais entities themselves, sorted by Clave, without converting them to
        /// ConsultaGenerica.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ComboTextPaisesSL()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            IList<Pais> paises = servCP.ObtenerPaises();
                paises = (from p in paises
                      orderby p.Clave
                      select p).Cast<Pais>().ToList();
            ActionResult json = new JsonDataResult(JsonManager.ConvertObjectToJSON(paises));
            return json;
        }

        /// <summary>
        /// Stores report parameters under "ImpresionParametros" and the countries sorted by key
        /// under "ImpresionListObject" in session. Adding again under the same key replaces the
        /// earlier value.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosPaises()
        {

            ParametrosReporteDTO parametro = new ParametrosReporteDTO();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            // Hql, IsTotalesDetalles, NombrePantalla and NumeroCeros are set to empty strings, and
            // headers stay visible.
            parametro.Titulo = "PAÍSES";
            parametro.TipoReporte = "true";
            parametro.Entidad = "Paises";
            parametro.Reporte = "Paises";
            parametro.Hql = "";
            parametro.IsTotalesDetalles = "";
            parametro.NombrePantalla = "";
            parametro.NumeroCeros = "";
            parametro.OcultarEncabezados = false;
            Session.Add("ImpresionParametros", parametro);

            // The list is cast to object so that it can be stored under the same session key that
            // other entities' lists would use.
            Session.Add("ImpresionListObject", (from p in servCP.ObtenerPaises()
                                                orderby p.Clave
                                                select p).Cast<object>().ToList());
            return new JsonDataResult("{success:true}");
        }
        #endregion

        #region estados
        /// <summary>
        /// Saves the posted array of states for the given country id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarEstado(Array estados, int pais)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            servCP.GuardarActualizarEstados(estados, pais);
            return new JsonDataResult("{succes:true}");
        }
        /// <summary>
        /// The JSON text is deserialized into EstadoPais entities and saved under the given country
        /// id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarEstadoSL(string estados, int pais)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            IList<EstadoPais> lstEstados = (IList<EstadoPais>)JsonManager.ConvertJsonToObject(typeof(IList<EstadoPais>), estados);
            servCP.GuardarActualizarEstadosSL(lstEstados, pais);
            return new JsonDataResult("{succes:true}");
        }
        /// <summary>
        /// Builds the state grid for one country, wrapped under "registros", including each state's
        /// abbreviation and its Anterior copy.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ComboTextEstados(int pais)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigoPostal servCP = (IServiciosCodigoPostal)ctx.GetObject("ServiciosCodigoPostal");
            IList<EstadoPais> estados = servCP.ObtenerEstados(pais);
            IList<ConsultaGenerica> cg = new List<ConsultaGenerica>();
            foreach (EstadoPais p in estados)
            {
                ConsultaGenerica cgp = new ConsultaGenerica();
                cgp.Id = p.Id;
                cgp.Clave = p.Clave.ToString();
                cgp.ClaveAnterior = cgp.Clave;
                cgp.Nombre = p.Nombre;
                cgp.Abreviacion = p.Abreviacion;
                cgp.AbreviacionAnterior = cgp.Abreviacion;
                cgp.NombreAnterior = p.Nombre;
                // EstadoPais.Clave is text and is parsed with int.Parse. A key that is not a whole
                // number throws and fails the whole request. Numeric parsing orders "2" before
                // "10", whereas text order would put "10" first.
                cgp.ClaveNumero = int.Parse(p.Clave);
                cgp.ClaveNombre = p.Clave.ToString() + " " + p.Nombre;
                cg.Add(cgp);
            }
            cg = (from p in cg
                  orderby p.ClaveNumero
                  select p).Cast<ConsultaGenerica>().ToList();
            ActionResult json = new JsonDataResult(JsonManager.CreateJSONObjectWithMessage("registros", JsonManager.ConvertObjectToJSON(cg, string.Empty)));
            return json;
        }
        #endregion
    }
}
