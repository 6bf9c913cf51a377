namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// A voucher of the balance analysis by payment-method bridge (ServiciosMovimientoCXC.ObtenerSaldoNuevo
    /// creates one per bridge row); no member is read yet.
    /// </summary>
    public class ComprobantesPorCMPDto
    {
    }
}
