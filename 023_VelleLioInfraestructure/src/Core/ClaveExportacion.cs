namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Clave de exportación del CFDI 4.0 (catálogo c_Exportacion del SAT), por su número: 01 No aplica,
    /// 02 Definitiva, 03 Temporal, 04 Definitiva con clave distinta de A1. Guardar la recibe como entero.
    /// </summary>
    public enum ClaveExportacion
    {
        NoAplica = 1,
        Definitiva = 2,
        Temporal = 3,
        DefinitivaClaveDistinta = 4
    }
}
