// The choices of the tickets journal screen (PopupDiarioTiques) that rptDiarioTiques reads by name, numbered as the screen
// fills rptDiarioTiqueUI: Contenido 1 in detail, 2 in totals; Orden 1 company-branch, 2 none; OrdenadoPor 1 user who
// made it, 2 salesman, 3 worker.
namespace SuperADMINISTRADOR.Web.Reports
{
    public static class ReportesUI
    {
        public static class RptDetalladoVales
        {
            public const int ContUVTDetalle = 1;
            public const int ContUVTOculta = 2;

            public enum OrdEmpresaSucVenTraUsu
            {
                Empresa = 1
            }

            public static class OrdenVTU
            {
                public const int Usuario = 1;
                public const int Vendedor = 2;
                public const int Trabajador = 3;
            }
        }
    }
}
