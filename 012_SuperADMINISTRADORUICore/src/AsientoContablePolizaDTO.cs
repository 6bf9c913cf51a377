/*
 * Plain data holder that pairs an integer Id with a PolizaGenerarDTO, plus an ObservableCollection
 * subclass that lists such holders; its setters only store the value and raise no change
 * notification.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AsientoContablePolizaDTO
    {
        public AsientoContablePolizaDTO() 
        {
        }

        private int _id;
        private PolizaGenerarDTO _polizaGenerar;

        public int Id
        {
	        get { return _id;}
	        set { _id = value;}
        }
        public PolizaGenerarDTO PolizaGenerar
        {
            get { return _polizaGenerar; }
            set { _polizaGenerar = value; }
        }
        

    }

    /// <summary>
    /// Adds nothing to ObservableCollection; the named type lets other code refer to a list of
    /// these entries without repeating the generic form.
    /// </summary>
    public class ListaAsientoContablePolizaDTO : ObservableCollection<AsientoContablePolizaDTO>
    {
        public ListaAsientoContablePolizaDTO()
        {
        }
    }


}
