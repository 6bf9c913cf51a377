/*
 * Values start at 1, so the default 0 matches neither member.
 */
namespace VelleLio.CFDI.Core
{
    public enum AceptadoRechazado
    {
        Aceptado = 1,
        Rechazado = 2
    }
}
