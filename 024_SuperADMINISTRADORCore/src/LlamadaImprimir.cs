/*
 * Carries the flat values of one call record for printing: the company, branch and user names,
 * contact data, subject, notes, an active flag, and both the call date and the print date.
 */
using System;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    public class LlamadaImprimir
    {
        public string EmpresaNombre { get; set; }
        public string SucursalNombre { get; set; }
        public string UsuarioNombre { get; set; }
        public DateTime Fecha { get; set; }
        public string Relacionado { get; set; }
        public string Telefono { get; set; }
        public string Observaciones { get; set; }
        public string Extension { get; set; }
        public string Empresa { get; set; }
        public string Email { get; set; }
        public string Asunto { get; set; }
        /// <summary>
        /// Separate from Fecha; each reads DateTime.MinValue until it is set.
        /// </summary>
        public DateTime FechaImpresion { get; set; }
        public Boolean Activa { get; set; }
        public int Id { get; set; }
    }


}
