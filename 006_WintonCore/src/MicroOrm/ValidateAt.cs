namespace Winton.Core.MicroOrm
{
    /// <summary>
    /// When a column rule is checked.
    /// </summary>
    public enum ValidateAt
    {
        Add, AfterAlter, AfterCreate, All, AllPath, AllTheTime, Always, BeforeCreate, BeforeOperate, BeforeSave,
        Both, Client, Common, Create, Create_Update, Db, DbNet, Design, Edit, ExistingSaveOrDelete, Gui, Import, Init, Input,
        Insert, InsertOrUpdate, Load, Read, Save, SaveChanges, SaveOrCopy, SaveOrUpdate, Server, Update, Web
    }
}
