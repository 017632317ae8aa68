using System.Web;

namespace MvcApplication1.Models
{
    public class Ideas
    {
        public Ideas(string p1, string p2, string p3)
        {
            Title = p1;
            Paragraph = p2;
            Uname = p3;
        }

        public string Title { get; set; }
        public string Paragraph { get; set; }
        public string Uname { get; set; }
    }
}
