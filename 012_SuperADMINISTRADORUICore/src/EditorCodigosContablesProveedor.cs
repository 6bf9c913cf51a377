/*
 * Pairs a company and a supplier with up to nine accounting code strings, exposed as bindable
 * properties, and adds a list type that holds such rows. Each setter stores its value and calls
 * RaisePropertyChange with the property name, which the class inherits from PropertyChange.
 * EmpresaRender is the one computed member: it reads Empresa and formats its Clave as three-digit
 * text for display.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CodigosContablesProveedor : PropertyChange
    {
        #region PROPIEDADES
        /// <summary>
        /// Id defaults to 0 and both references default to null, so EmpresaRender must cope with a
        /// row created without a company.
        /// </summary>
        int _id;
        EmpresaDTO _empresa;
        ProveedorDTO _proveedor;
        /// <summary>
        /// The nine codes are independent slots. None is required, and nothing here checks for
        /// duplicates across slots or rows.
        /// </summary>
        string _codigoContable;
        string _codigoContable2;
        string _codigoContable3;
        string _codigoContable4;
        string _codigoContable5;
        string _codigoContable6;
        string _codigoContable7;
        string _codigoContable8;
        string _codigoContable9;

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

        /// <summary>
        /// Setting Empresa passes only "Empresa" to RaisePropertyChange and never "EmpresaRender".
        /// The rendered text is simply recomputed whenever it is read again.
        /// </summary>
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public ProveedorDTO Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string CodigoContable
        {
            get
            {
                return _codigoContable;
            }
            set
            {
                _codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }

        public string CodigoContable2
        {
            get
            {
                return _codigoContable2;
            }
            set
            {
                _codigoContable2 = value;
                RaisePropertyChange("CodigoContable2");
            }
        }

        public string CodigoContable3
        {
            get
            {
                return _codigoContable3;
            }
            set
            {
                _codigoContable3 = value;
                RaisePropertyChange("CodigoContable3");
            }
        }

        public string CodigoContable4
        {
            get
            {
                return _codigoContable4;
            }
            set
            {
                _codigoContable4 = value;
                RaisePropertyChange("CodigoContable4");
            }
        }

        public string CodigoContable5
        {
            get
            {
                return _codigoContable5;
            }
            set
            {
                _codigoContable5 = value;
                RaisePropertyChange("CodigoContable5");
            }
        }
        public string CodigoContable6
        {
            get
            {
                return _codigoContable6;
            }
            set
            {
                _codigoContable6 = value;
                RaisePropertyChange("CodigoContable6");
            }
        }

        public string CodigoContable7
        {
            get
            {
                return _codigoContable7;
            }
            set
            {
                _codigoContable7 = value;
                RaisePropertyChange("CodigoContable7");
            }
        }

        public string CodigoContable8
        {
            get
            {
                return _codigoContable8;
            }
            set
            {
                _codigoContable8 = value;
                RaisePropertyChange("CodigoContable8");
            }
        }

        public string CodigoContable9
        {
            get
            {
                return _codigoContable9;
            }
            set
            {
                _codigoContable9 = value;
                RaisePropertyChange("CodigoContable9");
            }
        }

        /// <summary>
        /// Returns the company key zero-padded to at least three digits, or an empty string when no
        /// company is set.
        /// </summary>
        public string EmpresaRender
        {
            get
            {
                if (this.Empresa != null)
                {
                    // The "000" pattern pads but never truncates: a Clave of 7 gives "007", 45
                    // gives "045", and 1234 stays "1234".
                    return this.Empresa.Clave.ToString("000");
                }
                return "";
            }
        }
        #endregion
    }

    /// <summary>
    /// Adds no members to ObservableCollection, so it keeps the base collection's behaviour,
    /// including its add and remove notifications and its acceptance of duplicate or null items.
    /// </summary>
    public class ListaCodigosContablesProveedor : ObservableCollection<CodigosContablesProveedor>
    {
    }
}
