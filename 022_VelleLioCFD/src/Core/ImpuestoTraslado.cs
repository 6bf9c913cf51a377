/*
 * Describes one transferred tax: its TipoImpuestoTraslado kind, rate, base, amount, key and factor
 * type, plus two flags for exempt handling. Every property just stores its value, and no amount is
 * derived from another.
 */
using System;


namespace VelleLio.CFD.Core
{
    public class ImpuestoTraslado
    {
        private decimal _importe;
        private TipoImpuestoTraslado _impuesto;
        private decimal _tasa;
        private decimal _baseImporte;
        private string _claveImpuesto;
        private string _tipoFactor;
        /// <summary>
        /// Both flags default to false, so a new instance counts as a non-exempt tax with its
        /// breakdown shown until a caller sets them.
        /// </summary>
        private bool _esExcento;
        private bool _noDesglosarExento;

        /// <summary>
        /// A stored flag only; it changes no other value in this class.
        /// </summary>
        public bool NoDesglosarExento
        {
            get { return _noDesglosarExento; }
            set { _noDesglosarExento = value; }
        }

        /// <summary>
        /// Es un impuesto excento.
        /// En sustitución de EsExento.
        /// </summary>
        public bool EsExcento
        {
            get { return _esExcento; }
            set { _esExcento = value; }
        }

        public string TipoFactor
        {
            get { return _tipoFactor; }
            set { _tipoFactor = value; }
        }
        
        public String ClaveImpuesto
        {
            get { return _claveImpuesto; }
            set { _claveImpuesto = value; }
        }
        public decimal BaseImporte
        {
            get { return _baseImporte; }
            set { _baseImporte = value; }
        }

        public decimal Importe 
        { 
            get { return _importe; }
            set { _importe = value; }
        }

        public TipoImpuestoTraslado Impuesto 
        { 
            get
            {
                return _impuesto;
            }
            set
            {
                _impuesto = value;
            }
        }

        /// <summary>
        /// The setter accepts any decimal, with no range check on the rate.
        /// </summary>
        public decimal Tasa 
        {
            get { return _tasa; }
            set
            {
                _tasa = value;
            }
        }
    }
}
