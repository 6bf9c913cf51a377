/*
 * Import row for one poliza line, on top of EntidadBaseImportar. It holds company, branch and
 * supplier keys, the poliza type, number, date and line, an invoice reference and date, six
 * decimal amounts and a UUID string. The constructor only replaces null strings with empty ones;
 * every other field keeps its default until set.
 */
using System;

namespace VelleLio.Infraestructure.Core
{
    public class PolizaDatosDIOTImportar : EntidadBaseImportar
    {
        #region Contructor
        /// <summary>
        /// TipoPoliza, Factura and UUID are read through their getters and set to empty strings
        /// only when null. Code that reads them right after construction can therefore call string
        /// members without a null check. Only these three strings get this treatment, and the
        /// setters still accept null afterwards.
        /// </summary>
        public PolizaDatosDIOTImportar()
        {
            if (TipoPoliza == null)
            {
                TipoPoliza = "";
            }

            if (Factura == null)
            {
                Factura = "";
            }

            if (UUID == null)
            {
                UUID = "";
            }


        }
        #endregion

        #region Miembros
        private int _empresa;
        private int _sucursal;
        private int _proveedor;
        private string _tipoPoliza;
        private int _polizaNumero;

        /// <summary>
        /// Nullable, so a row can leave the poliza date unset; null here is a different state from
        /// DateTime.MinValue, which a plain DateTime field would hold by default.
        /// </summary>
        private DateTime? _polizaFecha;
        private int _polizaRenglon;
        private string _factura;



        /// <summary>
        /// Nullable like PolizaFecha, so an invoice without a date stays null.
        /// </summary>
        private DateTime? _facturaFecha;
        /// <summary>
        /// The decimal amounts from here down start at 0, and the setters take any value, negatives
        /// included.
        /// </summary>
        private decimal _subTotalGravado;
        private decimal _subTotalExcento;
        private decimal _subTotalTasaCero;
        private decimal _iVA;

        private decimal _iSRRetenido;
        private decimal _iVARetenido;

        private string _uUID;
        #endregion

        #region Propiedades
        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public int Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        public int PolizaNumero
        {
            get { return _polizaNumero; }
            set { _polizaNumero = value; }
        }


        public DateTime? PolizaFecha
        {
            get { return _polizaFecha; }
            set { _polizaFecha = value; }
        }

        public int PolizaRenglon
        {
            get { return _polizaRenglon; }
            set { _polizaRenglon = value; }
        }

        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        public DateTime? FacturaFecha
        {
            get { return _facturaFecha; }
            set { _facturaFecha = value; }
        }

        public decimal SubTotalGravado
        {
            get { return _subTotalGravado; }
            set { _subTotalGravado = value; }
        }

        public decimal SubTotalExcento
        {
            get { return _subTotalExcento; }
            set { _subTotalExcento = value; }
        }

        public decimal SubTotalTasaCero
        {
            get { return _subTotalTasaCero; }
            set { _subTotalTasaCero = value; }
        }

        public decimal IVA
        {
            get { return _iVA; }
            set { _iVA = value; }
        }

        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }

        public decimal IVARetenido
        {
            get { return _iVARetenido; }
            set { _iVARetenido = value; }
        }

        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }


        #endregion
    }
}
