/*
 * Holds task-name constants for bill forms, whose values equal their names, and per-form display
 * settings.
 */
using Winton.Lanvivex.Service.Pcl;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    public class BillFormOptions
    {
        public const string TASK_START_PRIVIEW = "TASK_START_PRIVIEW";
        public const string TASK_CLOSE_TO_WBP3023_INDEX = "TASK_CLOSE_TO_WBP3023_INDEX";
    }

    public class BillFormPageSetting
    {
        public static BillFormPageSetting Default()
        {
            return new BillFormPageSetting();
        }
        /// <summary>
        /// Default() is the same as calling this constructor. Both show the checkout list and the
        /// amount on the checkout bar, leave click-to-scroll off, and leave CustomIndexPageTitle
        /// null.
        /// </summary>
        public BillFormPageSetting()
        {
            IsDisplayCheckoutList = true;
            IsDisplayAmountOnChechoutBar = true;
            IsCheckoutListClickToScrollAndClose = false;
        }
        public bool IsDisplayCheckoutList { get; set; }
        public bool IsDisplayAmountOnChechoutBar { get; set; }
        public bool IsCheckoutListClickToScrollAndClose { get; set; }

        public string CustomIndexPageTitle { get; set; }
    }
}
