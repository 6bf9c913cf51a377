/*
 * Serializable policy-type record with key, name, numbering-start code, ClasePoliza, observations,
 * a hide flag and a combo ordering. Several properties carry Description metadata, and
 * IniciaNumeracionCompleta turns the numbering code into display text. ListaTipoPoliza gathers
 * records observably.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
	[DataContract()]
	public class TipoPoliza
	{
		private int _id;

		[DataMember()]
		public int Id { get { return _id; } set { _id = value; } }

		private string _clave;

		/// <summary>
		/// The Description attribute text is only metadata here; nothing in this class reads or
		/// interprets it.
		/// </summary>
		[DataMember()]
        [System.ComponentModel.Description("Clave@0@false@0|5")]
        public string Clave { get { return _clave; } set { _clave = value; } }

        private string _nombre;

		[DataMember()]
        [System.ComponentModel.Description("Nombre@0@false@2|15")]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

        private int _iniciaNumeracion;

        [DataMember()]
        public int IniciaNumeracion { get { return _iniciaNumeracion; } set { _iniciaNumeracion = value; } }


        /// <summary>
        /// Derived text: 1 gives "Mes", 2 gives "Año", and any other value, including 0, gives an
        /// empty string. It has no DataMember, so it is not serialized.
        /// </summary>
        [System.ComponentModel.Description("Inicia Num.@0@false@3|11")]
        public string IniciaNumeracionCompleta 
        {
            get
            {
                string inicia = "";
                if (_iniciaNumeracion == 1)
                    inicia = "Mes";
                else if (_iniciaNumeracion == 2)
                    inicia = "Año";

                return inicia;
            }
            // The empty setter discards any assigned value; the text always comes from
            // IniciaNumeracion.
            set { }
        }

		private ClasePoliza _clasePoliza;

		[DataMember()]
		public ClasePoliza ClasePoliza { get { return _clasePoliza; } set { _clasePoliza = value; } }

        private string _observaciones;

		[DataMember()]
        [System.ComponentModel.Description("Observaciones@0@false@4|30")]
        public string Observaciones { get { return _observaciones; } set { _observaciones = value; } }



        private bool _ocultar;

		[DataMember()]
		public bool Ocultar { get { return _ocultar; } set { _ocultar = value; } }

		private int _ordenPresentarCombo;

		[DataMember()]
		public int OrdenPresentarCombo { get { return _ordenPresentarCombo; } set { _ordenPresentarCombo = value; } }
	} 

	/// <summary>
	/// Observable collection of TipoPoliza with no members of its own.
	/// </summary>
	public class ListaTipoPoliza : System.Collections.ObjectModel.ObservableCollection<TipoPoliza>
	{
	} 
}
