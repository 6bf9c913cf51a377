/*
 * Represents a TipoCambio record: a Moneda, a date, Venta and Compra rates, an InformacionGenerica
 * and an Id. Stored properties call RaisePropertyChange after assignment. The Render properties
 * turn the stored values into display strings on each read and show zero rates as empty text. Both
 * constructors create a default InformacionGenerica and Moneda, which MonedaRender relies on
 * because it reads Moneda without a null check.
 */
using System;
using System.ServiceModel.DomainServices.Client;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCambio : PropertyChange
    {
        #region Propiedades
        private Moneda _moneda;
        private DateTime _fecha;
        private decimal _venta;
        private decimal _compra;
        private InformacionGenerica _informacionGenerica;
        private int _id;
        #endregion
        #region Propiedades Get/Set

        public Moneda Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                _moneda = value;

                RaisePropertyChange("Moneda");
            }
        }
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;

                RaisePropertyChange("Fecha");
            }
        }

        /// <summary>
        /// Fixed dd/MM/yyyy pattern. Fecha is a non-nullable DateTime, so an unset record shows
        /// DateTime.MinValue formatted rather than an empty string.
        /// </summary>
        public string FechaRender
        {
            get { return _fecha.ToString("dd/MM/yyyy"); }
        }

        public decimal Venta
        {
            get
            {
                return _venta;
            }
            set
            {
                _venta = value;

                RaisePropertyChange("Venta");
            }
        }

        /// <summary>
        /// Pads Moneda.Clave to at least two digits, so 1 shows as 01. It throws if Moneda has been
        /// set to null after construction.
        /// </summary>
        public string MonedaRender
        {

            get
            {
                return Moneda.Clave.ToString("00");
            }
        }

        /// <summary>
        /// Constant caption text that does not depend on any field.
        /// </summary>
        public string LigaSat
        {
            get { return "Tipo de Cambio SAT"; }
        }

        /// <summary>
        /// Zero shows as empty text. Any other rate shows at least two and at most six decimals, so
        /// 17.5 gives 17.50 and 17.123456789 gives 17.123457.
        /// </summary>
        public string VentaRender
        {

            get
            {
                string value = "";
                if (Venta != 0)
                {
                    value = Venta.ToString("0.00####");
                }
                return value;
            }
        }

        public decimal Compra
        {
            get
            {
                return _compra;
            }
            set
            {
                _compra = value;

                RaisePropertyChange("Compra");
            }
        }

        public string CompraRender
        {

            get
            {
                string value = "";
                if (Compra != 0)
                {
                    // Same pattern as VentaRender, except the format string ends with two literal
                    // spaces, so a nonzero result carries them, for example 17.50 followed by two
                    // spaces.
                    value = Compra.ToString("0.00####  ");
                }
                return value;
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return _informacionGenerica;
            }
            set
            {
                _informacionGenerica = value;

                RaisePropertyChange("InformacionGenerica");
            }
        }
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;

                RaisePropertyChange("Id");
            }
        }
        #endregion

        /// <summary>
        /// On a new instance both references are null, so each branch runs and RaisePropertyChange
        /// is called for InformacionGenerica and Moneda during construction.
        /// </summary>
        public TipoCambio()
        {

            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
            if (this.Moneda == null)
            {
                this.Moneda = new Moneda();
            }
        }

        /// <summary>
        /// Sets Id and then repeats the parameterless constructor's initialisation, which must be
        /// kept in step with it.
        /// </summary>
        public TipoCambio(int id)
        {
            Id = id;
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
            if (this.Moneda == null)
            {
                this.Moneda = new Moneda();
            }
        }
    }

    public class ListaTipoCambio : System.Collections.ObjectModel.ObservableCollection<TipoCambio>
    {
        public ListaTipoCambio()
        {

        }
    }
}
