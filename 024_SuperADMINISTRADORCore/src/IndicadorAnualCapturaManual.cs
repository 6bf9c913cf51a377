using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    /// <summary>
    /// Indicador de Operacion que es capturado manualmente.
    /// </summary>
    public class IndicadorAnualCapturaManual
    {
        #region Variables Locales

        /// <summary>
        /// One row holds one indicator for one year, with one value per month.
        /// </summary>
        int _id;
        IndicadordeOperacion _indicadordeOperacion;
        /// <summary>
        /// Month fields run from 1 to 12; Mes1 is the first month of Anio.
        /// </summary>
        int _anio;
        int _mes1;
        int _mes2;
        int _mes3;
        int _mes4;
        int _mes5;
        int _mes6;
        int _mes7;
        int _mes8;
        int _mes9;
        int _mes10;
        int _mes11;
        int _mes12;
        /// <summary>
        /// Time of the last capture or change; it is not set automatically by this class.
        /// </summary>
        DateTime _modificado;

        #endregion

        #region Construstores
        public IndicadorAnualCapturaManual()
        {
        }

        /// <summary>
        /// Builds an instance that already carries its identifier, with every other field left at
        /// its default value.
        /// </summary>
        public IndicadorAnualCapturaManual(int id)
        {
            Id = id;
        }
        #endregion

        #region Props

        /// <summary>
        /// identifiacdor interno.
        /// </summary>
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// It is not a data member, so the indicator itself is not sent to clients; only the Id,
        /// the year and the month values are.
        /// </summary>
        public IndicadordeOperacion IndicadordeOperacion { get { return _indicadordeOperacion; } set { _indicadordeOperacion = value; } }

        /// <summary>
        /// Año .
        /// </summary>
        [DataMember]
        public int Anio { get { return _anio; } set { _anio = value; } }

        /// <summary>
        /// Valor de Indicador al mes 1.
        /// </summary>
        [DataMember]
        public int Mes1 { get { return _mes1; } set { _mes1 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 2.
        /// </summary>
        [DataMember]
        public int Mes2 { get { return _mes2; } set { _mes2 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 3.
        /// </summary>
        [DataMember]
        public int Mes3 { get { return _mes3; } set { _mes3 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 4.
        /// </summary>
        [DataMember]
        public int Mes4 { get { return _mes4; } set { _mes4 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 5.
        /// </summary>
        [DataMember]
        public int Mes5 { get { return _mes5; } set { _mes5 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 6.
        /// </summary>
        [DataMember]
        public int Mes6 { get { return _mes6; } set { _mes6 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 7.
        /// </summary>
        [DataMember]
        public int Mes7 { get { return _mes7; } set { _mes7 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 8.
        /// </summary>
        [DataMember]
        public int Mes8 { get { return _mes8; } set { _mes8 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 9.
        /// </summary>
        [DataMember]
        public int Mes9 { get { return _mes9; } set { _mes9 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 10.
        /// </summary>
        [DataMember]
        public int Mes10 { get { return _mes10; } set { _mes10 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 11.
        /// </summary>
        [DataMember]
        public int Mes11 { get { return _mes11; } set { _mes11 = value; } }

        /// <summary>
        /// Valor de Indicador al mes 12.
        /// </summary>
        [DataMember]
        public int Mes12 { get { return _mes12; } set { _mes12 = value; } }

        /// <summary>
        /// Fecha de la ultima capturacion u aodificacion
        /// </summary>
        [DataMember]
        public DateTime Modificado { get { return _modificado; } set { _modificado = value; } }

        #endregion
    }
}
