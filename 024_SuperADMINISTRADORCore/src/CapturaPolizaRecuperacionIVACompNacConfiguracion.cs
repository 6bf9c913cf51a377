/*
 * Keeps one company-linked UsarSoloFolio flag with an id, as a data contract of plain get/set
 * properties. ListaCapturaPolizaRecuperacionIVACompNacConfiguracion is an ObservableCollection of
 * such settings that notifies bound views when items change.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CapturaPolizaRecuperacionIVACompNacConfiguracion
    {
        #region Atributos
        private int _id;
        /// <summary>
        /// Defaults to false, so a freshly constructed configuration has the option off until it is
        /// set.
        /// </summary>
        private bool _usarSoloFolio;
        private EmpresaDTO _empresa;
        #endregion

        #region Constructores
        public CapturaPolizaRecuperacionIVACompNacConfiguracion()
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
        public bool UsarSoloFolio
        {
            get { return _usarSoloFolio; }
            set { _usarSoloFolio = value; }
        }

        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        #endregion
    }

    public class ListaCapturaPolizaRecuperacionIVACompNacConfiguracion : ObservableCollection<CapturaPolizaRecuperacionIVACompNacConfiguracion>
    {
        public ListaCapturaPolizaRecuperacionIVACompNacConfiguracion()
            : base()
        {
        }
    }
}
