/*
 * Describes an account used in accounts payable, with id, Clave, name, its account type and
 * generic information, all raising change notifications. A CuentaDeCuentaPorPagarDTO carries only
 * id, Clave and name with no notifications. Each has an observable list type. Which constructor is
 * used decides what is pre-filled: only the parameterless one creates a
 * TipoCuentaDeCuentaPorPagar, and none creates InformacionGenerica.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaDeCuentaPorPagar : PropertyChange
    {
        public CuentaDeCuentaPorPagar()
        {
            // The backing field is always null when a constructor starts, so this check always
            // passes and a fresh type object is attached, raising its notification.
            if (this.TipoCuentaDeCuentaPorPagar == null) this.TipoCuentaDeCuentaPorPagar = new TipoCuentaDeCuentaPorPagar();
        }

        public CuentaDeCuentaPorPagar(int id)
        {
            // This overload and the two-argument one leave TipoCuentaDeCuentaPorPagar and
            // InformacionGenerica null, so readers must check them before using their members;
            // Clave stays zero here.
            this.Id = id;            
        }

        public CuentaDeCuentaPorPagar(int id, int clave)
        {
            this.Id = id;
            this.Clave = clave;
        }

        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private string _nombre;
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }

        private TipoCuentaDeCuentaPorPagar _tipoCuentaPorPagar;
        public TipoCuentaDeCuentaPorPagar TipoCuentaDeCuentaPorPagar { get { return _tipoCuentaPorPagar; } set { _tipoCuentaPorPagar = value; RaisePropertyChange("TipoCuentaDeCuentaPorPagar"); } }

        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica { get { return _informacionGenerica; } set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); } }

    }

    public class ListaCuentaDeCuentaPorPagar : ObservableCollection<CuentaDeCuentaPorPagar>
    {

    }

    /// <summary>
    /// A plain carrier of id, Clave and name: setters only store values and raise nothing, and no
    /// nested type object is created.
    /// </summary>
    public class CuentaDeCuentaPorPagarDTO {
        private int _id;
        public int Id { get { return _id; } set { _id = value; } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; } }

        private string _nombre;
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }

    public class ListaCuentaDeCuentaPorPagarDTO : ObservableCollection<CuentaDeCuentaPorPagarDTO> { }
}
