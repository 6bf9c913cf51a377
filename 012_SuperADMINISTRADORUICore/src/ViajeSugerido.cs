/*
 * Holds a route's origin and destination coordinates with its suggested and real distance and
 * duration, each value paired with a Cad text property. It also defines an observable list of such
 * rows. All values are strings, so nothing here parses or converts them, and the class computes no
 * difference between suggested and real figures. Each setter calls RaisePropertyChange with the
 * property name.
 */
using System.Collections.ObjectModel;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ViajeSugeridoReal : PropertyChange
    {
        private int _id;
        /// <summary>
        /// The property is named in lower case and raises "id", so anything matching on the raised
        /// name must use the lower-case form.
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("id"); }
        }
        
        /// <summary>
        /// Coordinates are kept as strings, so their decimal separator and precision are whatever
        /// the caller wrote, and no range check applies.
        /// </summary>
        private string _latitudOrigen;
        public string LatitudOrigen
        {
            get { return _latitudOrigen; }
            set { _latitudOrigen = value; RaisePropertyChange("LatitudOrigen"); }
        }

        private string _longitudOrigen;
        public string LongitudOrigen
        {
            get { return _longitudOrigen; }
            set { _longitudOrigen = value; RaisePropertyChange("LongitudOrigen"); }
        }

        private string _latitudDestino;
        public string LatitudDestino
        {
            get { return _latitudDestino; }
            set { _latitudDestino = value; RaisePropertyChange("LatitudDestino"); }
        }

        private string _longitudDestino;
        public string LongitudDestino
        {
            get { return _longitudDestino; }
            set { _longitudDestino = value; RaisePropertyChange("LongitudDestino"); }
        }

        /// <summary>
        /// DistanciaSugerida and DistanciaSugeridaCad are set separately; changing one does not
        /// update the other.
        /// </summary>
        private string _distanciaSugerida;
        public string DistanciaSugerida
        {
            get { return _distanciaSugerida; }
            set { _distanciaSugerida = value; RaisePropertyChange("DistanciaSugerida"); }
        }

        private string _distanciaSugeridaCad;
        public string DistanciaSugeridaCad
        {
            get { return _distanciaSugeridaCad; }
            set { _distanciaSugeridaCad = value; RaisePropertyChange("DistanciaSugeridaCad"); }
        }

        /// <summary>
        /// The same holds for each duration pair and for the real values below: every Cad property
        /// is independent of its partner.
        /// </summary>
        private string _duracionSugerida;
        public string DuracionSugerida
        {
            get { return _duracionSugerida; }
            set { _duracionSugerida = value; RaisePropertyChange("DuracionSugerida"); }
        }

        private string _duracionSugeridaCad;
        public string DuracionSugeridaCad
        {
            get { return _duracionSugeridaCad; }
            set { _duracionSugeridaCad = value; RaisePropertyChange("DuracionSugeridaCad"); }
        }

        /// <summary>
        /// Real and suggested figures share no fields, so either set can be filled, empty or null
        /// independently of the other.
        /// </summary>
        private string _distanciaReal;
        public string DistanciaReal
        {
            get { return _distanciaReal; }
            set { _distanciaReal = value; RaisePropertyChange("DistanciaReal"); }
        }

        private string _distanciaRealCad;
        public string DistanciaRealCad
        {
            get { return _distanciaRealCad; }
            set { _distanciaRealCad = value; RaisePropertyChange("DistanciaRealCad"); }
        }
        
        private string _duracionReal;
        public string DuracionReal
        {
            get { return _duracionReal; }
            set { _duracionReal = value; RaisePropertyChange("DuracionReal"); }
        }

        private string _duracionRealCad;
        public string DuracionRealCad
        {
            get { return _duracionRealCad; }
            set { _duracionRealCad = value; RaisePropertyChange("DuracionRealCad"); }
        }
    }

    public class ListaViajeSugeridoReal : ObservableCollection<ViajeSugeridoReal>
    {
        public ListaViajeSugeridoReal()
        { }
    }

}
