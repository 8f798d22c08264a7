using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Winton.Core.App
{
    /// <summary>
    /// Lays popups over a page: the page shows rootLayout, whose first child is the page content and
    /// whose later children are the popups, each in a full-page container of the given ARGB hex
    /// colour.
    /// </summary>
    public class PopupLayout
    {
        BaseContentPage Page { get; set; }
        RelativeLayout RootLayout { get; set; }
        View PageContent { get; set; }

        /// <summary>
        /// Containers laid by PushView, removed newest first by PopView.
        /// </summary>
        Stack<View> PushedViews { get; } = new Stack<View>();

        public PopupLayout(BaseContentPage page, RelativeLayout rootLayout)
        {
            Page = page;
            RootLayout = rootLayout;
        }

        /// <summary>
        /// Makes view the page content under the popups, replacing the one set before.
        /// </summary>
        public void CheckIncludePageContent(View view)
        {
            // Set first: the page lets go of its old content, which may be the view itself.
            if (Page.Content != RootLayout)
            {
                Page.Content = RootLayout;
            }
            if (PageContent != null)
            {
                RootLayout.Children.Remove(PageContent);
            }
            PageContent = view;
            RelativeLayout.SetXConstraint(view, Constraint.Constant(0));
            RelativeLayout.SetYConstraint(view, Constraint.Constant(0));
            RelativeLayout.SetWidthConstraint(view, Constraint.RelativeToParent(p => p.Width));
            RelativeLayout.SetHeightConstraint(view, Constraint.RelativeToParent(p => p.Height));
            RootLayout.Children.Insert(0, view);
        }

        public void PushView(View view, string backColor)
        {
            PushedViews.Push(AddContainer(view, backColor));
        }

        public void PopView()
        {
            if (PushedViews.Count > 0)
            {
                RootLayout.Children.Remove(PushedViews.Pop());
            }
        }

        /// <summary>
        /// Shows the view until its Source gets a result, then removes it and returns the result.
        /// </summary>
        public async Task<T> PushModalAsync<T>(IWaitResultView<T> view, string backColor)
        {
            var container = AddContainer(view.View, backColor);
            view.SetContainer(container);
            try
            {
                return await view.Source.Task;
            }
            finally
            {
                RootLayout.Children.Remove(container);
            }
        }

        ContentView AddContainer(View view, string backColor)
        {
            // A page that set its Content directly gets it wrapped now, so the popup shows over it.
            if (Page.Content != RootLayout)
            {
                if (Page.Content != null)
                {
                    CheckIncludePageContent(Page.Content);
                }
                else
                {
                    Page.Content = RootLayout;
                }
            }
            var container = new ContentView { BackgroundColor = Color.FromHex(backColor), Content = view };
            RootLayout.Children.Add(container, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent(p => p.Width), Constraint.RelativeToParent(p => p.Height));
            return container;
        }
    }
}
