/*
 * Carries one log entry to send: whether it is critical, its type, message, source and stack
 * trace, and five free-form string parameters. As a struct, it is copied on assignment.
 */
namespace AlsaVo
{
    public struct GameLogRequest
    {
        public bool IsCritical { get; set; }
        
        public string Type { get; set; }
        
        public string Message { get; set; }
        
        public string Source { get; set; }
        
        public string StackTrace { get; set; }
        
        public string Param1 { get; set; }
        
        public string Param2 { get; set; }
        
        public string Param3 { get; set; }
        
        public string Param4 { get; set; }
        
        public string Param5 { get; set; }
    }
}
