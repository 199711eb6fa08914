/*
 * Generic paged result envelope carrying code, msg and data. pageCount and count are computed from
 * totalCount, not stored.
 */
namespace Models
{
    public class PageResponse<T>
    {
        public int pageIndex { get; set; } 
        public int pageSize { get; set; }
        public long totalCount { get; set; }
        public long pageCount
        {
            get
            {
                long pCount = 0;
                if (totalCount > 0 && pageSize > 0)
                {
                    // This is ceiling division. For example, totalCount 21 with pageSize 10 gives
                    // 21 / 10 = 2, remainder 1, so 3 pages. A zero or negative size or total
                    // yields 0.
                    pCount = totalCount % pageSize == 0 ? totalCount / pageSize : totalCount / pageSize + 1;
                }
                return pCount;
            }
        }

        public int code { get; set; }
        public string msg { get; set; }
        public string count
        {
            get { return this.totalCount.ToString(); }
        }
        public T data { get; set; }       

    }

    
}
