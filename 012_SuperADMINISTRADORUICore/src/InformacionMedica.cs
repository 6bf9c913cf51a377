/*
 * Holds a client's case record: Cirujia text, FechaIngreso and FechaEgreso, policy and claim
 * numbers, a treating Medico, an Aseguradora and its category. Medico, Aseguradora and
 * CategoriaAseguradora are plain lookup types, each with an observable list type for binding. The
 * constructor fills the three lookup references with empty objects so their members can be read
 * without a null check. Cliente starts null.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class InformacionMedica : PropertyChange
    {
        private long _id;
        /// <summary>
        /// Unlike the three lookups, Cliente is not pre-filled, so it must be checked for null
        /// before use.
        /// </summary>
        private ClienteDTO _cliente;
        private string _cirujia;
        private DateTime _fechaIngreso;
        private DateTime _fechaEgreso;
        private Medico _medicoTratante;
        private string _numeroPoliza;
        private string _numeroSiniestro;
        private Aseguradora _aseguradora;
        private CategoriaAseguradora _categoria;
        public InformacionMedica()
        {


            // The fields are still null here, so each check always passes. Categoria, then
            // Aseguradora, then MedicoTratante is created, and each assignment goes through its
            // setter, so RaisePropertyChange runs during construction.
            if (Categoria == null)
                Categoria = new CategoriaAseguradora();
            if (Aseguradora == null)
                Aseguradora = new Aseguradora();
            // MedicoTratante starts as a Medico with Id and Clave 0 and Nombre null. Reading
            // MedicoTratante.Nombre then yields null instead of throwing.
            if (MedicoTratante == null)
                MedicoTratante = new Medico();
        }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        public string Cirujia
        {
            get { return _cirujia; }
            set
            {
                _cirujia = value;
                RaisePropertyChange("Cirujia");
            }
        }
        /// <summary>
        /// There is no ordering check between FechaIngreso and FechaEgreso; both default to
        /// DateTime.MinValue until set.
        /// </summary>
        public DateTime FechaIngreso
        {
            get { return _fechaIngreso; }
            set
            {
                _fechaIngreso = value;
                RaisePropertyChange("FechaIngreso");
            }
        }
        public DateTime FechaEgreso
        {
            get { return _fechaEgreso; }
            set
            {
                _fechaEgreso = value;
                RaisePropertyChange("FechaEgreso");
            }
        }
        public Medico MedicoTratante
        {
            get { return _medicoTratante; }
            set
            {
                _medicoTratante = value;
                RaisePropertyChange("MedicoTratante");
            }
        }
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set
            {
                _numeroPoliza = value;
                RaisePropertyChange("NumeroPoliza");
            }
        }
        public string NumeroSiniestro
        {
            get { return _numeroSiniestro; }
            set
            {
                _numeroSiniestro = value;
                RaisePropertyChange("NumeroSiniestro");
            }
        }
        public Aseguradora Aseguradora
        {
            get { return _aseguradora; }
            set
            {
                _aseguradora = value;
                RaisePropertyChange("Aseguradora");
            }
        }
        public CategoriaAseguradora Categoria
        {
            get { return _categoria; }
            set
            {
                _categoria = value;
                RaisePropertyChange("Categoria");
            }
        }
    }
    /// <summary>
    /// Medico, Aseguradora and CategoriaAseguradora derive from no base type here and raise no
    /// change events. Medico's Clave is an int, while the other two use string keys.
    /// </summary>
    public class Medico
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id { get => _id; set => _id = value; }
        public int Clave { get => _clave; set => _clave = value; }
        public string Nombre { get => _nombre; set => _nombre = value; }
    }
    public class Aseguradora
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public int Id { get => _id; set => _id = value; }
        public string Clave { get => _clave; set => _clave = value; }
        public string Nombre { get => _nombre; set => _nombre = value; }
    }
    public class CategoriaAseguradora
    {
        private int _id;
        private string _clave;
        private string _nombre;
        private Aseguradora _aseguradora;
        public int Id { get => _id; set => _id = value; }
        public string Clave { get => _clave; set => _clave = value; }
        public string Nombre { get => _nombre; set => _nombre = value; }
        /// <summary>
        /// The category's own Aseguradora is separate from InformacionMedica.Aseguradora, and
        /// assigning one never updates the other. A new CategoriaAseguradora leaves it null.
        /// </summary>
        public Aseguradora Aseguradora { get => _aseguradora; set => _aseguradora = value; }
    }

    public class ListaMedico : ObservableCollection<Medico> { }
    public class ListaAseguradora : ObservableCollection<Aseguradora> { }
    public class ListaCategoriaAseguradora : ObservableCollection<CategoriaAseguradora> { }
}
