/*
 * Gives the web layer save, lookup, listing, update and delete for TipoEspecial entities by
 * passing each call straight to the injected ITipoEspecialDAO, with no checks of its own; deletion
 * goes through the DAO's MakeTransient.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoEspecial : ServiciosBarraBotones<TipoEspecial,int>, IServiciosTipoEspecial
    {
        #region  OBJ DAO 
			private ITipoEspecialDAO _DAO;
		#endregion
		
		#region CONSTRUCTOR
			/// <summary>
			/// The same DAO instance goes to the base class constructor and is kept in _DAO for
			/// these overrides.
			/// </summary>
			public ServiciosTipoEspecial(ITipoEspecialDAO dao) : base(dao)
			{
				this._DAO = dao;
			}
		#endregion
		
		#region MANEJO DE TRANSACCIONES 
			public override TipoEspecial Save(TipoEspecial entity)
			{
				return _DAO.Save(entity);
			}
			public override TipoEspecial FindById(int id)
			{
				return _DAO.FindById(id);
			}
			public override IList<TipoEspecial> FindAll()
			{
				return _DAO.FindAll();
			}
			public override TipoEspecial Update(TipoEspecial entity)
			{
				return _DAO.Update(entity);
			}
			public override void Delete(TipoEspecial entity)
			{
				_DAO.MakeTransient(entity);
			}
		#endregion
    }
}
