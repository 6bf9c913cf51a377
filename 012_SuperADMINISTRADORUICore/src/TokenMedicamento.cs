/*
 * Carries one token record: who generated it and when, its empresa, sucursal, tipo de comprobante,
 * agrupador and cliente, and whether it is Activo. It also records who used it, when, and on which
 * serie-folio, all as plain auto-properties.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TokenMedicamento
    {
        public Int32 Id { get; set; }

        public Int32 IdEmpresa { get; set; }

        public Int32 IdSucursal { get; set; }

        public Int32 IdTipoComprobante { get; set; }

        public Int32 IdAgrupador { get; set; }

        public Int32 IdCliente { get; set; }

        public Boolean Activo { get; set; }

        public Int32 IdUsuarioGenera { get; set; }

        public String Comentarios { get; set; }

        public  DateTime FechaGeneracion { get; set; }

        public String Token { get; set; }

        public Int32 IdUsuarioUtiliza { get; set; }

        /// <summary>
        /// FechaUtiliza can be null, while FechaGeneracion always holds a DateTime, which is
        /// default(DateTime) if it is never set.
        /// </summary>
        public Nullable< DateTime> FechaUtiliza { get; set; }

        public String SerieFolioUtiliza { get; set; }
    }
}
