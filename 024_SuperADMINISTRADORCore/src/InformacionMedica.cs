/*
 * Plain object graph for a medical record. InformacionMedica links a client, a treating doctor, an
 * insurer and an insurer category, and adds surgery text, admission and discharge dates, and
 * policy and claim numbers. Medico, Aseguradora and CategoriaAseguradora are small id/key/name
 * records. CategoriaAseguradora also points to its own Aseguradora. Reference properties stay null
 * until assigned, and nothing checks that the objects agree with each other.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// No serialization attributes and no constructor; callers must assign every reference they
    /// later read, or get null.
    /// </summary>
    public class InformacionMedica
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// ClienteDTO is used only as a reference here; its contents are not touched by this class.
        /// </summary>
        private ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        private string _cirujia;
        public string Cirujia
        {
            get { return _cirujia; }
            set { _cirujia = value; }
        }

        /// <summary>
        /// DateTime is not nullable, so an unset admission or discharge date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaIngreso;
        public DateTime FechaIngreso
        {
            get { return _fechaIngreso; }
            set { _fechaIngreso = value; }
        }

        /// <summary>
        /// Nothing checks that FechaEgreso comes on or after FechaIngreso.
        /// </summary>
        private DateTime _fechaEgreso;
        public DateTime FechaEgreso
        {
            get { return _fechaEgreso; }
            set { _fechaEgreso = value; }
        }

        private Medico _medicoTratante;
        public Medico MedicoTratante
        {
            get { return _medicoTratante; }
            set { _medicoTratante = value; }
        }

        private string _numeroPoliza;
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        private string _numeroSiniestro;
        public string NumeroSiniestro
        {
            get { return _numeroSiniestro; }
            set { _numeroSiniestro = value; }
        }

        /// <summary>
        /// Aseguradora and Categoria are set independently, and Categoria.Aseguradora may point to
        /// a different insurer than this property.
        /// </summary>
        private Aseguradora _aseguradora;
        public Aseguradora Aseguradora
        {
            get { return _aseguradora; }
            set { _aseguradora = value; }
        }

        private CategoriaAseguradora _categoria;
        public CategoriaAseguradora Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }
    }

    /// <summary>
    /// Medico keeps its Clave as an int, whereas Aseguradora and CategoriaAseguradora keep theirs
    /// as strings.
    /// </summary>
    public class Medico
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class Aseguradora
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// String key, so leading zeros or letters are kept exactly as assigned.
        /// </summary>
        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class CategoriaAseguradora
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Back-reference from a category to its insurer; a category can be built without one,
        /// leaving it null.
        /// </summary>
        private Aseguradora _aseguradora;
        public Aseguradora Aseguradora
        {
            get { return _aseguradora; }
            set { _aseguradora = value; }
        }
    }
}
