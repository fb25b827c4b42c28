namespace Obsaro.Util
{
    /// <summary>
    ///     When provided the page size and total size of a collection,
    ///     methods are available to retrieve page numbers and starting 
    ///     row index.
    /// 
    ///     Overall, this provides methods to calculate paging metadata. This
    ///     metadata is useful for create pages (i.e. DataGridViews).
    /// 
    ///     For example, this class provides a method to locate the last row of the 
    ///     last page, 
    /// </summary>
    public class PagingCalculator
    {
        /// <summary>
        /// Determines the number of elements to render per page
        /// </summary>
        public int PageSize
        {
            get;
            set;
        }
        /// <summary>
        /// Determines the number of items in the collection
        /// </summary>
        public int TotalSize
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PagingCalculator(int pageSize, int totalSize)
        {
            PageSize = pageSize;
            TotalSize = totalSize;
        }

        /// <summary>
        /// Examples:
        ///     pageSize = 5, totalSize = 15 will result in maxPageNumber = 3.
        ///     pageSize = 5, totapSize = 14 will result in maxPageNumber = 2.
        ///     pageSize = 5, totalSize = 13 will result in maxPageNumber = 2.
        /// </summary>
        /// <returns></returns>
        public int GetMaxPageNumber()
        {
            // Counts whole pages only, and page numbers start at zero: size 5 with 14 items gives
            // 2, which is the zero-based index of the page holding items 10 to 13. A PageSize of
            // zero throws on division.
            return System.Decimal.ToInt32(System.Math.Floor((decimal)TotalSize / (decimal)PageSize));
        }

        /// <summary>
        /// Retrieves the starting index of any given page.
        /// </summary>
        /// <param name="pageNumber">The page of interest, ensures page is less than or equal to maxPage (which is pageSize/totalSize.</param>
        /// <returns></returns>
        public int GetPageStart(int pageNumber)
        {
            // ensure the pageNumber does not exceed the maximum page. 
            pageNumber = pageNumber <= GetMaxPageNumber() ? pageNumber : GetMaxPageNumber();

            // return the start of the page. 
            return pageNumber * PageSize;
        }

        /// <summary>
        /// Retrieves the current page number.
        /// </summary>  
        /// <param name="pageStart">The index of a row on the page.</param>
        /// <returns></returns>
        public int GetPageNumber(int pageStart)
        {
            // Zero-based page that holds the row: with PageSize 5, row 12 is on page 2.
            return System.Decimal.ToInt32(System.Math.Floor((decimal)pageStart / (decimal)PageSize));
        }

        /// <summary>
        /// Retrieves the index of the starting row of the last page
        /// using totalSize and pageSize. 
        /// </summary>
        /// <returns></returns>
        public int GetLastPageStart()
        {
            // With PageSize 5 and TotalSize 14 this is 10; with TotalSize 15 it is also 10, the
            // start of the page holding the last item.
            int lastPage = GetMaxPageNumber();
            if (lastPage > 0 && lastPage * PageSize == TotalSize)
            {
                lastPage--;
            }
            return GetPageStart(lastPage);
        }
    }
}
