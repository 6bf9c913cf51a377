/*
 * Holds two settable strings, Correo and Archivo, with no logic.
 */
namespace SuperADMINISTRADOR.UI.CuentasPorPagar 
{
    public class CorreoEnviadoSaldo
    {
        public string Correo { get; set; }
        public string Archivo { get; set; }
    }
}
