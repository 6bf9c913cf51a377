using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for customer payment promises, keyed by a long folio per company and
    /// branch.
    /// </summary>
    public interface IServiciosPromesasPagoCliente : IGenericServices<PromesasPagoCliente, long>
    {
        /// <summary>
        /// Metodo para obtener promesa de pago por propiedad
        /// </summary>
        PromesasPagoCliente BuscarPromesasPagoCliente(long folio, int idEmpresa, int idSucursal);

        /// <summary>
        /// Metodo para obtener numero de promesa de pago sigiuente
        /// </summary>
        long ObtenerPromesasPagoCliente(int idEmpresa, int idSucursal);

        /// <summary>
        /// Metodo para verificar si existe promesa de pago por propiedad folio empresa sucursal
        /// </summary>
        bool ExistePromesasPagoClientePorFolio(long folio, int idEmpresa, int idSucursal);

        /// <summary>
        /// Obtiene las promesas de pago de cliente por la consulta sql
        /// </summary>
        IList<object> ObtenerVerificadorChequesPosfechados(string hql);

        /// <summary>
        /// Lists customer payment promises, with raw where and order by clauses supplied by the
        /// caller.
        /// </summary>
        IList<PromesasPagoClienteEnt> ObtenerListadoPromesasPagoCliente(string where, string orderBy);

        /// <summary>
        /// Realiza la consulta y anexa los calculos CHQ, CHQV y ANT, para la pantalla PromesasPagosClientesCRMSC.aspx
        /// </summary>
        /// <param name="where">Filtro que en caso de indicarse, se añadirá a la consulta final en cláusula Where</param>
        /// <param name="orderBy">Filtro que en caso de indicarse, se añadirá a la consulta final en cláusula Order By</param>
        /// <param name="filtroUsuarioSesion">Bajo la premisa de que las pantalla de Promesas de pago de CRMSC tiene filtrado el cliente por el usuario de sesión, resulta ser innecesario el where para filtrar esa asignación, poniendo en true la presente propiedad</param>
        IList<PromesasPagoClienteTab> ObtenerPromesasPagosCliente(string where, string orderBy, bool filtroUsuarioSesion);
    }
}
