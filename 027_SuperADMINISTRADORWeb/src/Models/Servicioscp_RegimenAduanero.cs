using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using System.Web.Mvc;
using VelleLio.Base.Excepciones;
using Spring.Context.Support;
using Spring.Context;
using System.Collections;
using System.Web;
using SuperADMINISTRADOR.Web.Models;
using ClosedXML.Excel;
using ClosedXML;
using System.Xml.XPath;
using System.Xml.Serialization;
using Microsoft.Win32;


namespace SuperADMINISTRADOR.Web.Models
{
	/// <summary>
	/// Summary description for cp_RegimenAduanero
	/// </summary>
	public class Servicioscp_RegimenAduanero : ServiciosBarraBotones<cp_RegimenAduanero, int>, IServicioscp_RegimenAduanero, IGenericServices<cp_RegimenAduanero, int>
	{
		private readonly Icp_RegimenAduaneroDAO _DAO;
		private SessionManager sm = new VelleLio.Base.View.SessionManager();

		public Servicioscp_RegimenAduanero(Icp_RegimenAduaneroDAO dao)
			: base(dao)
		{
			_DAO = dao;
		}

		/// <summary>
		/// Guarda la entidad cp_RegimenAduanero en la base de datos
		/// </summary>
		/// <param name="entity">entidad tipada que sera guardada en la base de datos</param>
		/// <returns>cp_RegimenAduanero con su id actualizado</returns>
		public cp_RegimenAduanero Save(cp_RegimenAduanero entity)
		{
			return SaveSL(entity);
		}

		/// <summary>
		/// Guarda la entidad cp_RegimenAduanero en la base de datos
		/// </summary>
		/// <param name="entity">entidad tipada que sera guardada en la base de datos</param>
		/// <returns>cp_RegimenAduanero con su id actualizado</returns>
		public cp_RegimenAduanero SaveSL(cp_RegimenAduanero entity)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			bool bAcceso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
			if (!bAcceso)
			{
				throw new VelleLioException(Mensajes.ERROR0001, 0, "");
			}
			string[] credential_names = { "Clave" };
			ExisteEntidadPorClave(credential_names, entity.Clave);
			return _DAO.Save(entity);
		}
		
		/// <summary>
		/// Obtiene una entidad por su identificador
		/// </summary>
		/// <param name="id">identificador de la entidad cp_RegimenAduanero a cargar</param>
		/// <returns>cargado con el identificador especificado</returns>
		public cp_RegimenAduanero FindById(int id)
		{
			return FindByIdSL(id);
		}
		
		/// <summary>
		/// Obtiene una entidad por su identificador
		/// </summary>
		/// <param name="id">identificador de la entidad cp_RegimenAduanero a cargar</param>
		/// <returns>cargado con el identificador especificado</returns>
		public cp_RegimenAduanero FindByIdSL(int id)
		{
			return _DAO.FindById(id);
		}
		
		/// <summary>
		/// Obtiene todas las entidades del tipo cp_RegimenAduanero
		/// </summary>
		/// <returns>la lista de todos los cp_RegimenAduanero</returns>
		public IList<cp_RegimenAduanero> FindAll()
		{
			return FindAllSL();
		}
		
		/// <summary>
		/// Obtiene todas las entidades del tipo cp_RegimenAduanero
		/// </summary>
		/// <returns>la lista de todos los cp_RegimenAduanero</returns>
		public IList<cp_RegimenAduanero> FindAllSL()
		{
			return _DAO.FindAll();
		}

		/// <summary>
		/// actualiza la entidad cp_RegimenAduanero en la base de datos 
		/// </summary>
		/// <param name="entity">entidad tipada que sera modificada en la base de datos</param>
		/// <returns>cp_RegimenAduanero modificado</returns>
		public cp_RegimenAduanero Update(cp_RegimenAduanero entity)
		{
			return UpdateSL(entity);
		}

		/// <summary>
		/// actualiza la entidad cp_RegimenAduanero en la base de datos 
		/// </summary>
		/// <param name="entity">entidad tipada que sera modificada en la base de datos</param>
		/// <returns>cp_RegimenAduanero modificado</returns>
		public cp_RegimenAduanero UpdateSL(cp_RegimenAduanero entity)
		{
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool bAcceso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            
			return _DAO.Update(entity);
		}

		/// <summary>
		/// Elimina la entidad cp_RegimenAduanero en la base de datos 
		/// </summary>
		/// <param name="entity">entidad tipada que sera eliminada en la base de datos</param>
		public void Delete(cp_RegimenAduanero entity)
		{
			DeleteSL(entity);
		}
		
		/// <summary>
		/// Elimina la entidad cp_RegimenAduanero en la base de datos 
		/// </summary>
		/// <param name="entity">entidad tipada que sera eliminada en la base de datos</param>
		public void DeleteSL(cp_RegimenAduanero entity)
		{
			_DAO.MakeTransient(entity);
		}

		
	}
}
