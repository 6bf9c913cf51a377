/*
 * Defines three integer-valued options, Ninguno as zero, then Cliente and Proveedor.
 */
namespace VelleLio.Silverlight.Controls
{
    #region Enumeracion CajaTextoEntidad
    public enum CajaTextoEntidad
    {
        Ninguno = 0,
        Cliente = 1,
        Proveedor = 2,
    }
    #endregion
}
