/*
 * Service layer for CotizadorSNOtrasOpciones records, where each public method forwards to an SL
 * counterpart that calls the injected DAO. Save and update get the company service from the Spring
 * context and refuse the call with VelleLioException when the session's company has no access.
 * Update also renumbers the child Detalle lines and links each back to its parent before
 * persisting. The stored order therefore follows the collection's enumeration order.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Collections;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Web;
using System.Net.Mail;
using System.Net.Security;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCotizadorSNOtrasOpciones
        : ServiciosBarraBotones<CotizadorSNOtrasOpciones, int>, IServiciosCotizadorSNOtrasOpciones
    {
        private readonly ICotizadorSNOtrasOpcionesDAO _DAO;

        public ServiciosCotizadorSNOtrasOpciones(ICotizadorSNOtrasOpcionesDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public CotizadorSNOtrasOpciones Save(CotizadorSNOtrasOpciones entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Unlike UpdateSL, this sets neither Orden nor the parent link on Detalle lines, and no
        /// unique-field lookup runs before the save.
        /// </summary>
        public CotizadorSNOtrasOpciones SaveSL(CotizadorSNOtrasOpciones entity)
        {
            #region Validaci&oacute;n de permisos
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // idEmpresa must be in the current web session; a missing key throws
            // NullReferenceException and a non-numeric one throws FormatException.
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tieneAcceso)
                throw new VelleLioException(Mensajes.ERROR0001);
            #endregion

            return _DAO.Save(entity);
        }

        public CotizadorSNOtrasOpciones FindById(int id)
        {
            return FindByIdSL(id);
        }

        public CotizadorSNOtrasOpciones FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CotizadorSNOtrasOpciones> FindAll()
        {
            return FindAllSL();
        }

        public IList<CotizadorSNOtrasOpciones> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CotizadorSNOtrasOpciones Update(CotizadorSNOtrasOpciones entity)
        {
            return UpdateSL(entity);
        }

        public CotizadorSNOtrasOpciones UpdateSL(CotizadorSNOtrasOpciones entity)
        {
            #region Validaci&oacute;n de permisos
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tieneAcceso)
                throw new VelleLioException(Mensajes.ERROR0001);
            #endregion

            // Orden starts at 1 and rises by one per line, so three details enumerated A, B, C get
            // 1, 2, 3, replacing any earlier values. A null Detalle collection makes the foreach
            // throw.
            int i = 1;
            foreach (CotizadorSNOtrasOpcionesDetalle det in entity.Detalle)
            {
                det.Orden = i;
                // Sets the back-reference so each child points at the entity being updated.
                det.CotizadorOtrasOpciones = entity;
                i = i + 1;
            }

            return _DAO.Update(entity);
        }

        public void Delete(CotizadorSNOtrasOpciones entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(CotizadorSNOtrasOpciones entity)
        {
            // No access check runs on delete.
            _DAO.MakeTransient(entity);
            
        }
    }
}
