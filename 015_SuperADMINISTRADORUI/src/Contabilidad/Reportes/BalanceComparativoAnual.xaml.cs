/*
 * Runs a page that edits and prints an annual comparative financial position report. The report
 * entity lives as the DataContext of LayoutRoot_Fuente, and eight capture grids each show one of
 * its detail lists. AsignarGrids pushes lists from the entity into the grids, and
 * ObtenerValoresGrids copies them back; the copy back happens after each row edit or delete,
 * before a predefined layout is saved, and before printing. On first load the page wires the print
 * button and fills the combos. It then restores the last entity from isolated storage and the last
 * printed month and year from the service. Printing sends the entity to the service, and the
 * callback opens the report viewer and stores the chosen month and year.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.EcoCaptuApp;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Formato;
using SuperADMINISTRADOR.UI.Almacen;
using BalanceComparativoAnualEntidad = SuperADMINISTRADOR.UI.Core.BalanceComparativoAnual;

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes
{
    public partial class BalanceComparativoAnual : PaginaBase
    {
        /// <summary>
        /// Blocks a second print while a service call is pending. Imprimir sets it and only the
        /// print callback clears it, so clicks in between are ignored.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Makes the Loaded setup run only once. Without it, a repeated Loaded would subscribe the
        /// print handler again and append duplicate combo items, because AgregarItemCombo always
        /// adds.
        /// </summary>
        private bool _loaded;
        private Home.Principal _principal;

        /// <summary>
        /// Isolated storage file that CargarUltimosTecleados reads; a nonblank content is parsed as
        /// JSON into the report entity.
        /// </summary>
        private string _nombreArchivoUltimosTecleados="contabilidad_balance_compartivo_anual.txt";
        public BalanceComparativoAnual(Home.Principal principal)
        {
            InitializeComponent();
            
            _principal = principal;
            Loaded+=BalanceComparativoAnual_Loaded;
            _loaded = false;
            // Every grid captures BalanceComparativoAnualDetalle rows in a
            // ListaBalanceComparativoAnualDetalle. After a row is deleted or its edit ends, all
            // eight grids are copied back, so ReporteActual keeps up with the screen.
            gridActivoCirculante.TipoEntidadCaptura=typeof(BalanceComparativoAnualDetalle);
            gridActivoCirculante.TipoEntidadCapturaLista=typeof(ListaBalanceComparativoAnualDetalle);
            gridActivoCirculante.DespuesEliminarRegistro+=(s, a) => ObtenerValoresGrids();
            gridActivoCirculante.FinEdicionRenglon+=(s, a) => ObtenerValoresGrids();

            gridActivoFijo.TipoEntidadCaptura=typeof(BalanceComparativoAnualDetalle);
            gridActivoFijo.TipoEntidadCapturaLista=typeof(ListaBalanceComparativoAnualDetalle);
            gridActivoFijo.DespuesEliminarRegistro+=(s, a) => ObtenerValoresGrids();
            gridActivoFijo.FinEdicionRenglon+=(s, a) => ObtenerValoresGrids();

            gridActivoDiferido.TipoEntidadCaptura=typeof(BalanceComparativoAnualDetalle);
            gridActivoDiferido.TipoEntidadCapturaLista=typeof(ListaBalanceComparativoAnualDetalle);
            gridActivoDiferido.DespuesEliminarRegistro+=(s, a) => ObtenerValoresGrids();
            gridActivoDiferido.FinEdicionRenglon+=(s, a) => ObtenerValoresGrids();

            gridPasivoCortoPlazo.TipoEntidadCaptura=typeof(BalanceComparativoAnualDetalle);
            gridPasivoCortoPlazo.TipoEntidadCapturaLista=typeof(ListaBalanceComparativoAnualDetalle);
            gridPasivoCortoPlazo.DespuesEliminarRegistro+=(s, a) => ObtenerValoresGrids();
            gridPasivoCortoPlazo.FinEdicionRenglon+=(s, a) => ObtenerValoresGrids();

            gridPasivoLargoPlazo.TipoEntidadCaptura=typeof(BalanceComparativoAnualDetalle);
            gridPasivoLargoPlazo.TipoEntidadCapturaLista=typeof(ListaBalanceComparativoAnualDetalle);
            gridPasivoLargoPlazo.DespuesEliminarRegistro+=(s, a) => ObtenerValoresGrids();
            gridPasivoLargoPlazo.FinEdicionRenglon+=(s, a) => ObtenerValoresGrids();

            gridCapital.TipoEntidadCaptura=typeof(BalanceComparativoAnualDetalle);
            gridCapital.TipoEntidadCapturaLista=typeof(ListaBalanceComparativoAnualDetalle);
            gridCapital.DespuesEliminarRegistro+=(s, a) => ObtenerValoresGrids();
            gridCapital.FinEdicionRenglon+=(s, a) => ObtenerValoresGrids();

            // Despite the grid names, this grid and the next are bound to Ingresos and Egresos
            // respectively, as AsignarGrids shows.
            gridCODeudoras.TipoEntidadCaptura=typeof(BalanceComparativoAnualDetalle);
            gridCODeudoras.TipoEntidadCapturaLista=typeof(ListaBalanceComparativoAnualDetalle);
            gridCODeudoras.DespuesEliminarRegistro+=(s, a) => ObtenerValoresGrids();
            gridCODeudoras.FinEdicionRenglon+=(s, a) => ObtenerValoresGrids();

            gridCOAcreedoras.TipoEntidadCaptura=typeof(BalanceComparativoAnualDetalle);
            gridCOAcreedoras.TipoEntidadCapturaLista=typeof(ListaBalanceComparativoAnualDetalle);
            gridCOAcreedoras.DespuesEliminarRegistro+=(s, a) => ObtenerValoresGrids();
            gridCOAcreedoras.FinEdicionRenglon+=(s, a) => ObtenerValoresGrids();


            // On confirmation, only the eight detail lists are replaced with empty ones and the
            // grids are rebound. Name, months, columns and company stay as they are. The
            // callback's first argument, cast to enumTipoBotonAlerta, tells which button was
            // pressed.
            lnkLimpiar.Hipervinculo_onClick+=(s, a) =>
                                                CajaAlerta.Mostrar("Se borrarán las estiquetas y cuentas asignadas, ¿desea continuar?",enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo,
                                                                   (ss, aa) =>
                                                                       { 
                                                                           if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                                                                           {
                                                                               ReporteActual.ActivoCirculante=new ListaBalanceComparativoAnualDetalle();
                                                                               ReporteActual.ActivoFijo=new ListaBalanceComparativoAnualDetalle();
                                                                               ReporteActual.ActivoDiferido=new ListaBalanceComparativoAnualDetalle();
                                                                               ReporteActual.PasivoCortoPlazo=new ListaBalanceComparativoAnualDetalle();
                                                                               ReporteActual.PasivoLargoPlazo=new ListaBalanceComparativoAnualDetalle();
                                                                               ReporteActual.Capital=new ListaBalanceComparativoAnualDetalle();
                                                                               ReporteActual.Ingresos=new ListaBalanceComparativoAnualDetalle();
                                                                               ReporteActual.Egresos=new ListaBalanceComparativoAnualDetalle();
                                                                               AsignarGrids(ReporteActual);
                                                                           }

                                                                       }
                                                    );

            lnkAutoAsignar.Hipervinculo_onClick+=(s, a) =>
                                                   CajaAlerta.Mostrar("Se borrarán las estiquetas y cuentas asignadas, ¿desea continuar?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo,
                                                                      (ss, aa) =>
                                                                          {
                                                                              if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                                                                              {
                                                                                  // The selected company id is cast to int before the
                                                                                  // call. Only the eight lists of the returned entity
                                                                                  // are copied into ReporteActual, so the other report
                                                                                  // fields on screen are kept.
                                                                                  int empresa=(int)cboEmpresa.SelectedId;
                                                                                  ServiciosCapturaPoliza.AutoAsignarBalanceComparativoAnual(empresa,(sss, aaa) =>
                                                                                                                                                   {
                                                                                                                                                       var objeto = (BalanceComparativoAnualEntidad)sss;
                                                                                                                                                       ReporteActual.ActivoCirculante=objeto.ActivoCirculante;
                                                                                                                                                       ReporteActual.ActivoFijo=objeto.ActivoFijo;
                                                                                                                                                       ReporteActual.ActivoDiferido=objeto.ActivoDiferido;
                                                                                                                                                       ReporteActual.PasivoCortoPlazo=objeto.PasivoCortoPlazo;
                                                                                                                                                       ReporteActual.PasivoLargoPlazo=objeto.PasivoLargoPlazo;
                                                                                                                                                       ReporteActual.Capital=objeto.Capital;
                                                                                                                                                       ReporteActual.Ingresos=objeto.Ingresos;
                                                                                                                                                       ReporteActual.Egresos=objeto.Egresos;
                                                                                                                                                       AsignarGrids(ReporteActual);
                                                                                                                                                   });
                                                                              }
                                                                          }
                                                 );

            // The title is refreshed when a month is picked and when the year box loses focus, not
            // on each keystroke.
            cfFechaDesde.ElementoSeleccionado+=(s, a) =>
                                               CambiarTitulo();
            txtAnio.LostFocus+=(s, a) => CambiarTitulo(); 

            

            // Gives the DataContext a blank entity before Loaded runs. CargarUltimosTecleados
            // replaces it later.
            ReporteActual=new BalanceComparativoAnualEntidad();
            
        }

        private void BalanceComparativoAnual_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // PaginaBase is found by walking up the element tree, so this setup belongs in
                // Loaded, once the page sits inside its parent.
                PaginaBase.btnImprimir_onClick+=(s, a) => Imprimir();

                PaginaBase.EsCatalogo=false;
                PaginaBase.Titulo="Estado de Posición Financiera Comparativo Anual";
                PaginaBase.AyudaPagina="Ayuda08-14Contabilidad-BalanceComparativo.htm";
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                ctrlPredefinidoImp.NombrePantalla="BalanceComparativoAnual";
                ctrlPredefinidoImp.LayoutRoot_Fuente=LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI=typeof(BalanceComparativoAnualEntidad);
                // After a predefined layout loads, the grids are rebound to ReporteActual. Before
                // one is saved, the grid contents are copied in, so the saved entity holds the
                // current rows.
                ctrlPredefinidoImp.DespuesCargarPredefinido+=(s, a) => AsignarGrids(ReporteActual);
                ctrlPredefinidoImp.AntesGuardarPredefinido+=(s, a) => ObtenerValoresGrids();
                // The combos are filled first, so the month list already exists when
                // CargarUltimosTecleados selects a month in it.
                CargarCombos();
                CargarUltimosTecleados();
                _loaded=true;
            }
        }
        public Home.Principal Principal
        {
            get { return _principal; }
            set {
                _principal=value;
            }
        }
        /// <summary>
        /// Looked up again on each access rather than cached. It resolves to the nearest PaginaBase
        /// ancestor of this page.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        /// <summary>
        /// Has no backing field. Assigning it sets the DataContext, which rebinds the XAML fields,
        /// but the grids must still be rebound through AsignarGrids.
        /// </summary>
        public BalanceComparativoAnualEntidad ReporteActual
        {
            get { return (BalanceComparativoAnualEntidad)LayoutRoot_Fuente.DataContext; }
            set
            {
                LayoutRoot_Fuente.DataContext=value;
            }
        }

        /// <summary>
        /// Ignored while another print is pending. It shows the busy indicator, syncs the grids
        /// into the entity, and sends the entity to the service.
        /// </summary>
        private void Imprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo=true;
                busy_balance_comparativo.IsBusy=true;

                // Ensures the entity sent to the service holds what the grids currently show.
                ObtenerValoresGrids();

                ServiciosCapturaPoliza.ImprimirBalanceComparativoAnual(ReporteActual,
                                                                       (s, a) =>
                                                                           {
                                                                               busy_balance_comparativo.IsBusy=false;
                                                                               Tools.AbrirVisualizadorReporte(true);
                                                                               // Builds the first day of the selected month in the
                                                                               // typed year. For example, month 6 with year text Y
                                                                               // gives the first of June of Y, stored as both start
                                                                               // and end date. Convert.ToInt32 throws on
                                                                               // non-numeric year text.
                                                                               var fe=new DateTime(Convert.ToInt32(txtAnio.Text),(int)cfFechaDesde.SelectedId,1);
                                                                               ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(fe,fe,"");
                                                                               _imprimiendo=false;
                                                                           });
                    
            }
        }

        private void CambiarTitulo()
        {
            int anio;
            int mes=(int)cfFechaDesde.SelectedId;
            // Leaves the title unchanged when the year is not a number, lies outside DateTime's 1
            // to 9999 range, or the month is outside 1 to 12. This keeps the DateTime constructor
            // below from throwing.
            if (!int.TryParse(txtAnio.Text, out anio) || anio<1 || anio>9999 || mes<1 || mes>12)
            {
                return;
            }
            // Uses the last day of the month, for example 29 for month 2 in a leap year and 28
            // otherwise. The title then ends in 29/02/ and the year, with "/" being the culture's
            // date separator in .NET custom formats.
            DateTime fecha=new DateTime(anio, mes, DateTime.DaysInMonth(anio, mes));
            txtNombreReporte.Text=string.Format("ESTADO DE POSICIÓN FINANCIERA COMPARATIVO AL {0}", fecha.ToString("dd/MM/yyyy"));
        }
        /// <summary>
        /// Binds defaults first, then replaces them with the stored JSON entity when the file text
        /// is nonblank and parses to a non-null object. Finally, the month and year from the
        /// service override the combo and year box.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string texto=IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults are the current month as start and end, the current year, and column
            // options 3, which match "Ninguno" in both column combos. Company is 1, and all eight
            // lists are empty, so every grid gets a non-null source.
            var objeto=new BalanceComparativoAnualEntidad
                           {
                               NombreReporte="ESTADO DE POSICIÓN FINANCIERA COMPARATIVO",
                               MesInicio=DateTime.Now.Month,
                               MesFin=DateTime.Now.Month,
                               Anio=DateTime.Now.Year,
                               Columna1=3,
                               Columna2=3,
                               Empresa=1,
                               ActivoCirculante=new ListaBalanceComparativoAnualDetalle(),
                               ActivoFijo=new ListaBalanceComparativoAnualDetalle(),
                               ActivoDiferido=new ListaBalanceComparativoAnualDetalle(),
                               PasivoCortoPlazo=new ListaBalanceComparativoAnualDetalle(),
                               PasivoLargoPlazo=new ListaBalanceComparativoAnualDetalle(),
                               Capital=new ListaBalanceComparativoAnualDetalle(),
                               Ingresos=new ListaBalanceComparativoAnualDetalle(),
                               Egresos=new ListaBalanceComparativoAnualDetalle()
                           };
            ReporteActual=objeto;
            // Binding the defaults here means the grids show empty lists even when no stored text
            // exists or it fails to parse.
            AsignarGrids(objeto);

            if (texto.Trim()!="")
            {
                objeto=(BalanceComparativoAnualEntidad)JsonManager.ConvertJsonToObject(typeof(BalanceComparativoAnualEntidad), texto);
                if (objeto!=null)
                {
                    ReporteActual=objeto;
                    AsignarGrids(ReporteActual);
                }
            }

            //Obtiene la ultima fecha tecleada y la asigna a los controles
            rptContabilidadUltimaFechaUI ultimaFechaTecleada=ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            // The last month and year typed come from the service, not from the stored JSON.
            // CambiarTitulo is then called directly so the title matches them.
            cfFechaDesde.SelectedId=ultimaFechaTecleada.FechaInicio.Month;
            txtAnio.Text=ultimaFechaTecleada.FechaInicio.Year.ToString();
            CambiarTitulo();
        }
        /// <summary>
        /// Pushes each entity list into its grid. The pairing, including Ingresos to gridCODeudoras
        /// and Egresos to gridCOAcreedoras, must match ObtenerValoresGrids, or a round trip would
        /// swap lists between sections.
        /// </summary>
        private void AsignarGrids(BalanceComparativoAnualEntidad entity)
        {
            gridActivoCirculante.FuenteDatos=entity.ActivoCirculante;
            gridActivoFijo.FuenteDatos=entity.ActivoFijo;
            gridActivoDiferido.FuenteDatos=entity.ActivoDiferido;
            gridPasivoCortoPlazo.FuenteDatos=entity.PasivoCortoPlazo;
            gridPasivoLargoPlazo.FuenteDatos=entity.PasivoLargoPlazo;
            gridCapital.FuenteDatos=entity.Capital;
            gridCODeudoras.FuenteDatos=entity.Ingresos;
            gridCOAcreedoras.FuenteDatos=entity.Egresos;
        }
        /// <summary>
        /// Inverse of AsignarGrids, with the same pairing. Each entity list is replaced by the list
        /// the grid builds from its current rows.
        /// </summary>
        private void ObtenerValoresGrids()
        {
            ReporteActual.ActivoCirculante=gridActivoCirculante.ObtenerListaDatos();
            ReporteActual.ActivoFijo=gridActivoFijo.ObtenerListaDatos();
            ReporteActual.ActivoDiferido=gridActivoDiferido.ObtenerListaDatos();
            ReporteActual.PasivoCortoPlazo=gridPasivoCortoPlazo.ObtenerListaDatos();
            ReporteActual.PasivoLargoPlazo=gridPasivoLargoPlazo.ObtenerListaDatos();
            ReporteActual.Capital=gridCapital.ObtenerListaDatos();
            ReporteActual.Ingresos=gridCODeudoras.ObtenerListaDatos();
            ReporteActual.Egresos=gridCOAcreedoras.ObtenerListaDatos();
    }

        /// <summary>
        /// The month ids 1 to 12 are used directly as DateTime months by CambiarTitulo and
        /// Imprimir. Column id 3 is "Ninguno", the default chosen in CargarUltimosTecleados. Items
        /// are appended, so a second call would duplicate them.
        /// </summary>
        private void CargarCombos()
        {
            AgregarItemCombo(cfFechaDesde, 1, "01 Enero");
            AgregarItemCombo(cfFechaDesde, 2, "02 Febrero");
            AgregarItemCombo(cfFechaDesde, 3, "03 Marzo");
            AgregarItemCombo(cfFechaDesde, 4, "04 Abril");
            AgregarItemCombo(cfFechaDesde, 5, "05 Mayo");
            AgregarItemCombo(cfFechaDesde, 6, "06 Junio");
            AgregarItemCombo(cfFechaDesde, 7, "07 Julio");
            AgregarItemCombo(cfFechaDesde, 8, "08 Agosto");
            AgregarItemCombo(cfFechaDesde, 9, "09 Septiembre");
            AgregarItemCombo(cfFechaDesde, 10, "10 Octubre");
            AgregarItemCombo(cfFechaDesde, 11, "11 Noviembre");
            AgregarItemCombo(cfFechaDesde, 12, "12 Diciembre");

            AgregarItemCombo(cboColumna1, 1, "Mensual (2 años)");
            AgregarItemCombo(cboColumna1, 2, "Anual (2 años)");
            AgregarItemCombo(cboColumna1, 3, "Ninguno");

            AgregarItemCombo(cboColumna2, 1, "Mensual (1 año)");
            AgregarItemCombo(cboColumna2, 2, "Anual (1 año)");
            AgregarItemCombo(cboColumna2, 3, "Ninguno");

            // The company combo reuses the list held by the Principal passed to the constructor.
            cboEmpresa.ItemsSource=_principal.ListaEmpresasCombo;

        }

        /// <summary>
        /// Creates the ListaConsultaGenerica lazily when the first item is added. If ItemsSource
        /// was set to another type, the cast below throws. The display text goes into both Clave
        /// and ClaveNombre.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource==null)
            {
                cbo.ItemsSource=new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id=id,
                Clave=nombre,
                ClaveNombre=nombre
            });
        }

    }
}
