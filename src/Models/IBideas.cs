/*
 * Contract for the user side: registration, sign-in, username availability, and submitting,
 * editing and deleting ideas; Bideas implements it.
 */
using System.Collections.Generic;
using System.Web;

namespace MvcApplication1.Models
{
    public interface IBideas
    {
        string save(Register register);
        List<ideainfo> signIn(string uname, string pass);
        List<ideainfo> submit(ideainfo idea);
        List<ideainfo> update(int id, string title, string paragraph, string uname);
        List<ideainfo> delete(int id, string uname);
        bool userNameCheck(string username);

    }
}
