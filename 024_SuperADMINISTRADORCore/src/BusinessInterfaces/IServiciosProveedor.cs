using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for suppliers, including DTO lookups, balances and accounting codes.
    /// </summary>
    public interface IServiciosProveedor : IGenericServices<Proveedor, int>
    {
        /// <summary>
        /// Metoto para obtener el ProveedorDTO por clave sucursal y empresa.
        /// </summary>
        ProveedorDTO ObtenerProveedorDTOPorClaveEmpresaSucursal(int claveProveedor, int empresa, int sucursal);

        /// <summary>
        /// metodo para obtener clave de proveedor por uno de sus comprobantes
        /// </summary>
        int ObtenerClaveProveedorPorComprobante(int idEmp, int idSuc, string folio);

        /// <summary>
        /// Looks up a supplier by name within a company and branch.
        /// </summary>
        Proveedor BuscarProveedorNombre(int id, string nombre, int empresa, int sucursal);

        /// <summary>
        /// Returns supplier ids. The filter, the balance flag and the date are all optional.
        /// </summary>
        List<int> ObtenerIdProveedoresConSaldo(string hql = "", bool conSaldo = false, string fecha = "");

        /// <summary>
        /// Looks up a supplier by RFC within a company and branch.
        /// </summary>
        Proveedor BuscarProveedorPorRFC(int id, string rfc, int empresa, int sucursal);

        /// <summary>
        /// Returns the suppliers of the given branch.
        /// </summary>
        List<Proveedor> obtenerProveedorPorIdSucursal(int idSucursal);

        /// <summary>
        /// Metodo para obtener proveedor por clave empresa sucursal
        /// </summary>
        Proveedor ObtenerProveedorPorClaveEmpresaSucursal(int claveProveedor, int empresa, int sucursal,int idProveedor=0);


        /// <summary>
        /// Metodo para obtener proveedor por clave empresa sucursal
        /// </summary>
        Proveedor ObtenerProveedorPorClaveEmpresaSucursalLight(int claveProveedor, int empresa, int sucursal);


        /// <summary>
        /// Metodo para obtener lista de proveedors por Propiedad.
        /// </summary>
        Proveedor ObtenerProveedorComoReceptor(int idProveedor);


        /// <summary>
        /// Metodo para obtener saldos pendientes de un proveedor en base a su clave.
        /// </summary>
        decimal[] ObtenerSaldos(int empresa, int sucursal, int proveedor);

        /// <summary>
        /// Returns the email accounts of the supplier's contacts.
        /// </summary>
        string ObtenerCuentasCorreoContactosProveedor(int idProveedor);

        /// <summary>
        /// Finds a supplier by pairs of names and values. The two arrays must line up position by
        /// position.
        /// </summary>
        Proveedor FindByProperties(string[] parameters, object[] values);

        /// <summary>
        /// Moves the movements of idProveedorOrigen over to idProveedor.
        /// </summary>
        void TransferirMovimientos(int idProveedor, int idProveedorOrigen);

        /// <summary>
        /// Returns the supplier with the given id as a DTO.
        /// </summary>
        ProveedorDTO FindByIdDTO(int id);

        /// <summary>
        /// Generic SQL search that returns the requested fields, capped at limite rows.
        /// </summary>
        object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where);

        /// <summary>
        /// Returns the accounting code of the supplier within the given company.
        /// </summary>
        string ObtenerCodigoContableProveedo(int idEmpresa, int idProveedor);

        /// <summary>
        /// Tells whether the supplier does not generate accounting portfolio entries.
        /// </summary>
        bool NoGeneraCarteraContabilidad(int idProveedor);
        /// <summary>
        /// Returns the next free supplier key for the company and branch.
        /// </summary>
        int ClaveSiguiente(int idEmpresa,int idSucursal);

        /// <summary>
        /// Metodo que obtiene un provvedor  ProveedorDTO simplificado, solo con los datos de Clave Nombre y Datos Contables
        /// </summary>
        /// <param name="id">Id del proveedor a consultar</param>
        /// <returns>Retorna un ProveedorDTO lleno con su clave y nombre </returns>
        ProveedorDTO ObtenerProveedorDTOClaveNombreConta(int id);
    }
}
