/*
 * Declares the company service contract over Empresa records keyed by int. It adds per-company
 * checks, lookups and builders to the generic operations. Most members take an idEmpresa and
 * return one flag, name, date or entity; others find a company by clave, RFC or name, or return
 * lists across companies. ObtenerEmpresa and ObtenerEmpresaDemostracion take every field of a
 * company, its address and its contacts as separate arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Enumeraciones;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosEmpresa : IGenericServices<Empresa, int>
    {
         /// <summary>
         /// Despite its name, this method returns a bool for the company rather than a date.
         /// </summary>
         bool ObtenerFechaBajaEmpresa(int idEmpresa);
         int  ObtenerNumeroUsuariosCorporativos();
         bool EsCYVANO();
         bool UsaCP30(int idEmpresa);
         //los metodos de abajo se utilizan para verificar si la empresa usa una version de Cfdi
         bool EmpresaUsaCfdiVersion40(int idEmpresa);
         bool EmpresaUsaCfdiVersion33(int idEmpresa);
         DireccionSAT ObtenerDireccionComplementoComercioExterior(int idEmpresa);
         void ActualizarFechaMinimaProceso();
         /// <summary>
         /// These minimum-date queries return nullable dates, so callers must allow for no date;
         /// ObtenerFechaMinimaProceso below instead takes an int CXP argument that defaults to 0.
         /// </summary>
         DateTime? ObtenerFechaMinimaProcesoContabilidad(int idEmpresa);
         DateTime? ObtenerFechaMinimaProcesoCXP(int idEmpresa);
         IList<Empresa> ObtenerEmpresasDescargaSAT();
         /// <summary>
         /// Takes a company id and a DateTime and returns a non-nullable DateTime.
         /// </summary>
         DateTime ObtenerFechaDeZonaHorariaEmpresa(int idEmpresa, DateTime fechaConvertir);
         void ActualizarCiecEmpresa(int idEmpresa, string ciec);
         string BuscarCiecEmpresa(int idEmpresa);
         Empresa ObtenerEmpresaValidarClave(int idEmpresa);
         void CambiarEstadoAsistente(int idEmpresa);
         bool ExisteEmpresaDemo();
         DateTime? ObtenerFechaMinimaProceso(int idEmpresa,int CXP = 0);
         Empresa ObtenerEmpresaDemo();
         int ObtenerNumeroUsuariosEmpresa(int idEmpresa);
         string ObtenerNombreClaseEmpresa(int idEmpresa);
         string ObtenerNombreEmpresa(int idEmpresa);
         string BuscarRfcEmpresa(int idEmpresa);
         /// <summary>
         /// The module is given as an enumModulosEmpresa value, whereas verificarPermisoModulo
         /// below takes a plain int menu.
         /// </summary>
         bool VerificarModuloEmpresa(int idEmpresa, enumModulosEmpresa modulo);
         IList<string> ObtenerRegimenes(int idEmpresa);
         bool ObtenerEsDemoEmpresa(int idEmpresa);
         string ObtenerClaveAccesoEmpresa(int idEmpresa);
         bool ExisteEmpresaNombre(string nombreEmpresa);
         /// <summary>
         /// edit and demostracion are flags; fechaBaja, fechaAlta and fechaCambio are strings;
         /// contactos is an untyped Array; and idCodigoPersona, pais_id and estado_id are nullable.
         /// </summary>
         Empresa ObtenerEmpresa(bool edit, int idEmpresa, int claveEmpresa, bool demostracion, string nombreEmpresa, string[] modulosCkecked, int estacionesTrabajo, int tipoEmpresas, string claveAcceso, string RFC, string CURP, string apellidoPaterno, string apellidoMaterno, string nombreRepresentante, string RFCrepresentante, string CURPrepresentante, string cadenaContabilidad, string cadenaNomina, string nombreLogotipo, string nombreLogotipoTiquetera, string nombreCedula, string comentarios, string fechaBaja, string fechaAlta, string fechaCambio, Int32? idCodigoPersona, int idUsuario, bool rfcValidoEmpresa, bool rfcValidoRepresentanteLegal, int direccion_id, Int32? pais_id, string pais_nombre, string codigo_postal, string calle, string colonia, string ciudad, string municipio, Int32? estado_id, string estado_nombre, string referencia, string telefonos, string internet, string numeroInterior, string numeroExterior, Array contactos, String lema);
         /// <summary>
         /// Same shape as ObtenerEmpresa, except that it takes cuentaTraspaso and has no
         /// nombreLogotipoTiquetera argument.
         /// </summary>
         Empresa ObtenerEmpresaDemostracion(bool edit, int idEmpresa, int claveEmpresa, bool demostracion, string nombreEmpresa, string[] modulosCkecked, int estacionesTrabajo, int tipoEmpresas, string claveAcceso, string RFC, string CURP, string apellidoPaterno, string apellidoMaterno, string nombreRepresentante, string RFCrepresentante, string CURPrepresentante, string cadenaContabilidad, string cadenaNomina, string nombreLogotipo, string nombreCedula, string cuentaTraspaso, string comentarios, string fechaBaja, string fechaAlta, string fechaCambio, Int32? idCodigoPersona, int idUsuario, bool rfcValidoEmpresa, bool rfcValidoRepresentanteLegal, int direccion_id, Int32? pais_id, string pais_nombre, string codigo_postal, string calle, string colonia, string ciudad, string municipio, Int32? estado_id, string estado_nombre, string referencia, string telefonos, string internet, string numeroInterior, string numeroExterior, Array contactos, String lema);
        void ValidaBajaEmpresa(Empresa objEmpresa);
        void CambiarStatusSucursal(Empresa objEmpresa, Sucursal objSucursal);
        Empresa ObtenerEmpresaPorClave(int clave);
        Empresa ObtenerEmpresaPorId(int Id);
        Empresa BuscarUltimaEntidadEmpresa();
        IList BusquedaModulos();
        /// <summary>
        /// BuscarPrimerEmpresa returns an untyped Object and BuscarPrimerEmpresaSL returns a
        /// String, so callers must handle the two results differently.
        /// </summary>
        Object BuscarPrimerEmpresa();
        String BuscarPrimerEmpresaSL();
        IList ObtenerEmpresasConSucursales();
        /// <summary>
        /// Property names and values are passed as two separate arrays.
        /// </summary>
        Empresa FindByProperties(String[] parameters, Object[] values);
        IList<EmpresaDTO> ObtenerEmpresasConSucursalesSL();
        /// <summary>
        /// porClave defaults to false.
        /// </summary>
        Empresa ObtenerEmpresaComoEmisorCFD(int idEmpresa, Boolean porClave = false);
        Direccion ObtenerDireccionEntidad(int idE, String Entidad);
        Boolean ExisteEmpresaPorRfc(string strRfc);
        Boolean ExisteLogotipoEnRutaSistema(string strNombreLogotipo, string strRutaLogotipo);
        Boolean verificarPermisoModulo(int menu, int empresa);
        /// <summary>
        /// This overload takes every input as a string and returns clavePac3 through an out
        /// parameter alongside the Boolean result.
        /// </summary>
        Boolean ValidarAcceso(string nombreEmpresa, string modulos, string password, string tipoEmpresa, string numeroUsuarios, out string clavePac3);
        /// <summary>
        /// numeroModulo defaults to 0 and validarModulo to false, so a call with only the company
        /// id uses both defaults.
        /// </summary>
        Boolean ValidarAcceso(int iEmpresa, int numeroModulo = 0, Boolean validarModulo = false);
        bool ValidarClaveAccesoPorEmpresa(int idEmpresa, string claveAcceso);
        Empresa ObtenerEmpresaPorRFC(string rfc);
        int ObtenerIdEmpresaPorClave(int clave);
        List<Empresa> ObtenerEmpresasIdClaveNombre();
    }
}
