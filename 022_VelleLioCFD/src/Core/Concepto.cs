/*
 * Represents one line item of a fiscal document: quantity, unit, description, prices, discounts,
 * tax data and extra free-text fields, most held as plain stored values. Only two pieces contain
 * logic. CantidadRender joins quantity and unit for display, and the Agregar methods validate
 * their input before adding customs records or a property-tax account, throwing CFDException with
 * the line number when a required value is missing. The customs list is created on first use,
 * while the property-tax account is replaced on each call.
 */
using System;
using System.Collections.Generic;


namespace VelleLio.CFD.Core
{
    public class Concepto
    {
        #region Variables/Propiedades

        private long _id;

        private decimal _cantidad;
        private string _unidad;
        private string _noIdentificacion;
        private string _descripcion;
        private decimal _valorUnitario;
        /// <summary>
        /// Importe is stored as assigned; this class never computes it from Cantidad and
        /// ValorUnitario.
        /// </summary>
        private decimal _importe;

        /// <summary>
        /// Stays null until the first AgregarInformacionAduanera call creates it, so readers of
        /// InformacionAduanera must handle null when no customs entry was added; the setter can
        /// also replace the whole list.
        /// </summary>
        private IList<InformacionAduanera> _informacionAduanera;
        private CuentaPredial _cuentaPredial;
        private bool _noImprimirEnFactura;
        private decimal _subTotalQueGravaIva;
        private decimal _totalIeps;
        private String _tipoIeps;
        private String _campoUno;
        private String _campoDos;
        private String _campoTres;
        private String _campoCuatro;

        /// <summary>
        /// The discount percentage is kept as text while Descuento holds a decimal amount; nothing
        /// here keeps the two consistent.
        /// </summary>
        private String _porcentajeDescuento;
        private string _nombreCorto;
        private decimal _subTotalTerceros;
        private decimal _ivaTerceros;

        private decimal _descuento;

        private string _claveProdServicio;
        private Impuesto _impuesto;
        private string _claveUnidadSAT;
        private string _numeroPedimento33;
        private string _complementoConcepto;
        private string _objetoImp;
        /// <summary>
        /// A list of tax lines, separate from the single Impuesto above; the two are set
        /// independently.
        /// </summary>
        private IList<Impuesto33> _impuesto33;

        public string ObjetoImp
        {
            get { return _objetoImp; }
            set { _objetoImp = value; }
        }

        public string ComplementoConcepto
        {
            get { return _complementoConcepto; }
            set { _complementoConcepto = value; }
        }

        public string NumeroPedimento33
        {
            get { return _numeroPedimento33; }
            set { _numeroPedimento33 = value; }
        }

        public string ClaveUnidadSAT
        {
            get { return _claveUnidadSAT; }
            set { _claveUnidadSAT = value; }
        }

        public Impuesto Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }

        /// <summary>
        /// Clave de producto o servicio del SAT.
        /// </summary>
        public string ClaveProdServicio
        {
            set { _claveProdServicio = value; }
            get { return _claveProdServicio; }
        }         

        public decimal Descuento
        {
            set { _descuento = value; }
            get { return _descuento; }
        }

