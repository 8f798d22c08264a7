// The stand-in phone: reads the screen (top page, the popups laid over it, its toolbar) as indented text, numbering what takes a tap or text.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Provider;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

#pragma warning disable CS0618 // the app's root is a MasterDetailPage

namespace Lanvivex.StandIn
{
    /// <summary>A row of a list view, as the phone's list shows it.</summary>
    sealed class ListRow
    {
        public ListView List;
        public int Group;
        public int Index;
        public Cell Cell;
    }

    /// <summary>A line of the screen: indent, its number (0: none) and the number of the element it lies in (0: none).</summary>
    sealed class ScreenLine
    {
        public int Depth;
        public int Number;
        public int Owner;
        public string Text;
    }

    /// <summary>One reading of the screen, made on the UI thread. Targets[N - 1] is the element numbered N.</summary>
    sealed class ScreenText
    {
        public readonly List<ScreenLine> Lines = new List<ScreenLine>();
        public readonly List<object> Targets = new List<object>();

        // Only the top layer takes taps: a popup covers the page and the popups under it.
        bool _live = true;

        // While the camera or gallery the app opened is in front, the app takes no taps.
        bool _covered;

        public static ScreenText Read(Activity activity)
        {
            var screen = new ScreenText();
            var app = (activity as FormsAppCompatActivity)?.FormsApplication ?? Xamarin.Forms.Application.Current;
            if (activity == null || activity.IsFinishing)
            {
                screen.Add(0, "(the app is closed)", null, 0);
                return screen;
            }
            var chain = new List<Page>();
            for (var page = Top(app); page != null; page = Inner(page))
                chain.Add(page);
            if (chain.Count == 0)
            {
                screen.Add(0, "(no page)", null, 0);
                return screen;
            }
            var shown = chain[chain.Count - 1];
            screen.Add(0, "== " + shown.Title + " (" + shown.GetType().Name + ") ==", null, 0);
            foreach (var request in PhoneSystem.PendingResults)
            {
                screen._covered = true;
                screen.Add(0, "(" + Describe(request.Target) + " is open: photo PATH, or back)", null, 0);
            }
            foreach (var item in chain.SelectMany(p => p.ToolbarItems))
                screen.Add(0, "(toolbar) " + item.Text, item, 0, item.IsEnabled);
            // A presented panel leaves the edge of the page beside it uncovered: a tap there closes the panel.
            foreach (var panel in chain.OfType<MasterDetailPage>().Where(m => m.IsPresented))
                screen.Add(0, "(beside the panel: a tap closes it)", panel, 0);
            screen.Page(shown);
            return screen;
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            foreach (var line in Lines)
                text.Append(' ', line.Depth * 2).Append(line.Number > 0 ? "[" + line.Number + "] " : "").Append(line.Text).Append('\n');
            return text.ToString();
        }

        /// <summary>The top modal page, else the main page.</summary>
        static Page Top(Xamarin.Forms.Application app) => app?.NavigationProxy.ModalStack.LastOrDefault() ?? app?.MainPage;

        /// <summary>The pages the screen holds now: a navigation page's current page, master and detail of a master-detail.</summary>
        public static HashSet<Page> Shown(Activity activity)
        {
            var pages = new HashSet<Page>();
            var todo = new Stack<Page>();
            if (activity != null && !activity.IsFinishing)
                todo.Push(Top((activity as FormsAppCompatActivity)?.FormsApplication ?? Xamarin.Forms.Application.Current));
            while (todo.Count > 0)
            {
                var page = todo.Pop();
                if (page is MasterDetailPage masterDetail)
                {
                    todo.Push(masterDetail.Master);
                    todo.Push(masterDetail.Detail);
                }
                else if (page is FlyoutPage flyout)
                {
                    todo.Push(flyout.Flyout);
                    todo.Push(flyout.Detail);
                }
                else if (page != null && Inner(page) is Page inner)
                    todo.Push(inner);
                else if (page != null)
                    pages.Add(page);
            }
            return pages;
        }

