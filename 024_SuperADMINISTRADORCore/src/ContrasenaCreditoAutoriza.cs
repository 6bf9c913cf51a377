/*
 * Holds a credit authorization password record as auto-properties: a client id and two user ids,
 * the current and generated passwords, an amount, optional generation and use dates and a used
 * flag.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ContrasenaCreditoAutoriza
    {
        public int Id
        {
            get;
            set;
        }

        public int IdCliente
        {
            get;
            set;
        }

        public string ContrasenaActual
        {
            get;
            set;
        }

        public string ContrasenaGenerada
        {
            get;
            set;
        }

        public decimal Importe
        {
            get;
            set;
        }

        public DateTime? FechaGeneracion
        {
            get;
            set;
        }

        public DateTime? FechaUso
        {
            get;
            set;
        }

        public int IdUsuarioGenera
        {
            get;
            set;
        }

        public int IdUsuarioUtiliza
        {
            get;
            set;
        }

        /// <summary>
        /// Utilizada is set independently of FechaUso, and nothing here updates one when the other
        /// changes.
        /// </summary>
        public bool Utilizada
        {
            get;
            set;
        }
    }

}
