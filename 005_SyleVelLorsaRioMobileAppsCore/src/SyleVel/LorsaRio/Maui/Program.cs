using System.Runtime.Versioning;
using UIKit;

namespace SyleVel.LorsaRio.Maui
{
    /// <summary>
    /// iOS entry point. It hands control to UIKit with AppDelegate as the application delegate.
    /// </summary>
    public class Program
    {
        // This is the main entry point of the application.
        static void Main(string[] args)
        {
            // if you want to use a different Application Delegate class from "AppDelegate"
            // you can specify it here.
            UIApplication.Main(args, null, typeof(AppDelegate));
        }
    }
}
