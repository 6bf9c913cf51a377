/*
 * Holds one setting as a Campo and Valor string pair, tied to an EmpresaDTO and a SucursalDTO,
 * plus an Id and a __type string. The class derives from PropertyChange, but its setters only
 * assign the backing field and never call RaisePropertyChange, so a change made here raises no
 * notification.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionGlobal : PropertyChange
    {
        private int _id;
        private string _campo;
        private string _valor;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private string _tipo;

        /// <summary>
        /// __type is stored and returned unchanged, and no other member of this class reads it.
        /// </summary>
        public string __type
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
            }
        }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        public string Campo
        {
            get { return _campo; }
            set
            {
                _campo = value;
            }
        }

        public string Valor
        {
            get { return _valor; }
            set
            {
                _valor = value;
            }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
            }
        }

        /// <summary>
        /// The empty constructor leaves Empresa and Sucursal null, unlike OtroCargo, so a caller
        /// must assign them before reading their members.
        /// </summary>
        public ConfiguracionGlobal()
        {
        }
    }
}
