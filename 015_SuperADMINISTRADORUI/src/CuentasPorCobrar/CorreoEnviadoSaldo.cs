/*
 * Pairs an email address with a file name, with no logic of its own.
 */
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public class CorreoEnviadoSaldo
    {
        public string Correo { get; set; }

        public string Archivo { get; set; }
    }
}
