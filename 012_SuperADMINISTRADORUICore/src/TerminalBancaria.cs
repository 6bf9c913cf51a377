using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Bank card terminal; setters raise no change notifications, so bound screens do not see later
    /// edits until rebound.
    /// </summary>
    public class TerminalBancaria
    {
        #region Campos

        int _id, _clave;
        /// <summary>
        /// Company, branch and bank stay null until assigned; the constructor creates none of them.
        /// </summary>
        EmpresaDTO _empresa;
        SucursalDTO _sucursal;
        Banco _banco;
        string _nombre;
        /// <summary>
        /// The terminal number is kept as text, so any leading zeros stay as entered.
        /// </summary>
        string _numero;

        #endregion Campos

        #region Propiedades

        /// <summary>
        /// Propiedad que obtiene o establece el identificador
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o establece la clave
        /// </summary>
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o establece la empresa de la terminal bancaria
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o establece la sucursal de la terminal bancaria
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el banco de la cuenta de la terminal
        /// </summary>
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el nombre de la terminal
        /// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Propiedad que obtiene o establece el numero de la terminal  bancaria
        /// </summary>
        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        #endregion Propiedades

        #region Metodos

        public TerminalBancaria()
        { }

        #endregion Metodos
    }

    /// <summary>
    /// Observable list so bound views follow added or removed terminals.
    /// </summary>
    public class ListaTerminalBancaria : ObservableCollection<TerminalBancaria>
    { }
}
