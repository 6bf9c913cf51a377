/*
 * Serves JSON endpoints on a partial MVC controller for country states, postal-code lookups and
 * checks on level structures. Each action resolves a named service ("ServiciosCodigoPostal" or
 * "ServiciosNivel") from the Spring.NET application context, makes one or a few calls, and wraps
 * the result in a JsonDataResult. That body is either serialized by JsonManager or concatenated by
 * hand as text. Every action carries SessionPerRequestFilter. The only request-spanning state
 * written here is the pair of Session entries that GuardarParametrosEstados stores for report
 * printing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using ClosedXML.Excel;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;
using Pais = VelleLio.Infraestructure.Core.Pais;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ControlController : Controller
    {
        /// <summary>
        /// Returns the states of the country with id pais as serialized EstadoPais objects, ordered
        /// by the numeric value of Clave. Nothing here catches errors, so an int.Parse failure on a
        /// non-numeric Clave or a failed service lookup propagates out of the action.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ComboTextEstadosSL(int pais)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            // GetObject looks the service up by its configured object name and the result is cast
            // to the interface. A missing definition or an object of another type makes this line
            // throw before any data is read.
            IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)applicationContext.GetObject("ServiciosCodigoPostal");
            IList<EstadoPais> estadopaises = serviciosCodigoPostal.ObtenerEstados(pais);
            IList<ConsultaGenerica> consultasGenericas = new List<ConsultaGenerica>();
            // Parsing Clave gives numeric rather than text order: keys "10", "2", "1" come out as
            // 1, 2, 10, where a string sort would give "1", "10", "2".
            estadopaises = estadopaises.OrderBy(p => int.Parse(p.Clave)).Cast<EstadoPais>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(estadopaises, string.Empty));
        }
        /// <summary>
        /// Projects each state of country pais into a ConsultaGenerica that carries both current
        /// and "Anterior" copies of Clave, Abreviacion and Nombre, plus a numeric key and a
        /// combined label. The list is then sorted and serialized.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ComboTextEstados2(int pais)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)applicationContext.GetObject("ServiciosCodigoPostal");
            IList<EstadoPais> estadopaises = serviciosCodigoPostal.ObtenerEstados(pais);
            IList<ConsultaGenerica> consultasGenericas = new List<ConsultaGenerica>();
            ConsultaGenerica consultaGenerica;

            foreach (EstadoPais estadoPais in estadopaises)
            {
                consultaGenerica = new ConsultaGenerica();
                consultaGenerica.Id = estadoPais.Id;
                consultaGenerica.Clave = estadoPais.Clave.ToString();
                // Each Anterior field starts equal to its current counterpart, so on a fresh load
                // every pair matches.
                consultaGenerica.ClaveAnterior = consultaGenerica.Clave;
                consultaGenerica.Nombre = estadoPais.Nombre;
                consultaGenerica.Abreviacion = estadoPais.Abreviacion;
                consultaGenerica.AbreviacionAnterior = consultaGenerica.Abreviacion;
                consultaGenerica.NombreAnterior = estadoPais.Nombre;
                // Same numeric parse as the sort key; a non-numeric Clave throws here and ends the
                // whole request.
                consultaGenerica.ClaveNumero = int.Parse(estadoPais.Clave);
                // Label is the key and name joined by one space, e.g. Clave "7" and Nombre "Norte"
                // give "7 Norte".
                consultaGenerica.ClaveNombre = estadoPais.Clave.ToString() + " " + estadoPais.Nombre;
                consultasGenericas.Add(consultaGenerica);
            }
            // Sorting happens after projection, on the parsed ClaveNumero, so the client gets
            // states in numeric key order regardless of service order.
            consultasGenericas = consultasGenericas.OrderBy(p => p.ClaveNumero).Cast<ConsultaGenerica>().ToList();
            ActionResult retorno = new JsonDataResult(JsonManager.ConvertObjectToJSON(consultasGenericas, null));
            return retorno;
        }
        /// <summary>
        /// Deletes the state identified by estado within country pais through the postal-code
        /// service. The reply is a fixed literal whenever the call returns; an exception from the
        /// service propagates instead.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarEstado(int estado, int pais)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)applicationContext.GetObject("ServiciosCodigoPostal");
            serviciosCodigoPostal.EliminarEstado(estado,pais);
            return new JsonDataResult("{succes:true}");
        }
        /// <summary>
        /// Prepares the states report for country idPais by filling a ParametrosReporteDTO and
        /// storing it in Session with the ordered state list. It then returns a success flag
        /// without printing anything itself.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosEstados(int idPais)
        {
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();

            
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)applicationContext.GetObject("ServiciosCodigoPostal");
            parametros.Titulo = "ESTADOS";
            parametros.TipoReporte = "true";
            parametros.Entidad = "Estados";
            parametros.Reporte = "Estados";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.OcultarEncabezados = false;
            

            // Session.Add on HttpSessionState overwrites an existing item with the same key, so
            // each call replaces the parameters from any earlier call in the same session.
            Session.Add("ImpresionParametros", parametros);
            // This ordering uses the EstadoPais.ClaveNumero property instead of parsing Clave. The
            // Cast to Object stores the list as List<object> under "ImpresionListObject", next to
            // the parameters stored just before it.
            Session.Add("ImpresionListObject", serviciosCodigoPostal.ObtenerEstados(idPais).OrderBy(p => p.ClaveNumero).Cast<Object>().ToList());
            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// Looks up a country by its name and returns its states ordered numerically by Clave.
        /// Unlike ComboTextEstadosSL, every failure is swallowed: if any step throws, e.g. p.Id on
        /// a null country or int.Parse on a non-numeric Clave, the catch returns an empty
        /// serialized list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEstadosPais(string pais)
        {
            try
            {
                IApplicationContext applicationContext;
                applicationContext = ContextRegistry.GetContext();
                IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)applicationContext.GetObject("ServiciosCodigoPostal");
                Pais p = serviciosCodigoPostal.ObtenerPaisPorNombre(pais);
                IList<EstadoPais> estadopaises = serviciosCodigoPostal.ObtenerEstados(p.Id);
                estadopaises = estadopaises.OrderBy(x => int.Parse(x.Clave)).Cast<EstadoPais>().ToList();
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(estadopaises, string.Empty));
            }
            catch {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(new List<EstadoPais>(), ""));
            }
        }
        /// <summary>
        /// Resolves a postal code within the named country to its state, municipality and city. The
        /// answer is a pipe-delimited string "Clave|state|municipality|city", e.g.
        /// "5|StateName|TownName|CityName". Names pass through Tools.QuitarPrentesis first. An
        /// empty string means not found or any error.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInfoCodigoPostal(int codigoPostal, string pais)
        {
            try
            {
                IApplicationContext applicationContext;
                applicationContext = ContextRegistry.GetContext();
                IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)applicationContext.GetObject("ServiciosCodigoPostal");
                Pais p = serviciosCodigoPostal.ObtenerPaisPorNombre(pais);
                
                VelleLio.Infraestructure.Core.Estado estado = serviciosCodigoPostal.ObtenerEstadoPorCP(codigoPostal,p);
                // A returned state whose Pais is null is treated as "postal code not found". The
                // state object itself is dereferenced, so a null state throws and ends up in the
                // catch below.
                if (estado.Pais != null)
                {
                    // Municipality and city are looked up against the found state rather than the
                    // country, so they are only queried once a state has matched.
                    VelleLio.Infraestructure.Core.Municipio municipio = serviciosCodigoPostal.ObtenerMunicipioPorCP(codigoPostal, estado);
                    VelleLio.Infraestructure.Core.Ciudad ciudad = serviciosCodigoPostal.ObtenerCiudadPorCP(codigoPostal, estado);

                    return new JsonDataResult(estado.Clave.ToString() + "|" + Tools.QuitarPrentesis(estado.Nombre) + "|" + Tools.QuitarPrentesis(municipio.Nombre) + "|" + Tools.QuitarPrentesis(ciudad.Nombre));
                }
                else
                    return new JsonDataResult("");
            }
            catch {
                return new JsonDataResult("");
            }
        }
        /// <summary>
        /// Same lookup as ObtenerInfoCodigoPostal, but the country comes from its id and the reply
        /// is an object-literal text with a success flag. There is no try/catch, so service or
        /// null-reference errors propagate rather than becoming success:false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInfoEMCCP(int codigoPostal, int pais)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)applicationContext.GetObject("ServiciosCodigoPostal");
            Pais p = serviciosCodigoPostal.ObtenerPaisPorId(pais);
            VelleLio.Infraestructure.Core.Estado estado = serviciosCodigoPostal.ObtenerEstadoPorCP(codigoPostal,p);
            if (estado.Pais != null)
            {
                VelleLio.Infraestructure.Core.Municipio municipio = serviciosCodigoPostal.ObtenerMunicipioPorCP(codigoPostal, estado);
                VelleLio.Infraestructure.Core.Ciudad ciudad = serviciosCodigoPostal.ObtenerCiudadPorCP(codigoPostal, estado);

                // Text shape:
                // {success:true,estado:{id:"<Clave>",nombre:"..."},municipio:{nombre:"..."},ciudad:{nombre:"..."}}.
                // The estado id carries the state's Clave, not its Id, and the names are inserted
                // as returned by Tools.QuitarPrentesis.
                return new JsonDataResult("{success:true,estado:{id:\"" + estado.Clave.ToString() + "\",nombre:\"" + Tools.QuitarPrentesis(estado.Nombre) + "\"},municipio:{nombre:\"" + Tools.QuitarPrentesis(municipio.Nombre) + "\"},ciudad:{nombre:\"" + Tools.QuitarPrentesis(ciudad.Nombre) + "\"}}");
            }
            else
                return new JsonDataResult("{success:false}");
        }
        /// <summary>
        /// Country-by-id variant that returns the same pipe-delimited format as
        /// ObtenerInfoCodigoPostal. It has no catch, so errors propagate instead of producing an
        /// empty string; not-found still yields "".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInfoEMCCP2(int codigoPostal, int pais)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosCodigoPostal serviciosCodigoPostal = (IServiciosCodigoPostal)applicationContext.GetObject("ServiciosCodigoPostal");
            Pais p = serviciosCodigoPostal.ObtenerPaisPorId(pais);
            VelleLio.Infraestructure.Core.Estado estado = serviciosCodigoPostal.ObtenerEstadoPorCP(codigoPostal, p);
            if (estado.Pais != null)
            {
                VelleLio.Infraestructure.Core.Municipio municipio = serviciosCodigoPostal.ObtenerMunicipioPorCP(codigoPostal, estado);
                VelleLio.Infraestructure.Core.Ciudad ciudad = serviciosCodigoPostal.ObtenerCiudadPorCP(codigoPostal, estado);

                return new JsonDataResult(estado.Clave.ToString() + "|" + Tools.QuitarPrentesis(estado.Nombre) + "|" + Tools.QuitarPrentesis(municipio.Nombre) + "|" + Tools.QuitarPrentesis(ciudad.Nombre));
            }
            else
                return new JsonDataResult("");
        }
        
        /// <summary>
        /// The service takes the parent id first and the type second, the reverse of this action's
        /// parameter order. The serialized list is passed with the known type name
        /// "ClaseGenericaDTO" and wrapped as "registro:" plus that text inside a CreateJSONMessage
        /// success message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarNivelPorTipo(int tipo, int idPadre)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:" + JsonManager.ConvertObjectToJSONByKnowTypes(serviciosNivel.CargarNivelPorTipo(idPadre, tipo), string.Empty, "ClaseGenericaDTO")));
        }
        /// <summary>
        /// Asks the level service whether estructura is valid for level type tipo and maps the
        /// boolean to {success:true} or {success:false}.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificaNivelesEstructura(int tipo, string estructura)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            bool verificado= serviciosNivel.VerificaNivelesEstructura(tipo, estructura);
            if (verificado)
                return new JsonDataResult("{success:true}");
            else
                return new JsonDataResult("{success:false}");
        }
        /// <summary>
        /// Validates estructura against the catalog idNumeroCatalogo; the boolean is inlined into
        /// the success flag instead of branching.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificaNivelesEstructuraConceptoGasto(int tipo, string estructura, int idNumeroCatalogo)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            bool verificado = serviciosNivel.VerificaNivelesEstructuraConceptoGasto( estructura,idNumeroCatalogo);
            
                return new JsonDataResult("{success:" + (verificado?"true":"false") + "}");
        }
        /// <summary>
        /// Same pattern as the concept-of-expense check, with the structure validated per company
        /// idEmpresa.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificaNivelesEstructuraCuentaContable(int tipo, string estructura, int idEmpresa)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            bool verificado = serviciosNivel.VerificaNivelesEstructuraCuentaContable(estructura, idEmpresa);

            return new JsonDataResult("{success:" + (verificado ? "true" : "false") + "}");
        }
        /// <summary>
        /// Same pattern, validating a cost-centre structure per company idEmpresa.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificaNivelesEstructuraCentroCosto(int tipo, string estructura, int idEmpresa)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            bool verificado = serviciosNivel.VerificaNivelesEstructuraCentroCosto(estructura, idEmpresa);

            return new JsonDataResult("{success:" + (verificado ? "true" : "false") + "}");
        }
        /// <summary>
        /// Same pattern, validating a fixed-asset structure for both company idEmpresa and branch
        /// idSucursal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificaNivelesEstructuraActivoFijo(int tipo, string estructura, int idEmpresa,int idSucursal)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            bool verificado = serviciosNivel.VerificaNivelesEstructuraActivoFijo(estructura, idEmpresa,idSucursal);

            return new JsonDataResult("{success:" + (verificado ? "true" : "false") + "}");
        }
        /// <summary>
        /// Loads one level by id and type, then serializes it under the root name "registro" for
        /// the client to read.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargaNivel(int id, string tipo)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(serviciosNivel.CargaNivel(id, tipo),"registro"));
        }
        /// <summary>
        /// The service result's string form is concatenated unquoted into message, e.g. a result of
        /// 15 gives "{success:true, message: 15}". A client therefore receives it as a number-like
        /// token, not a quoted string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ClaveSiguiente(int nivel, string tipo, int idPadre)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            return new JsonDataResult("{success:true, message: " + serviciosNivel.ClaveSiguiente(nivel, tipo,idPadre) + "}");
        }
        /// <summary>
        /// Wraps the sub-level result as count, e.g. 3 gives "{success:true, count: 3}".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarSubNiveles(int id, string tipo)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            return new JsonDataResult("{success:true, count: " + serviciosNivel.BuscarSubNiveles(id, tipo) + "}");
        }
        /// <summary>
        /// Returns the same sub-level result as BuscarSubNiveles, but as bare text with no wrapper,
        /// e.g. "3".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarSubNivelesSL(int id, string tipo)
        {
            IApplicationContext applicationContext;
            applicationContext = ContextRegistry.GetContext();
            IServiciosNivel serviciosNivel = (IServiciosNivel)applicationContext.GetObject("ServiciosNivel");
            return new JsonDataResult(serviciosNivel.BuscarSubNiveles(id, tipo).ToString());
        }
    }
}
