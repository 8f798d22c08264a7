/*
 * A page a caller can await: subclasses call SetResult, which completes Source's task, and code
 * awaiting Source.Task then resumes with that value.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class WaitResultPage<T> : BaseContentPage
    {
        #region Fildes

        protected Command ClickCommand;

        #endregion Fildes

        #region Properties

        public TaskCompletionSource<T> Source { get; set; }

        #endregion Properties

        #region Constructors

        public WaitResultPage()
        {
            Source = new TaskCompletionSource<T>();
        }

        #endregion Constructors

        #region Protected methods

        #region method SetResult

        protected void SetResult(T result)
        {
            // TrySetResult keeps only the first value; later calls return false and are ignored
            // rather than throwing.
            Source.TrySetResult(result);
        }

        #endregion method SetResult

        #endregion Protected methods
    }
}
