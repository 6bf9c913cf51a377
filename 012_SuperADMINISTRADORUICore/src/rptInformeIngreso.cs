/*
 * Carries the options of an income report as plain fields with no change notification: title, date
 * range, whether pending items are included, ordering, page-break flags by company, branch,
 * document type and document, and text filters for company, branch, sale and pending document
 * types, series, folio, chequebook and payment method.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptInformeIngreso
    {
        private string _titulo;
        public string Titulo { get { return _titulo; } set { _titulo = value; } }

        private DateTime _fechaInicio;
        /// <summary>
        /// No rule keeps FechaInicio at or before FechaFin.
        /// </summary>
        public DateTime FechaInicio { get { return _fechaInicio; } set { _fechaInicio = value; } }

        private DateTime _fechaFin;
        public DateTime FechaFin { get { return _fechaFin; } set { _fechaFin = value; } }

        private bool _incluirPendientes;
        public bool IncluirPendientes { get { return _incluirPendientes; } set { _incluirPendientes = value; } }

        private int _orden;
        public int Orden { get { return _orden; } set { _orden = value; } }

        private bool _saltoEmpresa;
        public bool SaltoEmpresa { get { return _saltoEmpresa; } set { _saltoEmpresa = value; } }

        private bool _saltoSucursal;
        public bool SaltoSucursal { get { return _saltoSucursal; } set { _saltoSucursal = value; } }

        private bool _saltoTipoComprobante;
        public bool SaltoTipoComprobante { get { return _saltoTipoComprobante; } set { _saltoTipoComprobante = value; } }

        private string _empresa;
        public string Empresa { get { return _empresa; } set { _empresa = value; } }

        private string _sucursal;
        public string Sucursal { get { return _sucursal; } set { _sucursal = value; } }

        private string _tipoComprobante ;
        /// <summary>
        /// The property is named TipoComprobanteVenta while its field is _tipoComprobante; this is
        /// the only pair in the class whose names differ.
        /// </summary>
        public string TipoComprobanteVenta { get { return _tipoComprobante; } set { _tipoComprobante = value; } }

        private string _tipoComprobantePendiente;
        public string TipoComprobantePendiente { get { return _tipoComprobantePendiente; } set { _tipoComprobantePendiente = value; } }

        private string _serie;
        public string Serie { get { return _serie; } set { _serie = value; } }

        private string _folio;
        /// <summary>
        /// Folio is a string here, so empty or non-numeric values pass through unchecked.
        /// </summary>
        public string Folio { get { return _folio; } set { _folio = value; } }

        private string _chequera;
        public string Chequera { get { return _chequera; } set { _chequera = value; } }

        private string _metodoPago;
        public string MetodoPago { get { return _metodoPago; } set { _metodoPago = value; } }

        private bool _saltoComprobante;
        public bool SaltoComprobante { get { return _saltoComprobante; } set { _saltoComprobante = value; } }
    }
}
