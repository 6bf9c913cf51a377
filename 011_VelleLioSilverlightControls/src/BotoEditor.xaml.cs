using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

using System.Windows.Controls.Primitives;

namespace VelleLio.Silverlight.Controls
{
    public partial class BotoEditor : UserControl
    {
        #region Eventos Personalizados

        /// <summary>
        /// Evento que se lanza al soltar el botón izquierdo del mouse sobre el botón.
        /// </summary>
        public event MouseButtonEventHandler Click;

        /// <summary>
        /// Evento que se lanza cuando el usuario toca un color en la paleta. El botón que lanza
        /// el evento debe ser del tipo ColorLetra.
        /// </summary>
        public event EventHandler SeleccionColor;

        #endregion Eventos Personalizados


        #region Atributos

        private ClickMode _clickMode;
        private tipoBotonEditorHTML _tipoBoton;
        private Boolean _presionado;
        private String _toolTip;


        #endregion Atributos

        #region Constructores
        public BotoEditor()
        {
            // Required to initialize variables
            InitializeComponent();
            Loaded += new RoutedEventHandler(BotoEditor_Loaded);

            // These are the defaults: a bold button that fires on release and starts unpressed.
            _tipoBoton = tipoBotonEditorHTML.Negritas;
            _clickMode = ClickMode.Release;
            _presionado = false;

            imgSource.MouseEnter += new MouseEventHandler(imgSource_MouseEnter);
            imgSource.MouseLeave += new MouseEventHandler(imgSource_MouseLeave);
            imgSource.MouseLeftButtonDown += new MouseButtonEventHandler(imgSource_MouseLeftButtonDown);
            imgSource.MouseLeftButtonUp += new MouseButtonEventHandler(imgSource_MouseLeftButtonUp);

        }

        /// <summary>
        /// The first picture is loaded once the control is in the tree, using whatever TipoBoton is
        /// set at that point.
        /// </summary>
        private void BotoEditor_Loaded(object sender, RoutedEventArgs e)
        {
            // Montamos la imagen
            MontarImagen(enumComportamientoBoton.Normal);
        }
        #endregion Constructores


        #region Métodos

        #region Eventos

        /// <summary>
        /// The tooltip is attached on entry, so a ToolTip value set after construction still shows.
        /// </summary>
        void imgSource_MouseEnter(object sender, MouseEventArgs e)
        {
            // Si no esta presionado, cambiamos la imagen
            if (!_presionado)
                MontarImagen(enumComportamientoBoton.Hover);

            // Si hay un tooltip lo mostramos
            if (!String.IsNullOrEmpty(_toolTip))
                ToolTipService.SetToolTip(this, _toolTip);
        }


        void imgSource_MouseLeave(object sender, MouseEventArgs e)
        {
            // A toggled button keeps showing its Presionado picture when the mouse leaves, not the
            // Normal one.
            MontarImagen(_presionado ? enumComportamientoBoton.Presionado : enumComportamientoBoton.Normal);
        }

        void imgSource_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MontarImagen(enumComportamientoBoton.Press);
        }

