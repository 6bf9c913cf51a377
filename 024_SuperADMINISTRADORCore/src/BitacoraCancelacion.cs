/*
 * Records one cancellation entry: the user who requested it, the document's UUID, series and
 * folio, the issuer and receiver RFC and names, the relevant dates, the amount and the outcome.
 * Three read-only properties turn stored fields into display text: the series and folio joined
 * together, an accepted-or-rejected label, and a name for the cancellation state. Unlike the other
 * types here, it carries no data-contract attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class BitacoraCancelacion
    {
        private int _id;
        private UsuarioDTO _usuario;
        private string _uuid;
        private string _serie;
        private string _folio;
        private DateTime? _fechaEmision;
        private DateTime? _fechaSolicitoCancelacion;
        private string _rfcReceptor;
        private string _nombreReceptor;
        private string _rfcEmisor;
        private string _nombreEmisor;
        /// <summary>
        /// Aceptado and Rechazado are separate flags that are not derived from EstadoCancelacion,
        /// so they can disagree with it.
        /// </summary>
        private enumEstadoCancelacion _estadoCancelacion;
        private Boolean _aceptado;
        private Boolean _rechazado;
        private DateTime? _fechaAceptacionRechazo;
        private int _tipo;
        private decimal _importe;

        public int Id { get => _id; set => _id = value; }
        public UsuarioDTO Usuario { get => _usuario; set => _usuario = value; }
        public string Uuid { get => _uuid; set => _uuid = value; }
        public string Serie { get => _serie; set => _serie = value; }
        public string Folio { get => _folio; set => _folio = value; }
        public DateTime? FechaEmision { get => _fechaEmision; set => _fechaEmision = value; }
        public DateTime? FechaSolicitoCancelacion { get => _fechaSolicitoCancelacion; set => _fechaSolicitoCancelacion = value; }
        public string RfcReceptor { get => _rfcReceptor; set => _rfcReceptor = value; }
        public string NombreReceptor { get => _nombreReceptor; set => _nombreReceptor = value; }
        public string RfcEmisor { get => _rfcEmisor; set => _rfcEmisor = value; }
        public string NombreEmisor { get => _nombreEmisor; set => _nombreEmisor = value; }
        public enumEstadoCancelacion EstadoCancelacion { get => _estadoCancelacion; set => _estadoCancelacion = value; }
        public Boolean Aceptado { get => _aceptado; set => _aceptado = value; }
        public Boolean Rechazado { get => _rechazado; set => _rechazado = value; }
        public DateTime? FechaAceptacionRechazo { get => _fechaAceptacionRechazo; set => _fechaAceptacionRechazo = value; }
        public int Tipo { get => _tipo; set => _tipo = value; }
        public decimal Importe { get => _importe; set => _importe = value; }

        public string SerieFolio
        {
            get
            {
                // C# string concatenation treats null as empty. Serie "A" and Folio "10" give "A
                // 10", and a null Serie gives " 10" with a leading space.
                return this.Serie + " " + this.Folio;
            }
        }


        public string AceptadoRechazado
        {
            get
            {
                // Aceptado is tested first, so when both flags are true the label is "Aceptado".
                // When neither is set, the property returns an empty string.
                if (this.Aceptado)
                {
                    return "Aceptado";
                }

                if (this.Rechazado)
                {
                    return "Rechazado";
                }
              
                
                return "";
            }
        }
        public string EstadoCancelacionNombre
        {
            get
            {
                // The enum is cast to int and matched against 1 to 5. Any other number, including
                // 0, which is the default for an unset enum field, yields an empty string.
                switch ((int)this.EstadoCancelacion)
                {
                    case 1: return "En proceso";
                    case 2: return "Rechazado";
                    case 3: return "Can Plazo Vencido";
                    case 4: return "Can Aceptado";
                    case 5: return "Can Sin Aceptación";
                    default: return "";
                }
            }
        }
    }
}
