/*
 * Reads, checks and writes user records and the permissions attached to them: authorizer slots,
 * assigned branches and companies, profile menu flags, audit stamps and password changes. Two data
 * paths run side by side. One uses the injected user DAOs, with HQL projections over the Usuario
 * entity and entity loads and saves. The other sends SQL text through a ServiciosBaseDatos object,
 * resolved from the Spring context registry on every call, and runs it either inside the
 * transaction NHibernateHelper returns for the session's currentDataBase or on the session's
 * cadenaConexion connection string. Most methods read database name, connection string, user,
 * company and branch from the SessionManager field at call time, so a populated session must exist
 * before they are called.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region NameSpaces
    
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using Spring.Context;
    using Spring.Context.Support;

    #endregion

    /// <summary>
    /// User service built on ServiciosBarraBotones, which supplies ExisteEntidadPorClave and
    /// receives the main DAO. Save and Update are declared with new, so they hide the base
    /// versions: a call made through a reference typed as the base class runs the base method, not
    /// the ones here.
    /// </summary>
    public class ServiciosUsuario : ServiciosBarraBotones<Usuario, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosUsuario, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<Usuario, int>
    {
        /// <summary>
        /// Main DAO, also handed to the base constructor; it serves the HQL projections, FindById,
        /// Save, Update, MakeTransient and the other DAO pass-throughs in this class.
        /// </summary>
        private IUsuarioDAO _DAO;
        /// <summary>
        /// Second DAO of the same interface; only ObtenerUsuarioCredencialesSQL, GuardarHAUsuario
        /// and MostrarHAUsuario use it.
        /// </summary>
        private IUsuarioDAO _DAOSQL;

        /// <summary>
        /// Created with each service instance; methods read currentDataBase, cadenaConexion,
        /// idUsuario, idEmpresa, idSucursal and the session names from it each time they run
        /// instead of copying them into fields.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        /// <summary>
        /// Both DAOs are supplied by the caller; only dao goes to the base class, so base-class
        /// operations always work against the main DAO.
        /// </summary>
        public ServiciosUsuario(IUsuarioDAO dao, IUsuarioDAO daoSQL)
            : base(dao)
        {
            this._DAO = dao;
            this._DAOSQL = daoSQL;
        }

        /// <summary>
        /// Gets a list of users from _DAO.TransferirAutorizaciones and, in each of the six delete
        /// and cancel authorizer slots that point at idUsuarioSalida, puts idUsuarioEntrada
        /// instead. numeroAutorizaciones counts replaced slots across all returned users: a user
        /// with the outgoing id in EliminarUno and CancelarTres adds 2, and a second user with it
        /// in CancelarDos brings the total to 3. Null slots are skipped, and the credit and
        /// purchase authorizer slots are not examined here.
        /// </summary>
        public void TransferirAutorizaciones(int idUsuarioEntrada, int idUsuarioSalida, out int numeroAutorizaciones)
        {
            // An out parameter must be assigned on every path; starting at 0 means an empty list
            // reports 0 replacements.
            numeroAutorizaciones = 0;
            IList<Usuario> usuarios = _DAO.TransferirAutorizaciones(idUsuarioEntrada, idUsuarioSalida);
            foreach (Usuario usuario in usuarios)
            {
                if (usuario.UsuarioAutorizaEliminarUno != null)
                {
                    if (usuario.UsuarioAutorizaEliminarUno.Id == idUsuarioSalida)
                    {
                        // A fresh UsuarioDTO is assigned instead of changing Id on the existing
                        // one, so the object that was in the slot keeps the outgoing id; only the
                        // new DTO carries idUsuarioEntrada.
                        usuario.UsuarioAutorizaEliminarUno = new UsuarioDTO();
                        usuario.UsuarioAutorizaEliminarUno.Id = idUsuarioEntrada;
                        numeroAutorizaciones++;
                    }
                }
                if (usuario.UsuarioAutorizaEliminarDos != null)
                {
                    if (usuario.UsuarioAutorizaEliminarDos.Id == idUsuarioSalida)
                    {
                        usuario.UsuarioAutorizaEliminarDos = new UsuarioDTO();
                        usuario.UsuarioAutorizaEliminarDos.Id = idUsuarioEntrada;
                        numeroAutorizaciones++;
                    }
                }
                if (usuario.UsuarioAutorizaEliminarTres != null)
                {
                    if (usuario.UsuarioAutorizaEliminarTres.Id == idUsuarioSalida)
                    {
                        usuario.UsuarioAutorizaEliminarTres = new UsuarioDTO();
                        usuario.UsuarioAutorizaEliminarTres.Id = idUsuarioEntrada;
                        numeroAutorizaciones++;
                    }
                }
                if (usuario.UsuarioAutorizaCancelarUno != null)
                {
                    if (usuario.UsuarioAutorizaCancelarUno.Id == idUsuarioSalida)
                    {
                        usuario.UsuarioAutorizaCancelarUno = new UsuarioDTO();
                        usuario.UsuarioAutorizaCancelarUno.Id = idUsuarioEntrada;
                        numeroAutorizaciones++;
                    }
                }
                if (usuario.UsuarioAutorizaCancelarDos != null)
                {
                    if (usuario.UsuarioAutorizaCancelarDos.Id == idUsuarioSalida)
                    {
                        usuario.UsuarioAutorizaCancelarDos = new UsuarioDTO();
                        usuario.UsuarioAutorizaCancelarDos.Id = idUsuarioEntrada;
                        numeroAutorizaciones++;
                    }
                }
                if (usuario.UsuarioAutorizaCancelarTres != null)
                {
                    if (usuario.UsuarioAutorizaCancelarTres.Id == idUsuarioSalida)
                    {
                        usuario.UsuarioAutorizaCancelarTres = new UsuarioDTO();
                        usuario.UsuarioAutorizaCancelarTres.Id = idUsuarioEntrada;
                        numeroAutorizaciones++;
                    }
                }
            }
        }

        /// <summary>
        /// Runs an HQL projection of id, Clave and profile name for one user. When no row comes
        /// back the method still returns a new Usuario with default Id 0 and no Perfil, so callers
        /// must test Id rather than null.
        /// </summary>
        public Usuario ObtenerDatosUsuarioSesion(int idUsuario)
        {
            Usuario usuario = new Usuario();
            object[] datos = (object[])_DAO.FindObjectByQuery(string.Concat("select u.Id,u.Clave, u.Perfil.Nombre from Usuario u where u.Id = ", idUsuario), new string[0], new object[0]);
            if (datos != null)
            {
                // Indices follow the select order: 0 Id, 1 Clave (unboxed as int), 2
                // Perfil.Nombre; Perfil is a new object that carries only the name.
                usuario.Id = (int)datos[0];
                usuario.Clave = (int)datos[1];
                usuario.Perfil = new Perfil() { Nombre = datos[2].ToString() };
            }
            return usuario;
        }

        /// <summary>
        /// Lists the sellers of one company: users with baja null and esvendedor = 1, ordered by
        /// nombre, read inside the session's current transaction. Each row becomes a
        /// ConsultaGenerica whose Clave is text. A null DataTable gives an empty list rather than
        /// null.
        /// </summary>
        public IList<ConsultaGenerica> ObtenerUsuariosVendedoresAll(int idEmpresa)
        {
            // The database service is looked up in the Spring registry on each call, and the
            // transaction is the one NHibernateHelper holds for the session's database name, so
            // this query shares the session's open transaction.
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IList<ConsultaGenerica> catalogo = new List<ConsultaGenerica>();           
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, string.Format("select id, clave, nombre from tblusuarios where baja is null and esvendedor = 1 and idempresa = {0}  order by nombre", idEmpresa));
            if (result != null)
	        {
                foreach (System.Data.DataRow item in result.Rows)
                {
                    // id is unboxed directly to Int32, so the column must be a 32-bit int; clave
                    // and nombre go through ToString and accept any type.
                    catalogo.Add(new ConsultaGenerica { Id = (Int32)item[0], Clave = item[1].ToString(), Nombre = item[2].ToString() });    
                }    
	        }
            return catalogo;
        }

        /// <summary>
        /// Same seller list narrowed to one branch, but the ids used in the filter may be swapped.
        /// The branch is loaded with ObtenerSucursalCatalogos; when it has both catalog codes,
        /// their ids replace idEmpresa and idSucursal. Example: idSucursal 4 whose catalog company
        /// is 1 and catalog branch is 2 queries idempresa 1 and idsucursal 2. If either code is
        /// null, the ids passed in are used unchanged.
        /// </summary>
        public IList<ConsultaGenerica> ObtenerUsuariosVendedores(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IList<ConsultaGenerica> catalogo = new List<ConsultaGenerica>();

            Sucursal sucursal = servicioSucursal.ObtenerSucursalCatalogos(idSucursal);
            // Both codes must be present; the pair is replaced together or not at all, so the
            // filter never mixes a catalog id with an original one.
            if (sucursal.CodigoCatalogoEmpresa != null && sucursal.CodigoCatalogoSucursal != null)
            {
                idEmpresa = sucursal.CodigoCatalogoEmpresa.Id;
                idSucursal = sucursal.CodigoCatalogoSucursal.Id;
            }

            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, string.Format("select id, clave, nombre from tblusuarios where baja is null and esvendedor = 1 and idempresa = {0} and idsucursal = {1} order by nombre", idEmpresa, idSucursal));
            if (result != null)
            {
                foreach (System.Data.DataRow item in result.Rows)
                {
                    catalogo.Add(new ConsultaGenerica { Id = (Int32)item[0], Clave = item[1].ToString(), Nombre = item[2].ToString() });
                }
            }
            return catalogo;
        }

        /// <summary>
        /// Delegates the whole query to ServiciosBaseDatos.ObtenerUsuarios on the session
        /// connection string; the rows are read by position as id, clave, nombre, so that result
        /// must keep this column order.
        /// </summary>
        public IList<ConsultaGenerica> ObtenerUsuarios()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ConsultaGenerica> catalogo = new List<ConsultaGenerica>();

            System.Data.DataTable result = servicioBaseDatos.ObtenerUsuarios(sm.cadenaConexion.ToString()); 
            if (result != null)
            {
                foreach (System.Data.DataRow item in result.Rows)
                {
                    catalogo.Add(new ConsultaGenerica { Id = (Int32)item[0], Clave = item[1].ToString(), Nombre = item[2].ToString() });
                }
            }
            return catalogo;
        }

        /// <summary>
        /// Users whose idEmpresaPertenece equals IdEmpresa, queried on the connection string
        /// instead of inside the current transaction. The table is used without a null test, so
        /// ObtenerDataTable is expected to return one, and clave must be an int column for the
        /// direct cast.
        /// </summary>
        public IList<UsuarioDTO> ObtenerUsuariosDTO(int IdEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<UsuarioDTO> catalogo = new List<UsuarioDTO>();
            string query = string.Concat(@"select 
                                  cajero.id, 
                                  cajero.clave, 
                                  cajero.nombre
                                  from tblUsuarios cajero 
                                  where cajero.idEmpresaPertenece  =", IdEmpresa);
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

            foreach (System.Data.DataRow item in result.Rows)
            {
                catalogo.Add(new UsuarioDTO { Id = (Int32)item[0], Clave = (Int32)item[1], Nombre = item[2].ToString() });
            }
            return catalogo;
        }

        /// <summary>
        /// Returns the companies reached through the user's branch assignments that lack at least
        /// one of certificado, clavePrivada, usuarioPac or usuarioPassPac. isnull(...,'') = ''
        /// treats NULL and empty text alike. distinct keeps one entry per company when the user has
        /// several branches in it, and rows come sorted by company clave. An empty list means every
        /// assigned company has all four values.
        /// </summary>
        public IList<EmpresaDTO> VerificarEmpresasCertificados(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            IList<EmpresaDTO> usuarios = new List<EmpresaDTO>();

            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, 
                "select distinct empresa.clave, empresa.nombre, empresa.Rfc " +             
                "from tblUsuarioSucursales suc " +
                "inner join tblSucursales sucursal on sucursal.id = suc.idSucursal " +
                "inner join tblEmpresas empresa on empresa.id = sucursal.idEmpresa " +
                "where suc.idUsuario = " + idUsuario +
                " and (isnull(empresa.certificado,'') = '' or isnull(empresa.clavePrivada,'') = '' or isnull(empresa.usuarioPac,'') = '' or isnull(empresa.usuarioPassPac,'') = '') " +
                "order by empresa.clave");
            foreach (System.Data.DataRow item in result.Rows)
            {
                usuarios.Add(new EmpresaDTO { Clave = (Int32)item[0], Nombre = item[1].ToString(), Rfc = item[2].ToString() });
            };

            return usuarios;
        }

        /// <summary>
        /// Reads the stored password first and throws if the new one is identical, so a required
        /// change cannot reuse the current value. The update writes the new password and also sets
        /// actualizarContrasena to 0. Comparison is exact string equality. Single quotes in pass
        /// are doubled so the SQL literal stays closed, and a null pass is written as empty text.
        /// </summary>
        public void ActualiazarContrasenaUsuario(int idUsuario,string pass)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            String passazactual = servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select contrasena from tblusuarios where id = " + idUsuario).ToString();

            if(passazactual == pass)
            {
                throw new Exception("Debe de indicar una contraseña diferente, no puede ser a la contraseña que se usa actualmente.");
            }
            servicioBaseDatos.ExecuteNonQuery(sm.cadenaConexion,
                    String.Concat("update tblUsuarios set actualizarContrasena=0, contrasena = '", (pass ?? "").Replace("'", "''"), "' where id  =", idUsuario)
                   , null);
        }

        /// <summary>
        /// Answers whether the user's profile has the menu enabled through
        /// tblPerfilesMenus.habilitado, reading with NOLOCK hints. A missing session database
        /// throws with a message asking to log in again, before any query. A missing user or
        /// profile-menu row, or any exception while getting the transaction or running the query,
        /// yields false.
        /// </summary>
        public bool TieneAccesoAmenu(int idUsuario, int idMenu)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            if (string.IsNullOrEmpty(sm.currentDataBase)) { throw new Exception("Se perdió la sesión, por favor salga del sistema e inicie sesión de nuevo."); }
            
            Object dt;
            try
            {
                System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                dt = servicioBaseDatos.ExecuteScalar(transaccion, "select perfilMenu.habilitado from tblUsuarios usuario " +
                                                       "WITH(NOLOCK) inner join tblPerfilesMenus perfilMenu  WITH(NOLOCK) on perfilMenu.idPerfil = usuario.idPerfil" +
                                                       " where perfilMenu.idMenu = "+ idMenu +" and usuario.id = "+ idUsuario+"");

                if(dt == null)
                {
                    return false;
                }

            }
            catch
            {            
                return false;
            }

            // Reached only with a non-null scalar; it is unboxed as bool, so habilitado must come
            // back as a bit column.
            return (bool)dt;
        }

        /// <summary>
        /// True when the first cash cut found for that cashier, company, branch and calendar day
        /// has estaCerrado set. isnull(...,0) turns no matching cut into false, so the scalar is
        /// never null before the bool unbox.
        /// </summary>
        public bool EsCorteCajaValido(int idCajero, int idEmpresa,int idSucursal, DateTime fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            
            // fecha is rendered as yyyyMMdd and compared with convert style 112 on the stored
            // date, so any cut on the same day matches regardless of its time.
            bool esvalidoCorteCaja = (bool)servicioBaseDatos.ExecuteScalar(transaccion, 
                @"select isnull((select top 1 estaCerrado from tblCortesCajaGeneral with(nolock) where idCajero = " + idCajero + " and convert(varchar, fecha,112) = '" + fecha.ToString("yyyyMMdd") + "' and idEmpresa = " + idEmpresa + " and idSucursal = "+ idSucursal + ") ,0)");

            return esvalidoCorteCaja;              
        }

        /// <summary>
        /// Returns the recorded concurrent-user counts for one company on one day, ordered by hora.
        /// Both columns are unboxed as Int32. The day is matched by comparing yyyyMMdd text, so the
        /// time part of fecha plays no role. A null table gives an empty list.
        /// </summary>
        public IList<ConcurrenciaUsuarios> ObtenerUsuariosConcurrentes(int idEmpresa, DateTime fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ConcurrenciaUsuarios> catalogo = new List<ConcurrenciaUsuarios>();
            string query = string.Concat(
                @"select numerousuariosconcurrentes, hora 
                  from tblUsuariosConcurrentes 
                  where idEmpresa = ", idEmpresa, " and convert(varchar, fecha, 112) = '", fecha.ToString("yyyyMMdd"), @"'
                  order by hora"
                  );
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);
            if (result != null)
            {
                foreach (System.Data.DataRow item in result.Rows)
                {
                    catalogo.Add(new ConcurrenciaUsuarios 
                    {
                        NumeroUsuarios = (Int32)item[0],
                        Hora = (Int32)item[1]
                    });
                }
            }
            return catalogo;
        }

        /// <summary>
        /// Checks through the base ExisteEntidadPorClave that Clave is unique for the user's
        /// company and branch. When that raises ClaveExistenteException the entity takes the
        /// exception's ClaveNueva and is saved: Clave 15 already in use with ClaveNueva "16" stores
        /// the user with Clave 16. Any other exception propagates; with no exception the entity is
        /// saved as given. Empresa and Sucursal must be set, since their Id is read while building
        /// the values array.
        /// </summary>
        public new Usuario Save(Usuario entity)
        {
            try
            {                
                string[] camposValidar = new string[] { "Clave", "Empresa.Id", "Sucursal.Id" };
                this.ExisteEntidadPorClave(camposValidar, new object[] { entity.Clave,entity.Empresa.Id,entity.Sucursal.Id });
            }
            catch(VelleLio.Base.Excepciones.ClaveExistenteException ex)
            {
                // int.Parse throws FormatException if ClaveNueva is not numeric text, and that
                // exception leaves the catch without saving.
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }            
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same key check as Save, plus audit stamping: Alta becomes today's date and CodigoPersona
        /// the session user. The two save paths differ. After a key collision, CodigoPersona is a
        /// UsuarioDTO holding only the session user id and TiposPersonasSAT is left as it came. On
        /// the normal path, CodigoPersona is filled with id, clave, name and short name through
        /// obtenerUsuarioClaveNombrePorId, and a TiposPersonasSAT with Id 0 is cleared before
        /// saving.
        /// </summary>
        public Usuario SaveSL(Usuario entity)
        {
            try
            {               
                string[] camposValidar = new string[] { "Clave", "Empresa.Id", "Sucursal.Id" };
                this.ExisteEntidadPorClave(camposValidar, new object[] { entity.Clave, entity.Empresa.Id, entity.Sucursal.Id });
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);

                // InformacionGenerica is created when absent, so callers may pass a user without
                // it on this path.
                if (entity.InformacionGenerica == null) { entity.InformacionGenerica = new InformacionGenerica(); }
                entity.InformacionGenerica.Alta = DateTime.Today;
                entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));                
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The user service is taken from the Spring registry by name and its
            // obtenerUsuarioClaveNombrePorId is called on that object rather than on this
            // instance.
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            if (entity.InformacionGenerica == null) { entity.InformacionGenerica = new InformacionGenerica(); }
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            // An Id of 0 is turned into null, so the saved user carries no person type rather than
            // one pointing at id 0.
            if (entity.TiposPersonasSAT != null)
            {
                if (entity.TiposPersonasSAT.Id == 0)
                {
                    entity.TiposPersonasSAT = null;
                }                
            }           

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Direct pass-through; the List from the DAO is handed back unchanged.
        /// </summary>
        public List<Usuario> obtenerUsuarioPorIdSucursal(int idSucursal)
        {
            var usuarios = _DAO.ObtenerUsuarioPorIdSucursal(idSucursal);

            return usuarios;
        }

        /// <summary>
        /// Resolves the up to three purchase authorizers of a user in one query. Left joins keep
        /// the user row even when a slot is unassigned, and such a slot comes back as DBNull. Each
        /// slot is added only when its id text is non-empty, in the order Uno, Dos, Tres, so a user
        /// with only Dos set yields a one-item list. A missing user gives no rows and an empty
        /// list.
        /// </summary>
        public IList<UsuarioDTO> ObtenerUsuariosAutorizanCompra(int idUSuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IList<UsuarioDTO> usuarios = new List<UsuarioDTO>();

            string query = string.Format(@" select u1.id,u1.clave,u1.nombre,u2.id,u2.clave,u2.nombre,u3.id,u3.clave,u3.nombre
 from tblUsuarios as u
 left join tblUsuarios as u1 on u1.id = u.idUsuarioAutorizaComprasUno
 left join tblUsuarios as u2 on u2.id = u.idUsuarioAutorizaComprasDos
 left join tblUsuarios as u3 on u3.id = u.idUsuarioAutorizaComprasTres
where u.id  = {0} ", idUSuario);

            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, query);

            if (result != null)
            {
                if (result.Rows != null)
                {
                    foreach (System.Data.DataRow item in result.Rows)
                    {
                        // DBNull.ToString() is empty text, which is why the empty test detects an
                        // unassigned slot; values are then parsed from their text form, so any
                        // numeric column type is accepted.
                        if (!string.IsNullOrEmpty(item[0].ToString()))
                        {
                            usuarios.Add(new UsuarioDTO { Id = int.Parse(item[0].ToString()), Clave = int.Parse(item[1].ToString()), Nombre = item[2].ToString() });
                        }
                        if (!string.IsNullOrEmpty(item[3].ToString()))
                        {
                            usuarios.Add(new UsuarioDTO { Id = int.Parse(item[3].ToString()), Clave = int.Parse(item[4].ToString()), Nombre = item[5].ToString() });
                        }
                        if (!string.IsNullOrEmpty(item[6].ToString()))
                        {
                            usuarios.Add(new UsuarioDTO { Id = int.Parse(item[6].ToString()), Clave = int.Parse(item[7].ToString()), Nombre = item[8].ToString() });
                        }
                    }
                }
            }

            return usuarios;
        }

        /// <summary>
        /// Users of the given company and branch (by idEmpresaPertenece and idSucursalPertenece)
        /// whose profile has EsGerente = 1, with a null flag counting as not a manager.
        /// ObtenerUsuariosAutorizan merges this list into the cancel authorizers.
        /// </summary>
        private IList<UsuarioDTO> ObtenerUsuariosGerenteSQL(int idEmrpesa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<UsuarioDTO> catalogo = new List<UsuarioDTO>();
            string query = String.Concat(
           @"select 
                                  cajero.id, 
                                  cajero.clave, 
                                  cajero.nombre
                                  from tblUsuarios cajero 
                                  inner join tblPerfiles per on per.id = cajero.idPerfil
                                  where cajero.idEmpresaPertenece  =", idEmrpesa,
                                 " and cajero.idSucursalPertenece = ",idSucursal, " and isnull(per.EsGerente,0) = 1" );
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, query); 

            foreach (System.Data.DataRow item in result.Rows)
            {
                catalogo.Add(new UsuarioDTO { Id = (Int32)item[0], Clave = (Int32)item[1], Nombre = item[2].ToString() });
            }
            return catalogo;
        }

        /// <summary>
        /// Looks a user up by clave alone, with no company filter. top 1 returns a single row even
        /// if several companies reuse the clave, and which one is not fixed by an order clause. The
        /// loop runs at most once; no match leaves usr1 null, which is returned.
        /// </summary>
        public UsuarioDTO ObtenerUsuariosPorClave(int  clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            UsuarioDTO usr1 = null;
            string query = String.Concat(
           @"select top 1
                                  cajero.id, 
                                  cajero.clave, 
                                  cajero.nombre
                                  from tblUsuarios cajero 
                                  where clave = ", clave);
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

            foreach (System.Data.DataRow item in result.Rows)
            {
                usr1 = new UsuarioDTO { Id = (Int32)item[0], Clave = (Int32)item[1], Nombre = item[2].ToString() };

            }
            return usr1;
        }

        /// <summary>
        /// Returns id, clave and name for one user id on the session connection. Rows[0] is read
        /// directly, so the id must exist; an empty table throws IndexOutOfRangeException.
        /// </summary>
        private UsuarioDTO ObtenerUsuarioSQL(int idusuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            UsuarioDTO usr1 = null;
            string query = String.Concat(
                @"select id, clave, nombre from tblUsuarios cajero where cajero.id = ",
                idusuario);
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

            System.Data.DataRow item = result.Rows[0];
               usr1 = new UsuarioDTO { Id = (Int32)item[0], Clave = (Int32)item[1], Nombre = item[2].ToString() };
            return usr1;
        }

        /// <summary>
        /// Builds the cancel-authorizer list. The three idUsuarioAutorizaCancelar columns are read
        /// with isnull mapping unassigned slots to 0, and each positive id is resolved through
        /// ObtenerUsuarioSQL, one query per id. When both idEmpresa and idSucursal are above 0
        /// (both default to 0), the managers of that branch are merged in with Union. Example:
        /// authorizers 5, 0 and 9 with no company or branch give two entries, user 5 then user 9.
        /// </summary>
        public IList<UsuarioDTO> ObtenerUsuariosAutorizan(int idUSuario, int idEmpresa = 0, int idSucursal = 0)
        {
            IList<UsuarioDTO> usuarios = new List<UsuarioDTO>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion,
                @"select 
                          isnull(idUsuarioAutorizaCancelarUno,0), isnull(idUsuarioAutorizaCancelarDos,0), isnull(idUsuarioAutorizaCancelarTres,0)
                          from tblUsuarios cajero
                          where cajero.id = " + idUSuario);
            // The user must exist; Rows[0] on an empty table throws before any authorizer is
            // resolved.
            System.Data.DataRow item = result.Rows[0];
            if((int)item[0]>0)
            usuarios.Add(ObtenerUsuarioSQL((int)item[0]));
            if ((int)item[1] > 0)
                usuarios.Add(ObtenerUsuarioSQL((int)item[1]));
            if ((int)item[2] > 0)
                usuarios.Add(ObtenerUsuarioSQL((int)item[2]));
            if (idEmpresa > 0 && idSucursal > 0)
            {
                IList<UsuarioDTO> usuariosGerente = ObtenerUsuariosGerenteSQL(idEmpresa, idSucursal);
                // Union drops duplicates only as far as UsuarioDTO's own equality decides; Cast
                // and ToList turn the sequence back into a list for the IList variable.
                usuarios = usuarios.Union(usuariosGerente).Cast<UsuarioDTO>().ToList();
            }

            return usuarios;
        }

        /// <summary>
        /// The delete authorizers come from the loaded Usuario entity rather than from SQL, so each
        /// DTO is whatever the entity holds in that slot. Null slots are skipped, and order is Uno,
        /// Dos, Tres.
        /// </summary>
        public IList<UsuarioDTO> ObtenerUsuariosAutorizanEliminar(int idUSuario)
        {
            IList<UsuarioDTO> usuarios = new List<UsuarioDTO>();
            Usuario usuario = FindById(idUSuario);
            if (usuario.UsuarioAutorizaEliminarUno != null)
                usuarios.Add(usuario.UsuarioAutorizaEliminarUno);
            if (usuario.UsuarioAutorizaEliminarDos != null)
                usuarios.Add(usuario.UsuarioAutorizaEliminarDos);
            if (usuario.UsuarioAutorizaEliminarTres != null)
                usuarios.Add(usuario.UsuarioAutorizaEliminarTres);
            return usuarios;
        }

        /// <summary>
        /// Same pattern for the credit authorizers: up to three entries taken from the loaded
        /// entity in slot order, nulls skipped.
        /// </summary>
        public IList<UsuarioDTO> ObtenerUsuariosAutorizanCredito(int idUsuario)
        {
            IList<UsuarioDTO> usuarios = new List<UsuarioDTO>();
            Usuario usuario = FindById(idUsuario);
            if (usuario.UsuarioAutorizaCreditoUno != null)
                usuarios.Add(usuario.UsuarioAutorizaCreditoUno);
            if (usuario.UsuarioAutorizaCreditoDos != null)
                usuarios.Add(usuario.UsuarioAutorizaCreditoDos);
            if (usuario.UsuarioAutorizaCreditoTres != null)
                usuarios.Add(usuario.UsuarioAutorizaCreditoTres);
            return usuarios;
        }

        /// <summary>
        /// The cost and price authorizer lists below take no user argument; both come straight from
        /// the DAO.
        /// </summary>
        public List<UsuarioDTO> ObtenerUsuariosAutorizanCostos()
        {
            return _DAO.ObtenerUsuariosAutorizanCostos();
        }

        public List<UsuarioDTO> ObtenerUsuariosAutorizanPrecios()
        {
            return _DAO.ObtenerUsuariosAutorizanPrecios();
        }

        /// <summary>
        /// Returns the DTO produced by _DAO.ObtenerUsuarioById for the id; the object created on
        /// the first line is replaced by that result.
        /// </summary>
        public UsuarioDTO FindDTOById(int idUsuario)
        {
            UsuarioDTO usuario = new UsuarioDTO();
            usuario = _DAO.ObtenerUsuarioById(idUsuario);

            return usuario;
        }

        /// <summary>
        /// Loads the full entity through the main DAO; the delete and credit authorizer lists,
        /// ValidarContrasenaUsuario and CambiarUsuarioContrasena all start from this call.
        /// </summary>
        public Usuario FindById(int idUsuario)
        {
            Usuario usuario = new Usuario();
            usuario = _DAO.FindById(idUsuario);
            return usuario;
        }

        /// <summary>
        /// HQL read of PuedeVerCarteraSucursales; a null result, from a missing user or a null
        /// column, is read as false, and anything else is unboxed as bool.
        /// </summary>
        public bool ObtenerUsuarioVerCarteraSucursales(int idUsuario)
        {
            string query = string.Format("select u.PuedeVerCarteraSucursales from Usuario u where u.Id={0}", idUsuario.ToString());

            object valorObtenido = (object)_DAO.FindObjectByQuery(query, new string[] { }, new object[] { });

            return valorObtenido != null && (bool)valorObtenido;
        }

        /// <summary>
        /// Projects id, clave, name and short name into a new UsuarioDTO. The first row is taken
        /// without a count check, so a missing id throws; SaveSL uses this method for the audit
        /// stamp on its normal save path.
        /// </summary>
        public UsuarioDTO obtenerUsuarioClaveNombrePorId(int idUsuario) 
        {
            UsuarioDTO usuario = new UsuarioDTO();

            string query = string.Format("select u.Id,u.Clave,u.Nombre,u.NombreCorto from Usuario u where u.Id={0}", idUsuario.ToString());
            IList valorObtenido = (IList)_DAO.FindObjectsByQuery(query, 1);
            object[] usr = (object[])valorObtenido[0];

            usuario.Id = (Int32)usr[0];
            usuario.Clave = (Int32)usr[1];
            usuario.Nombre = (string)usr[2];
            usuario.NombreCorto = (string)usr[3];

            return usuario;
        }

        /// <summary>
        /// True when some other user already has this login in ClaveAcceso. Excluding idUsuario
        /// lets a user being edited keep its own login, while a new user with id 0 is checked
        /// against every stored user. Quotes are doubled and a null login is searched as empty
        /// text.
        /// </summary>
        public bool ExisteUsuarioNombreLogin(int idUsuario, string NombreLogin)
        {
            UsuarioDTO usuario = new UsuarioDTO();

            string query = string.Format("select u.Id,u.Clave,u.Nombre from Usuario u where u.ClaveAcceso='{0}' and u.Id != {1}", (NombreLogin ?? "").Replace("'", "''"), idUsuario);

            IList valorObtenido = (IList)_DAO.FindObjectsByQuery(query, 1);

            if (valorObtenido.Count > 0)
            {
                return true;
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Delegates entirely to ServiciosBaseDatos with the session connection string.
        /// </summary>
        public bool VerificarMostrarAyudaDescargaMasiva(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            return servicioBaseDatos.VerificarMostrarAyudaDescargaMasiva(idUsuario, sm.cadenaConexion);
        }

        /// <summary>
        /// Loads login data by claveAcceso, producing one row per branch assigned to the user.
        /// User-level fields are rewritten from every row with the same values, Empresa is taken
        /// from the first row only, and each row adds a SucursalDTO whose Empresa is that branch's
        /// owning company. With no matching rows the method still returns a Usuario with Id 0 and
        /// null Sucursales, so callers must check Id, not null. Perfil carries only AccesoWeb.
        /// </summary>
        public Usuario ObtenerUsuarioCredenciales(string usuarioSA)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            Usuario usuario = null;

            string query = string.Format(@"select u.id, u.contrasena,emp.id,emp.clave,emp.nombre,suc.id,suc.clave,suc.nombre,suc.idEmpresa, u.idSucursalPertenece, isnull(p.accesoWeb,0), empPadre.clave, empPadre.nombre, u.EsAccesoCorporativo, u.Clave 
 from tblUsuarios u
 inner join tblEmpresas emp on emp.id = u.idEmpresa
 left join tblUsuarioSucursales us on us.idUsuario = u.id
 inner join tblSucursales suc on suc.id = us.idSucursal
 inner join tblPerfiles p on p.id = u.idPerfil
 inner join tblEmpresas empPadre on empPadre.id = suc.idEmpresa where u.claveAcceso = '{0}'", (usuarioSA ?? "").Replace("'", "''"));

            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

            if (result != null)
            {
                if (result.Rows != null)
                {
                    usuario = new Usuario();
                    foreach (System.Data.DataRow item in result.Rows)
                    {
                        // Column map: 0 id, 1 contrasena, 2 to 4 the user's company, 5 to 7 the
                        // branch, 8 the branch's company id, 9 idSucursalPertenece, 10 accesoWeb,
                        // 11 and 12 the branch company's clave and name, 13 EsAccesoCorporativo,
                        // 14 clave.
                        usuario.Id = (int)item[0];
                        usuario.Clave = (int)item[14];
                        // DBNull is tested before the bool unbox, so a null EsAccesoCorporativo
                        // reads as false; SucursalPertenece below follows the same rule and
                        // becomes null.
                        usuario.EsAccesoCorporativo = item[13] != DBNull.Value ? (bool)item[13] : false;
                        usuario.Contrasena = item[1].ToString();
                        if (usuario.Empresa == null)
                        {
                            usuario.Empresa = new EmpresaDTO { Id=(int)item[2],Clave= (int)item[3], Nombre = item[4].ToString() };
                        }

                        if (usuario.Sucursales == null)
                        {
                            usuario.Sucursales = new List<SucursalDTO>();
                        }
                        usuario.Sucursales.Add(new SucursalDTO { Id = (int)item[5], Clave = (int)item[6], Nombre = item[7].ToString(),Empresa=new EmpresaDTO { Id=(int)item[8],Clave=(int)item[11],Nombre=item[12].ToString()} });
                        usuario.SucursalPertenece = item[9] != DBNull.Value ? new SucursalDTO { Id = (int)item[9] } : null;

                        // isnull in the query guarantees a value for accesoWeb, so this unbox does
                        // not meet DBNull.
                        usuario.Perfil = new Perfil { AccesoWeb =(bool)item[10] };

                    }
                }
            }

            return usuario;
        }

        /// <summary>
        /// Same credential lookup by login, answered by the second DAO instead of the SQL above.
        /// </summary>
        public Usuario ObtenerUsuarioCredencialesSQL(string usuarioSA)
        {
            return _DAOSQL.ObtenerUsuarioCredenciales(usuarioSA);
        }

        /// <summary>
        /// Overload by id that delegates to the main DAO rather than building the query here.
        /// </summary>
        public Usuario ObtenerUsuarioCredenciales(int id)
        {
            return _DAO.ObtenerUsuarioCredenciales(id);
        }

        /// <summary>
        /// Loads TransferenciaMovimientos.sql from the application's base directory, substitutes
        /// the two placeholders and runs the script through ServiciosBaseDatos on the session
        /// connection. The mapping crosses the names: ID_USUARIO_TRANSFERIR receives
        /// idUsuarioOrigen and ID_USUARIO_ORIGEN receives idUsuario, so swapping the arguments
        /// reverses the transfer. The script file must exist at that path.
        /// </summary>
        public void TransferirMovimientos(int idUsuario, int idUsuarioOrigen)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string Q = servicioBaseDatos.LeerArchivo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransferenciaMovimientos.sql"));


            Q = Q.Replace("ID_USUARIO_TRANSFERIR", idUsuarioOrigen.ToString()).Replace("ID_USUARIO_ORIGEN", idUsuario.ToString());

            servicioBaseDatos.TransferirMovimientos(sm.cadenaConexion.ToString(), Q);
        }

        /// <summary>
        /// Returns the user's branch ids as comma-separated text: branches 3 and 7 give "3,7". A
        /// user id that does not exist gives zero rows and "". A user with no branches still gets
        /// one left-join row whose id is DBNull, which becomes "," and then "" after the trim.
        /// </summary>
        public string ObtenerIdSucursalesPermiso(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sucursales = "";

            string query = string.Format(@"select us.idSucursal 
 from tblUsuarios as u
 left join tblUsuarioSucursales as us on us.idUsuario = u.id
where u.id = {0}", idUsuario);

            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, query);
            if (result.Rows.Count > 0)
            {
                foreach (System.Data.DataRow item in result.Rows)
                {
                    sucursales=sucursales + item[0].ToString() + ",";
                }

                // Cuts the trailing comma the loop leaves after the last id.
                sucursales = sucursales.Substring(0, sucursales.Length - 1);
            }
            return sucursales;
        }

        /// <summary>
        /// Same idea with branch claves, but the inner join drops users without branches, so they
        /// give zero rows and "". A non-empty result is wrapped in commas: claves 10 and 20 give
        /// ",10,20,", so a search for ",10," cannot match 110.
        /// </summary>
        public string ObtenerClaveSucursalesPermiso(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sucursales = "";

            string query = string.Format(@"select suc.clave 
 from tblUsuarios as u
 left join tblUsuarioSucursales as us on us.idUsuario = u.id
 inner join tblSucursales suc on suc.id=  us.idSucursal
where u.id = {0}", idUsuario);

            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, query);
            if (result.Rows.Count > 0)
            {
                foreach (System.Data.DataRow item in result.Rows)
                {
                    sucursales = sucursales + item[0].ToString() + ",";
                }

                sucursales = sucursales.Substring(0, sucursales.Length - 1);
            }

            if (!string.IsNullOrEmpty(sucursales))
            {
                sucursales = ("," + sucursales +",").Trim();
            }
            return sucursales;
        }

        /// <summary>
        /// Works on the logged-in user taken from the session. The current password is checked
        /// first, and a mismatch throws before anything else runs. The new password is then
        /// assigned to the loaded entity, and a log entry titled Cambio de contraseña of movement
        /// type Cambio is written with the session company, branch and user; the final true is
        /// passed to GrabarBitacora as given.
        /// </summary>
        public void CambiarUsuarioContrasena(string contrasenaActual, string contrasenaNueva)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                        
            int idUsuario = int.Parse(sm.idUsuario.ToString());
            if (!ValidarContrasenaUsuario(idUsuario, contrasenaActual))
            {
                throw new Exception("La contraseña actual es incorreta, por favor verifique.");
            }

            Usuario usuario = FindById(idUsuario);
            usuario.Contrasena = contrasenaNueva;

            // Session values go through ToString and int.Parse, so each must hold numeric text or
            // the method throws before the log entry is built.
            int idEmpresa = int.Parse(sm.idEmpresa.ToString());
            int idSucursal = int.Parse(sm.idSucursal.ToString());
            int idUsr = int.Parse(sm.idUsuario.ToString());
            string nombreEmpresa = sm.nombreEmpresa.ToString();
            string nombreSucursal = sm.nombreSucursal.ToString();
            string nombreUsuario = sm.nombreUsuario.ToString();
            VelleLio.Infraestructure.Core.Bitacora b = new VelleLio.Infraestructure.Core.Bitacora(
                idEmpresa,
                nombreEmpresa,
                idSucursal,
                nombreSucursal,
                idUsr,
                nombreUsuario,
                "Cambio de contraseña",
                VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio,
                ("Cambio de contraseña por el Usuario " + nombreUsuario));

            servicioBitacora.GrabarBitacora(b, sm.cadenaConexion.ToString(),true);
        }

        /// <summary>
        /// Delegates the access-key check, scoped by company, branch and user id, to the DAO.
        /// </summary>
        public bool VerificaClaveAcceso(string claveAcceso, int empresa, int sucursal, int idUsuario)
        {
            return _DAO.VerificaClaveAcceso(claveAcceso, empresa, sucursal, idUsuario);
        }

        public IList<Usuario> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Goes straight to the DAO without touching InformacionGenerica, unlike UpdateSL.
        /// </summary>
        public new Usuario Update(Usuario objUsuario)
        {
            return _DAO.Update(objUsuario);
        }

        /// <summary>
        /// Stamps Cambio with today's date and CodigoPersona with the session user's DTO before
        /// updating. InformacionGenerica must already exist: unlike SaveSL this method does not
        /// create it, so a null value throws here.
        /// </summary>
        public Usuario UpdateSL(Usuario objUsuario)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            objUsuario.InformacionGenerica.Cambio = DateTime.Today;
            objUsuario.InformacionGenerica.CodigoPersona = servicioUsuario.FindDTOById(int.Parse(sm.idUsuario.ToString()));
            
            return _DAO.Update(objUsuario);
        }

        /// <summary>
        /// Removal is handed to the DAO's MakeTransient.
        /// </summary>
        public void Delete(Usuario entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Session start data for the user in the given company and branch, supplied by the DAO.
        /// </summary>
        public Usuario ObtenerDatosInicioSesion(int idUsuario, int idEmpresa, int idSucursal)
        {
            return _DAO.ObtenerDatosInicioSesion(idUsuario, idEmpresa, idSucursal);
        }

        /// <summary>
        /// HQL left join over the user's Sucursales; each row is an object[] of branch id, company
        /// id, RFC (coalesced to empty text) and branch name. Ids go through ToString and
        /// Int32.Parse, so any numeric type the query returns is accepted. A null list gives an
        /// empty result.
        /// </summary>
        public IList<SucursalDTO> ObtenerSucursalesPermisos(int idUsuario)
        {
            Usuario usuario = new Usuario();
            ArrayList usuariosSuc = (ArrayList)_DAO.FindObjectsByQuery(string.Concat(
                "select suc.Id,suc.Empresa.Id ,coalesce(suc.Empresa.Rfc,'') ,suc.Nombre from Usuario user left join user.Sucursales suc where user.Id = "
                , idUsuario), 1);
            IList<SucursalDTO> ListSuc = new List<SucursalDTO>();
            if (usuariosSuc != null)
            {
                for (int i = 0; i < usuariosSuc.Count; i++)
                {
                    ListSuc.Add(
                         new SucursalDTO
                         {
                             Id = Int32.Parse((((object[])usuariosSuc[i])[0]).ToString()),
                             Empresa = new EmpresaDTO { Id = Int32.Parse((((object[])usuariosSuc[i])[1]).ToString()), Rfc = (((object[])usuariosSuc[i])[2]).ToString() },
                             Nombre = (((object[])usuariosSuc[i])[3]).ToString()
                         }
                        );

                }
            }
            return ListSuc;
        }

        public IList<SucursalDTO> ObtenerSucursalesAsignadas(int idUsuario)
        {
            return _DAO.ObtenerSucursalesAsignadas(idUsuario);            
        }

        public bool PuedeVerCarteraSucursales(int idUsuario)
        {
            return _DAO.PuedeVerCarteraSucursales(idUsuario);
        }

        /// <summary>
        /// Assigned branches, the wallet flag and assigned companies here come from DAO methods,
        /// while ObtenerSucursalesPermisos above builds its list from HQL in this class.
        /// </summary>
        public IList<EmpresaDTO> ObtenerEmpresasAsignadas(int idUsuario)
        {
            return _DAO.ObtenerEmpresasAsignadas(idUsuario);
        }

        /// <summary>
        /// Id 0 is compared against a fixed literal instead of loading a user, so no lookup happens
        /// for an unset id. Otherwise the stored password is loaded through FindById and compared
        /// with exact, case-sensitive string equality.
        /// </summary>
        public bool ValidarContrasenaUsuario(int idUsuario, string contrasenaCapturada)
        {
            string contrasenaAlmacenada = idUsuario == 0 ? "NoValida" : FindById(idUsuario).Contrasena;
            return contrasenaCapturada == contrasenaAlmacenada ? true : false;
        }

        /// <summary>
        /// Walks the menus of the user's profile and returns the Mantenimiento flag of the first
        /// entry whose IdMenu equals idLink; the first match ends the search, and no match returns
        /// false.
        /// </summary>
        public bool VerificarUsuarioCredenciales(int idLink, int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPerfil servicioPerfil = (ServiciosPerfil)ctx.GetObject("ServiciosPerfil");
            Perfil datosPerfil = servicioPerfil.BuscarPerfilPorUsuario(idUsuario);
            bool tieneMantenimiento = false;
            foreach (PerfilMenu pmenu in datosPerfil.Menus)
            {
                if (pmenu.IdMenu == idLink)
                {
                    tieneMantenimiento = pmenu.Mantenimiento; break;
                }
            }
            return tieneMantenimiento;
        }

        /// <summary>
        /// Returns true as soon as a matching menu is Habilitado. A disabled match does not stop
        /// the loop, so a later enabled entry with the same IdMenu still grants access; no enabled
        /// match returns false.
        /// </summary>
        public bool VerificarUsuarioAccesoPantalla(int idLink, int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPerfil servicioPerfil = (ServiciosPerfil)ctx.GetObject("ServiciosPerfil");
            Perfil datosPerfil = servicioPerfil.BuscarPerfilPorUsuario(idUsuario);

            foreach (PerfilMenu pmenu in datosPerfil.Menus)
            {
                if (pmenu.IdMenu == idLink)
                {
                    if (pmenu.Habilitado)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fills only the ids of the three delete authorizers from an HQL projection; names and
        /// claves stay empty, and null slots stay null. The query must return a row, since the
        /// array is indexed directly.
        /// </summary>
        public Usuario ObtenerUsuariosEliminan(int idUsuario)
        {
            Usuario usuario = new Usuario();
            object[] datosUsuario = (object[])_DAO.FindObjectByQuery(string.Concat(
                "select UsuarioAutorizaEliminarUno.Id, UsuarioAutorizaEliminarDos.Id, UsuarioAutorizaEliminarTres.Id from Usuario where Id = "
                , idUsuario), new string[] { }, new object[] { });
            if (datosUsuario[0] != null)
            {
                usuario.UsuarioAutorizaEliminarUno = new UsuarioDTO { Id = (Int32)datosUsuario[0] };
            }
            if (datosUsuario[1] != null)
            {
                usuario.UsuarioAutorizaEliminarDos = new UsuarioDTO { Id = (Int32)datosUsuario[1] };
            }
            if (datosUsuario[2] != null)
            {
                usuario.UsuarioAutorizaEliminarTres = new UsuarioDTO { Id = (Int32)datosUsuario[2] };
            }

            return usuario;
        }

        /// <summary>
        /// Reads short name, name and clave for one user inside the current transaction, using a
        /// local SessionManager built here instead of the field. Rows[0] means the id must exist.
        /// </summary>
        public Usuario ObtenerUsuarioVendedorTrabajador(int id)
        {
            Usuario usuario = new Usuario();       
            VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, "select NombreCorto, Nombre, Clave from tblUsuarios with(nolock) where Id =" + id);
           
            usuario.NombreCorto = result.Rows[0][0].ToString();
            usuario.Nombre = result.Rows[0][1].ToString();
            usuario.Clave = (int)result.Rows[0][2];
            return usuario;
        }

        /// <summary>
        /// Delegates to ServiciosBaseDatos, passing the company and branch filters, the current
        /// transaction and the caller's connection text unchanged.
        /// </summary>
        public string ObtenerIdUsuarioConPermisoSucursales(string empresas,string sucursales,string conn)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string usuarios = "";
            usuarios = servicioBaseDatos.ObtenerIdUsuarioConPermisoSucursales(empresas, sucursales, transaccion,conn);

            return usuarios;
        }

        /// <summary>
        /// Delegates the CRM video state change for the user to the DAO.
        /// </summary>
        public void CambiarEstadoVideoCRM(int idUsuario)
        {
            _DAO.CambiarEstadoVideoCRM(idUsuario);
        }

        /// <summary>
        /// Produces the user's special options as one pipe-delimited string read by position. Every
        /// value is followed by a pipe, including the last. Most of the 131 slots come from one HQL
        /// row of user, profile and company fields in select order; five are computed and
        /// interleaved: the company's FechaMinimaProceso, whether shared series exist, the
        /// accounting and CXP minimum dates, and whether any backup configuration exists. Inserting
        /// a slot anywhere but the end shifts every later position for the reader. A user with no
        /// row gives an empty string.
        /// </summary>
        public string ObtenerOpcionesEspecialesUsuario(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento servicioSerieFolio = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            // Queried before the user row so its value is ready for slot 22, right after the
            // comprobante types.
            bool ExisteCompartidas = servicioSerieFolio.ExistenSeriesCompartidas();


            // Select order fixes the indices used below: 0 is OtrasOpciones, 19 TiposComprobantes,
            // 74 u.Clave, 88 the user type id, 99 ClienteDescuento.Id, 125
            // ImporteAutorizadoParaGasto. Columns from index 101 on are wrapped in coalesce, so
            // they come back with a value whenever the row exists.
            ArrayList usuariosPerfil = (ArrayList)_DAO.FindObjectsByQuery(string.Concat(
               @"select 
                                    u.Perfil.OtrasOpciones, u.Perfil.BloquearFolio, u.Perfil.ModificaUltimoFolioEmitido ,
                                    u.Perfil.ConsolidarInformacion, u.Perfil.BloquearTotales, u.Perfil.NoActualizarOpcionesCredito, u.Perfil.PermiteImprimirComprobantesCXC, u.Perfil.AplicarAjustesInventarioFisico, u.Perfil.NoUsarCosto,
                                    u.EsVendedor, u.Perfil.TiposConceptosInventarios, u.Perfil.NoPermiteCambiarEstadoCorteCaja,u.Perfil.LimiteEnMilesCompra,u.Perfil.NoAfectaListaPrecio,u.Perfil.ActivarPrecioFijoArticulo,u.Perfil.ActivarPoliticaDescuento,u.Perfil.ImprimirComprobantes, u.Perfil.SolicitarSucursalAfectaInventarioEnFacturas,
                                    u.Perfil.VerPedidosFacturasPorVencerVigencia, u.Perfil.TiposComprobantes,u.Perfil.AccesoCRM, u.VioVideoCRM, u.Perfil.CicloVentaCRM,u.Perfil.EmbudoVentaCRM, u.Perfil.MonitorVentasCRM, u.Perfil.TableroCRM,
                                    u.Perfil.EliminarProduccionesAplicadas,u.Perfil.EliminarProduccionesNoAplicadas,u.Perfil.AplicarProducciones, u.Perfil.VerSoloPedidosListosParaFacturar, u.Perfil.VerSoloPedidosParaAutorizar, u.Perfil.CambiarVendedorTrabajador,
                                    u.Perfil.NoAlertarArtProvAsignado, u.Perfil.SeriesVenta, u.Perfil.BloquearPreciosVentas,
                                    u.Perfil.MostrarComprobantesPendientes,u.Perfil.ComprobantesPendPorUsuarioSesion,u.Perfil.ComprobantesPendPorSucursalSesion,
                                    u.Perfil.BloquearDescuentosVentas, u.Perfil.TiposComprobanteParaCompPend,u.Perfil.NoMostrarCostoEnCapturasInventarioFisico,u.Perfil.EditarMensajeGenCompPend ,u.Perfil.BloquearComprobantesProduccion ,
u.Perfil.MostrarTableroAlertaVehiculo ,u.Perfil.NoModificarCapturasInventarioFisicoFechasAnteriores ,u.Perfil.CategoriasPermiso ,u.Perfil.LineaMayorPermiso ,u.Perfil.NoPuedeDesaplicarProduccion ,u.Perfil.PuedeAgregarPredefinidosReporte 
,u.Perfil.TienePermisoAInterfazVentas,u.Perfil.CapturaPolizasExtraLibros ,u.Perfil.EditarReferenciadeProduccionesAplicadas  ,u.Perfil.MostrarCorteCajaResumido ,u.Perfil.NoUsarCostoCompra,u.Perfil.ImprimirComprobantes,
u.Perfil.MostrarTableroOrdenesTrabajo,u.Perfil.SoloModificarEntregarPorNuestraCuenta,u.Perfil.MostrarPromesasPagosCliente,u.Perfil.MostrarPromesasPagosPorUsuario,u.Perfil.CuentasVentas,u.Perfil.IndicadoresCRM,u.Perfil.TableroInformacionEmpresarial ,u.DesbloqueaCorteEfectivo ,u.Perfil.PuedeDesbloquearCortes ,u.Perfil.NoPuedeReemplazarPolizasExistentes 
,u.Perfil.RecibeFacturasCreditoCorteCaja ,u.Perfil.MostrarUtilArtEnCotizacion ,u.Perfil.NoTerminarOrdenesDeTrabajo ,u.Perfil.TieneAccesoAListas ,u.Perfil.AplicarAjustesInventarioFisicoSelectivo
,u.Perfil.ClaveBaseParaArticulos,u.Perfil.PuedePagarCXPSinFacturas,u.Perfil.CuentasInventarioParaTrapasosenTransito,u.Perfil.MostrarMonitorDocumentosVentas,u.Clave
,u.Perfil.NoVerCorteSucursales,u.MostrarMejorasSistema ,u.CancelaEnSistema ,u.Perfil.PuedeAsignarImportePagadoREP ,u.Perfil.CancelaPUEnoPagadosDia17 ,u.Perfil.PoderModificarTCenAntiguedadSaldos
,u.Empresa.NoPermitirTimbrarCFDI,u.Perfil.NoPuedeModifcarVendedor ,u.ContaUsarEmpresaSucursalSesion ,u.Perfil.NoActualizarOpcionesCreditoCXP,u.Perfil.PuedeModificarDireccionFactura,u.Perfil.NoGuardarPorRenglon,
u.Perfil.NoGuardarPolizasDescuadradas,u.TipoUsuario.Id,u.Perfil.PuedeModificarNumeroNomina,u.Perfil.BloquearPolizaApertura,u.Perfil.TiposCCostoParaOrigDestPermitidos,u.NoModificarPolizaEjercicio,u.Perfil.NoActualizarListasPrecios,
u.Perfil.CuentasInventarioParaMovimientosInvManuales,u.Perfil.MostrarMonitorDocumentosdeOperacionenProceso,u.Perfil.PermitirAgregarDescuentoCliente,u.Descuento,u.DescuentoCliente,u.ClienteDescuento.Id,
u.Perfil.PoderModificarTCenAntiguedadSaldosCXC 
,coalesce(u.NoPuedeEditarEncabezadoPoliza,0) 
,coalesce(u.MostrarOpcionPreAplicacionPagos,0) 
,coalesce(u.ComprobantesPuedeCancelar,'') 
,coalesce(u.Perfil.AccesoTableroDireccion, 0) 
,coalesce(u.Perfil.AccesoTableroDireccionTesoreria, 0) 
,coalesce(u.Perfil.AccesoTableroDireccionVentas, 0) 
,coalesce(u.HabilitarFechaEmisionCompra, 0) 
,coalesce(u.Perfil.PuedeEliminarPagosCxc, 0) 
,coalesce(u.Perfil.ModificaEstadoSolNotaCredito, 0)
,coalesce(u.Perfil.NoMostrarCostosEnReportedeExistencias, 0)
,coalesce(u.NoValidarPrecios, 0)
,coalesce(u.Perfil.BloquearVendedorComisiones, 0)
,coalesce(u.ActualizarContrasena,0)
,coalesce(u.PuedeModificarPagos,0)
,coalesce(u.Perfil.NoPuedeVerTodoCapturaPagos,0)
,coalesce(u.Perfil.LiberarPedidosCotizaciones,0)
,coalesce(u.Perfil.VerClientesDisponibles,0)
,coalesce(u.Perfil.CalcularComisionPorTonelada,0)
,coalesce(u.Perfil.CalcularComisionPorToneladaGerente,0)
,coalesce(u.Perfil.PuedeEliminarSaldoAnticipo,0)
,coalesce(u.Perfil.PermisoAltaBancos,0)
,coalesce(u.Perfil.LimiteGastosAutorizacion,0)
,coalesce(u.PuedeAutorizarTransferencia,0)
,coalesce(u.NoCambiarVendedor,0)
,coalesce(u.ImporteAutorizadoParaGasto,0)
from Usuario u where u.Id = ", idUsuario), 1);
            Usuario usuario = new Usuario();

            System.Text.StringBuilder opciones = new System.Text.StringBuilder();

            // Any failure while counting backup configurations is swallowed and leaves 0, which is
            // later written as false in slot 87.
            int numeroBackupsConfigurados = 0;
            try { numeroBackupsConfigurados = (int)servicioBaseDatos.ExecuteScalar(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select count(id) from tblConfiguracionSistemaDeRespaldo"); }
            catch { }

            
            // With no user row nothing is appended, so the result is empty text rather than 131
            // defaults.
            if (usuariosPerfil.Count > 0)
            {
                // Indices 0 to 11 and 13 are lower-cased, so a stored true appears as true. Most
                // later slots use ToString as is, so a stored bool arrives as True or False while
                // a null default is lower-case false; readers must compare without case.
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[0] == null ? "false" : ((object[])usuariosPerfil[0])[0].ToString().ToLower()));//1
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[1] == null ? "false" : ((object[])usuariosPerfil[0])[1].ToString().ToLower()));//2
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[2] == null ? "false" : ((object[])usuariosPerfil[0])[2].ToString().ToLower()));//3
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[3] == null ? "false" : ((object[])usuariosPerfil[0])[3].ToString().ToLower()));//4
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[4] == null ? "false" : ((object[])usuariosPerfil[0])[4].ToString().ToLower()));//5
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[5] == null ? "false" : ((object[])usuariosPerfil[0])[5].ToString().ToLower()));//6
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[6] == null ? "false" : ((object[])usuariosPerfil[0])[6].ToString().ToLower()));//7
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[7] == null ? "false" : ((object[])usuariosPerfil[0])[7].ToString().ToLower()));//8
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[8] == null ? "false" : ((object[])usuariosPerfil[0])[8].ToString().ToLower()));//9
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[9] == null ? "false" : ((object[])usuariosPerfil[0])[9].ToString().ToLower()));//10
                // TiposConceptosInventarios is text, so its null default is empty rather than
                // false.
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[10] == null ? "" : ((object[])usuariosPerfil[0])[10].ToString().ToLower()));//11
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[11] == null ? "false" : ((object[])usuariosPerfil[0])[11].ToString().ToLower()));//12
                // LimiteEnMilesCompra is numeric, so its null default is 0 and it keeps its own
                // formatting.
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[12] == null ? "0" : ((object[])usuariosPerfil[0])[12].ToString()));//13
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[13] == null ? "false" : ((object[])usuariosPerfil[0])[13].ToString().ToLower()));//14
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[14] == null ? "false" : ((object[])usuariosPerfil[0])[14].ToString()));//15
                opciones.Append(String.Format("{0}|", ((object[])usuariosPerfil[0])[15] == null ? "false" : ((object[])usuariosPerfil[0])[15].ToString()));//16
                // The company minimum process date comes from the session company, not the user,
                // and is reformatted as yyyy-MM-dd; an empty list or a null value leaves slot 17
                // empty.
                ArrayList fechaMinimaProceso = (ArrayList)_DAO.FindObjectsByQuery("select  e.FechaMinimaProceso from Empresa e where e.Id = " + sm.idEmpresa.ToString(), 1);
                string FMPContabilidad = string.Empty;
                if (fechaMinimaProceso.Count > 0)
                {
                    if (fechaMinimaProceso[0] != null)
                    {
                        FMPContabilidad = Convert.ToDateTime(fechaMinimaProceso[0].ToString()).ToString("yyyy-MM-dd");
                    }
                }
                string FMPProcesoContabilidad = string.Empty;
                // Accounting and CXP minimum dates come from ServiciosEmpresa for the session
                // company and become yyyy-MM-dd text, or empty when null. They are prepared here
                // but written further down, at slots 57 and 66.
                DateTime? fContabilidad = servicioEmpresa.ObtenerFechaMinimaProcesoContabilidad(Convert.ToInt32(sm.idEmpresa));
                if (fContabilidad != null)
                {
                    FMPProcesoContabilidad = fContabilidad.Value.ToString("yyyy-MM-dd");
                }
                DateTime? fCXP = servicioEmpresa.ObtenerFechaMinimaProcesoCXP(Convert.ToInt32(sm.idEmpresa));
                string FMPCXP = fCXP != null ? fCXP.Value.ToString("yyyy-MM-dd") : "";
                opciones.Append(FMPContabilidad + "|");// fecha mínima de proceso de la empresa
                opciones.Append((((object[])usuariosPerfil[0])[16] == null ? "false" : ((object[])usuariosPerfil[0])[16].ToString()) + "|");// imprimir comprobantes
                opciones.Append((((object[])usuariosPerfil[0])[17] == null ? "false" : ((object[])usuariosPerfil[0])[17].ToString()) + "|");// solicitar sucursal que afecta inventario en facturas
                opciones.Append((((object[])usuariosPerfil[0])[18] == null ? "false" : ((object[])usuariosPerfil[0])[18].ToString()) + "|");// ver pedidos y facturas por vencer vigencia
                // A blank TiposComprobantes on the profile is replaced by the result of
                // ObtenerTiposComprobantesConSeries, so a blank profile value yields the full list
                // of comprobante types that have series.
                string TiposComprobantes = ((object[])usuariosPerfil[0])[19] == null ? "" : ((object[])usuariosPerfil[0])[19].ToString();
                if (string.IsNullOrEmpty(TiposComprobantes))
                {
                    string tiposComprobantesConSeriesQuery = servicioSerieFolio.ObtenerTiposComprobantesConSeries();
                    TiposComprobantes = tiposComprobantesConSeriesQuery;
                }
                opciones.Append(TiposComprobantes + "|");// todos los tipos de comprobantes con series si el campo TiposComprobantes está en blanco
                // Lower-cased bool from the call made at the start of the method.
                opciones.Append(ExisteCompartidas.ToString().ToLower() + "|");// existen series compartidas true, false
                opciones.Append((((object[])usuariosPerfil[0])[20] == null ? "false" : ((object[])usuariosPerfil[0])[20].ToString()) + "|");// acceso crm
                opciones.Append((((object[])usuariosPerfil[0])[21] == null ? "false" : ((object[])usuariosPerfil[0])[21].ToString()) + "|");// vio video
                opciones.Append((((object[])usuariosPerfil[0])[22] == null ? "false" : ((object[])usuariosPerfil[0])[22].ToString()) + "|");// ciclo venta
                opciones.Append((((object[])usuariosPerfil[0])[23] == null ? "false" : ((object[])usuariosPerfil[0])[23].ToString()) + "|");// embudo venta
                opciones.Append((((object[])usuariosPerfil[0])[24] == null ? "false" : ((object[])usuariosPerfil[0])[24].ToString()) + "|");// monitor ventas
                opciones.Append((((object[])usuariosPerfil[0])[25] == null ? "false" : ((object[])usuariosPerfil[0])[25].ToString()) + "|");// tablero crm
                opciones.Append((((object[])usuariosPerfil[0])[26] == null ? "false" : ((object[])usuariosPerfil[0])[26].ToString()) + "|");// eliminar producciones aplicadas
                opciones.Append((((object[])usuariosPerfil[0])[27] == null ? "false" : ((object[])usuariosPerfil[0])[27].ToString()) + "|");// eliminar producciones no aplicadas
                opciones.Append((((object[])usuariosPerfil[0])[28] == null ? "false" : ((object[])usuariosPerfil[0])[28].ToString()) + "|");// aplicar producciones
                opciones.Append((((object[])usuariosPerfil[0])[29] == null ? "false" : ((object[])usuariosPerfil[0])[29].ToString()) + "|");// pedidos listos para facturar
                opciones.Append((((object[])usuariosPerfil[0])[30] == null ? "false" : ((object[])usuariosPerfil[0])[30].ToString()) + "|");// pedidos para autorizar
                opciones.Append((((object[])usuariosPerfil[0])[31] == null ? "false" : ((object[])usuariosPerfil[0])[31].ToString()) + "|");// cambiar vendedor trabajador
                opciones.Append((((object[])usuariosPerfil[0])[32] == null ? "false" : ((object[])usuariosPerfil[0])[32].ToString()) + "|");// no alertar articulo proveedor asignado
                opciones.Append((((object[])usuariosPerfil[0])[33] == null ? "" : ((object[])usuariosPerfil[0])[33].ToString()) + "|");// series de venta
                opciones.Append((((object[])usuariosPerfil[0])[34] == null ? "false" : ((object[])usuariosPerfil[0])[34].ToString()) + "|");// bloquear precios ventas
                opciones.Append((((object[])usuariosPerfil[0])[35] == null ? "false" : ((object[])usuariosPerfil[0])[35].ToString()) + "|");// mostrar comprobantes pendientes
                opciones.Append((((object[])usuariosPerfil[0])[36] == null ? "false" : ((object[])usuariosPerfil[0])[36].ToString()) + "|");// comprobantes pendientes por usuario sesión
                opciones.Append((((object[])usuariosPerfil[0])[37] == null ? "false" : ((object[])usuariosPerfil[0])[37].ToString()) + "|");// comprobantes pendientes por sucursal sesión
                opciones.Append((((object[])usuariosPerfil[0])[38] == null ? "false" : ((object[])usuariosPerfil[0])[38].ToString()) + "|");// bloquear descuentos ventas
                opciones.Append((((object[])usuariosPerfil[0])[39] == null ? "" : ((object[])usuariosPerfil[0])[39].ToString()) + "|");// tipos de comprobante para comprobantes pendientes
                opciones.Append((((object[])usuariosPerfil[0])[40] == null ? "false" : ((object[])usuariosPerfil[0])[40].ToString()) + "|");// no mostrar campo costo en capturas de inventario
                opciones.Append((((object[])usuariosPerfil[0])[41] == null ? "false" : ((object[])usuariosPerfil[0])[41].ToString()) + "|");// editar mensaje en comprobantes pendientes
                opciones.Append((((object[])usuariosPerfil[0])[42] == null ? "false" : ((object[])usuariosPerfil[0])[42].ToString()) + "|");// bloquear comprobantes  producciones
                opciones.Append((((object[])usuariosPerfil[0])[43] == null ? "false" : ((object[])usuariosPerfil[0])[43].ToString()) + "|");// mostrar tablero de alertas para vehiculo
                opciones.Append((((object[])usuariosPerfil[0])[44] == null ? "false" : ((object[])usuariosPerfil[0])[44].ToString()) + "|");// no modificar capturas invfisico fechas anteriores
                opciones.Append((((object[])usuariosPerfil[0])[45] == null ? "" : ((object[])usuariosPerfil[0])[45].ToString()) + "|");// categorias permiso
                opciones.Append((((object[])usuariosPerfil[0])[46] == null ? "" : ((object[])usuariosPerfil[0])[46].ToString()) + "|");// linea mayor permiso
                opciones.Append((((object[])usuariosPerfil[0])[47] == null ? "false" : ((object[])usuariosPerfil[0])[47].ToString()) + "|");// no puede desaplicar produccion
                opciones.Append((((object[])usuariosPerfil[0])[48] == null ? "false" : ((object[])usuariosPerfil[0])[48].ToString()) + "|");// puede agregar predefinidos en reportes
                opciones.Append((((object[])usuariosPerfil[0])[49] == null ? "false" : ((object[])usuariosPerfil[0])[49].ToString()) + "|");// tiene acceso a la interfaz de ventas
                opciones.Append((((object[])usuariosPerfil[0])[50] == null ? "false" : ((object[])usuariosPerfil[0])[50].ToString()) + "|");// usuario captura polizas extra libros
                opciones.Append((((object[])usuariosPerfil[0])[51] == null ? "false" : ((object[])usuariosPerfil[0])[51].ToString()) + "|");// puede editar referencia de producciones aplicadas
                opciones.Append((((object[])usuariosPerfil[0])[52] == null ? "false" : ((object[])usuariosPerfil[0])[52].ToString()) + "|");// mostrar corte de caja resumido
                opciones.Append((((object[])usuariosPerfil[0])[53] == null ? "false" : ((object[])usuariosPerfil[0])[53].ToString()) + "|");// no usar costo compra
                // Slot 57 carries the accounting minimum date computed earlier, between the
                // no-cost-purchase flag and the print permission.
                opciones.Append(FMPProcesoContabilidad + "|");// fecha mínima de proceso de contabilidad
                opciones.Append((((object[])usuariosPerfil[0])[54] == null ? "false" : ((object[])usuariosPerfil[0])[54].ToString()) + "|");// permite imprimir comprobantes
                opciones.Append((((object[])usuariosPerfil[0])[55] == null ? "false" : ((object[])usuariosPerfil[0])[55].ToString()) + "|");// mostrar Tablero de Ordenes de trabajo
                opciones.Append((((object[])usuariosPerfil[0])[56] == null ? "false" : ((object[])usuariosPerfil[0])[56].ToString()) + "|");// solo modificar entregado por nuestra cuenta
                opciones.Append((((object[])usuariosPerfil[0])[57] == null ? "false" : ((object[])usuariosPerfil[0])[57].ToString()) + "|");// mostrar promesas de pago de cliente
                opciones.Append((((object[])usuariosPerfil[0])[58] == null ? "false" : ((object[])usuariosPerfil[0])[58].ToString()) + "|");// mostrar promesas de pago de usuario
                opciones.Append((((object[])usuariosPerfil[0])[59] == null ? "" : ((object[])usuariosPerfil[0])[59].ToString()) + "|");// cuentas en ventas
                opciones.Append((((object[])usuariosPerfil[0])[60] == null ? "false" : ((object[])usuariosPerfil[0])[60].ToString()) + "|");// Indicadores CRM
                opciones.Append((((object[])usuariosPerfil[0])[61] == null ? "false" : ((object[])usuariosPerfil[0])[61].ToString()) + "|");// tablero información empresarial
                // Slot 66 carries the CXP minimum date computed earlier.
                opciones.Append(FMPCXP + "|");// fecha mínima de proceso de CXP
                opciones.Append((((object[])usuariosPerfil[0])[62] == null ? "false" : ((object[])usuariosPerfil[0])[62].ToString()) + "|");// desbloquea corte de caja de efectivo.
                opciones.Append((((object[])usuariosPerfil[0])[63] == null ? "false" : ((object[])usuariosPerfil[0])[63].ToString()) + "|");// puede desbloquear cortes de caja
                opciones.Append((((object[])usuariosPerfil[0])[64] == null ? "false" : ((object[])usuariosPerfil[0])[64].ToString()) + "|");// no puede reemplazar pólizas.
                opciones.Append((((object[])usuariosPerfil[0])[65] == null ? "false" : ((object[])usuariosPerfil[0])[65].ToString()) + "|");// recibe facturas a crédito en corte de caja
                opciones.Append((((object[])usuariosPerfil[0])[66] == null ? "false" : ((object[])usuariosPerfil[0])[66].ToString()) + "|");// mostrar utilidad de artículos en cotización(CRM).
                opciones.Append((((object[])usuariosPerfil[0])[67] == null ? "false" : ((object[])usuariosPerfil[0])[67].ToString()) + "|");// no terminar O.T's.
                opciones.Append((((object[])usuariosPerfil[0])[68] == null ? "" : ((object[])usuariosPerfil[0])[68].ToString()) + "|");// tiene acceso a listas
                opciones.Append((((object[])usuariosPerfil[0])[69] == null ? "false" : ((object[])usuariosPerfil[0])[69].ToString()) + "|");// puede realizar ajustes de inventario selectivos.
                opciones.Append((((object[])usuariosPerfil[0])[70] == null ? "" : ((object[])usuariosPerfil[0])[70].ToString()) + "|");// Clave Base
                opciones.Append((((object[])usuariosPerfil[0])[71] == null ? "false" : ((object[])usuariosPerfil[0])[71].ToString()) + "|");// Puede pagar cxp sin facturas
                opciones.Append((((object[])usuariosPerfil[0])[72] == null ? "" : ((object[])usuariosPerfil[0])[72].ToString()) + "|");// cuentas de inventario para traspasos en tránsito
                opciones.Append((((object[])usuariosPerfil[0])[73] == null ? "false" : ((object[])usuariosPerfil[0])[73].ToString()) + "|");// Mostrar tablero de monitor de documentos ventas
                // u.Clave is numeric, so a null falls back to 0 instead of false.
                opciones.Append((((object[])usuariosPerfil[0])[74] == null ? "0" : ((object[])usuariosPerfil[0])[74].ToString()) + "|");// Clave del Usuario
                opciones.Append((((object[])usuariosPerfil[0])[75] == null ? "false" : ((object[])usuariosPerfil[0])[75].ToString()) + "|");// no ver corte de caja de sucursales
                // MostrarMejorasSistema is the one slot whose null default is true.
                opciones.Append((((object[])usuariosPerfil[0])[76] == null ? "true" : ((object[])usuariosPerfil[0])[76].ToString()) + "|");// Muestra el menú de mejoras del sistema
                opciones.Append((((object[])usuariosPerfil[0])[77] == null ? "false" : ((object[])usuariosPerfil[0])[77].ToString()) + "|");// Puede cancelar el usuario en el sistema
                opciones.Append((((object[])usuariosPerfil[0])[78] == null ? "false" : ((object[])usuariosPerfil[0])[78].ToString()) + "|");// asignación de importe pagado en la relación de recibo de pago
                opciones.Append((((object[])usuariosPerfil[0])[79] == null ? "false" : ((object[])usuariosPerfil[0])[79].ToString()) + "|");// cancelar PUE no pagados del día 17
                opciones.Append((((object[])usuariosPerfil[0])[80] == null ? "false" : ((object[])usuariosPerfil[0])[80].ToString()) + "|");// modificar tipo de cambio en antigüedad de saldos
                opciones.Append((((object[])usuariosPerfil[0])[81] == null ? "false" : ((object[])usuariosPerfil[0])[81].ToString()) + "|");// No Permitir Timbrar CFDI
                // Slot 87 reports whether any backup configuration row was counted, using the
                // value prepared before the user row was read.
                opciones.Append((numeroBackupsConfigurados > 0 ? "true" : "false") + "|");// existen respaldos configurados
                opciones.Append((((object[])usuariosPerfil[0])[82] == null ? "false" : ((object[])usuariosPerfil[0])[82].ToString()) + "|");// no puede modificar el vendedor
                opciones.Append((((object[])usuariosPerfil[0])[83] == null ? "false" : ((object[])usuariosPerfil[0])[83].ToString()) + "|");// contabilidad usa empresa y sucursal de sesión
                opciones.Append((((object[])usuariosPerfil[0])[84] == null ? "false" : ((object[])usuariosPerfil[0])[84].ToString()) + "|");// no actualizar opciones de creditos de cxp
                opciones.Append((((object[])usuariosPerfil[0])[85] == null ? "false" : ((object[])usuariosPerfil[0])[85].ToString()) + "|");// Puede Modificar Dirección de factura
                opciones.Append((((object[])usuariosPerfil[0])[86] == null ? "false" : ((object[])usuariosPerfil[0])[86].ToString()) + "|");// No guardar por renglon
                opciones.Append((((object[])usuariosPerfil[0])[87] == null ? "false" : ((object[])usuariosPerfil[0])[87].ToString()) + "|");// No permitir guardar pólizas descuadradas
                opciones.Append((((object[])usuariosPerfil[0])[88] == null ? "0" : ((object[])usuariosPerfil[0])[88].ToString()) + "|");// tipo de usuario
                opciones.Append((((object[])usuariosPerfil[0])[89] == null ? "false" : ((object[])usuariosPerfil[0])[89].ToString()) + "|");// Puede modificar el número de nómina
                opciones.Append((((object[])usuariosPerfil[0])[90] == null ? "false" : ((object[])usuariosPerfil[0])[90].ToString()) + "|");// bloquear póliza de apertura
                opciones.Append((((object[])usuariosPerfil[0])[91] == null ? "" : ((object[])usuariosPerfil[0])[91].ToString()) + "|");// tipos de centro de costo permitidos para origen y destino
                opciones.Append((((object[])usuariosPerfil[0])[92] == null ? "false" : ((object[])usuariosPerfil[0])[92].ToString()) + "|");// no modificar póliza de ejercicio
                opciones.Append((((object[])usuariosPerfil[0])[93] == null ? "false" : ((object[])usuariosPerfil[0])[93].ToString()) + "|");// No actualizar las listas de precios
                opciones.Append((((object[])usuariosPerfil[0])[94] == null ? "" : ((object[])usuariosPerfil[0])[94].ToString()) + "|");// Cuentas inventarios para movimientos manuales
                opciones.Append((((object[])usuariosPerfil[0])[95] == null ? "false" : ((object[])usuariosPerfil[0])[95].ToString()) + "|");// MostrarMonitorDocumentosdeOperacionenProceso
                opciones.Append((((object[])usuariosPerfil[0])[96] == null ? "false" : ((object[])usuariosPerfil[0])[96].ToString()) + "|");// Permite agregar descuento al cliente
                opciones.Append((((object[])usuariosPerfil[0])[97] == null ? "0" : ((object[])usuariosPerfil[0])[97].ToString()) + "|");// Descuento del usuario
                opciones.Append((((object[])usuariosPerfil[0])[98] == null ? "0" : ((object[])usuariosPerfil[0])[98].ToString()) + "|");// Descuento En Cliente
                opciones.Append((((object[])usuariosPerfil[0])[99] == null ? "0" : ((object[])usuariosPerfil[0])[99].ToString()) + "|");// cliente con descuento
                opciones.Append((((object[])usuariosPerfil[0])[100] == null ? "false" : ((object[])usuariosPerfil[0])[100].ToString()) + "|");// PoderModificarTCenAntiguedadSaldosCXC
                opciones.Append((((object[])usuariosPerfil[0])[101] == null ? "false" : ((object[])usuariosPerfil[0])[101].ToString()) + "|");// NoPuedeEditarEncabezadoPoliza
                opciones.Append((((object[])usuariosPerfil[0])[102] == null ? "false" : ((object[])usuariosPerfil[0])[102].ToString()) + "|");// MostrarOpcionPreAplicacionPagos
                opciones.Append((((object[])usuariosPerfil[0])[103] == null ? "" : ((object[])usuariosPerfil[0])[103].ToString()) + "|");// ComprobantesPuedeCancelar
                opciones.Append((((object[])usuariosPerfil[0])[104] == null ? "false" : ((object[])usuariosPerfil[0])[104].ToString()) + "|");// AccesoTableroDireccion
                opciones.Append((((object[])usuariosPerfil[0])[105] == null ? "false" : ((object[])usuariosPerfil[0])[105].ToString()) + "|");// AccesoTableroDireccionTesoreria
                opciones.Append((((object[])usuariosPerfil[0])[106] == null ? "false" : ((object[])usuariosPerfil[0])[106].ToString()) + "|");// AccesoTableroDireccionVentas
                opciones.Append((((object[])usuariosPerfil[0])[107] == null ? "false" : ((object[])usuariosPerfil[0])[107].ToString()) + "|");// HabilitarFechaEmisionCompra
                opciones.Append((((object[])usuariosPerfil[0])[108] == null ? "false" : ((object[])usuariosPerfil[0])[108].ToString()) + "|");// PuedeEliminarPagosCxc
                opciones.Append((((object[])usuariosPerfil[0])[109] == null ? "false" : ((object[])usuariosPerfil[0])[109].ToString()) + "|");// ModificaEstadoSolNotaCredito
                opciones.Append((((object[])usuariosPerfil[0])[110] == null ? "false" : ((object[])usuariosPerfil[0])[110].ToString()) + "|");// NoMostrarCostosEnReportedeExistencias
                opciones.Append((((object[])usuariosPerfil[0])[111] == null ? "false" : ((object[])usuariosPerfil[0])[111].ToString()) + "|");// NoValidarPrecios
                opciones.Append((((object[])usuariosPerfil[0])[112] == null ? "false" : ((object[])usuariosPerfil[0])[112].ToString()) + "|");// BloquearVendedorComisiones
                opciones.Append((((object[])usuariosPerfil[0])[113] == null ? "false" : ((object[])usuariosPerfil[0])[113].ToString()) + "|");// ActualizarContrasena
                opciones.Append((((object[])usuariosPerfil[0])[114] == null ? "false" : ((object[])usuariosPerfil[0])[114].ToString()) + "|");// PuedeModificarPagos
                opciones.Append((((object[])usuariosPerfil[0])[115] == null ? "false" : ((object[])usuariosPerfil[0])[115].ToString()) + "|");// NoPuedeVerTodoCapturaPagos
                opciones.Append((((object[])usuariosPerfil[0])[116] == null ? "false" : ((object[])usuariosPerfil[0])[116].ToString()) + "|");// LiberarPedidosCotizaciones
                opciones.Append((((object[])usuariosPerfil[0])[117] == null ? "false" : ((object[])usuariosPerfil[0])[117].ToString()) + "|");// VerClientesDisponibles en el modulo de CRM
                opciones.Append((((object[])usuariosPerfil[0])[118] == null ? "false" : ((object[])usuariosPerfil[0])[118].ToString()) + "|");// CalcularComisionPorTonelada
                opciones.Append((((object[])usuariosPerfil[0])[119] == null ? "false" : ((object[])usuariosPerfil[0])[119].ToString()) + "|");// CalcularComisionPorToneladaGerente
                opciones.Append((((object[])usuariosPerfil[0])[120] == null ? "false" : ((object[])usuariosPerfil[0])[120].ToString()) + "|");// PuedeEliminarSaldoAnticipo
                opciones.Append((((object[])usuariosPerfil[0])[121] == null ? "false" : ((object[])usuariosPerfil[0])[121].ToString()) + "|");// PermisoAltaBancos
                // Numeric limit; its default is written as 0.00 rather than 0.
                opciones.Append((((object[])usuariosPerfil[0])[122] == null ? "0.00" : ((object[])usuariosPerfil[0])[122].ToString()) + "|");// Limite De Gastos Autorizacion
                opciones.Append((((object[])usuariosPerfil[0])[123] == null ? "false" : ((object[])usuariosPerfil[0])[123].ToString()) + "|");// PuedeAutorizarTransferencia
                opciones.Append((((object[])usuariosPerfil[0])[124] == null ? "false" : ((object[])usuariosPerfil[0])[124].ToString()) + "|");// NoCambiarVendedor
                // Last of the 131 slots; it is also followed by a pipe, so splitting the result on
                // the pipe character gives 132 parts with an empty final part.
                opciones.Append((((object[])usuariosPerfil[0])[125] == null ? "0" : ((object[])usuariosPerfil[0])[125].ToString()) + "|");// ImporteAutorizadoParaGasto
            }
            return  opciones.ToString();
        }

        /// <summary>
        /// Returns the short name, or empty text when the HQL query yields null for a missing user
        /// or a null column.
        /// </summary>
        public string ObtenerNombreCortoUsuario(int id)
        {
            Object usuariosPerfil = "";
            usuariosPerfil = _DAO.FindObjectByQuery(string.Concat(
               @"select u.NombreCorto from Usuario u where u.Id = ", id), new string[] { }, new object[] { });
            return usuariosPerfil == null ? "" : usuariosPerfil.ToString();
        }

        /// <summary>
        /// Same lookup for the full name, with the same empty-text fallback.
        /// </summary>
        public string ObtenerNombreUsuario(int id)
        {
            Object usuariosPerfil = "";
            usuariosPerfil = _DAO.FindObjectByQuery(string.Concat(
               @"select u.Nombre from Usuario u where u.Id = ", id), new string[] { }, new object[] { });
            return usuariosPerfil == null ? "" : usuariosPerfil.ToString();
        }

        /// <summary>
        /// A null profile flag or a missing user comes back as null, which the nullable bool turns
        /// into false.
        /// </summary>
        public bool ObtenerPermisoImprimirComprobantes(int idUsuario)
        {
            bool? usuariosPerfil = (bool?)_DAO.FindObjectByQuery(string.Concat(
              "select u.Perfil.ImprimirComprobantes from Usuario u where u.Id = ", idUsuario), new string[] { }, new object[] { });
            return usuariosPerfil.HasValue && usuariosPerfil.Value;
        }

        /// <summary>
        /// Reads PuedeActualizarComprobantes from the user row inside the current transaction;
        /// isnull turns a null column into false before the bool unbox.
        /// </summary>
        public bool ObtenerPermisoModificarComprobantes(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            return (bool)servicioBaseDatos.ExecuteScalar(transaccion, "select isnull(PuedeActualizarComprobantes,0) from tblUsuarios with(nolock) where id = " + idUsuario );
        }

        /// <summary>
        /// The profile's tiposComprobantes text, empty when the column is null; top 1 limits the
        /// result to a single value for the user.
        /// </summary>
        public string ObtenerTiposComprobantesPorPerfilUsuario(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            return servicioBaseDatos.ExecuteScalar(transaccion, "select top 1 isnull(p.tiposComprobantes,'') from tblUsuarios u with(nolock) inner join tblPerfiles p with(nolock) on p.id = u.idPerfil where u.id = " + idUsuario).ToString();
        }

        /// <summary>
        /// Same query over the profile's tiposComprobantesCompra column.
        /// </summary>
        public string ObtenerTiposComprobantesCompraPorPerfilUsuario(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            return servicioBaseDatos.ExecuteScalar(transaccion, "select top 1 isnull(p.tiposComprobantesCompra,'') from tblUsuarios u with(nolock) inner join tblPerfiles p with(nolock) on p.id = u.idPerfil where u.id = " + idUsuario).ToString();
        }

        /// <summary>
        /// Both HA calls below go to the second DAO, not the main one.
        /// </summary>
        public void GuardarHAUsuario(int idUsuario)
        {
            _DAOSQL.GuardarHAUsuario(idUsuario);
        }

        public bool MostrarHAUsuario(int idUsuario)
        {
            return _DAOSQL.MostrarHAUsuario(idUsuario);
        }

        /// <summary>
        /// Reads the user's noTomarFechaCierreContable flag. ISNULL turns a null column into 0 and
        /// the row-count test turns a missing user into false. Convert.ToBoolean accepts a bit or
        /// an integer, so any non-zero value gives true.
        /// </summary>
        public bool ValidoFechaMinimaContabilidad(int idUsurio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            bool PuedeModificar = false;
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, "select ISNULL(noTomarFechaCierreContable,0) from tblUsuarios with(NOLOCK) where id = " + idUsurio);
            if (result.Rows.Count > 0)
            {
                PuedeModificar = Convert.ToBoolean(result.Rows[0][0]);
            }
            return PuedeModificar;
        }

        /// <summary>
        /// Finds a per-company minimum process date stored on the user's profile.
        /// fechasMinimoProceso holds Base64 text; once decoded it is a list of entries separated by
        /// the pipe character, each entry a company id and an eight-digit year, month, day value
        /// separated by ¬. Entries whose id is not an integer are skipped. When several entries
        /// match idEmpresa the last one wins; no match or an empty column returns null.
        /// </summary>
        public DateTime? ObtenerFechaMinimoProcesoPerfil(int idUsurio,int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DateTime? fechamaxima = null;

           // The outer isnull covers a missing user and the inner one a null column, so the scalar
           // is never null before ToString and empty text means nothing is configured.
           string q = servicioBaseDatos.ExecuteScalar(transaccion,
                string.Format("select isnull((select isnull(fechasMinimoProceso,'') from tblPerfiles p inner join tblUsuarios u on u.idPerfil = p.id where u.id = {0}),'');", idUsurio)).ToString();
            if (!string.IsNullOrEmpty(q))
            {
                string decode = VelleLio.Base.Security.EncryptionHelper.Base64Decode(q);
                if (!string.IsNullOrEmpty(decode))
                {
                    string[] arrCampos = decode.Split('|');
                    foreach (string empresa in arrCampos)
                    {
                        int idEmpProceso = 0;
                        if (int.TryParse(empresa.Split('¬')[0], out idEmpProceso))
                        {
                            if (idEmpProceso == idEmpresa)
                            {
                                // Characters 0 to 3 are the year, 4 and 5 the month, 6 and 7 the
                                // day; a matching entry without a ¬ part or with fewer than eight
                                // characters throws here.
                                int Anio = Convert.ToInt32(empresa.Split('¬')[1].Substring(0, 4));
                                int Mes = Convert.ToInt32(empresa.Split('¬')[1].Substring(4, 2));
                                int Day = Convert.ToInt32(empresa.Split('¬')[1].Substring(6, 2));
                                // new DateTime throws ArgumentOutOfRangeException for an
                                // impossible value such as month 13 or day 32.
                                DateTime fecharesult = new DateTime(Anio, Mes, Day);
                                fechamaxima = fecharesult;
                            }
                        }
                    }
                }
            }
            return fechamaxima;
        }

        /// <summary>
        /// True only when esAccesoCorporativo converts to 1; a null column and a missing user both
        /// become 0 through the two isnull calls, so they give false.
        /// </summary>
        public bool EsAccesoCorporativo(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            bool esAccesoCorporativo = Convert.ToInt32(servicioBaseDatos.ExecuteScalar(transaccion, "select isnull((select isnull(esAccesoCorporativo,0) from tblUsuarios where id="+idUsuario+"),0);"))==1;
            return esAccesoCorporativo;
        }

        /// <summary>
        /// Returns ContaMesesPermisos for the user with 1 as fallback: a null column, a missing
        /// user and a stored 0 all give 1, while 3 stays 3. Negative values are not adjusted and
        /// pass through.
        /// </summary>
        public int EsAccesoCorporativoDias(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int meses = Convert.ToInt32(servicioBaseDatos.ExecuteScalar(transaccion, "select isnull((select isnull(ContaMesesPermisos,1) from tblUsuarios where id=" + idUsuario + "),1);"));
            if (meses == 0)
            {
                meses = 1;
            }
            return meses;
        }

        /// <summary>
        /// Inverts the profile flag noPuedeReemplazarPolizasExistentes: a stored 1 gives false, 0
        /// or null gives true. A missing user also gives true, since Convert.ToBoolean turns a null
        /// scalar into false before the negation.
        /// </summary>
        public bool PuedeReemplazarPolizasExistentes(int idUsuario)
        {            
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            bool valor = Convert.ToBoolean(servicioBaseDatos.ExecuteScalar(transaccion, "select isnull(p.noPuedeReemplazarPolizasExistentes,0) from tblPerfiles p inner join tblUsuarios u on u.idPerfil = p.id where u.id = " + idUsuario.ToString()));
            return !valor;
        }

        /// <summary>
        /// Builds a two-level tree for one company. The root item is the company itself, with
        /// NivelTree 1, NumeroNivel 0 and the company name as tooltip. Each user returned by
        /// ObtenerUsuariosClaveNombre becomes a child built by ObtenerUsuarioItem, in the order the
        /// query returns them. The company must be found, since its fields are read right after the
        /// lookup.
        /// </summary>
        public ItemUsuario ObtenerUsuariosItem(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            
            List<Usuario> lstUsuarios = ObtenerUsuariosClaveNombre(idEmpresa);
            Empresa empresa = new Empresa();
            empresa = servicioEmpresa.ObtenerEmpresaPorId(idEmpresa);

            ItemUsuario empresaItemUsr = new ItemUsuario() { Id = empresa.Id, Clave = empresa.Clave, Nombre=empresa.Nombre, NumeroNivel=0, ToolTipRender=empresa.Nombre, Detalle=new List<ItemUsuario>(), Tipo=enumTipoItemUsuario.Empresa, NivelTree=1 };

            foreach(Usuario item in lstUsuarios)
            {
                empresaItemUsr.Detalle.Add(ObtenerUsuarioItem(item));
            }
            return empresaItemUsr;
        }

        /// <summary>
        /// Filters on idEmpresa, not idEmpresaPertenece, and applies no order clause.
        /// Convert.ToInt32 accepts any numeric column type, and each user's Empresa carries only
        /// the id, which ObtenerUsuarioItem later copies into IdEmpresa.
        /// </summary>
        public List<Usuario> ObtenerUsuariosClaveNombre(int idEmpresa)
        {            
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<Usuario> lstUsuarios = new List<Usuario>();

            System.Data.DataTable result = servicioBaseDatos.ObtenerDataTable(transaccion, "select id,clave,nombre,idEmpresa from tblUsuarios where idEmpresa = " + idEmpresa);
            foreach (System.Data.DataRow item in result.Rows)
            {
                lstUsuarios.Add(new Usuario {
                    Id=Convert.ToInt32(item[0]),
                    Clave=Convert.ToInt32(item[1]),
                    Nombre=item[2].ToString(),
                    Empresa=new EmpresaDTO { Id=Convert.ToInt32(item[3])}                    
                });
            }
            return lstUsuarios;
        }

        /// <summary>
        /// Label and tooltip are Clave and Nombre joined by a space: clave 12 and name Norte give
        /// "12 Norte". Child items sit at NivelTree 2, and IdEmpresa comes from the user's Empresa,
        /// which must be set.
        /// </summary>
        private ItemUsuario ObtenerUsuarioItem(Usuario usuario)
        {            
            ItemUsuario suc = new ItemUsuario() { Id = usuario.Id, Clave = usuario.Clave, Nombre = string.Format("{0} {1}", usuario.Clave,usuario.Nombre), ToolTipRender = string.Format("{0} {1}", usuario.Clave, usuario.Nombre), NivelTree = 2,IdEmpresa=usuario.Empresa.Id};
            return suc;
        }
    }
}
