/*
 * Holds one account summary row (id, account number, description, record count and amount) for
 * data binding. Each setter stores its value and then raises a change notification named after the
 * property. ImporteRender is computed from the amount on every read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public class ResumenCuenta : PropertyChange
    {
        private long _id;
        private Int32 _cuenta;
        private String _descripcion;
        private Int32 _registros;
        private decimal _importe;

        public long Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get
            {
                return _id;
            }
        }

        public Int32 Cuenta
        {
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
            get
            {
                return _cuenta;
            }
        }

        public String Descripcion
        {
            set
            {
                _descripcion = value;
                RaisePropertyChange("Descripcion");
            }
            get
            {
                return _descripcion;
            }
        }

        public Int32 Registros
        {
            set
            {
                _registros = value;
                RaisePropertyChange("Registros");
            }
            get
            {
                return _registros;
            }
        }

        public decimal Importe
        {
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
            get
            {
                return _importe;
            }
        }

        /// <summary>
        /// Formats with thousands grouping and exactly two decimals, so 1234567.5 gives
        /// 1,234,567.50 under a culture that uses comma grouping and a dot decimal; 0 gives 0.00.
        /// The separators come from the current culture. The property has no setter.
        /// </summary>
        public String ImporteRender
        {
            get
            {
                return _importe.ToString("#,##0.00");
            }
            
        }
    }
}
