/*
 * Service for BonoAnual records whose Save and Update check the company in the session before
 * writing and rebuild the links inside the entity's two-level detail tree. Each public method
 * forwards to a matching SL method, so the checks live only in SaveSL and UpdateSL; reads and
 * deletes reach the DAO with no check. A BonoAnual holds BonoMensual items in Detalle, and each of
 * those holds BonoMensualDetalle items; both writes set the parent references and renumber the
 * inner items before the DAO is called.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosBonoAnual : ServiciosBarraBotones<BonoAnual, int>, IServiciosBonoAnual
    {
        #region SINGLETON  PATTERN
        private readonly IBonoAnualDAO _DAO;
        public ServiciosBonoAnual(IBonoAnualDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region Metodos Personalizados


        /// <summary>
        /// Looks up the record for one company, branch and year through the DAO's ObtenerBonoAnual,
        /// so the matching rules are those of the DAO.
        /// </summary>
        public BonoAnual ObtenerBonoAnualPorAnio(int idEmpresa, int idSucursal, int anio)
        {
            return _DAO.ObtenerBonoAnual(idEmpresa, idSucursal, anio);
        }



        #endregion


        #region Metodos Genericos
        public SuperADMINISTRADOR.Core.BonoAnual Save(SuperADMINISTRADOR.Core.BonoAnual entity)
        {
            return SaveSL(entity);
        }
        public SuperADMINISTRADOR.Core.BonoAnual SaveSL(SuperADMINISTRADOR.Core.BonoAnual entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Reads idEmpresa from the HTTP session: a missing key makes ToString throw
            // NullReferenceException and a non-numeric value makes Convert.ToInt32 throw
            // FormatException, so a live request with that key set is required.
            bool accesoEntidad = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEntidad)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Runs the base class key check on the incoming Clave; it comes before the next line
            // replaces Clave, so it sees the value the caller sent.
            ExisteEntidadPorClave(new [] { "Clave" }, new object[] { entity.Clave });
            // Clave is derived from Nombre, which must hold an integer: a Nombre of "15" gives
            // Clave 15, while a non-numeric Nombre throws FormatException and nothing is saved.
            entity.Clave = Convert.ToInt32(entity.Nombre);
            foreach (BonoMensual detalle0 in entity.Detalle)
            {
                detalle0.BonoAnual = entity;
                // Orden restarts at 1 for each monthly item, so two monthly items holding three
                // and two details get Orden values 1,2,3 and 1,2.
                int orden1 = 1;
                foreach (BonoMensualDetalle detalle1 in detalle0.Detalle)
                {
                    detalle1.BonoMensual = detalle0;
                    detalle1.Orden = orden1;
                    orden1++;
                }
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.BonoAnual FindById(int id)
        {
            return FindByIdSL(id);
        }
        public SuperADMINISTRADOR.Core.BonoAnual FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.BonoAnual> FindAll()
        {
            return FindAllSL();
        }

        public IList<SuperADMINISTRADOR.Core.BonoAnual> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.BonoAnual Update(SuperADMINISTRADOR.Core.BonoAnual entity)
        {
            return UpdateSL(entity);
        }
        public SuperADMINISTRADOR.Core.BonoAnual UpdateSL(SuperADMINISTRADOR.Core.BonoAnual entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoEntidad = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEntidad)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // Repeats the Clave derivation and link rebuild of SaveSL, but without the key
            // existence check.
            entity.Clave = Convert.ToInt32(entity.Nombre);
            foreach (BonoMensual detalle0 in entity.Detalle)
            {
                detalle0.BonoAnual = entity;
                int orden1 = 1;
                foreach (BonoMensualDetalle detalle1 in detalle0.Detalle)
                {
                    detalle1.BonoMensual = detalle0;
                    detalle1.Orden = orden1;
                    orden1++;
                }
            }
            SuperADMINISTRADOR.Core.BonoAnual bonoanual = _DAO.Update(entity);
            // EliminarDetalles runs after the update and receives the entity returned by Update,
            // not the one passed in.
            _DAO.EliminarDetalles(bonoanual);
            return bonoanual;
        }

        public void Delete(SuperADMINISTRADOR.Core.BonoAnual entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(SuperADMINISTRADOR.Core.BonoAnual entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
