/*
 * Reads two strings, holds a nullable Sys001, and offers write-only text and label-visibility
 * setters.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public interface ICalculateSys001
    {
        string K1dt001 { get; }

        string K1dt005d { get; }

        decimal? Sys001 { get; set; }

        string Sys001Text { set; }

        bool? IsDisplaySys001Label { set; }
    }
}
