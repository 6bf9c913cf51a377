/*
 * These controller actions answer client requests with JSON text. Each one looks up a business
 * service by name in the Spring context, calls it, and builds the reply by joining strings before
 * wrapping it in a JsonDataResult. The data covered are level filters, level structures, Especial
 * labels (created on the first lookup), TotalReporte and Grupo records saved straight through an
 * NHibernate session, ConsignadoA records, and user messages. Most actions carry
 * SessionPerRequestFilter. Where a try block is present, the catch logs under the request URL,
 * asks NHibernateHelper to roll back the transaction on the controller's smgr database, and
 * returns success:false with the exception message. Methods ending in SL take or return JSON or
 * Base64 text instead of the plain parameters or nested objects their siblings use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.View;

using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using NHibernate;

using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    
    public partial class ControlController : Controller
    {
        /// <summary>
        /// Passes tipo and valor to the ServiciosNivel object and sends back the ToString of its
        /// result as the whole response body, with no success envelope added.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GeneraFiltrosNiveles(int tipo, string valor)
        {
            // The context finds the service by its registered object name. The explicit cast
            // throws InvalidCastException if that object does not implement the named interface.
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosNivel)ctx.GetObject("ServiciosNivel");
            string registro = servicios.GeneraFiltrosNiveles(tipo, valor).ToString();

            return new JsonDataResult(registro);
        }
        /// <summary>
        /// Returns the ObtenerMaximoNivelesCuentasContables value as text inside the single-quoted
        /// message field of a success reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMaximoNivelesCuentasContables()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            return new JsonDataResult("{success:true,message:'" + servicios.ObtenerMaximoNivelesCuentasContables().ToString() + "'}");
        }
        /// <summary>
        /// Loads every Especial that matches both the requested Tipo and Empresa. If none exist
        /// yet, it first creates and saves a default set, so the client always gets a filled list
        /// back.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEspecialesEtiquetas(SuperADMINISTRADOR.Core.TipoEspecial tipo, int empresa)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEspecial servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEspecial)ctx.GetObject("ServiciosEspecial");
                IList<SuperADMINISTRADOR.Core.Especial> lista = servicios.FindAllByProperties(new[]{"Tipo", "Empresa"},new object []{tipo, empresa});
                // An empty result is the only case that triggers seeding. Any existing entry, even
                // a single one, stops more from being created.
                if (lista.Count == 0)
                {
                    System.Text.StringBuilder valor = new System.Text.StringBuilder();
                    // The loop runs for i from 1 to 9 and creates nine entries. For example, i = 3
                    // gives an Especial with number 3 and the label "Disponible 3".
                    for (int i = 1; i < 10; i++)
                    {
                        valor.Append("Disponible ");
                        valor.Append(i.ToString());
                        SuperADMINISTRADOR.Core.Especial especialAux = new SuperADMINISTRADOR.Core.Especial(empresa, tipo, i, valor.ToString());
                        servicios.Save(especialAux);
                        // Clearing the builder after each label keeps the next one from holding
                        // the earlier text, such as "Disponible 1Disponible 2".
                        valor.Length = 0;
                        // The new entries go into the list the service returned, so the reply
                        // includes them without a second query. That list must accept Add.
                        lista.Add(especialAux);
                    }
                }
                // The serialized list is placed unquoted under registro, so the client receives a
                // real JSON array.
                return new JsonDataResult("{success:true,message:\"\",registro:" + JsonManager.ConvertObjectToJSON(lista, "") + "}");
            }
            catch (Exception e)
            {
                // A failure during seeding can come after some of the nine Save calls have already
                // run. That is why the rollback is requested before the error reply goes out.
                log4net.LogManager.GetLogger(Request.Url.ToString()).Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(this.smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
        /// <summary>
        /// Works the same way as BuscarEspecialesEtiquetas, including the nine-entry seeding. The
        /// difference is that the serialized list goes inside the single-quoted message string, so
        /// the client has to parse that string a second time.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEspecialesEtiquetasSL(SuperADMINISTRADOR.Core.TipoEspecial tipo, int empresa)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEspecial servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEspecial)ctx.GetObject("ServiciosEspecial");
                IList<SuperADMINISTRADOR.Core.Especial> lista = servicios.FindAllByProperties(new[] { "Tipo", "Empresa" }, new object[] { tipo, empresa });
                if (lista.Count == 0)
                {
                    System.Text.StringBuilder valor = new System.Text.StringBuilder();
                    for (int i = 1; i < 10; i++)
                    {
                        valor.Append("Disponible ");
                        valor.Append(i.ToString());
                        SuperADMINISTRADOR.Core.Especial especialAux = new SuperADMINISTRADOR.Core.Especial(empresa, tipo, i, valor.ToString());
                        servicios.Save(especialAux);
                        valor.Length = 0;
                        lista.Add(especialAux);
                    }
                }
                return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(lista, "") + "'}");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(Request.Url.ToString()).Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(this.smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
        /// <summary>
        /// Returns the BuscarEstructuraPorTipo result for tipo as JSON text inside the message
        /// field, not as a nested object.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEstructuraPorTipoSL(int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicios.BuscarEstructuraPorTipo(tipo), "") + "'}");
        }

        /// <summary>
        /// Calls the two-argument BuscarEstructuraPorTipo overload with tipo and idNumeroCatalogo
        /// and wraps the result in the same way as the SL variant.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEstructuraPorTipoNumeroCatalogo(int tipo, int idNumeroCatalogo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicios.BuscarEstructuraPorTipo(tipo, idNumeroCatalogo), "") + "'}");
        }

        /// <summary>
        /// Only idEmpresa reaches the service call here. The serialized structure is returned
        /// inside the message string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEstructuraCuentaContable(int tipo, int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicios.BuscarEstructuraCuentaContable(idEmpresa), "") + "'}");
        }
        /// <summary>
        /// Uses the same pattern with BuscarEstructuraCentroCosto, called with idEmpresa alone.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEstructuraCentroCosto(int tipo, int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicios.BuscarEstructuraCentroCosto(idEmpresa), "") + "'}");
        }
        /// <summary>
        /// Calls BuscarEstructuraActivoFijo with idEmpresa and the constant 1 as its second
        /// argument.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEstructuraActivoFijo(int tipo, int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicios.BuscarEstructuraActivoFijo(idEmpresa, 1), "") + "'}");
        }
        /// <summary>
        /// Unlike the SL variant, this uses CreateJSONMessage and passes a "registro:" fragment
        /// that holds the serialized structure, so the structure reaches the client as an object
        /// rather than a string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEstructuraPorTipo(int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:" + JsonManager.ConvertObjectToJSON(servicios.BuscarEstructuraPorTipo(tipo), "")));
        }
        /// <summary>
        /// The service's ObtenerEstructuraNivel builds the EstructuraNivel entity from id, tipo,
        /// estructura and the niveles array. The entity is then saved and its Id is sent back under
        /// registro.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarEstructura(int id, int tipo, string estructura, Array niveles)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
                SuperADMINISTRADOR.Core.EstructuraNivel estructuraAux = servicios.ObtenerEstructuraNivel(id, tipo, estructura, niveles);
                servicios.Save(estructuraAux);
                // Id is read after Save, so a newly created structure reports the identifier it
                // was given during the save.
                return new JsonDataResult("{success: true, registro: { Id: " + estructuraAux.Id + "}}");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(Request.Url.ToString()).Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(this.smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarEstructuraSL(int id, int tipo, string estructura, string nivelesSL)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
                // The client sends the levels as a single pipe-separated string. For example,
                // "2|3|4" becomes the three strings "2", "3" and "4", and an empty string becomes
                // one empty element.
                Array niveles = nivelesSL.Split('|');
                SuperADMINISTRADOR.Core.EstructuraNivel estructuraAux = servicios.ObtenerEstructuraNivel(id, tipo, estructura, niveles);
                servicios.Save(estructuraAux);
                // Unlike the non-SL action, the whole saved entity is serialized into the message
                // string, not just its Id.
                return new JsonDataResult("{success: true, message:'" + JsonManager.ConvertObjectToJSON(estructuraAux, "") + "'}");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(Request.Url.ToString()).Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(this.smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
        /// <summary>
        /// strObjeto is Base64 text holding the JSON form of an EstructuraNivel. It is decoded
        /// first and then deserialized.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarEstructuraNivel(string strObjeto)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
                SuperADMINISTRADOR.Core.EstructuraNivel estructuraAux = (SuperADMINISTRADOR.Core.EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.EstructuraNivel), EncryptionHelper.Base64Decode(strObjeto));
                // An Id of 0 marks a new record, which is saved. Any other Id is treated as an
                // existing row and updated.
                if (estructuraAux.Id == 0)
                {
                    servicios.Save(estructuraAux);
                }
                else
                {
                    servicios.Update(estructuraAux);
                }
                return new JsonDataResult("{success: true, message:'" + JsonManager.ConvertObjectToJSON(estructuraAux, "") + "'}");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(Request.Url.ToString()).Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(this.smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
        /// <summary>
        /// Skips the service layer and works directly on an NHibernate session opened for the
        /// current database name. A positive id edits the existing TotalReporte, and anything else
        /// creates one.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarTotalReporte(int id, string nombre, int tipo, int clave)
        {
            try
            {
                SessionManager smgr = new SessionManager();// database
                ISession session = NHibernateHelper.Instance.GetSessionFrom(smgr.currentDataBase.ToString());//Conexion Dinamica
                SuperADMINISTRADOR.Core.TotalReporte obj = new SuperADMINISTRADOR.Core.TotalReporte();

                // Load only returns a reference. If no row has this id, NHibernate raises an error
                // once the object is used, and the catch block handles it.
                if (id > 0)
                {
                    obj = session.Load<SuperADMINISTRADOR.Core.TotalReporte>(id);
                }

                obj.Nombre = nombre;
                obj.Tipo = tipo;
                obj.Clave = clave;
                // The same id test chooses Update or Save, so an id of 0 or a negative id always
                // inserts a new row.
                if (id > 0)
                {
                    session.Update(obj);
                }
                else
                {
                    session.Save(obj);
                }
                // The reply echoes Id and Nombre. A null nombre makes Nombre.ToString throw, which
                // ends in the catch branch.
                return new JsonDataResult("{success:true, message: '', Id: " + obj.Id.ToString() + ", Nombre: '" + obj.Nombre.ToString() + "'}");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(Request.Url.ToString()).Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(this.smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
        /// <summary>
        /// Follows the same load-or-create, set, then update-or-save steps as GuardarTotalReporte,
        /// but for Grupo.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarGrupo(int id, string nombre, int tipo, int clave)
        {
            try
            {
                SessionManager smgr = new SessionManager();// database
                ISession session = NHibernateHelper.Instance.GetSessionFrom(smgr.currentDataBase.ToString());//Conexion Dinamica
                SuperADMINISTRADOR.Core.Grupo obj = new SuperADMINISTRADOR.Core.Grupo();

                if (id > 0)
                {
                    obj = session.Load<SuperADMINISTRADOR.Core.Grupo>(id);
                }

                obj.Nombre = nombre;
                obj.Tipo = tipo;
                obj.Clave = clave;
                if (id > 0)
                {
                    session.Update(obj);
                }
                else
                {
                    session.Save(obj);
                }
                return new JsonDataResult("{success:true, message: '', Id: " + obj.Id.ToString() + ", Nombre: '" + obj.Nombre.ToString() + "'}");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(Request.Url.ToString()).Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(this.smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }
        /// <summary>
        /// The service's ObtenerConsignadoA builds the entity from the form fields and the
        /// contactos list. There is no try block, so any exception goes on to the MVC pipeline
        /// without a rollback or a JSON error reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarConsignadoA(string numeroInterior, string numeroExterior, int? idPersona, int? idConsignadoA, int? clave, string nombre, string rfc, string curp, int? idDireccion, int? idPais, string codigoPostal, string calle, string colonia, string ciudad, string municipio, int? idEstado, string referencia, string telefonos, string internet, int? tipo, string TipoSAT, string NombreCorto, Boolean rfcValido, string contactos, string nombreEstado, string nombrePais)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConsignadoA servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConsignadoA)ctx.GetObject("ServiciosConsignadoA");
            // ConvertirEnArreglo turns the contactos text into an array of arrays, which is the
            // form ObtenerConsignadoA expects.
            Array[] arregloContactos = VelleLio.Base.JScript.ConvertirEnArreglo(contactos);
            SuperADMINISTRADOR.Core.ConsignadoA consignadoA = servicios.ObtenerConsignadoA(numeroInterior, numeroExterior, idPersona, idConsignadoA, clave, nombre, rfc, curp, idDireccion, idPais, codigoPostal, calle, colonia, ciudad, municipio, idEstado, referencia, telefonos, internet, tipo, TipoSAT, NombreCorto, rfcValido, arregloContactos, nombreEstado, nombrePais);

            // A nonzero Id updates the existing record. Id 0 saves a new one, and the reply then
            // carries the Id it was given.
            if (consignadoA.Id != 0)
            {
                servicios.Update(consignadoA);
            }
            else
            {
                servicios.Save(consignadoA);
            }
            return new JsonDataResult("{success:true,Id:" + consignadoA.Id + ",consignadoA:" + JsonManager.ConvertObjectToJSON(consignadoA, "") + "}");
        }
        /// <summary>
        /// Takes the ConsignadoA as raw JSON and returns a fixed reply that has no record data in
        /// it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarConsignadoASL(string json)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConsignadoA servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConsignadoA)ctx.GetObject("ServiciosConsignadoA");
            SuperADMINISTRADOR.Core.ConsignadoA consignadoA = (SuperADMINISTRADOR.Core.ConsignadoA)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.ConsignadoA),json);
            // The client sends & and + in Nombre as placeholders, and they are restored here. For
            // example, "A_mas_B_ampersan_C" becomes "A+B&C". A null Nombre throws at this line.
            consignadoA.Nombre = consignadoA.Nombre.Replace("_ampersan_", "&").Replace("_mas_","+");

            if (consignadoA.Id.Equals(0))
            {
                // Only new records get a Clave, taken from ObtenerClaveSiguiente for the record's
                // Persona before saving. Updates keep the Clave sent by the client.
                consignadoA.Clave = servicios.ObtenerClaveSiguiente(consignadoA.Persona);
                servicios.Save(consignadoA);
            }
            else
            {
                servicios.Update(consignadoA);
            }
            return new JsonDataResult("{succes:true}");
        }
        public ActionResult LeerMensaje(int idUsuario)
        {
            //Se tiene que verificar esten activas las variables de session
            SessionManager smgr = new SessionManager();
            //en caso de que no este viva la sesión....
            if (smgr.currentDataBase != null)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosMensaje servicios = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosMensaje)ctx.GetObject("ServiciosMensaje");
                // Collects the messages waiting for idUsuario.
                IList<VelleLio.Infraestructure.Core.Mensaje> lista = servicios.LeerMensaje(idUsuario);
                // The rows count sent to the client is the number of messages read. The list is
                // cast and copied once for serializing and once more for counting.
                string muestra = JsonManager.CreateJSONMessageWithRows("registros", JsonManager.ConvertObjectToJSON(lista.Cast<VelleLio.Infraestructure.Core.Mensaje>().ToList(), ""), lista.Cast<VelleLio.Infraestructure.Core.Mensaje>().ToList().Count);
                //Una vez leido se eliminan todos los mensajes relacionados con este usuario
                servicios.EliminarMensajesUsuario(lista);

                // Because the read messages are deleted before this reply is returned, each
                // message is delivered only once.
                return new JsonDataResult(muestra);
            }
            else
            {
                //Se retorna un vacio
                return new JsonDataResult("{succes:true, registros:[]}");
            }
            
        }
        /// <summary>
        /// Sends the text to every session through ServiciosSesionUsuario. The sender id comes from
        /// the session's idUsuario, and int.Parse throws if that value is missing or not numeric.
        /// </summary>
        [SessionPerRequestFilter]
        public void EnviarMensajeUsuarios(string mensaje)
        {
            SessionManager smgr = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSesionUsuario servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSesionUsuario)ctx.GetObject("ServiciosSesionUsuario");
            servicios.EnviarMensajeTodasSesiones(mensaje, int.Parse(smgr.idUsuario));
        }
        /// <summary>
        /// Decodes baseDatos from Base64 into a BaseDatos object, builds a connection string from
        /// it, and sends the message to all sessions reached through that connection.
        /// </summary>
        public void EnviarMensajeUsuariosSL(string mensaje, string baseDatos)
        {
            SessionManager smgr = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicios = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            VelleLio.Infraestructure.Core.BaseDatos bd = (VelleLio.Infraestructure.Core.BaseDatos)JsonManager.ConvertJsonToObject(typeof(VelleLio.Infraestructure.Core.BaseDatos), EncryptionHelper.Base64Decode(baseDatos));
            servicios.EnviarMensajeTodasSesiones(mensaje, servicios.CrearCadenaConexion(bd));
        }
        /// <summary>
        /// The sender's display name is taken from the session's nombreUsuario, not from the
        /// request.
        /// </summary>
        public ActionResult EnviarMensaje(string mensaje, int idUsuario, int usuarioEnvia)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosMensaje servicios = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosMensaje)ctx.GetObject("ServiciosMensaje");
            SessionManager smgr = new SessionManager();
            servicios.EnviarMensaje(mensaje, idUsuario, usuarioEnvia, smgr.nombreUsuario);
            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// With idConsignadoA equal to 0, it lists every ConsignadoA for the Persona and Tipo.
        /// Otherwise it looks up the one record with that Persona and Id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BusquedaConsignadosA(int idPersona, int tipo, int idConsignadoA)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConsignadoA servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConsignadoA)ctx.GetObject("ServiciosConsignadoA");
            IList<SuperADMINISTRADOR.Core.ConsignadoA>  consignadosA;
            Int32 count;
            if (idConsignadoA == 0)
                consignadosA = servicios.FindAllByProperties(new string[2] { "Persona", "Tipo" }, new object[2] { idPersona, tipo });
            else
            {
                consignadosA = servicios.FindAllByProperties(new string[2] { "Persona", "Id" }, new object[2] { idPersona, idConsignadoA });
            }
            // count is the size of whichever query ran. For the single-record lookup it is 1 when
            // a match is found.
            count = consignadosA.Count;
            // The list case is sent under "registros". The single case sends only the first
            // element under "registro", so an empty match fails on the index and no reply is
            // built.
            if (idConsignadoA == 0)
                return new JsonDataResult(JsonManager.CreateJSONMessageWithRows("registros", JsonManager.ConvertObjectToJSON(consignadosA.Cast<SuperADMINISTRADOR.Core.ConsignadoA>().ToList(), ""), count));
            else
                return new JsonDataResult(JsonManager.CreateJSONMessageWithRows("registro", JsonManager.ConvertObjectToJSON(consignadosA[0], ""), count));
        }
    }
}
