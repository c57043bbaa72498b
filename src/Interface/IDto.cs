namespace ObleNo.Interface
{
    /// <summary>
    /// Marks a class as a data transfer object.
    /// </summary>
    public interface IDto
    {
    }
}
