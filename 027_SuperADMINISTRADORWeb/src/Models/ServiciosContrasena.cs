/*
 * Validates authorization passwords and one-time tokens that let a chosen user approve actions for
 * the logged-in session user, and stores those tokens. Both validators load the session user and
 * the offered authorizer and check that the authorizer is assigned to the session user for the
 * action. They then accept, in order, a matching active token (marking it used via Update), the
 * authorizer's authorization password, or, when that is empty, their login password. When a client
 * id is given, the active token must belong to that client, and its authorized amount is returned.
 * SaveSL and UpdateSL both require company access from the session and stamp audit data.
 */
using System;
using System.Collections.Generic;
using Spring.Context.Support;
using System.Web;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Security;
using VelleLio.Base.Excepciones;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosContrasena : ServiciosBarraBotones<Contrasena, long>, IServiciosContrasena
    {

        #region variables globales
        /// <summary>
        /// Data access for Contrasena records, also given to the base class;
        /// ObtenerContrasenaActiva and DeshabilitarContrasenas are called on it.
        /// </summary>
        private readonly IContrasenaDAO _DAO;
        /// <summary>
        /// Session wrapper read for idUsuario: the logged-in user whose authorizers are checked and
        /// who is stamped on saved and used tokens.
        /// </summary>
        private SessionManager sm = new SessionManager();


        #endregion

        #region constructores
        public ServiciosContrasena(IContrasenaDAO dao) : base(dao)
        {
            _DAO = dao;
        }


        /// <summary>
        /// Valida si la contraseña utilizada es correcta y trae el importe que puede utilizar un usuario
        /// </summary>
        public bool ValidarContrasenaAutorizarCredito(int idUsuario, string contrasena, out decimal importeAutorizado, Int32 idCliente = 0)
        {

            var appCtx = ContextRegistry.GetContext();

            IServiciosUsuario servicioUsuario = (IServiciosUsuario)appCtx.GetObject("ServiciosUsuario");

            IServiciosContrasena servContra = (IServiciosContrasena)appCtx.GetObject("ServiciosContrasena");

            // The out amount starts at 0 and is set only in the client-id branch at the end, so a
            // caller that passes no client always receives 0, even for a correct password.
            importeAutorizado = 0;

            #region Variables
            Boolean contrasenaCorrecta = false;

            Boolean existente = false;

            // The typed value is hashed once with MD5 and compared against stored hashes below;
            // the token lookup, however, receives the plain value.
            string contrasenaEncriptada = EncryptionHelper.EncriptarMD5(contrasena);

            // usuarioEditar is the session user and usuarioAEditar the user whose password is
            // offered; usuarioEditar is dereferenced at once, usuarioAEditar only after the
            // authorizer check passes.
            Usuario usuarioEditar = servicioUsuario.FindById(Convert.ToInt32(sm.idUsuario));
            Usuario usuarioAEditar = servicioUsuario.FindById(idUsuario);

            // Active token for the offered user that matches the typed value; it may be null,
            // which rules out the token path and any client-specific approval.
            Contrasena contrasenaEditar = _DAO.ObtenerContrasenaActiva(idUsuario, contrasena);


            #endregion

            #region Buscar si la contraseña y usuario existe y está autorizado

            // The offered user counts as an authorizer only if their id sits in one of the session
            // user's three credit-approval slots; empty slots are skipped, and several matches
            // change nothing.
            if (usuarioEditar.UsuarioAutorizaCreditoUno != null)
            {
                if (usuarioEditar.UsuarioAutorizaCreditoUno.Id == idUsuario)
                {
                    existente = true;
                }

            }

            if (usuarioEditar.UsuarioAutorizaCreditoDos != null)
            {
                if (usuarioEditar.UsuarioAutorizaCreditoDos.Id == idUsuario)
                {
                    existente = true;
                }
            }

            if (usuarioEditar.UsuarioAutorizaCreditoTres != null)
            {
                if (usuarioEditar.UsuarioAutorizaCreditoTres.Id == idUsuario)
                {
                    existente = true;
                }

            }

            #endregion

            // If the offered user is not an authorizer, no password check runs and the result
            // stays false, although the client branch below can still set the amount.
            if (existente)
            {

                if (contrasenaEditar != null)
                {

                    // Both sides are MD5-hashed, so this matches when the typed value equals the
                    // stored Token text. A match consumes the token: it is flagged Utilizada with
                    // the session user and saved through Update.
                    if (contrasenaEncriptada == EncryptionHelper.EncriptarMD5(contrasenaEditar.Token))
                    {

                        contrasenaCorrecta = true;

                        contrasenaEditar.UsuarioUtilizaContrasena = new UsuarioDTO { Id = usuarioEditar.Id };
                        contrasenaEditar.Estado = enumContrasenaEstado.Utilizada;
                        contrasenaEditar.InformacionGenerica.Cambio = DateTime.Now;

                        // Update goes through UpdateSL. That method repeats the company access
                        // check, which may throw, sets the user from the session again and
                        // overwrites Cambio with DateTime.Today, dropping the time set just above.
                        this.Update(contrasenaEditar);

                    }
                }
                # region
                if (!contrasenaCorrecta)
                {

                    // Second option: the authorizer's dedicated authorization password, stored as
                    // an MD5 hash and compared with the hashed input.
                    if (!string.IsNullOrEmpty(usuarioAEditar.ContrasenaAut))
                    {
                        if (contrasenaEncriptada == usuarioAEditar.ContrasenaAut)
                        {
                            contrasenaCorrecta = true;
                        }

                    }
                }

                if (!contrasenaCorrecta)
                {

                    // Last option: the authorizer's login password, accepted only when no
                    // authorization password is set; a user who has one cannot authorize with the
                    // login password.
                    if (!string.IsNullOrEmpty(usuarioAEditar.Contrasena) && string.IsNullOrEmpty(usuarioAEditar.ContrasenaAut))
                    {
                        if (contrasenaEncriptada == usuarioAEditar.Contrasena)
                        {
                            contrasenaCorrecta = true;
                        }

                    }
                }
            #endregion

            }

            // With a client id above 0, the result depends on the token: no active token, a token
            // without a client, or a token for another client returns false even if a password
            // matched. Example: idCliente 7 and a token for client 7 with ImporteAutorizar 500
            // give importeAutorizado 500 and return contrasenaCorrecta.
            if (idCliente > 0)
            {
                if(contrasenaEditar!=null)
                {
                    if (contrasenaEditar.Cliente != null)
                    {
                        if (contrasenaEditar.Cliente.Id != idCliente)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
                importeAutorizado = contrasenaEditar.ImporteAutorizar;

            }

            return contrasenaCorrecta;

        }

        /// <summary>
        /// Runs the same checks as ValidarContrasenaAutorizarCredito, but tipo selects the list the
        /// offered user must appear in: 1 uses the credit slots, 2 the cancel slots, 3 the delete
        /// slots, 4 the users from ObtenerUsuariosAutorizanCostos and 5 those from
        /// ObtenerUsuariosAutorizanPrecios. Any other tipo leaves the user unauthorized, so the
        /// method returns false; the amount is still filled only through the client-id branch.
        /// </summary>
        public bool ValidarToken(int idUsuario, string contrasena, out decimal importeAutorizado, Int32 idCliente = 0, Int32 tipo =1)
        {

            var appCtx = ContextRegistry.GetContext();

            IServiciosUsuario servicioUsuario = (IServiciosUsuario)appCtx.GetObject("ServiciosUsuario");

            IServiciosContrasena servContra = (IServiciosContrasena)appCtx.GetObject("ServiciosContrasena");

            importeAutorizado = 0;

            #region Variables
            Boolean contrasenaCorrecta = false;

            Boolean existente = false;

            string contrasenaEncriptada = EncryptionHelper.EncriptarMD5(contrasena);

            Usuario usuarioEditar = servicioUsuario.FindById(Convert.ToInt32(sm.idUsuario));
            Usuario usuarioAEditar = servicioUsuario.FindById(idUsuario);

            Contrasena contrasenaEditar = _DAO.ObtenerContrasenaActiva(idUsuario, contrasena);

            UsuarioDTO usuarioLista;

            #endregion

            #region Buscar si la contraseña y usuario existe y está autorizado

            // Each case only sets existente; the password checks and the client rule after the
            // switch are shared by all types.
            switch (tipo)
            {
                case 1:

                    if (usuarioEditar.UsuarioAutorizaCreditoUno != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaCreditoUno.Id == idUsuario)
                        {
                            existente = true;
                        }

                    }

                    if (usuarioEditar.UsuarioAutorizaCreditoDos != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaCreditoDos.Id == idUsuario)
                        {
                            existente = true;
                        }
                    }

                    if (usuarioEditar.UsuarioAutorizaCreditoTres != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaCreditoTres.Id == idUsuario)
                        {
                            existente = true;
                        }

                    }
                    break;
                case 2:
                     if (usuarioEditar.UsuarioAutorizaCancelarUno != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaCancelarUno.Id == idUsuario)
                        {
                            existente = true;
                        }

                    }
                    if (usuarioEditar.UsuarioAutorizaCancelarDos != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaCancelarDos.Id == idUsuario)
                        {
                            existente = true;
                        }

                    }
                    if (usuarioEditar.UsuarioAutorizaCancelarTres != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaCancelarTres.Id == idUsuario)
                        {
                            existente = true;
                        }

                    }

                    break;

                case 3:
                    if (usuarioEditar.UsuarioAutorizaEliminarUno != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaEliminarUno.Id == idUsuario)
                        {
                            existente = true;
                        }

                    }
                    if (usuarioEditar.UsuarioAutorizaEliminarDos != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaEliminarDos.Id == idUsuario)
                        {
                            existente = true;
                        }

                    }
                    if (usuarioEditar.UsuarioAutorizaEliminarTres != null)
                    {
                        if (usuarioEditar.UsuarioAutorizaEliminarTres.Id == idUsuario)
                        {
                            existente = true;
                        }

                    }

                    break;

                case 4:
                    // The scan stops at the first UsuarioDTO whose Id equals the offered user; an
                    // empty list leaves existente false.
                    var listaCostos = servicioUsuario.ObtenerUsuariosAutorizanCostos();
                    foreach (UsuarioDTO item in listaCostos)
                    {
                        usuarioLista = item;
                        if (usuarioLista.Id == idUsuario)
                        {
                            existente = true;
                            break;
                        }
                    }
                    break;
                case 5:
                    var listaPrecios = servicioUsuario.ObtenerUsuariosAutorizanPrecios();
                    foreach (UsuarioDTO item in listaPrecios)
                    {
                        usuarioLista = item;
                        if (usuarioLista.Id == idUsuario)
                        {
                            existente = true;
                            break;
                        }
                    }
                    break;
            }

            #endregion

            // Token, authorization password and login password are tried in that order, as in
            // ValidarContrasenaAutorizarCredito, and a matching token is marked used through
            // Update.
            if (existente)
            {

                if (contrasenaEditar != null)
                {

                    if (contrasenaEncriptada == EncryptionHelper.EncriptarMD5(contrasenaEditar.Token))
                    {

                        contrasenaCorrecta = true;

                        contrasenaEditar.UsuarioUtilizaContrasena = new UsuarioDTO { Id = usuarioEditar.Id };
                        contrasenaEditar.Estado = enumContrasenaEstado.Utilizada;
                        contrasenaEditar.InformacionGenerica.Cambio = DateTime.Now;

                        this.Update(contrasenaEditar);

                    }
                }
                # region
                if (!contrasenaCorrecta)
                {

                    if (!string.IsNullOrEmpty(usuarioAEditar.ContrasenaAut))
                    {
                        if (contrasenaEncriptada == usuarioAEditar.ContrasenaAut)
                        {
                            contrasenaCorrecta = true;
                        }

                    }
                }

                if (!contrasenaCorrecta)
                {

                    if (!string.IsNullOrEmpty(usuarioAEditar.Contrasena) && string.IsNullOrEmpty(usuarioAEditar.ContrasenaAut))
                    {
                        if (contrasenaEncriptada == usuarioAEditar.Contrasena)
                        {
                            contrasenaCorrecta = true;
                        }

                    }
                }
                #endregion

            }

            // Same client rule as the credit variant: a client id above 0 requires an active token
            // issued for that client, whose ImporteAutorizar becomes the out amount.
            if (idCliente > 0)
            {
                if (contrasenaEditar != null)
                {
                    if (contrasenaEditar.Cliente != null)
                    {
                        if (contrasenaEditar.Cliente.Id != idCliente)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
                importeAutorizado = contrasenaEditar.ImporteAutorizar;

            }

            return contrasenaCorrecta;

        }

        #endregion


        /// <summary>
        /// Each public CRUD method delegates to its SL counterpart, so the access checks and
        /// stamping live only in the SL methods.
        /// </summary>
        public Contrasena Save(Contrasena entity)
        {
            return this.SaveSL(entity);
        }

        public Contrasena SaveSL(Contrasena entity)
        {
            var appCtx = ContextRegistry.GetContext();

            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appCtx.GetObject("ServiciosEmpresa");
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)appCtx.GetObject("ServiciosUsuario");

            Boolean tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // The session user id is parsed from its string form, so a missing or non-numeric
            // value throws here, after the access check.
            Int32 idUsuarioActual = int.Parse(sm.idUsuario.ToString());

            // Audit data is created when absent, then stamped with the current time, the creator's
            // code from obtenerUsuarioClaveNombrePorId and an empty comment; any incoming Estado
            // is replaced by Vigente.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            entity.InformacionGenerica.Alta = DateTime.Now;
            entity.InformacionGenerica.CodigoPersona = servicioUsuario.obtenerUsuarioClaveNombrePorId(idUsuarioActual);
            entity.InformacionGenerica.Comentario = "";
            entity.Estado = enumContrasenaEstado.Vigente;

            // DeshabilitarContrasenas runs for the session user before the new record is saved, so
            // it can only act on records that already exist.
            _DAO.DeshabilitarContrasenas(idUsuarioActual);

            return _DAO.Save(entity);
        }


        public Contrasena FindById(long id)
        {
            return this.FindByIdSL(id);
        }

        public Contrasena FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<Contrasena> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<Contrasena> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public Contrasena Update(Contrasena entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Besides requiring company access, it records the session user as the one who used the
        /// token, sets Cambio to today's date without time and marks the record Utilizada, so any
        /// update through it leaves the record consumed.
        /// </summary>
        public Contrasena UpdateSL(Contrasena entity)
        {
            var appCtx = ContextRegistry.GetContext();

            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)appCtx.GetObject("ServiciosEmpresa");

            Boolean tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            entity.UsuarioUtilizaContrasena = new UsuarioDTO { Id = int.Parse(sm.idUsuario.ToString()) };
            // InformacionGenerica is dereferenced without a null check; records created through
            // SaveSL always have one.
            entity.InformacionGenerica.Cambio = DateTime.Today;

            entity.Estado = enumContrasenaEstado.Utilizada;
            return _DAO.Update(entity);
        }

        public void Delete(Contrasena entity)
        {
            this.DeleteSL(entity);
        }

        public void DeleteSL(Contrasena entity)
        {
            // Deletion goes straight to MakeTransient with no access check, unlike save and
            // update.
            _DAO.MakeTransient(entity);
        }
    }
}
