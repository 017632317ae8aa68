using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication1.Models
{
    public class Bideas : IBideas
    {       
        public string save(Register register)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                MyMvcDB.Registers.Add(register);
                try
                {
                    MyMvcDB.SaveChanges();                                     
                 }
                catch(Exception e)
                {
                    Console.WriteLine(e);
                }
            }
            return register.Username;
        }      

        public List<ideainfo> submit(ideainfo idea)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                MyMvcDB.ideainfoes.Add(idea);
                MyMvcDB.SaveChanges();

                var rowValue = MyMvcDB.Registers.FirstOrDefault(x => x.Username == idea.Uname).ideainfoes.ToList();

                return rowValue;
             }
        }

        public List<ideainfo> update(int id, string title, string paragraph)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                var ideaObj = MyMvcDB.ideainfoes.Find(id);
                ideaObj.Title = title;
                ideaObj.Paragraph = paragraph;
                MyMvcDB.SaveChanges();
   
                var rowValue = MyMvcDB.Registers.FirstOrDefault(x => x.Username == ideaObj.Uname).ideainfoes.ToList();
                return rowValue;
            }
        }

        public List<ideainfo> delete(int id)
        {
            var ideadb = new Database1Entities3();

            try
            {                
                var idea = ideadb.ideainfoes.Find(id);
                if (idea != null)
                {
                    string name = idea.Uname;
                    try
                    {
                        ideadb.ideainfoes.Remove(idea);
                        ideadb.SaveChanges();
                    }catch(Exception)
                    {

                    }


                    var rowValue = ideadb.Registers.FirstOrDefault(x => x.Username == name).ideainfoes.ToList();
                    return rowValue;
                }
            }finally
            {
                 ideadb.Dispose();
                
            }
            return null;
        }


        public List<ideainfo> signIn(string uname, string pass)
        {
            List<ideainfo> value = new List<ideainfo>();
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                var registervalue = MyMvcDB.Registers.FirstOrDefault(x => x.Username == uname);
                if (registervalue != null)
                {
                    if (registervalue.Password == pass)
                    {
                        value = MyMvcDB.Registers.FirstOrDefault(x=> x.Username == uname).ideainfoes.ToList();

                        return value;
                    }
                    return null;
                }
            }

            return null;
        }

        public bool userNameCheck(string username)
        {
            using (Database1Entities3 MyMvcDB = new Database1Entities3())
            {
                var registervalue = MyMvcDB.Registers.Find(username);
                if (registervalue == null)
                {
                    return true;
                }
                return false;
            }
        }     
    }
}
