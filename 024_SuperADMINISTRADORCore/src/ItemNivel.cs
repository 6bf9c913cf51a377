/*
 * Describes one node of a hierarchy of ItemNivel records for an IdEmpresa and IdSucursal, with
 * child nodes held in Detalle and an optional parent reference in IdPadre. The class and all its
 * properties are marked for data-contract serialization, so a whole subtree travels with its root.
 * The constructor gives each newly built instance an empty Detalle list. NumeroHijos and
 * NumeroNivel are stored values, and nothing here keeps them in step with Detalle.Count or the
 * actual depth.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContractAttribute]
    public class ItemNivel
    {
        #region Attributes

        private int _id;
        private int _clave;
        private string _nombre;
        private int _numeroNivel;
        private int _numeroHijos;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Nullable, so a node can carry no parent id at all instead of defaulting to 0.
        /// </summary>
        private int? _idPadre;
        private List<ItemNivel> _detalle;
        private enumTipoNivel _tipo;
        private string _lineaImpresion;


        #endregion

        #region Constructor

        /// <summary>
        /// The field is always null at this point, so the check always passes and a new empty list
        /// is created. DataContractSerializer does not run constructors when deserializing, so an
        /// instance read from a message without Detalle can still hold null.
        /// </summary>
        public ItemNivel()
        {

            if (Detalle == null)
            {
                Detalle = new List<ItemNivel>();
            }

        }

        #endregion

        #region Properties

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
        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set { _numeroNivel = value; }
        }

        [DataMember]
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }

        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        [DataMember]
        public int? IdPadre
        {
            get { return _idPadre; }
            set { _idPadre = value; }
        }

        [DataMember]
        public List<ItemNivel> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [DataMember]
        public enumTipoNivel Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        #endregion


    }
}
