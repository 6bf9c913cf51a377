/*
 * Holds one protected cheque as a flat record: company, branch, bank and user each appear as a
 * numeric key plus a name string, alongside amount, cheque and authorization numbers, protection
 * account, date and a remark.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ChequeProtegido
    {
        public int EmpresaClave { get; set; }

        public string EmpresaNombre { get; set; }

        public int SucursalClave { get; set; }

        public string SucursalNombre { get; set; }

        public string BancoNombre { get; set; }

        public int UsuarioClave { get; set; }

        public string UsuarioNombre { get; set; }

        public decimal Importe { get; set; }

        public string NumeroCheque { get; set; }

        public string NumeroAutorizacion { get; set; }

        public string CuentaProteccion { get; set; }

        public DateTime Fecha { get; set; }

        public string Observacion { get; set; }
    }
}
