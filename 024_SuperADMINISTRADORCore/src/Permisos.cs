namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The permission the services name when they check the company's access
    /// (IServiciosEmpresa.ValidarAcceso(idEmpresa, numeroModulo, validarModulo)); ServiciosAcumuladoCXC
    /// checks EDITAR without module validation, as the other services pass 0.
    /// </summary>
    public static class Permisos
    {
        public const int EDITAR = 0;
    }
}
