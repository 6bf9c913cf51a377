namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Presupuesto importado de una cuenta contable (por su línea de impresión) para una empresa, sucursal
    /// y año.
    /// </summary>
    public class PresupuestoImportar : EntidadBaseImportar
    {
        public int Empresa { get; set; }
        public int Sucursal { get; set; }
        public int Anio { get; set; }
        public string CuentaContable { get; set; }
    }
}
