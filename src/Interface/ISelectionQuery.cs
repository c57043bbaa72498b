/*
 * Contract for objects that carry a settable PropertySelection for type T.
 */
using ObleNo.DTO.DynamicQuery;

namespace ObleNo.Interface
{
    public interface ISelectionQuery<T>
    {
        PropertySelection<T> PropertySelection { get; set; }
    }
}
