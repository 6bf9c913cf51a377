/*
 * Carries the options for generating an accounting policy as a data contract: company and branch
 * ids, policy type and number, concepts, year and month, and a date with a text form. It also
 * holds flags for day or fiscal-year mode, printing, saving and portfolio repair, plus a purchase
 * id and an article category. The constructor turns on printing and saving, and every other member
 * starts at its type default. ListarptGenerarPolizaUI is an ObservableCollection of these option
 * sets.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptGenerarPolizaUI
    {
        private int _idEmpresa;
        private int _idSucursal;
        private int _tipoPolizaId;
        private int _numeroPoliza;
        private string _concepto;
        private string _conceptoRenglon;
        private int _anio;
        private int _mes;
        /// <summary>
        /// _polizaDia and _polizaEjercicio are independent bools, and nothing here stops both from
        /// being true at once.
        /// </summary>
        private bool _polizaDia;
        private DateTime _fechaPoliza;
        /// <summary>
        /// A text form of the date kept beside _fechaPoliza; setting FechaPoliza does not refresh
        /// it.
        /// </summary>
        private string _fechaPolizaRender;
        private bool _polizaEjercicio;
        private bool _imprimirPoliza;
        private bool _grabarPoliza;
        private string _categoriaArticulo;
        private bool _repararCartera;
        private long _idCompra;

        /// <summary>
        /// Defaults ImprimirPoliza and GrabarPoliza to true. DataContractSerializer does not run
        /// constructors when it rebuilds an object, so a deserialized instance takes these flags
        /// from the message and reads false if they are absent there.
        /// </summary>
        public rptGenerarPolizaUI()
        {
            ImprimirPoliza = true;
            GrabarPoliza = true;
        }

        [DataMember]
        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }
            set
            {
                _idEmpresa = value;
            }
        }

        [DataMember]
        public int IdSucursal
        {
            get
            {
                return _idSucursal;
            }
            set
            {
                _idSucursal = value;
            }
        }

        [DataMember]
        public int TipoPolizaId
        {
            get
            {
                return _tipoPolizaId;
            }
            set
            {
                _tipoPolizaId = value;
            }
        }

        /// <summary>
        /// Reads 0 when not set.
        /// </summary>
        [DataMember]
        public int NumeroPoliza
        {
            get
            {
                return _numeroPoliza;
            }
            set
            {
                _numeroPoliza = value;
            }
        }

        [DataMember]
        public string Concepto
        {
            get
            {
                return _concepto;
            }
            set
            {
                _concepto = value;
            }
        }

        /// <summary>
        /// A string separate from Concepto; neither is filled from the other.
        /// </summary>
        [DataMember]
        public string ConceptoRenglon
        {
            get
            {
                return _conceptoRenglon;
            }
            set
            {
                _conceptoRenglon = value;
            }
        }

        /// <summary>
        /// Year and month are plain ints with no range check, so Mes 13 or Anio 0 is stored as
        /// given.
        /// </summary>
        [DataMember]
        public int Anio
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
        public int Mes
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
        public bool PolizaDia
        {
            get
            {
                return _polizaDia;
            }
            set
            {
                _polizaDia = value;
            }
        }

        [DataMember]
        public DateTime FechaPoliza
        {
            get
            {
                return _fechaPoliza;
            }
            set
            {
                _fechaPoliza = value;
            }
        }

        [DataMember]
        public string FechaPolizaRender
        {
            get
            {
                return _fechaPolizaRender;
            }
            set
            {
                _fechaPolizaRender = value;
            }
        }

        [DataMember]
        public bool PolizaEjercicio
        {
            get
            {
                return _polizaEjercicio;
            }
            set
            {
                _polizaEjercicio = value;
            }
        }

        [DataMember]
        public bool ImprimirPoliza
        {
            get
            {
                return _imprimirPoliza;
            }
            set
            {
                _imprimirPoliza = value;
            }
        }

        [DataMember]
        public bool GrabarPoliza
        {
            get
            {
                return _grabarPoliza;
            }
            set
            {
                _grabarPoliza = value;
            }
        }

        [DataMember]
        public string CategoriaArticulo
        {
            get
            {
                return _categoriaArticulo;
            }
            set
            {
                _categoriaArticulo = value;
            }
        }

        /// <summary>
        /// False unless set, since the constructor leaves it off, unlike ImprimirPoliza and
        /// GrabarPoliza.
        /// </summary>
        [DataMember]
        public bool RepararCartera
        {
            get
            {
                return _repararCartera;
            }
            set
            {
                _repararCartera = value;
            }
        }

        /// <summary>
        /// A long id, unlike the int ids for company and branch; reads 0 when not set.
        /// </summary>
        [DataMember]
        public long IdCompra
        {
            get
            {
                return _idCompra;
            }
            set
            {
                _idCompra = value;
            }
        }
    }

    /// <summary>
    /// Adds no members; it only names the collection type.
    /// </summary>
    public class ListarptGenerarPolizaUI : ObservableCollection<rptGenerarPolizaUI>
    {
    }
}
