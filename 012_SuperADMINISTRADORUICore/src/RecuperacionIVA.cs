/*
 * Holds a per-company configuration record with an id and a UsarSoloFolio flag, each setter
 * notifying by property name, plus an empty ObservableCollection subclass for lists of these
 * records. Nothing here reads the flag; it is only stored.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CapturaPolizaRecuperacionIVACompNacConfiguracion : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private bool _usarSoloFolio;
        public bool UsarSoloFolio
        {
            get { return _usarSoloFolio; }
            set { _usarSoloFolio = value; RaisePropertyChange("UsarSoloFolio"); }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
    }

    public class ListaCapturaPolizaRecuperacionIVACompNacConfiguracion : ObservableCollection<CapturaPolizaRecuperacionIVACompNacConfiguracion>
    { 

    }
}
