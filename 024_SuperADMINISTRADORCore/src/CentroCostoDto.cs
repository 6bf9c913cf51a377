/*
 * Defines three serializable shapes of a cost centre record. All three carry the same nine integer
 * level fields and a child count, and they differ in how they link to related records. CentroCosto
 * links to its company, parent, child and class as full objects and adds a status, so one loaded
 * instance can hold a chain of related cost centres. CentroCostoRA keeps the parent and class
 * links but drops the company, child and status. CentroCostoCombo replaces every link with plain
 * integer ids, giving a flat record. None of the classes holds logic: each property reads and
 * writes its own backing field.
 */
using System;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Only members marked DataMember are written by the data contract serializer, each under its
    /// property name, so renaming a property changes the serialized form. The serializer also skips
    /// constructors when reading, so nothing in them runs on deserialization.
    /// </summary>
    [DataContract]
	public class CentroCosto : Nivel
    {
        #region Miembros

        private EmpresaDTO _empresa;
        /// <summary>
        /// Padre and Hijo point to the same type, so an instance can chain to other cost centres in
        /// both directions. The DataContract attribute does not set IsReference, so with default
        /// serializer settings an object reached twice is written twice, and a parent and child
        /// that point at each other form a loop the serializer rejects.
        /// </summary>
        private CentroCosto _padre;
        /// <summary>
        /// Backs the Clase property despite the different name.
        /// </summary>
        private ClaseCentroCosto _claseLinea;
        /// <summary>
        /// Stored, not computed: nothing here keeps it in step with Hijo or with any list of
        /// children, so it is only as accurate as whoever assigned it.
        /// </summary>
        private Int32 _numeroHijos;
        private CentroCosto _hijo;
        /// <summary>
        /// The level fields are plain Int32, so one left unset reads and serializes as 0, the same
        /// as an explicit 0.
        /// </summary>
        private Int32 _centroNivel1;
        private Int32 _centroNivel2;
        private Int32 _centroNivel3;
        private Int32 _centroNivel4;
        private Int32 _centroNivel5;
        private Int32 _centroNivel6;
        private Int32 _centroNivel7;
        private Int32 _centroNivel8;
        private Int32 _centroNivel9;

        #endregion
        #region Constructor

        /// <summary>
        /// Sets the inherited Id and leaves every other member at its default: null references and
        /// zero integers, Estatus included.
        /// </summary>
        public CentroCosto(Int32 id)
        {
            this.Id = id;
        }

        /// <summary>
        /// Builds an empty instance whose Id, like every other member, keeps its default value.
        /// </summary>
        public CentroCosto()
        {
        }


        #endregion

        #region Propiedades

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public CentroCosto Padre
        {
            get { return _padre; }
            set { _padre = value; }
        }

        [DataMember]
        public ClaseCentroCosto Clase
        {
            get { return _claseLinea; }
            set { _claseLinea = value; }
        }

        [DataMember]
        public Int32 NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }

        /// <summary>
        /// Holds a single child object even though NumeroHijos can count more than one; nothing
        /// links the two values.
        /// </summary>
        [DataMember]
        public CentroCosto Hijo
        {
            get { return _hijo; }
            set { _hijo = value; }
        }

        /// <summary>
        /// CentroNivel1 through CentroNivel9 are independent values; no property checks or derives
        /// one from another, or from Padre.
        /// </summary>
        [DataMember]
        public Int32 CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; }
        }

        [DataMember]
        public Int32 CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; }
        }

        [DataMember]
        public Int32 CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; }
        }

        [DataMember]
        public Int32 CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; }
        }

        [DataMember]
        public Int32 CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; }
        }

        [DataMember]
        public Int32 CentroNivel6
        {
            get { return _centroNivel6; }
            set { _centroNivel6 = value; }
        }

        [DataMember]
        public Int32 CentroNivel7
        {
            get { return _centroNivel7; }
            set { _centroNivel7 = value; }
        }

        [DataMember]
        public Int32 CentroNivel8
        {
            get { return _centroNivel8; }
            set { _centroNivel8 = value; }
        }

        [DataMember]
        public Int32 CentroNivel9
        {
            get { return _centroNivel9; }
            set { _centroNivel9 = value; }
        }

        /// <summary>
        /// 1 for an active cost centre; poliza generation matches only active ones.
        /// </summary>
        [DataMember]
        public Int32 Estatus { get; set; }
        #endregion
    }

    /// <summary>
    /// Shares the parent, class, child count and nine level fields with CentroCosto, but has no
    /// company, child or status and derives from NivelRA instead of Nivel. Its Padre chains only to
    /// other CentroCostoRA objects, so the two types cannot be mixed in one parent chain.
    /// </summary>
    public class CentroCostoRA : NivelRA
    {
        #region Miembros

       
        private CentroCostoRA _padre;
        private ClaseCentroCosto _claseLinea;
        private Int32 _numeroHijos;
        private Int32 _centroNivel1;
        private Int32 _centroNivel2;
        private Int32 _centroNivel3;
        private Int32 _centroNivel4;
        private Int32 _centroNivel5;
        private Int32 _centroNivel6;
        private Int32 _centroNivel7;
        private Int32 _centroNivel8;
        private Int32 _centroNivel9;

        #endregion
        #region Constructor

        /// <summary>
        /// Same as the CentroCosto id constructor: only the inherited Id is set.
        /// </summary>
        public CentroCostoRA(Int32 id)
        {
            this.Id = id;
        }

        public CentroCostoRA()
        {
        }


        #endregion

        #region Propiedades

   

        [DataMember]
        public CentroCostoRA Padre
        {
            get { return _padre; }
            set { _padre = value; }
        }

        [DataMember]
        public ClaseCentroCosto Clase
        {
            get { return _claseLinea; }
            set { _claseLinea = value; }
        }

        [DataMember]
        public Int32 NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }
       

        [DataMember]
        public Int32 CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; }
        }

        [DataMember]
        public Int32 CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; }
        }

        [DataMember]
        public Int32 CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; }
        }

        [DataMember]
        public Int32 CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; }
        }

        [DataMember]
        public Int32 CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; }
        }

        [DataMember]
        public Int32 CentroNivel6
        {
            get { return _centroNivel6; }
            set { _centroNivel6 = value; }
        }

        [DataMember]
        public Int32 CentroNivel7
        {
            get { return _centroNivel7; }
            set { _centroNivel7 = value; }
        }

        [DataMember]
        public Int32 CentroNivel8
        {
            get { return _centroNivel8; }
            set { _centroNivel8 = value; }
        }

        [DataMember]
        public Int32 CentroNivel9
        {
            get { return _centroNivel9; }
            set { _centroNivel9 = value; }
        }
        #endregion
    }


    #region Combo-Book

    /// <summary>
    /// Flat variant on the same base as CentroCosto. Company, parent and level are referenced by
    /// integer ids rather than objects, so an instance serializes without nested objects and cannot
    /// form reference loops.
    /// </summary>
    [DataContract]
    public class CentroCostoCombo : Nivel
    {
        #region Miembros

        private Int32 _idEmpresa;
        /// <summary>
        /// The only nullable id here, so a missing parent can be held as null; IdEmpresa and
        /// IdNivel fall back to 0 when unset.
        /// </summary>
        private Nullable<Int32> _idPadre;
        private Int32 _idNivel;
        private Int32 _numeroHijos;
        private Int32 _centroNivel1;
        private Int32 _centroNivel2;
        private Int32 _centroNivel3;
        private Int32 _centroNivel4;
        private Int32 _centroNivel5;
        private Int32 _centroNivel6;
        private Int32 _centroNivel7;
        private Int32 _centroNivel8;
        private Int32 _centroNivel9;

        #endregion
        #region Constructor

        /// <summary>
        /// Sets only the inherited Id; IdPadre stays null and the other ids stay 0 until assigned.
        /// </summary>
        public CentroCostoCombo(Int32 id)
        {
            this.Id = id;
        }

        public CentroCostoCombo()
        {
        }


        #endregion

        #region Propiedades


        [DataMember]
        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        [DataMember]
        public Nullable<Int32> IdPadre
        {
            get { return _idPadre; }
            set { _idPadre = value; }
        }

        [DataMember]
        public Int32 IdNivel
        {
            get { return _idNivel; }
            set { _idNivel = value; }
        }

        [DataMember]
        public Int32 NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }

        [DataMember]
        public Int32 CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; }
        }

        [DataMember]
        public Int32 CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; }
        }

        [DataMember]
        public Int32 CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; }
        }

        [DataMember]
        public Int32 CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; }
        }

        [DataMember]
        public Int32 CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; }
        }

        [DataMember]
        public Int32 CentroNivel6
        {
            get { return _centroNivel6; }
            set { _centroNivel6 = value; }
        }

        [DataMember]
        public Int32 CentroNivel7
        {
            get { return _centroNivel7; }
            set { _centroNivel7 = value; }
        }

        [DataMember]
        public Int32 CentroNivel8
        {
            get { return _centroNivel8; }
            set { _centroNivel8 = value; }
        }

        /// <summary>
        /// Last of the nine level fields. All three classes expose the same nine names, so code
        /// copying between them can map them one to one.
        /// </summary>
        [DataMember]
        public Int32 CentroNivel9
        {
            get { return _centroNivel9; }
            set { _centroNivel9 = value; }
        }
        #endregion
    }


    #endregion
}
