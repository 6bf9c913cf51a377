/*
 * Models a project with identity, company, branch, client, start and end dates, location, lists of
 * phases, users and contacts, and a generic information block. Setters store the value and raise
 * the property name. The two Render properties turn the dates into day/month/year text and discard
 * any writes. The constructor seeds a ready-to-use new project: empty company, branch and info
 * objects, empty phase and user lists, three blank contacts, both dates set to the current time,
 * and one initial phase named "Ejecución" with order 1. Cliente stays null.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Browser;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Proyecto : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set 
            { 
                _id = value; 
                RaisePropertyChange("Id"); 
            }
        }
        
        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        
        private ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        
        private DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        public string FechaInicioRender
        {
            get
            {
                string result = "";

                // DateTime.MinValue marks an unset date and yields an empty string instead of
                // "01/01/0001".
                if (FechaInicio != DateTime.MinValue)
                {
                    // "0#" pads day and month to two digits but the year is not padded, so 5 March
                    // 2024 gives "05/03/2024". The slashes here are literal, not the culture's
                    // separator. Setting FechaInicio raises only "FechaInicio", not this
                    // property's name.
                    result = string.Format("{0}/{1}/{2}", FechaInicio.Day.ToString("0#"), FechaInicio.Month.ToString("0#"), FechaInicio.Year);
                }

                return result;
            }
            // Writes are accepted and discarded; the text always comes from FechaInicio.
            set { }
        }

        private DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        public string FechaFinRender
        {
            get
            {
                string result = "";

                // Follows the same rule as FechaInicioRender: MinValue yields "", and any other
                // date gives zero-padded day and month followed by the year, separated by literal
                // slashes.
                if (FechaFin != DateTime.MinValue)
                {
                    result = string.Format("{0}/{1}/{2}", FechaFin.Day.ToString("0#"), FechaFin.Month.ToString("0#"), FechaFin.Year);
                }

                return result;
            }
            // Writes are accepted and discarded.
            set { }
        }
        
        private string _ubicacion;
        public string Ubicacion
        {
            get { return _ubicacion; }
            set { _ubicacion = value; RaisePropertyChange("Ubicacion"); }
        }
        
        private ListaFaseProyecto _fases;
        public ListaFaseProyecto Fases
        {
            get { return _fases; }
            set { _fases = value; RaisePropertyChange("Fases"); }
        }

        private ListaProyectoUsuario _usuarios;
        public ListaProyectoUsuario Usuarios
        {
            get { return _usuarios; }
            set { _usuarios = value; RaisePropertyChange("Usuarios"); }
        }

        private ListaContacto _contactos;
        public ListaContacto Contactos
        {
            get { return _contactos; }
            set { _contactos = value; RaisePropertyChange("Contactos"); }
        }

        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;

                RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// Every field holds its default here, so each null check is true and each object below is
        /// always created.
        /// </summary>
        public Proyecto() 
        {
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }

            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
            
            if (Fases == null)
            {
                Fases = new ListaFaseProyecto();
            }

            if (Contactos == null)
            {
                Contactos = new ListaContacto();
                // Three blank contacts are added up front, so a new project always starts with
                // exactly three entries.
                Contactos.Add(new Contacto());
                Contactos.Add(new Contacto());
                Contactos.Add(new Contacto());
            }

            if (Usuarios == null)
            {
                Usuarios = new ListaProyectoUsuario();
            }

            // These are two separate DateTime.Now reads and may differ slightly.
            this.FechaInicio = DateTime.Now;
            this.FechaFin = DateTime.Now;

            // This runs outside any null check, so each new Proyecto has exactly one phase. It
            // must stay after Fases is created above. The phase takes its own DateTime.Now values.
            Fases.Add(new FaseProyecto() { Nombre = "Ejecución", FechaInicio = DateTime.Now, FechaFin = DateTime.Now, Orden = 1 });
        }
    }

    public class ListaProyecto : System.Collections.ObjectModel.ObservableCollection<Proyecto>
    {
        public ListaProyecto() : base() { }
    }
}
