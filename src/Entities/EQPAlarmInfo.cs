/*
 * Carries one PLC alarm or warning: its type, level, unit, alarm id and code, category, and
 * Chinese and English title and description text, plus the Happen flag.
 */
namespace Garretor.Middleware.Entities
{
    public sealed class EQPAlarmInfo:BaseInfo
    {
        /// <summary>
        /// Alarm、Warning
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 等级1-2：Alarm 等级3-7：Warning
        /// </summary>
        public int Level { get; set; }
        public int UnitId { get; set; }
        /// <summary>
        /// 预留待定
        /// </summary>
        public string AlarmId { get; set; }
        /// <summary>
        /// 报警代码
        /// </summary>
        public string AlarmCode { get; set; }
        public string Category { get; set; }
        public string TitleCN { get; set; }
        public string TitleEN { get; set; }
        public string DescribeCN { get; set; }
        public string DescribeEN { get; set; }
        /// <summary>
        /// Starts false, so a new instance reports the alarm as not happening until a caller sets
        /// it.
        /// </summary>
        public bool Happen { get; set; } = false;
    }
}
