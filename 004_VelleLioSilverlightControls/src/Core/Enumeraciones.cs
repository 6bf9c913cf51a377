/*
 * Groups the integer-valued option sets used by the core controls: navigation direction, system
 * name, image path origin, grid column and editor kinds, header kind and grid level kind.
 */
namespace VelleLio.Silverlight.Controls.Core
{
    #region Enumeraciones
    public enum TipoNavegacion
    {
        Adelante = 0,
        Atras = 1,
    }

    public enum enumNombreSistema
    {
        Ninguno = 0,
        SuperADMINISTRADOR = 1,
        KioskoSuperNOMINA = 2,
    }

    public enum enumRutasImagen
    {
        Servidor = 1,
        Cliente = 2,
    }

    /// <summary>
    /// Ninguno is 5 here, between Hipervinculo and Fecha, so code that stores these values must use
    /// the numbers and not the declaration order.
    /// </summary>
    public enum enumTipoColumna
    {
        Texto = 1,
        Imagen = 2,
        Check = 3,
        Hipervinculo = 4,
        Ninguno = 5,
        Fecha = 6,
        CajaTexto = 7,
        Combo = 8,
    }

    public enum enumTipoEditor
    {
        Texto = 1,
        Fecha = 2,
        Combo = 3,
        Check = 4,
        /// <summary>
        /// Nivel is 6 but is declared before Ninguno, which is 5, so the numeric values and
        /// declaration order differ.
        /// </summary>
        Nivel = 6,
        Ninguno = 5,
        TextoLista = 7,
        Hipervinculo = 8,
        Boton = 9,
    }

    public enum enumTipoHeader
    {
        Hipervinculo = 1,
        Ninguno = 2,
    }

    public enum enumTipoNivelGrid
    {
        Linea = 1,
        CentroCosto = 2,
        ConceptoGasto = 3,
        CuentasContables = 4,
    }
    #endregion
}
