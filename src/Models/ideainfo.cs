/*
 * Entity for one idea; Uname holds the owning Register's Username, which the repositories match on
 * to find the owner.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public partial class ideainfo
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Paragraph { get; set; }
        public string Uname { get; set; }

        public virtual Register Register { get; set; }
    }
}
