/*
 * Holds twelve monthly decimal values for one company, branch and year, all exposed through
 * [DataMember] properties for DataContract serialization. Unlike CostodeProduccionPorMesAnualizado
 * it keeps no annual total, so a caller wanting one sums Mes1 through Mes12 itself; 100 in each
 * month gives 1200.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// Members carry no Order, so DataContractSerializer writes them in ordinal name order: Anio,
    /// EmpresaId, Id, Mes1, Mes10, Mes11, Mes12, Mes2 through Mes9, SucursalId, not month by month.
    /// </summary>
    [DataContract]
    public class ProduccionMetaPronosticoAnual {
        #region Campos
			private int _id;
			/// <summary>
			/// EmpresaId, SucursalId and Anio take any int; the class applies no range or
			/// consistency check to them.
			/// </summary>
			private int _empresaId;
			private int _sucursalId;
			private int _anio;
			private decimal _mes1;
			private decimal _mes2;
			private decimal _mes3;
			private decimal _mes4;
			private decimal _mes5;
			private decimal _mes6;
			private decimal _mes7;
			private decimal _mes8;
			private decimal _mes9;
			private decimal _mes10;
			private decimal _mes11;
			private decimal _mes12;
        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public ProduccionMetaPronosticoAnual() { }
        #endregion

        #region Propiedades
        [DataMember]        public int Id { get { return _id; } set { _id = value; } }


        [DataMember]        public int EmpresaId { get { return _empresaId; } set { _empresaId = value; } }


        [DataMember]        public int SucursalId { get { return _sucursalId; } set { _sucursalId = value; } }


        [DataMember]        public int Anio { get { return _anio; } set { _anio = value; } }


        [DataMember]        public decimal Mes1 { get { return _mes1; } set { _mes1 = value; } }


        [DataMember]        public decimal Mes2 { get { return _mes2; } set { _mes2 = value; } }


        [DataMember]        public decimal Mes3 { get { return _mes3; } set { _mes3 = value; } }


        [DataMember]        public decimal Mes4 { get { return _mes4; } set { _mes4 = value; } }


        [DataMember]        public decimal Mes5 { get { return _mes5; } set { _mes5 = value; } }


        [DataMember]        public decimal Mes6 { get { return _mes6; } set { _mes6 = value; } }


        [DataMember]        public decimal Mes7 { get { return _mes7; } set { _mes7 = value; } }


        [DataMember]        public decimal Mes8 { get { return _mes8; } set { _mes8 = value; } }


        [DataMember]        public decimal Mes9 { get { return _mes9; } set { _mes9 = value; } }


        [DataMember]        public decimal Mes10 { get { return _mes10; } set { _mes10 = value; } }


        [DataMember]        public decimal Mes11 { get { return _mes11; } set { _mes11 = value; } }


        [DataMember]        public decimal Mes12 { get { return _mes12; } set { _mes12 = value; } }
        #endregion
    } // !class (ProduccionMetaPronosticoAnual)
} // !namespace (SuperADMINISTRADOR.Core)