        /// <summary>The page a container page shows: a master-detail its master while presented, else its detail.</summary>
        static Page Inner(Page page)
        {
            switch (page)
            {
                case NavigationPage navigation: return navigation.CurrentPage;
                case MasterDetailPage masterDetail: return masterDetail.IsPresented ? masterDetail.Master : masterDetail.Detail;
                case FlyoutPage flyout: return flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                case TabbedPage tabbed: return tabbed.CurrentPage;
                case CarouselPage carousel: return carousel.CurrentPage;
                default: return null;
            }
        }

        static string Describe(Intent intent)
        {
            if (intent?.Action == MediaStore.ActionImageCapture)
                return "camera";
            return intent?.Action == Intent.ActionGetContent ? "gallery" : intent?.Action;
        }

        void Page(Page page)
        {
            if (!(page is ContentPage content))
            {
                foreach (var child in ((IElementController)page).LogicalChildren.OfType<VisualElement>())
                    View(child, 0, 0);
                return;
            }
            // Winton.Core.App's PopupLayout: a BaseContentPage shows a RelativeLayout whose first child is the
            // page content and whose later children are the popups laid over it.
            if (content.Content is RelativeLayout root && IsPopupHost(page))
            {
                var layers = root.Children.Where(c => c.IsVisible).ToList();
                for (int i = 0; i < layers.Count; i++)
                {
                    _live = i == layers.Count - 1;
                    if (i > 0)
                        Add(0, "-- popup --", null, 0);
                    View(layers[i], i > 0 ? 1 : 0, 0);
                }
                _live = true;
                return;
            }
            View(content.Content, 0, 0);
        }

        static bool IsPopupHost(Page page)
        {
            for (var type = page.GetType(); type != null; type = type.BaseType)
                if (type.FullName == "Winton.Core.App.BaseContentPage")
                    return true;
            return false;
        }

