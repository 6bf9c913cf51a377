/*
 * Service layer for ComisionCantidadVendida records. Lookups and deletes go straight to the
 * injected DAO; saves and updates add an access check and audit stamping. SaveSL and UpdateSL
 * resolve the company and user services from the Spring context. They check access for the
 * session's company and throw VelleLioException with Mensajes.ERROR0001 when access is denied.
 * Save links each detail to its parent before persisting. Update loads the stored record and
 * merges the incoming details into it, and Save, FindById, FindAll, Update and Delete each
 * delegate to an SL counterpart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComisionCantidadVendida : ServiciosBarraBotones<ComisionCantidadVendida, int>, IServiciosComisionCantidadVendida
    {
		#region Constructor

        /// <summary>
        /// The DAO is kept typed as IComisionCantidadVendidaDAO so the entity-specific lookups can
        /// be called; the same instance is also handed to the base class.
        /// </summary>
        private readonly IComisionCantidadVendidaDAO _DAO;
        /// <summary>
        /// Supplies the session's idEmpresa and idUsuario used by SaveSL and UpdateSL.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosComisionCantidadVendida(IComisionCantidadVendidaDAO dao)
            : base(dao)
		{
            _DAO = dao;
		}

        #endregion
		#region IGenericServices<ComisionCantidadVendida, System.Int32> Members

        /// <summary>
        /// Passes the company and branch ids unchanged to the DAO and returns its result.
        /// </summary>
        public ComisionCantidadVendida BuscarComisionCantidadVendida(int idEmpresa, int idSucursal)
        {
            return _DAO.BuscarComisionCantidadVendida(idEmpresa, idSucursal);
        }

        public ComisionCantidadVendida BuscarUltimaComisionCantidadVendida()
        {
            return _DAO.BuscarUltimaComisionCantidadVendida();
        }

        public ComisionCantidadVendida Save(ComisionCantidadVendida entity)
        {
            return SaveSL(entity);
        }

        public ComisionCantidadVendida SaveSL(ComisionCantidadVendida entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            IServiciosUsuario _ServiciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");

            // The company id comes from SessionManager and is converted to int through its string
            // form; the other two arguments are fixed at 0 and false.
            bool acceso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()),0,false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Sets each detail's back-reference to the entity being saved, so every child points
            // at this parent when the DAO persists it.
            foreach (ComisionCantidadVendidaDetalle detalle in entity.Detalle)
            {
                detalle.ComisionCantidadVendida = entity;
            }

            // Creates the audit block when it is absent, so setting the author and creation time
            // below cannot hit a null reference.
            if (entity.InformacionGenerica == null) { entity.InformacionGenerica = new InformacionGenerica(); }
            entity.InformacionGenerica.CodigoPersona = _ServiciosUsuario.FindDTOById(Convert.ToInt32(sm.idUsuario));
            entity.InformacionGenerica.Alta = DateTime.Now;

            return _DAO.Save(entity);
        }

        public ComisionCantidadVendida FindById(Int32 id)
        {
            return FindByIdSL(id);
        }

        public ComisionCantidadVendida FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<ComisionCantidadVendida> FindAll()
        {
            return FindAllSL();
        }

        public IList<ComisionCantidadVendida> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public ComisionCantidadVendida Update(ComisionCantidadVendida entity)
        {
            return UpdateSL(entity);
        }

        public ComisionCantidadVendida UpdateSL(ComisionCantidadVendida entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            IServiciosUsuario _ServiciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");

            // Unlike SaveSL, this reads the company id directly from the HTTP session; a missing
            // "idEmpresa" entry makes the ToString call throw.
            bool acceso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            List<ComisionCantidadVendidaDetalle> detallesEliminados = new List<ComisionCantidadVendidaDetalle>();

            // Changes are merged into the stored instance loaded here, and that instance, not the
            // argument, is what gets updated.
            ComisionCantidadVendida comisionBD = FindById(entity.Id);

            foreach (ComisionCantidadVendidaDetalle detalleBD in comisionBD.Detalle)
            {
                // A stored detail keeps its place and takes Comision and TipoArticulo only when
                // exactly one incoming detail has its Id; otherwise it is queued for removal.
                // Example: stored ids 5 and 6 with incoming ids 5 and 0 update 5, remove 6 and add
                // the new line.
                if (entity.Detalle.Where(f => f.Id == detalleBD.Id).Count() == 1)
                {
                    ComisionCantidadVendidaDetalle detalle = entity.Detalle.Where(f => f.Id == detalleBD.Id).ToList()[0];
                    detalleBD.Comision = detalle.Comision;
                    detalleBD.TipoArticulo = detalle.TipoArticulo;
                    detalleBD.ComisionCantidadVendida = entity; 
                }
                else
                {
                    detallesEliminados.Add(detalleBD);
                }
            }
            // Removal is done after the scan because removing from comisionBD.Detalle while
            // enumerating it would throw.
            foreach (ComisionCantidadVendidaDetalle detalle in detallesEliminados)
            {
                comisionBD.Detalle.Remove(detalle);
            }
            foreach (ComisionCantidadVendidaDetalle detalleBD in entity.Detalle)
            {
                ComisionCantidadVendidaDetalle detalle = detalleBD;
                // An Id of 0 marks a detail not yet stored; such details are attached to the
                // stored record.
                if (detalle.Id == 0)
                {
                    detalle.ComisionCantidadVendida = entity;
                    comisionBD.Detalle.Add(detalle);
                }
            }

            // The stored audit block is replaced by the incoming one, and then the author and
            // change time are set on it.
            comisionBD.InformacionGenerica = entity.InformacionGenerica;
            if (comisionBD.InformacionGenerica == null) { comisionBD.InformacionGenerica = new InformacionGenerica(); }
            comisionBD.InformacionGenerica.CodigoPersona = _ServiciosUsuario.FindDTOById(Convert.ToInt32(sm.idUsuario));
            comisionBD.InformacionGenerica.Cambio = DateTime.Now;

            return _DAO.Update(comisionBD);
        }

        public void Delete(ComisionCantidadVendida entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Removes the entity through MakeTransient with no access check.
        /// </summary>
        public void DeleteSL(ComisionCantidadVendida entity)
        {
            _DAO.MakeTransient(entity);
        }
		#endregion
    }
}
