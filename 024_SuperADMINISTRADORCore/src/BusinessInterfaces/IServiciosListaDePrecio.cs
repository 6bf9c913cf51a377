/*
 * Extends the generic int-keyed ListaDePrecio service with utility categories, list names,
 * property lookup, the tax rule for a client, the current list for a client, and two bool
 * settings.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosListaDePrecio
        : IGenericServices<ListaDePrecio, int>
    {
        IList<ListaPrecioCategoriaUtilidad> ObtenerCategoriasUtilidades(int idLista);
        string ObtenerNombreDeListas(int idLista);
        
        /// <summary>
        /// Returns the ListaDePrecio entity, not a DTO type.
        /// </summary>
        ListaDePrecio ObtenerListaDePrecioDTO(int idLista);
        /// <summary>
        /// Takes names and values as two separate arrays and returns a single ListaDePrecio.
        /// </summary>
        ListaDePrecio FindByProperties(string[] parameters, object[] values);
        
        #region Movimientos de venta

        ArticuloImpuestoAplicable ObtenerArticuloImpuestoAplicable(int empresa, int sucursal, int idCliente);

        #endregion

        ListaDePrecio ObtenerListaPrecioActual(int idEmpresa,int idSucursal, int idCliente);        
        /// <summary>
        /// This check and the one below each return a bool per company and branch.
        /// </summary>
        bool ObtenerManejoListaPrecio(int idEmpresa, int idSucursal);
        bool ObtenerManejoListaPrecioPorUtilidad(int idEmpresa, int idSucursal);
    }
}
