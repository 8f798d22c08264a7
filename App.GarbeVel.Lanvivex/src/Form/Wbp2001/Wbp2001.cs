using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp2001
{
    /// <summary>
    /// 首頁: the to-do list (split into call, purchase and other items) and the news, with the
    /// read marks kept by AppReadRecordHelper.
    /// </summary>
    public class Wbp2001 : LanvivexViewModel
    {
        public Wbp2001(IPageHelper pageRef, MenuModel menuModel) : base(pageRef, menuModel)
        {
            TodoCallItems = new List<Wbp2001Todo>();
            TodoPurchaseItems = new List<Wbp2001Todo>();
            TodoOtherItems = new List<Wbp2001Todo>();
            NewsItems = new ObservableCollection<WpoBmsgPoco>();
            TodoRecords = AppReadRecordHelper.Todo;
            NewsRecords = AppReadRecordHelper.News;
        }

        protected override string GetBaseUrl()
        {
            return "App2/Wbp2001";
        }

        private string ApiOnePage => $"{GetBaseUrl()}/OnePage";

        /// <summary>
        /// Set by RenderToDoItem; opening a to-do renders its bill through it.
        /// </summary>
        public MainViewModel MainViewModel { get; set; }

        /// <summary>叫貨 (Wbp3001) to-dos</summary>
        public List<Wbp2001Todo> TodoCallItems { get; set; }
        /// <summary>採購 (Wbp3022) to-dos</summary>
        public List<Wbp2001Todo> TodoPurchaseItems { get; set; }
        public List<Wbp2001Todo> TodoOtherItems { get; set; }
        /// <summary>BillGuid of the to-dos already opened</summary>
        public List<System.Guid?> TodoRecords { get; set; }

        public ObservableCollection<WpoBmsgPoco> NewsItems { get; set; }
        /// <summary>Bmsg001 of the news already read</summary>
        public List<string> NewsRecords { get; set; }

        private int _newsUnReadCount;
        public int NewsUnReadCount
        {
            get { return _newsUnReadCount; }
            set
            {
                _newsUnReadCount = value;
                OnPropertyChanged(nameof(NewsUnReadCount));
            }
        }

        /// <summary>
        /// 取得待辦事項
        /// </summary>
        public async Task<bool> GetTodoList(bool showLoading)
        {
            var req = await this.Post<Wbp2001AppOnePageOutputModel>(ApiOnePage, new { }, showLoading);
            if (!req.Item1)
            {
                return false;
            }

            var items = req.Item2.TodoList?.ToList() ?? new List<Wbp2001Todo>();
            TodoCallItems = items.Where(i => GetBillNo(i) == "3001").ToList();
            TodoPurchaseItems = items.Where(i => GetBillNo(i) == "3022").ToList();
            TodoOtherItems = items.Where(i => GetBillNo(i) != "3001" && GetBillNo(i) != "3022").ToList();
            TodoRecords = AppReadRecordHelper.Todo;
            return true;
        }

        /// <summary>
        /// The form number of a to-do's bill, e.g. "3001" for BillId "Wbw3001".
        /// </summary>
        private static string GetBillNo(Wbp2001Todo item)
        {
            return item.BillId != null && item.BillId.Length >= 7 ? item.BillId.Substring(3, 4) : "";
        }

        /// <summary>
        /// 取得最新消息
        /// </summary>
        public async Task<bool> GetNews(bool showLoading)
        {
            var req = await this.Post<Wbp2001AppOnePageOutputModel>(ApiOnePage, new { }, showLoading);
            if (!req.Item1)
            {
                return false;
            }

            NewsItems = req.Item2.News ?? new ObservableCollection<WpoBmsgPoco>();
            NewsRecords = AppReadRecordHelper.News;
            NewsUnReadCount = NewsItems.Count(n => !NewsRecords.Contains(n.Bmsg001));
            return true;
        }

        /// <summary>
        /// 開啟最新消息
        /// </summary>
        public async Task<bool> RenderNews()
        {
            if (!await GetNews(true))
            {
                return false;
            }
            await PushAsync(new Wbp2001NewsPage(this));
            return true;
        }

        /// <summary>
        /// The to-do block of the home page; tapping it opens the to-do page.
        /// </summary>
        public Wbp2001IndexToDoItem RenderToDoItem(MainViewModel mainViewModel)
        {
            MainViewModel = mainViewModel;
            return new Wbp2001IndexToDoItem(this);
        }

        /// <summary>
        /// 您的 + AppMsg (the kind of bill, e.g. 叫貨) + 單 + the bill number; singleLine truncates it
        /// to one line.
        /// </summary>
        public Label GetTodoMsgLabel(Wbp2001Todo item, bool singleLine)
        {
            var t = LanvivexTranslate.Wbp2001;
            var label = new Label
            {
                FontSize = ViewHelper.GetFontSize(13),
                TextColor = ViewHelper.GetFontColor(),
                Text = t.您 + t.的 + item.AppMsg + t.單 + " " + item.BillCode,
            };
            if (singleLine)
            {
                label.LineBreakMode = LineBreakMode.TailTruncation;
            }
            return label;
        }

        /// <summary>
        /// Marks the to-do read (its dot turns black) and opens its bill in preview.
        /// </summary>
        public async Task<bool> TrackingBillId(Wbp2001Todo item, Frame readFrame)
        {
            if (!TodoRecords.Contains(item.BillGuid))
            {
                TodoRecords.Add(item.BillGuid);
                AppReadRecordHelper.Todo = TodoRecords;
                readFrame.BackgroundColor = Color.Black;
            }
            return await MainViewModel.RenderPackage("Wbp" + GetBillNo(item), BillFormOptions.TASK_START_PRIVIEW, item.BillCode);
        }
    }
}
