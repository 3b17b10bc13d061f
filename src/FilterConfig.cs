/*
 * Registers HandleErrorAttribute globally, so unhandled exceptions from every action go through
 * MVC error handling.
 */
using System.Web;
using System.Web.Mvc;

namespace CommunicationRig
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