        void View(VisualElement element, int depth, int owner)
        {
            if (element == null || !element.IsVisible)
                return;
            bool taps = element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            object tapTarget = taps ? element : null;
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrEmpty(text) || taps)
                        Add(depth, "(label) " + text, tapTarget, owner);
                    return;
                case Button button:
                    Add(depth, "(button) " + (string.IsNullOrEmpty(button.Text) && button.ImageSource != null ? ImageName(button.ImageSource) : button.Text), button, owner);
                    return;
                case ImageButton imageButton:
                    Add(depth, "(image button) " + ImageName(imageButton.Source), imageButton, owner);
                    return;
                case Entry entry:
                    Add(depth, "(entry" + (entry.IsPassword ? ", password) " : ") ") + Input(entry, entry.Placeholder, entry.IsPassword), entry, owner);
                    return;
                case Editor editor:
                    Add(depth, "(editor) " + Input(editor, editor.Placeholder, false), editor, owner);
                    return;
                case SearchBar search:
                    Add(depth, "(search) " + Input(search, search.Placeholder, false), search, owner);
                    return;
                case Switch toggle:
                    Add(depth, "(switch) " + (toggle.IsToggled ? "on" : "off"), toggle, owner);
                    return;
                case CheckBox check:
                    Add(depth, "(check box) " + (check.IsChecked ? "checked" : "not checked"), check, owner);
                    return;
                case Image image:
                    if (image.Source != null || taps)
                        Add(depth, "(image) " + ImageName(image.Source) + Loaded(image), tapTarget, owner);
                    return;
                case Picker picker:
                    Add(depth, "(picker) " + (picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : picker.Title), tapTarget, owner);
                    return;
                case DatePicker date:
                    Add(depth, "(date) " + date.Date.ToString(date.Format), tapTarget, owner);
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning)
                        Add(depth, "(busy)", tapTarget, owner);
                    return;
                case ListView list:
                    List(list, depth, owner);
                    return;
                case Layout layout:
                    // Plain layouts only arrange; a tappable one gets a line and holds what lies in it.
                    if (taps)
                    {
                        int number = Add(depth, "(tap " + layout.GetType().Name + ")", layout, owner);
                        depth++;
                        owner = number > 0 ? number : owner;
                    }
                    var children = ((IElementController)layout).LogicalChildren.OfType<VisualElement>();
                    if (layout is Grid)
                        children = children.OrderBy(Grid.GetRow).ThenBy(Grid.GetColumn);
                    foreach (var child in children.ToList())
                        View(child, depth, owner);
                    return;
                default:
                    if (!(element is BoxView) || taps)
                        Add(depth, "(" + (taps ? "tap " : "") + element.GetType().Name + ")", tapTarget, owner);
                    return;
            }
        }

        /// <summary>Header, rows (as the platform laid them out, each built from the item template and bound to its item), footer.</summary>
        void List(ListView list, int depth, int owner)
        {
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            Add(depth, "(list)" + (items.Count == 0 ? " empty" : ""), null, owner);
            var controller = (IListViewController)list;
            View(controller.HeaderElement as VisualElement, depth + 1, owner);
            if (list.IsGroupingEnabled)
            {
                for (int g = 0; g < items.Count; g++)
                {
                    var group = items.GetGroup(g);
                    if (group.HeaderContent != null)
                        Cell(group.HeaderContent, null, depth + 1, owner);
                    for (int i = 0; i < group.Count; i++)
                        Cell(group[i], new ListRow { List = list, Group = g, Index = i, Cell = group[i] }, depth + 2, owner);
                }
            }
            else
            {
                var rows = Platform.GetRows(list);
                for (int i = 0; i < rows.Count; i++)
                    Cell(rows[i], new ListRow { List = list, Group = -1, Index = i, Cell = rows[i] }, depth + 1, owner);
            }
            View(controller.FooterElement as VisualElement, depth + 1, owner);
        }

        void Cell(Cell cell, ListRow row, int depth, int owner)
        {
            var text = row == null ? "(group)" : "(row)";
            if (cell is TextCell textCell)
                text += " " + textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? "" : " - " + textCell.Detail);
            if (row != null && row.List.SelectionMode != ListViewSelectionMode.None && row.List.SelectedItem != null && Equals(row.List.SelectedItem, cell.BindingContext))
                text += " (selected)";
            int number = Add(depth, text, row, owner, row == null || (row.List.IsEnabled && cell.IsEnabled));
            if (cell is ViewCell viewCell)
                View(viewCell.View, depth + 1, number > 0 ? number : owner);
        }

        static string Input(InputView input, string placeholder, bool password)
        {
            var text = string.IsNullOrEmpty(input.Text)
                ? "___" + (string.IsNullOrEmpty(placeholder) ? "" : " (placeholder " + placeholder + ")")
                : password ? new string('●', input.Text.Length) : input.Text;
            return input.IsReadOnly ? text + " (read only)" : text;
        }

        static string ImageName(ImageSource source)
        {
            switch (source)
            {
                case null: return "none";
                case FileImageSource file: return file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                default: return source.GetType().Name;
            }
        }

        /// <summary>The size of the picture a source other than a file or URI loaded (e.g. " 160x160"), else nothing.</summary>
        static string Loaded(Image image)
        {
            var bitmap = (Platform.FindNativeView(image) as Android.Widget.ImageView)?.Bitmap;
            return bitmap == null || image.Source is FileImageSource || image.Source is UriImageSource ? "" : " " + bitmap.Width + "x" + bitmap.Height;
        }

        /// <summary>Adds a line; a target in the top layer gets the next number, which is returned (else 0).</summary>
        int Add(int depth, string text, object target, int owner, bool enabled = true)
        {
            int number = 0;
            if (target != null && _live && !_covered)
            {
                Targets.Add(target);
                number = Targets.Count;
                if (!enabled || (target is VisualElement element && !element.IsEnabled))
                    text += " (disabled)";
            }
            Lines.Add(new ScreenLine { Depth = depth, Number = number, Owner = owner, Text = (text ?? "").Replace("\r\n", " ").Replace('\n', ' ') });
            return number;
        }
    }
}
