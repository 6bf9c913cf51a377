/*
 * A row for a grid of twelve monthly decimal amounts plus a stored annual total, with an int id,
 * an int Clave and a text Concepto. Each amount has a Render property that returns an empty string
 * for zero and grouped text with two decimals otherwise, so zero cells look blank. The row raises
 * no change notifications. ListaCostodeProduccionPorMesAnualizado holds the rows in an
 * ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Mes1 to Mes12 are twelve separate fields, not an array, so code that loops over months has
    /// to name each property.
    /// </summary>
    public class CostodeProduccionPorMesAnualizado
    {
        #region Variables
        private int _id;
        private int _clave;
        private string _concepto;
        private decimal _mes1;
        private decimal _mes2;
        private decimal _mes3;
        private decimal _mes4;
        private decimal _mes5;
        private decimal _mes6;
        private decimal _mes7;
        private decimal _mes8;
        private decimal _mes9;
        private decimal _mes10;
        private decimal _mes11;
        private decimal _mes12;
        /// <summary>
        /// TotalAnual is stored on its own. Nothing here sums Mes1 to Mes12 into it, so it can
        /// disagree with the months if the caller does not keep it in step.
        /// </summary>
        private decimal _totalAnual;
        #endregion
        #region Propiedades
        /// <summary>
        /// The parameterless constructor leaves Clave at 0. The overload below sets only Clave, and
        /// every amount starts at 0.
        /// </summary>
        public CostodeProduccionPorMesAnualizado() { }
        public CostodeProduccionPorMesAnualizado(int clave)
        {
            // This assigns through the property; since the setter is a plain store, the effect is
            // the same as writing the field.
            this.Clave = clave;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        public decimal Mes1
        {
            get { return _mes1; }
            set { _mes1 = value; }
        }
        public decimal Mes2
        {
            get { return _mes2; }
            set { _mes2 = value; }
        }
        public decimal Mes3
        {
            get { return _mes3; }
            set { _mes3 = value; }
        }
        public decimal Mes4
        {
            get { return _mes4; }
            set { _mes4 = value; }
        }
        public decimal Mes5
        {
            get { return _mes5; }
            set { _mes5 = value; }
        }
        public decimal Mes6
        {
            get { return _mes6; }
            set { _mes6 = value; }
        }
        public decimal Mes7
        {
            get { return _mes7; }
            set { _mes7 = value; }
        }
        public decimal Mes8
        {
            get { return _mes8; }
            set { _mes8 = value; }
        }
        public decimal Mes9
        {
            get { return _mes9; }
            set { _mes9 = value; }
        }
        public decimal Mes10
        {
            get { return _mes10; }
            set { _mes10 = value; }
        }
        public decimal Mes11
        {
            get { return _mes11; }
            set { _mes11 = value; }
        }
        public decimal Mes12
        {
            get { return _mes12; }
            set { _mes12 = value; }
        }
        public decimal TotalAnual
        {
            get { return _totalAnual; }
            set { _totalAnual = value; }
        }

        public string Mes1Render
        {
            get
            {
                String regresa = "";
                // An exact zero gives "", so a cell with no amount shows blank instead of "0.00".
                // Negative amounts still print, with a leading "-".
                if (_mes1 != 0)
                    regresa = _mes1.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes2Render
        {
            get
            {
                String regresa = "";
                if (_mes2 != 0)
                    regresa = _mes2.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes3Render
        {
            get
            {
                String regresa = "";
                if (_mes3 != 0)
                    regresa = _mes3.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes4Render
        {
            get
            {
                String regresa = "";
                if (_mes4 != 0)
                    regresa = _mes4.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes5Render
        {
            get
            {
                String regresa = "";
                if (_mes5 != 0)
                    regresa = _mes5.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes6Render
        {
            get
            {
                String regresa = "";
                if (_mes6 != 0)
                    regresa = _mes6.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes7Render
        {
            get
            {
                String regresa = "";
                if (_mes7 != 0)
                    regresa = _mes7.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes8Render
        {
            get
            {
                String regresa = "";
                if (_mes8 != 0)
                    regresa = _mes8.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes9Render
        {
            get
            {
                String regresa = "";
                if (_mes9 != 0)
                    regresa = _mes9.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes10Render
        {
            get
            {
                String regresa = "";
                if (_mes10 != 0)
                    regresa = _mes10.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes11Render
        {
            get
            {
                String regresa = "";
                if (_mes11 != 0)
                    regresa = _mes11.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string Mes12Render
        {
            get
            {
                String regresa = "";
                if (_mes12 != 0)
                    regresa = _mes12.ToString("#,###,##0.00");
                return regresa;
            }
        }

        public string TotalRender
        {
            get
            {
                String regresa = "";
                // This uses the same blank-for-zero rule as the months, applied to the stored
                // TotalAnual rather than to a sum of the months.
                if (_totalAnual != 0)
                    regresa = _totalAnual.ToString("#,###,##0.00");
                return regresa;
            }
        }
        #endregion
    }
    /// <summary>
    /// An empty ObservableCollection subclass holding the rows for one grid.
    /// </summary>
    public class ListaCostodeProduccionPorMesAnualizado : ObservableCollection<CostodeProduccionPorMesAnualizado> { }
}
