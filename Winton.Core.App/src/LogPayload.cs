namespace Winton.Core.Base
{
    /// <summary>
    /// Body WLogApp posts to the log URL: the logged content as Data.
    /// </summary>
    public class LogPayload<T>
    {
        public LogPayload(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }
}
