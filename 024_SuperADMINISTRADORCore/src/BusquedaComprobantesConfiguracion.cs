/*
 * Carries one set of options for the comprobantes search: four permission flags, two format
 * strings for CFD and CFDI, a record count, a supplier download flag and an amount. It is a data
 * contract whose ten properties are all data members that only get and set their backing fields.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class BusquedaComprobantesConfiguracion
    {
        #region Atributos
        private int _id;
        private bool _permiteImprimir;
        private bool _permiteEnviar;
        private bool _permiteDescargar;
        private bool _permiteValidar;
        /// <summary>
        /// Both formats are kept as free strings. Nothing here checks their content or requires
        /// either one to be set.
        /// </summary>
        private string _formatoCFD;
        private string _formatoCFDI;
        /// <summary>
        /// No range is checked, so zero or a negative count is stored as given. The reader must
        /// decide how to treat those values.
        /// </summary>
        private int _numeroRegistros;
        private bool _descargarProveedores;
        /// <summary>
        /// This decimal amount is stored without validation and stays 0 until assigned.
        /// </summary>
        private decimal _importeDescargar;
        #endregion

        #region Constructores

        public BusquedaComprobantesConfiguracion()
        {
        }
        #endregion

        #region Propiedades

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public bool PermiteImprimir
        {
            get { return _permiteImprimir; }
            set { _permiteImprimir = value; }
        }

        [DataMember()]
        public bool PermiteEnviar
        {
            get { return _permiteEnviar; }
            set { _permiteEnviar = value; }
        }

        [DataMember()]
        public bool PermiteDescargar
        {
            get { return _permiteDescargar; }
            set { _permiteDescargar = value; }
        }

        [DataMember()]
        public bool PermiteValidar
        {
            get { return _permiteValidar; }
            set { _permiteValidar = value; }
        }

        [DataMember()]
        public string FormatoCFD
        {
            get { return _formatoCFD; }
            set { _formatoCFD = value; }
        }

        [DataMember()]
        public string FormatoCFDI
        {
            get { return _formatoCFDI; }
            set { _formatoCFDI = value; }
        }

        [DataMember()]
        public int NumeroRegistros
        {
            get { return _numeroRegistros; }
            set { _numeroRegistros = value; }
        }

        [DataMember()]
        public bool DescargarProveedores
        {
            get { return _descargarProveedores; }
            set { _descargarProveedores = value; }
        }

        [DataMember()]
        public decimal ImporteDescargar
        {
            get { return _importeDescargar; }
            set { _importeDescargar = value; }
        }
        #endregion
    }
}
