/*
 * Loads every idea in one short-lived context; ToList runs the query before the context is
 * disposed, so the returned list needs no open connection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication1.Models
{
    public class Messages: IMessages
    {
        public List<ideainfo> getIdeasList()
        {
            List<ideainfo> c = new List<ideainfo>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                c = MyMvcDB.ideainfoes.ToList();
            }
            return c;
        }
    }
}
