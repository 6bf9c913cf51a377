namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController
    {
        /// <summary>
        /// The kind of an error found while importing a cost spreadsheet (ErrorImportar.Tipo): the import groups its
        /// messages by it.
        /// </summary>
        private enum EnumTipoImportarExcel
        {
            Empresa = 1,
            Sucursal = 2,
            Costo = 3,
            Divisor = 4,
            Candado = 5
        }
    }
}
