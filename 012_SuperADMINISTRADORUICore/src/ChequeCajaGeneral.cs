/*
 * Carries one cheque's data: three flags, identifiers, the cheque number, Banco, Fecha,
 * comprobante type, Serie and Folio, Importe, several text fields, and links to a Venta and a
 * CorteCajaGeneral. The class derives from nothing and its setters only store values, so it raises
 * no change notification when a property is set. Three get-only Render properties turn Confirmado,
 * Fecha and Importe into display text each time they are read.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ChequeCajaGeneral
    {
        private bool _tieneComplemento;
        private bool _confirmado;
        private bool _automatico;
        private long _idDatosCheque;
        private string _observaciones;
        private string _numeroCheque;
        private Banco _banco;
        private DateTime _fecha;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private SerieFolioDocumentoDTO _serie;
        /// <summary>
        /// Folio is a long kept apart from Serie, and nothing here combines them into one number.
        /// </summary>
        private long _folio;
        private decimal _importe;
        private long _id;
        private string _numeroAutorizacion;
        private string _numeroCuentaProteccion;
        private string _nombre;
        private Venta _venta;
        private CorteCajaGeneral _corteCaja;

        public virtual bool TieneComplemento
        {
            get
            {
                return _tieneComplemento;
            }

            set
            {
                _tieneComplemento = value;
            }
        }
        public virtual bool Confirmado
        {
            get
            {
                return _confirmado;
            }

            set
            {
                _confirmado = value;
            }
        }
        public virtual bool Automatico
        {
            get
            {
                return _automatico;
            }

            set
            {
                _automatico = value;
            }
        }
        /// <summary>
        /// IdDatosCheque is a separate long from Id, and the class does not relate the two.
        /// </summary>
        public virtual long IdDatosCheque
        {
            get
            {
                return _idDatosCheque;
            }

            set
            {
                _idDatosCheque = value;
            }
        }
        public virtual string Observaciones
        {
            get
            {
                return _observaciones;
            }

            set
            {
                _observaciones = value;
            }
        }
        public virtual string NumeroCheque
        {
            get
            {
                return _numeroCheque;
            }

            set
            {
                _numeroCheque = value;
            }
        }
        public virtual Banco Banco
        {
            get
            {
                return _banco;
            }

            set
            {
                _banco = value;
            }
        }
        public virtual DateTime Fecha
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
        public virtual TipoComprobanteVentaDTO TipoComprobante
        {
            get
            {
                return _tipoComprobante;
            }

            set
            {
                _tipoComprobante = value;
            }
        }
        public virtual SerieFolioDocumentoDTO Serie
        {
            get
            {
                return _serie;
            }

            set
            {
                _serie = value;
            }
        }
        public virtual long Folio
        {
            get
            {
                return _folio;
            }

            set
            {
                _folio = value;
            }
        }
        /// <summary>
        /// Importe is stored as given, and ImporteRender reads it on every call, so the text always
        /// matches the current value.
        /// </summary>
        public virtual decimal Importe
        {
            get
            {
                return _importe;
            }

            set
            {
                _importe = value;
            }
        }
        public virtual long Id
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
        /// <summary>
        /// NumeroAutorizacion, NumeroCuentaProteccion and Nombre are not virtual, unlike the other
        /// stored properties, so a subclass cannot override them.
        /// </summary>
        public string NumeroAutorizacion
        {
            get
            {
                return _numeroAutorizacion;
            }

            set
            {
                _numeroAutorizacion = value;
            }
        }
        public string NumeroCuentaProteccion
        {
            get
            {
                return _numeroCuentaProteccion;
            }

            set
            {
                _numeroCuentaProteccion = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }

            set
            {
                _nombre = value;
            }
        }

        /// <summary>
        /// Maps Confirmado to text: false gives "No" and true gives "Si".
        /// </summary>
        public string ConfirmadoRender
        {
            get
            {
                if (!Confirmado)
                    return "No";
                else
                    return "Si";
            }
        }

        /// <summary>
        /// Formats Fecha as a two-digit day, a two-digit month and a four-digit year. The slash is
        /// replaced by the current culture's date separator, and an unassigned Fecha prints
        /// DateTime's default value.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return Fecha.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Formats Importe with group separators and two decimals, so 98765.4 becomes 98,765.40
        /// under comma grouping.
        /// </summary>
        public string ImporteRender
        {
            get
            {
                return Importe.ToString("#,##0.00");
            }
        }
        /// <summary>
        /// Venta and CorteCaja are plain references; setting one does not update the other object
        /// or any collection.
        /// </summary>
        public virtual Venta Venta
        {
            get
            {
                return _venta;
            }

            set
            {
                _venta = value;
            }
        }
        public virtual CorteCajaGeneral CorteCaja
        {
            get
            {
                return _corteCaja;
            }

            set
            {
                _corteCaja = value;
            }
        }
    }
}
