/*
 * Declares data access for Cliente with int keys. It adds per-client lookups of exchange rate,
 * currency and sales route, branch listings and counts, a DTO fetch and a generic SQL search.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IClienteDAO : IGenericDAO<Cliente, int>
    {
        void ActualizarAgregoConsignadoCliente(int idCliente, int idConsignado);
        decimal ObtenerTipoDeCambio(int idCliente);
        /// <summary>
        /// Called with no arguments, this passes an empty hql, conSaldo false and an empty fecha,
        /// and the result holds only int ids, not Cliente objects.
        /// </summary>
        List<int> ObtenerIdClientesConSaldo(string hql = "", bool conSaldo = false, string fecha = "");
        int ObtenerMoneda(int idCliente);
        List<Cliente> ObtenerClientesPorIdSucursal(int idSucursal);
        Ruta ObtenerRutaVentaCliente(int idCliente);
        int TotalClientesSucursal(int idEmpresa, int idSucursal);
        ClienteDTO FindByIdDTO(int IdCliente);
        /// <summary>
        /// No parameter here has a default, so every call must supply the transaction argument and
        /// idUsuario explicitly; the result is typed only as object.
        /// </summary>
        object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where, SqlTransaction sqlTrans, int idUsuario);
        Cliente ObtenerClientePorRFCEmpresaSucursal(string RFC, int idEmpresa, int idSucursal);
    }
}
