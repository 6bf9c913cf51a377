/*
 * Records customs data for one sale detail line: pedimento number and date, aduana, agencia, the
 * quantity moved and two grouped text summaries. All properties are pass-through accessors over
 * private fields with no validation.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Detalle points back to the owning VentaDetalle. Its setter only stores the reference and
    /// does nothing to the VentaDetalle itself.
    /// </summary>
    public class VentaDetalleInformacionAduanera
    {
        private long _id;
        private VentaDetalle _detalle;
        private String _pedimento;
        /// <summary>
        /// Fecha is non-nullable, so an unset customs date reads as DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        private String _aduana;
        private String _agencia;
        /// <summary>
        /// The quantity is a decimal that defaults to 0. Sign and range are not checked, so a
        /// negative value is stored as given.
        /// </summary>
        private decimal _cantidadMovimiento;
        /// <summary>
        /// Both grouped fields are free text. Any combining or splitting of pedimento and date
        /// values happens in the code that fills or reads them, not here.
        /// </summary>
        private string _existenciaPedimentoAgrupada;
        private string _pedimentoFechaAgrupados;

        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public VentaDetalle Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                _detalle = value;
            }
        }

        public string Pedimento
        {
            get
            {
                return _pedimento;
            }
            set
            {
                _pedimento = value;
            }
        }

        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
            }
        }

        public string Aduana
        {
            get
            {
                return _aduana;
            }
            set
            {
                _aduana = value;
            }
        }

        public string Agencia
        {
            get
            {
                return _agencia;
            }
            set
            {
                _agencia = value;
            }
        }

        [DataMember]
        public decimal CantidadMovimiento
        {
            get
            {
                return _cantidadMovimiento;
            }
            set
            {
                _cantidadMovimiento = value;
            }
        }
        
        [DataMember]
        public string ExistenciaPedimentoAgrupada
        {
            get
            {
                return _existenciaPedimentoAgrupada;
            }
            set
            {
                _existenciaPedimentoAgrupada = value;
            }
        }

        [DataMember]
        public string PedimentoFechaAgrupados
        {
            get
            {
                return _pedimentoFechaAgrupados;
            }
            set
            {
                _pedimentoFechaAgrupados = value;
            }
        }
    }
}
