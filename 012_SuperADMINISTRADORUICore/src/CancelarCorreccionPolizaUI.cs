/*
 * Defines a record pairing an accounting code, company and branch marked Entrada with the same
 * three marked Salida, plus an integer Id, and a collection type for lists of such records. Each
 * setter stores its value and then calls RaisePropertyChange with a literal equal to the
 * property's name, so a rename must update both.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    #region CancelarCorreccionPoliza
    /// <summary>
    /// Clase UI de CorreccionPoliza
    /// </summary>
    public class CorreccionPoliza : PropertyChange

    {
        #region Variables Miembro Privadas
        /// <summary>
        /// A new instance has Id at zero and all six strings null. No constructor or setter checks
        /// them. The Entrada and Salida sets are independent, so nothing requires both to be filled
        /// or keeps them consistent.
        /// </summary>
        private int _id;
        private string _codigoContableEntrada;
        private string _empresaEntrada;
        private string _sucursalEntrada;
        private string _codigoContableSalida;
        private string _empresaSalida;
        private string _sucursalSalida;
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public CorreccionPoliza()
        {
        }

        #endregion

        #region Propiedades Publicas
        /// <summary>
        /// Id del Cancelar Corretccion Poliza
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                // The field is written before RaisePropertyChange, so anything that reads Id
                // during that call sees the new value. Every setter in this class keeps this
                // order, and none skips the call when the value is unchanged.
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        /// <summary>
        /// Codigo Poliza de entrada
        /// </summary>
        public string CodigoContableEntrada
        {
            get { return _codigoContableEntrada; }
            set
            {
                _codigoContableEntrada = value;
                RaisePropertyChange("CodigoContableEntrada");
            }
        }
        /// <summary>
        /// Empresa de entrada
        /// </summary>
        public string EmpresaEntrada
        {
            get { return _empresaEntrada; }
            set
            {
                _empresaEntrada = value;
                RaisePropertyChange("EmpresaEntrada");
            }
        }
        /// <summary>
        /// Sucursal de entrada
        /// </summary>
        public string SucursalEntrada
        {
            get { return _sucursalEntrada; }
            set
            {
                _sucursalEntrada = value;
                RaisePropertyChange("SucursalEntrada");
            }
        }
        /// <summary>
        /// Codigo Poliza de salida
        /// </summary>
        public string CodigoContableSalida
        {
            get { return _codigoContableSalida; }
            set
            {
                _codigoContableSalida = value;
                RaisePropertyChange("CodigoContableSalida");
            }
        }
        /// <summary>
        /// Empresa de Salida
        /// </summary>
        public string EmpresaSalida
        {
            get { return _empresaSalida; }
            set
            {
                _empresaSalida = value;
                RaisePropertyChange("EmpresaSalida");
            }
        }
        /// <summary>
        /// Sucursal de Salida
        /// </summary>
        public string SucursalSalida
        {
            get { return _sucursalSalida; }
            set
            {
                _sucursalSalida = value;
                RaisePropertyChange("SucursalSalida");
            }
        }
       #endregion
    }

    /// <summary>
    /// Lista de Correccion Poliza
    /// </summary>
    public class ListaCorreccionPoliza : ObservableCollection<CorreccionPoliza>
    {
        /// <summary>
        /// The empty constructor adds nothing to the base, so the list starts with no items. Adds
        /// and removes are reported by ObservableCollection.
        /// </summary>
        public ListaCorreccionPoliza()
        {
        }
    }

    #endregion
}
