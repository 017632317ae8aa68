using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Helpers;

namespace MvcApplication1.Models
{
    public class AdminRepository: IAdminRepository
    {
        public bool save(Admin admin)
        {
            bool return_value = false;
                using (Database1Entities3 DB = new Database1Entities3())
                {
                    admin.Password = Crypto.HashPassword(admin.Password ?? "");
                    DB.Admins.Add(admin);
                    try
                    {
                        DB.SaveChanges();
                        return_value = true;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }     
                return return_value;           
        }

        public bool check(Admin admin)
        {
            bool return_value = false;

            using (Database1Entities3 DB = new Database1Entities3())
            {
                List<Admin> adminInvo = DB.Admins.ToList();

                for (int i = 0; i < adminInvo.Count; i++)
                {
                    if (admin.Username==adminInvo[i].Username && Crypto.VerifyHashedPassword(adminInvo[i].Password, admin.Password ?? ""))
                    {
                        return_value = true;
                    }
                }
            }

            return return_value;
        }

        public bool add(Register admin)
        {
            using (Database1Entities3 DB = new Database1Entities3())
            {
                admin.Password = Crypto.HashPassword(admin.Password ?? "");
                DB.Registers.Add(admin);
                try
                {
                    DB.SaveChanges();                   
                    return true;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
            return false;
        }


        public bool delete(Admin admin)
        {
            bool flag = false;
            using (Database1Entities2 DB = new Database1Entities2())
            {               
                var register = DB.Registers.SingleOrDefault(y => y.Username == admin.Username);


                if (register != null)
                {
                    DB.Registers.Remove(register);
                    try
                    {
                        DB.SaveChanges();
                        flag = true;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                }
            }
            return flag;

        }

        public List<Register> getlist()
        {
            var form = new Database1Entities3();
          
            List<Register> registervalue = form.Registers.ToList();
            return registervalue;
        }

        public List<Admin> getAdminlist()
        {
            var form = new Database1Entities3();

            List<Admin> registervalue = form.Admins.ToList();
            return registervalue;
        }

        public List<ideainfo> searchIdeas1n3()
        {
            List<ideainfo> i = new List<ideainfo>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                i = MyMvcDB.ideainfoes.ToList();
            }
            return i;
        }

        public List<ideainfo> searchIdeas2(string id)
        {
            List<ideainfo> i = new List<ideainfo>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                i = MyMvcDB.Registers.FirstOrDefault(x => x.Username == id).ideainfoes.ToList();
       
            }
            return i;
        }

        public List<Register> searchCriteria2()
        {
            List<Register> b = new List<Register>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                b = MyMvcDB.Registers.ToList();
                return b;
            }
          
        }

        public List<ideainfo> searchCriteria3()
        {
            List<ideainfo> b = new List<ideainfo>();

            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                b = MyMvcDB.ideainfoes.ToList();
            }
            return b;
        }


        public List<ideainfo> delete3(int id)
        {
            var ideadb = new Database1Entities3();

            try
            {
                var idea = ideadb.ideainfoes.Find(id);
                if (idea != null)
                {
                    string name = idea.Uname;
                    ideadb.ideainfoes.Remove(idea);
                    ideadb.SaveChanges();
           
                    var rowValue = ideadb.Registers.FirstOrDefault(x => x.Username == name).ideainfoes.ToList();
                    return rowValue;
                }
            }
            finally
            {
                ideadb.Dispose();

            }
            return null;

        }






    }
}
