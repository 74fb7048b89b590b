/*
 * Contract for paging through data as DataTables. Page size and total count can be set, while page
 * count and current page are read-only.
 */
using System.Data;

namespace Common
{
    public interface IPage
    {
        //得到当前页面的数据
        DataTable GetCurrentPage();

        //移到下一页
        bool MoveNextPage();

        //移到上一页
        bool MovePrevPage();

        //总共的页数
        int PageCount { get; }

        //每一页的行数
        int RowCount { get; set; }

        //总共的数据量
        int Count { get; set; }

        //当前的页数
        int CurrentPage { get; }
    }
}
