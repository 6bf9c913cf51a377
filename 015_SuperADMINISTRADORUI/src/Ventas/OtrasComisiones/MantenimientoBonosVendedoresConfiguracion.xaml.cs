/*
 * Loads a salesperson bonus configuration from ServiciosBonoVendedor when the popup is shown,
 * binds it to the form and fills an editable grid with a clone of its detail rows. In each row the
 * first column holds a level control limited to top-level items, and picking one rebuilds that
 * row's Linea from the chosen item. On save, the grid rows replace the configuration's detail and
 * the whole entity is sent back; once the server answers, CerroPantalla is raised and the popup
 * closes. Cancel raises the same event and closes without saving. The load callback must run
 * before saving, because saving writes into the loaded entity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
namespace SuperADMINISTRADOR.UI.Ventas.OtrasComisiones
{
    /// <summary>
    /// Usado para la configuración de bonos de vendedores
    /// </summary>
    public partial class MantenimientoBonosVendedoresConfiguracion : Popup
    {

        #region "---Definición---"

        /// <summary>
        /// Entity returned by the load call and shared with the save handler, which overwrites its
        /// Detalle with the grid rows before sending it.
        /// </summary>
        BonoVendedorConfiguracion _conf;

        #endregion

        #region "---Constructor---"
        /// <summary>
        /// Costructor
        /// </summary>
        public MantenimientoBonosVendedoresConfiguracion()
        {
            // Required to initialize variables
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(MantenimientoBonosVendedoresConfiguracion_Loaded);

            this.TieneBotonSalir = false;

            //Grid de líneas
            gridLineas.TipoEntidadCaptura=typeof(BonoVendedorConfiguracionDetalle);
            // The grid uses these types to create new rows and to build the list returned by
            // ObtenerListaDatos.
            gridLineas.TipoEntidadCapturaLista=typeof(ListaBonoVendedorConfiguracionDetalle);
            // Runs each time a row starts editing, so the first-column control is configured again
            // for every row.
            gridLineas.InicioEdicion+=delegate (object s, EventArgs a){
                ctrlNivel ctrlNivel;
                ctrlNivel = (ctrlNivel)gridLineas.ObtenerControlColumna(0);

                //indicamos que sea obligatorio
                ctrlNivel.EsObligatorio = true;
                ctrlNivel.CapturarUltimoNivel = false;
                // Together with the previous setting, this limits the choice to top-level items
                // and makes a choice required.
                ctrlNivel.CapturarSoloPrimerNivel = true;

            };

            
            //agregamos la propiedad de linea
            gridLineas.FinEdicionCelda+=delegate(object s,EventArgs a){  
                
            
                int columna;
                Linea linea;
                BonoVendedorConfiguracionDetalle detalle;

                // The sender is an object array whose second element is the edited column index;
                // only column 0, the level column, is handled.
                columna = Convert.ToInt32(((object[])(s))[1]);
                if(columna==0){
                    ctrlNivel ctrlNivel;
                    ctrlNivel=(ctrlNivel)gridLineas.ObtenerControlColumna(columna);
                    // If nothing is selected, the row keeps whatever Linea it already had.
                    if(ctrlNivel.SelectedItem!=null){
                        detalle = (BonoVendedorConfiguracionDetalle)gridLineas.ItemSeleccionado;
                        linea = new Linea ();

                        // A new Linea is built from the selected item, with its Extra value used
                        // as the print line, and it replaces the Linea of the selected row.
                        linea.Id=ctrlNivel.SelectedItem.Id;
                        linea.LineaImpresion = ctrlNivel.SelectedItem.Extra;
                        linea.Nombre = ctrlNivel.SelectedItem.Nombre;
                        

                        detalle.Linea = linea;
                    }


                }
            };

            //Configuramos para permitir capturar
            gridLineas.EsEditor = true;
            gridLineas.ProponerUltimoRenglon = true;
            // Gives the grid an empty source until the loaded configuration replaces it.
            gridLineas.FuenteDatos=new ListaBonoVendedorConfiguracionDetalle ();

            
            //Boton Guardar
            btnGuardar.Boton_Click+=delegate(object s,EventArgs a){
                //Obtenemos el detalle capturado
                _conf.Detalle = gridLineas.ObtenerListaDatos();
                
                
                //Guardamos
                
                ServiciosBonoVendedor.GuardarConfiguracion(_conf,delegate(object ss,EventArgs aa){
                    //Mostramos mensaje Guardado Exitoso
                    CajaAlerta.Mostrar("Se Guardo la configuración", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,delegate(object rs,EventArgs ra){
                        
                        // Listeners are notified only after the server callback reports the save,
                        // and the sender is null.
                        if(CerroPantalla!=null){
                            CerroPantalla(null,new EventArgs ());
                        }
                        
                        this.Close();
                        
                    },"");
                });


            };

            //Boton cancelar, cerramos la pantalla
            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                // Cancel raises the same event with the same arguments as a successful save, so
                // listeners cannot tell the two apart.
                if (CerroPantalla != null)
                {
                    CerroPantalla(null, new EventArgs());
                }

                this.Close();


            };

            // The dialog passes the edited InformacionGenerica as the sender, and it is stored on
            // the bound configuration.
            txtInformacionGenerica.Aceptar_Click+=delegate(object s,EventArgs a){
                ((BonoVendedorConfiguracion)LayoutRoot_Fuente.DataContext).InformacionGenerica=(InformacionGenerica)s;
            };

            txtInformacionGenerica.AntesAbrirCaptura+=delegate(object s,EventArgs a){
                txtInformacionGenerica.EntidadInformacionGenerica=((BonoVendedorConfiguracion)LayoutRoot_Fuente.DataContext).InformacionGenerica;
                // When the configuration has none, the dialog edits a fresh instance, which is
                // stored only if the user accepts.
                if(((BonoVendedorConfiguracion)LayoutRoot_Fuente.DataContext).InformacionGenerica==null){
                    txtInformacionGenerica.EntidadInformacionGenerica=new InformacionGenerica();
                }
            };
            
        }
        /// <summary>
        /// Evento que se dispara cuando el control se cierra
        /// </summary>
        public event EventHandler CerroPantalla;
        #endregion

        #region "---Eventos---"

        //Cando se carga
        void MantenimientoBonosVendedoresConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            //Obtenemos configuración
            ObtenerConfiguracion();

            this.TieneBotonSalir = false;

        }

        #endregion

        #region "---Metodos---"
                //Metodo que obtiene la configuración
                private void ObtenerConfiguracion() {

                    // The call is asynchronous, and its callback receives the configuration as the
                    // sender.
                    ServiciosBonoVendedor.ObtenerConfiguracion(delegate(object s, EventArgs a)
                    {
                        _conf = (BonoVendedorConfiguracion)s;

                        // The form binds directly to _conf, but the grid gets a clone of Detalle,
                        // so grid edits reach _conf only when Guardar copies them back.
                        LayoutRoot_Fuente.DataContext = _conf;

                        //Agregamos las lineas
                        gridLineas.FuenteDatos = VelleLio.Silverlight.Base.Tools.Clonar(_conf.Detalle);
                        

                    });

                }

        #endregion

    }
}
