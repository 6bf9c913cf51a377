using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    /// <summary>
    /// The rest of IUsuarioDAO: the flags and short lists in plain SQL over tblUsuarios; the
    /// members that return mapped entities (UsuarioDTO, EmpresaDTO, SucursalDTO, Usuario with its
    /// branches) through the entity queries of the current database.
    /// </summary>
    public partial class UsuarioDAO
    {
        public void CambiarEstadoVideoCRM(int idUsuario)
        {
            ExecuteNonQueryParametros("update tblUsuarios set vioVideoCRM = 1 where id = @p0", null, idUsuario);
        }

        /// <summary>
        /// Whether the user sees the receivables of every branch (true when the user is not found).
        /// </summary>
        public bool PuedeVerCarteraSucursales(int idUsuario)
        {
            DataTable dt = ObtenerDataTableParametros("select puedeVerCarteraSucursales from tblUsuarios with(nolock) where id = @p0", null, idUsuario);
            return dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value || Convert.ToBoolean(dt.Rows[0][0]);
        }

        /// <summary>
        /// Whether the user may skip the accounting close date (false when the user is not found).
        /// </summary>
        public bool ValidoFechaMinimaContabilidad(int idUsurio)
        {
            DataTable dt = ObtenerDataTableParametros("select noTomarFechaCierreContable from tblUsuarios with(nolock) where id = @p0", null, idUsurio);
            return dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value && Convert.ToBoolean(dt.Rows[0][0]);
        }

        private List<UsuarioDTO> ObtenerUsuariosConPermiso(string columna)
        {
            DataTable dt = ObtenerDataTableParametros("select id, clave, nombre from tblUsuarios with(nolock) where " + columna + " = 1", null);
            return dt.Rows.Cast<DataRow>().Select(r => new UsuarioDTO { Id = Convert.ToInt32(r[0]), Clave = Convert.ToInt32(r[1]), Nombre = r[2].ToString() }).ToList();
        }

        public List<UsuarioDTO> ObtenerUsuariosAutorizanCostos()
        {
            return ObtenerUsuariosConPermiso("puedeAutorizarCostos");
        }

        public List<UsuarioDTO> ObtenerUsuariosAutorizanPrecios()
        {
            return ObtenerUsuariosConPermiso("puedeAutorizarPrecios");
        }

        /// <summary>
        /// The user with the name of its profile and the names of the company and branch it signs
        /// in to.
        /// </summary>
        public Usuario ObtenerDatosInicioSesion(int usuario_id, int empresa_id, int sucursal_id)
        {
            DataTable dt = ObtenerDataTableParametros(
                "select u.id, u.nombre, p.nombre, e.nombre, s.nombre, u.clave from tblUsuarios u with(nolock) inner join tblPerfiles p with(nolock) on p.id = u.idPerfil, " +
                "tblSucursales s with(nolock) inner join tblEmpresas e with(nolock) on e.id = s.idEmpresa where u.id = @p0 and s.id = @p1", null, usuario_id, sucursal_id);
            DataRow r = dt.Rows[0];
            return new Usuario
            {
                Id = Convert.ToInt32(r[0]),
                Nombre = r[1].ToString(),
                Perfil = new Perfil { Nombre = r[2].ToString() },
                Empresa = new EmpresaDTO { Nombre = r[3].ToString() },
                Sucursal = new SucursalDTO { Nombre = r[4].ToString() },
                Clave = Convert.ToInt32(r[5])
            };
        }

        public UsuarioDTO ObtenerUsuarioById(int id)
        {
            return (UsuarioDTO)FindObjectByQuery("from UsuarioDTO u where u.Id = :id", new[] { "id" }, new object[] { id });
        }

        public Usuario ObtenerUsuarioCredenciales(int id)
        {
            IList lista = FindObjectsByQuery("select u from Usuario as u left join fetch u.Sucursales as s left join fetch s.Empresa e where u.Id = " + id, 1);
            return lista.Count > 0 ? (Usuario)lista[0] : null;
        }

        public IList<SucursalDTO> ObtenerSucursalesAsignadas(int idUsuario)
        {
            return FindObjectsByQuery("select s from Usuario u join u.Sucursales s where u.Id = " + idUsuario, 1).Cast<SucursalDTO>().ToList();
        }

        /// <summary>
        /// The companies of the user's branches, and the companies that have no branch.
        /// </summary>
        public IList<EmpresaDTO> ObtenerEmpresasAsignadas(int idUsuario)
        {
            return FindObjectsByQuery("select e from EmpresaDTO e where e.Id in (select s.Empresa.Id from Usuario u join u.Sucursales s where u.Id = " + idUsuario + ") " +
                                      "or e.Id not in (select s2.Empresa.Id from Sucursal s2)", 1).Cast<EmpresaDTO>().ToList();
        }

        public List<Usuario> ObtenerUsuarioPorIdSucursal(int idSucursal)
        {
            return FindObjectsByQuery("from Usuario u where u.Sucursal.Id = " + idSucursal, 1).Cast<Usuario>().ToList();
        }

        /// <summary>
        /// A page of the users of that type, and how many there are: { list, count }.
        /// </summary>
        public object[] ObtenerUsuariosPorTipo(int tipo, int clave, int start, int limit)
        {
            IList lista = FindObjectsByQuery("from UsuarioDTO u where u.TipoUsuario = " + tipo + " order by u.Clave", start, limit);
            object total = FindObjectByQuery("select count(u.Id) from UsuarioDTO u where u.TipoUsuario = :tipo", new[] { "tipo" }, new object[] { tipo });
            return new object[] { lista, Convert.ToInt32(total) };
        }
    }
}
