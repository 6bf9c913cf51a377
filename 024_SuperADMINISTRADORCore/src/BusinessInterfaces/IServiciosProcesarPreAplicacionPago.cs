using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Pre-applies payments to credit sales. DeshacerMovimientos takes off the payments that
    /// Procesar applied.
    /// </summary>
    public interface IServiciosProcesarPreAplicacionPago : IGenericServices<ProcesarPreAplicacionPago, int>
    {
		/// <summary>
		/// Metodo para procesar las ventas de credito y crear el complemento de pago
		/// </summary>
        void Procesar(string idsProcesar, int idCuentaFinal, int idCuentaAnterior, string fechaAplicacion, string fechaAnterior, decimal total, int idBanco);
	
		/// <summary>
		/// Metodo para quitar los pagos de la pre-aplicacion de una venta de credito
		/// </summary>
        void DeshacerMovimientos(int idMovimientoAplicacion);
    }
}
