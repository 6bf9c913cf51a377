/*
 * Holds one deposit slip record for the general cash register as plain get/set state. It also has
 * three read-only text properties that format the confirmation flag, the amount and the date for
 * display. The class does not derive from PropertyChange, so setting a value raises no change
 * notification, and a view shows new values only when it reads them again. Most properties are
 * virtual, which lets a subclass override them. ListaFichaDepositoCajaGeneral groups the records
 * in an ObservableCollection, which announces adds and removals but not edits inside an item.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core

{
    public class FichaDepositoCajaGeneral
    {
        #region Variables privadas
        private bool _tieneComplemento;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private bool _confirmado;
        private string _observacionesConfirmado;
        private SerieFolioDocumentoDTO _serie;
        private MetodoPagoIngreso _formaPago;
        private Int64 _folio;
        private Banco _banco;
        private string _observaciones;
        private bool _automatico;
        private Int64 _idDatosDeposito;
        private CuentaBancaria _cuentaBancaria;
        private string _referencia;
        private DateTime _fecha;
        private Decimal _importe;
        private Int32 _id;
        private CorteCajaGeneral _corteCaja;
        #endregion

        public virtual bool TieneComplemento
        {
            get { return _tieneComplemento; }
            set { _tieneComplemento = value; }
        }

        public virtual TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public virtual bool Confirmado
        {
            get { return _confirmado; }
            set { _confirmado = value; }
        }

        public virtual string ObservacionesConfirmado
        {
            get { return _observacionesConfirmado; }
            set { _observacionesConfirmado = value; }
        }

        public virtual SerieFolioDocumentoDTO Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public MetodoPagoIngreso FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        public virtual Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public virtual Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        public virtual string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public virtual bool Automatico
        {
            get { return _automatico; }
            set { _automatico = value; }
        }

        public virtual Int64 IdDatosDeposito
        {
            get { return _idDatosDeposito; }
            set { _idDatosDeposito = value; }
        }

        public virtual CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }

        public virtual string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        public virtual DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public virtual Decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public virtual Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Computed from Confirmado on every read, with nothing stored, so it cannot fall out of
        /// step with the flag: false gives "No" and true gives "Si".
        /// </summary>
        public virtual string ConfirmadoRender
        {
            get
            {
                if (!this.Confirmado)
                    return "No";
                else
                    return "Si";
            }
        }

        public string ImporteRender
        {
            // Custom numeric format with thousands grouping and exactly two decimals, using the
            // current culture's separators. Under a culture with comma grouping and period
            // decimals, 1234.5 becomes "1,234.50" and 0 becomes "0.00".
            get { return this.Importe.ToString("#,##0.00"); }
        }

        public string FechaRender
        {
            // In a custom date format the "/" is replaced by the current culture's date separator.
            // An unset Fecha (the DateTime default) renders as "01/01/0001".
            get { return this.Fecha.ToString("dd/MM/yyyy"); }
        }

        public virtual CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }
    }

    public class ListaFichaDepositoCajaGeneral : ObservableCollection<FichaDepositoCajaGeneral>
    {
    }
}
