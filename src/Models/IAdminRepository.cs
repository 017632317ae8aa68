using System.Collections.Generic;
using System.Web;

namespace MvcApplication1.Models
{
    public interface IAdminRepository
    {
        bool save(Admin admin);
        bool check(Admin admin);
        bool add(Register admin);
        bool delete(Admin admin);
        List<Register> getlist();
        List<Admin> getAdminlist();
        List<ideainfo> searchIdeas1n3();
        List<ideainfo> searchIdeas2(string id);
        List<Register> searchCriteria2();
        List<ideainfo> searchCriteria3();
        List<ideainfo> delete3(int id);
    }
}
