/*
 * Relates a Cheque to a SucursalDTO with a concept and amount, a credit-note concept and amount, a
 * supplier credit-note folio, an optional date and a UUID, an account category and an order
 * number. Setters store the value and raise a change notification named after the property.
 * SucursalNombre and the Render properties compute display text on each read; where they have
 * setters, writes are discarded. ListaChequeSucursales collects the lines.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ChequeSucursales:PropertyChange
    {
        public ChequeSucursales()
        {
        }

        private int _id;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private SucursalDTO _sucursal;

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Gives the Sucursal's Nombre, or "" when Sucursal is null. Changing Sucursal raises only
        /// "Sucursal", not "SucursalNombre", and the empty setter drops writes.
        /// </summary>
        public string SucursalNombre
        {
           get 
            {
                string valorRetornar = "";
                if (this.Sucursal != null)
                {
                    valorRetornar = this.Sucursal.Nombre;
				}
                return valorRetornar;
            }
            set
            { 
            }
        }

        private string _concepto;

        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        private decimal _importe;

        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        private string _conceptoNotaCredito;

        public string ConceptoNotaCredito
        {
            get { return _conceptoNotaCredito; }
            set
            {
                _conceptoNotaCredito = value;
                RaisePropertyChange("ConceptoNotaCredito");
            }
        }

        private decimal _importeNotaCredito;

        public decimal ImporteNotaCredito
        {
            get { return _importeNotaCredito; }
            set
            {
                _importeNotaCredito = value;
                RaisePropertyChange("ImporteNotaCredito");
            }
        }

        private Cheque _cheque;

        public Cheque Cheque
        {
            get { return _cheque; }
            set
            {
                _cheque = value;
                RaisePropertyChange("Cheque");
            }
        }

        /// <summary>
        /// Stored as given; nothing here keeps it unique or ordered within a list.
        /// </summary>
        private int _orden;

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        private string _folioNotaCreditoProveedor;

        public string FolioNotaCreditoProveedor
        {
            get { return _folioNotaCreditoProveedor; }
            set
            {
                _folioNotaCreditoProveedor = value;
                RaisePropertyChange("FolioNotaCreditoProveedor");
            }
        }

        /// <summary>
        /// Nullable, so a line can carry no credit-note date; FechaNotaCreditoProveedorRender turns
        /// that null into "".
        /// </summary>
        private DateTime? _fechaNotaCreditoProveedor;

        public DateTime? FechaNotaCreditoProveedor
        {
            get { return _fechaNotaCreditoProveedor; }
            set
            {
                _fechaNotaCreditoProveedor = value;
                RaisePropertyChange("FechaNotaCreditoProveedor");
            }
        }
        
        private string _uuidNotaCreditoProveedor;

        public string UuidNotaCreditoProveedor
        {
            get { return _uuidNotaCreditoProveedor; }
            set
            {
                _uuidNotaCreditoProveedor = value;
                RaisePropertyChange("UuidNotaCreditoProveedor");
            }
        }

        private string _cuentaCategoria;

        public string CuentaCategoria
        {
            get { return _cuentaCategoria; }
            set
            {
                _cuentaCategoria = value;
                RaisePropertyChange("CuentaCategoria");
            }
        }

        public string FechaNotaCreditoProveedorRender
        {
            get
            {
                // This check must come before .Value, which throws when the nullable has no value.
                if (FechaNotaCreditoProveedor == null)
                {
                    return "";
                }
                else
                {
                    return FechaNotaCreditoProveedor.Value.ToString("dd/MM/yyyy");
                }
            }
        }

        /// <summary>
        /// Two decimals with thousands grouping, so 2500 reads "2,500.00"; the empty setter drops
        /// writes.
        /// </summary>
        public string ImporteRender
        {
            get
            {
                return Importe.ToString("#,##0.00");  
            }
            set
            { }
        }


        /// <summary>
        /// Same mask as ImporteRender, so -150.5 reads "-150.50"; writes are dropped.
        /// </summary>
        public string ImporteNotaCreditoRender
        {
            get
            {
                return ImporteNotaCredito.ToString("#,##0.00");
            }
            set
            { }
        }
    }

    public class ListaChequeSucursales : ObservableCollection<ChequeSucursales>
    {
        public ListaChequeSucursales()
        { 
        }
    }
}
