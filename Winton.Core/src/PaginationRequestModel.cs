/*
 * Paging input whose getters fill in defaults on first read: page 1, 15 per page and total 0. Each
 * default is written back to the backing value. Assigning null makes the next read return the
 * default again, so these properties never yield null.
 */
namespace Winton.Core
{
    public class PaginationRequestModel
    {
        int? _Page;
        public int? Page
        {
            get
            {
                if (!_Page.HasValue)
                {
                    _Page = 1;
                }
                return _Page;
            }
            set
            {
                _Page = value;
            }
        }//prop

        /// <summary>
        /// Virtual, so derived request types can override how the page size is stored.
        /// </summary>
        protected virtual int? _PerPage { get; set; }
        public int? PerPage
        {
            get
            {
                if (!_PerPage.HasValue)
                {
                    _PerPage = 15;
                }
                return _PerPage;
            }
            set
            {
                _PerPage = value;
            }
        }//prop

        private int? _Total { get; set; }   //don't pass Total in client  
        public int? Total
        {
            get
            {
                if (!_Total.HasValue)
                {
                    _Total = 0;
                }
                return _Total;
            }
            set
            {
                _Total = value;
            }
        }//prop


    }//class

}//ns
