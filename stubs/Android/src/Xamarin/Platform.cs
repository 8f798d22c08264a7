// Stand-in for Xamarin.Forms.Platform.Android: the Forms activity, renderer and effect bases, image source handlers, and stand-in native views for the elements on screen.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;
using AResources = Android.Content.Res.Resources;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>Hosts the Forms application: start, sleep and resume follow the activity's lifecycle; back goes to the top page.</summary>
    public class FormsAppCompatActivity : Activity
    {
        Application _application;
        bool _started;
        bool _stopped;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>The application this activity shows (stand-in: lets the phone reach it).</summary>
        public Application FormsApplication => _application;

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            Platform.AttachTree(application);
            application.ModalPushed += (s, e) => Platform.AttachTree(e.Modal);
            if (_started && !_stopped)
                application.SendStart();
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!_started)
            {
                _started = true;
                _application?.SendStart();
            }
            else if (_stopped)
            {
                _stopped = false;
                _application?.SendResume();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            _stopped = true;
            _application?.SendSleep();
        }

        /// <summary>The top modal page, else the main page, handles back first; unhandled, the activity finishes.</summary>
        public override void OnBackPressed()
        {
            var root = _application?.NavigationProxy.ModalStack.LastOrDefault() ?? _application?.MainPage;
            if (root != null && root.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }

    public abstract class PlatformEffect : PlatformEffect<AViewGroup, AView>
    {
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    /// <summary>Gives an Entry its native EditText; effects on the Entry attach to that EditText.</summary>
    public class EntryRenderer : IRegisterable
    {
        public EntryRenderer(Context context)
        {
            Context = context;
        }

        [Obsolete("Use EntryRenderer(Context) instead.")]
        public EntryRenderer() : this(PhoneSystem.CurrentActivity)
        {
        }

        protected Context Context { get; }

        public Entry Element { get; private set; }

        public EditText Control { get; private set; }

        public void SetElement(Entry element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new ElementChangedEventArgs<Entry>(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            if (e.OldElement == null && Control == null)
                Control = CreateNativeControl();
        }

        protected virtual EditText CreateNativeControl() => new EditText(Context);
    }

    public interface IImageSourceHandler : IRegisterable
    {
        Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken));
    }

    /// <summary>A file path on the phone, else a drawable resource of that name.</summary>
    public sealed class FileImageSourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
        {
            var file = ((FileImageSource)imagesource).File;
            if (File.Exists(file))
                return await BitmapFactory.DecodeFileAsync(file).ConfigureAwait(false);
            return await ResourceManager.GetBitmapAsync(context.Resources, file).ConfigureAwait(false);
        }
    }

    public sealed class StreamImagesourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
        {
            if (!(imagesource is IStreamImageSource streamsource))
                return null;
            using (var stream = await streamsource.GetStreamAsync(cancelationToken).ConfigureAwait(false))
                return stream == null ? null : await BitmapFactory.DecodeStreamAsync(stream).ConfigureAwait(false);
        }
    }

    public static class ResourceManager
    {
        /// <summary>The drawable named name (extension optional); null when the app has none, as on Android.</summary>
        public static Bitmap GetBitmap(AResources resource, string name)
        {
            var file = resource.FindDrawable(name);
            return file == null ? null : BitmapFactory.DecodeFile(file);
        }

        public static Task<Bitmap> GetBitmapAsync(AResources resource, string name) => Task.Run(() => GetBitmap(resource, name));
    }

    /// <summary>
    /// Stand-in for the renderers: each visual element shown, list rows included, gets a native view (its registered
    /// renderer's control, an EditText for text input, an ImageView showing the image's source, else a plain View)
    /// inside a container, and its effects attach to them.
    /// </summary>
    public static class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, AView> s_views = new ConditionalWeakTable<VisualElement, AView>();
        static readonly ConditionalWeakTable<ListView, Cell[]> s_rows = new ConditionalWeakTable<ListView, Cell[]>();
        static readonly object s_gate = new object();

        /// <summary>The element's native view, created on first use.</summary>
        public static AView GetNativeView(VisualElement element)
        {
            lock (s_gate)
                return s_views.TryGetValue(element, out var view) ? view : CreateNativeView(element);
        }

        static AView CreateNativeView(VisualElement element)
        {
            var context = PhoneSystem.CurrentActivity;
            AView control;
            var rendererType = Registrar.Registered.GetHandlerTypeForObject(element);
            if (element is Entry entry && rendererType != null && typeof(EntryRenderer).IsAssignableFrom(rendererType))
            {
                var renderer = (EntryRenderer)(rendererType.GetConstructor(new[] { typeof(Context) }) != null
                    ? Activator.CreateInstance(rendererType, context)
                    : Activator.CreateInstance(rendererType));
                renderer.SetElement(entry);
                control = renderer.Control;
            }
            else if (element is InputView)
                control = new EditText(context);
            else if (element is Image)
                control = new ImageView(context);
            else
                control = new AView(context);
            s_views.Add(element, control);
            var container = new AViewGroup(context) { Child = control };
            element.EffectControlProvider = new EffectControlProvider(container, control);
            if (element is Image image)
            {
                image.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == Image.SourceProperty.PropertyName)
                        LoadImage(image, (ImageView)control);
                };
                LoadImage(image, (ImageView)control);
            }
            if (element is ListView list)
                AttachRows(list);
            return control;
        }

        /// <summary>The element's native view, or null while it has none.</summary>
        public static AView FindNativeView(VisualElement element)
        {
            lock (s_gate)
                return s_views.TryGetValue(element, out var view) ? view : null;
        }

        /// <summary>Loads the image's source through the handler registered for its type and shows the bitmap, unless the source changed meanwhile.</summary>
        static async void LoadImage(Image image, ImageView view)
        {
            var source = image.Source;
            var handler = source == null ? null : Registrar.Registered.GetHandlerForObject<IImageSourceHandler>(source);
            Bitmap bitmap = null;
            if (handler != null)
            {
                ((IImageController)image).SetIsLoading(true);
                try
                {
                    bitmap = await handler.LoadImageAsync(source, view.Context);
                }
                catch (OperationCanceledException)
                {
                }
                finally
                {
                    ((IImageController)image).SetIsLoading(false);
                }
            }
            if (image.Source == source)
                view.SetImageBitmap(bitmap);
        }

        /// <summary>Gives root and every visual element under it, now and later, its native view.</summary>
        public static void AttachTree(Element root)
        {
            root.DescendantAdded += (s, e) => Attach(e.Element);
            Attach(root);
            foreach (var element in root.Descendants())
                Attach(element);
        }

        static void Attach(Element element)
        {
            if (element is VisualElement visual)
                GetNativeView(visual);
        }

        /// <summary>The rows of a list as its adapter laid them out last: a cell a row, whose view has its native views.</summary>
        public static IReadOnlyList<Cell> GetRows(ListView list)
        {
            lock (s_gate)
                return s_rows.TryGetValue(list, out var rows) ? rows : Array.Empty<Cell>();
        }

        /// <summary>
        /// Lays out the list's rows after each change of its items, as its adapter does: the list's cells (made anew
        /// when it recycles them), and the view of each row (ViewCell) gets its native views, as a page's views do.
        /// </summary>
        static void AttachRows(ListView list)
        {
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            void Layout() => Device.BeginInvokeOnMainThread(() =>
            {
                var rows = items.ToArray();
                lock (s_gate)
                    s_rows.AddOrUpdate(list, rows);
                foreach (var cell in rows.OfType<ViewCell>().Where(c => c.View != null && FindNativeView(c.View) == null))
                    AttachTree(cell.View);
            });
            ((INotifyCollectionChanged)items).CollectionChanged += (s, e) => Layout();
            Layout();
        }

        sealed class EffectControlProvider : IEffectControlProvider
        {
            readonly AViewGroup _container;
            readonly AView _control;

            public EffectControlProvider(AViewGroup container, AView control)
            {
                _container = container;
                _control = control;
            }

            public void RegisterEffect(Effect effect)
            {
                if (effect is PlatformEffect platformEffect)
                {
                    platformEffect.SetContainer(_container);
                    platformEffect.SetControl(_control);
                }
            }
        }
    }
}