        void imgSource_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Dependiendo del modo del botón, haremos una acción u otra
            switch (ClickMode)
            {
                case System.Windows.Controls.ClickMode.Release:
                    MontarImagen(enumComportamientoBoton.Hover);
                    // In Release mode the button never stays pressed, so _presionado always goes
                    // back to false.
                    _presionado = false;

                    if (Click != null)
                        Click(this, e);

                    break;
                case System.Windows.Controls.ClickMode.Press:
                    // Si el botón esta presionado, lo sacamos y viceversa
                    if (_presionado)
                    {
                        MontarImagen(enumComportamientoBoton.Hover);
                        _presionado = false;
                    }
                    else
                    {
                        // While the mouse is still over the button, the Press picture is shown; on
                        // leaving, the Presionado picture takes over.
                        MontarImagen(enumComportamientoBoton.Press);
                        _presionado = true;
                    }


                    // Si el botón es de tipo TipoBoton == tipoBoton.ColorLetra
                    // mostramos el control de paleta de color
                    if ((TipoBoton == tipoBotonEditorHTML.ColorLetra))
                    {
                        if (_presionado)
                        {
                            PaletaColor pc = new PaletaColor(this.popupContent);
                            // The palette gets a name from the current tick count so
                            // Storyboard.SetTargetName can find this new instance by name; each
                            // popup opening builds a fresh palette.
                            pc.Name = DateTime.Now.Ticks.ToString();                            

                            // Choosing a colour sets Presionado to false, and that setter fades
                            // the palette out and closes the popup, so the toggle state and the
                            // popup stay in step.
                            pc.SeleccionColor +=
                                (s, a) =>
                                {
                                    // Si hay alguién escuchando al evento
                                    // lo lanzamos
                                    if (SeleccionColor != null)
                                        SeleccionColor(s, new EventArgs());

                                    // Quitamos el popup
                                    Presionado = false;                                    
                                };
                            

                            // Creamos un popup con la paleta
                            popupContent.Child = pc;
                            popupContent.IsOpen = true;

                            // A storyboard has to be stopped before its animation is pointed at a
                            // new target, so the fade-in is stopped before it is aimed at this
                            // palette.
                            myStory.Stop();

                            // Montamos la animación de la paleta de color
                            Storyboard.SetTargetName(myDoubleAnimation, pc.Name);
                            myStory.Begin();
                        }
                        else
                            Presionado = false;
                    }

                    // Click is raised after _presionado has been updated, so handlers see the new
                    // toggle state.
                    if (Click != null)
                        Click(this, e);

                    break;
            }
        }

        #endregion Eventos


        #region Montar Imagen
        /// <summary>
        /// The picture is chosen by name from the button type and state. For example, Negritas with
        /// Hover loads btnNegritas_Hover.png from the Content/Images folder.
        /// </summary>
        private void MontarImagen(enumComportamientoBoton tipo)
        {
            // Creamos la imagen determinada en función del tipoBoton
            imgSource.Source = new
                BitmapImage(new Uri(String.Format("/VelleLio.Silverlight.Controls.EditorHTML;component/Content/Images/btn{0}_{1}.png", _tipoBoton.ToString(), tipo.ToString()), UriKind.Relative));
        }
        #endregion Montar Imagen
        #endregion Metodos

        #region Propiedades Públicas


        /// <summary>
        /// Obtiene o establece el modo de reacción del botón
        /// </summary>
        public ClickMode ClickMode
        {
            get { return _clickMode; }
            set { _clickMode = value; }
        }

        /// <summary>
        /// Obtiene o establece el tipo de imagen que tendra el botón
        /// </summary>
        public tipoBotonEditorHTML TipoBoton
        {
            get { return _tipoBoton; }
            set
            {
                _tipoBoton = value;
                // Changing the type reloads the picture at once in the Normal state, even when the
                // button is pressed.
                MontarImagen(enumComportamientoBoton.Normal);
            }
        }

        /// <summary>
        /// Obtiene o establece si el botón esta presionado o no
        /// </summary>
        public Boolean Presionado
        {
            get { return _presionado; }
            set
            {
                _presionado = value;
                MontarImagen(_presionado ? enumComportamientoBoton.Presionado : enumComportamientoBoton.Normal);



                // Ocultamos el popup con la paleta
                if (!_presionado && (popupContent.IsOpen && popupContent.Child != null))
                {
                    // The fade-out runs only when the button is being released and a palette is
                    // actually showing in an open popup.
                    myStoryOpacity.Stop();

                    // Montamos la animación de la paleta de color
                    Storyboard.SetTargetName(myDoubleAnimationOpacity, ((PaletaColor)popupContent.Child).Name);


                    // The popup is only closed and emptied once the fade-out has finished; closing
                    // it earlier would hide the palette before the fade could be seen.
                    myStoryOpacity.Completed +=
                        (ss, aa) =>
                        {
                            popupContent.IsOpen = false;
                            popupContent.Child = null;
                        };

                    myStoryOpacity.Begin();
                }
            }
        }


        public String ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }

        #endregion Propiedades Públicas
    }
}
