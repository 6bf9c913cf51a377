/*
 * Models a report object made of a few integer and text settings plus eleven detail lists, one for
 * each named balance or result section. The constructor gives every section its own empty list, so
 * a newly built object can be filled without null checks. All members are marked for data-contract
 * serialization, and a second type at the end wraps several of these objects in an
 * ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Data-contract opt-in: only members marked DataMember are serialized, and
    /// DataContractSerializer creates objects without running the constructor, so a section missing
    /// from the payload comes back null, not empty.
    /// </summary>
    [DataContractAttribute]
    public class BalanceComparativoAnual
    {
        /// <summary>
        /// Int id, 0 until set; nothing here assigns it.
        /// </summary>
        int _id = new int();
        /// <summary>
        /// Report name text, null until assigned.
        /// </summary>
        string _nombreReporte;
        /// <summary>
        /// Start and end month are bare ints with no range check; nothing enforces MesInicio &lt;=
        /// MesFin, and both start at 0.
        /// </summary>
        int _mesInicio = new int();
        int _mesFin = new int();
        /// <summary>
        /// Two int selectors, 0 by default; their values are only stored, never interpreted, by
        /// this class.
        /// </summary>
        int _columna1 = new int();
        int _columna2 = new int();
        /// <summary>
        /// The company is held as an int here, not as an object, and the year as another plain int.
        /// </summary>
        int _empresa = new int();
        int _anio = new int();
        /// <summary>
        /// Eleven section fields, each null until the constructor replaces it with a new empty
        /// list.
        /// </summary>
        ListaBalanceComparativoAnualDetalle _activoCirculante;
        ListaBalanceComparativoAnualDetalle _activoFijo;
        ListaBalanceComparativoAnualDetalle _activoDiferido;
        ListaBalanceComparativoAnualDetalle _pasivoCortoPlazo;
        ListaBalanceComparativoAnualDetalle _pasivoLargoPlazo;
        ListaBalanceComparativoAnualDetalle _capital;
        ListaBalanceComparativoAnualDetalle _ingresos;
        ListaBalanceComparativoAnualDetalle _egresos;
        ListaBalanceComparativoAnualDetalle _ventas;
        ListaBalanceComparativoAnualDetalle _devoluciones;
        ListaBalanceComparativoAnualDetalle _gastos;

        /// <summary>
        /// On a new object every test finds null, so all eleven sections become distinct empty
        /// lists; none share an instance, so adding to Ingresos leaves Egresos empty.
        /// </summary>
        public BalanceComparativoAnual()
        {
            if (this.ActivoCirculante == null)
            {
                this.ActivoCirculante = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.ActivoFijo == null)
            {
                this.ActivoFijo = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.ActivoDiferido == null)
            {
                this.ActivoDiferido = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.PasivoCortoPlazo == null)
            {
                this.PasivoCortoPlazo = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.PasivoLargoPlazo == null)
            {
                this.PasivoLargoPlazo = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.Capital == null)
            {
                this.Capital = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.Ingresos == null)
            {
                this.Ingresos = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.Egresos == null)
            {
                this.Egresos = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.Ventas == null)
            {
                this.Ventas = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.Devoluciones == null)
            {
                this.Devoluciones = new ListaBalanceComparativoAnualDetalle();
            }
            if (this.Gastos == null)
            {
                // Last of the eleven checks; a new section field needs its own check here, or it
                // will stay null.
                this.Gastos = new ListaBalanceComparativoAnualDetalle();
            }
        }

        /// <summary>
        /// Every setter stores what it receives, including null for a section, which undoes the
        /// empty list made by the constructor.
        /// </summary>
        [DataMemberAttribute]
        public int Id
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

        [DataMemberAttribute]
        public string NombreReporte
        {
            get
            {
                return _nombreReporte;
            }

            set
            {
                _nombreReporte = value;
            }
        }

        /// <summary>
        /// No check ties the month values to Anio; any int is stored.
        /// </summary>
        [DataMemberAttribute]
        public int MesInicio
        {
            get
            {
                return _mesInicio;
            }

            set
            {
                _mesInicio = value;
            }
        }

        [DataMemberAttribute]
        public int MesFin
        {
            get
            {
                return _mesFin;
            }

            set
            {
                _mesFin = value;
            }
        }

        [DataMemberAttribute]
        public int Columna1
        {
            get
            {
                return _columna1;
            }

            set
            {
                _columna1 = value;
            }
        }

        [DataMemberAttribute]
        public int Columna2
        {
            get
            {
                return _columna2;
            }

            set
            {
                _columna2 = value;
            }
        }

        [DataMemberAttribute]
        public int Empresa
        {
            get
            {
                return _empresa;
            }

            set
            {
                _empresa = value;
            }
        }

        [DataMemberAttribute]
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

        /// <summary>
        /// Returns the live list, so callers add detail rows to it directly rather than replacing
        /// it.
        /// </summary>
        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle ActivoCirculante
        {
            get
            {
                return _activoCirculante;
            }

            set
            {
                _activoCirculante = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle ActivoFijo
        {
            get
            {
                return _activoFijo;
            }

            set
            {
                _activoFijo = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle ActivoDiferido
        {
            get
            {
                return _activoDiferido;
            }

            set
            {
                _activoDiferido = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle PasivoCortoPlazo
        {
            get
            {
                return _pasivoCortoPlazo;
            }

            set
            {
                _pasivoCortoPlazo = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle PasivoLargoPlazo
        {
            get
            {
                return _pasivoLargoPlazo;
            }

            set
            {
                _pasivoLargoPlazo = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle Capital
        {
            get
            {
                return _capital;
            }

            set
            {
                _capital = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle Ingresos
        {
            get
            {
                return _ingresos;
            }

            set
            {
                _ingresos = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle Egresos
        {
            get
            {
                return _egresos;
            }

            set
            {
                _egresos = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle Ventas
        {
            get
            {
                return _ventas;
            }

            set
            {
                _ventas = value;
            }
        }

        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle Devoluciones
        {
            get
            {
                return _devoluciones;
            }

            set
            {
                _devoluciones = value;
            }
        }

        /// <summary>
        /// Same layout as the other ten sections: a plain DataMember get/set over its own list.
        /// </summary>
        [DataMemberAttribute]
        public ListaBalanceComparativoAnualDetalle Gastos
        {
            get
            {
                return _gastos;
            }

            set
            {
                _gastos = value;
            }
        }
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged and PropertyChanged on add, remove, replace,
    /// move and clear, so a bound view follows changes to the set of reports; no members are added
    /// here.
    /// </summary>
    public class ListaBalanceComparativoAnual : ObservableCollection<BalanceComparativoAnual>
    {
        /// <summary>
        /// Runs only the base parameterless constructor, so the collection starts empty.
        /// </summary>
        public ListaBalanceComparativoAnual()
        {

        }
    }

}
