namespace ObleNo.DTO.Modal
{
    /// <summary>
    /// The final result of a modal, handed back through IModalReference.
    /// </summary>
    public class ModalResult
    {
    }
}
