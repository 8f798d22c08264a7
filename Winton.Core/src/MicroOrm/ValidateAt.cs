namespace Winton.Core.MicroOrm
{
    /// <summary>
    /// When a column rule is checked; the models combine moments with |, so each is a bit.
    /// </summary>
    [System.Flags]
    public enum ValidateAt : long
    {
        Add = 1L << 0, AfterAlter = 1L << 1, AfterCreate = 1L << 2, All = 1L << 3, AllPath = 1L << 4,
        AllTheTime = 1L << 5, Always = 1L << 6, BeforeCreate = 1L << 7, BeforeOperate = 1L << 8, BeforeSave = 1L << 9,
        Both = 1L << 10, Client = 1L << 11, Common = 1L << 12, Create = 1L << 13, Create_Update = 1L << 14,
        Db = 1L << 15, DbNet = 1L << 16, Design = 1L << 17, Edit = 1L << 18, ExistingSaveOrDelete = 1L << 19,
        Gui = 1L << 20, Import = 1L << 21, Init = 1L << 22, Input = 1L << 23, Insert = 1L << 24,
        InsertOrUpdate = 1L << 25, Load = 1L << 26, Read = 1L << 27, Save = 1L << 28, SaveChanges = 1L << 29,
        SaveOrCopy = 1L << 30, SaveOrUpdate = 1L << 31, Server = 1L << 32, Update = 1L << 33, Web = 1L << 34
    }
}
