namespace Quarimex.Pos.Contracts.Data
{
    public class GrantAccessResult
    {
        public GrantAccessResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }

        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
