/*
 * Contract for the admin side: saving and checking admin credentials, adding and deleting
 * registered users, and listing or deleting ideas; AdminRepository implements it.
 */
using System.Collections.Generic;
using System.Web;

namespace MvcApplication1.Models
{
    public interface IAdminRepository
    {
        bool save(Admin admin);
        bool check(Admin admin);
        bool add(Register register);
        bool delete(Admin admin);
        List<Register> getlist();
        List<Admin> getAdminlist();
        List<ideainfo> searchIdeas1n3();
        List<ideainfo> searchIdeas2(string username);
        List<Register> searchCriteria2();
        List<ideainfo> searchCriteria3();
        List<ideainfo> deleteIdea(int id);
    }
}
