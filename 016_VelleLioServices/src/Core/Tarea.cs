using System;

namespace VelleLio.Services.Core
{
    /// <summary>
    /// One row of the daily report of sales-rep tasks and visits (Reports.rptTareasAutomaticas): company,
    /// branch, sales rep and customer, when and what; a visit also has its type and arrival and leaving times.
    /// </summary>
    public class Tarea
    {
        public string EmpresaClave { get; set; }

        public string EmpresaNombre { get; set; }

        public string SucursalClave { get; set; }

        public string SucursalNombre { get; set; }

        public string VendedorClave { get; set; }

        public string VendedorNombre { get; set; }

        public string ClienteNombre { get; set; }

        public DateTime Fecha { get; set; }

        public string Descripcion { get; set; }

        public bool Activa { get; set; }

        public DateTime? HoraLlegada { get; set; }

        public string TipoVisita { get; set; }

        public DateTime? HoraSalida { get; set; }
    }
}
