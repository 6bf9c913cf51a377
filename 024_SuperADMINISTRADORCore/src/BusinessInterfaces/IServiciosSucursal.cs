/*
 * Declares the service contract for branches, Sucursal entities keyed by int, on top of the
 * generic service interface. Members return either the entity, a SucursalDTO or single values such
 * as a name, key or price list id. Several members come in overloads: NumeroSucursalesValido with
 * and without an out count, and ObtenerSucursalPorClave in one, two and three argument forms. The
 * contract also exposes a read-write FechaBajaAnterior property, so implementations carry that
 * value as state between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.CFD;
using VelleLio.Infraestructure.Core;
using VelleLio.Base;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosSucursal:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<Sucursal, int>
    {
        DateTime? ObtenerHoraSegunCodigoPostal(int idSucursal);
        Sucursal ObtenerSucursalCatalogosSQL(int id);
        int ObtenerClaveSucursal(int idSucursal);
        Sucursal ObtenerSucursalTraspaso(int idSucursal);
        int ObtenerIdListaDePrecio(int idSucursal);
        int ObtenerIdListaDePrecioPromocion(int idSucursal);
        IList<SucursalDTO> ObtenerTodasSucursalesPorEmpresa(int idEmp);
        SucursalDTO ObtenerSucursalComoEmisorCFD(int idSucursal);
        string ObtenerNombreSucursal(int id);
        Sucursal ObtenerSucursalCatalogos(int id);
        /// <summary>
        /// Returns the validity as a bool and also hands back the branch count through the out
        /// parameter.
        /// </summary>
        bool NumeroSucursalesValido(int iempresa, out int numeroSucursales);
        Sucursal ObtenerSucursalSQL(int idSucursal, string conn);
        void GuardarSucursal(Sucursal objSucursal);
        /// <summary>
        /// Builds a branch from every field passed one by one; dates come in as strings and many
        /// ids are nullable.
        /// </summary>
        Sucursal ObtenerSucursal(int empresa_id, int clave, string nombre, int direccion_id, int? pais_id, string pais_nombre, string codigo_postal, string calle, string colonia, string ciudad, string municipio, int? estado_id, string estado_nombre, string referencia, string telefonos, string internet, int? total_reporte_id, int? empresa_catalogos_id, int? sucursal_catalogos_id, decimal? lista_precios, int? impuesto_pagar_iva_id, int? impuesto_acreeditable_iva_id, int? impuesto_acreeditable_isr_id, string comentarios, string fecha_alta, string fecha_baja, string fecha_cambio, int sucursal_id, int idUsuario, string numeroInterior, string numeroExterior, bool esEmpDom, Array contactos, bool esEmpContacto, int? impuestoVentaCompra, string subCuenta_IXP, bool incluyen_Impuestos_Trasladados);
        Sucursal ObtenerSucursalPorClave(int clave);
        void AsignarUsuarioSucursal(Sucursal objSucursal);
        List<Sucursal> ObtenerListaSucursalesPorIdEmpresa(int idEmpresa);
        Array ObtenerDatosFacturacion(int idSucursal);
        IList<SucursalDTO> ObtenerSucursalesPorEmpresaCredenciales(int idEmpresa, string usuarioSA);
        /// <summary>
        /// A property on a service contract: each implementation keeps this nullable date as state.
        /// </summary>
        DateTime? FechaBajaAnterior { get; set; }
        SucursalDTO ObtenerSucursalDTOById(int id);
        Direccion ObtenerSucursalDireccion(Sucursal entity);
        Sucursal ObtenerExpedidorPorEmpresa(int claveEmpresa,int claveSucursal);
        /// <summary>
        /// Overload of NumeroSucursalesValido without the out count.
        /// </summary>
        bool NumeroSucursalesValido(int iempresa);
        /// <summary>
        /// Matches by parallel arrays: each name in parameters pairs with the value at the same
        /// index in values.
        /// </summary>
        Sucursal FindByProperties(string[] parameters, object[] values);
        IList<Empresa> ObtenerEmpresasPorCredenciales(int idUsuario);
        IList<SucursalDTO> ObtenerSucursalesPorCredenciales(int idEmpresa, int idUsuario);
        /// <summary>
        /// validaClave is optional and true by default.
        /// </summary>
        bool NumeroUsuariosValido(int iempresa, Usuario usuario,bool validaClave=true);
        Sucursal SaveSL(Sucursal entity);
        int ObtenerIdSucursalPorClave(int idEmpresa, int clave);
        /// <summary>
        /// With two int arguments this overload wins over the next one, since C# prefers a
        /// candidate that needs no default filled in.
        /// </summary>
        Sucursal ObtenerSucursalPorClave(int clave, int idEmpresa);
        /// <summary>
        /// Reached with two ints only when esPorEmpresaSucursal is passed explicitly; otherwise the
        /// previous overload is chosen.
        /// </summary>
        Sucursal ObtenerSucursalPorClave(int claveSucursal, int idEmpresa, bool esPorEmpresaSucursal = true);
    }
}
