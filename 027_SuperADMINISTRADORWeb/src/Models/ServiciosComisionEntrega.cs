/*
 * Provides the service layer for ComisionEntrega records and their detail lines, passing reads
 * straight to the injected DAO. The public Save, FindById, FindAll, Update and Delete methods
 * forward to their SL counterparts. Saving and updating first resolve the company and user
 * services from the Spring context. They then check access for the session's company and stamp the
 * audit block with the current user and time before the DAO writes.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{

	public class ServiciosComisionEntrega : ServiciosBarraBotones<ComisionEntrega, System.Int32>, IServiciosComisionEntrega
	{
		private readonly IComisionEntregaDAO _DAO;
		SessionManager sm = new SessionManager();
		public ServiciosComisionEntrega(IComisionEntregaDAO dao) : base(dao) { _DAO = dao; }

		public ComisionEntrega BuscarComisionEntrega(int idEmpresa, int idSucursal)
		{
			return _DAO.BuscarComisionEntrega(idEmpresa, idSucursal);
		}
		public ComisionEntrega BuscarUltimaComisionEntrega()
		{
			return _DAO.BuscarUltimaComisionEntrega();
		}

		#region Implementation

		public ComisionEntrega Save(ComisionEntrega entity)
		{
			return SaveSL(entity);
		}

		public ComisionEntrega SaveSL(ComisionEntrega entity)
		{
			IApplicationContext appContext = ContextRegistry.GetContext();
			IServiciosEmpresa spEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
			IServiciosUsuario spUsuario = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
			// Access is checked for the company id held in the session. A false result aborts with
			// ERROR0001 before anything is changed.
			bool tieneDerecho = spEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
			if (tieneDerecho == false) { throw new VelleLioException(Mensajes.ERROR0001); }
			// Each detail gets a back-reference to its parent so that the DAO stores the link
			// along with the header.
			foreach (var detalle in entity.Detalle)
			{

				detalle.ComisionEntrega = entity;
			}

			// The audit block is created if missing, then CodigoPersona is looked up from the
			// session user id and Alta is set to now.
			if (entity.InformacionGenerica == null)
				entity.InformacionGenerica = new InformacionGenerica();

			entity.InformacionGenerica.CodigoPersona = spUsuario.FindDTOById(Convert.ToInt32(sm.idUsuario));
			entity.InformacionGenerica.Alta = DateTime.Now;

			return _DAO.Save(entity);
		}

		//IServiciosComisionEntrega Members

		public ComisionEntrega FindById(System.Int32 id)
		{
			return FindByIdSL(id);
		}
		public ComisionEntrega FindByIdSL(System.Int32 id)
		{
			return _DAO.FindById(id);
		}

		//IServiciosComisionEntrega Members

		public IList<ComisionEntrega> FindAll()
		{
			return FindAllSL();
		}

		public IList<ComisionEntrega> FindAllSL()
		{
			return _DAO.FindAll();
		}

		public ComisionEntrega Update(ComisionEntrega entity)
		{
			return UpdateSL(entity);
		}

		public ComisionEntrega UpdateSL(ComisionEntrega entity)
		{
			IApplicationContext appContext = ContextRegistry.GetContext();
			IServiciosEmpresa spEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
			IServiciosUsuario spUsuario = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
			// Unlike SaveSL, this reads the company id directly from the HTTP session.
			bool tieneDerecho = spEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
			if (tieneDerecho == false) { throw new VelleLioException(Mensajes.ERROR0001); }
			List<ComisionEntregaDetalle> detalleEliminar = new List<ComisionEntregaDetalle>();

			// The stored record is loaded and the incoming data is merged into it, rather than the
			// incoming entity being written as it is.
			var comision = FindById(entity.Id);
			ComisionEntregaDetalle detalle;
			foreach (var detalleBD in comision.Detalle) {
				// Stored details are matched to incoming ones by Id. Exactly one match copies
				// Comision and Articulo onto the stored detail; anything else marks it for
				// removal. For stored ids 1, 2, 3 and incoming ids 2 and 0, detail 2 is updated, 1
				// and 3 are removed, and the Id 0 detail is added below. An incoming Id that
				// appears twice also leads to removal.
				if (entity.Detalle.Where(f => f.Id == detalleBD.Id).Count() == 1) {
					detalle = entity.Detalle.Where(f => f.Id == detalleBD.Id).ToList()[0];
					detalleBD.Comision = detalle.Comision;
					detalleBD.Articulo = detalle.Articulo;
					detalleBD.ComisionEntrega = entity;
				}
				else {
					detalleEliminar.Add(detalleBD);
				}
			}
			// Removal runs in a separate loop so that comision.Detalle is not changed while the
			// loop above enumerates it.
			foreach (var f in detalleEliminar) {
				comision.Detalle.Remove(f);
			}

			

			foreach (var item in entity.Detalle) {
				detalle = item;
				// Only details with Id 0 are treated as new. An incoming nonzero Id with no stored
				// match is neither updated nor added.
				if (detalle.Id == 0) {
					detalle.ComisionEntrega = entity;
					comision.Detalle.Add(detalle);
				}
			}

			// The incoming audit block replaces the stored one, and only CodigoPersona and Cambio
			// are set on it here.
			comision.InformacionGenerica = entity.InformacionGenerica;

			if (comision.InformacionGenerica == null)
				comision.InformacionGenerica = new InformacionGenerica();
			comision.InformacionGenerica.CodigoPersona = spUsuario.FindDTOById(Convert.ToInt32(sm.idUsuario));
			comision.InformacionGenerica.Cambio = DateTime.Now;

			return _DAO.Update(comision);
		}

		public void Delete(ComisionEntrega entity)
		{
			DeleteSL(entity);
		}

		public void DeleteSL(ComisionEntrega entity)
		{
			// Deletion goes straight to MakeTransient with no access check.
			_DAO.MakeTransient(entity);
		}

		#endregion

	}
}
