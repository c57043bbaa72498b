/*
 * Exposes a read-only Name; the four parameter attributes implement it.
 */
namespace ObleNo.Interface
{
    public interface INameAttribute
    {
        string Name { get; }
    }
}
