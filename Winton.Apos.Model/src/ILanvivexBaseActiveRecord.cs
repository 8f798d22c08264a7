namespace Winton.Apos.Model
{
    /// <summary>
    /// Marks the common base of the Lanvivex active records (LanvivexActiveRecord, LanvivexCustActiveRecord).
    /// </summary>
    public interface ILanvivexBaseActiveRecord
    {
    }
}
