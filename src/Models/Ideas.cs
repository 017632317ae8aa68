/*
 * Plain holder of an idea's title, text and owner username, apart from the ideainfo entity and
 * built only through its constructor.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public class Ideas
    {
        public Ideas(string title, string paragraph, string uname)
        {
            Title = title;
            Paragraph = paragraph;
            Uname = uname;
        }

        public string Title { get; set; }
        public string Paragraph { get; set; }
        public string Uname { get; set; }
    }
}
