namespace App.GarbeVel.Lanvivex.ViewModels
{
    /// <summary>
    /// A fixed value for views to bind to, as their Title.
    /// </summary>
    public class ViewValue<T>
    {
        public ViewValue(T title)
        {
            Title = title;
        }

        public T Title { get; }
    }
}
