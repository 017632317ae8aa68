/*
 * Serves the public pages and the ideas feed, whose list comes from the injected IMessages
 * repository and reaches the view through ViewBag.ideas; LogOut clears the user session key that
 * Home2Controller sets.
 */
using System;
using System.Web;
using System.Web.Mvc;
using MvcApplication1.Models;

namespace MvcApplication1.Controllers
{
    public class HomeController : Controller
    {
        private IMessages repo;
        public HomeController(IMessages obj)
        {
            repo = obj;
        }

        public ViewResult Index()
        {
            
            return View();
        }

        public ViewResult About()
        {
            return View();
        }

        public ViewResult Contact()
        {
            return View();
        }

        /// <summary>
        /// Saves nothing; it only sends the browser back to Index.
        /// </summary>
        public ActionResult messagesave()
        {
            return RedirectToAction("Index");
        }

        //REDIRECTING TO THE BIDEASFEED SECTION

        public ViewResult BIDEASFEED()
        {
            ViewBag.ideas = repo.getIdeasList();
            
            return View();
        }

        //TO WORK ON LOGIN PAGE

        public ViewResult Signin()
        {          
                return View();
        }
        public ViewResult Login()
        {
                return View();
        }

        //SIGNING OUT FROM HOME PAGE

        
        public ActionResult LogOut()
        {
            // Removing Uname ends the user session that Home2Controller relies on.
            Session.Remove("Uname");
            return RedirectToAction("Signin");
        }

    }
}
