/*
 * Declares the user service contract over Usuario entities keyed by int, adding to the inherited
 * IGenericServices members queries for permissions, assigned branches and companies, authorizing
 * users, credentials and password operations. Many members take an int user id and return a flag,
 * a string, an entity or a DTO list. The members are independent declarations, so the interface
 * fixes no call order or shared state; implementations decide both.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosUsuario : IGenericServices<Usuario, int>
    {
        UsuarioDTO ObtenerUsuariosPorClave(int clave);
        /// <summary>
        /// Takes cashier, company, branch and date, and returns only a yes/no verdict, so callers
        /// get no reason when a cut is rejected.
        /// </summary>
        bool EsCorteCajaValido(int idCajero, int idEmpresa, int idSucursal, System.DateTime fecha);
        void ActualiazarContrasenaUsuario(int idUsuario, string pass);
        /// <summary>
        /// Returns an int rather than the bool of EsAccesoCorporativo below, so callers receive a
        /// number, not just a flag.
        /// </summary>
        int EsAccesoCorporativoDias(int idUsuario);
        bool EsAccesoCorporativo(int idUsuario);
        /// <summary>
        /// Returns one string rather than the SucursalDTO list of ObtenerSucursalesPermisos, so
        /// callers must work with it as text.
        /// </summary>
        string ObtenerClaveSucursalesPermiso(int idUsuario);
        IList<EmpresaDTO> VerificarEmpresasCertificados(int idUsuario);
        bool PuedeReemplazarPolizasExistentes(int idUsuario);
        IList<ConsultaGenerica> ObtenerUsuariosVendedores(int idEmpresa, int idSucursal);
        IList<ConsultaGenerica> ObtenerUsuariosVendedoresAll(int idEmpresa);
        IList<ConsultaGenerica> ObtenerUsuarios();
        string ObtenerNombreUsuario(int id);
        string ObtenerTiposComprobantesCompraPorPerfilUsuario(int idUsuario);
        IList<ConcurrenciaUsuarios> ObtenerUsuariosConcurrentes(int idEmpresa, System.DateTime fecha);
        bool VerificarMostrarAyudaDescargaMasiva(int idUsuario);
        void CambiarEstadoVideoCRM(int idUsuario);
        bool ObtenerUsuarioVerCarteraSucursales(int idUsuario);
        bool TieneAccesoAmenu(int idUsuario, int idMenu);
        Usuario ObtenerDatosUsuarioSesion(int idUsuario);
        bool VerificarUsuarioAccesoPantalla(int idLink, int idUsuario);
        bool ObtenerPermisoImprimirComprobantes(int idUsuario);
        IList<SucursalDTO> ObtenerSucursalesPermisos(int idUsuario);
        string ObtenerNombreCortoUsuario(int id);
        bool ObtenerPermisoModificarComprobantes(int idUsuario);
        string ObtenerTiposComprobantesPorPerfilUsuario(int idUsuario);
        string ObtenerOpcionesEspecialesUsuario(int idUsuario);
        Usuario ObtenerUsuarioVendedorTrabajador(int id);
        Usuario ObtenerUsuariosEliminan(int idUsuario);
        string ObtenerIdSucursalesPermiso(int idUsuario);
        /// <summary>
        /// idEmpresa and idSucursal default to 0 when omitted, so a caller with only a user id can
        /// use the short form; what 0 selects is left to the implementation.
        /// </summary>
        IList<UsuarioDTO> ObtenerUsuariosAutorizan(int idUSuario, int idEmpresa = 0, int idSucursal = 0);
        IList<UsuarioDTO> ObtenerUsuariosAutorizanEliminar(int idUSuario);
        IList<UsuarioDTO> ObtenerUsuariosAutorizanCredito(int idUsuario);
        /// <summary>
        /// This and the prices query take no arguments and return List rather than the IList used
        /// by the other authorizer queries.
        /// </summary>
        List<UsuarioDTO> ObtenerUsuariosAutorizanCostos();
        List<UsuarioDTO> ObtenerUsuariosAutorizanPrecios();
        IList<UsuarioDTO> ObtenerUsuariosAutorizanCompra(int idUSuario);
        /// <summary>
        /// Reports the count through the out parameter numeroAutorizaciones instead of a return
        /// value, so callers must supply an int variable to receive it.
        /// </summary>
        void TransferirAutorizaciones(int idUsuarioEntrada, int idUsuarioSalida, out int numeroAutorizaciones);
        List<Usuario> obtenerUsuarioPorIdSucursal(int idSucursal);
        /// <summary>
        /// Overloaded with the int version below: a string argument selects this lookup, an int
        /// selects the id lookup; the SQL variant needs its own name because its parameters match
        /// this one.
        /// </summary>
        Usuario ObtenerUsuarioCredenciales(string usuarioSA);
        Usuario ObtenerUsuarioCredencialesSQL(string usuarioSA);
        Usuario ObtenerUsuarioCredenciales(int id);
        UsuarioDTO FindDTOById(int idUsuario);
        UsuarioDTO obtenerUsuarioClaveNombrePorId(int idUsuario);
        Usuario ObtenerDatosInicioSesion(int idUsuario, int idEmpresa, int idSucursal);
        IList<SucursalDTO> ObtenerSucursalesAsignadas(int idUsuario);
        IList<EmpresaDTO> ObtenerEmpresasAsignadas(int idUsuario);
        bool ExisteUsuarioNombreLogin(int idUsuario, string NombreLogin);
        /// <summary>
        /// Returns only a bool, so the captured password is checked without the stored one being
        /// handed back to the caller.
        /// </summary>
        bool ValidarContrasenaUsuario(int idUsuario,string contrasenaCapturada);
        bool VerificaClaveAcceso(string claveAcceso, int empresa, int sucursal, int idUsuario);
        bool VerificarUsuarioCredenciales(int idLink, int idUsuario);
        void TransferirMovimientos(int idUsuario, int idUsuarioOrigen);
        /// <summary>
        /// The signature carries no user id, so the implementation must determine whose password
        /// changes from its own state.
        /// </summary>
        void CambiarUsuarioContrasena(string contrasenaActual, string contrasenaNueva);
        /// <summary>
        /// Companies and branches arrive as strings together with a conn string, and the result is
        /// a single string rather than a list of ids.
        /// </summary>
        string ObtenerIdUsuarioConPermisoSucursales(string empresas,string sucursales,string conn);
        void GuardarHAUsuario(int idUsuario);
        bool MostrarHAUsuario(int idUsuario);
        bool PuedeVerCarteraSucursales(int idUsuario);
        bool ValidoFechaMinimaContabilidad(int idUsurio);
        /// <summary>
        /// Returns a nullable DateTime, so callers must handle the case where no date comes back.
        /// </summary>
        System.Nullable<System.DateTime>ObtenerFechaMinimoProcesoPerfil(int idUsurio, int idEmpresa);
        ItemUsuario ObtenerUsuariosItem(int idEmpresa);
        IList<UsuarioDTO> ObtenerUsuariosDTO(int IdEmpresa);
    }
}
