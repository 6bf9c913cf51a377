/*
 * Holds an Id and a decimal ProporcionRem, each calling RaisePropertyChange on set.
 * ListaRetencionRemanente is an ObservableCollection of these.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RetencionRemanente:PropertyChange
    {
        private int _id;
        private decimal _proporcionRem;

        public RetencionRemanente()
        {
            
        }
        #region Propiedades
        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        /// <summary>
        /// Any decimal is stored as given. No range is checked, so whether the value is a fraction
        /// or a percentage depends on whatever fills it.
        /// </summary>
        public decimal ProporcionRem
        {
            set
            {
                _proporcionRem = value;
                RaisePropertyChange("ProporcionRem");
            }
            get { return _proporcionRem; }
        }
        #endregion
    }

    public class ListaRetencionRemanente : ObservableCollection<RetencionRemanente>
    {
    }
}
