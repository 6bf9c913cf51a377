/*
 * Holds a report name, a company and a year as strings, serialized through DataMember properties,
 * with an observable list type for binding.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptControlGloablUI
    {
        #region Miembros
        private string _nombreReportes;
        private string _empresa;
        /// <summary>
        /// Anio is a string, so years compare and sort as text, and nothing checks that it holds
        /// digits.
        /// </summary>
        private string _anio;

        #endregion

        #region Constructor
        public rptControlGloablUI() { }
        #endregion

        #region Propiedades

        [DataMember]
        public string NombreReportes
        {
            get { return _nombreReportes; }
            set { _nombreReportes = value; }
        }

        [DataMember]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public string Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        #endregion

        #region Metodos

        #endregion
    }

    public class ListarptControlGloablUI : ObservableCollection<rptControlGloablUI>
    {
        public ListarptControlGloablUI() { }
    }

}
