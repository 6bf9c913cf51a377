/*
 * Stores running totals of one IndicadordeOperacion for a given year and month: a monthly
 * accumulation, a yearly accumulation and the time of the last change. The properties are plain
 * DataMembers. One constructor leaves everything at its defaults, and the other sets only Id
 * through its property.
 */
using System;
using VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ControldeIndicadordeOperacion
    {
        #region Variables Miembro
        private Int32 _id;
        private IndicadordeOperacion _indicadordeOperacion;
        private Int32 _anio;
        /// <summary>
        /// The month and year are bare integers with no range check, so a value such as 13 or 0 is
        /// accepted as given.
        /// </summary>
        private Int32 _mes;
        /// <summary>
        /// This is non-nullable, so an entry that was never updated reads DateTime.MinValue.
        /// </summary>
        private DateTime _modificado;
        /// <summary>
        /// The annual and monthly totals are independent fields. Setting AcumuladoMes to 500 does
        /// not add into AcumuladoAnual, so the yearly total stays unchanged.
        /// </summary>
        private decimal _acumuladoAnual;
        private decimal _acumuladoMes;
        #endregion

        #region Propiedades
        [DataMember]
        public Int32 Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }
        [DataMember]
        public IndicadordeOperacion IndicadordeOperacion
        {
            get
            {
                return _indicadordeOperacion;
            }

            set
            {
                _indicadordeOperacion = value;
            }
        }
        [DataMember]
        public Int32 Anio
        {
            get
            {
                return _anio;
            }

            set
            {
                _anio = value;
            }
        }
        [DataMember]
        public Int32 Mes
        {
            get
            {
                return _mes;
            }

            set
            {
                _mes = value;
            }
        }
        [DataMember]
        public DateTime Modificado
        {
            get
            {
                return _modificado;
            }

            set
            {
                _modificado = value;
            }
        }
        [DataMember]
        public decimal AcumuladoAnual
        {
            get
            {
                return _acumuladoAnual;
            }

            set
            {
                _acumuladoAnual = value;
            }
        }
        [DataMember]
        public decimal AcumuladoMes
        {
            get
            {
                return _acumuladoMes;
            }

            set
            {
                _acumuladoMes = value;
            }
        } 
        #endregion

        #region Constructor
            public ControldeIndicadordeOperacion() { }
        /// <summary>
        /// This assigns through the Id property rather than the field. Every other member keeps its
        /// default, and IndicadordeOperacion stays null.
        /// </summary>
        public ControldeIndicadordeOperacion(Int32 id)
        {
            Id = id;
        }
        #endregion
    }
}
