/*
 * Collects the filters and options for a VAT recovery report: date range, company, chequera,
 * supplier, invoice, ordering, a charges/credits selector, a report name, a Where text and a
 * same-invoice credits flag. It holds values only; nothing here validates or builds anything from
 * them.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class objParametrosRecuperacionIva
    {
        /// <summary>
        /// The two string date renders sit beside the DateTime properties FechaInicio and FechaFin.
        /// Setting one form does not update the other.
        /// </summary>
        private string _fechaInicioRender;
        private string _fechaFinRender;
        private int _ordenado;
        private string _empresa;
        private string _chequera;
        private string _proveedor;
        private string _factura;
        private int _cargosAbonos;

        public string FechaInicioRender
        {
            get { return _fechaInicioRender; }
            set { _fechaInicioRender = value; }
        }

        public string FechaFinRender
        {
            get { return _fechaFinRender; }
            set { _fechaFinRender = value; }
        }

        /// <summary>
        /// Non-nullable, so an unset range bound reads as DateTime.MinValue.
        /// </summary>
        public DateTime FechaInicio { get; set; }

        public DateTime FechaFin { get; set; }

        /// <summary>
        /// A raw string stored as given; this class neither builds nor checks its contents.
        /// </summary>
        public string Where { get; set; }

        public string NombreReporte { get; set; }

        public bool AbonosMismaFactura { get; set; }

        /// <summary>
        /// Ordenado and CargosAbonos are plain integers. No allowed range is enforced here.
        /// </summary>
        public int Ordenado
        {
            get { return _ordenado; }
            set { _ordenado = value; }
        }

        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public string Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }

        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        public int CargosAbonos
        {
            get { return _cargosAbonos; }
            set { _cargosAbonos = value; }
        }

    }
}