        /// <summary>
        /// Obtiene la Cantidad y la unidad de empaque/embalaje para mostrarla juntas.
        /// </summary>
        public string CantidadRender
        {
            // Computed on every read from Cantidad and Unidad; nothing is cached.
            get
            {
                // A null or empty Unidad yields an empty string even when Cantidad is nonzero,
                // while a whitespace-only unit still passes this check.
                if (!string.IsNullOrEmpty(Unidad))
                {
                    // The format uses group separators and up to six decimals with trailing zeros
                    // dropped, following the current culture: 1234.5 with unit PZA gives
                    // 1,234.5/PZA, 0.1234567 rounds to 0.123457, and 0 gives 0/PZA.
                    return Cantidad.ToString("#,##0.######") + "/" + Unidad;
                }

                return "";
            }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public decimal IvaTerceros
        {
            get { return _ivaTerceros; }
            set { _ivaTerceros = value; }
        }

        public decimal SubTotalTerceros
        {
            get { return _subTotalTerceros; }
            set { _subTotalTerceros = value; }
        }

        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        public string PorcentajeDescuento
        {
            get { return _porcentajeDescuento; }
            set { _porcentajeDescuento = value; }
        }

        public string CampoUno
        {
            get { return _campoUno; }
            set { _campoUno = value; }
        }

        public string CampoDos
        {
            get { return _campoDos; }
            set { _campoDos = value; }
        }

        public string CampoTres
        {
            get { return _campoTres; }
            set { _campoTres = value; }
        }

        public string CampoCuatro
        {
            get { return _campoCuatro; }
            set { _campoCuatro = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public string Unidad
        {
            get { return _unidad; }
            set { _unidad = value; }
        }

        public string NoIdentificacion
        {
            get { return _noIdentificacion; }
            set { _noIdentificacion = value; }
        }

        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }


        public decimal ValorUnitario
        {
            get { return _valorUnitario; }
            set { _valorUnitario = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        #endregion

        #region ComprobanteFiscalCBB 3.2/3.3

        public IList<InformacionAduanera> InformacionAduanera
        {
            get { return _informacionAduanera; }
            set { _informacionAduanera = value; }
        }

        public CuentaPredial CuentaPredial
        {
            get { return _cuentaPredial; }
            set { _cuentaPredial = value; }
        }

        public bool NoImprimirEnFactura
        {
            get { return _noImprimirEnFactura; }
            set { _noImprimirEnFactura = value; }
        }

        public decimal SubTotalQueGravaIva
        {
            get { return _subTotalQueGravaIva; }
            set { _subTotalQueGravaIva = value; }
        }

        public decimal TotalIeps
        {
            get { return _totalIeps; }
            set { _totalIeps = value; }
        }

        public string TipoIeps
        {
            get { return _tipoIeps; }
            set { _tipoIeps = value; }
        }

        /// <summary>
        /// Impuestos del 3.3
        /// </summary>
        public IList<Impuesto33> Impuesto33
        {
            get { return _impuesto33; }
            set { _impuesto33 = value; }
        }
        #endregion
        #region Construccion
        /// <summary>
        /// Al menos se requiere un registro.
        /// </summary>
        public InformacionAduanera AgregarInformacionAduanera(String strNumero, DateTime? dtFecha, String strAduana, int iRenglon=0)
        {
            // Checks run in the order number, date, customs office, and the first missing value
            // throws, with iRenglon in the message to identify the concept (0 when the caller
            // leaves it out); whitespace-only text passes these checks.
            if (string.IsNullOrEmpty(strNumero))
            {
                throw new CFDException("Se requiere el número del documento aduanero que ampara la importación del bien del concepto " + iRenglon, 0);
            }
            if (!dtFecha.HasValue)
            {
                throw new CFDException("Se requiere la fecha de expedición del documento aduanero que ampara la importación del bien del concepto " + iRenglon, 0);
            }
            if (string.IsNullOrEmpty(strAduana))
            {
                throw new CFDException("Se requiere la aduana por la que se efectuó la importación del concepto " + iRenglon, 0);
            }

            // The list is created lazily on first use; a list assigned earlier through the
            // property setter is reused and appended to.
            if (_informacionAduanera == null)
            {
                _informacionAduanera = new List<InformacionAduanera>();
            }

            // There is no duplicate check, so adding the same document twice stores two entries;
            // dtFecha is known to have a value here, so Convert.ToDateTime yields that date.
            _informacionAduanera.Add(new InformacionAduanera()
            {
                Numero = strNumero,
                Fecha = Convert.ToDateTime(dtFecha),
                Aduana = strAduana
            });

            // The new entry was appended, so the last element is the one just created, and callers
            // can set more fields on the returned object.
            return _informacionAduanera[_informacionAduanera.Count-1];
        }

        public CuentaPredial AgregarCuentaPredial(String strNumero, int iRenglon = 0)
        {
            // An empty or null number throws before anything changes, so an earlier account stays
            // in place.
            if (string.IsNullOrEmpty(strNumero))
            {
                throw new CFDException("Se requiere el número de la cuenta predial del inmueble cubierto en caso de recibos de arrendamiento para el concepto " + iRenglon, 0);                
            }
            // Each call replaces any earlier CuentaPredial, so a concept holds at most one account
            // number.
            _cuentaPredial = new CuentaPredial();
            _cuentaPredial.Numero = strNumero;

            return _cuentaPredial;
        }
        #endregion
    }
}
