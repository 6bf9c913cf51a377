/*
 * Carries the parameters and header values of a report on account changes for sales. These are a
 * title, an optional date range, integer content and order options, company and branch, and the
 * voucher type, series, folio, old and new account and user values. The first seven properties
 * raise change notifications through the PropertyChange base. TipoComprobante through Usuario only
 * store their values, so a bound view does not refresh when those change.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCambioCuentaVenta : PropertyChange
    {
        private string titulo;
        public string Titulo
        {
            get { return titulo; }
            set { titulo = value;RaisePropertyChange("Titulo"); }
        }
        
        /// <summary>
        /// Nullable dates: null means no date has been chosen, and nothing here checks that
        /// FechaInicio precedes FechaFin.
        /// </summary>
        private Nullable<DateTime> _fechaInicio;
        public Nullable<DateTime> FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        private Nullable<DateTime> _fechaFin;
        public Nullable<DateTime> FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        /// <summary>
        /// Contenido and Ordenado are integer codes whose meaning is set by the code that reads
        /// them; both start at 0.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        private int _ordenado;
        public int Ordenado
        {
            get { return _ordenado; }
            set { _ordenado = value;RaisePropertyChange("Ordenado"); }
        }

        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        
        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private string _tipoComprobante;
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Folio is a string here, unlike the long Folio in FacturaPorPagarCXP.
        /// </summary>
        private string _folio;
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        private string _cuentaAnterior;
        public string CuentaAnterior
        {
            get { return _cuentaAnterior; }
            set { _cuentaAnterior = value; }
        }

        private string _cuentaNueva;
        public string CuentaNueva
        {
            get { return _cuentaNueva; }
            set { _cuentaNueva = value; }
        }

        private string _usuario;
        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
    }
}
