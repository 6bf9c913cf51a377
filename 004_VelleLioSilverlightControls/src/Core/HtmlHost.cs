/*
 * Overlays browser HTML on a Silverlight element by keeping an absolutely positioned div in the
 * host page's body lined up with the element's rendered bounds. Once Loaded creates the div,
 * RefreshContent fills it with either the SourceHtml markup or a lazily created iframe pointed at
 * SourceUri, and both property-changed callbacks lead back to it. UpdatePosition runs on layout,
 * size and plugin move events. It turns the element's position into page coordinates by adding the
 * plugin host's offsets, and hides the div whenever the element has no visible area. When the
 * iframe loads, its document is exposed through Document and DocumentReady is raised.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Markup;


namespace VelleLio.Silverlight.Controls.Core
{
    /// <summary>
    /// Content placed between the element's tags in XAML sets SourceHtml.
    /// </summary>
    [ContentProperty("SourceHtml")]
    public class HtmlHost : FrameworkElement
    {
        /// <summary>
        /// A change to either property calls RefreshContent, which does nothing until the control
        /// has loaded.
        /// </summary>
        public static readonly DependencyProperty SourceHtmlProperty = DependencyProperty.Register("SourceHtml", typeof(string), typeof(HtmlHost), new PropertyMetadata(String.Empty, new PropertyChangedCallback(OnSourceHtmlChanged)));
        /// <summary>
        /// In RefreshContent a non-null SourceUri takes precedence over SourceHtml.
        /// </summary>
        public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(Uri), typeof(HtmlHost), new PropertyMetadata(null, new PropertyChangedCallback(OnSourceUriChanged)));
        /// <summary>
        /// Created on first access through Iframe and reused afterwards.
        /// </summary>
        private HtmlElement _iframe;
        private HtmlDocument _document;
        /// <summary>
        /// Holds the displayed content. It is null until Loaded runs with HTML access enabled, and
        /// UpdatePosition does nothing while it is null.
        /// </summary>
        private HtmlElement _container;
        /// <summary>
        /// Guards the one-time setup in HtmlHost_Loaded, since Loaded can fire again when the
        /// element re-enters the visual tree.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Tracks whether the container is in the page body: the first visible layout appends it,
        /// and later ones only unhide it.
        /// </summary>
        private bool _isAppended;
        /// <summary>
        /// Set when the iframe's document was reached through contentDocument rather than
        /// contentWindow.
        /// </summary>
        private bool _isChrome;
        private EventHandler _documentReady;

        /// <summary>
        /// Each accessor retries until no other thread has swapped the delegate between reading it
        /// and storing the combined one, so concurrent subscriptions are not lost.
        /// </summary>
        public event EventHandler DocumentReady
        {
            add
            {
                EventHandler previous,  current = this._documentReady;
                do
                {
                    previous = current;
                    var combined = (EventHandler)Delegate.Combine(previous, value);
                    // CompareExchange returns the value it found there. If that differs from
                    // previous, another thread changed the field, and the loop recombines from the
                    // newer delegate.
                    current = Interlocked.CompareExchange<EventHandler>(ref this._documentReady, combined, previous);
                }
                while (current != previous);
            }

            remove
            {
                EventHandler previous, current = this._documentReady;
                do
                {
                    previous = current;
                    // Removing a handler that was never subscribed leaves the delegate unchanged,
                    // so the exchange succeeds on the first pass.
                    var combined = (EventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this._documentReady, combined, previous);
                }
                while (current != previous);
            }
        }

        public HtmlHost()
        {
            // Position is recalculated on each of these events, but nothing appears until Loaded
            // has created the container.
            this.Loaded += HtmlHost_Loaded;
            this.SizeChanged += HtmlHost_SizeChanged;
            this.LayoutUpdated += HtmlHost_LayoutUpdated;
            this._isChrome = false;
        }

        /// <summary>
        /// Computes the element's rectangle in page pixels: its offset from the application's root
        /// visual plus the plugin host's offsetLeft and offsetTop. For example, an element at (20,
        /// 30) in a host with offsetLeft 100 and offsetTop 50 puts the div at left 120px, top 80px.
        /// Each offset is added only when the script value comes back as a double.
        /// </summary>
        private void UpdatePosition()
        {
            if (this._container != null)
            {
                if (!HtmlPage.IsEnabled)
                {
                    return;
                }

                // Stays empty unless the element has positive width and height and is Visible,
                // which sends it to the hide branch below.
                var bounds = new Rect(0, 0, 0, 0);
                var size = this.RenderSize;

                if (size.Width > 0)
                {
                    var renderSize = this.RenderSize;

                    if (renderSize.Height > 0)
                    {
                        if (this.Visibility == Visibility.Visible)
                        {
                            Point origin = base.TransformToVisual(Application.Current.RootVisual).Transform(new Point());

                            bounds = new Rect(origin, this.RenderSize);
                            HtmlElement host = this.GetPluginHost();

                            object offsetLeft = ((ScriptObject)(host)).GetProperty("offsetLeft");

                            if (offsetLeft is double)
                            {
                                bounds.X = bounds.X + (double)offsetLeft;
                            }

                            object offsetTop = ((ScriptObject)(host)).GetProperty("offsetTop");

                            if (offsetTop is double)
                            {
                                bounds.Y = bounds.Y + (double)offsetTop;
                            }
                        }
                    }
                }

                if (bounds.Width > 0 && bounds.Height > 0)
                {
                    if (!this._isAppended)
                    {
                        // Appending waits until there is a visible area, so a host that is never
                        // shown adds nothing to the page.
                        HtmlPage.Document.Body.AppendChild(this._container);
                        this._isAppended = true;
                    }
                    else
                    {
                        this._container.SetStyleAttribute("visibility", "visible");
                        this._container.SetStyleAttribute("display", "inline");
                    }

                    double left = bounds.X;
                    this._container.SetStyleAttribute("left", left + "px");
                    this._container.SetStyleAttribute("top", bounds.Y.ToString() + "px");
                    this._container.SetStyleAttribute("width", bounds.Width.ToString() + "px");
                    this._container.SetStyleAttribute("height", bounds.Height.ToString() + "px");
                }
                else
                {
                    // Any exception from these style calls is swallowed.
                    try
                    {
                        this._container.SetStyleAttribute("visibility", "hidden");
                        this._container.SetStyleAttribute("display", "none");
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds the container div and hooks onmove on the plugin host, and also on the plugin
        /// itself when the host is a different element, then renders the current content. Without
        /// HTML access only the loaded flag is set, so RefreshContent does nothing.
        /// </summary>
        private void HtmlHost_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._isLoaded)
            {
                this._isLoaded = true;

                if (HtmlPage.IsEnabled)
                {
                    this._container = HtmlPage.Document.CreateElement("div");
                    this._container.SetAttribute("id", "div" + this.GetHashCode());
                    this._container.SetStyleAttribute("top", "0");
                    this._container.SetStyleAttribute("position", "absolute");
                    this._container.SetStyleAttribute("visibility", "collapsed");

                    HtmlElement host = this.GetPluginHost();

                    host.AttachEvent("onmove", this.Plugin_Move);

                    if (host != HtmlPage.Plugin)
                    {
                        HtmlPage.Plugin.AttachEvent("onmove", this.Plugin_Move);
                    }

                    // Reads the plugin's Windowless setting and shows a message box when it is
                    // off.
                    if (!Application.Current.Host.Settings.Windowless)
                    {
                        MessageBox.Show("Warning: The HtmlHost control should always be used with a windowless plugin." +
                            " It cannot work reliably if this property is not specified.");
                    }
                }

                this.RefreshContent();
            }
        }

        /// <summary>
        /// Reads the frame's document through contentWindow.document first and falls back to
        /// contentDocument. If neither yields a document, Document keeps its previous value.
        /// </summary>
        private void Iframe_Load(object sender, EventArgs e)
        {
            var contentWindow =
                this._iframe.GetProperty("contentWindow") as HtmlWindow;

            if (contentWindow != null)
            {
                var windowDocument =
                    contentWindow.GetProperty("document") as HtmlDocument;

                if (windowDocument == null)
                {
                    return;
                }

                this.Document = windowDocument;
            }
            else
            {
                var contentDocument =
                    this._iframe.GetProperty("contentDocument") as HtmlDocument;

                if (contentDocument == null)
                {
                    return;
                }

                this._isChrome = true;

                this.Document = contentDocument;
            }
        }

        /// <summary>
        /// The setter raises DocumentReady only when a different, non-null reference is assigned.
        /// </summary>
        public HtmlDocument Document
        {
            get
            {
                return this._document;
            }
            private set
            {
                if (value != this._document)
                {
                    this._document = value;

                    if (this._document != null)
                    {
                        this.OnDocumentReady(EventArgs.Empty);
                    }
                }
            }
        }

        public string SourceHtml
        {
            get
            {
                return (string)GetValue(HtmlHost.SourceHtmlProperty);
            }
            set
            {
                base.SetValue(HtmlHost.SourceHtmlProperty, value);
            }
        }

        public Uri SourceUri
        {
            get
            {
                return (Uri)GetValue(HtmlHost.SourceUriProperty);
            }
            set
            {
                this.SetValue(HtmlHost.SourceUriProperty, value);
            }
        }

        /// <summary>
        /// Created with borders removed and sized to fill its parent, then appended to the page
        /// body. RefreshContent afterwards moves it into the container. Without HTML access the
        /// field is returned as it is.
        /// </summary>
        private HtmlElement Iframe
        {
            get
            {
                if (!HtmlPage.IsEnabled)
                {
                    return this._iframe;
                }

                if (this._iframe == null)
                {
                    this._iframe = HtmlPage.Document.CreateElement("iframe");
                    this._iframe.SetStyleAttribute("top", "0");
                    this._iframe.SetStyleAttribute("position", "absolute");
                    this._iframe.SetStyleAttribute("width", "100%");
                    this._iframe.SetStyleAttribute("height", "100%");
                    this._iframe.SetStyleAttribute("border", "0px");
                    this._iframe.SetAttribute("border", "0");
                    this._iframe.SetAttribute("frameBorder", "0");
                    // Every load of the frame, including one after src changes, runs Iframe_Load.
                    this._iframe.AttachEvent("onload", this.Iframe_Load);
                    HtmlPage.Document.Body.AppendChild(this._iframe);
                }

                return this._iframe;
            }
        }

        /// <summary>
        /// Clears the container, then either writes SourceHtml as scrollable inner HTML or hosts
        /// the iframe at SourceUri with overflow hidden, and finally repositions the div.
        /// </summary>
        private void RefreshContent()
        {
            if (HtmlPage.IsEnabled)
            {
                if (this._isLoaded)
                {
                    // Always removes index 0 until the container is empty, so the iframe is
                    // detached too and re-appended only when a URI is set.
                    while (this._container.Children.Count > 0)
                    {
                        this._container.RemoveChild((HtmlElement)this._container.Children[0]);
                    }

                    if (this.SourceUri == null)
                    {
                        this._container.SetStyleAttribute("overflow", "auto");
                        this.SetInnerHtml(this._container, this.SourceHtml);
                    }
                    else
                    {
                        this._container.SetStyleAttribute("overflow", "hidden");
                        this._container.AppendChild(this.Iframe);
                        Iframe.SetAttribute("src", this.SourceUri.ToString());
                    }

                    this.UpdatePosition();
                }
            }
        }

        private static void OnSourceUriChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HtmlHost)d).RefreshContent();
        }

        private static void OnSourceHtmlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HtmlHost)d).RefreshContent();
        }

        /// <summary>
        /// Copying the delegate to a local means a concurrent unsubscribe cannot clear it between
        /// the null check and the call.
        /// </summary>
        protected virtual void OnDocumentReady(EventArgs e)
        {
            var handler = this._documentReady;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void HtmlHost_LayoutUpdated(object sender, EventArgs e)
        {
            this.UpdatePosition();
        }

        private void HtmlHost_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.UpdatePosition();
        }

        /// <summary>
        /// When the browser reports "Netscape", innerHTML is set as a script property. Other
        /// browsers get it through SetAttribute.
        /// </summary>
        private void SetInnerHtml(HtmlElement element, string html)
        {
            if (HtmlPage.BrowserInformation.Name == "Netscape")
            {
                ((ScriptObject)(element)).SetProperty("innerHTML", html);
            }
            else
            {
                element.SetAttribute("innerHTML", html);
            }
        }

        private void Plugin_Move(object sender, EventArgs e)
        {
            this.UpdatePosition();
        }

        /// <summary>
        /// Returns the parent div when the plugin is its only child, or when the plugin is the
        /// first of two children and the second is an iframe. In every other case it returns the
        /// plugin itself. For example, a div holding the plugin followed by a span yields the
        /// plugin.
        /// </summary>
        private HtmlElement GetPluginHost()
        {
            HtmlElement plugin = HtmlPage.Plugin;

            if (HtmlPage.Plugin.Parent.TagName.ToLower() == "div")
            {
                if (HtmlPage.Plugin.Parent.Children.Count == 1)
                {
                    return HtmlPage.Plugin.Parent;
                }

                if (HtmlPage.Plugin.Parent.Children.Count == 2)
                {
                    if (HtmlPage.Plugin.Parent.Children[0] != HtmlPage.Plugin)
                    {
                        return plugin;
                    }

                    HtmlElement sibling = HtmlPage.Plugin.Parent.Children[1] as HtmlElement;

                    if (sibling == null)
                    {
                        return plugin;
                    }

                    if (sibling.TagName.ToLower() != "iframe")
                    {
                        return plugin;
                    }

                    return HtmlPage.Plugin.Parent;
                }
            }

            return plugin;
        }
    }
}
