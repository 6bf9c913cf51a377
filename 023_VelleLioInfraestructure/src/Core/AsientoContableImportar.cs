namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Asiento contable importado (su renglón y su mensaje de error).
    /// </summary>
    public class AsientoContableImportar : EntidadBaseImportar
    {
    }
}
