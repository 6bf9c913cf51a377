/*
 * Reads users for the NHibernate layer: the user record, assigned branches and companies,
 * authorizer lists, login data, paged listings and per-user flags, plus one bulk update. Queries
 * either use the current session of the inherited factory `_sf` or go through the base helpers
 * `FindByProperties`, `FindObjectsByQuery` and `FindObjectByQuery`. Several methods select single
 * columns or tuples and build `Usuario` or `UsuarioDTO` objects by hand from object arrays, so the
 * select order and the index reads must stay in step. Flag readers fall back to a fixed default
 * when no row comes back.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Hql.Ast.ANTLR;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: UsuarioDAO 
	/// Descripción: Interfaz para las operaciones del Usuario 
	/// </summary>
	public partial class UsuarioDAO : GenericNHibernateDAO<Usuario, int>, IUsuarioDAO
	{
        SessionManager sm = new SessionManager();

        public UsuarioDAO(string sf) : base(sf) { }

		/// <summary>
		/// Loads by primary key into the `UsuarioDTO` mapping rather than `Usuario`. `ISession.Get`
		/// returns null when no row has that id.
		/// </summary>
		public UsuarioDTO ObtenerUsuarioById(int id)
		{
			var x = _sf.GetCurrentSession().Get<UsuarioDTO>(id);
			return x;
		}

		/// <summary>
		/// Only reads. It returns every user that has `idUsuarioSalida` as first, second or third
		/// authorizer, with the same id filling all three `{0}` slots. Any reassignment of those
		/// references is left to the caller.
		/// </summary>
		public IList<Usuario> TransferirAutorizaciones(int idUsuarioEntrada, int idUsuarioSalida)
		{
			string query = string.Format("from Usuario u where u.UsuarioAutorizaUno.Id = {0} or u.UsuarioAutorizaDos.Id = {0} or u.UsuarioAutorizaTres.Id = {0}", idUsuarioSalida);
			IList<Usuario> aux = _sf.GetCurrentSession().CreateQuery(query).List<Usuario>();
			return aux;
		}

		/// <summary>
		/// The property names line up by position with the values passed after them. The result is
		/// true only when another user in the same company and branch already holds the key: a key
		/// held by user 7 gives false for `idUsuario` 7 and true for 9.
		/// </summary>
		public bool VerificaClaveAcceso(string claveAcceso, int empresa, int sucursal, int idUsuario)
		{
			string[] names = { "ClaveAcceso", "Empresa.Id", "Sucursal.Id" };
			Usuario usuario = FindByProperties(names, claveAcceso, empresa, sucursal);
			if(usuario == null)
				return false;
			if (usuario.Id == idUsuario)
				return false;
			return true;
		}

		#region M&eacute;todos Obtener y Guardar
        /// <summary>
        /// Projects the user's `Sucursales` collection, read back as `SucursalDTO` rows.
        /// </summary>
        public IList<SucursalDTO> ObtenerSucursalesAsignadas(int idUsuario)
        {
            var list = _sf.GetCurrentSession().CreateQuery(string.Format("select user.Sucursales from Usuario user where user.Id = {0}", idUsuario)).List<SucursalDTO>();
            return list;
        }

		/// <summary>
		/// Defaults to true when the user id yields no row. Otherwise the first projected value is
		/// passed through `Convert.ToBoolean`.
		/// </summary>
		public bool PuedeVerCarteraSucursales(int idUsuario)
		{
			bool tmp = true;
			var list = (ArrayList)FindObjectsByQuery("select u.PuedeVerCarteraSucursales from Usuario u where u.Id = " + idUsuario, 1);
			if (list.Count > 0)
			{
				tmp = Convert.ToBoolean(list[0]);
			}
			return tmp;
		}
        
		/// <summary>
		/// Returns the companies that own at least one branch assigned to the user. It also returns
		/// every company with no branch at all, and those appear for any user id.
		/// </summary>
		public IList<EmpresaDTO> ObtenerEmpresasAsignadas(int idUsuario) {
            var list = _sf.GetCurrentSession().CreateQuery(string.Format("select entidad from EmpresaDTO as entidad where entidad.Id in "+
                " (select emp.Id from Empresa as emp,Usuario as usuario join usuario.Sucursales as sucursales"+
                " where entidad.Id = sucursales.Empresa.Id and usuario.Id ={0} )"+
                " or  entidad.Id not in (Select suc2.Empresa.Id from Sucursal as suc2) ", idUsuario)).List<EmpresaDTO>();

            return list;
        }

		/// <summary>
		/// The fetch joins load branches and their companies in the same round trip. The key is
		/// bound as a parameter. The result is null when no row matches and otherwise the first
		/// returned item.
		/// </summary>
		public Usuario ObtenerUsuarioCredenciales(string clave_acceso)
		{
			string query = "select u,s,e from Usuario as u left join fetch u.Sucursales as s left join fetch s.Empresa e where u.ClaveAcceso = :CLAVE_ACCESO";
			Usuario user = new Usuario();
			IList obj = _sf.GetCurrentSession().CreateQuery(query).SetString("CLAVE_ACCESO", clave_acceso).List();
			if (obj.Count > 0)
			{
				user = (Usuario)obj[0];
			}
			else { user = null; }

			return user;
		}

        /// <summary>
        /// Same lookup as the key-based overload, but by id through `FindObjectsByQuery`; it also
        /// returns null on no match.
        /// </summary>
        public Usuario ObtenerUsuarioCredenciales(int id)
        {
            string query = "select u,s,e from Usuario as u left join fetch u.Sucursales as s left join fetch s.Empresa e where u.Id = '" + id + "'";
            Usuario user = new Usuario();
            IList obj = FindObjectsByQuery(query, 1);
            if (obj.Count > 0)
            {
                user = (Usuario)obj[0];
            }
            else { user = null; }

            return user;
        }

		/// <summary>
		/// Builds a detached `Usuario` from a six-column row: Id, name, profile name, company name,
		/// branch name and `Clave` parsed to int. The company name comes from the selected branch's
		/// `Empresa`. `Perfil`, `Empresa` and `Sucursal` are fresh objects that carry only
		/// `Nombre`.
		/// </summary>
		public Usuario ObtenerDatosInicioSesion(int usuario_id, int empresa_id, int sucursal_id) {
            string query = "select u.Id,u.Nombre,p.Nombre,suc.Empresa.Nombre,suc.Nombre,u.Clave from Usuario as u join u.Perfil as p, Sucursal as suc where u.Id=:USUARIO_ID and suc.Id =:SUCURSAL_ID";
            Usuario user = new Usuario();
            dynamic obj = FindObjectByQuery(query, new[] { "USUARIO_ID", "SUCURSAL_ID" }, usuario_id, sucursal_id);
            user.Id = Convert.ToInt32(obj[0]);
            user.Nombre = obj[1].ToString();
            user.Perfil = new Perfil();
            user.Perfil.Nombre = obj[2].ToString();
            user.Empresa = new EmpresaDTO();
            user.Empresa.Nombre = obj[3].ToString();
            user.Sucursal = new SucursalDTO();
            user.Sucursal.Nombre = obj[4].ToString();
            user.Clave = Convert.ToInt32(obj[5].ToString());

            return user;
        }

        /// <summary>
        /// Returns a two-element array: the page of matches, then the total count. The count
        /// criteria share the `TipoUsuario` filter but not the paging. With start 20, limit 10 and
        /// 35 matches, the result holds rows 21 to 30 and the number 35.
        /// </summary>
        public object[] ObtenerUsuariosPorTipo(int tipo, int clave, int start, int limit)
        {
            IList lista;
            int numFilas = 0;
            var session = _sf.GetCurrentSession();

            ICriteria criteria0 = session.CreateCriteria(typeof(UsuarioDTO)).SetProjection(Projections.Count("Id"));
            criteria0.Add(Restrictions.Eq("TipoUsuario", tipo));

            ICriteria criteria = session.CreateCriteria(typeof(UsuarioDTO));
            criteria.Add(Restrictions.Eq("TipoUsuario", tipo));
            criteria.SetFirstResult(start);
            criteria.SetMaxResults(limit);

            lista = criteria.List();
            numFilas = Convert.ToInt32(criteria0.UniqueResult());

            Object[] objects = new Object[] { lista, numFilas };
            return objects;
        }
		#endregion

        #region Usuarios por sucursal

        /// <summary>
        /// Obtiene la lista de usuarios por el Id de sucursal
        /// </summary>
        /// <param name="idSucursal">Id de la SucursalDTO</param>
        /// <returns>Lista de objetos tipo Usuario</returns>
        public List<Usuario> ObtenerUsuarioPorIdSucursal(int idSucursal)
        {
            // Filters on the user's single `Sucursal` reference, not on the assigned `Sucursales`
            // collection.
            var query = string.Format("from Usuario u where u.Sucursal.Id={0}", idSucursal.ToString());
            var lstUsuarios = FindObjectsByQuery(query, 1);
            return lstUsuarios.Cast<Usuario>().ToList();    
        }

        #endregion
        /// <summary>
        /// Modifica el estado del video del CRM a visto por el usuario
        /// </summary>
        public void CambiarEstadoVideoCRM(int idUsuario)
        {
            // An HQL bulk update goes straight to the database. `Usuario` instances already loaded
            // in the session keep their previous `VioVideoCRM` value.
            _sf.GetCurrentSession().CreateQuery("update Usuario set VioVideoCRM = 1 where Id = " + idUsuario).ExecuteUpdate();
        }

        /// <summary>
        /// Obtiene todos los usuarios que autorizan costos
        /// </summary>
        public List<UsuarioDTO> ObtenerUsuariosAutorizanCostos()
        {
            List<UsuarioDTO> lstUsuarios = new List<UsuarioDTO>();

            UsuarioDTO objAuxiliar = new UsuarioDTO();

            // Each row is an object array read in select order as Id, `Clave`, `Nombre`. When no
            // user qualifies, the method returns an empty list, not null.
            var list = (ArrayList)FindObjectsByQuery("select usuario.Id,usuario.Clave,usuario.Nombre from UsuarioDTO usuario where usuario.PuedeAutorizarCostos = 1 ", 1);

            if (list != null && list.Count > 0)
            {
                foreach (object[] obj in list)
                {
                    lstUsuarios.Add(new UsuarioDTO() { Id = Convert.ToInt32(obj.GetValue(0)), Clave = Convert.ToInt32(obj.GetValue(1)), Nombre = obj.GetValue(2).ToString() });
                }
            }

            return lstUsuarios;
        }


        /// <summary>
        /// Obtiene todos los usuarios autorizan precios
        /// </summary>
        public List<UsuarioDTO> ObtenerUsuariosAutorizanPrecios()
        {
            List<UsuarioDTO> lstUsuarios = new List<UsuarioDTO>();

            UsuarioDTO objAuxiliar = new UsuarioDTO();

            // Same row mapping as `ObtenerUsuariosAutorizanCostos`, filtered on
            // `PuedeAutorizarPrecios` instead.
            var list = (ArrayList)FindObjectsByQuery("select usuario.Id,usuario.Clave,usuario.Nombre from UsuarioDTO usuario where usuario.PuedeAutorizarPrecios = 1 ", 1);

            if (list != null && list.Count > 0)
            {
                foreach (object[] obj in list)
                {
                    lstUsuarios.Add(new UsuarioDTO() { Id = Convert.ToInt32(obj.GetValue(0)), Clave = Convert.ToInt32(obj.GetValue(1)), Nombre = obj.GetValue(2).ToString() });
                }
            }

            return lstUsuarios;
        }

        #region Metodo para validar que la Fecha del Cierre Contable y la Fecha de la Pre o Factura sea mayor a la establecida

        /// <summary>
        /// Valida que la fecha del cierre contable y de la Pre o Factura sea mayor a la establecida para el o los Usuarios
        /// </summary>
        /// <param name="idUsurio">Id del Usuario</param>
        public Boolean ValidoFechaMinimaContabilidad(int idUsurio)
        {
            Boolean resultado = false;
            Usuario usuario = new Usuario();
            // Returns false when the id yields no row. True means the user's
            // `NoTomarFechaCierreContable` flag is set.
            var list = (ArrayList)FindObjectsByQuery("select usuario.NoTomarFechaCierreContable from Usuario usuario where usuario.Id = " + idUsurio, 1);
            if (list != null && list.Count > 0)
            {
                resultado = Convert.ToBoolean(list[0]);
            }

            return resultado;
        }

        #endregion
    }
}
