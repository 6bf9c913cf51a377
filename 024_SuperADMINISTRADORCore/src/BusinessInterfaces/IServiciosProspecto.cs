using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for prospects and sales opportunities.
    /// </summary>
    public interface IServiciosProspecto : IGenericServices<Prospecto, int>
    {
        /// <summary>
        /// Searches prospects on the given connection string. When esVendedor is set, the search
        /// can be limited to idVendedor.
        /// </summary>
        IList<Prospecto> ObtenerBusquedaProspectos(string cadenaConexion, int idVendedor, bool esVendedor, string buscar);
        /// <summary>
        /// Returns the email address of the prospect with the given id.
        /// </summary>
        string ObtenerCorreoProspecto(int id);
        /// <summary>
        /// Returns the name of the prospect with the given id.
        /// </summary>
        string ObtenerNombreProspecto(int id);
        /// <summary>
        /// Returns the next free key for a prospect in the given company and branch.
        /// </summary>
        int ObtenerSiguienteClave(int idEmpresa, int idSucursal);

        /// <summary>
        /// Método para optener una oportunidad por propiedad id empresa id sucursal clave
        /// </summary>
        Prospecto ObtenerOportunidadPorEmpresaSucursal(int idempresa, int idsucursal, int clave);

        /// <summary>
        /// Método para optener un prospecto por propiedad id empresa id sucursal clave
        /// </summary>
        Prospecto ObtenerProspectoPorEmpresaSucursal(int idempresa, int idsucursal, int clave);


        /// <summary>
        /// Método para actualizar un prospecto por propiedad id empresa id sucursal clave
        /// </summary>
        void ActualizarProspectoCliente(int idCliente, int claveCliente,int idProspecto, DateTime fechaConversion);
    }
}
