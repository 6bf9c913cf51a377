/*
 * Holds a level number with its label name and digit count. Each setter stores the value and then
 * calls RaisePropertyChange with the property's name, even when the new value equals the old one.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class EtiquetaNivel : PropertyChange
    {
        private int _nivel;
        private string _nombreEtiqueta;
        private int _numeroDigitos;

        public int Nivel
        {
            get { return _nivel; }
            set { _nivel = value; RaisePropertyChange("Nivel"); }
        }

        public string NombreEtiqueta
        {
            get { return _nombreEtiqueta; }
            set { _nombreEtiqueta = value; RaisePropertyChange("NombreEtiqueta"); }
        }

        public int NumeroDigitos
        {
            get { return _numeroDigitos; }
            set { _numeroDigitos = value; RaisePropertyChange("NumeroDigitos"); }
        }

    }
}
