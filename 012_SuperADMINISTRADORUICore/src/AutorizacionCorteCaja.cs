/*
 * Holds an authorization record that ties a company, a branch and a cashier user to a cut date,
 * with an authorization number and a validity flag. Each setter stores the value and then calls
 * RaisePropertyChange with the property's name as a literal string, so renaming a property without
 * updating that string would notify under the old name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core {
    public class AutorizacionCorteCaja : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private UsuarioDTO _cajero;
        public UsuarioDTO Cajero
        {
            get { return _cajero; }
            set { _cajero = value; RaisePropertyChange("Cajero"); }
        }

        private DateTime _fechaCorte;
        public DateTime FechaCorte
        {
            get { return _fechaCorte; }
            set {
                _fechaCorte = value;
                RaisePropertyChange("FechaCorte");
            }
        }

        private string _numeroAutorizacion;
        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set
            {
                _numeroAutorizacion = value;
                RaisePropertyChange("NumeroAutorizacion");
            }
        }

        /// <summary>
        /// Vigente is a plain flag set by callers; nothing in this class derives it from FechaCorte
        /// or any other field.
        /// </summary>
        private bool _vigente;
        public bool Vigente
        {
            get { return _vigente; }
            set
            {
                _vigente = value;
                RaisePropertyChange("Vigente");
            }
        }
    }
}
