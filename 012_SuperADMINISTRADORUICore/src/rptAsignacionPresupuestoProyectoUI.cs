/*
 * Carries the parameters of one budget-to-project assignment report. These are the report name,
 * Contenido and Ordenado choices as ints, and company, branch, client, key and preparing user as
 * text. Those eight are marked DataMember, and their setters pass their names to the inherited
 * RaisePropertyChange. StrWhere and RangoFechas are plain properties with no attribute and no
 * notification.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptAsignacionPresupuestoProyectoUI : PropertyChange
    {
        private string _nombreReporte;
        private int _contenido;
        private int _ordenado;
        private string _empresa;
        private string _sucursal;
        private string _cliente;
        private string _clave;
        private string _usuarioElabora;
        private string _strWhere;
        private string _rangoFechas;


        #region Propiedades
        [DataMember()]
        public string NombreReporte
        {

            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        /// <summary>
        /// Contenido and Ordenado hold the chosen option as a bare number. This class does not
        /// check the number against any list of options, so it stays at the default 0 if nothing is
        /// set.
        /// </summary>
        [DataMember()]
        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
        [DataMember()]
        public int Ordenado
        {
            get { return _ordenado; }
            set
            {
                _ordenado = value;
                RaisePropertyChange("Ordenado");
            }
        }
         [DataMember()]
        public string Empresa
        {
                get { return _empresa; }
                set
            {
                    _empresa = value;
                    RaisePropertyChange("Empresa");
            }
        }
         [DataMember()]
        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        [DataMember()]
        public string Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        [DataMember()]
        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

         [DataMember()]
             public string UsuarioElabora
        {
                 get { return _usuarioElabora; }
                 set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }

        
        /// <summary>
        /// StrWhere holds a filter condition as text and RangoFechas holds the date range as text.
        /// Neither is parsed here, and replacing either one raises no change notice.
        /// </summary>
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }


        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }
    }
        #endregion
}
