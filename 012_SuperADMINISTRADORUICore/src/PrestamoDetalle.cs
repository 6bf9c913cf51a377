/*
 * Holds one detail row of a Prestamo: a number, an optional date, the amount, interest, a value
 * named Tia, total, balance and payment, plus a reference to the parent Prestamo. Every setter
 * except Prestamo's stores the value and passes its property name to RaisePropertyChange. The
 * Render properties turn these values into display text on each read. They raise nothing
 * themselves, so setting Importe notifies Importe but not ImporteRender.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PrestamoDetalle : PropertyChange
    {

        #region Variables
        private int _id;
        private DateTime? _fecha;
        private decimal _importe;
        private decimal _interes;
        private decimal _tia;
        private decimal _total;
        private decimal _saldo;
        private decimal _abono;
        private Prestamo _prestamo;
        private int _numero;
        #endregion

        #region Propiedades

        public int Id
        {
            get
            { return _id; }

            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public DateTime? Fecha
        {
            get
            { return _fecha; }

            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        public decimal Importe
        {
            get
            { return _importe; }

            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public decimal Interes
        {
            get
            { return _interes; }

            set
            {
                _interes = value;
                RaisePropertyChange("Interes");
            }
        }

        public decimal Tia
        {
            get
            { return _tia; }

            set
            {
                _tia = value;
                RaisePropertyChange("Tia");
            }
        }
        public decimal Total
        {
            get
            { return _total; }

            set
            {
                _total = value;
                RaisePropertyChange("Total");
            }
        }

        public decimal Saldo
        {
            get
            { return _saldo; }

            set
            {
                _saldo = value;
                RaisePropertyChange("Saldo");
            }
        }

        public decimal Abono
        {
            get
            { return _abono; }

            set
            {
                _abono = value;
                RaisePropertyChange("Abono");
            }
        }

        /// <summary>
        /// Unlike the other setters, this one raises no notification when the parent loan is
        /// replaced.
        /// </summary>
        public Prestamo Prestamo
        {
            get { return _prestamo; }
            set
            {
                _prestamo = value;

            }
        }
        public int Numero
        {
            get { return _numero; }
            set
            {
                _numero = value;
                RaisePropertyChange("Numero");

            }
        }
        #endregion

        #region ============== Propieadades calculadas
        public string FechaRender
        {
            get
            {
                // A null date shows as empty text; otherwise the short date pattern of the current
                // culture is used.
                if (Fecha != null)
                    return Fecha.Value.ToShortDateString();
                else
                    return "";
            }

        }
        public string ImagenRender
        {
            get
            {
                // Any nonzero Numero, negative included, returns the relative path of the icon; 0
                // returns empty text.
                if (this.Numero != 0)
                    return "Content/css/iconos/equis.png";
                return "";
            }

        }
        public string ImporteRender
        {
            // Formats with thousands grouping and exactly two decimals under the current culture.
            // For example, 1234.567 gives "1,234.57" where "," groups and "." marks decimals.
            get
            { return Importe.ToString("#,##0.00"); }


        }
        public string InteresRender
        {
            // Same format as ImporteRender, so 0 shows as "0.00" rather than as empty text.
            get
            { return Interes.ToString("#,##0.00"); }
        }
        public string TiaRender
        {
            get
            { return Tia.ToString("#,##0.00"); }
        }
        public string TotalRender
        {
            get
            { return Total.ToString("#,##0.00"); }
        }
        public string SaldoRender
        {
            // Balance uses the same fixed two-decimal format, and negative values keep their minus
            // sign, so -50 gives "-50.00".
            get
            { return Saldo.ToString("#,##0.00"); }
        }
        public string AbonoRender
        {
            get
            { return Abono.ToString("#,##0.00"); }
        }
        #endregion
    }

    public class ListaPrestamoDetalle : ObservableCollection<PrestamoDetalle>
    {
    }
}
