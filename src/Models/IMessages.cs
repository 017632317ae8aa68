/*
 * Contract for fetching every stored idea, implemented by Messages.
 */
using System.Collections.Generic;
using System.Web;

namespace MvcApplication1.Models
{
    public interface IMessages
    {
        List<ideainfo> getIdeasList();
    }
}
