using System.Collections.Generic;

namespace Winton.Core
{
    /// <summary>
    /// Inherits the Page and PerPage defaults of 1 and 15.
    /// </summary>
    public class SelectorRequestModel : PaginationRequestModel
    {
        //'beginWith', 'fuzzy'
        public const string SEARCH_BEGIN_WITH = "beginWith";
        public const string SEARCH_FUZZY = "fuzzy";

        /// <summary>
        /// 關鍵字搜尋
        /// </summary>
        public string Q { get; set; }

        /// <summary>
        /// 問所有資料，搜尋 id = Match 那筆
        /// 這時候就不計算 page 和 perpage 了   
        /// </summary>
        public string Match { get; set; }

        private string _SearchType { get; set; }
        /// <summary>
        /// 預設用 beginwith
        /// </summary>
        public string SearchType
        {
            get
            {
                // A stored value that passes this check is returned as is, even if it is neither
                // constant.
                if (!this._SearchType.IsNullOrTrimEmpty()) return this._SearchType;
                return SEARCH_BEGIN_WITH;
            }
            set
            {
                this._SearchType = value;
            }
        }

        /// <summary>
        /// 搜尋欄位，用來搜尋 Q 用的
        /// </summary>
        public List<string> SearchFields { get; set; }

        /// <summary>
        /// 開出來可以給使用者選擇的欄位
        /// </summary>
        public List<string> SearchableFields { get; set; }

        /// <summary>
        /// True when Match is set. Page and PerPage still read their defaults then.
        /// </summary>
        public bool IsFindMatchOne()
        {
            return this.Match.IsNotNullAndTrimEmpty();
        }
    }
}
