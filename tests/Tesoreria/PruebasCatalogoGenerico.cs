// q30: the generic catalogue's and generic save's calls as 004 sends them, for the tests of the entities they reach
// (ctrlCatalogoGenerico: Control/GuardarActualizarCatalogoSL and Control/BusquedaGenericaSL; AdministradorPersistencia:
// config/GrabarEntidad), on a company database created by the program's own code.
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Tesoreria
{
    public abstract class PruebasCatalogoGenerico : PruebasPorPeticion
    {
        protected PruebasCatalogoGenerico(StandInServer server, string prefijo) : base(server, prefijo)
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblPerfiles (clave, nombre) values (1, 'SUPERVISOR')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (1, 'ADMIN', 'admin', 1)");
        }

        static void GuardarCatalogo()
        {
            var d = AppDomain.CurrentDomain;
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.GuardarActualizarCatalogoSL((string)d.GetData("tipo"), "Lista" + d.GetData("tipo"), EncryptionHelper.Base64Encode((string)d.GetData("json")), (string)d.GetData("filtro")));
        }

        static void Buscar()
        {
            var d = AppDomain.CurrentDomain;
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.BusquedaGenericaSL(0, 0, 0, 1000, null, "", (string)d.GetData("tipo"), (string)d.GetData("orden"), "ASC", (string)d.GetData("filtro")));
        }

        static void GrabarEntidad()
        {
            // The action's SessionPerRequestFilter opens the request's transaction; its commit flushes collections.
            var d = AppDomain.CurrentDomain;
            CuentasPorPagarTests.EnPeticion<ConfigController>(c =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                return c.GrabarEntidad(EncryptionHelper.Base64Encode((string)d.GetData("json")), (string)d.GetData("tipo"));
            });
        }

        /// <summary>The generic search's list of T (filtered as the screen filters it).</summary>
        protected List<T> Listar<T>(string orden = "Clave", string filtro = "")
        {
            aplicacion.Dato("tipo", typeof(T).Name);
            aplicacion.Dato("orden", orden);
            aplicacion.Dato("filtro", filtro);
            aplicacion.Ejecutar(Buscar);
            return (List<T>)JsonManager.ConvertJsonToObject(typeof(List<T>), Mensaje());
        }

        /// <summary>Saves the catalogue's rows as ctrlCatalogoGenerico sends them and answers the list it reads back.</summary>
        protected List<T> GuardarYListar<T>(string json, string orden = "Clave", string filtro = "")
        {
            aplicacion.Dato("tipo", typeof(T).Name);
            aplicacion.Dato("json", json);
            aplicacion.Dato("filtro", filtro);
            aplicacion.Ejecutar(GuardarCatalogo);
            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            return Listar<T>(orden, filtro);
        }

        static void GuardarConDAO()
        {
            var d = AppDomain.CurrentDomain;
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                string tipo = (string)d.GetData("tipo");
                var lista = (System.Collections.IList)JsonManager.ConvertJsonToObject(JsonManager.ConvertStringToObject("Lista" + tipo).GetType(), (string)d.GetData("json"));
                object dao = global::Spring.Context.Support.ContextRegistry.GetContext().GetObject(tipo + "DAO");
                foreach (object o in lista)
                    dao.GetType().GetMethod("Save", new[] { o.GetType() }).Invoke(dao, new[] { o });
                return new System.Web.Mvc.ContentResult { Content = "" };
            });
        }

        /// <summary>
        /// A catalogue whose service's SaveSL checks the licence first: its save answers the check's refusal, and the
        /// rows go in behind it through the entity's DAO (the member SaveSL calls next); answers the list read back.
        /// </summary>
        protected List<T> GuardarTrasLicenciaYListar<T>(string json, string orden = "Clave")
        {
            aplicacion.Dato("tipo", typeof(T).Name);
            aplicacion.Dato("json", json);
            aplicacion.Dato("filtro", "");
            var rechazo = Assert.ThrowsAny<Exception>(() => aplicacion.Ejecutar(GuardarCatalogo));
            Assert.Contains("no cuenta con una clave de acceso", rechazo.Message);
            aplicacion.Ejecutar(GuardarConDAO);
            return Listar<T>(orden);
        }

        /// <summary>Saves the entity through config/GrabarEntidad as AdministradorPersistencia does; answers its answer.</summary>
        protected string Grabar(object entidad)
        {
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(entidad));
            aplicacion.Dato("tipo", entidad.GetType().Name);
            aplicacion.Ejecutar(GrabarEntidad);
            return (string)aplicacion.Dato("respuesta");
        }
    }
}
