/*
 * Holds one entry of a tire history: company and branch, the current and previous tire, the
 * vehicle, Rendimiento and Recorrido figures, and the Motivo and Posicion texts. Each value is a
 * plain get/set pair with no checks and no derived values.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The class is marked DataContract, but none of its properties is marked DataMember.
    /// DataContractSerializer writes only members that opt in, so it writes none of these values.
    /// </summary>
    [DataContract]
    public class  HistoricoLlanta
    {
        #region Miembros
        	private int _id;
			private int _claveEmpresa;
			private string _nombreEmpresa;
			private int _claveSucursal;
			private string _nombreSucursal;
			/// <summary>
			/// The Act and Ant pairs keep the Clave and Nombre of the current and previous tire
			/// side by side. Setting a Clave never updates its Nombre, so both must be filled
			/// together.
			/// </summary>
			private int _claveLlantaAct;
			private string _nombreLlantaAct;

            /*vehiculo*/
			private int _claveVehiculo;
			private string _nombreVehiculo;

			private int _claveLlantaAnt;
			private string _nombreLlantaAnt;
			/// <summary>
			/// Rendimiento is an int while Recorrido is decimal, so the caller must round or
			/// truncate any fractional figure before assigning it to Rendimiento.
			/// </summary>
			private int _rendimiento;
			private string _motivo;
			/// <summary>
			/// Posicion and Motivo are free text with no check against a fixed list of values.
			/// </summary>
			private string _posicion;

            /*recorrido*/
			private decimal _recorrido;


        #endregion

        #region Propiedades
        	
            public int Id
            {
                get { return _id;}
                set { _id = value; }
            }

            public int ClaveEmpresa
            {
                get { return _claveEmpresa;}
                set { _claveEmpresa = value; }
            }

            public string NombreEmpresa
            {
                get { return _nombreEmpresa;}
                set { _nombreEmpresa = value; }
            }

            public int ClaveSucursal
            {
                get { return _claveSucursal;}
                set { _claveSucursal = value; }
            }

            public string NombreSucursal
            {
                get { return _nombreSucursal;}
                set { _nombreSucursal = value; }
            }

            public int ClaveLlantaAct
            {
                get { return _claveLlantaAct;}
                set { _claveLlantaAct = value; }
            }

            public string NombreLlantaAct
            {
                get { return _nombreLlantaAct;}
                set { _nombreLlantaAct = value; }
            }

            public int ClaveVehiculo
            {
                get { return _claveVehiculo;}
                set { _claveVehiculo = value; }
            }           

            public string NombreVehiculo
            {
                get { return _nombreVehiculo;}
                set { _nombreVehiculo = value; }
            }

            public int ClaveLlantaAnt
            {
                get { return _claveLlantaAnt;}
                set { _claveLlantaAnt = value; }
            }

            public string NombreLlantaAnt
            {
                get { return _nombreLlantaAnt;}
                set { _nombreLlantaAnt = value; }
            }           
            
            public int Rendimiento
            {
                get { return _rendimiento;}
                set { _rendimiento = value; }
            }

            public string Motivo
            {
                get { return _motivo;}
                set { _motivo = value; }
            }   
            
            public string Posicion
            {
                get { return _posicion;}
                set { _posicion = value; }
            }
            /*recorrido*/
            public decimal Recorrido
            {
                get { return _recorrido; }
                set { _recorrido = value; }
            }
        #endregion

        #region Constructor
        public HistoricoLlanta() { }
        #endregion

        #region Metodos
        #endregion
    }
}
