/*
 * Declares installation action codes 0 to 3 and Windows version codes.
 */
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web
{
    public enum TipoInstalacionSA
    {
        Ninguna = 0,
        Instalacion = 1,
        DesInstalacion = 2,
        InstalacionBase = 3
    }
    /// <summary>
    /// Values do not follow release order, e.g. WindowsXP is 1 while Windows2000 is 2000, so
    /// numeric comparisons do not order versions.
    /// </summary>
    public enum enumTipoWindows
    {
        Ninguno = 0,
        Windows2000 = 2000,
        WindowsXP = 1,
        Windows2003 = 2003,
        WindowsVista = 2,
        Windows2008 = 2008,
        Windows7 = 7,
        Windows8 = 9,
        Windows81 = 81
    }
}
