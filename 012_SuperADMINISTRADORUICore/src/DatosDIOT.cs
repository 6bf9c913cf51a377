/*
 * Holds one purchase record of DIOT data: invoice text, taxed, exempt and zero-rate subtotals,
 * IVA, withheld IVA and ISR, IEPS and hotel tax, both RFCs, dates, payment days, total, UUID,
 * company and branch ids and the supplier. It also defines an observable list of such records.
 * Amounts are independent stored values, and nothing in the class computes one from another. Each
 * setter except Proveedor's calls RaisePropertyChange with the property name after storing.
 */
using System;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DatosDIOT : PropertyChange
    {
        /// <summary>
        /// Factura is plain text, with no format or uniqueness check.
        /// </summary>
        private string _factura;
        public string Factura
        {
            get
            {
                return _factura;
            }
            set
            {
                _factura = value;
                RaisePropertyChange("Factura");
            }
        }

        /// <summary>
        /// Each subtotal is set on its own; nothing checks how SubTotalGravado, SubTotalExento and
        /// SubTotalTasaCero relate to each other or to Total.
        /// </summary>
        private decimal _subTotalGravado;
        public decimal SubTotalGravado
        {
            get
            {
                return _subTotalGravado;
            }
            set
            {
                _subTotalGravado = value;
                RaisePropertyChange("SubTotalGravado");
            }
        }

        private decimal _subTotalExento;

        public decimal SubTotalExento
        {
            get
            {
                return _subTotalExento;
            }
            set
            {
                _subTotalExento = value;
                RaisePropertyChange("SubTotalExento");
            }
        }

        private decimal _subTotalTasaCero;
        public decimal SubTotalTasaCero
        {
            get
            {
                return _subTotalTasaCero;
            }
            set
            {
                _subTotalTasaCero = value;
                RaisePropertyChange("SubTotalTasaCero");
            }
        }

        //Iva
        private decimal _iVAGravado;
        /// <summary>
        /// IVAGravado is stored as given rather than computed from SubTotalGravado, so changing the
        /// subtotal does not update it.
        /// </summary>
        public decimal IVAGravado
        {
            get
            {
                return _iVAGravado;
            }
            set
            {
                _iVAGravado = value;
                RaisePropertyChange("IVAGravado");
            }
        }

        //Iva Retenido
        private decimal _iVARetenido;
        /// <summary>
        /// Withheld amounts keep whatever sign they are given, since no sign convention is
        /// enforced.
        /// </summary>
        public decimal IVARetenido
        {
            get
            {
                return _iVARetenido;
            }
            set
            {
                _iVARetenido = value;
                RaisePropertyChange("IVARetenido");
            }
        }

        //Isr Retenido
        private decimal _iSRRetenido;
        public decimal ISRRetenido
        {
            get
            {
                return _iSRRetenido;
            }
            set
            {
                _iSRRetenido = value;
                RaisePropertyChange("ISRRetenido");
            }
        }
        //Fecha de la Compra
        private DateTime? _fecha;
        /// <summary>
        /// Fecha and FechaVencimiento are nullable, so null means no date. Nothing checks that the
        /// due date falls after the purchase date or agrees with DiasPago.
        /// </summary>
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        private DateTime? _fechaVencimiento;
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; RaisePropertyChange("FechaVencimiento"); }
        }

        private decimal _iEPS;
        public decimal IEPS
        {
            get
            {
                return _iEPS;
            }
            set
            {
                _iEPS = value;
                RaisePropertyChange("IEPS");
            }
        }

        private decimal _impHotelero;
        public decimal ImpHotelero
        {
            get { return _impHotelero; }
            set { _impHotelero = value; RaisePropertyChange("ImpHotelero"); }
        }

        /// <summary>
        /// Both RFC values are plain strings with no format or length check.
        /// </summary>
        private string _rFCReceptor;
        public string RFCReceptor
        {
            get { return _rFCReceptor; }
            set { _rFCReceptor = value; RaisePropertyChange("RFCReceptor"); }
        }

        private string _rFCEmisor;
        public string RFCEmisor
        {
            get { return _rFCEmisor; }
            set { _rFCEmisor = value; RaisePropertyChange("RFCEmisor"); }
        }

        private int _empresaId;
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; RaisePropertyChange("EmpresaId"); }
        }

        private int _sucursalId;
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; RaisePropertyChange("SucursalId"); }
        }

        /// <summary>
        /// The Proveedor setter stores the value without calling RaisePropertyChange, unlike the
        /// other setters in this class.
        /// </summary>
        private ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
            }
        }


        private int _diasPago;
        public int DiasPago
        {
            get { return _diasPago; }
            set { _diasPago = value; RaisePropertyChange("DiasPago"); }
        }

        /// <summary>
        /// Total starts at zero and changes only by assignment, not from the subtotals and taxes.
        /// </summary>
        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set { _total = value; RaisePropertyChange("Total"); }
        }

        /// <summary>
        /// UUID is a plain string, and nothing checks it against other rows.
        /// </summary>
        private string _uUID;
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; RaisePropertyChange("UUID"); }
        }
    }

    public class ListaDatosDIOT : ObservableCollection<DatosDIOT>
    {
        public ListaDatosDIOT()
        {
        }
    }
}
