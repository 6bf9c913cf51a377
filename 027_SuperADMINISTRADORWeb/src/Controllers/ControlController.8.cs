/*
 * Serves view requests for customs consignee lookups, generic catalog loading and saving,
 * accounting policy detail saving and tree-level data. Each action resolves its services by name
 * from the Spring application context. It then queries or saves through them, or through
 * EjecutarMetodoServicio with an entity name and a method name. Every action answers with a
 * JsonDataResult that wraps a JSON string, and several put their payload in the message field of a
 * {success,message} object, Base64 encoded. The catalog save actions read and write entity
 * properties by reflection from "field=value" strings, so the property names in requests must
 * match the entity's property names exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

using Microsoft.CSharp.RuntimeBinder;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Security; 
using VelleLio.Base.Data;

using VelleLio.Infraestructure.Core.BusinessInterfaces;


using VelleLio.Base.ActionFilters;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Controlador general de la aplicación, procesa las acciones enviadas desde las vistas de la aplicación.
    /// </summary>
    public partial class ControlController : Controller
    {
        #region Aduanal
        /// <summary>
        /// Returns a page of consignees and chooses the filter from tipo and idConsignadoA. start
        /// and limit go unchanged to the paged service query.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BusquedaConsignadosASL(int idPersona, int tipo, int idConsignadoA, int start, int limit)
        {

            // The object registered as "ServiciosConsignadoA" must implement
            // IServiciosConsignadoA, or this explicit cast throws InvalidCastException.
            IApplicationContext contextoGeneral = ContextRegistry.GetContext();
            IServiciosConsignadoA srvConsignadoAduanal = (IServiciosConsignadoA)contextoGeneral.GetObject("ServiciosConsignadoA");
            IList<ConsignadoA> lstConsignadoA;
            var smgr = new SessionManager();
            string totalRegDet;
            // tipo 3 ignores idPersona and idConsignadoA and pages every consignee of that type.
            if (tipo == 3)
            {
                lstConsignadoA = srvConsignadoAduanal.FindAllByPropertiesFiltered(new string[]{    
                                                                                                    "Tipo"                                                                               
                                                                                                },
                                                                            new object[]{    tipo 
                                                                                            }, start, limit);
            }
            else
            {
                // An idConsignadoA of 0 lists all of this person's consignees of the given type.
                // Any other value looks up that single Id within the person, and tipo is not part
                // of that filter.
                if (idConsignadoA == 0)
                {
                    lstConsignadoA = srvConsignadoAduanal.FindAllByPropertiesFiltered(new string[]{    
                                                                                                    "Persona",
                                                                                                    "Tipo"                                                                                 
                                                                                                },
                                                                            new object[]{    idPersona ,
                                                                                             tipo 
                                                                                            }, start, limit);
                }
                else
                {
                    lstConsignadoA = srvConsignadoAduanal.FindAllByPropertiesFiltered(new string[]{    
                                                                                                    "Persona",
                                                                                                    "Id"                                                                                 
                                                                                                },
                                                        new object[]{    idPersona ,
                                                                         idConsignadoA 
                                                                        }, start, limit);
                }
            }
            // The total is counted from a text filter, not from the paged list. With tipo 3 the
            // filter is " Tipo = 3". With idPersona 5 and tipo 2 it is "Persona = 5 and  Tipo =
            // 2". idConsignadoA never enters it, and the session's user id must be numeric text
            // for int.Parse.
            totalRegDet = EjecutarMetodoServicio("ConsignadoA", "TotalCount", string.Format("{0}{1}", (tipo == 3 ? "" : "Persona = " + idPersona + " and "), " Tipo = " + tipo), int.Parse(smgr.idUsuario)).ToString();


            // Only the first element carries the total, so the client reads TotalRegistros from
            // row zero. On an empty page no row carries it.
            if (lstConsignadoA.Count > 0)
            {
                lstConsignadoA[0].TotalRegistros = int.Parse(totalRegDet);
            }
            // The shape of the reply follows idConsignadoA: 0 returns the whole page as a JSON
            // array, and any other value returns the first match as a single JSON object.
            if (idConsignadoA == 0)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstConsignadoA.Cast<ConsignadoA>().ToList(), string.Empty));
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstConsignadoA[0], string.Empty));
            }
        }

        /// <summary>
        /// Looks up consignees whose person, type and key all match the given values together.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BusquedaConsignadosAPorClaveSL(int idPersona, int tipo, int claveConsignadoA)
        {

            IApplicationContext contextoGeneral = ContextRegistry.GetContext();
            IServiciosConsignadoA srvConsignadoAduanal = (IServiciosConsignadoA)contextoGeneral.GetObject("ServiciosConsignadoA");
            var lstConsignadoA = srvConsignadoAduanal.FindAllByProperties(new string[]{    
                                                                                                    "Persona",
                                                                                                    "Tipo",
                                                                                                    "Clave"                                                                                 
                                                                                                },
                                                                            new object[]{    idPersona ,
                                                                                             tipo, 
                                                                                             claveConsignadoA 
                                                                                            });

            var numRegistros = lstConsignadoA.Count;
            // se verificó que existe un consignado, en los datos obtenidos
            if (numRegistros == 0)
                return new JsonDataResult("{success:false, message:'No existe el Consignado'}");

            // Only the first match is sent. Its JSON is Base64 encoded before it goes inside the
            // single-quoted message, because Base64 text holds no quote that could end that
            // string. The client must decode it.
            return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lstConsignadoA[0], string.Empty)) + "'}");
        }


        /// <summary>
        /// Recupera la lista de consignados (Proveedor - Cliente - Chofer) especificos.
        /// </summary>
        /// <param name="idPersona">Id de la persona (Empresa) perteneciente al consignado.</param>
        /// <param name="tipo">Tipo de consignado.</param>
        /// <param name="claveConsignadoA">Clave del consignado.</param>
        /// <returns>Json con datos</returns>
        [TransaccionSinBloqueos]
        public ActionResult BusquedaConsignadosAPorTipoClaveSL(int idPersona, int tipo, int claveConsignadoA)
        {

            IApplicationContext contextoGeneral = ContextRegistry.GetContext();
            IServiciosConsignadoA srvConsignadoAduanal = (IServiciosConsignadoA)contextoGeneral.GetObject("ServiciosConsignadoA");
            // Unlike BusquedaConsignadosAPorClaveSL, the person is not part of this filter. A type
            // and key shared by several persons matches all of them, and the first of those is
            // returned.
            var lstConsignadoA = srvConsignadoAduanal.FindAllByProperties(new string[]{
                                                                                                    "Tipo",
                                                                                                    "Clave"                                                                                 
                                                                                                },
                                                                            new object[]{
                                                                                             tipo, 
                                                                                             claveConsignadoA 
                                                                                            });

            var numRegistros = lstConsignadoA.Count;
            // se verificó que existe un consignado, en los datos obtenidos
            if (numRegistros == 0)
                return new JsonDataResult("{success:false, message:'No existe el Consignado'}");

            // The JSON goes into the message as plain text, without Base64, so the client reads it
            // directly instead of decoding it.
            return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(lstConsignadoA[0], string.Empty) + "'}");
        }
        #endregion



        #region Combos


        public ActionResult ComboTextTipoDocumentoSF(int idEmpresa)
        {
            return new JsonDataResult("{success}");

        }
        #endregion

        #region Controles

        /// <summary>
        /// Carga un objeto catálogo de la lista.
        /// </summary>
        /// <param name="entidad">Entidad que se requiere cargar: "ColoniaSF" "CiudadSF".</param>
        /// <param name="filtro">Filtro de propiedades con el formato campo=valor separados por coma.</param>
        /// <returns>Regresa la lista en formato Json</returns>
        [SessionPerRequestFilter]
        public ActionResult CargarCatalogo(string entidad, string filtro)
        {
            // Both calls fetch the whole catalog for entidad. The second result is emptied and
            // refilled with matches while the first is walked, so the list being enumerated is not
            // changed inside the loop.
            object registros = EjecutarMetodoServicio(entidad, "FindAll");
            object registrosizquierdo = EjecutarMetodoServicio(entidad, "FindAll");
            // With a null or empty filter, the second list is returned with every record.
            if (filtro != "" && filtro != null)
            {
                ((System.Collections.IList)registrosizquierdo).Clear();
                foreach (var registro in (System.Collections.IList)registros)
                {
                    // Filter pairs act as alternatives, and a record is added once for each pair
                    // it matches. With "Estado=1,Ciudad=4", a record matching both pairs appears
                    // twice in the result.
                    foreach (String parametro in filtro.Split(','))
                    {
                        // Each pair must contain '='. Name and value are trimmed, and any text
                        // after a second '=' is dropped.
                        string campo = parametro.Split('=')[0].Trim();
                        string valorfiltro = parametro.Split('=')[1].Trim();

                        // The property is looked up by name by reflection, and its value's
                        // ToString text is compared to the filter text. An int property holding 1
                        // therefore matches "1".
                        if (registro.GetType().GetProperty(campo).GetValue(registro, null).ToString() == valorfiltro.ToString())
                        {
                            ((System.Collections.IList)registrosizquierdo).Add(registro);
                        }

                    }
                }
            }

            // The resulting list is serialized under the name "registros".
            return new JsonDataResult(JsonManager.ToJSON(registrosizquierdo, "registros"));
        }


        /// <summary>
        /// Guarda o actualiza un registro con las propiedades indicadas.
        /// </summary>
        /// <param name="entidad">Entidad a guardar y actualizar.</param>
        /// <param name="props">Propiedades donde se depositaran los valores.</param>
        /// <param name="valores">Valores a asignar.</param>
        /// <returns>Regresa true o false en formato Json</returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCatalogo(string entidad, Array props, Array valores, string filtro)
        {
            // Each string in valores is one row: pipe-separated values in the same positions as
            // the names in props. For example, props {"Id","Nombre"} with the row "7|Sur".
            foreach (string val in valores)
            {
                // Creates a blank entity by taking the runtime type of the object JsonManager
                // returns for the entity name, then creating an instance of it by full name from
                // that type's assembly.
                object objeto = JsonManager.ConvertStringToObject(entidad).GetType().Assembly.CreateInstance(JsonManager.ConvertStringToObject(entidad).GetType().FullName);
                string[] values = val.Split('|');
                for (int i = 0; i < values.Length; i++)
                {
                    // A non-empty Id column replaces the object with the stored record returned by
                    // FindById. Values set from earlier columns are then discarded, so Id must be
                    // the first prop for those values to survive.
                    if (((String[])props)[i].Equals("Id"))
                    { 
                        if (!String.IsNullOrEmpty(values.GetValue(i).ToString()))
                        objeto = EjecutarMetodoServicio(entidad, "FindById", values[i].Parse(objeto.GetType().GetProperty(((String[])props)[i]).PropertyType));
                    }
                    // When FindById returns null, a fresh blank instance is used instead, and it
                    // still receives the Id from this column.
                    if (objeto == null)
                    {
                        objeto = JsonManager.ConvertStringToObject(entidad).GetType().Assembly.CreateInstance(JsonManager.ConvertStringToObject(entidad).GetType().FullName);
                    }

                    // A column that names no property on the entity is skipped without error.
                    if (objeto.GetType().GetProperty(((String[])props)[i]) != null)
                    {
                        // The text is converted to the property's type by the Parse extension
                        // before assignment. Tracing "7|Sur": record 7 is loaded, then Id is set
                        // to 7 and Nombre to "Sur".
                        objeto.GetType().GetProperty(((String[])props)[i]).SetValue(objeto, (values[i]).Parse(objeto.GetType().GetProperty(((String[])props)[i]).PropertyType), null);
                    }
                }
                // The filter assigns fixed values to every row after its own columns, so a filter
                // field overrides a column of the same name. " and " becomes a comma, so
                // "Empresa=3 and Activo=1" sets Empresa to 3 and Activo to 1. Names are not
                // trimmed here.
                if (!String.IsNullOrEmpty(filtro))
                {
                    filtro = filtro.Replace(" and ", ",");
                    string[] parametros = filtro.Split(',');
                    foreach (String parametro in parametros)
                    {
                        objeto.GetType().GetProperty(parametro.Split('=')[0]).SetValue(objeto, parametro.Split('=')[1].Parse(objeto.GetType().GetProperty(parametro.Split('=')[0]).PropertyType), null);
                    }
                }
                // An Id of 0 marks a new record, which goes to Save. Any other Id goes to Update,
                // so the row "7|Sur" ends in an Update. Rows are saved one by one in input order.
                if (int.Parse(objeto.GetType().GetProperty("Id").GetValue(objeto, null).ToString()) == 0)
                    EjecutarMetodoServicio(entidad, "Save", objeto); 
                else
                    EjecutarMetodoServicio(entidad, "Update", objeto);

            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Guarda o actualiza un registro con las propiedades indicadas.
        /// </summary>
        /// <param name="entidad">Entidad a guardar y actualizar.</param>
        /// <param name="entidadLista">Tipo de lista en la que se deserializan las entidades.</param>
        /// <param name="jsonEntidades">Entidades en formato Json codificado en Base64.</param>
        /// <param name="filtro">Valores fijos a asignar con el formato obj.campo=valor.</param>
        /// <returns>Regresa true o false en formato Json</returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCatalogoSL(string entidad, string entidadLista, string jsonEntidades, string filtro)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // The posted entities arrive Base64 encoded and are decoded to JSON text before
            // deserializing.
            jsonEntidades = EncryptionHelper.Base64Decode(jsonEntidades);
            // entidadLista names a list type. The runtime type of the instance JsonManager builds
            // from that name tells the deserializer which list to create, and the loop treats each
            // element as an entity.
            var list1 = JsonManager.ConvertStringToObject(entidadLista);
            System.Collections.IList list = (System.Collections.IList)JsonManager.ConvertJsonToObject(list1.GetType(), jsonEntidades);

            foreach (var objeto in list)
            {
                if (!String.IsNullOrEmpty(filtro))
                {
                    // Each pair may carry an "obj." prefix, which is removed everywhere in the
                    // pair. "obj.Empresa=3 and obj.Activo=1" sets Empresa to 3 and Activo to 1 on
                    // every element. Field names are trimmed, but values are not.
                    filtro = filtro.Replace(" and ", ",");
                    string[] parametros = filtro.Split(',');
                    foreach (String parametro in parametros)
                    {
                        string campo = parametro.Replace("obj.", "").Split('=')[0].Trim();
                        string valorfiltro = parametro.Replace("obj.", "").Split('=')[1];
                        string campoTipo = parametro.Replace("obj.", "").Split('=')[0].Trim();
                        // The property's type is found by name on the element, and the value text
                        // is parsed to that type before it is assigned.
                        campo.SetearValorPropiedad(objeto, valorfiltro.Parse(campoTipo.ObtenerTipoPropiedad(objeto)));
                    }
                }
                // An Id of 0 selects SaveSL, and any other Id selects UpdateSL.
                if (int.Parse(objeto.GetType().GetProperty("Id").GetValue(objeto, null).ToString()) == 0)
                    EjecutarMetodoServicio(entidad, "SaveSL", objeto);
                else
                {
                    EjecutarMetodoServicio(entidad, "UpdateSL", objeto);
                    // Only updated UsuarioCaja records do this step. Their Nombre is written into
                    // the tblcfd rows whose idUsuarioAsignado equals the user's Id. The statement
                    // runs on the transaction NHibernateHelper returns for the session's current
                    // database.
                    if (entidad == "UsuarioCaja")
                    {
                        // Each single quote is doubled so that a name containing an apostrophe
                        // stays inside the SQL string literal.
                        string nombreUsuario = Convert.ToString((object)((dynamic)objeto).Nombre).Replace("'", "''");
                        srvBaseDatos.ExecuteNonQuery(string.Format("update tblcfd set nombreUsuarioAsignado = '{0}' where idUsuarioAsignado = {1}", nombreUsuario, (object)((dynamic)objeto).Id), NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase));
                    }
                }
    
            }


            // Saving TipoCambio records ends with a single LimpiarTiposCambio call after all rows,
            // however many were posted.
            if (entidad == "TipoCambio")
            {
                IServiciosTipoCambio srvTC = (IServiciosTipoCambio)context.GetObject("ServiciosTipoCambio");
                srvTC.LimpiarTiposCambio();
            }


            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// Saves policy detail rows. When idPoliza is above zero, that policy's existing details
        /// are deleted first, so the posted list replaces them instead of adding to them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarPolizas(string entidad, string entidadLista, int idPoliza, string jsonEntidades, string filtro)
        {

            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPolizaGenerar srvpg = (IServiciosPolizaGenerar)context.GetObject("ServiciosPolizaGenerar");
            if (idPoliza > 0)
            {
                srvpg.EliminarPolizasDetalle(idPoliza);
            }
            var list1 = JsonManager.ConvertStringToObject(entidadLista);
            // Unlike GuardarActualizarCatalogoSL, jsonEntidades is read here as plain JSON,
            // without Base64 decoding.
            System.Collections.IList list = (System.Collections.IList)JsonManager.ConvertJsonToObject(list1.GetType(), jsonEntidades);

            foreach (var objeto in list)
            {
                if (!String.IsNullOrEmpty(filtro))
                {
                    filtro = filtro.Replace(" and ", ",");
                    string[] parametros = filtro.Split(',');
                    foreach (String parametro in parametros)
                    {
                        // Filter pairs use "campo=valor" with no "obj." prefix. Both name and
                        // value are trimmed before the property is parsed and set.
                        objeto.GetType().GetProperty(parametro.Split('=')[0].Trim()).SetValue(objeto, parametro.Split('=')[1].Trim().Parse(objeto.GetType().GetProperty(parametro.Split('=')[0].Trim()).PropertyType), null);
                    }
                }
                // An Id of 0 goes to SaveSL and any other Id to UpdateSL, one element at a time.
                if (int.Parse(objeto.GetType().GetProperty("Id").GetValue(objeto, null).ToString()) == 0)
                    EjecutarMetodoServicio(entidad, "SaveSL", objeto);
                else
                    EjecutarMetodoServicio(entidad, "UpdateSL", objeto);

            }
            
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Obtiene los catalagos para mostrar como niveles.
        /// </summary>
        /// <param name="tipo">sucursal, empresa, lineas</param>
        /// <returns>Json</returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNivelesTree(int tipo, int idEmpresa = 0, int idSucursal = 0, int esCheque = 0, int idPolizaGenerar = 0)
        {
            // The returned list always holds exactly one root node. A tipo not handled by any case
            // adds a blank ItemNivel with no Detalle.
            var listaRetorno = new List<ItemNivel>();
            IApplicationContext contextoGeneral = ContextRegistry.GetContext();
            IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)contextoGeneral.GetObject("ServiciosEmpresa");
            ItemNivel itemNivel = new ItemNivel();
            // Each case fills the root node and asks the matching service for its children in
            // Detalle. idEmpresa, idSucursal, esCheque and idPolizaGenerar are read only by the
            // cases that use them.
            switch (tipo)
            {
                case 1:     // Lineas
                    IServiciosLinea srvLinea = (IServiciosLinea)contextoGeneral.GetObject("ServiciosLinea");
                    itemNivel.Tipo = enumTipoNivel.Linea;
                    // Trees with a fixed root, such as lines and commission lines, use the enum's
                    // own value as the node Id.
                    itemNivel.Id = (int)enumTipoNivel.Linea;
                    itemNivel.Nombre = "Líneas";
                    itemNivel.Detalle = srvLinea.ObtenerItemsNivel();

                    break;
                case 3:     // CentroCostos
                    IServiciosCentroCosto srvCentroCostos = (IServiciosCentroCosto)contextoGeneral.GetObject("ServiciosCentroCosto");
                    // Here the root is the company, with its name looked up and its id used as
                    // both Id and IdEmpresa.
                    itemNivel.Nombre = srvEmpresa.ObtenerNombreEmpresa(idEmpresa);
                    itemNivel.Tipo = enumTipoNivel.Empresa;
                    itemNivel.Id = idEmpresa;
                    itemNivel.IdEmpresa = idEmpresa;
                    itemNivel.Detalle = srvCentroCostos.ObtenerItemsNivel(idEmpresa);
                    break;
                case 4:     // CuentasContables
                    IServiciosCuentaContable srvCuentaContable = (IServiciosCuentaContable)contextoGeneral.GetObject("ServiciosCuentaContable");

                    // The company id 9999 shows the label "Catálogo NUEVO" instead of a name
                    // lookup. It is still passed as the company id to the account service.
                    if (idEmpresa == 9999)
                    {
                        itemNivel.Nombre = "Catálogo NUEVO";
                    }
                    else
                    {
                        itemNivel.Nombre = srvEmpresa.ObtenerNombreEmpresa(idEmpresa);
                    }
                    itemNivel.Tipo = enumTipoNivel.Empresa;
                    itemNivel.Id = idEmpresa;
                    itemNivel.IdEmpresa = idEmpresa;
                    itemNivel.Detalle = srvCuentaContable.ObtenerItemsNivel(idEmpresa);
                    break;

                case 8:     // ACTIVOS FIJOS
                    IServiciosActivoFijo srvActivoFijo = (IServiciosActivoFijo)contextoGeneral.GetObject("ServiciosActivoFijo");
                    IServiciosSucursal srvSucursal = (IServiciosSucursal)contextoGeneral.GetObject("ServiciosSucursal");
                    itemNivel.Tipo = enumTipoNivel.Sucursal;
                    itemNivel.Id = idSucursal;
                    itemNivel.IdEmpresa = idEmpresa;
                    itemNivel.IdSucursal = idSucursal;
                    // The fixed-asset root is a branch node named after the branch, and both
                    // company and branch ids go to the asset service.
                    itemNivel.Nombre = srvSucursal.ObtenerNombreSucursal(idSucursal);
                    itemNivel.Detalle = srvActivoFijo.ObtenerItemsNivel(idEmpresa, idSucursal);
                    break;

                case 98:     // Asiento Contable Poliza
                    IServiciosAsientoContablePoliza srvAsientoContablePoliza = (IServiciosAsientoContablePoliza)contextoGeneral.GetObject("ServiciosAsientoContablePoliza");
                    itemNivel.Tipo = enumTipoNivel.AsientoContablePoliza;
                    // The root Id is the policy being generated, and its seat entries become the
                    // children.
                    itemNivel.Id = idPolizaGenerar;
                    itemNivel.IdEmpresa = 0;
                    itemNivel.IdSucursal = 0;
                    itemNivel.Nombre = "Asientos Contables";
                    itemNivel.Detalle = srvAsientoContablePoliza.ObtenerItemsNivel(idPolizaGenerar);

                    break;
                case 99:     // Poliza Generar
                    IServiciosPolizaGenerar srvPolizaGenerar = (IServiciosPolizaGenerar)contextoGeneral.GetObject("ServiciosPolizaGenerar");
                    itemNivel.Tipo = enumTipoNivel.PolizaGenerar;
                    // This root always has Id 999. esCheque 1 becomes true and any other value
                    // false.
                    itemNivel.Id = 999;
                    itemNivel.IdEmpresa = 0;
                    itemNivel.IdSucursal = 0;
                    itemNivel.Nombre = "Póliza Generar";
                    itemNivel.Detalle = srvPolizaGenerar.ObtenerItemsNivel(esCheque == 1);

                    break;
                case 9:     // Polizas Lineas
                    IServiciosLineaComision srvLineaComision = (IServiciosLineaComision)contextoGeneral.GetObject("ServiciosLineaComision");
                    itemNivel.Tipo = enumTipoNivel.LineaComision;
                    itemNivel.Id = (int)enumTipoNivel.LineaComision;
                    itemNivel.Nombre = "Líneas de Comisiones";
                    itemNivel.Detalle = srvLineaComision.ObtenerItemsNivel();

                    break;
                case 7:     // CuentasTesoreriaNiveles
                    IServiciosCuentaTesoreriaNivel srvCuentaTesoreriaNivel = (IServiciosCuentaTesoreriaNivel)contextoGeneral.GetObject("ServiciosCuentaTesoreriaNivel");

                    itemNivel.Nombre = srvEmpresa.ObtenerNombreEmpresa(idEmpresa);
                    itemNivel.Tipo = enumTipoNivel.Empresa;
                    itemNivel.Id = idEmpresa;
                    itemNivel.IdEmpresa = idEmpresa;
                    // The treasury case also passes idSucursal to the service, although the root
                    // is typed as a company node.
                    itemNivel.Detalle = srvCuentaTesoreriaNivel.ObtenerItemsNivel(idEmpresa, idSucursal);
                    break;

            }
            listaRetorno.Add(itemNivel);


            // The single-node list is serialized, Base64 encoded and placed in the message, the
            // same format as the consignee key lookup.
            return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON((object)listaRetorno)) + "'}");
        }


        /// <summary>
        /// Returns the accounting account tree one level per request, starting from the company and
        /// going down by parent id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNivelesTreeCC(int idEmpresa, int nivel, int idPadre = 0)
        {
            var listaRetorno = new List<ItemNivel>();
            IApplicationContext contextoGeneral = ContextRegistry.GetContext();
            IServiciosEmpresa srvEmpresa = (IServiciosEmpresa)contextoGeneral.GetObject("ServiciosEmpresa");
            IServiciosCuentaContable srvCuentaContable = (IServiciosCuentaContable)contextoGeneral.GetObject("ServiciosCuentaContable");
            ItemNivel itemNivel = new ItemNivel();
            // Level 1 wraps the company's first-level accounts under parent 0 in a company root
            // node. Any other level returns the service's items for that level under idPadre
            // directly, without a wrapper node.
            if (nivel == 1)
            {
                // As in ObtenerNivelesTree, 9999 shows "Catálogo NUEVO" instead of a looked-up
                // company name.
                if (idEmpresa == 9999)
                {
                    itemNivel.Nombre = "Catálogo NUEVO";
                }
                else
                {
                    itemNivel.Nombre = srvEmpresa.ObtenerNombreEmpresa(idEmpresa);
                }
                itemNivel.Tipo = enumTipoNivel.Empresa;
                itemNivel.Id = idEmpresa;
                itemNivel.IdEmpresa = idEmpresa;
                itemNivel.Detalle = srvCuentaContable.ObtenerItemsNivel(idEmpresa, 1, 0);
                listaRetorno.Add(itemNivel);
            }
            else
            {
                listaRetorno = srvCuentaContable.ObtenerItemsNivel(idEmpresa, nivel, idPadre);
            }

            // Either list is serialized, Base64 encoded and placed in the message, so the client
            // decodes every level the same way.
            return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON((object)listaRetorno)) + "'}");
        }
        #endregion
    }
}
