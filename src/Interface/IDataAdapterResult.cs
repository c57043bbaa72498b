/*
 * Pairs a settable list of T items with a settable QueryInfo object.
 */
using System.Collections.Generic;
using ObleNo.DTO.DynamicQuery;

namespace ObleNo.Interface
{
    public interface IDataAdapterResult<T>
    {
        List<T> Data { get; set; }
        QueryInfo QueryInfo { get; set; }
    }
}
