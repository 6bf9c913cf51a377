/*
 * Gives the web layer save, lookup, listing, update and delete for TipoFolio entities, each passed
 * to the injected ITipoFolioDAO. Only Save adds a step: it calls the inherited
 * ExisteEntidadPorClave with the entity's Clave before handing the entity to the DAO.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoFolio : ServiciosBarraBotones<TipoFolio,int>, IServiciosTipoFolio
    {
        #region  OBJ DAO 
			private ITipoFolioDAO _DAO;
		#endregion
		
		#region CONSTRUCTOR
			public ServiciosTipoFolio(ITipoFolioDAO dao) : base(dao)
			{
				this._DAO = dao;
			}
		#endregion
		
		#region MANEJO DE TRANSACCIONES 
			public override TipoFolio Save(TipoFolio entity)
			{
                // Names and values pair up by position, so "Clave" matches entity.Clave; a new key
                // field must go in both arrays in the same order.
                String[] valida={"Clave"};
                ExisteEntidadPorClave(valida, new Object[] { entity.Clave});
				
				return _DAO.Save(entity);
			}
			public override TipoFolio FindById(int id)
			{
				return _DAO.FindById(id);
			}
			public override IList<TipoFolio> FindAll()
			{
				return _DAO.FindAll();
			}
			/// <summary>
			/// Update reaches the DAO without the Clave call that Save makes.
			/// </summary>
			public override TipoFolio Update(TipoFolio entity)
			{
				return _DAO.Update(entity);
			}
			public override void Delete(TipoFolio entity)
			{
				_DAO.MakeTransient(entity);
			}
		#endregion
    }
}
