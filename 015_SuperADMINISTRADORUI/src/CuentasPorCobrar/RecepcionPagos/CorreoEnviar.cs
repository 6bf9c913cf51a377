/*
 * Carries a CFDI id and a client id as a plain settable pair, with no logic of its own.
 */
using VelleLio.Silverlight.Base;
namespace SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos
{
    public class CorreoEnviar
    {
        public long IdCFDI { get; set;}
        public int IdCliente { get; set; }
    }
}
