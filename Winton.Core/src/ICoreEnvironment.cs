namespace Winton.Core
{
    /// <summary>
    /// What the running program tells the core about itself; registered with CoreEnvironment.RegisterHelper.
    /// </summary>
    public interface ICoreEnvironment
    {
        bool IsDebug();

        string GetCulture();

        string TranslateFieldName(string tableName, string field, string displayName);

        string Translate(string key);

        int GetDecimalScale(string scaleType);

        string GetUserId();
    }
}
