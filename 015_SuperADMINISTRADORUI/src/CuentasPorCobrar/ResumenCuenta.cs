/*
 * Holds one account summary line for data binding: id, account number, description, record count
 * and amount. Each setter stores its value, then passes the property name to the inherited
 * RaisePropertyChange so bound views can refresh. ImporteRender is a read-only formatted view of
 * the amount.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    class ResumenCuenta:PropertyChange
    {
        #region "Campos"
        
        private long _id;

        public long Id { 
            get { return _id; }
            set {
                _id=value;
                // Raised on every assignment, even when the new value equals the old one.
                RaisePropertyChange("Id");
            }
        }

        private int _cuenta;

        public int Cuenta
        {
            get { return _cuenta; }
            set {
                _cuenta=value;
                RaisePropertyChange("Cuenta");
            }
        }

        private string _descripcion;

        public string Descripcion
        {
            get { return _descripcion; }
            set {
                _descripcion = value;
                RaisePropertyChange("Descripcion");
            }
        }

        private int _registros;

        public int Registros
        {
            get { return _registros; }
            set {
                _registros=value;
                RaisePropertyChange("Registros");
            }
        }

        private decimal _importe;

        public decimal Importe
        {
            get { return _importe; }
            set {
                _importe=value;
                RaisePropertyChange("Importe");
            }
        }

        public string ImporteRender { 
            // Groups thousands and always shows two decimals, using the current culture: 1234567.5
            // gives "1,234,567.50" under en-US.
            get { return _importe.ToString("#,##0.00"); }
        }

        #endregion

        #region "Constructores"

        /// <summary>
        /// Properties keep their defaults (0, or null for Descripcion) until set.
        /// </summary>
        public ResumenCuenta()
        {
        }

        #endregion
    }
}
