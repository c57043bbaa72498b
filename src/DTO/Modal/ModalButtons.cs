/*
 * Modal dialog button kinds with the implicit values 0 to 4 in declaration order.
 */
namespace ObleNo.DTO.Modal
{
    public enum ModalButtons
    {
        Yes,
        No,
        Okay,
        Cancel,
        Apply,
    }
}
