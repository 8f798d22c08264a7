/*
 * Standard JSON envelopes. JsonResponseModel carries data, error messages and a status string that
 * starts as "200". The two ResponsePagination types pair one page of data with its page number,
 * page size and total count, one typed and one untyped.
 */
using System.Collections.Generic;

namespace Winton.Core
{
    /// <summary>
    /// 標準化輸出格式
    /// </summary>
    public class JsonResponseModel
    {
        public JsonResponseModel()
        {
            Status = "200";
        }
        public object Data { get; set; }
        public List<string> Errors { get; set; }
        public string Status { get; set; }
    }//class

    public class ResponsePagination<T>
    {
        public int Page { get; set; }
        public int PerPage { get; set; }
        public int Total { get; set; }
        public IEnumerable<T> Data { get; set; }
    }

    public class ResponsePagination
    {
        public int Page { get; set; }
        public int PerPage { get; set; }
        public int Total { get; set; }
        public object Data { get; set; }
    }
}
