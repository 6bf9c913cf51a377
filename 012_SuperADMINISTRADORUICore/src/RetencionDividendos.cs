/*
 * Represents a dividend retention record with a Version string, two nested parts (DividOUtil and
 * Remanente), and a bindable list type. The constructor sets Version to "1.0" and always creates a
 * DividOUtil, but leaves Remanente null.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RetencionDividendos : PropertyChange
    {
        private int _id;
        private string _version;
        private RetencionDividOUtil _dividOUtil;
        private RetencionRemanente _remanente;

        public RetencionDividendos() 
        {
            // Goes through the setter, so RaisePropertyChange fires for Version during
            // construction; callers may overwrite it afterwards.
            this.Version = "1.0";

            // The field is still null here, so the check always passes and every new record gets
            // its own empty DividOUtil.
            if (this.DividOUtil == null)
                this.DividOUtil = new RetencionDividOUtil();
        }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public string Version
        {
            get { return _version; }
            set
            {
                _version = value;
                RaisePropertyChange("Version");
            }
        }
        public RetencionDividOUtil DividOUtil
        {
            get { return _dividOUtil; }
            set
            {
                _dividOUtil = value;
                RaisePropertyChange("DividOUtil");
            }
        }
        /// <summary>
        /// Remanente is never created here, so code reading its members must check for null first.
        /// </summary>
        public RetencionRemanente Remanente
        {
            get { return _remanente; }
            set
            {
                _remanente = value;
                RaisePropertyChange("Remanente");
            }
        }
    }
    public class ListaRetencionDividendos : ObservableCollection<RetencionDividendos> { }
}
