/*
 * Holds one client accounting-code record tied to an EmpresaDTO and a ClienteDTO, with every
 * setter calling RaisePropertyChange from the PropertyChange base, and a list type that groups
 * such records in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core {
    public class CodigosContablesCliente : PropertyChange {
        #region Propiedades
        private int _id;

        public int Id {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private ClienteDTO _cliente;

        public ClienteDTO Cliente {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        private string _codigoContable;

        public string CodigoContable {
            get { return _codigoContable; }
            set { _codigoContable = value; RaisePropertyChange("CodigoContable"); }
        }
        /// <summary>
        /// Derived from Empresa with no backing field: it pads the Clave to three digits, so 7
        /// gives 007, and gives an empty string while Empresa is null.
        /// </summary>
        public string EmpresaRender {
            get {
                if (Empresa != null)
                    return Empresa.Clave.ToString("000");
                return "";
            }
        }
        #endregion
    }

    public class ListaCodigosContablesCliente : ObservableCollection<CodigosContablesCliente> {
    }
}
