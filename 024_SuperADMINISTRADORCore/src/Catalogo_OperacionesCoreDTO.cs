/*
 * Plain data classes for payable and receivable charge/payment concepts, treasury account types,
 * expense concept classes, sale commissions and purchase statuses, plus observable list wrappers
 * for two of them. Every property is a plain get/set over a private field, so values stay exactly
 * as assigned and nothing is validated or computed. On a [DataContract] type,
 * DataContractSerializer writes only the properties tagged [DataMember] and leaves the rest local.
 * ConceptoCargoAbonoCuentaPorPagar and its DTO carry the same Description strings on matching
 * properties; the DTO drops the nested Clase and InformacionGenerica references.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// A payable charge/payment concept that, besides the scalar fields it shares with its DTO,
    /// holds a ClaseCargoAbonoCuentaPorPagar and an InformacionGenerica reference; both are null
    /// until assigned.
    /// </summary>
    [DataContract]
    public class ConceptoCargoAbonoCuentaPorPagar
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _nombreCorto;
        private ClaseCargoAbonoCuentaPorPagar _clase;
        private InformacionGenerica _informacionGenerica;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The Description text packs several values separated by @ and |, and the same text sits
        /// on the DTO's Clave, so editing one copy without the other leaves the two types carrying
        /// different text.
        /// </summary>
        [DataMember]
        [Description("Conc. Cargo/Abono@3@true@0|17")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [Description("Nombre@0@true@1|14")]
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [Description("Nombre corto@0@true@2|11")]
        [DataMember]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        /// <summary>
        /// Unlike the strings on the scalar properties, this Description ends with an extra |Nombre
        /// segment.
        /// </summary>
        [DataMember]
        [Description("Clase@0@true@3|12|Nombre")]
        public ClaseCargoAbonoCuentaPorPagar Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
    }

    /// <summary>
    /// Flat copy of ConceptoCargoAbonoCuentaPorPagar without Clase and InformacionGenerica; it does
    /// not derive from the entity, so a property added to one type does not appear in the other.
    /// </summary>
    [DataContract]
    public class ConceptoCargoAbonoCuentaPorPagarDTO
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _nombreCorto;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        [Description("Conc. Cargo/Abono@3@true@0|17")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [Description("Nombre@0@true@1|14")]
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        [Description("Nombre corto@0@true@2|11")]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }
    }


    /// <summary>
    /// ObservableCollection raises CollectionChanged on each add, remove, replace or clear, which
    /// lets bound lists refresh; this subclass adds no members and has no [DataContract] of its
    /// own.
    /// </summary>
    public class ListaConceptoCargoAbonoCuentaPorPagar : System.Collections.ObjectModel.ObservableCollection<ConceptoCargoAbonoCuentaPorPagar>
    {
    }


    /// <summary>
    /// Receivable counterpart of the payable concept: it refers to a TipoCargoAbonoCuentaPorCobrar
    /// where the payable one refers to a Clase, and it adds the NoGeneraSaldo and
    /// AgregarColumnaExtra flags, both false until set.
    /// </summary>
    [DataContract]
    public class ConceptoCargoAbonoCuentaPorCobrar
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _nombreCorto;
        private TipoCargoAbonoCuentaPorCobrar _tipo;
        private InformacionGenerica _informacionGenerica;
        private bool _noGeneraSaldo;
        private bool _agregarColumnaExtra;

        [DataMember]
        public bool AgregarColumnaExtra
        {
            get { return _agregarColumnaExtra; }
            set { _agregarColumnaExtra = value; }
        }


        [DataMember]
        public bool NoGeneraSaldo
        {
            get { return _noGeneraSaldo; }
            set { _noGeneraSaldo = value; }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        [Description("Conc Cargo/Abono@3@true@0|16")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [Description("Nombre@3@true@1|14")]
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [Description("Nombre corto@3@true@2|12")]
        [DataMember]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        [DataMember]
        [Description("Tipo@3@true@3|13|Nombre")]
        public TipoCargoAbonoCuentaPorCobrar Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
    }

    #region tipo cuenta tesoreria 

    /// <summary>
    /// ImporteTomar is a string rather than a decimal, so whatever it holds is kept as text; none
    /// of these properties carries a Description.
    /// </summary>
    [DataContract]
    public class TipoCuentaTesoreria
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _importeTomar;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public string ImporteTomar
        {
            get { return _importeTomar; }
            set { _importeTomar = value; }
        }


    }

    #endregion

    #region ClaseConceptoGasto

    [DataContract]
    public class ClaseConceptoGasto
    {
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Declaring the int constructor below removes the compiler's implicit parameterless one,
        /// so this empty constructor keeps new ClaseConceptoGasto() available.
        /// </summary>
        public ClaseConceptoGasto()
        {
        }

        /// <summary>
        /// Sets only Id; Clave stays 0 and Nombre stays null until assigned.
        /// </summary>
        public ClaseConceptoGasto(int id)
        {
            Id = id;
        }


    }
    #endregion

    #region venta detalle comision
    /// <summary>
    /// Importe, Base and Porcentaje are three independent decimals: nothing here computes Importe
    /// from Base and Porcentaje, so they keep whatever values are assigned even if they disagree.
    /// </summary>
    [DataContract]
    public class VentaComision
    {
        private int _id;
        private int _tipoComision;
        private Linea _linea;
        private decimal _importe;
        private UsuarioDTO _usuario;
        private decimal _base;
        private decimal _porcentaje;
        private VentaDetalle _detalle;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int TipoComision
        {
            get { return _tipoComision; }
            set { _tipoComision = value; }
        }

        [DataMember]
        public Linea Linea
        {
            get { return _linea; }
            set { _linea = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        [DataMember]
        public decimal Base
        {
            get { return _base; }
            set { _base = value; }
        }
        [DataMember]
        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        /// <summary>
        /// Without [DataMember], DataContractSerializer skips this reference to the sale line: it
        /// is not sent, it is null after deserialization, and the commission adds no path back to
        /// its detail in the serialized graph.
        /// </summary>
        public VentaDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
    #endregion

    #region Estatus compra (Pendiente, Parcial, Surtida)
    [DataContract]
    public class EstatusCompra
    {
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    /// <summary>
    /// Same observable wrapper pattern as above; the semicolon after the class body is an empty
    /// declaration that C# accepts and that has no effect.
    /// </summary>
    public class ListaEstatusCompra : System.Collections.ObjectModel.ObservableCollection<EstatusCompra>
    {
    };

    #endregion
}
