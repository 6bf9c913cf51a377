/*
 * Holds the parameters Fecha, Empresa, Cuenta, Tipo and Proveedor for one report run; each setter
 * stores the value and then calls RaisePropertyChange with the property's name.
 */
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptSaldosConVencimientos : PropertyChange
    {
        /// <summary>
        /// Non-nullable, so an unset Fecha reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        /// <summary>
        /// Empresa, Cuenta and Proveedor are strings with null as their unset value.
        /// </summary>
        private string _empresa;
        public string Empresa
        {
            get { return _empresa;}
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private string _cuenta;
        public string Cuenta
        {
            get { return _cuenta; }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        /// <summary>
        /// This Tipo is a string, unlike the enum-typed Tipo of ItemCuentaContable.
        /// </summary>
        private string _tipo;
        public string Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        private string _proveedor;
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }
    }
}
