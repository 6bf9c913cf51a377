/*
 * Records one Serie and pedimento entry for a sale line and provides an observable list of such
 * entries. An entry holds the identified-article id, the serie, the pedimento number and date, the
 * customs office, the agency and the quantity leaving. All properties are plain fields without
 * change notifications.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaDetalleSeriePedimento
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        private long _idArticuloIdentificado;
        public long IdArticuloIdentificado
        {
            get { return _idArticuloIdentificado; }
            set
            {
                _idArticuloIdentificado = value;
            }
        }

        private String _serie;
        public String Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
            }
        }

        private String _numeroPedimento;
        public String NumeroPedimento
        {
            get { return _numeroPedimento; }
            set
            {
                _numeroPedimento = value;
            }
        }

        /// <summary>
        /// Nullable, so an entry without a pedimento date keeps null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaPedimento;
        public DateTime? FechaPedimento
        {
            get { return _fechaPedimento; }
            set
            {
                _fechaPedimento = value;
            }
        }

        /// <summary>
        /// Starts null; nothing in this class sets it.
        /// </summary>
        private VentaDetalle _detalle;
        public VentaDetalle Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
            }
        }

        private string _aduana;
        public string Aduana
        {
            get { return _aduana; }
            set { _aduana = value; }
        }

        private string _agenciaAduanal;
        public string AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set { _agenciaAduanal = value; }
        }

        /// <summary>
        /// Kept as a string, so any arithmetic on the quantity requires the caller to parse it and
        /// to handle text that is not a number.
        /// </summary>
        private string _cantidadSalidaPedimento;

        public string CantidadSalidaPedimento
        {
            get { return _cantidadSalidaPedimento; }
            set { _cantidadSalidaPedimento = value; }
        }

        
    }

    public class ListaVentaDetalleSeriePedimento : ObservableCollection<VentaDetalleSeriePedimento>
    {
    }
}
