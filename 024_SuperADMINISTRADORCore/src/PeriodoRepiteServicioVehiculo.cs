/*
 * Holds an Id, Clave and Nombre with no logic and no data contract.
 * ListaPeriodoRepiteServicioVehiculo collects these items into an observable list.
 */
namespace SuperADMINISTRADOR.Core
{
    public class PeriodoRepiteServicioVehiculo
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }

        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
    }
}
