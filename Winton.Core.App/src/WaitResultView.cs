/*
 * Gives a non-page object an awaitable result: it holds a View, subclasses finish Source through
 * SetResult, and SetContainer is an overridable hook that does nothing here.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class WaitResultView<T> : IWaitResultView<T>
    {
        #region Fildes

        protected Command ClickCommand;

        #endregion Fildes

        #region Properties

        public TaskCompletionSource<T> Source { get; set; }
        public View View { get; set; }

        #endregion Properties

        #region Constructors

        public WaitResultView()
        {
            // Each instance starts with its own uncompleted source, so one view yields one result
            // unless Source is replaced.
            Source = new TaskCompletionSource<T>();
        }

        #endregion Constructors

        #region Protected methods

        #region method SetContainer

        public virtual void SetContainer(ContentView Container)
        {
        }

        #endregion method SetContainer

        #region method SetResult

        protected void SetResult(T result)
        {
            // Only the first result counts; repeated calls do not throw.
            Source.TrySetResult(result);
        }

        #endregion method SetResult

        #endregion Protected methods
    }
}
