/*
 * Forwards create, read, update and delete for MovimientoPagoCXCEliminado to its DAO.
 * ObtenerMovimientosPagosCliente takes a separate route: it builds raw SQL and runs it through the
 * ServiciosBaseDatos object from the Spring context, using the connection string from
 * SessionManager. Each DataRow is then mapped by column position into an entity, with the users
 * who created and deleted the payment as UsuarioDTO pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate.Dialect;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMovimientoPagoCXCEliminado : ServiciosBarraBotones<MovimientoPagoCXCEliminado, int>, IServiciosMovimientoPagoCXCEliminado
    {
		private readonly IMovimientoPagoCXCEliminadoDAO _DAO;


		/// <summary>
		/// Supplies the connection string that ObtenerMovimientosPagosCliente passes to
		/// ObtenerDataTable.
		/// </summary>
		private SessionManager sm = new SessionManager();
        public ServiciosMovimientoPagoCXCEliminado(IMovimientoPagoCXCEliminadoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

		public SuperADMINISTRADOR.Core.MovimientoPagoCXCEliminado Save(MovimientoPagoCXCEliminado entity)
        {
            return _DAO.Save(entity); 
        }


         public MovimientoPagoCXCEliminado FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<MovimientoPagoCXCEliminado> FindAll()
        {
            return _DAO.FindAll();
        }


        public MovimientoPagoCXCEliminado Update(MovimientoPagoCXCEliminado entity)
        {
            return _DAO.Update(entity);
        }

        public IList<MovimientoPagoCXCEliminado> ObtenerMovimientosPagosCliente(int idCliente, int idEmpresa)
        {
            var context = ContextRegistry.GetContext(); var _dao = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
			// Both ids are formatted into the SQL text as integers. The inner joins drop any row
			// whose creating or deleting user is missing from tblUsuarios, and with(nolock) reads
			// without taking shared locks.
			IList<MovimientoPagoCXCEliminado> collection = new List<MovimientoPagoCXCEliminado>(); var query =  string.Format(@"
                                    select 
                                    c.fechaPago, 
                                    c.folioPago, 
                                    c.formaPago,
                                    c.importe,
                                    uElabora.id,
                                    uElabora.nombre,
                                    uElimina.id,
                                    uElimina.nombre,
                                    fechaElimina
                                    from tblMovimientoPagoCXCEliminado c with(nolock)
                                    inner join tblUsuarios uElabora  with(nolock) on uElabora.id = c.idUsuarioElaboro
                                    inner join tblUsuarios uElimina  with(nolock) on uElimina.id = c.idUsuarioElimino where c.idEmpresa = {0} and c.idcliente = {1}", idEmpresa, idCliente);
                        
			var dt = _dao.ObtenerDataTable(sm.cadenaConexion,query);
            foreach (DataRow row in dt.Rows)
            {   
                // Columns are read by position, so the casts must follow the select order: 0
                // DateTime, 1 long, 3 decimal, 4 and 6 int. A NULL in any cast column throws,
                // since DBNull cannot be unboxed.
                collection.Add(new MovimientoPagoCXCEliminado() { FechaPago = (DateTime)row[0] , FolioPago= (long) row[1], FormaPago = row[2].ToString() , Importe=(decimal)row[3], UsuarioElaboro= new UsuarioDTO() {Id = (int)row[4], Nombre=row[5].ToString()}, UsuarioElimino= new UsuarioDTO() { Id= (int) row[6], Nombre= row[7].ToString() } ,FechaElimina =(DateTime)row[8]});
            }
            // Returns an empty list, never null, when no rows match.
            return collection;
        }

        public void Delete(MovimientoPagoCXCEliminado entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
