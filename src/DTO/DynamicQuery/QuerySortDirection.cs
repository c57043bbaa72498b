/*
 * Sort order values start at 1, so default(QuerySortDirection) matches no member.
 */
namespace ObleNo.DTO.DynamicQuery
{
    public enum QuerySortDirection
    {
        Ascending = 1,
        Descending = 2,
    }
}
