/*
 * Gives the web layer save, lookup, listing, update and delete for VentaAfectaCartera entities,
 * each passed unchanged to the injected IVentaAfectaCarteraDAO. Deletion calls the DAO's
 * MakeTransient.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosVentaAfectaCartera : ServiciosBarraBotones<VentaAfectaCartera, int>, IServiciosVentaAfectaCartera
    {
        #region  OBJ DAO 
			/// <summary>
			/// Being readonly, the DAO set in the constructor cannot be replaced afterwards; the
			/// base class receives the same instance.
			/// </summary>
			private readonly IVentaAfectaCarteraDAO _DAO;
		#endregion
		
		#region CONSTRUCTOR
			public ServiciosVentaAfectaCartera(IVentaAfectaCarteraDAO dao) : base(dao)
			{
				this._DAO = dao;
			}
		#endregion
		
		#region MANEJO DE TRANSACCIONES 
			public override VentaAfectaCartera Save(VentaAfectaCartera entity)
			{
				return _DAO.Save(entity);
			}
			public override VentaAfectaCartera FindById(int id)
			{
				return _DAO.FindById(id);
			}
			public override IList<VentaAfectaCartera> FindAll()
			{
				return _DAO.FindAll();
			}
			public override VentaAfectaCartera Update(VentaAfectaCartera entity)
			{
				return _DAO.Update(entity);
			}
			public override void Delete(VentaAfectaCartera entity)
			{
				_DAO.MakeTransient(entity);
			}
		#endregion
    }
}
