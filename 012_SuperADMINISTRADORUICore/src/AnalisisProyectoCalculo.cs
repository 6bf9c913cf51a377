/*
 * Holds two amounts, Presupuesto and Real, plus their difference and a text form of each for
 * display. When the runtime type has a public property named Detalle, both getters ignore the
 * stored value. Instead they rebuild it as the sum of that property's items through dynamic
 * binding and overwrite the backing field. Otherwise they return what was last set.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class AnalisisProyectoCalculo : PropertyChange
    {
        private decimal _presupuesto;
        private decimal _real;
        public decimal Presupuesto
        {

            get
            {
                // The check reflects over the runtime type, so only a subclass that declares a
                // public Detalle switches to summing. Each of its items must expose a matching
                // member, or the dynamic call fails at run time.
                if (GetType().GetProperty("Detalle") != null)
                {
                    dynamic temp = this;
                    // Reset before summing, so each read starts at zero instead of adding onto the
                    // previous total.
                    _presupuesto = 0;
                    foreach (dynamic detalle in temp.Detalle)
                        _presupuesto = _presupuesto + detalle.Presupuesto;
                }
                return _presupuesto;
            }
            set
            {
                _presupuesto = value;
                // Only the "Presupuesto" name is raised here. PresupuestoRender and Diferencia get
                // no notification of their own from this setter.
                RaisePropertyChange("Presupuesto");
            }
        }
        public string PresupuestoRender
        {

            
            get 
            {
                decimal temp = Presupuesto;
                // The sign is dropped, so -1234.5 renders as "1,234.50", with separators from the
                // current culture.
                temp = temp < 0? temp * -1 : temp ;
                return temp.ToString("#,##0.00"); 
            }
            set
            {
                
            }
        }
        public decimal Real
        {

            get
            {
                if (GetType().GetProperty("Detalle") != null)
                {
                    dynamic temp = this;
                    _real = 0;
                    foreach (dynamic detalle in temp.Detalle)
                        _real = _real + detalle.Real;
                }
                return _real;
            }
            set
            {
                _real = value;
                RaisePropertyChange("Real");
            }
        }

        public string RealRender
        {

            get
            {
                decimal temp = Real;
                temp = temp < 0 ? temp * -1 : temp;
                return temp.ToString("#,##0.00"); 
            }
            set
            {

            }
        }
        public decimal Diferencia
        {
            // Computed on every read. Presupuesto 100 and Real 130 give -30, which
            // DiferenciaRender shows as "30.00".
            get { return Presupuesto - Real; }
            set { }
        }

        public string DiferenciaRender
        {

            get
            {
                decimal temp = Diferencia;
                temp = temp < 0 ? temp * -1 : temp;
                return temp.ToString("#,##0.00"); 
            }
            set
            {

            }
        }
    }
}
