/*
 * Ten free-form string slots, Reserve1 through Reserve9 and Reserve0, with no logic of their own;
 * the alarm, product, status and user entities inherit them.
 */
namespace Garretor.Middleware.Entities
{
    public class BaseInfo
    {
        public string Reserve1 { get; set; }
        public string Reserve2 { get; set; }
        public string Reserve3 { get; set; }
        public string Reserve4 { get; set; }
        public string Reserve5 { get; set; }
        public string Reserve6 { get; set; }

        public string Reserve7 { get; set; }

        public string Reserve8 { get; set; }

        public string Reserve9 { get; set; }

        public string Reserve0 { get; set; }
    }
}
