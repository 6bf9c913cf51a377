/*
 * Holds one row of a yearly accumulation: a Concepto label plus a quantity and an amount for each
 * of the twelve months. Each monthly setter stores its value and calls RaisePropertyChange with
 * its own name. The two totals are recomputed from the private month fields every time they are
 * read, so they reflect any month change without being kept up to date by the setters.
 * TotalImporte is rounded to one decimal place on the way out, while TotalCantidad is returned
 * unrounded. A named ObservableCollection holds the rows.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel.DomainServices.Client;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoInventarioAcumulado : PropertyChange
    {
        #region Propiedades
        /// <summary>
        /// Label for the row. The one-argument constructor writes it directly.
        /// </summary>
        private string _concepto;

        /// <summary>
        /// First of twelve monthly quantities, Enero through Diciembre. Decimal keeps fractional
        /// quantities exact, and each month starts at zero.
        /// </summary>
        private decimal _eneroCantidad;

        private decimal _febreroCantidad;

        private decimal _marzoCantidad;

        private decimal _abrilCantidad;

        private decimal _mayoCantidad;

        private decimal _junioCantidad;

        private decimal _julioCantidad;

        private decimal _agostoCantidad;

        private decimal _septiembreCantidad;

        private decimal _octubreCantidad;

        private decimal _noviembreCantidad;

        private decimal _diciembreCantidad;

        /// <summary>
        /// First of twelve monthly amounts, kept apart from the quantities. Their sum feeds
        /// TotalImporte.
        /// </summary>
        private decimal _eneroImporte;

        private decimal _febreroImporte;

        private decimal _marzoImporte;

        private decimal _abrilImporte;

        private decimal _mayoImporte;

        private decimal _junioImporte;

        private decimal _julioImporte;

        private decimal _agostoImporte;

        private decimal _septiembreImporte;

        private decimal _octubreImporte;

        private decimal _noviembreImporte;

        private decimal _diciembreImporte;

        /// <summary>
        /// Holds the last computed quantity total. The getter overwrites it on every read, so a
        /// value placed here by the setter lasts only until the next read.
        /// </summary>
        private decimal _totalCantidad;

        /// <summary>
        /// Holds the last unrounded amount sum. Rounding is applied only to the value the getter
        /// returns.
        /// </summary>
        private decimal _totalImporte;
        #endregion

        /// <summary>
        /// Leaves every month and total at zero and Concepto null.
        /// </summary>
        public MovimientoInventarioAcumulado()
        {
        }

        /// <summary>
        /// Assigns the backing field instead of the property, so no RaisePropertyChange("Concepto")
        /// call happens during construction.
        /// </summary>
        public MovimientoInventarioAcumulado(string concepto)
        {
            _concepto = concepto;
        }

        #region Propiedades Get/Set

        /// <summary>
        /// Every public property here carries DataMember, including the two computed totals, each
        /// of which also has a setter.
        /// </summary>
        [DataMember()]
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;

                RaisePropertyChange("Concepto");
            }
        }
        /// <summary>
        /// Monthly setters notify only their own name. No RaisePropertyChange is issued for
        /// TotalCantidad or TotalImporte when a month changes.
        /// </summary>
        [DataMember()]
        public decimal EneroCantidad
        {
            get { return _eneroCantidad; }
            set
            {
                _eneroCantidad = value;

                RaisePropertyChange("EneroCantidad");
            }
        }

        [DataMember()]
        public decimal FebreroCantidad
        {
            get { return _febreroCantidad; }
            set
            {
                _febreroCantidad = value;

                RaisePropertyChange("FebreroCantidad");
            }
        }

        [DataMember()]
        public decimal MarzoCantidad
        {
            get { return _marzoCantidad; }
            set
            {
                _marzoCantidad = value;

                RaisePropertyChange("MarzoCantidad");
            }
        }

        [DataMember()]
        public decimal AbrilCantidad
        {
            get { return _abrilCantidad; }
            set
            {
                _abrilCantidad = value;

                RaisePropertyChange("AbrilCantidad");
            }
        }

        [DataMember()]
        public decimal MayoCantidad
        {
            get { return _mayoCantidad; }
            set
            {
                _mayoCantidad = value;

                RaisePropertyChange("MayoCantidad");
            }
        }

        [DataMember()]
        public decimal JunioCantidad
        {
            get { return _junioCantidad; }
            set
            {
                _junioCantidad = value;

                RaisePropertyChange("JunioCantidad");
            }
        }

        [DataMember()]
        public decimal JulioCantidad
        {
            get { return _julioCantidad; }
            set
            {
                _julioCantidad = value;

                RaisePropertyChange("JulioCantidad");
            }
        }

        [DataMember()]
        public decimal AgostoCantidad
        {
            get { return _agostoCantidad; }
            set
            {
                _agostoCantidad = value;

                RaisePropertyChange("AgostoCantidad");
            }
        }

        [DataMember()]
        public decimal SeptiembreCantidad
        {
            get { return _septiembreCantidad; }
            set
            {
                _septiembreCantidad = value;

                RaisePropertyChange("SeptiembreCantidad");
            }
        }

        [DataMember()]
        public decimal OctubreCantidad
        {
            get { return _octubreCantidad; }
            set
            {
                _octubreCantidad = value;

                RaisePropertyChange("OctubreCantidad");
            }
        }

        [DataMember()]
        public decimal NoviembreCantidad
        {
            get { return _noviembreCantidad; }
            set
            {
                _noviembreCantidad = value;

                RaisePropertyChange("NoviembreCantidad");
            }
        }

        [DataMember()]
        public decimal DiciembreCantidad
        {
            get { return _diciembreCantidad; }
            set
            {
                _diciembreCantidad = value;

                RaisePropertyChange("DiciembreCantidad");
            }
        }


        /// <summary>
        /// Amount for Enero. The Importe properties follow the same store-then-notify pattern as
        /// the Cantidad ones.
        /// </summary>
        [DataMember()]
        public decimal EneroImporte
        {
            get { return _eneroImporte; }
            set
            {
                _eneroImporte = value;

                RaisePropertyChange("EneroImporte");
            }
        }

        [DataMember()]
        public decimal FebreroImporte
        {
            get { return _febreroImporte; }
            set
            {
                _febreroImporte = value;

                RaisePropertyChange("FebreroImporte");
            }
        }

        [DataMember()]
        public decimal MarzoImporte
        {
            get { return _marzoImporte; }
            set
            {
                _marzoImporte = value;

                RaisePropertyChange("MarzoImporte");
            }
        }

        [DataMember()]
        public decimal AbrilImporte
        {
            get { return _abrilImporte; }
            set
            {
                _abrilImporte = value;

                RaisePropertyChange("AbrilImporte");
            }
        }

        [DataMember()]
        public decimal MayoImporte
        {
            get { return _mayoImporte; }
            set
            {
                _mayoImporte = value;

                RaisePropertyChange("MayoImporte");
            }
        }

        [DataMember()]
        public decimal JunioImporte
        {
            get { return _junioImporte; }
            set
            {
                _junioImporte = value;

                RaisePropertyChange("JunioImporte");
            }
        }

        [DataMember()]
        public decimal JulioImporte
        {
            get { return _julioImporte; }
            set
            {
                _julioImporte = value;

                RaisePropertyChange("JulioImporte");
            }
        }

        [DataMember()]
        public decimal AgostoImporte
        {
            get { return _agostoImporte; }
            set
            {
                _agostoImporte = value;

                RaisePropertyChange("AgostoImporte");
            }
        }

        [DataMember()]
        public decimal SeptiembreImporte
        {
            get { return _septiembreImporte; }
            set
            {
                _septiembreImporte = value;

                RaisePropertyChange("SeptiembreImporte");
            }
        }

        [DataMember()]
        public decimal OctubreImporte
        {
            get { return _octubreImporte; }
            set
            {
                _octubreImporte = value;

                RaisePropertyChange("OctubreImporte");
            }
        }

        [DataMember()]
        public decimal NoviembreImporte
        {
            get { return _noviembreImporte; }
            set
            {
                _noviembreImporte = value;

                RaisePropertyChange("NoviembreImporte");
            }
        }

        [DataMember()]
        public decimal DiciembreImporte
        {
            get { return _diciembreImporte; }
            set
            {
                _diciembreImporte = value;

                RaisePropertyChange("DiciembreImporte");
            }
        }

        /// <summary>
        /// Sum of the twelve monthly quantities, recomputed on each read. For example, 2.5 in
        /// EneroCantidad and 3 in MarzoCantidad with the rest at zero gives 5.5.
        /// </summary>
        [DataMember()]
        public decimal TotalCantidad
        {
            get
            {
                // Reads the private fields directly, so the sum matches what the twelve Cantidad
                // getters return.
                _totalCantidad = _eneroCantidad + _febreroCantidad + _marzoCantidad + _abrilCantidad + _mayoCantidad +
                                                               _junioCantidad + _julioCantidad + _agostoCantidad + _septiembreCantidad +
                                                               _octubreCantidad + _noviembreCantidad + _diciembreCantidad;
                return _totalCantidad;
            }
            // Stores into the field only and calls no RaisePropertyChange. The next get replaces
            // the stored value with the fresh sum.
            set
            {
                _totalCantidad = value;
            }
        }

        /// <summary>
        /// Sum of the twelve monthly amounts, rounded to one decimal place before it is returned.
        /// </summary>
        [DataMember()]
        public decimal TotalImporte
        {
            get
            {
                _totalImporte = _eneroImporte + _febreroImporte + _marzoImporte + _abrilImporte + _mayoImporte +
                                                               _junioImporte + _julioImporte + _agostoImporte + _septiembreImporte +
                                                               _octubreImporte + _noviembreImporte + _diciembreImporte;
                // Math.Round on a decimal with no MidpointRounding argument rounds halves to even,
                // so 10.25 becomes 10.2 and 10.35 becomes 10.4. Only the returned value is
                // rounded; _totalImporte keeps the full sum.
                return Math.Round(_totalImporte,1);
            }
            // As with TotalCantidad, whatever is stored here is replaced by the fresh sum on the
            // next read.
            set
            {
                _totalImporte = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Named list of rows with no added behavior.
    /// </summary>
    public class ListaMovimientoInventarioAcumulado : ObservableCollection<MovimientoInventarioAcumulado>
    {
        public ListaMovimientoInventarioAcumulado()
        {

        }
    }
}
