/*
 * Carries one invoice row for a VAT recovery listing, with the invoice, supplier, amounts split by
 * tax treatment, policy and cheque references, account names and withholdings. It uses plain
 * auto-properties with no data contract and no logic.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class RecuperacionIva
    {
        public int EmpresaId
        {
            get;
            set;
        }

        public int Id
        {
            get;
            set;
        }

        public int Chequera
        {
            get;
            set;
        }

        /// <summary>
        /// FechaFactura and FechaEmision are non-nullable, so an unfilled row shows
        /// DateTime.MinValue.
        /// </summary>
        public DateTime FechaFactura
        {
            get;
            set;
        }

        public string Factura
        {
            get;
            set;
        }

        public string Rfc
        {
            get;
            set;
        }

        public string Nombre
        {
            get;
            set;
        }

        public string EmpresaNombre
        {
            get;
            set;
        }

        /// <summary>
        /// The subtotal variants, Iva and Total are each stored as assigned. Nothing here checks
        /// that SubtotalTotal or Total matches the parts.
        /// </summary>
        public decimal Subtotal
        {
            get;
            set;
        }

        public decimal SubtotalExentoCero
        {
            get;
            set;
        }

        public decimal SubtotalExento
        {
            get;
            set;
        }

        public decimal SubtotalTasaCero
        {
            get;
            set;
        }

        public decimal SubtotalTotal
        {
            get;
            set;
        }

        public decimal Iva
        {
            get;
            set;
        }

        public decimal Total
        {
            get;
            set;
        }

        public decimal Tasa
        {
            get;
            set;
        }

        public int ClaveProveedor
        {
            get;
            set;
        }

        public string TipoPoliza
        {
            get;
            set;
        }

        /// <summary>
        /// Folio is numeric while FolioCheque is text. The two are separate fields with no link
        /// kept between them.
        /// </summary>
        public long Folio
        {
            get;
            set;
        }

        public DateTime FechaEmision
        {
            get;
            set;
        }

        public string Validador
        {
            get;
            set;
        }

        public string FolioCheque
        {
            get;
            set;
        }

        public string CuentaContable
        {
            get;
            set;
        }

        public string CuentaContableNombre
        {
            get;
            set;
        }

        /// <summary>
        /// The plain, rendered and parent account names are independent strings. This class builds
        /// none of them from the others.
        /// </summary>
        public string CuentaContableNombreRender
        {
            get;
            set;
        }

        public string CuentaContablePadre
        {
            get;
            set;
        }

        public string CuentaContableNombrePadre
        {
            get;
            set;
        }

        /// <summary>
        /// Both withholdings default to zero and are not taken out of Total here.
        /// </summary>
        public decimal RetencionIVA
        {
            get;
            set;
        }

        public decimal RetencionISR
        {
            get;
            set;
        }

    }
}
