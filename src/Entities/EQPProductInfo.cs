/*
 * Payload for unit changes: an event type, unit and cell numbers, and an array of extra strings.
 */
namespace Garretor.Middleware.Entities
{
    public class EQPProductInfo:BaseInfo  
    {
        public string EventType { get; set; }
        /// <summary>
        /// specially for TM
        /// </summary>

        public string[] ExtraInfo { get; set; }
        public int UnitNo { get; set; }
        public int CellNo { get; set; }
    }
}
