using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for sales forecasts by company, salesperson, year and month.
    /// </summary>
    public interface IServiciosPronosticoVenta : IGenericServices<PronosticoVenta, int>
    {
        /// <summary>
        /// Metodo para consultar pronosticos de ventas por propiedad
        /// </summary>
        List<PronosticoVenta> BuscarPronosticosVentas(int idEmpresa, int claveVendedor, int anio, int mes);

        /// <summary>
        /// Metodo para obtener una lista de anios capturados
        /// </summary>
        List<int> ObtenerUltimosAñosPronosticoVentas(int idEmpresa);

        /// <summary>
        /// Metodo para realizar el proceso de guardado de información desde un layout
        /// </summary>
        /// <param name="idEmpresa">Id de la Empresa</param>
        /// <param name="lista">Lista de Proyecciones a guardar</param>
        bool PronosticoVentas_CargarLayout(int idEmpresa, List<PronosticoVenta> lista);

        /// <summary>
        /// Metodo para realizar la actualización de un registro
        /// </summary>
        /// <param name="pronosticoVenta">Registro a editar</param>
        /// <param name="idEmpresa">Empresa del Registro</param>
        bool PronosticoVentas_Guardar(PronosticoVenta pronosticoVenta, int idEmpresa);

        /// <summary>
        /// Metodo para realizar la eliminacion de un registro
        /// </summary>
        bool PronosticoVentas_Eliminar(int idPronosticoVenta);
    }
}
