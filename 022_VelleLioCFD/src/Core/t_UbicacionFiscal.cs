namespace VelleLio.CFD.Core
{
    /// <summary>
    /// Domicilio fiscal del emisor (t_UbicacionFiscal del esquema del SAT): los mismos datos de una ubicación.
    /// </summary>
    public class t_UbicacionFiscal : t_Ubicacion
    {
    }
}
