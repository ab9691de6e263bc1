/*
 * Read-only pair of a message and a button name, either may be null, set once.
 */
namespace MessageBox.Avalonia.DTO
{
    public class MessageWindowResultDTO
    {
        public MessageWindowResultDTO(string? message, string? button)
        {
            Message = message;
            Button = button;
        }

        public string? Message { get; }

        public string? Button { get; }
    }
}
