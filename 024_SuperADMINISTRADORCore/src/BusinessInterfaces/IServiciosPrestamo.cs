using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for loans, with their balances and account statements.
    /// </summary>
    public interface IServiciosPrestamo : IGenericServices<Prestamo, int>
    {
        /// <summary>
        /// Metodo para obtener prestamos con saldo
        /// </summary>
        IList<Prestamo> BuscarPrestamosConSaldo(int idEmpresa, int idSucursal);

        /// <summary>
        /// Metodo para saldo de prestamos por numero de fechas y periodos
        /// </summary>
        IList<PrestamoFotografia> BuscarPrestamosConSaldoPorFecha(int idEmpresa, int idSucursal, int numPlazo, int plazo);

        /// <summary>
        /// Metodo para imprimir el estado de cuenta de los prestamos
        /// </summary>
        void ImprimirPrestamoFotografia(int id);

        /// <summary>
        /// Método para obtener el listado de préstamos desde SL
        /// </summary>
        void ObtenerPrestamosSL(string parametrosSL);
    }
}
